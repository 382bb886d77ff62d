/*
 * Shows the player's owned heroes followed by the fragments of heroes not yet recruited, in one
 * recycled scrolling list that six job tabs can filter. SetAllHeroData, RefreshAllHeroData and
 * Refresh read HeroProxy through the Facade. They sort heroes and fragments and split both into
 * per-job lists. SelectType then picks one hero list and one fragment list and stores their sizes
 * in Long1 and Long2. TestsWrapVod turns those sizes into a row count for the PUIWrapContent,
 * whose row callback runs CloneItem. CloneItem maps each row to hero or fragment indices, and
 * InitItemDataT passes each index to InitListOnBranch2 for heroes or InitListOnBranch1 for
 * fragments; both read typeId to choose the list.
 */
using UnityEngine; 
using System;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Patterns;

/* 此脚本提供给 武将总览界面。
 */

public class UI_AllHeroWnd : MonoBehaviour {

	//声明碎片HeroItem
	public UI_FragmentHeroItem fragmentHeroItem;

    //声明图鉴HeroItem
	public UI_IllustratedHandbookHeroItem IHHeroItem;

    //声明碎片武将父物体数组
	public GameObject fragmentHeroPar;

	//声明碎片武将的Grid
	public UIGrid fragmentHeroGrid;

	//声明图鉴武将的Grid
	public UIGrid IMHeroGrid;

	//声明碎片武将的ScrollView
	public UIScrollView heroScrollview;

	//声明英雄界面 脚本实例
	public HeroSceneWndComponent heroWnd;

	//声明英雄界面 关闭按钮
	public GameObject close;

    //声明碎片详细界面 脚本实例
	public UI_HeroFragmentData heroFragmentWnd;

	//全部类型
	public EmbattleHeroTypeBtn allTypeBtn;

	//防御类型
	public EmbattleHeroTypeBtn defenseTypeBtn;

	//攻击类型
	public EmbattleHeroTypeBtn atkTypeBtn;

	//狙击类型
	public EmbattleHeroTypeBtn snipeTypeBtn;

	//辅助类型
    public EmbattleHeroTypeBtn assistTypeBtn;

	//法术类型
	public EmbattleHeroTypeBtn matkTypeBtn;

	/// <summary>
	/// Tab ids are compared with, and cast from, EmbattleHeroTypeBtn.type, so each button's type
	/// must equal these values: All 0, Defense 1, Atk 2, Snipe 3, MAtk 4, Assist 5.
	/// </summary>
	enum AllHeroType{All,Defense,Atk,Snipe,Assist = 5,MAtk = 4}; //全部，防御，攻击，狙击，辅助，法术

	/// <summary>
	/// Current tab; defaults to All, is kept across refreshes and is read while rows are filled to
	/// pick the source list.
	/// </summary>
	AllHeroType typeId;

	//图鉴中排好序的武将数组
	System.Collections.Generic.Dictionary<ulong,UI_IllustratedHandbookHeroItem> IHHeroItemDic 
		= new System.Collections.Generic.Dictionary<ulong, UI_IllustratedHandbookHeroItem>();

	
	//排序过后的 图鉴武将数组
	List<HeroBaseInfo> defenseHeroList = new List<HeroBaseInfo>();

	List<HeroBaseInfo> atkHeroList = new List<HeroBaseInfo> ();

	List<HeroBaseInfo> snipeHeroList = new List<HeroBaseInfo> ();

	List<HeroBaseInfo> assistHeroList = new List<HeroBaseInfo> ();

	List<HeroBaseInfo> mAtkHeroList = new List<HeroBaseInfo>();

	/// <summary>
	/// Every hero sorted with CommonDefine.SortHeroList; the All tab reads it, and heroes whose Job
	/// matches none of the five cases appear only here.
	/// </summary>
	List<HeroBaseInfo> heroSortList = new List<HeroBaseInfo>();
	
	//图鉴中排序好的 碎片武将
	Dictionary<uint,UI_FragmentHeroItem> fragmentItemList 
		= new Dictionary<uint,UI_FragmentHeroItem>();

	
	//排序过后的 碎片武将数组
	List<PlayerBagProxy.HeroPackItem> defenseFragmentList = new List<PlayerBagProxy.HeroPackItem> ();

	List<PlayerBagProxy.HeroPackItem> atkFragmentList = new List<PlayerBagProxy.HeroPackItem> ();

	List<PlayerBagProxy.HeroPackItem> snipeFragmentList = new List<PlayerBagProxy.HeroPackItem> ();

	List<PlayerBagProxy.HeroPackItem> assistFragmentList = new List<PlayerBagProxy.HeroPackItem> ();

	List<PlayerBagProxy.HeroPackItem> mAtkFragmentList = new List<PlayerBagProxy.HeroPackItem>();

	/// <summary>
	/// Every unrecruited fragment in ItemSequence order, including any whose Job matches no case;
	/// used by the All tab.
	/// </summary>
	List<PlayerBagProxy.HeroPackItem> fragmentSortList = new List<PlayerBagProxy.HeroPackItem> ();

	/// <summary>
	/// Index into the current tab's hero list whose slot is remembered when filled, so GuideHero
	/// can click it.
	/// </summary>
	private int guideHeroIndex = 0;

	/// <summary>
	/// Stays null until InitListOnBranch2 fills the slot for guideHeroIndex; GuideHero needs it to
	/// be set by then.
	/// </summary>
	private GameObject guideHeroObj;

