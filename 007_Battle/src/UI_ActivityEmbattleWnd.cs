/*
 * Runs an NGUI window where the player places up to six heroes into formation slots for an
 * activity battle. GainHeroEmbattle is the entry point. It reads a comma-separated list of saved
 * uids from PlayerPrefs, clears the slots, filters the roster by the activity's limits, sorts the
 * result and splits it by job. It then places the saved heroes or the main role, and fills a paged
 * list through PUIWrapContent. Clicks on list items or slots go to MSGUpBattle or MSGUnBattle,
 * which keep heroPosDic (slot index 0-5), each hero's 1-based activityPos, the efp slots, sum and
 * totalForce in step. Closing or starting combat first checks per-job caps from FormRestrict 1,
 * then passes six uids (0 for an empty slot) to ActivityProxy.SaveEmbattle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using CALNEREN.Patterns;
using SanGuo.DB;
public class UI_ActivityEmbattleWnd : MonoBehaviour
{
	/// <summary>
	/// Owning activity window; MSGCloseWnd asks it to open the fight introduction window for the
	/// same activity and fight.
	/// </summary>
	public UI_ActivityWndComponent actWndComp;
	/// <summary>
	/// Template that EmbattleHeroItem clones for every slot icon and for the temporary copies that
	/// fly between the list and the slots.
	/// </summary>
	public UI_EmbattleHeroItem heroItem;
	/// <summary>
	/// movePar is the parent of the temporary flying copies made by SetMoveEmbattlePos and
	/// SetMoveEmbattleOver.
	/// </summary>
	public GameObject close, movePar;
	/// <summary>
	/// Filter buttons; each carries a type value that MSGHeroType casts to EmbattleHeroType.
	/// </summary>
	public EmbattleHeroTypeBtn allTypeBtn,defenseTypeBtn,atkTypeBtn,
								snipeTypeBtn,assistTypeBtn,matkTypeBtn;
	// 武将选择列表
	public PUIWrapContent wrap;
	/// <summary>
	/// Count of the list currently shown; InitHeroItemDataMain hides row cells whose hero index
	/// reaches it.
	/// </summary>
	public int num;
	/// <summary>
	/// Copied from wrap.EachPageNum in NewShowHeroItem and used as heroes per row; the spacing
	/// below offsets cloned cells horizontally.
	/// </summary>
	protected int EachTypeNum;
	protected int EachTypeSpacing;
	/// <summary>
	/// Heroes that passed the activity filter, sorted; the leader is taken out at the end of
	/// ClassifyHeroType, so the All list does not offer it.
	/// </summary>
	private List<HeroBaseInfo> heroSortList = new List<HeroBaseInfo>();
    /// <summary>
    /// sumLab shows placed/MaxSum, fight shows power, limitLab shows the level-based slot text.
    /// </summary>
    public UILabel sumLab,fight,limitLab;
   	/// <summary>
   	/// Durations passed to EffOne: oneTime for a normal slot flash, twoTime for warning flashes.
   	/// </summary>
   	float oneTime=1.0f,twoTime=2.0f;
	/// <summary>
	/// Looked up by uid in MSGUnBattle to reset a list entry's battle markers when an entry exists.
	/// </summary>
	private Dictionary<ulong, UI_HeroItem> heroItemDic = 
					  	   new Dictionary<ulong, UI_HeroItem>();
	/// <summary>
	/// 分类后的武将
	/// </summary>
	private Dictionary<uint, HeroBaseInfo> heroPosDic = 
					  	   new Dictionary<uint, HeroBaseInfo>{
								{ 0, null},
								{ 1, null},
								{ 2, null},
								{ 3, null},
								{ 4, null},
								{ 5, null}
							   };
	/// <summary>
	/// Job groups filled by ClassifyHeroType from heroData.Job: 1 defense, 2 attack, 3 snipe, 4
	/// assist, 5 mAtk.
	/// </summary>
	private List<HeroBaseInfo> defenseList = new List<HeroBaseInfo>();
	private List<HeroBaseInfo> atkList = new List<HeroBaseInfo>();
	private List<HeroBaseInfo> snipeList = new List<HeroBaseInfo>();
	private List<HeroBaseInfo> assistList = new List<HeroBaseInfo>();
	private List<HeroBaseInfo> mAtkList = new List<HeroBaseInfo>();

	/// <summary>
	/// Slot components; efp[i] matches heroPosDic key i and a hero activityPos of i + 1.
	/// </summary>
	public EmbattleFormationPos[] efp;
	public GameObject combatBtn;
	/// <summary>
	/// 根据武将ID寻找武将
	/// </summary>
	private Dictionary<ulong, HeroBaseInfo> heroSortDic = 
						new Dictionary<ulong, HeroBaseInfo>();

	private ulong currentID;
	/// <summary>
	/// Overwritten by JudgeData from the level table, so it stays 6 only until the first
	/// GainHeroEmbattle.
	/// </summary>
	private int MaxSum = 6;
	/// <summary>
	/// sum is the number of filled slots; totalForce is the sum of maxfighting over the placed
	/// heroes.
	/// </summary>
	private int sum = 0;
    float totalForce = 0;
	/// <summary>
	/// Current list filter; it starts as All and is not reset between openings, so the last filter
	/// chosen is shown again.
	/// </summary>
	private EmbattleHeroType type;
	/// <summary>
	/// Uids parsed from PlayerPrefs in slot order; index i is placed in slot i by ClassifyHeroType.
	/// </summary>
	private List<uint> SaveEmbatle = new List<uint>();
	private int index;
	private int activityID;
	/// <summary>
	/// originalFight is the power at opening time; the power label animation shows the difference
	/// from it.
	/// </summary>
	private int actFightID,originalFight;
	private int star;
	/// <summary>
	/// Item that GuideUpBattle hands to MSGUpBattle.
	/// </summary>
	private GameObject guideObj;
	/// <summary>
	/// Slot index and hero recorded by SetMoveEmbattlePos on each placement animation.
	/// </summary>
	private int heroNum;
	private HeroBaseInfo itemInfo;
	/// <summary>
	/// Enum values come from the filter buttons and are not job codes: Assist is 5 here but job 4,
	/// MAtk is 4 here but job 5.
	/// </summary>
	private enum EmbattleHeroType {
		// 所有武将
		All = 0,
		// 防守英雄
		Defense = 1,
		// 进攻英雄
		Atk = 2,
		// 狙击英雄
		Snipe = 3,
		// 辅助英雄
		Assist = 5,
		// 计谋
		MAtk = 4
	}

	#region 断线时保存阵型标记
	/// <summary>
	/// Set on the first MSGCombat that passes the checks, so further presses neither save nor enter
	/// the battle again.
	/// </summary>
	private bool bl = false;
	#endregion

	/// <summary>
	/// All six filter buttons share MSGHeroType, which tells them apart by the type stored on each
	/// button.
	/// </summary>
	private void Start(){
		UIEventListener.Get(close).onClick = MSGCloseWnd;
		UIEventListener.Get(allTypeBtn.gameObject).onClick = MSGHeroType;
		UIEventListener.Get(defenseTypeBtn.gameObject).onClick = MSGHeroType;
		UIEventListener.Get(atkTypeBtn.gameObject).onClick = MSGHeroType;
		UIEventListener.Get(snipeTypeBtn.gameObject).onClick = MSGHeroType;
		UIEventListener.Get(assistTypeBtn.gameObject).onClick = MSGHeroType;
		UIEventListener.Get(matkTypeBtn.gameObject).onClick = MSGHeroType;
		UIEventListener.Get(combatBtn).onClick = MSGCombat;		
	}
	
	#region 获取英雄阵型
	/// <summary>
	/// 获取英雄阵型
	/// </summary>
	/// <param name="activityID"></param>
	/// <param name="star"></param>
	public void GainHeroEmbattle(int activityID, int actFightID, int star)
	{
		// Entry point; the order below matters because ClassifyHeroType reads SaveEmbatle, and
		// JudgeData must set MaxSum before sumLab is written.
		this.star = star;
		//获取本地保存的阵型
		SaveEmbatle = new List<uint>();
		PlayerProxy playerProxy = 
			Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		// The key is the user id followed directly by the activity id, e.g. user 12 and activity 3
		// give "123".
		string key = string.Format("{0}{1}",playerProxy.playerBaseInfo.userID, 
										    activityID);
		string strEbattleID = PlayerPrefs.GetString(key);
		HeroProxy heroProxy = 
			Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		PlayerProxy player = 
			Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		bool b = false;
		// When a saved list exists, every comma-separated entry is parsed as a uint (uint.Parse
		// throws on a non-number), and b records whether the main role is among them.
		if(strEbattleID != string.Empty){
			string[] intEbattleID = strEbattleID.Split(',');
			for(int i = 0; i < intEbattleID.Length; i++){
				SaveEmbatle.Add(uint.Parse(intEbattleID[i]));
				if(player.mainRoleID == uint.Parse(intEbattleID[i])){
					b =true;
				}
			}
			// If the main role is missing, slot 0 is overwritten with it, so the leader always
			// ends up placed; e.g. saved "5,7,0" becomes main,7,0.
			if(!b){
				SaveEmbatle[0] = player.mainRoleID;
			}
		}
		// Every slot's visual and ids are cleared before placement, so heroes from an earlier
		// opening do not remain.
		for(int i = 0; i < efp.Length; i++){
			if(efp[i].item!=null){
				GameObject.DestroyImmediate(efp[i].item);
			}
			efp[i].muid = 0;
			efp[i].mtid = 0;
			efp[i].GetComponent<ActivityEmbattleItemMove>().uid = 0;
			efp[i].GetComponent<ActivityEmbattleItemMove>().tid = 0;
		}
		this.activityID = activityID;
		this.actFightID = actFightID;
		// A copy of the proxy's values, so the filtering loop works on a separate list.
		List<HeroBaseInfo> info = 
			new List<HeroBaseInfo>(heroProxy.heroBaseInfo.Values);
		SelectActrictHero(info, activityID);
		// Sorted before classification so that each job list keeps the same order as the All list.
		heroSortList.Sort(CommonDefine.SortHeroList);
		ClassifyHeroType(heroSortList);
		SelectType(type);
		// Runs after ClassifyHeroType, so sum and totalForce already reflect the placed heroes
		// when the labels below are written.
		JudgeData(player.level);
		sumLab.text = string.Format("{0}/{1}", sum, MaxSum);
		fight.text = string.Format("[b]{0}[-]",totalForce);
		// Baseline for MoveMaxFightValue, which adds the animated delta to this value.
		originalFight = (int)totalForce;
		// Pushes a back-key callback that closes like the close button; MSGCloseWnd pops it.
		Game.Instance().PushKeyPressedCallBack(() => MSGCloseWnd(null));
	}
	#endregion
    #region 筛选出特定的英雄
	/// <summary>
	/// 筛选出特定的英雄
	/// </summary>
	/// <param name="info"></param>
	/// <param name="activityID"></param>
	private void SelectActrictHero(List<HeroBaseInfo> info,int activityID){
		// Limit codes are handled as 1-4 for a country and 5 or 6 for the Male value 1 or 2; an
		// empty list lets every hero through.
		SanGuo.DB.Activity activity = 
			SanGuo.DB.DBStore.instance.getActivity(activityID);
		heroSortList.Clear();
		// 判断有无国家和性别筛选
		if(activity.Limit.Count!=0){
			for(int i = 0; i < info.Count; i++){
				bool b = false;
				// Every hero's activityPos is reset to 0 here, and ClassifyHeroType sets it again
				// only for heroes it places.
				info[i].activityPos = 0;
				// The leader is added before the limits are checked, so it is in the list whatever
				// the activity limits are.
				if(info[i].is_leader){
					heroSortList.Add(info[i]);
				}
				// Limits are tried in order, and the break on b stops at the first match, so a
				// hero that matches two limits is added only once by this loop.
				for(int j = 0; j < activity.Limit.Count; j++){
					switch(activity.Limit[j]){
						case 1:
							// 蜀
							if(info[i].heroData.Country == 1){
								heroSortList.Add(info[i]);
								b = true;
							}
						break;
						case 2:
							// 魏
							if(info[i].heroData.Country == 2){
								heroSortList.Add(info[i]);
								b = true;
							}
						break;
						case 3:
							// 吴
							if(info[i].heroData.Country == 3){
								heroSortList.Add(info[i]);
								b = true;
							}
						break;
						case 4:
							// 群
							if(info[i].heroData.Country == 4){
								heroSortList.Add(info[i]);
								b = true;
							}
						break;
						case 5:
							// 男
							if(info[i].heroData.Male == 1 && !info[i].is_leader){
								heroSortList.Add(info[i]);
								b = true;
							}
						break;
						case 6:
							// 女
							if(info[i].heroData.Male == 2 && !info[i].is_leader){
								heroSortList.Add(info[i]);
								b = true;
							}
						break;
					}
					if(b){
						break;
					}
				}
			}
		}
		else{
			// With no limits, every owned hero is offered.
			for(int i = 0; i < info.Count; i++){
				info[i].activityPos = 0;
				heroSortList.Add(info[i]);
			}
		}
	}
	#endregion

	#region 将武将类别分类
    /// <summary>
	/// 将武将类别分类
	/// </summary>
	/// <param name="info"></param>
	private void ClassifyHeroType(List<HeroBaseInfo> info){
		defenseList.Clear();
		atkList.Clear();
		snipeList.Clear();
		assistList.Clear();
		mAtkList.Clear();
		
		#region 初始化存放阵型容器中的值
		// Rebuilt with six empty slots keyed 0-5; the placement below and every later slot lookup
		// index into these keys.
		heroPosDic = new Dictionary<uint, HeroBaseInfo>{
					 { 0, null},
					 { 1, null},
					 { 2, null},
					 { 3, null},
					 { 4, null},
					 { 5, null}
					 };
		heroSortDic.Clear();
		totalForce = 0;
		sum = 0;
		#endregion
		#region 根据武将类别放入特定组
		// A hero whose job is outside 1-5 goes into no job list but still appears under All and in
		// heroSortDic.
		for(int j=0;j<info.Count;j++){
			switch(info[j].heroData.Job){
				case 4:
					assistList.Add(info[j]);
					break;
				case 2:
					atkList.Add(info[j]);
					break;
				case 1:
					defenseList.Add(info[j]);
					break;
				case 5://计谋
					mAtkList.Add(info[j]);
					break;
				case 3:
					snipeList.Add(info[j]);
					break;
			}
			// heroSortDic maps uid to hero for the filtered heroes only; the click handlers look
			// up uids here and throw if a uid is absent.
			if(!heroSortDic.ContainsKey(info[j].heroUid)){
				heroSortDic.Add(info[j].heroUid,info[j]);
			}
		}
		#endregion
		UI_ActivityEmbattleWnd t = this;
		// Each slot gets a back-reference to this window and sends clicks to MSGUnBattle.
		for(int i = 0; i < efp.Length; i++){
			efp[i].GetComponent<ActivityEmbattleItemMove>().ebsWCom = t;
			UIEventListener.Get(efp[i].gameObject).onClick = MSGUnBattle;
		}

		ActivityProxy acp = 
			Facade.Instance.RetrieveProxy(ActivityProxy.NAME) as ActivityProxy;
		HeroProxy hp = 
			Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		bool b = false;
		
		// b becomes true when any saved entry is nonzero; with no usable save, only the main role
		// is placed, in slot 0.
		for(int i = 0; i < SaveEmbatle.Count; i++){
			if(SaveEmbatle[i]!=0){
				b= true;
			}
		}
		if(!b){
			// 将主角放入阵型
			PlayerProxy playerProxy = 
			Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			sum++;
			// activityPos 1 stands for slot index 0; the rest of the code converts with pos - 1.
			hp.getHeroBaseInfo(playerProxy.mainRoleID).activityPos = 1;
			heroPosDic[0] = hp.getHeroBaseInfo(playerProxy.mainRoleID);
			SetEmbattlePosData(0, hp.getHeroBaseInfo(playerProxy.mainRoleID));
			totalForce += 
				hp.getHeroBaseInfo(playerProxy.mainRoleID).maxfighting;
		}
		else{
			for(int i = 0; i < SaveEmbatle.Count; i++){
				// A saved uid is placed only if it is nonzero and the hero proxy still holds it
				// with a nonzero uid; its list index becomes the slot, e.g. entry 2 goes to efp[2]
				// with activityPos 3.
				if((SaveEmbatle[i]!=0)&&
					(hp.heroBaseInfo.ContainsKey(SaveEmbatle[i])) && 
				   	(hp.getHeroBaseInfo(SaveEmbatle[i]).heroUid !=0)){

					sum++;
					hp.getHeroBaseInfo(SaveEmbatle[i]).activityPos = (uint)i + 1;
					heroPosDic[(uint)i] = hp.getHeroBaseInfo(SaveEmbatle[i]);
					SetEmbattlePosData(i,hp.getHeroBaseInfo(SaveEmbatle[i]));
					totalForce += 
						hp.getHeroBaseInfo(SaveEmbatle[i]).maxfighting;
				}
			}
		}
		// Runs after placement so that empty-slot icons reflect the restored formation.
		ShowNoIcon();
		#region 将领袖移除英雄列表
		// Only the first leader found is removed, and only after placement, because placement
		// reads the proxy rather than this list.
		for(int i = 0; i < heroSortList.Count; i++){
			if(heroSortList[i].is_leader){
				heroSortList.Remove(heroSortList[i]);
				break;
			}
		}
		#endregion
	}
	#endregion
    #region 显示空图标
	/// <summary>
	/// 显示空图标
	/// </summary>
	private void ShowNoIcon(){
		// While slots remain free, every slot without an item shows its empty icon; once sum
		// reaches MaxSum, all empty icons are hidden.
		if(sum < MaxSum){
			for(int i = 0; i <  efp.Length; i++){
				if(efp[i].item == null){
					efp[i].noIcon.gameObject.SetActive(true);
				}
			}
		}else{
			for(int i = 0; i <  efp.Length; i++){
				efp[i].noIcon.gameObject.SetActive(false);
			}
		}
	}
	#endregion

	/// <summary>
	/// 武将排序
	/// </summary>
	/// <param name="a"></param>
	/// <param name="b"></param>
	/// <returns></returns>
	private int SortHero(HeroBaseInfo a, HeroBaseInfo b){
		// Comparison for descending maxfighting, truncated to int before subtracting.
		return (int)b.maxfighting - (int)a.maxfighting;
	}

	#region  选择武将类别
	/// <summary>
	/// 选择武将类别
	/// </summary>
	/// <param name="type"></param>
	private void SelectType(EmbattleHeroType type){
		// Highlights one filter button and gives the matching list to NewShowHeroItem;
		// InitHeroItemData picks its list from the type field, so that field must match what is
		// passed here.
		switch(type){
			case EmbattleHeroType.All:
				allTypeBtn.EmbattleBtnSp(true);
				defenseTypeBtn.EmbattleBtnSp(false);
				atkTypeBtn.EmbattleBtnSp(false);
				snipeTypeBtn.EmbattleBtnSp(false);
				assistTypeBtn.EmbattleBtnSp(false);
				matkTypeBtn.EmbattleBtnSp(false);
				NewShowHeroItem(heroSortList);
				break;
			case EmbattleHeroType.Defense:
				allTypeBtn.EmbattleBtnSp(false);
				defenseTypeBtn.EmbattleBtnSp(true);
				atkTypeBtn.EmbattleBtnSp(false);
				snipeTypeBtn.EmbattleBtnSp(false);
				assistTypeBtn.EmbattleBtnSp(false);
				matkTypeBtn.EmbattleBtnSp(false);
				NewShowHeroItem(defenseList);
				break;
			case EmbattleHeroType.Atk:
				allTypeBtn.EmbattleBtnSp(false);
				defenseTypeBtn.EmbattleBtnSp(false);
				atkTypeBtn.EmbattleBtnSp(true);
				snipeTypeBtn.EmbattleBtnSp(false);
				assistTypeBtn.EmbattleBtnSp(false);
				matkTypeBtn.EmbattleBtnSp(false);
				NewShowHeroItem(atkList);
				break;
			case EmbattleHeroType.Snipe:
				allTypeBtn.EmbattleBtnSp(false);
				defenseTypeBtn.EmbattleBtnSp(false);
				atkTypeBtn.EmbattleBtnSp(false);
				snipeTypeBtn.EmbattleBtnSp(true);
				assistTypeBtn.EmbattleBtnSp(false);
				matkTypeBtn.EmbattleBtnSp(false);
				NewShowHeroItem(snipeList);
				break;
			case EmbattleHeroType.Assist:
				allTypeBtn.EmbattleBtnSp(false);
				defenseTypeBtn.EmbattleBtnSp(false);
				atkTypeBtn.EmbattleBtnSp(false);
				snipeTypeBtn.EmbattleBtnSp(false);
				assistTypeBtn.EmbattleBtnSp(false);
				matkTypeBtn.EmbattleBtnSp(true);
				NewShowHeroItem(assistList);
				break;
			case EmbattleHeroType.MAtk:
				allTypeBtn.EmbattleBtnSp(false);
				defenseTypeBtn.EmbattleBtnSp(false);
				atkTypeBtn.EmbattleBtnSp(false);
				snipeTypeBtn.EmbattleBtnSp(false);
				assistTypeBtn.EmbattleBtnSp(true);
				matkTypeBtn.EmbattleBtnSp(false);
				NewShowHeroItem(mAtkList);
				break;
		}
	}
	#endregion    

	#region 武将列表更新
    /// <summary>
	/// 武将列表更新
	/// </summary>
	/// <param name="hero"></param>
	private void NewShowHeroItem(List<HeroBaseInfo> hero){
		// Row count is num divided by heroes per row, rounded up; e.g. 10 heroes at 4 per row give
		// 10 % 4 = 2, then (10 + 2) / 4 = 3 rows.
		EachTypeNum = wrap.EachPageNum;
		EachTypeSpacing = wrap.EachPageSpacing;
		num = hero.Count;
		if(num % EachTypeNum == 0){
			wrap.maxNum = num / EachTypeNum;
		}else{
			wrap.maxNum = (num + (EachTypeNum - (num % EachTypeNum))) / EachTypeNum;
		}

		// For 1 to EachTypeNum heroes this gives 1 row, the same as the formula; with 0 heroes
		// maxNum stays 0.
		if(num <= EachTypeNum && num > 0)
		{
			wrap.maxNum = 1;
		}

		wrap.first = 0f;
		// The callback is set before Reset so that the rebuild fills each row through
		// InitHeroItemDataMain.
		wrap.updateItemCallback = InitHeroItemDataMain;
		wrap.Reset();
		//小于等于4行时，禁止滑动
		if(wrap.maxNum <= 4)
			wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
		else
			wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
	}
	#endregion
    #region 初始化武将
	/// <summary>
	/// 初始化武将
	/// </summary>
	/// <param name="item"></param>
	/// <param name="index"></param>
	private void InitHeroItemDataMain(GameObject item,int index){
		// A row holds a base child named Item plus siblings named Item0, Item1 and so on; IsActive
		// marks which sibling names already exist.
		List<bool> IsActive = new List<bool>();
		GameObject childItem = 
			item.gameObject.GetComponentByLocalPath<Transform>("Item").gameObject;
		List<GameObject> childItemList = new List<GameObject>();
		for(int i = 0; i < EachTypeNum-1; i++){
			IsActive.Add(false);
		}
		Transform childTr = childItem.transform.parent;
		for(int i = 0; i < childTr.childCount; i++ ){
			GameObject go = childTr.GetChild(i).gameObject;
			for(int j = 0; j < EachTypeNum; j++){
				if(go.name.Contains("Item"+j)){	
					IsActive[j] = true;
					childItemList.Add(go);
				}
			}
		}
		// Missing siblings are cloned from the base cell and placed (i + 1) × spacing to its
		// right, so the row keeps its width when reused.
		for(int i = 0; i < IsActive.Count; i++){
			if(!IsActive[i]){
				GameObject copyItem = 
					GameObject.Instantiate(childItem) as GameObject;
				copyItem.transform.parent = childItem.transform.parent;
				copyItem.transform.localPosition = 
					new Vector3(childItem.transform.localPosition.x + 
								(i+1) * EachTypeSpacing,
								childItem.transform.localPosition.y,
								childItem.transform.localPosition.z);
				copyItem.transform.localScale = Vector3.one;
				copyItem.name = "Item" + i;
				IsActive[i] = true;
				childItemList.Add(copyItem);
			}
		}

		// Row index times heroes per row gives the first hero index of the row; e.g. with 4 per
		// row, row 2 shows heroes 8 to 11.
		index *= EachTypeNum;
		InitHeroItemData(childItem, index);
		for(int i = 0; i < childItemList.Count; i++){
			// The base cell takes index, and sibling i takes index + i + 1; siblings past the end
			// of the list are hidden.
			if(index + i + 1 >= num){
				childItemList[i].SetActive(false);
			}else{
				childItemList[i].SetActive(true);
				InitHeroItemData(childItemList[i], index + i + 1);
			}
		}
	}
	/// <summary>
	/// 初始化武将
	/// </summary>
	/// <param name="item"></param>
	/// <param name="index"></param>
	private void InitHeroItemData(GameObject item, int index){
		// The cell's own label holds the hero index.
		item.GetComponent<UILabel>().text = index.ToString();
		bool activeName = false;
		GameObject iconManager = null;
		// 获取所有子物体
		Transform child = item.transform;
		HeroBaseInfo mInfo = new HeroBaseInfo();
		// The hero comes from the list for the current filter; an index beyond that list throws.
		switch(type){
			case EmbattleHeroType.All:{
				mInfo = heroSortList[index];
			}
			break;
			case EmbattleHeroType.Assist:{
				mInfo = assistList[index];
			}
			break;
			case EmbattleHeroType.Atk:{
				mInfo = atkList[index];
			}
			break;
			case EmbattleHeroType.Defense:{
				mInfo = defenseList[index];
			}
			break;
			case EmbattleHeroType.MAtk:{
				mInfo = mAtkList[index];
			}
			break;
			case EmbattleHeroType.Snipe:{
				mInfo = snipeList[index];
			}
			break;
		}
		// An existing BtnIcon child is passed to GetIconByKey to be reused; when no such child
		// exists, the call gets null instead.
		for(int i = 0; i < child.childCount; i++){
			GameObject go = child.GetChild(i).gameObject;
			if(go.name.Contains("BtnIcon")){
				iconManager = 
					Game.GetResourceManager().GetIconByKey(go, 
					   									   	(int)mInfo.skinID, 
					   									   	IconType.HeroIcon, 
					   									   	10, 
					   									   	IconSize.Thick);
				activeName = true;
			}
		}
			
		if(!activeName){
			iconManager = 
				Game.GetResourceManager().GetIconByKey(iconManager, 
													   (int)mInfo.skinID, 
													   IconType.HeroIcon, 
													   10, 
													   IconSize.Thick);
		}
		iconManager.transform.parent = item.transform;
		iconManager.transform.localPosition = Vector3.zero;
		iconManager.transform.localScale = Vector3.one;
		iconManager.name = "BtnIcon";
		iconManager.GetComponent<UIIconManager>().SetPlayerIcon((int)mInfo.skinID, CampProxy.mLastSelfRank);
		iconManager.GetComponent<BoxCollider>().enabled = false;
		iconManager.GetComponent<UIIconManager>().ShowCheckedFrame(false);
		iconManager.GetComponent<UIIconManager>().SetNewHeroLv(mInfo.heroLevel);
		iconManager.GetComponent<UIIconManager>().SetNewHeroQuantity((int)mInfo.grade);
		iconManager.GetComponent<UIIconManager>().SetStar(mInfo.Star);
		iconManager.GetComponent<UIIconManager>().ActiveIconName(true);
		iconManager.GetComponent<UIIconManager>().
			SetIconName(string.Format("[b][b49973]{0}[-][-]",
									  Game.GetLanguageByKey(DBStore.instance.getHero((int)mInfo.skinID).NameID)));
		// Placed heroes get the cover and a click that removes them; others get a click that
		// places them.
		if(mInfo.activityPos != 0){
			UIEventListener.Get(item).onClick = MSGUnBattle;
			iconManager.GetComponent<UIIconManager>().EmbattleCover(true);
		}else{
			UIEventListener.Get(item).onClick = MSGUpBattle;
			iconManager.GetComponent<UIIconManager>().EmbattleCover(false);
		}

		
		// These values are read back by MSGUpBattle and MSGUnBattle; pos is the 1-based slot, or 0
		// when not placed.
		item.GetComponent<UI_EmbattleHeroItem>().uid = mInfo.heroUid;
		item.GetComponent<UI_EmbattleHeroItem>().tid = mInfo.heroData.HeroID;
		item.GetComponent<UI_EmbattleHeroItem>().pos = (int)mInfo.activityPos;
	}
	#endregion
	#region 武将或阵型点击侦听事件
	/// <summary>
	/// 武将或阵型点击侦听事件
	/// </summary>
	/// <param name="oright"></param>
	/// <param name="i"></param>
	/// <param name="info"></param>
	private void SetMoveEmbattlePos(Vector3 oright, int i, HeroBaseInfo info){
		// Flying copy only: the real slot item is built first by SetEmbattlePosData. This method
		// hides that item, moves a copy from the click point to the slot over 0.3 s, and
		// MoveOverItem then restores the item.
		heroNum = i;
		itemInfo = info;
		GameObject go = EmbattleHeroItem((int)info.skinID);
		go.gameObject.SetActive(true);
		GameObject iconManager = null;
		Transform childrenTs = go.GetComponent<Transform>();
		bool activeName = false;
		iconManager = 
			Game.GetResourceManager().GetIconByKey(iconManager, 
												   (int)info.skinID, 
												   IconType.HeroIcon, 
												   10, 
												   IconSize.Thick);
		iconManager.transform.parent = go.transform;
		iconManager.transform.localScale = Vector3.one;
		iconManager.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);
		iconManager.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
		iconManager.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID, CampProxy.mLastSelfRank);
		iconManager.GetComponent<UIIconManager>().SetStar(info.Star);
		iconManager.GetComponent<BoxCollider>().enabled = false;
		// Unlike list items, this pos is the 0-based slot index, which MoveOverItem uses directly
		// as the efp index.
		go.GetComponent<UI_EmbattleHeroItem>().pos = i;
		iconManager.GetComponent<UIIconManager>().ActiveIconName(true);
		if(info.is_leader){
			go.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = 
				"SG_UI_BGeneral_ZJBar";
			go.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
			iconManager.transform.localPosition = new Vector3(0f,4f,0f);
			go.GetComponent<UI_EmbattleHeroItem>().name.gameObject.SetActive(false);
			PlayerProxy player = 
				Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			iconManager.GetComponent<UIIconManager>().
				SetIconName(string.Format("[b][b49973]{0}[-][-]",player.name));
		}else{
			go.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = 
				"SG_UI_BGeneral_ZJBar";
			go.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
			iconManager.transform.localPosition = new Vector3(0f,4f,0f);
			iconManager.GetComponent<UIIconManager>().
				SetIconName(string.Format("[b][b49973]{0}[-][-]",
										  Game.GetLanguageByKey(DBStore.instance.getHero((int)info.skinID).NameID)));
		}
		
		// The copy starts at the clicked item's world position under movePar; the target is the
		// slot position in this window's local space.
		go.transform.parent = movePar.transform;
		go.transform.localScale = Vector3.one;		
		go.transform.position = oright;
		// Hidden so that only the flying copy is seen until the tween completes.
		efp[i].item.gameObject.SetActive(false);
		Hashtable args = new Hashtable();
		args.Add("position", base.transform.
				 InverseTransformPoint(efp[i].transform.position));
		args.Add("time", .3f);
		args.Add("islocal", true);
		args.Add("oncomplete", "MoveOverItem");
		args.Add("oncompletetarget", this.gameObject);
		args.Add("oncompleteparams", go);
		iTween.MoveTo(go, args);
		print("Oright>>>>" + oright + "Pos>>>>>>>>>>" + 
			  efp[i].transform.localPosition);
	}
	/// <summary>
	/// iTween completion target; shows the slot item again if it still exists, then destroys the
	/// copy.
	/// </summary>
	void MoveOverItem(GameObject go){	
		if(efp[go.GetComponent<UI_EmbattleHeroItem>().pos].item != null){
			efp[go.GetComponent<UI_EmbattleHeroItem>().pos].item.gameObject.SetActive(true);
		}
		Destroy(go);
	}
	#endregion
	#region 设置阵型信息
	/// <summary>
	/// 设置阵型信息
	/// </summary>
	/// <param name="i"></param>
	/// <param name="info"></param>
    private void SetEmbattlePosData(int i, HeroBaseInfo info){
		// Writes the slot's ids, replaces its item with a fresh clone, and records the hero in
		// heroPosDic; callers must set the hero's activityPos themselves.
		efp[i].mtid = (int)info.tid;
		efp[i].muid = info.heroUid;
		if(efp[i].item != null){
			GameObject.DestroyImmediate(efp[i].item);
		}
		GameObject go = EmbattleHeroItem((int)info.skinID);
		go.gameObject.SetActive(true);
		// The slot copy loses its collider and drag script, leaving clicks on this slot to the
		// slot object, whose handler ClassifyHeroType set to MSGUnBattle.
		Destroy(go.GetComponent<BoxCollider>());
		Destroy(go.GetComponent<UIDragScrollView>());
		GameObject iconManager = null;
		Transform childrenTs = go.GetComponent<Transform>();
		bool activeName = false;
		// Any child whose name contains Btn is reused for the icon, and the icon is renamed Btn
		// below so it can be found the same way.
		for(int k = 0; k < childrenTs.childCount; k++){
			GameObject childrenGo = childrenTs.GetChild(k).gameObject;
			if(childrenGo.name.Contains("Btn")){
				iconManager = 
					Game.GetResourceManager().GetIconByKey(childrenGo, 
					                                        (int)info.skinID, 
					                                        IconType.HeroIcon, 
					                                        10, 
					                                        IconSize.Thick);
				activeName = true;
			}
		}
		if(!activeName){
			iconManager = 
				Game.GetResourceManager().GetIconByKey(iconManager,
					                                   (int)info.skinID, 
					                                   IconType.HeroIcon, 
					                                   10, 
					                                   IconSize.Thick);
		}
		iconManager.name = "Btn";
		iconManager.transform.parent = go.transform;
		iconManager.transform.localScale = Vector3.one;
		iconManager.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID, CampProxy.mLastSelfRank);
		iconManager.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);
		iconManager.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
		iconManager.GetComponent<BoxCollider>().enabled = false;
		iconManager.GetComponent<UIIconManager>().ActiveIconName(false);
		iconManager.GetComponent<UIIconManager>().SetStar(info.Star);
		if(info.is_leader){
			go.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = 
				"SG_UI_BGeneral_ZJBar";
			go.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
			iconManager.transform.localPosition = new Vector3(0f,4f,0f);
			PlayerProxy player = 
				Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			iconManager.GetComponent<UIIconManager>().
				SetIconName(string.Format("[b][b49973]{0}[-][-]",player.name));
		}else{
			go.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = 
				"SG_UI_BGeneral_ZJBar";
			go.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
			iconManager.transform.localPosition = new Vector3(0f,4f,0f);
			iconManager.GetComponent<UIIconManager>().
				SetIconName(string.Format("[b][b49973]{0}[-][-]",
										  Game.GetLanguageByKey(DBStore.instance.getHero((int)info.skinID).NameID)));
		}

		// The slot's move component gets the same uid and tid, which slot-to-slot drags report
		// back through SetHeroEnterCamp.
		efp[i].GetComponent<ActivityEmbattleItemMove>().uid = info.heroUid;
		efp[i].GetComponent<ActivityEmbattleItemMove>().tid = (int)info.tid;
		efp[i].GetComponent<ActivityEmbattleItemMove>().pos = efp[i].pos;
		go.transform.parent = efp[i].transform;
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = Vector3.zero;		
		efp[i].item = go;
		heroPosDic[(uint)i] = info;
	}
	#endregion
	#region 填充阵型中的武将
    /// <summary>
    /// 填充阵型中的武将
    /// </summary>
    /// <param name="tid"></param>
    /// <returns></returns>
	private GameObject EmbattleHeroItem(int tid){
		// Returns an active clone of the heroItem template; the callers parent, position and fill
		// it.
		GameObject go = null;
		go = 
			GameObject.Instantiate(this.heroItem.gameObject) as GameObject;
		go.SetActive(true);
		return go;
	}
	#endregion
	#region 显示阵型信息
	/// <summary>
	/// 显示阵型信息
	/// </summary>
	/// <param name="lv"></param>
	private void JudgeData(int lv){

		// Walks FormDic in enumeration order, keeping the last row whose RoleLevel is at most lv
		// and stopping at the first row above it; e.g. rows at levels 1, 10 and 20 with FormNum 3,
		// 4 and 5 give MaxSum 4 for level 15.
		EmbattleLabelData data;
		data = new EmbattleLabelData();
		// If lv is below the first row's RoleLevel, MaxSum stays 0 and the limit key stays empty.
		MaxSum = 0;
		string embattleHeroLimitLabel = string.Empty;
		// 根据玩家的lv，显示出相应的可上阵武将的数量
		foreach(KeyValuePair<int,SanGuo.DB.Form> kv in 
					DBStore.instance.FormDic()){
			if(lv >= kv.Value.RoleLevel){
				MaxSum = kv.Value.FormNum;
				embattleHeroLimitLabel = kv.Value.FormLockDescID;
			}else{
				break;
			}
		}
		data.fighting = (ulong)(totalForce);
		data.limitLab = embattleHeroLimitLabel;
		data.sum = sum;
		data.maxSum = MaxSum;
		limitLab.text = Game.GetLanguageByKey(embattleHeroLimitLabel);
	}
	#endregion

	#region 武将详细面板事件
	/// <summary>
	/// 武将详细面板事件
	/// </summary>
	/// <param name="i"></param>
	public void MSGSelectItem(ulong i){
		// While a placed hero's detail panel is open, its slot item is hidden; MSGCloseItem shows
		// it again. The uid must be in heroSortDic.
		if(heroSortDic[i].activityPos != 0){
			efp[(int)(heroSortDic[i].activityPos-1)].item.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Called after a drag between slots: hero fid moves from fpos to tpos, and hero tid (0 when
	/// the target was empty) moves to fpos; both positions are 1-based.
	/// </summary>
	public void SetHeroEnterCamp(ulong fid,int fpos,int ftid,ulong tid,int tpos,int ttid){
		HeroProxy hp = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		hp.heroBaseInfo[fid].activityPos = (uint)tpos;
		// Only with a swap does the source slot hold a hero again, so only then does it flash.
		if(tid != 0){
			hp.heroBaseInfo[tid].activityPos = (uint)fpos;
		}
		if(tid!=0){
			efp[fpos - 1].EffOne(oneTime);
		}
		efp[tpos - 1].EffOne(oneTime);
		// Rebuilds both slot visuals before ShowNoIcon and the list refresh read the new state.
		RefreshEmbattleHero(fid,fpos,ftid,tid,tpos,ttid);	
		ShowNoIcon();
		wrap.RefreshList();
	}
	/// <summary>
	/// 武将详细面板事件
	/// </summary>
    /// <param name="i"></param>
	public void MSGCloseItem(ulong i){
		if(heroSortDic[i].activityPos != 0){
			efp[(int)(heroSortDic[i].activityPos-1)].item.gameObject.SetActive(true);
		}
	}
	#endregion
	#region 选择武将
	/// <summary>
	/// 选择武将
	/// </summary>
	/// <param name="go"></param>
	private void MSGHeroType(GameObject go){
		// Stores the chosen filter in type before SelectType, because InitHeroItemData reads the
		// field while the list rebuilds.
		Game.GetAudioManager().PlayUIAudio(1001);
		type = 
		(EmbattleHeroType)go.GetComponent<EmbattleHeroTypeBtn>().type;
		SelectType(type);
	}
	#endregion
	#region 当阵型未满时，将英雄放入阵型
	/// <summary>
	/// 当阵型未满时，将英雄放入阵型
	/// </summary>
	/// <param name="go"></param>
	private void MSGUpBattle(GameObject go){
		int force = 0;
		// When full, sum is clamped, a tip is shown and every filled slot flashes for twoTime;
		// nothing is placed.
		if(sum >= MaxSum){
			sum = MaxSum;
			Game.GetAudioManager().PlayUIAudio(1002);
			Facade.Instance.SendNotification
				(1114117, 
				 Game.GetLanguageByKey("FormEro000003"));
			for(int i = 0; i < heroPosDic.Count; i++){
				if(heroPosDic[(uint)i] != null){
					efp[(int)heroPosDic[(uint)i].activityPos - 1].EffOne(twoTime);
				}
			}
			return;
		}else{
			Game.GetAudioManager().PlayUIAudio(700013);
		}
		SanGuo.DB.Hero hero = 
			DBStore.instance.getHero(go.GetComponent<UI_EmbattleHeroItem>().tid);
		HeroProxy heroProxy = 
			Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		// Per-job cap from FormRestrict 1; if it fails, only the cap tip is shown.
		if(embattleHeroCountMeet(hero.HeroID)){
			// Jobs 1 and 2 take the first free slot from index 0; jobs 3-5 prefer indexes 3-5 and
			// fall back to 0-2. E.g. with slots 0, 1 and 3 filled, a job-3 hero goes to index 4,
			// activityPos 5.
			switch(hero.Job){
                case 1:
				case 2:
					for(int i = 0; i < 6; i++){
						if(heroPosDic[(uint)i] == null){
							// SetEmbattlePosData must run before SetMoveEmbattlePos, because the
							// animation hides the slot item that the first call creates.
							heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].activityPos = (uint)i + 1;
							SetEmbattlePosData(i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid]);
							SetMoveEmbattlePos(go.transform.position, i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid]);
							sum++;
							totalForce += heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].maxfighting;
							// The tween runs from 0 to the gain over originalFight; a running
							// power tween is stopped first so that two tweens do not write the
							// label.
							force = (int)(totalForce - originalFight);
							Component[] com = this.gameObject.GetComponents(typeof(iTween));
							if(com.Length != 0){
								iTween.StopByName(this.gameObject, 
									  			"MoveMaxFightValue");
							}
							iTween.ValueTo(this.gameObject, iTween.Hash("name", "MoveMaxFightValue", 
								   "from", 0, 
								   "to", force, 
								   "time", .5, 
								   "onupdate", "MoveMaxFightValue",
								   "oncomplete","FightMoveOver",
								  "oncompleteparams", totalForce));
							sumLab.text = string.Format("{0}/{1}", sum, MaxSum);
							heroPosDic[(uint)i] = heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid];
							efp[i].EffOne(oneTime);
							// The list item keeps the 1-based slot, which MSGUnBattle uses to find
							// the slot to clear.
							go.GetComponent<UI_EmbattleHeroItem>().pos = i + 1;
							break;
						}
					}
				break;

                case 3:
                case 4:
			    case 5:
					bool b = false;
					for(int i = 3; i < 6; i++){
						if(heroPosDic[(uint)i] == null){
							b = true;
							heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].activityPos = (uint)i + 1;
							SetEmbattlePosData(i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid]);
							SetMoveEmbattlePos(go.transform.position, i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid]);
							sum++;
							totalForce += heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].maxfighting;
							force = (int)(totalForce - originalFight);
							Component[] com = this.gameObject.GetComponents(typeof(iTween));
							if(com.Length != 0){
								iTween.StopByName(this.gameObject, 
									  			"MoveMaxFightValue");
							}
							iTween.ValueTo(this.gameObject, iTween.Hash("name", "MoveMaxFightValue", 
								   "from", 0, 
								   "to", force, 
								   "time", .5, 
								   "onupdate", "MoveMaxFightValue",
								   "oncomplete","FightMoveOver",
								  "oncompleteparams", totalForce));
							sumLab.text = string.Format("{0}/{1}", sum, MaxSum);
							heroPosDic[(uint)i] = heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid];
							go.GetComponent<UI_EmbattleHeroItem>().pos = i + 1;
							efp[i].EffOne(oneTime);
							break;
						}
					}
					if(!b){
						for(int i = 0; i < 3; i++){
							if(heroPosDic[(uint)i] == null){
								heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].activityPos = (uint)i + 1;
								SetEmbattlePosData(i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid]);
								SetMoveEmbattlePos(go.transform.position, i, heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid]);
								sum++;
								totalForce += heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].maxfighting;
								force = (int)(totalForce - originalFight);
								Component[] com = this.gameObject.GetComponents(typeof(iTween));
								if(com.Length != 0){
									iTween.StopByName(this.gameObject, 
										  			"MoveMaxFightValue");
								}
								iTween.ValueTo(this.gameObject, iTween.Hash("name", "MoveMaxFightValue", 
									   "from", 0, 
									   "to", force, 
									   "time", .5, 
									   "onupdate", "MoveMaxFightValue",
									   "oncomplete","FightMoveOver",
									  "oncompleteparams", totalForce));
								sumLab.text = string.Format("{0}/{1}", sum, MaxSum);
								heroPosDic[(uint)i] = heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid];
								efp[i].EffOne(oneTime);
								go.GetComponent<UI_EmbattleHeroItem>().pos = i + 1;
								break;
							}
						}
					}
					
				break;
			}
			// After a placement attempt, the same list item removes the hero on its next click.
			UIEventListener.Get(go).onClick = MSGUnBattle;
		}else{
			ShowEmbattleCountTips(hero.HeroID);
			return;
		}
            ShowNoIcon();
		wrap.RefreshList();
	}

	/// <summary>
	/// Places the stored guide item as if it had been clicked.
	/// </summary>
	public void GuideUpBattle(){
		MSGUpBattle(guideObj);
	}
	#endregion

	/// <summary>
	/// Reverse animation for removal: a copy at the slot fades every widget to alpha 0 and scales
	/// to 0.8 while moving to world x = 0 at the same height over 0.3 s; MoveOverItemOver then
	/// destroys it.
	/// </summary>
	private void SetMoveEmbattleOver(Vector3 oright, HeroBaseInfo info){
		GameObject go = EmbattleHeroItem((int)info.skinID);
		go.gameObject.SetActive(true);
		GameObject iconManager = null;
		Transform childrenTs = go.GetComponent<Transform>();
		bool activeName = false;
		iconManager = 
			Game.GetResourceManager().GetIconByKey(iconManager, 
												   (int)info.skinID, 
												   IconType.HeroIcon, 
												   10, 
												   IconSize.Thick);
		iconManager.transform.parent = go.transform;
		iconManager.transform.localScale = Vector3.one;
		iconManager.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID, CampProxy.mLastSelfRank);
		iconManager.GetComponent<BoxCollider>().enabled = false;
		iconManager.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);
		iconManager.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
		iconManager.GetComponent<UIIconManager>().SetStar(info.Star);
		if(info.is_leader){
			go.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = 
				"SG_UI_BGeneral_ZJBar";
			go.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
			iconManager.transform.localPosition = new Vector3(0f,4f,0f);
			go.GetComponent<UI_EmbattleHeroItem>().name.gameObject.SetActive(false);
		}else{
			go.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = 
				"SG_UI_BGeneral_WJBar";
			go.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
			iconManager.transform.localPosition = Vector3.zero;
			go.GetComponent<UI_EmbattleHeroItem>().name.gameObject.SetActive(true);
			go.GetComponent<UI_EmbattleHeroItem>().name.text = 
				string.Format("[b][b49973]{0}[-][-]",
				   			  Game.GetLanguageByKey(info.heroData.NameID));
		}
		go.transform.parent = movePar.transform;
		go.transform.localScale = Vector3.one;
		go.transform.position = oright;
		Transform[] gos = go.GetComponentsInChildren<Transform>();
		for(int i = 0; i < gos.Length; i ++){
			if(gos[i].GetComponent<UIWidget>()!=null){
				TweenAlpha.Begin(gos[i].gameObject, .3f, 0);
			}
		}
		TweenScale.Begin(go, .3f,new Vector3(0.8f,0.8f,0.8f));
		Hashtable args = new Hashtable();
		args.Add("position", base.transform.InverseTransformPoint(new Vector3(0,oright.y,0)));
		args.Add("time", .3f);
		args.Add("islocal", true);
		args.Add("oncomplete", "MoveOverItemOver");
		args.Add("oncompletetarget", this.gameObject);
		args.Add("oncompleteparams", go);
		iTween.MoveTo(go, args);
	}

    void MoveOverItemOver(GameObject go){
		Destroy(go);
	}

	#region 阵型武将下阵
	/// <summary>
	/// 阵型武将下阵
	/// </summary>
	/// <param name="go"></param>
	private void MSGUnBattle(GameObject go){
		// Handles two click sources: a slot object (EmbattleFormationPos with a hero) and a list
		// item (UI_EmbattleHeroItem, whose pos is the 1-based slot).
		int force = 0;
		if(go.GetComponent<EmbattleFormationPos>() != null && go.GetComponent<EmbattleFormationPos>().muid != 0){
			// The leader cannot leave a slot: a tip is shown and the slot flashes for twoTime.
			if(heroSortDic[go.GetComponent<EmbattleFormationPos>().muid].is_leader){
				Game.GetAudioManager().PlayUIAudio(1002);
				Facade.Instance.SendNotification
					(1114117, 
					 Game.GetLanguageByKey("FormEro000001"));
				efp[go.GetComponent<EmbattleFormationPos>().pos - 1].EffOne(twoTime);
				return;
			}
			Game.GetAudioManager().PlayUIAudio(700014);

			SetMoveEmbattleOver(efp[go.GetComponent<EmbattleFormationPos>().pos - 1].transform.position,
							   heroSortDic[go.GetComponent<EmbattleFormationPos>().muid]);
			GameObject.DestroyImmediate(go.GetComponent<EmbattleFormationPos>().item);
			go.GetComponent<EmbattleFormationPos>().item =  null;
			heroPosDic[(uint)(go.GetComponent<EmbattleFormationPos>().pos - 1)] = null;
			// The uid is kept in a local before the slot's muid is cleared, because the power and
			// list updates below still need it.
			ulong currentID = go.GetComponent<EmbattleFormationPos>().muid;			
			heroSortDic[go.GetComponent<EmbattleFormationPos>().muid].activityPos = 0;
			go.GetComponent<EmbattleFormationPos>().muid = 0;
			go.GetComponent<EmbattleFormationPos>().mtid = 0;
			efp[go.GetComponent<EmbattleFormationPos>().pos - 1]. GetComponent<ActivityEmbattleItemMove>().uid = 0;
			efp[go.GetComponent<EmbattleFormationPos>().pos - 1]. GetComponent<ActivityEmbattleItemMove>().tid = 0;
			sum--;
			sumLab.text = string.Format("{0}/{1}", sum, MaxSum);
			totalForce -= heroSortDic[currentID].maxfighting;
			force = (int)(totalForce - originalFight);
			Component[] com = this.gameObject.GetComponents(typeof(iTween));
			if(com.Length!=0){
			iTween.StopByName(this.gameObject, 
				  			"MoveMaxFightValue");
			}
			iTween.ValueTo(this.gameObject, iTween.Hash("name", "MoveMaxFightValue", 
				   "from", 0, 
				   "to", force, 
				   "time", .5, 
				   "onupdate", "MoveMaxFightValue",
				   "oncomplete","FightMoveOver",
				  "oncompleteparams", totalForce));

			// If heroItemDic has an entry for this uid, its battle markers are cleared and its
			// click goes back to placing the hero.
			if(heroItemDic.ContainsKey(currentID)){
				heroItemDic[currentID].ifBattle.gameObject.SetActive(false);
				heroItemDic[currentID].ifBattleLa.gameObject.SetActive(false);
				heroItemDic[currentID].checkSp.gameObject.SetActive(false);
				heroItemDic[currentID].pos = 0;
				UIEventListener.Get(heroItemDic[currentID].gameObject).onClick = MSGUpBattle;
			}
			
		}

		// 判断是否为英雄单位（英雄列表）
		if(go.GetComponent<UI_EmbattleHeroItem>() != null){
			print(go.GetComponent<UI_EmbattleHeroItem>().uid);
			// A list click on the leader does nothing; for other heroes the slot at pos - 1 is
			// cleared as in the slot branch, and that slot also flashes.
			if(!heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].is_leader){
				// 将表现层的武将摧毁
				SetMoveEmbattleOver(efp[go.GetComponent<UI_EmbattleHeroItem>().pos - 1].transform.position,
							   heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid]);
				GameObject.DestroyImmediate(efp[go.GetComponent<UI_EmbattleHeroItem>().pos - 1].item);
				efp[go.GetComponent<UI_EmbattleHeroItem>().pos - 1].item =  null;
				heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].activityPos = 0;
				efp[go.GetComponent<UI_EmbattleHeroItem>().pos - 1].muid = 0;
				efp[go.GetComponent<UI_EmbattleHeroItem>().pos - 1].mtid = 0;
				efp[go.GetComponent<UI_EmbattleHeroItem>().pos - 1].EffOne(oneTime);
				heroPosDic[(uint)(go.GetComponent<UI_EmbattleHeroItem>().pos - 1)] = null;
				sum--;
				totalForce -= heroSortDic[go.GetComponent<UI_EmbattleHeroItem>().uid].maxfighting;
				force = (int)(totalForce - originalFight);
				Component[] com = this.gameObject.GetComponents(typeof(iTween));
				if(com.Length!=0){
				iTween.StopByName(this.gameObject, 
					  			"MoveMaxFightValue");
				}
				iTween.ValueTo(this.gameObject, iTween.Hash("name", "MoveMaxFightValue", 
					   "from", 0, 
					   "to", force, 
					   "time", .5, 
					   "onupdate", "MoveMaxFightValue",
					   "oncomplete","FightMoveOver",
					  "oncompleteparams", totalForce));
				sumLab.text = string.Format("{0}/{1}", sum, MaxSum);
			}
		}
		ShowNoIcon();
		wrap.RefreshList();
	}
	#endregion

	#region 阵型面板关闭
	/// <summary>
	/// 阵型面板关闭
	/// </summary>
	/// <param name="go"></param>
	private void MSGCloseWnd(GameObject go){
		// The back-key callback is popped first, matching the push in GainHeroEmbattle.
		Game.Instance().PopKeyPressedCallBack();
		//判断各英雄的类型是否符合要求
		foreach(KeyValuePair<uint,HeroBaseInfo> kv in heroPosDic){
			if(kv.Value!=null && !embattleHeroCountMeet(kv.Value.heroData.HeroID)){
				ShowEmbattleCountTips(kv.Value.heroData.HeroID);
				Game.GetAudioManager().PlayUIAudio(1002);
				return;
			}
		}
		Game.GetAudioManager().PlayUIAudio(700007);
		// Six entries in slot order with 0 for empty slots, e.g. heroes in slots 0 and 4 give
		// uid0,0,0,0,uid4,0.
		List<uint> heroUidList = new List<uint>(){0,0,0,0,0,0};
		for(int i = 0; i < heroPosDic.Count; i++){
			if(heroPosDic[(uint)i]!=null){
				heroUidList[i] = (uint)heroPosDic[(uint)i].heroUid;
			}
		}
		ActivityProxy activityProxy = 
			Facade.Instance.RetrieveProxy(ActivityProxy.NAME) as ActivityProxy;
		activityProxy.SaveEmbattle(activityID,heroUidList);
		actWndComp.OpenFightIntroduceWnd(activityID,actFightID);
	}
	#endregion
	#region  开战
	/// <summary>
    /// 开战
    /// </summary>
    /// <param name="go"></param>
	private void MSGCombat(GameObject go){
		// Same cap check and uid list as closing, followed by the battle entry.
		foreach(KeyValuePair<uint,HeroBaseInfo> kv in heroPosDic){
			if(kv.Value!=null && !embattleHeroCountMeet(kv.Value.heroData.HeroID)){
				ShowEmbattleCountTips(kv.Value.heroData.HeroID);
				Game.GetAudioManager().PlayUIAudio(1002);
				return;
			}
		}
		Game.GetAudioManager().PlayUIAudio(1001);
		List<uint> heroUidList = new List<uint>(){0,0,0,0,0,0};
        for(int i = 0; i < heroPosDic.Count; i++){
			if(heroPosDic[(uint)i]!=null){
				heroUidList[i] = (uint)heroPosDic[(uint)i].heroUid;
			}
		}
		PVEProxy pveProxy = 
			Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
		// Marks the fight as an activity battle for the PVE proxy before the scene enters it.
		pveProxy.openFightModule=
			SERVER_MODULE_ID.ID_MODULE_ACITIVITY_BATTLE;
		BattleScene scene = 
			Game.GetScenesManager().GetBattleScene();
		ActivityProxy activityProxy = 
			Facade.Instance.RetrieveProxy(ActivityProxy.NAME) as ActivityProxy;
		
		#region 断线重连时保存阵型标记
		if(bl ==false){
			bl = true;
			activityProxy.SaveEmbattle(activityID,heroUidList);
			scene.EnterAcitivityBattle((uint)activityID, (uint)actFightID, heroUidList,star);
		}
		#endregion
	}
	#endregion

	#region 切换阵型信息
	/// <summary>
    /// 切换阵型信息
    /// </summary>
    /// <param name="fid"></param>
    /// <param name="fpos"></param>
    /// <param name="ftid"></param>
    /// <param name="tid"></param>
    /// <param name="tpos"></param>
    /// <param name="ttid"></param>
    private void RefreshEmbattleHero(ulong fid,int fpos,int ftid,ulong tid,int tpos,int ttid){
		// Both slot items are destroyed first; fid is then rebuilt at tpos, and tid at fpos, or
		// fpos is cleared. E.g. dragging the hero in slot 2 onto slot 5, which holds another hero,
		// gives them activityPos 5 and 2.
		if(efp[fpos - 1].item != null){
			GameObject.DestroyImmediate(efp[fpos - 1].item);
			efp[fpos - 1].item = null;
		}
		if(efp[tpos - 1].item != null){
            GameObject.DestroyImmediate(efp[tpos - 1].item);
			efp[tpos - 1].item = null;
		}
        if(fid!=0){
			heroSortDic[fid].activityPos = (uint)tpos;
			SetEmbattlePosData(tpos - 1, heroSortDic[fid]);
			heroPosDic[(uint)(tpos - 1)] = heroSortDic[fid];
		}
		
		if (tid != 0) {
			heroSortDic[tid].activityPos = (uint)fpos;
			SetEmbattlePosData(fpos - 1, heroSortDic[tid]);
			heroPosDic[(uint)(fpos - 1)] = heroSortDic[tid];
		}else{
			efp[fpos-1].mtid = 0;
			efp[fpos-1].muid = 0;
			efp[fpos-1].GetComponent<ActivityEmbattleItemMove>().tid = 0;
			efp[fpos-1].GetComponent<ActivityEmbattleItemMove>().uid = 0;
			heroPosDic[(uint)(fpos - 1)] = null;
		}		
	}
	#endregion

	#region 战力变量
    /// <summary>
    /// 战力变量
    /// </summary>
    /// <param name="a"></param>
	private void MoveMaxFightValue(float a){
		// iTween onupdate callback; it receives the animated delta from 0 to the gain, so the
		// label ends at originalFight + gain. E.g. 1000 before and 1250 after makes it climb from
		// 1000 to 1250.
		int b = (int)a;
		fight.text = string.Format("[b]{0}[-]",(originalFight + b));
	}
	#endregion

	#region 数字长度
    /// <summary>
    /// 数字长度
    /// </summary>
    /// <param name="a"></param>
    /// <returns></returns>
	private int NumberLength(int a){
		// Counts decimal digits by recursion on a / 10: 345 gives 3, 0 gives 1, and -12 gives 2
		// because the sign is not counted.
		int length = 0;
		int minusNum = a / 10;
		length++;
		if(minusNum!=0){
			length += NumberLength(minusNum);
		}
		return length;
	}
	#endregion
	/// <summary>
    /// 根据武将Id判定阵型人数
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
	public bool embattleHeroCountMeet(int uid){
		// The parameter is a hero template id (HeroID). With no restriction row for its job the
		// result is true; otherwise it passes while the placed heroes of that job, not counting
		// this one, are fewer than the cap.
		bool b = true;
		SanGuo.DB.Hero her = DBStore.instance.getHero(uid);
		SanGuo.DB.FormRestrict fr = DBStore.instance.getFormRestrict(1);//战役Id为1，魔魂战为2，fr记录武将数量限制
		// If the same template is already placed, its uid is excluded from the count, so a hero
		// checked for its own slot does not count itself. E.g. with cap 2 and two snipers placed,
		// a third is refused (2 > 2 is false), while a placed one passes (2 > 1).
		int skipUid = 0;
		foreach(KeyValuePair<uint,HeroBaseInfo> kv in heroPosDic){
			if(kv.Value!=null && kv.Value.heroData.HeroID == her.HeroID){
				skipUid = (int)kv.Value.heroUid;
			}
		}
		for(int i = 0; i < fr.Restrict.Count; i++){
			if(fr.Restrict[i].id == her.Job){
				if(fr.Restrict[i].count > calculateEmbattleHeroCount(her.Job,skipUid)){
					b = true;
				}else{
					b = false;
				}
			}
		}
		return b;
	}
	/// <summary>
	/// Counts placed heroes of the given job while skipping the one whose uid equals tid. The
	/// count check passes the uid of the placed hero being checked, or 0 when it is not placed, so
	/// a hero already in the slots does not count itself.
	/// </summary>
	public int calculateEmbattleHeroCount(int type,int tid){//计算阵中武将中，某种类型武将的数量
		int c = 0;//用于统计
		// Job codes 0-5 each count the matching placed heroes; any other type returns 0.
		switch(type){
		case 0:
			foreach(KeyValuePair<uint,HeroBaseInfo> kv in heroPosDic){
				if(kv.Value!=null && kv.Value.heroData.Job == 0 && (int)kv.Value.heroUid != tid){
					c++;
				}
			}
			break;
		case 1:
			foreach(KeyValuePair<uint,HeroBaseInfo> kv in heroPosDic){
				if(kv.Value!=null && kv.Value.heroData.Job == 1 && (int)kv.Value.heroUid != tid){
					c++;
				}
			}
			break;
		case 2:
			foreach(KeyValuePair<uint,HeroBaseInfo> kv in heroPosDic){
				if(kv.Value!=null && kv.Value.heroData.Job == 2 && (int)kv.Value.heroUid != tid){
					c++;
				}
			}
			break;
		case 3:
			foreach(KeyValuePair<uint,HeroBaseInfo> kv in heroPosDic){
				if(kv.Value!=null && kv.Value.heroData.Job == 3 && (int)kv.Value.heroUid != tid){
					c++;
				}
			}
			break;
		case 4:
			foreach(KeyValuePair<uint,HeroBaseInfo> kv in heroPosDic){
				if(kv.Value!=null && kv.Value.heroData.Job == 4 && (int)kv.Value.heroUid != tid){
					c++;
				}
			}
			break;
		case 5:
			foreach(KeyValuePair<uint,HeroBaseInfo> kv in heroPosDic){
				if(kv.Value!=null && kv.Value.heroData.Job == 5 && (int)kv.Value.heroUid != tid){
					c++;
				}
			}
			break;
		}
		return c;
	}
	

	/// <summary>
	/// 武将上阵人数限制提示
	/// </summary>
	/// <param name="uid">武将Id</param>
	public void ShowEmbattleCountTips(int uid){
		// Builds the cap tip from the restriction's language key, the cap count for the hero's job
		// and the job's tip text, then sends it as notification 1114117.
		SanGuo.DB.Hero her = DBStore.instance.getHero(uid);
		SanGuo.DB.FormRestrict fr = DBStore.instance.getFormRestrict(1);//战役Id为1，魔魂战为2
		Facade.Instance.SendNotification(1114117,Game.GetLanguageByKey("FormRestrict100001",Game.GetLanguageByKey(fr.Langrage),heroCountMeet(her.HeroID).count,Game.GetLanguageByKey(CommonDefine.SetJobTips(her.Job))));
	}
	/// <summary>
    /// 读取服务器配表中对应人数限制数量
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
	public IDCount heroCountMeet(int uid){
		// Returns the last restriction row whose id equals the hero's job, or a new empty IDCount
		// when no row matches.
		IDCount c = new IDCount();
		SanGuo.DB.Hero her = DBStore.instance.getHero(uid);
		SanGuo.DB.FormRestrict fr = DBStore.instance.getFormRestrict(1);//战役Id为1，魔魂战为2，fr记录武将数量限制
		for(int i = 0; i < fr.Restrict.Count; i++){
			if(fr.Restrict[i].id == her.Job){
				c = fr.Restrict[i];
			}
		}
		return c;
	}

}