	//每页最大数量

	protected int EachTypeNumT;

	/// <summary>
	/// Both are copied from TestsWrap in TestsWrapVod: EachTypeNumT is slots per row and must be
	/// above zero, since it divides; EachTypeSpacingT is the x step between cloned slots.
	/// </summary>
	protected int EachTypeSpacingT;

	/// <summary>
	/// Hero count in the current tab; item indices below it are heroes.
	/// </summary>
	public int Long1;
	/// <summary>
	/// Fragment count in the current tab; fragments take item indices Long1 to Long1 + Long2 - 1.
	/// </summary>
	public int Long2;

	/// <summary>
	/// Both tip offsets are applied only to rows that start a run of fragments, in InitItemDataT.
	/// </summary>
	public float TipsT; //标识 文字提示的 偏移量

	public int EachTipsT; //标识 额外 多增加的 文字提示 偏移量

	//界面初始化
	void Start () {
		// All six tab buttons share one handler, which tells them apart by the type on their
		// EmbattleHeroTypeBtn.
		UIEventListener.Get (allTypeBtn.gameObject).onClick = MSGHeroType;
		UIEventListener.Get (defenseTypeBtn.gameObject).onClick = MSGHeroType;
		UIEventListener.Get (atkTypeBtn.gameObject).onClick = MSGHeroType;
		UIEventListener.Get (snipeTypeBtn.gameObject).onClick = MSGHeroType;
		UIEventListener.Get (assistTypeBtn.gameObject).onClick = MSGHeroType;
		UIEventListener.Get (matkTypeBtn.gameObject).onClick = MSGHeroType;
    }

	void Update () {
	
	}

	/// <summary>
	/// Entry point when the window opens: records the guide index, reloads data and always returns
	/// to the All tab.
	/// </summary>
	public void SetAllHeroData(int index)
	{
		guideHeroIndex = index;

        HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;

		ShowIHHero (heroProxy.heroBaseInfo);

		ShowFragmentHero (heroProxy.heroFragmentItemDic);

		SelectType (AllHeroType.All);
	}

	/// <summary>
	/// Unlike SetAllHeroData, this keeps the current tab, so the same filter is rebuilt from fresh
	/// data.
	/// </summary>
	public void RefreshAllHeroData()
	{
        HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;

		ShowIHHero (heroProxy.heroBaseInfo);

		ShowFragmentHero (heroProxy.heroFragmentItemDic);

		SelectType (typeId);

		FragmentPos ();
		// Hides the fragment detail window, whose fragment may no longer match the rebuilt list.
		heroFragmentWnd.gameObject.SetActive(false);
	}

	void FragmentPos()
	{
		int a = IHHeroItemDic.Count / 6;
		if (IHHeroItemDic.Count % 6 != 0) {
			a++;
		}
		float fragmentHeroParY=0f;
		if (a == 0) {
			fragmentHeroParY=160f;		
		}else {
			
			fragmentHeroParY = 200 - (a) * 145;
		}
	}

	void SelectType (AllHeroType type  )
	{
		// typeId must be set before the rebuild, because InitListOnBranch1 and InitListOnBranch2
		// read it to index the matching lists.
		typeId = type;
		switch (type) {
		case AllHeroType.All:
			allTypeBtn.TypeBtnSp(true);
			defenseTypeBtn.TypeBtnSp(false);
			atkTypeBtn.TypeBtnSp(false);
			snipeTypeBtn.TypeBtnSp(false);
			assistTypeBtn.TypeBtnSp(false);
			matkTypeBtn.TypeBtnSp(false);
			// Each case highlights only its own button and hands the matching hero and fragment
			// lists to the view.
			NewShowHeroItem(heroSortList,fragmentSortList);
			break;
		case AllHeroType.Assist:
			allTypeBtn.TypeBtnSp(false);
			defenseTypeBtn.TypeBtnSp(false);
			atkTypeBtn.TypeBtnSp(false);
			snipeTypeBtn.TypeBtnSp(false);
			assistTypeBtn.TypeBtnSp(true);
			matkTypeBtn.TypeBtnSp(false);
			NewShowHeroItem(assistHeroList,assistFragmentList);
			break;
		case AllHeroType.Atk:
			allTypeBtn.TypeBtnSp(false);
			defenseTypeBtn.TypeBtnSp(false);
			atkTypeBtn.TypeBtnSp(true);
			snipeTypeBtn.TypeBtnSp(false);
			assistTypeBtn.TypeBtnSp(false);
			matkTypeBtn.TypeBtnSp(false);
			NewShowHeroItem(atkHeroList,atkFragmentList);
			break;
		case AllHeroType.Defense:
			allTypeBtn.TypeBtnSp(false);
			defenseTypeBtn.TypeBtnSp(true);
			atkTypeBtn.TypeBtnSp(false);
			snipeTypeBtn.TypeBtnSp(false);
			assistTypeBtn.TypeBtnSp(false);
			matkTypeBtn.TypeBtnSp(false);
			NewShowHeroItem(defenseHeroList,defenseFragmentList);
			break;
		case AllHeroType.MAtk:
			allTypeBtn.TypeBtnSp(false);
			defenseTypeBtn.TypeBtnSp(false);
			atkTypeBtn.TypeBtnSp(false);
			snipeTypeBtn.TypeBtnSp(false);
			assistTypeBtn.TypeBtnSp(false);
			matkTypeBtn.TypeBtnSp(true);
			NewShowHeroItem(mAtkHeroList,mAtkFragmentList);
			break;
		case AllHeroType.Snipe:
			allTypeBtn.TypeBtnSp(false);
			defenseTypeBtn.TypeBtnSp(false);
			atkTypeBtn.TypeBtnSp(false);
			snipeTypeBtn.TypeBtnSp(true);
			assistTypeBtn.TypeBtnSp(false);
			matkTypeBtn.TypeBtnSp(false);
			NewShowHeroItem(snipeHeroList,snipeFragmentList);
			break;
		}
	}

	private void ShowIHHero(System.Collections.Generic.Dictionary<ulong,HeroBaseInfo> info)
	{
		List<HeroBaseInfo> defenseHeroList = new List<HeroBaseInfo>();
		List<HeroBaseInfo> atkHeroList = new List<HeroBaseInfo> ();
		List<HeroBaseInfo> snipeHeroList = new List<HeroBaseInfo> ();
		heroSortList.Clear ();
		// The shared list is replaced by a fresh copy of the proxy's values, then sorted, so each
		// call reflects the current proxy contents.
		heroSortList = new List<HeroBaseInfo> (info.Values);
		heroSortList.Sort (CommonDefine.SortHeroList);
		// Classification walks the sorted list, so every job list keeps the sorted order.
		ClassifyHeroType (heroSortList);
		
	}
	
	private void ShowFragmentHero(Dictionary<uint,PlayerBagProxy.HeroPackItem> info )
	{
		List<PlayerBagProxy.HeroPackItem> fragmentInfo = new List<PlayerBagProxy.HeroPackItem> (info.Values);
		
		// Highest ItemSequence first; see HeroItemDataCompareFunc.
		fragmentInfo.Sort (HeroItemDataCompareFunc);

		defenseFragmentList.Clear();
		mAtkFragmentList.Clear();
		snipeFragmentList.Clear();
		assistFragmentList.Clear();
		atkFragmentList.Clear();
		fragmentSortList.Clear ();
		for (int i = 0; i < fragmentInfo.Count; i++) {
			// Fragments of heroes already recruited are left out; those heroes appear in the hero
			// part instead.
			if(fragmentInfo[i].isRecruit)
			{
				continue;
			}
			switch (fragmentInfo[i].clientInfo.Job) { //根据武将类型分类
			case (int)CommonDefine.HeroJob.Defense:
				defenseFragmentList.Add (fragmentInfo [i]);
				break;
			case (int)CommonDefine.HeroJob.MAtk:
				mAtkFragmentList.Add (fragmentInfo [i]);
				break;
			case (int)CommonDefine.HeroJob.Snipe:
				snipeFragmentList.Add (fragmentInfo [i]);
				break;
			case (int)CommonDefine.HeroJob.Assist:
				assistFragmentList.Add (fragmentInfo [i]);
				break;
			case (int)CommonDefine.HeroJob.Atk:
				atkFragmentList.Add (fragmentInfo [i]);
				break;
			}
				// Runs after the switch for every unrecruited fragment, so the All list holds them
				// even when no job case matched.
				fragmentSortList.Add(fragmentInfo[i]);
		}
	}

	int HeroItemDataCompareFunc(PlayerBagProxy.HeroPackItem a, PlayerBagProxy.HeroPackItem b) {

		// Descending order: with a at 3 and b at 9 it returns 6, placing b's item before a's.
		return b.itemInfo.ItemSequence - a.itemInfo.ItemSequence;
	}

	/// <summary>
	/// Clears and refills the five job lists from an already sorted hero list; all five are cleared
	/// first, so repeated refreshes leave no duplicates.
	/// </summary>
	void ClassifyHeroType(List<HeroBaseInfo> info){

		defenseHeroList.Clear ();
		atkHeroList.Clear ();
		snipeHeroList.Clear ();
		assistHeroList.Clear ();
		mAtkHeroList.Clear ();
		
		for (int j = 0; j < info.Count; j++) { //根据武将类型分类
			switch (info [j].heroData.Job) {
			case (int)CommonDefine.HeroJob.Assist:
				assistHeroList.Add (info [j]);
				break;
			case (int)CommonDefine.HeroJob.Atk:
				atkHeroList.Add (info [j]);
				break;
			case (int)CommonDefine.HeroJob.Defense:
				defenseHeroList.Add (info [j]);
				break;
			case (int)CommonDefine.HeroJob.MAtk:
				mAtkHeroList.Add (info [j]);
				break;
			case (int)CommonDefine.HeroJob.Snipe:
				snipeHeroList.Add (info [j]);
				break;
			}
			
		}
	}

	//界面显示英雄
	void NewShowHeroItem(List<HeroBaseInfo> heroInfo,List<PlayerBagProxy.HeroPackItem> fragmentInfo){

		// These counts drive the row count in TestsWrapVod and every index-to-item mapping in
		// CloneItem and InitItemDataT.
		Long1 = heroInfo.Count;

		Long2 = fragmentInfo.Count;

		// While the window is inactive only the counts change; the rows are not rebuilt.
		if(gameObject.activeSelf)
		{
			TestsWrapVod ();
		}
	}

	//英雄类型

	void MSGHeroType(GameObject go ){
		// A click on the tab already shown does nothing, so the list is not rebuilt and no sound
		// plays.
		if (go.GetComponent<EmbattleHeroTypeBtn> ().type != (int)typeId) {
			Game.GetAudioManager().PlayUIAudio(1001);
			SelectType ((AllHeroType)go.GetComponent<EmbattleHeroTypeBtn> ().type);
			FragmentPos ();
		}	
	}

	public void Refresh(){
		// Does nothing while the window is hidden.
		if (gameObject.activeSelf) {
            HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;

            ShowIHHero(heroProxy.heroBaseInfo);

            ShowFragmentHero(heroProxy.heroFragmentItemDic);

            // SelectType updates the counts for the current tab and rebuilds the rows through
            // TestsWrapVod. The scroll rule below matches TestsWrapVod.
            SelectType(typeId);
            if (Long1 == 0 && TestsWrap.maxNum == 4)
            {
                TestsWrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
            }
            else if (Long2 == 0 && TestsWrap.maxNum == 3)
            {
                TestsWrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
            }
            else
            {
                TestsWrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
            }

			// The detail window is refreshed after the list so it reads the same proxy state.
			heroFragmentWnd.Refresh ();
		}
			
	}
	
	//英雄碎片Icon按钮
	void MSGFragmentIcon(GameObject go){
       
        heroFragmentWnd.SetHeroFragMentData(go.GetComponent<UI_FragmentHeroItem>().mData);
	}
	
	//英雄Icon按钮
	void MSGHeroIcon(GameObject go){
        
        HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		string str = string.Format ("{0},{1},{2}", 1, go.GetComponent<UI_IllustratedHandbookHeroItem> ().uid,0);
		Game.GetUIManager().OpenWnd(HeroSceneWnd.NAME,false,false,str);
		Game.GetUIManager().CloseWnd(AllHeroWnd.NAME,false);

	}

	void MSGClickHeroIcon(GameObject go){
		// heroIcon is set true by InitListOnBranch2 and false by InitListOnBranch1, so a pooled
		// slot always answers for what it last showed.
		if(go.GetComponent<UI_FragmentHeroItem>().heroIcon){		
			// A hero opens HeroSceneWnd with a comma-separated argument made of 1, the hero uid
			// and 0, and this window closes; a fragment opens its detail panel instead.
			string str=string.Format ("{0},{1},{2}", 1, go.GetComponent<UI_FragmentHeroItem>().uid,0);
			Game.GetUIManager().OpenWnd(HeroSceneWnd.NAME,false,false,str);
			Game.GetUIManager().CloseWnd(AllHeroWnd.NAME,false);
		}else{
			heroFragmentWnd.SetHeroFragMentData(go.GetComponent<UI_FragmentHeroItem>().mData);
		}
	} 

	#region  new list  无限滑动List

	/// <summary>
	/// Recycled row container: it keeps a small pool of row objects and asks for each row index
	/// through updateItemCallback.
	/// </summary>
	public PUIWrapContent TestsWrap;

	void TestsWrapVod () {
		// Read on every rebuild so layout changes to the wrap content are picked up.
		EachTypeNumT = TestsWrap.EachPageNum;
		EachTypeSpacingT = TestsWrap.EachPageSpacing;

		#region 无限滑动List

		int Long = 0;

		// Hero rows are Long1 / N rounded up; with N 5, Long1 7 gives (7 + 3) / 5 = 2 rows.
		if (Long1 <= EachTypeNumT && Long1 > 0) {
			Long += 1 ;
		}else if(Long1 % EachTypeNumT == 0){
			Long += Long1/EachTypeNumT ;
		}else{
			Long += (Long1+(EachTypeNumT-Long1%EachTypeNumT))/EachTypeNumT ;
		}

		// With no heroes one empty hero row is still kept, so fragment rows always start at row 1
		// or later.
		if(Long == 0)
		{
			++Long;
		}

		// Fragment rows are added the same way; with N 5, Long2 3 adds 1, giving 3 rows in all,
		// and no fragments adds none.
		if (Long2 <= EachTypeNumT && Long2 > 0) {
			Long += 1 ;
		}else if(Long2 % EachTypeNumT == 0){
			Long += Long2/EachTypeNumT ;
		}else{
			Long += (Long2+(EachTypeNumT-Long2%EachTypeNumT))/EachTypeNumT ;
		}



		TestsWrap.maxNum = Long;
		TestsWrap.first = 0;
		// Each row the wrap content fills is passed to CloneItem through InitItemDataMainTest, and
		// clicks go to MSGClickHeroIcon.
		TestsWrap.updateItemCallback = InitItemDataMainTest;
		TestsWrap.clickCallback = MSGClickHeroIcon;
		TestsWrap.Reset(true);
		// Scrolling is turned off when there are no heroes and exactly four rows, or no fragments
		// and exactly three rows; Refresh and ScrollViewMoveOver apply the same rule.
		if (Long1 == 0 && TestsWrap.maxNum == 4)
		{
			TestsWrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
		}
		else if (Long2 == 0 && TestsWrap.maxNum == 3)
		{
			TestsWrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
		}else{
			TestsWrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
		}

		#endregion
	}

	void ScrollViewMoveOver(GameObject item, int index) {
		if (Long1 == 0 && TestsWrap.maxNum == 4)
		{
			// In the no-hero case the spring components on the scroll view object are also removed
			// before scrolling is turned off.
			DestroyImmediate(TestsWrap.transform.parent.GetComponent<PSpringPosition>());
			DestroyImmediate(TestsWrap.transform.parent.GetComponent<SpringPanel>());
			TestsWrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
		}
		else if (Long2 == 0 && TestsWrap.maxNum == 3)
		{
			TestsWrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
		}else{
			TestsWrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
		}
	}

	void InitItemDataMainTest(GameObject item, int index) {
		if(gameObject.activeSelf)
		{
			// Unity cannot start a coroutine on an inactive object, hence the check.
			StartCoroutine(CloneItem(item,index));
		}
	}
	
	IEnumerator CloneItem(GameObject item,int index)
	{
		if(gameObject.activeSelf)
		{
			item.name = index.ToString ();
			// One flag per extra slot: a row holds its template slot Item/Icon plus N - 1 slots
			// named Item0 to Item(N-2).
			List<bool> intlist = new List<bool> ();
			GameObject items = PublicFunction.GetComponentByLocalPath<Transform> (item.gameObject, "Item/Icon").gameObject;
			GameObject mainitems = PublicFunction.GetComponentByLocalPath<Transform> (item.gameObject, "Item").gameObject;
			GameObject Background = PublicFunction.GetComponentByLocalPath<Transform> (item.gameObject, "Background").gameObject;
			List<GameObject> objlist = new List<GameObject> ();
			for (int i = 0; i < EachTypeNumT - 1; i++) 
			{
				intlist.Add (false);
			}
			Transform tran = items.transform.parent;
			// Finds which extra slots this pooled row already has from an earlier fill, so they
			// are reused rather than cloned again.
			for (int j = 0; j < tran.childCount; j++) {
				GameObject obj = tran.GetChild(j).gameObject;
				for(int i = 0; i < EachTypeNumT; i++ ){
					if(obj.name == "Item"+i.ToString())
					{
						intlist[ i ] = true;
						objlist.Add(obj);
					}
				}
			}
			for (int i = 0; i < intlist.Count; i++) {
				if(!intlist[i]){
					// A missing slot is cloned from the template and placed (i + 1) spacings to
					// its right, so slot Item{i} stands for position i + 1 in the row.
					GameObject clone = Instantiate(items) as GameObject;
					clone.transform.parent = items.transform.parent;
					clone.transform.localPosition = new Vector3(items.transform.localPosition.x+(i+1)*EachTypeSpacingT,items.transform.localPosition.y,items.transform.localPosition.z) ;
					clone.transform.localScale = Vector3.one;
					clone.name = "Item" + i.ToString();
					intlist[ i ] = true;
					objlist.Add(clone);
					// Yielding a plain value waits one frame, so the first fill of a new row
					// spreads its clones over several frames.
					yield return 0.1f;
					// Clones get click listeners on their colliders here; slots found already
					// present were wired when they were cloned.
					BoxCollider[] mColliders = clone.gameObject.GetComponentsInChildren<BoxCollider>();
					foreach (BoxCollider mCollider in mColliders)
					{
						UIEventListener listener = UIEventListener.Get(mCollider.gameObject);
						listener.onClick = MSGClickHeroIcon;
					}
				}
			}

			// Row index becomes the first item index of the row; with N 5, row 2 starts at item
			// 10.
			index *= EachTypeNumT;
			
			int inc = 0;
			
			int.TryParse(item.GetComponent<UILabel>().text, out inc); //缓存偏移量
			//hero
			if(index - Long1 + 1 <=0) //非空白
			{
				if(Long1 == 0)
				{
					if(index == 0)
					{
						Background.SetActive(true);
					}
					mainitems.transform.GetComponent<UILabel>().text = (- TestsWrap.itemSize.y).ToString();
					mainitems.SetActive(false);
					mainitems.transform.localPosition = new Vector3(-330 , TestsWrap.itemSize.y , 0) ;
					Background.transform.localPosition = new Vector3(0 , -100 + TestsWrap.itemSize.y , 0) ;
				}else{
					// Hero row: slot 0 takes the item index and extra slot i takes index + i + 1,
					// or is hidden past the last hero; with N 5 and Long1 7, row 1 shows heroes 5
					// and 6 and hides three slots.
					mainitems.SetActive(true);
					InitItemDataT(items, index);
					for (int i = 0; i < objlist.Count; i++) {
						if(index + i + 1 >= Long1)
						{
							objlist[ i ].SetActive(false);
						}else{
							objlist[ i ].SetActive(true);
							InitItemDataT(objlist[ i ] , index + i + 1);
						}
					}
				}
			}else if(index == 0 && Long1 == 0){
				// With no heroes, row 0 is the empty placeholder: the slot strip is hidden and
				// moved up one row height, and -itemSize.y is cached so a later fill of this
				// pooled row moves it back.
				Background.SetActive(true);
				mainitems.transform.GetComponent<UILabel>().text = (- TestsWrap.itemSize.y).ToString();
				mainitems.SetActive(false);
				mainitems.transform.localPosition = new Vector3(0 , TestsWrap.itemSize.y , 0) ;
				Background.transform.localPosition = new Vector3(0 , -100 + TestsWrap.itemSize.y , 0) ;
			}
			else{
				// With no heroes the placeholder takes row 0, so fragment rows shift back one row;
				// row 1 maps to item 0.
				if(Long1 == 0)  //没有英雄激活时 索引 -1 
				{
					index -= EachTypeNumT;
				}
				//fragment
				if(Long1 % EachTypeNumT != 0)//非空白
				{
					// A part-filled last hero row leaves N - Long1 % N padding slots; subtracting
					// them makes fragments start on a new row. With N 5 and Long1 7, row 2 gives
					// 10 - 3 = 7, which is fragment 0.
					mainitems.SetActive(true);
					InitItemDataT(items, index - (EachTypeNumT - Long1 % EachTypeNumT));  
					for (int i = 0; i < objlist.Count; i++) {
						
						if(index - (EachTypeNumT - Long1 % EachTypeNumT) + i + 1 >= Long2 + Long1)
						{
							objlist[ i ].SetActive(false);
						}else{
							objlist[ i ].SetActive(true);
							InitItemDataT(objlist[ i ] , index - (EachTypeNumT - Long1 % EachTypeNumT) + i + 1);
						}
					}
				}else{
					// When Long1 is a multiple of N, including zero after the shift above, no
					// padding exists and the row's item index is used as it is.
					mainitems.SetActive(true);
					InitItemDataT(items, index);  
					for (int i = 0; i < objlist.Count; i++) {
						
						if(index + i + 1 >= Long2 + Long1)
						{
							objlist[ i ].SetActive(false);
						}else{
							objlist[ i ].SetActive(true);
							InitItemDataT(objlist[ i ] , index  + i + 1);
						}
					}
				}
			}

			// With no fragments the Background part is hidden on every row, overriding any earlier
			// choice.
			if(Long2 == 0)
			{
				Background.SetActive(false);
			}
			
    	}
	}
	
	void InitItemDataT(GameObject item, int index) {
		// item is a slot; its parent is the row's Item strip, whose UILabel caches that strip's
		// current y offset as text.
		item.transform.parent.GetComponent<UILabel>().color = Color.white;
		GameObject Background = PublicFunction.GetComponentByLocalPath<Transform> (item.transform.parent.parent.gameObject, "Background").gameObject;
		// Background is shown only while filling the slot that holds the last hero; later slots in
		// the same row reset it, so the flag reflects the last slot filled.
		if(index == Long1-1)
		{
			Background.gameObject.SetActive(true);
		}else{
			Background.gameObject.SetActive(false);
		}
		if (index >= Long1) {
			// From here index is the fragment's position in its list, not the global item index.
			index -= Long1;
			//fragment
			if(index % EachTypeNumT == 0)
			{
				int inc2 = 0;
				
				// Adding the cached value undoes the shift left by an earlier fill, so a reused
				// row starts from its base position.
				int.TryParse(item.transform.parent.GetComponent<UILabel>().text, out inc2); //缓存偏移量
				
				item.transform.parent.localPosition += new Vector3(0, inc2, 0); //修改偏移量
				Background.transform.localPosition += new Vector3(0, inc2, 0); //修改偏移量
				
				item.transform.parent.GetComponent<UILabel>().text = "0"; //归零 偏移量缓存
				// incAdd collects the negated total shift: up itemSize.y when there are no heroes,
				// then down TipsT, then down fragment index times EachTipsT; storing it lets the
				// next fill undo exactly this move.
				int incAdd = 0;
				if(Long1 == 0)
				{
					item.transform.parent.localPosition += new Vector3(0 , TestsWrap.itemSize.y , 0 );
					Background.transform.localPosition  += new Vector3(0 , TestsWrap.itemSize.y , 0 );
					incAdd -= (int)TestsWrap.itemSize.y;
				}
				item.transform.parent.localPosition += new Vector3(0 , -TipsT , 0 );
				Background.transform.localPosition  += new Vector3(0 , -TipsT , 0 );
				incAdd += (int)TipsT;
				item.transform.parent.localPosition += new Vector3(0 , -(index * EachTipsT) , 0 );
				Background.transform.localPosition  += new Vector3(0 , -(index * EachTipsT) , 0 );
				incAdd += index * EachTipsT;
				// Example: with heroes, TipsT 30, EachTipsT 4 and fragment index 5, the strip
				// moves down 50 and the cache holds 50.
				item.transform.parent.GetComponent<UILabel>().text = incAdd.ToString();
			}
			InitListOnBranch1(item,index);
		} else {
			//hero
			if(index % EachTypeNumT == 0)
			{
				// Hero rows carry no tip shift; any shift left from a fragment use of this row is
				// undone and the cache is reset.
				int inc2 = 0;
				
				int.TryParse(item.transform.parent.GetComponent<UILabel>().text, out inc2); //缓存偏移量
				
				item.transform.parent.localPosition += new Vector3(0, inc2, 0); //修改偏移量
				Background.transform.localPosition += new Vector3(0, inc2, 0); //修改偏移量
				
				item.transform.parent.GetComponent<UILabel>().text = "0"; //归零 偏移量缓存
			}
			InitListOnBranch2(item,index);
		}
		// The slot label keeps the list index it shows, the fragment index for fragments.
		item.GetComponent<UILabel>().text = index.ToString ();
	}
	
	void InitListOnBranch1(GameObject item ,int index)
	{
		// Indices past the end of the fragment list hide the slot, so a last row can be partly
		// filled.
		if (index + 1 > Long2) {
			item.SetActive (false);
			return;
		}
		item.SetActive (true);
		UI_FragmentHeroItem heroItemScripts;
		heroItemScripts = item.GetComponent<UI_FragmentHeroItem>();
		// Marks the slot as a fragment so a click opens the detail panel instead of the hero
		// scene.
		heroItemScripts.heroIcon = false;
		GameObject mIcon = null;
		bool yesno = false;
		PlayerBagProxy.HeroPackItem tempHeroItem = new PlayerBagProxy.HeroPackItem ();
		// The index is into the fragment list chosen by the current tab, matching the list whose
		// size set Long2.
		switch (typeId) {
		case AllHeroType.All:
			tempHeroItem = fragmentSortList [index];
			break;
		case AllHeroType.Assist:
			tempHeroItem = assistFragmentList [index];
			break;
		case AllHeroType.Atk:
			tempHeroItem = atkFragmentList [index];
			break;
		case AllHeroType.Defense:
			tempHeroItem = defenseFragmentList [index];
			break;
		case AllHeroType.MAtk:
			tempHeroItem = mAtkFragmentList [index];
			break;
		case AllHeroType.Snipe:
			tempHeroItem = snipeFragmentList [index];
			break;
		}

		// Reuses the BtnIcon child from an earlier fill when there is one; the icon is keyed by
		// the fragment's HeroID.
		Transform tran = heroItemScripts.Heroicon;
		for(int i = 0; tran.childCount > i; ++ i){
			GameObject objs = tran.GetChild(i).gameObject;
			if(objs.name == "BtnIcon"){
				mIcon = Game.GetResourceManager().GetIconByKey(objs, tempHeroItem.clientInfo.HeroID, IconType.HeroIcon, 10, IconSize.Thick);
				yesno = true;

				// The icon's own collider is turned off so clicks reach the slot, which carries
				// the listener.
				mIcon.GetComponent<BoxCollider>().enabled = false;
			}
		}
		if(!yesno){
			mIcon = Game.GetResourceManager()
				.GetIconByKey(mIcon, tempHeroItem.clientInfo.HeroID, IconType.HeroIcon, 10, IconSize.Thick);
			//背景框
			mIcon.GetComponent<BoxCollider>().enabled = false;
		}

		mIcon.transform.parent = heroItemScripts.Heroicon.transform;
		mIcon.transform.localPosition = new Vector3(0f, 0f, 0f);
		// The fixed name lets the next fill of this slot find and reuse the icon.
		mIcon.name = "BtnIcon";
		mIcon.transform.localScale = Vector3.one;
		UIIconManager iconScript = mIcon.GetComponent<UIIconManager>();
		iconScript.IconGray(true);
		iconScript.SetIconJob(tempHeroItem.clientInfo.Job);
		iconScript.SetStar(0);//碎片武将没有星级
		iconScript.ActiveIconName (false);

		heroItemScripts.mData = tempHeroItem;

		
		// Enough pieces to combine: the ready sprite, count text and a 0.5 second ping-pong colour
		// tween on the icon; otherwise the tween is removed and the icon greyed.
		if(tempHeroItem.itemInfo.CombineCount <= tempHeroItem.serverInfo.count){

			heroItemScripts.sliderSp.spriteName = "SG_UI_BGeneral_SP_M";
			heroItemScripts.sum.text = string.Format("[b][148500]{0}/{1}[-][-]",tempHeroItem.serverInfo.count,tempHeroItem.itemInfo.CombineCount);
			iconScript.IconGray(false);
			TweenColor temp = TweenColor.Begin(mIcon.GetComponent<UIIconManager>().icon.gameObject, 0.5f,new Color(0.5f,0.5f,0.5f));
			if(temp != null)
			temp.style = UITweener.Style.PingPong;
		}else{
			TweenColor temp = mIcon.GetComponent<UIIconManager>().icon.GetComponent<TweenColor>();
			if(temp != null)
				Destroy(temp);
			iconScript.IconGray(true);
			heroItemScripts.sliderSp.spriteName = "SG_UI_BGeneral_SP";
			heroItemScripts.sum.text = string.Format("[b][c60000]{0}/{1}[-][-]",tempHeroItem.serverInfo.count,tempHeroItem.itemInfo.CombineCount);
		}

        iconScript.IconBg.gameObject.SetActive (false);  //碎片无外框
		// Slider fill is count over CombineCount; 6 of 10 gives 0.6.
		heroItemScripts.sumSlider.value = (float)tempHeroItem.serverInfo.count/(float)tempHeroItem.itemInfo.CombineCount;
		heroItemScripts.sumSlider.gameObject.SetActive (true);
		heroItemScripts.sum.gameObject.SetActive (true);
		heroItemScripts.ifUpgrade.gameObject.SetActive (false);
        #region Patch   推送修改碎片武将名字框
        heroItemScripts.nameSp.spriteName = "SG_UI_BGeneral_ZJBar";
		heroItemScripts.nameSp.MakePixelPerfect ();
		heroItemScripts.nameSp.color = Color.black;
		heroItemScripts.nameLabel.text = string.Format ("[b][7f7e7f]{0}[-][-]", Game.GetLanguageByKey(tempHeroItem.clientInfo.NameID));
		heroItemScripts.nameLabel.gameObject.SetActive (true);
        #endregion

        heroItemScripts.Heroicon.localPosition = new Vector3(0f, 3f, 0f);
		iconScript.ShowIfBattle(false);
		iconScript.heroQuantity.gameObject.SetActive (false);
		iconScript.newLv.gameObject.SetActive (false);
		iconScript.lvBG.gameObject.SetActive (false);
		iconScript.ShowUpgradeSp (false);
		item.transform.parent.transform.localScale = Vector3.one;
	}

	void InitListOnBranch2(GameObject item ,int index)
	{
		UI_FragmentHeroItem heroItemScripts;
		heroItemScripts = item.GetComponent<UI_FragmentHeroItem>();
		// Marks the slot as a hero so a click opens HeroSceneWnd with the uid stored below.
		heroItemScripts.heroIcon = true;
		GameObject mIcon = null;
		bool yesno = false;
		HeroBaseInfo tempHeroItem = new HeroBaseInfo ();
		switch (typeId) {
		case AllHeroType.All:
			tempHeroItem = heroSortList [index];
			break;
		case AllHeroType.Assist:
			tempHeroItem = assistHeroList [index];
			break;
		case AllHeroType.Atk:
			tempHeroItem = atkHeroList [index];
			break;
		case AllHeroType.Defense:
			tempHeroItem = defenseHeroList [index];
			break;
		case AllHeroType.MAtk:
			tempHeroItem = mAtkHeroList [index];
			break;
		case AllHeroType.Snipe:
			tempHeroItem = snipeHeroList [index];
			break;
		}
		
		Transform tran = heroItemScripts.Heroicon;
		for(int i = 0; tran.childCount > i; ++ i){
			GameObject objs = tran.GetChild(i).gameObject;
			if(objs.name == "BtnIcon"){
				mIcon = Game.GetResourceManager().GetIconByKey(objs, (int)tempHeroItem.skinID, IconType.HeroIcon, 10, IconSize.Thick);
				yesno = true;
				
				mIcon.GetComponent<BoxCollider>().enabled = false;
			}
		}
		if(!yesno){
			mIcon = Game.GetResourceManager()
				.GetIconByKey(mIcon, (int)tempHeroItem.skinID, IconType.HeroIcon, 10, IconSize.Thick);
			mIcon.GetComponent<BoxCollider>().enabled = false;
		}
		// The pooled icon may still carry the pulse tween from a fragment fill; it is removed so
		// heroes never pulse.
		TweenColor temp = mIcon.GetComponent<UIIconManager>().icon.GetComponent<TweenColor>();
		if(temp != null)
			Destroy(temp);
		mIcon.transform.parent = heroItemScripts.Heroicon.transform;
		mIcon.transform.localPosition = new Vector3(0f, 0f, 0f);
		mIcon.name = "BtnIcon";
		mIcon.transform.localScale = Vector3.one;
		UIIconManager iconScript = mIcon.GetComponent<UIIconManager>();
		iconScript.IconGray (true);
		iconScript.SetIconJob(tempHeroItem.heroData.Job);
		iconScript.SetStar(tempHeroItem.Star);
		heroItemScripts.hData = tempHeroItem;
		iconScript.SetNewHeroLv (tempHeroItem.heroLevel);
		iconScript.SetNewHeroQuantity((int)tempHeroItem.grade); //hero quantity

		iconScript.ShowIfBattle (false);
		// The upgrade marker follows IfUpgrade.
		iconScript.ShowUpgradeSp (IfUpgrade (tempHeroItem));
		iconScript.IconGray(false);
		iconScript.SetPlayerIcon((int)tempHeroItem.skinID, CampProxy.mLastSelfRank);
		heroItemScripts.sumSlider.gameObject.SetActive (false);
		heroItemScripts.sum.gameObject.SetActive (false);
		// The uid is what MSGClickHeroIcon passes to HeroSceneWnd.
		heroItemScripts.uid = (int)tempHeroItem.heroUid;
        heroItemScripts.nameSp.color = Color.white;
        iconScript.ActiveIconName (true);
		// The leader hero shows the player's name from PlayerProxy; other heroes use the name of
		// the hero record found by skinID.
		if(tempHeroItem.is_leader)
		{
			heroItemScripts.nameLabel.gameObject.SetActive(false);
			PlayerProxy proxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
			iconScript.SetIconName (string.Format ("[b][b49973]{0}[-][-]", proxy.name));
			heroItemScripts.nameSp.spriteName = "SG_UI_BGeneral_ZJBar";
			heroItemScripts.Heroicon.localPosition = new Vector3(0f, 3f, 0f);
		}else{
			heroItemScripts.nameLabel.gameObject.SetActive(false);
			iconScript.SetIconName (string.Format ("[b][b49973]{0}[-][-]", Game.GetLanguageByKey(SanGuo.DB.DBStore.instance.getHero((int)tempHeroItem.skinID).NameID)));
			heroItemScripts.nameSp.spriteName = "SG_UI_BGeneral_ZJBar";
			heroItemScripts.Heroicon.localPosition = new Vector3(0f, 3f, 0f);
		}
		
		iconScript.IconBg.gameObject.SetActive (false);
		heroItemScripts.nameSp.MakePixelPerfect ();

		item.transform.parent.transform.localScale = Vector3.one;

		item.gameObject.SetActive (true);
		
		// guideHeroIndex is compared with the index in the current tab's hero list, so the slot
		// kept depends on the tab.
		if (index == guideHeroIndex) {
			guideHeroObj = item;
		}
	}

	//引导时打开武将界面
	public void GuideHero(){
		// Acts as a click on the remembered slot; guideHeroObj must already be set.
		MSGClickHeroIcon (guideHeroObj);
	}
	#endregion
	
	//是否有突破开关
	bool IfUpgrade(HeroBaseInfo info){
		
		bool yesNo = false;
		
		// True when either the star flag or the awakening upgrade flag on the hero's talent data
		// is set.
		if (info.starBl||info.talentBase.IsAwakeUpgrade) {
			yesNo = true;
		}
		
		return yesNo;
	}
}
