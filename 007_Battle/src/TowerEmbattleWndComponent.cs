/*
 * Drives a tower battle's formation window: it lists the player's heroes in a paged wrap grid,
 * lets the player place them into up to six formation slots, keeps a running fight-power total,
 * and starts the fight. TowerEmbattleData is the entry point and must run first: it builds the
 * list of heroes shown as resting, loads the tower row, sorts heroes, restores a saved or main
 * formation into embattleTid, and then draws the slots and the list. embattleTid, efp, sum and
 * totalForce are shared state that MSGUpBattle, MSGUnBattle and the slot swap keep in step, and on
 * success each of them ends with ShowNoIcon and a list refresh. Moves are shown with temporary
 * clones that fly between list and slots and are destroyed when their tween completes. MSGCombat
 * sends the six slot ids to the battle scene.
 */
using UnityEngine;
using System;
using System.Collections;
using SanGuo.DB;
using System.Collections.Generic;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;

/// <summary>
/// Unity component on the tower formation window. Inspector fields wire the slot array, the list
/// wrap, the skill button and the labels, and TowerEmbattleData fills the rest at runtime.
/// </summary>
public class TowerEmbattleWndComponent : MonoBehaviour
{
	/// <summary>
	/// Template cloned by EmbattleHeroItem for every slot visual and every flying clone; only its
	/// gameObject is used.
	/// </summary>
	public UI_EmbattleHeroItem heroItem = null;

    public GameObject close = null;

    /// <summary>
    /// Parent for the temporary clones that fly between list and slots; they are destroyed when
    /// their move tween completes.
    /// </summary>
    public GameObject movePar = null;

    /// <summary>
    /// Paged list of heroes; each wrap row holds EachTypeNum hero cells and calls
    /// InitHeroItemDataMain when it needs filling.
    /// </summary>
    public PUIWrapContent wrap = null;

    /// <summary>
    /// Count of heroes in heroSortList, set by ShowHeroIcon; InitHeroItemDataMain hides cells whose
    /// index reaches it.
    /// </summary>
    public int num = 0;
    /// <summary>
    /// Cells per wrap row and the step between them, copied from the wrap in ShowHeroIcon and used
    /// when cloning missing cells.
    /// </summary>
    protected int EachTypeNum;
    protected int EachTypeSpacing;

    /// <summary>
    /// Code indexes these slots 0 to 5 in step with embattleTid, while each slot's own pos is
    /// one-based, hence the pos - 1 lookups.
    /// </summary>
    public EmbattleFormationPos[] efp = null; //布阵坐标
    public EmbattleSkillTree skillTree = null;

    public GameObject skillObj = null;

    /// <summary>
    /// sum is the number of filled slots and is compared with MaxSum; totalForce is the summed
    /// maxfighting of placed heroes shown in fight.
    /// </summary>
    private int sum = 0;
    private float totalForce = 0;
    /// <summary>
    /// Chosen skill id, read from PlayerPrefs or SkillTreeProxy.giftType, updated by SetSkillSp and
    /// sent with the fight request.
    /// </summary>
    private int skill = 0;

	/// <summary>
	/// Slot limit, replaced by tower.AvailableHeroNum before any slot is drawn; the slot search
	/// loops still walk all six entries.
	/// </summary>
	int MaxSum = 6;
	Tower tower;

    /// <summary>
    /// Index i belongs to slot efp[i], and 0 means empty. Filled by SetEmbattleHero and kept in
    /// step with the slot visuals.
    /// </summary>
    private ulong[] embattleTid = new ulong[6];//记录的布阵英雄ID
	private List<HeroBaseInfo> heroSortList = new List<HeroBaseInfo>();

    HeroProxy heroProxy;
    /// <summary>
    /// Value the fight label counted from at the last finished tween. It starts at 0, so the first
    /// change after opening counts up from 0.
    /// </summary>
    int originalFight = 0; //原始战力

    /// <summary>
    /// Durations passed to EffOne: oneTime for normal slot changes, twoTime for the refusal flash
    /// when the leader's slot is clicked.
    /// </summary>
    private float oneTime = 1f; //一次特效时间
    private float twoTime = 2f; //两次特效时间

    public GameObject combatBtn;
    public UILabel fight;

	/// <summary>
	/// Ids from the star proxy's hero list whose table Job is not 0. These heroes are shown
	/// resting, cannot be placed, and are dropped from saved and main formations.
	/// </summary>
	private List<int> overdueTid = new List<int>();
	/// <summary>
	/// Passed through to the save key and to EnterStarFight.
	/// </summary>
	private uint monsterNum;


	public UILabel tipsLb;

    /// <summary>
    /// Wires the click handlers and pushes a key-press callback that closes the window; MSGClose
    /// pops it, so each open and close pair up on the callback stack.
    /// </summary>
    void Start()
    {
        UIEventListener.Get(close).onClick = MSGClose;
        UIEventListener.Get(skillObj).onClick = MSGSkill;

        UIEventListener.Get(combatBtn).onClick = MSGCombat;

        Game.Instance().PushKeyPressedCallBack(delegate() { MSGClose(null); });
    }

    void Update()
    {

    }
	/// <summary>
	/// Entry point after the window opens, and the order of steps matters. overdueTid must exist
	/// before sorting and before SetEmbattleHero filters the formation. MaxSum must be set before
	/// SetEmbattleHeroIcon calls ShowNoIcon. heroSortList must be final before ShowHeroIcon,
	/// because the wrap callback indexes into it.
	/// </summary>
	public void TowerEmbattleData(uint fightsSetId,uint monsterNum)
	{
		// Rebuilt on every call so a reopened window does not keep entries from an earlier tower.
		overdueTid = new List<int>();
		
		this.monsterNum = monsterNum;
		GetStarProxy getStarProxy = (GetStarProxy)Facade.Instance.RetrieveProxy(GetStarProxy.NAME);
		
		for (int i = 0; i < getStarProxy.mGetStarBaseInfo.vecHeros.Count; i++) {
			if(DBStore.instance.getHero((int)getStarProxy.mGetStarBaseInfo.vecHeros[i].unHeroID).Job != 0){
				overdueTid.Add((int)getStarProxy.mGetStarBaseInfo.vecHeros[i].unHeroID);
			}
		}

        // fightsSetId selects the tower row; its AvailableHeroNum, MasterAvailable and FightsSetId
        // drive the rest of the window.
        tower = DBStore.instance.getTower((int)fightsSetId);
        heroProxy = (HeroProxy)Facade.Instance.RetrieveProxy(HeroProxy.NAME);


		// Copy of all owned heroes from the proxy dictionary, so removing leaders below does not
		// touch the proxy.
		heroSortList = new List<HeroBaseInfo>(heroProxy.heroBaseInfo.Values);
		heroSortList.Sort(SortHeroOverdue);
		heroSortList.Sort(CommonDefine.SortHeroList);

		// Walks backward so a removal does not shift entries not yet checked. Leaders never appear
		// in the list, only in slots.
		for (int i = heroSortList.Count - 1; i >= 0; i--) {
			if(heroSortList[i].is_leader){
				heroSortList.Remove(heroSortList[i]);
			}
		}


		MaxSum = tower.AvailableHeroNum;

        //初始化英雄坐标数据
        SetEmbattleHero();
        //设置已经上阵的英雄ICON
        SetEmbattleHeroIcon(embattleTid);
        //刷新英雄
        ShowHeroIcon(heroSortList);
		// Shows the tower's team limit text from the language table.
		tipsLb.text = Game.GetLanguageByKey(tower.TeamLimitDesLanguage);

        // Runs after SetEmbattleHero, whose SetSkillSp call always activates skillObj, so this
        // check has the final say on the skill button.
        if (tower.MasterAvailable != 0)
        {
            skillObj.SetActive(true);
        }
        else
        {
            skillObj.SetActive(false);
        }

    }

	/// <summary>
	/// Sizes the wrap for the hero list: maxNum is the number of rows, ceil(count / EachTypeNum).
	/// With 13 heroes and 5 per row, 13 % 5 = 3, so (13 + 2) / 5 = 3 rows; with 0 heroes maxNum is
	/// 0.
	/// </summary>
	private void ShowHeroIcon(List<HeroBaseInfo> hero)
    {
        EachTypeNum = wrap.EachPageNum;
        EachTypeSpacing = wrap.EachPageSpacing;

        num = hero.Count;

        if (num % EachTypeNum == 0)
        {
            wrap.maxNum = num / EachTypeNum;
        }
        else
        {
            wrap.maxNum = (num + (EachTypeNum - num % EachTypeNum)) / EachTypeNum;
        }

        if (num <= EachTypeNum && num > 0)
        {
            wrap.maxNum = 1;
        }
        wrap.first = 0.0f;
        //回调 PUIWrapContent
        wrap.updateItemCallback = InitHeroItemDataMain;
        wrap.Reset();

        // Scrolling is turned off when all rows fit, counted here as four rows or fewer.
        if (wrap.maxNum <= 4)
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

	/// <summary>
	/// Fills one wrap row. The child named Item is the first cell, and its siblings named Item0,
	/// Item1 and so on are extra cells. Any missing extra cell is cloned from Item and placed (i +
	/// 1) * EachTypeSpacing to its right. Row r starts at hero r * EachTypeNum: with 5 per row, row
	/// 2 shows hero 10 in Item and heroes 11 to 14 in the clones.
	/// </summary>
	private void InitHeroItemDataMain(GameObject item, int index)
    {
        List<bool> checkBool = new List<bool>();
        //主Item用来计算坐标用
        GameObject itemMainItem = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
        List<GameObject> checkList = new List<GameObject>();

        // One flag per extra cell, EachTypeNum - 1 in all, since Item itself is the first cell.
        for (int i = 0; i < EachTypeNum - 1; i++)
        {
            checkBool.Add(false);
        }

        Transform tr = itemMainItem.transform.parent;

        // Marks extra cells created on earlier calls so rows reused by the wrap are not cloned
        // again.
        for (int i = 0; i < tr.childCount; i++)
        {
            GameObject ItemMake = tr.GetChild(i).gameObject;

            for (int j = 0; j < EachTypeNum; j++)
            {
                if (ItemMake.name.Contains("Item" + j))
                {
                    checkBool[j] = true;
                    checkList.Add(ItemMake);
                }
            }
        }

        for (int i = 0; i < checkBool.Count; i++)
        {
            if (!checkBool[i])
            {
                GameObject itemMain = (GameObject)GameObject.Instantiate(itemMainItem);
                itemMain.transform.parent = itemMainItem.transform.parent;
                itemMain.transform.localPosition = new Vector3(itemMainItem.transform.localPosition.x + ((i + 1) * EachTypeSpacing), itemMainItem.transform.localPosition.y, itemMainItem.transform.localPosition.z);
                itemMain.transform.localScale = Vector3.one;
                // The name is what the search above matches on the next call for this row.
                itemMain.name = "Item" + i;
                checkBool[i] = true;
                checkList.Add(itemMain);
            }
        }

        // Turns the row index into the index of the row's first hero.
        index *= EachTypeNum;

        InitHeroItemData(itemMainItem, index);

        // Extra cells past the last hero are hidden rather than destroyed, so the last row can be
        // partly filled.
        for (int i = 0; i < checkList.Count; i++)
        {
            if (index + i + 1 >= num)
            {
                checkList[i].SetActive(false);
            }
            else
            {
                checkList[i].SetActive(true);

                InitHeroItemData(checkList[i], index + i + 1);
            }
        }
    }
	/// <summary>
	/// Draws one hero cell for heroSortList[index] and picks its click handler from the hero's
	/// state. Placed heroes get MSGUnBattle and a cover, resting heroes get the Rest mark and no
	/// handler, and all others get MSGUpBattle.
	/// </summary>
	private void InitHeroItemData(GameObject item, int index)
    {
        // The cell's label shows the list index.
        item.GetComponent<UILabel>().text = index.ToString();


        bool Cheak = false;
        GameObject temp = null;
		Transform _tr = item.transform;

		HeroBaseInfo info = new HeroBaseInfo();
        info = heroSortList[index];

        // An existing child named BtnIcon is handed to GetIconByKey so a reused cell keeps one
        // icon; when none is found, null is passed instead.
        for (int k = 0; k < _tr.childCount; k++)
        {
            GameObject _go = _tr.GetChild(k).gameObject;
            if (_go.name.Contains("BtnIcon"))
            {
                temp = Game.GetResourceManager().GetIconByKey(_go, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);
                Cheak = true;
            }
        }

        if (!Cheak)
        {
            temp = Game.GetResourceManager().GetIconByKey(temp, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);
        }
        // Rest is a child of every cell and marks resting heroes.
        GameObject rest = PublicFunction.GetComponentByLocalPath<Transform>(item, "Rest").gameObject;



        temp.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID, CampProxy.mLastSelfRank);
        temp.transform.parent = item.transform;
        temp.transform.localPosition = Vector3.zero;
        temp.transform.localScale = Vector3.one;
        temp.name = "BtnIcon";
        temp.GetComponent<BoxCollider>().enabled = false;
        temp.GetComponent<UIIconManager>().ShowCheckedFrame(false);

        temp.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);
        temp.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
        temp.GetComponent<UIIconManager>().SetStar(info.Star);
        temp.GetComponent<UIIconManager>().SetIconName(string.Format("[b][b49973]{0}[-][-]",Game.GetLanguageByKey( DBStore.instance.getHero((int)info.skinID).NameID)));
        temp.GetComponent<UIIconManager>().ActiveIconName(true);

        // Rest is hidden first and only turned back on for resting heroes, since the cell may have
        // been drawn for another hero before.
        rest.SetActive(false);

		EmbattleProxy epz = (EmbattleProxy)Facade.Instance.RetrieveProxy(EmbattleProxy.NAME);

        // A placed hero also gets pos set to its 0-based slot index, which MSGUnBattle uses to
        // find the slot.
        if (Array.IndexOf(embattleTid, info.tid) != -1)
        {
            UIEventListener.Get(item).onClick = MSGUnBattle;
            temp.GetComponent<UIIconManager>().EmbattleCover(true);
            temp.GetComponent<UIIconManager>().ShowIfBattle(false);
            for (int i = 0; i < embattleTid.Length; i++)
            {
                if (embattleTid[i] == info.tid)
                {
                    item.GetComponent<UI_EmbattleHeroItem>().pos = i;
                }
            }
        }
        else
        {
			// Resting heroes get no click handler, so they cannot be placed from the list.
			if (overdueTid.Contains((int)info.tid))
			{
				rest.SetActive(true);
				
				UIEventListener.Get(item).onClick = null;
				
				temp.GetComponent<UIIconManager>().EmbattleCover(true);
				temp.GetComponent<UIIconManager>().ShowIfBattle(false);
			}
			else
			{
            UIEventListener.Get(item).onClick = MSGUpBattle;
            temp.GetComponent<UIIconManager>().EmbattleCover(false);
            temp.GetComponent<UIIconManager>().ShowIfBattle(false);
			}

        }
		// uid and tid are read back by MSGUpBattle and MSGUnBattle when the cell is clicked.
		item.GetComponent<UI_EmbattleHeroItem>().uid = info.heroUid;
		item.GetComponent<UI_EmbattleHeroItem>().tid = info.heroData.HeroID;

    }

    //设置已经上阵的英雄ICON
    private void SetEmbattleHeroIcon(ulong[] embattleTid)
    {
        // sum is recounted from embattleTid on each call.
        sum = 0;
        for (int i = 0; i < embattleTid.Length; i++)
        {
            // Loops over all six ids, so efp needs at least six entries. Each slot's
            // TowerEmbattleItemMove gets a reference back to this component, and clicking a slot
            // removes its hero.
            efp[i].GetComponent<TowerEmbattleItemMove>().ebsWCom = this;
            UIEventListener.Get(efp[i].gameObject).onClick = MSGUnBattle;
            if (embattleTid[i] != 0)
            {
                sum++;
				SetEmbattlePosData(i, heroProxy.getHeroBaseInfo(embattleTid[i]));
                // Adds each placed hero's maxfighting; here the label is set directly, with no
                // tween.
                totalForce += heroProxy.getHeroBaseInfo(embattleTid[i]).maxfighting;
            }
        }

        fight.text = string.Format("[b]{0}[-]", totalForce);

        // Shows placeholders in empty slots now that sum is known.
        ShowNoIcon();

    }

    /// <summary>
    /// Fills embattleTid and skill. A formation saved in PlayerPrefs wins; its key joins
    /// monsterNum, AvailableHeroNum and the user id, so monsterNum 12, AvailableHeroNum 5 and user
    /// 3001 give the key 1253001. Without a save, the main formation is copied, and only for a
    /// six-hero tower.
    /// </summary>
    private void SetEmbattleHero()
    {
        PlayerProxy plaerP = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);

        string saveString = string.Format("{0}{1}{2}", monsterNum, tower.AvailableHeroNum, plaerP.playerBaseInfo.userID);
        string strHero = PlayerPrefs.GetString(saveString);
        if (strHero != string.Empty)
        {
            embattleTid = CEmbattlePos(strHero);
        }
        else
        {

            // mainStatePos is one-based and is turned into the slot index; a resting hero leaves
            // its slot at 0.
            if (tower.AvailableHeroNum == 6)
            {
                for (int i = 0; i < heroProxy.EmbattleHero.Count; i++)
                {
					if(!overdueTid.Contains((int)heroProxy.EmbattleHero[i].tid))
					{
                    embattleTid[heroProxy.EmbattleHero[i].mainStatePos - 1] = heroProxy.EmbattleHero[i].tid;
					}else{
						embattleTid[heroProxy.EmbattleHero[i].mainStatePos - 1] = 0;
					}
                }
            }
        }


        // The skill uses the same key with Skill appended; int.Parse throws if the stored text is
        // not a number.
        string _skill = PlayerPrefs.GetString(string.Format("{0}Skill", saveString));
        if (_skill != string.Empty)
        {
            skill = int.Parse(_skill);
        }
        else
        {
            skill = SkillTreeProxy.giftType;
        }


        // SetSkillSp activates skillObj; TowerEmbattleData decides its final visibility afterward.
        SetSkillSp(skill);
    }

	/// <summary>
	/// Comparer that puts heroes in overdueTid after the rest and treats two heroes from the same
	/// group as equal.
	/// </summary>
	private int SortHeroOverdue(HeroBaseInfo a, HeroBaseInfo b)
    {

		if (overdueTid.Contains((int)a.tid) && overdueTid.Contains((int)b.tid)) return 0;
		if(!overdueTid.Contains((int)a.tid) && !overdueTid.Contains((int)b.tid)) return 0;
		if (overdueTid.Contains((int)a.tid)) return 1;
		return -1;

    }

    //处理保存的布阵英雄ID
    private ulong[] CEmbattlePos(string str)
    {
        // Always six entries; the nth comma-separated id goes to slot n.
        ulong[] ulongList = new ulong[6];

        bool has = false;

        if (str != string.Empty)
        {
            // Every entry must parse as both int and ulong, or Parse throws.
            string[] strXX = str.Split(new char[] { ',' });
            for (int i = 0; i < strXX.Length; i++)
            {
				// Ids of resting heroes and of heroes the player does not own leave their slot at
				// 0. has records whether a kept hero has table Job 0.
				if(!overdueTid.Contains(int.Parse(strXX[i])) && heroProxy.heroBaseInfo.ContainsKey(ulong.Parse(strXX[i]))){
                	ulongList[i] = ulong.Parse(strXX[i]);
					if (heroProxy.heroBaseInfo[ulong.Parse(strXX[i])].heroData.Job == 0)
					{
						has = true;
					}
				}
            }

        }

        // When MasterAvailable is 1 and no Job 0 hero survived, the main role id is written into
        // slot 0, replacing whatever the save put there.
        if (tower.MasterAvailable == 1 && !has)
        {
            PlayerProxy plaerP = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
            ulongList[0] = plaerP.mainRoleID;
        }

        return ulongList;
    }

    //设置上阵英雄数据
    private void SetEmbattlePosData(int i, HeroBaseInfo info)
    {
        // Builds the visual for slot i and records the hero on the slot and on its
        // TowerEmbattleItemMove. It does not touch embattleTid, sum or totalForce, so each caller
        // updates those itself.
        efp[i].mtid = (int)info.tid;
        efp[i].muid = info.heroUid;

        // DestroyImmediate removes the old visual at once, so efp[i].item can be replaced in the
        // same frame.
        if (efp[i].item != null)
        {
            DestroyImmediate(efp[i].item);
        }
        GameObject item = EmbattleHeroItem((int)info.skinID);
        item.gameObject.SetActive(true);
        // Removing the collider and drag-scroll keeps the slot copy from acting like a list cell;
        // the slot itself takes the click.
        Destroy(item.GetComponent<BoxCollider>());
        Destroy(item.GetComponent<UIDragScrollView>());
        GameObject temp = null;
        Transform trans = item.GetComponent<Transform>();
        bool Cherk = false;
        // A child whose name contains Btn is reused as the icon; otherwise GetIconByKey gets null.
        for (int k = 0; k < trans.childCount; k++)
        {
            GameObject go = trans.GetChild(k).gameObject;
            if (go.name.Contains("Btn"))
            {
                temp = Game.GetResourceManager().GetIconByKey(go, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);
                Cherk = true;
            }
        }

        if (!Cherk)
        {
            temp = Game.GetResourceManager().GetIconByKey(temp, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);
        }
        temp.name = "Btn";
        temp.transform.parent = item.transform;
        temp.transform.localScale = Vector3.one;
        temp.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);
        temp.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
		temp.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID,CampProxy.mLastSelfRank);
        temp.GetComponent<BoxCollider>().enabled = false;
        temp.GetComponent<UIIconManager>().SetStar(info.Star);
        if (info.is_leader)
        {
            PlayerProxy playerProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
			item.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
			item.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
			temp.transform.localPosition = new Vector3(0,4,0);
			item.GetComponent<UI_EmbattleHeroItem>().name.gameObject.SetActive(false);
        }
        else
        {
            item.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            item.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            temp.transform.localPosition = new Vector3(0,4,0);
            item.GetComponent<UI_EmbattleHeroItem>().name.gameObject.SetActive(false);
        }

        // The slot's TowerEmbattleItemMove gets the same uid, tid and pos.
        efp[i].GetComponent<TowerEmbattleItemMove>().uid = info.heroUid;
        efp[i].GetComponent<TowerEmbattleItemMove>().tid = (int)info.tid;
        efp[i].GetComponent<TowerEmbattleItemMove>().pos = efp[i].pos;

        item.transform.parent = efp[i].transform;
        item.transform.localScale = Vector3.one;
        item.transform.localPosition = Vector3.zero;
        // Stored so a later call, a removal or a swap can destroy it.
        efp[i].item = item;
    }

    //上阵或者移动的英雄的布阵GameObject
    private GameObject EmbattleHeroItem(int tid)
    {
        GameObject item = null;

        // Each call returns a new active copy of heroItem, which the caller owns and must destroy.
        item = GameObject.Instantiate(heroItem.gameObject) as GameObject;
        item.SetActive(true);

        return item;
    }

    //英雄下阵
    private void MSGUnBattle(GameObject go)
    {
        // Removes a hero from a slot. go is either a slot, carrying EmbattleFormationPos with a
        // one-based pos, or a list cell, carrying UI_EmbattleHeroItem with the 0-based pos set by
        // InitHeroItemData. Both paths are checked, and a slot with muid 0 does nothing on the
        // first path.
        int movenum = 0;

        if (go.GetComponent<EmbattleFormationPos>() != null && go.GetComponent<EmbattleFormationPos>().muid != 0)
        {
            // The leader cannot leave: a refusal sound, a notice and a twoTime flash on the slot,
            // then a return with no refresh.
            if (heroProxy.getHeroBaseInfo(go.GetComponent<EmbattleFormationPos>().muid).is_leader)
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                ((INotifier)Facade.Instance).SendNotification(1114117, Game.GetLanguageByKey("FormEro000001"));
                efp[go.GetComponent<EmbattleFormationPos>().pos - 1].EffOne(twoTime);
                return;
            }
            Game.GetAudioManager().PlayUIAudio(700014);

            // A clone flies out from the slot and fades while the slot visual is destroyed and its
            // records are cleared.
            SetMoveEmbattleOver(efp[go.GetComponent<EmbattleFormationPos>().pos - 1].transform.position, heroProxy.getHeroBaseInfo(go.GetComponent<EmbattleFormationPos>().muid));
            DestroyImmediate(go.GetComponent<EmbattleFormationPos>().item);
            go.GetComponent<EmbattleFormationPos>().item = null;
            ulong _uid = go.GetComponent<EmbattleFormationPos>().muid;
            go.GetComponent<EmbattleFormationPos>().muid = 0;
            go.GetComponent<EmbattleFormationPos>().mtid = 0;
            efp[go.GetComponent<EmbattleFormationPos>().pos - 1].GetComponent<TowerEmbattleItemMove>().uid = 0;
            efp[go.GetComponent<EmbattleFormationPos>().pos - 1].GetComponent<TowerEmbattleItemMove>().tid = 0;

            sum--;
            totalForce -= heroProxy.getHeroBaseInfo(_uid).maxfighting;
            // movenum is the change since the last finished count. Example: with originalFight
            // 5000, removing a 1200 hero gives totalForce 3800 and movenum -1200. The label counts
            // from 5000 to 3800 over 0.5 s, and FightMoveOver then sets originalFight to 3800.
            movenum = (int)(totalForce - originalFight);
            // A running count is stopped first, so only one tween named MoveMaxFightValue drives
            // the label.
            Component[] twArr = gameObject.GetComponents(typeof(iTween));
            if (twArr.Length != 0)
            {
                iTween.StopByName(gameObject, "MoveMaxFightValue");
            }
            iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", movenum, "time", 0.5f, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
            embattleTid[go.GetComponent<EmbattleFormationPos>().pos - 1] = 0;
            // The label is set at once and then overwritten by the tween's updates.
            fight.text = string.Format("[b]{0}[-]", totalForce);
        }

        if (go.GetComponent<UI_EmbattleHeroItem>() != null)
        {
            Debug.Log(go.GetComponent<UI_EmbattleHeroItem>().uid);
            // A leader cell only plays the refusal sound.
            if (!heroProxy.getHeroBaseInfo(go.GetComponent<UI_EmbattleHeroItem>().uid).is_leader)
            {
                Game.GetAudioManager().PlayUIAudio(1001);
                Debug.Log(go.GetComponent<UI_EmbattleHeroItem>().pos + ">>>>>>>>>>>>>" + go.GetComponent<UI_EmbattleHeroItem>().uid);
                SetMoveEmbattleOver(efp[go.GetComponent<UI_EmbattleHeroItem>().pos].transform.position, heroProxy.getHeroBaseInfo(go.GetComponent<UI_EmbattleHeroItem>().uid));
                DestroyImmediate(efp[go.GetComponent<UI_EmbattleHeroItem>().pos].item);
                efp[go.GetComponent<UI_EmbattleHeroItem>().pos].item = null;
                efp[go.GetComponent<UI_EmbattleHeroItem>().pos].muid = 0;
                efp[go.GetComponent<UI_EmbattleHeroItem>().pos].mtid = 0;
                efp[go.GetComponent<UI_EmbattleHeroItem>().pos].EffOne(oneTime);
                sum--;
                totalForce -= heroProxy.getHeroBaseInfo(go.GetComponent<UI_EmbattleHeroItem>().uid).maxfighting;
                embattleTid[go.GetComponent<UI_EmbattleHeroItem>().pos] = 0;
                fight.text = string.Format("[b]{0}[-]", totalForce);
                movenum = (int)(totalForce - originalFight);
                Component[] twArr = gameObject.GetComponents(typeof(iTween));
                if (twArr.Length != 0)
                {
                    iTween.StopByName(gameObject, "MoveMaxFightValue");
                }
                iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", movenum, "time", 0.5f, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1002);
            }
        }

        // Runs for both paths and for empty slots, so placeholders and list covers match the
        // current state.
        ShowNoIcon();
        wrap.RefreshList();
    }

    //英雄上阵
    private void MSGUpBattle(GameObject go)
    {
        int movenum = 0;

        // Full formation: refusal sound and notice, and sum is clamped back to MaxSum.
        if (sum >= MaxSum)
        {
            Game.GetAudioManager().PlayUIAudio(1002);
            sum = MaxSum;
            ((INotifier)Facade.Instance).SendNotification(1114117, Game.GetLanguageByKey("TowerTitle00021"));
            return;
        }
        Game.GetAudioManager().PlayUIAudio(700013);

        Hero hero = DBStore.instance.getHero(go.GetComponent<UI_EmbattleHeroItem>().tid);
        HeroProxy heroProxy = (HeroProxy)Facade.Instance.RetrieveProxy(HeroProxy.NAME);
        // Job limits from restriction record 31 are checked first. On refusal,
        // ShowEmbattleCountTips runs and the method returns without a refresh.
        if (embattleHeroCountMeet(hero.HeroID))
        {

            // Slot choice by table Job. Jobs 1 and 2 take the first empty slot from index 0. Jobs
            // 3 to 5 look in slots 3 to 5 first and fall back to 0 to 2, so with 3 and 4 filled a
            // job 4 hero goes to 5, and with 3 to 5 filled it goes to 0.
            switch (hero.Job)
            {
                case 1:
                case 2:
                    for (int i = 0; i < 6; i++)
                    {
                        if (embattleTid[i] == 0)
                        {
                            // SetEmbattlePosData runs before SetMoveEmbattlePos, because the
                            // latter hides efp[i].item, which must already exist. MoveOverItem
                            // shows it again when the clone lands.
                            SetEmbattlePosData(i, heroProxy.getHeroBaseInfo(go.GetComponent<UI_EmbattleHeroItem>().uid));
                            SetMoveEmbattlePos(go.transform.position, i, heroProxy.getHeroBaseInfo(go.GetComponent<UI_EmbattleHeroItem>().uid));
                            sum++;
                            totalForce += heroProxy.getHeroBaseInfo(go.GetComponent<UI_EmbattleHeroItem>().uid).maxfighting;
                            movenum = (int)(totalForce - originalFight);
                            Component[] twArr = gameObject.GetComponents(typeof(iTween));
                            if (twArr.Length != 0)
                            {
                                iTween.StopByName(gameObject, "MoveMaxFightValue");
                            }
                            iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", movenum, "time", 0.5f, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
                            embattleTid[i] = go.GetComponent<UI_EmbattleHeroItem>().uid;
                            efp[i].EffOne(oneTime);
                            go.GetComponent<UI_EmbattleHeroItem>().pos = i + 1;
                            fight.text = string.Format("[b]{0}[-]", totalForce);
                            // Ends the slot search after the first placement.
                            break;
                        }
                    }
                    break;
                case 3:
                case 4:
                case 5:
                    // Set once a back slot took the hero; only then is the front search skipped.
                    bool hasEmtpy = false;
                    for (int i = 3; i < 6; i++)
                    {
                        if (embattleTid[i] == 0)
                        {
                            hasEmtpy = true;
                            SetEmbattlePosData(i, heroProxy.getHeroBaseInfo(go.GetComponent<UI_EmbattleHeroItem>().uid));
                            SetMoveEmbattlePos(go.transform.position, i, heroProxy.getHeroBaseInfo(go.GetComponent<UI_EmbattleHeroItem>().uid));
                            sum++;
                            totalForce += heroProxy.getHeroBaseInfo(go.GetComponent<UI_EmbattleHeroItem>().uid).maxfighting;
                            movenum = (int)(totalForce - originalFight);
                            Component[] twArr = gameObject.GetComponents(typeof(iTween));
                            if (twArr.Length != 0)
                            {
                                iTween.StopByName(gameObject, "MoveMaxFightValue");
                            }
                            iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", movenum, "time", 0.5f, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
                            embattleTid[i] = go.GetComponent<UI_EmbattleHeroItem>().uid;
                            go.GetComponent<UI_EmbattleHeroItem>().pos = i + 1;
                            efp[i].EffOne(oneTime);
                            fight.text = string.Format("[b]{0}[-]", totalForce);
                            break;
                        }
                    }
                    if (!hasEmtpy)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            if (embattleTid[i] == 0)
                            {
                                SetEmbattlePosData(i, heroProxy.getHeroBaseInfo(go.GetComponent<UI_EmbattleHeroItem>().uid));
                                SetMoveEmbattlePos(go.transform.position, i, heroProxy.getHeroBaseInfo(go.GetComponent<UI_EmbattleHeroItem>().uid));
                                sum++;
                                totalForce += heroProxy.getHeroBaseInfo(go.GetComponent<UI_EmbattleHeroItem>().uid).maxfighting;
                                movenum = (int)(totalForce - originalFight);
                                Component[] twArr = gameObject.GetComponents(typeof(iTween));
                                if (twArr.Length != 0)
                                {
                                    iTween.StopByName(gameObject, "MoveMaxFightValue");
                                }
                                iTween.ValueTo(gameObject, iTween.Hash("name", "MoveMaxFightValue", "from", 0, "to", movenum, "time", 0.5f, "onupdate", "MoveMaxFightValue", "oncomplete", "FightMoveOver", "oncompleteparams", totalForce));
                                efp[i].EffOne(oneTime);
                                go.GetComponent<UI_EmbattleHeroItem>().pos = i + 1;
                                embattleTid[i] = go.GetComponent<UI_EmbattleHeroItem>().uid;
                                fight.text = string.Format("[b]{0}[-]", totalForce);

                                break;
                            }
                        }
                    }
                    break;
            }

            // Clicking the cell again now removes the hero.
            UIEventListener.Get(go).onClick = MSGUnBattle;
        }
        else
        {
            ShowEmbattleCountTips(hero.HeroID);
            return;
        }
        ShowNoIcon();
        wrap.RefreshList();

    }
	/// <summary>
	/// Notice for a job limit refusal: the restriction's name, its count for the hero's job, and
	/// the job tip text.
	/// </summary>
	public void  ShowEmbattleCountTips(int uid){
		Hero hero = DBStore.instance.getHero(uid);
		FormRestrict formRestrict = DBStore.instance.getFormRestrict(31);
		((INotifier)Facade.Instance).SendNotification(1114117, Game.GetLanguageByKey("FormRestrict100001", new object[] { Game.GetLanguageByKey(formRestrict.Langrage), heroCountMeet(hero.HeroID).count, Game.GetLanguageByKey(CommonDefine.SetJobTips(hero.Job)) }));
	}
	
	
	/// <summary>
	/// Returns the entry of restriction record 31 whose id equals the hero's Job. The last match
	/// wins, and with no match a new default IDCount is returned.
	/// </summary>
	public IDCount heroCountMeet(int uid){
		IDCount idCount = new IDCount();
		
		Hero hero = DBStore.instance.getHero(uid);
		FormRestrict formRestrict = DBStore.instance.getFormRestrict(31);
		for (int i = 0; i < formRestrict.Restrict.Count; i++) {
			if(formRestrict.Restrict[i].id == hero.Job){
				idCount = formRestrict.Restrict[i];
			}
		}
		
		return idCount; 
	}
	
	/// <summary>
	/// True when the hero's job has room, meaning its count in record 31 exceeds the number of
	/// other placed heroes of that job. A job with no entry is allowed. Example: count 2 with two
	/// job 3 heroes already placed gives false.
	/// </summary>
	public bool embattleHeroCountMeet(int uid){
		
		bool _return = true;
		
		Hero hero = DBStore.instance.getHero(uid);
		FormRestrict formRestrict = DBStore.instance.getFormRestrict(31);
		for (int i = 0; i < formRestrict.Restrict.Count; i++) {
			if(formRestrict.Restrict[i].id == hero.Job){
				
				if(formRestrict.Restrict[i].count > calculateEmbattleHeroCount(hero.Job,hero.HeroID)){
					_return = true;
				}else{
					_return = false;
				}
			}
		}
		
		return _return;
	}
	
	/// <summary>
	/// Counts slot ids whose table hero has Job equal to type, skipping empty slots, ids not found
	/// in the table, and ids equal to tid. Cases 0 to 5 each run the same test for their own job;
	/// any other type returns 0.
	/// </summary>
	public int calculateEmbattleHeroCount(int type,int tid){
		
		int nowCount = 0;
		switch (type) {
		case 0:
			for (int i = 0; i < embattleTid.Length; i++) {
				// Each stored id is looked up as a hero table key.
				if(embattleTid[i] != 0 && DBStore.instance.getHero((int)embattleTid[i]) != null   && DBStore.instance.getHero((int)embattleTid[i]).Job == 0 && (int)embattleTid[i] != tid){
					nowCount ++;
				}
			}
			break;
		case 1:
			for (int i = 0; i < embattleTid.Length; i++) {
				if(embattleTid[i] != 0 && DBStore.instance.getHero((int)embattleTid[i]) != null && DBStore.instance.getHero((int)embattleTid[i]).Job == 1 && (int)embattleTid[i] != tid){
					nowCount ++;
				}
			}

			break;
		case 2:
			for (int i = 0; i < embattleTid.Length; i++) {
				if(embattleTid[i] != 0 && DBStore.instance.getHero((int)embattleTid[i]) != null && DBStore.instance.getHero((int)embattleTid[i]).Job == 2 && (int)embattleTid[i] != tid){
					nowCount ++;
				}
			}
			
			break;
		case 3:
			for (int i = 0; i < embattleTid.Length; i++) {
				if(embattleTid[i] != 0 && DBStore.instance.getHero((int)embattleTid[i]) != null && DBStore.instance.getHero((int)embattleTid[i]).Job == 3 && (int)embattleTid[i] != tid){
					nowCount ++;
				}
			}
			
			break;
		case 4:
			for (int i = 0; i < embattleTid.Length; i++) {
				if(embattleTid[i] != 0 && DBStore.instance.getHero((int)embattleTid[i]) != null && DBStore.instance.getHero((int)embattleTid[i]).Job == 4 && (int)embattleTid[i] != tid){
					nowCount ++;
				}
			}
			
			break;
		case 5:
			for (int i = 0; i < embattleTid.Length; i++) {
				if(embattleTid[i] != 0 && DBStore.instance.getHero((int)embattleTid[i]) != null && DBStore.instance.getHero((int)embattleTid[i]).Job == 5 && (int)embattleTid[i] != tid){
					nowCount ++;
				}
			}
			
			break;
		default:
			break;
		}
		return nowCount;
	}
    /// <summary>
    /// While the formation has room, every slot without a visual shows its noIcon. Once sum reaches
    /// MaxSum, all placeholders are hidden, including those of empty slots.
    /// </summary>
    private void ShowNoIcon()
    {
        if (sum < MaxSum)
        {
            // Filled slots are left as they are; this branch does not turn their noIcon off.
            for (int i = 0; i < efp.Length; i++)
            {
                if (efp[i].item == null)
                {
                    efp[i].noIcon.gameObject.SetActive(true);
                }
            }
        }
        else
        {
            for (int i = 0; i < efp.Length; i++)
            {
                efp[i].noIcon.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Plays the leave animation. A fresh clone at world point oright, under movePar, fades all
    /// widgets to alpha 0 and shrinks to 0.8 over 0.3 s while moving. MoveOverItemOver destroys it
    /// when the move ends.
    /// </summary>
    private void SetMoveEmbattleOver(Vector3 oright, HeroBaseInfo info)
    {
        GameObject item = EmbattleHeroItem((int)info.skinID);
        item.gameObject.SetActive(true);
        GameObject temp = null;
        Transform trans = item.GetComponent<Transform>();
        bool Cherk = false;
        temp = Game.GetResourceManager().GetIconByKey(temp, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);

        temp.transform.parent = item.transform;
        temp.transform.localScale = Vector3.one;
        temp.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);
        temp.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
		temp.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID,CampProxy.mLastSelfRank);
        temp.GetComponent<BoxCollider>().enabled = false;
        temp.GetComponent<UIIconManager>().SetStar(info.Star);
        if (info.is_leader)
        {
            
            item.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            item.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            temp.transform.localPosition = new Vector3(0,4,0);
        }
        else
        {
            item.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            item.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            temp.transform.localPosition = new Vector3(0,4,0);
        }
        item.transform.parent = movePar.transform;
        item.transform.localScale = Vector3.one;
        item.transform.position = oright;
        Transform[] trans_all = item.GetComponentsInChildren<Transform>();
        for (int i = 0; i < trans_all.Length; i++)
        {
            if (trans_all[i].GetComponent<UIWidget>() != null)
            {
                TweenAlpha.Begin(trans_all[i].gameObject, 0.3f, 0);
            }
        }
        TweenScale.Begin(item, 0.3f, new Vector3(0.8f, 0.8f, 0.8f));

        Hashtable params_move = new Hashtable();
        // The target is world point (0, oright.y, 0) turned into this component's local space,
        // with islocal set.
        params_move.Add("position", transform.InverseTransformPoint(new Vector3(0,oright.y, 0)));
        params_move.Add("time", 0.3f);
        params_move.Add("islocal", true);
        params_move.Add("oncomplete", "MoveOverItemOver");
        params_move.Add("oncompletetarget", gameObject);
        params_move.Add("oncompleteparams", item);
        iTween.MoveTo(item, params_move);
    }

    /// <summary>
    /// Plays the join animation: a clone starts at the list cell's world point and moves to slot i
    /// over 0.3 s. The clone's pos is the 0-based slot index that MoveOverItem reads to reveal the
    /// real slot visual.
    /// </summary>
    private void SetMoveEmbattlePos(Vector3 oright, int i, HeroBaseInfo info)
    {
        GameObject item = EmbattleHeroItem((int)info.skinID);
        item.gameObject.SetActive(true);
        GameObject temp = null;
        Transform trans = item.GetComponent<Transform>();
        bool Cherk = false;
        temp = Game.GetResourceManager().GetIconByKey(temp, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);

        temp.transform.parent = item.transform;
        temp.transform.localScale = Vector3.one;
        temp.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);
        temp.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
		temp.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID,CampProxy.mLastSelfRank);
        temp.GetComponent<BoxCollider>().enabled = false;
        temp.GetComponent<UIIconManager>().SetStar(info.Star);

        item.GetComponent<UI_EmbattleHeroItem>().pos = i;
        if (info.is_leader)
        {
            item.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            item.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            temp.transform.localPosition = new Vector3(0, 4, 0);
        }
        else
        {
            item.GetComponent<UI_EmbattleHeroItem>().bg.spriteName = "SG_UI_BGeneral_ZJBar";
            item.GetComponent<UI_EmbattleHeroItem>().bg.MakePixelPerfect();
            temp.transform.localPosition = new Vector3(0,4,0);
        }
        item.transform.parent = movePar.transform;
        item.transform.localScale = Vector3.one;
        item.transform.position = oright;
        // The real slot visual stays hidden until the clone lands.
        efp[i].item.gameObject.SetActive(false);

        Hashtable params_move = new Hashtable();
        params_move.Add("position", transform.InverseTransformPoint(efp[i].transform.position));
        params_move.Add("time", 0.3f);
        params_move.Add("islocal", true);
        params_move.Add("oncomplete", "MoveOverItem");
        params_move.Add("oncompletetarget", gameObject);
        params_move.Add("oncompleteparams", item);
        iTween.MoveTo(item, params_move);
        Debug.Log("Oright>>>>" + oright + "Pos>>>>>>>>>>" + efp[i].transform.localPosition);
    }

    /// <summary>
    /// Completion target of the leave animation; it only removes the clone.
    /// </summary>
    private void MoveOverItemOver(GameObject go)
    {
        Debug.Log(">>>>>>>>>>>>>>" + go.name);
        Destroy(go);
    }

    /// <summary>
    /// Completion target of the join animation; the null check skips a slot whose visual was
    /// destroyed in the meantime.
    /// </summary>
    private void MoveOverItem(GameObject go)
    {
        if (efp[go.GetComponent<UI_EmbattleHeroItem>().pos].item != null)
        {
            efp[go.GetComponent<UI_EmbattleHeroItem>().pos].item.gameObject.SetActive(true);
        }
        Destroy(go);
    }

    /// <summary>
    /// Public entry for moving a hero between slots, using one-based positions: fid from slot fpos
    /// is dropped on slot tpos, which held tid or 0. The source slot flashes only when there was a
    /// hero to swap back.
    /// </summary>
    public void SetHeroEnterCamp(ulong fid, int fpos, int ftid, ulong tid, int tpos, int ttid)
    {
        HeroProxy heroProxy = (HeroProxy)Facade.Instance.RetrieveProxy(HeroProxy.NAME);
        if (tid != 0)
        {
            efp[fpos - 1].EffOne(oneTime);
        }
        efp[tpos - 1].EffOne(oneTime);

        RefreshEmbattleHero(fid, fpos, ftid, tid, tpos, ttid);

        ShowNoIcon();
        wrap.RefreshList();
    }

    /// <summary>
    /// Swaps two slots. Both visuals are destroyed, fid is drawn at tpos, and tid is drawn at fpos,
    /// or fpos is cleared when tid is 0. Example: moving hero A from slot 2 onto slot 5, which
    /// holds B, leaves A at index 4 and B at index 1.
    /// </summary>
    private void RefreshEmbattleHero(ulong fid, int fpos, int ftid, ulong tid, int tpos, int ttid)
    {
        if (efp[fpos - 1].item != null)
        {
            DestroyImmediate(efp[fpos - 1].item);
            efp[fpos - 1].item = null;
        }
        if (efp[tpos - 1].item != null)
        {
            DestroyImmediate(efp[tpos - 1].item);
            efp[tpos - 1].item = null;
        }

        if (fid != 0)
        {
            SetEmbattlePosData(tpos - 1, heroProxy.getHeroBaseInfo(fid));
            embattleTid[tpos - 1] = fid;
        }
        if (tid != 0)
        {
            SetEmbattlePosData(fpos - 1, heroProxy.getHeroBaseInfo(tid));
            embattleTid[fpos - 1] = tid;
        }
        else
        {
            efp[fpos - 1].mtid = 0;
            efp[fpos - 1].muid = 0;
            efp[fpos - 1].GetComponent<TowerEmbattleItemMove>().tid = 0;
            efp[fpos - 1].GetComponent<TowerEmbattleItemMove>().uid = 0;
            embattleTid[fpos - 1] = 0;

        }
        Game.GetAudioManager().PlayUIAudio(1001);
    }

    //普通技能
    private void MSGSkill(GameObject go)
    {
        // Opens the skill tree with the current skill.
        skillTree.SelectSkill(skill,2);
    }

    //战力值动画
    private void FightMoveOver(object value)
    {
        // iTween completion called with totalForce; the next count starts from this value.
        originalFight = Convert.ToInt32(value);
    }

    /// <summary>
    /// iTween update: a is the tween value between 0 and movenum, added to originalFight for
    /// display.
    /// </summary>
    private void MoveMaxFightValue(float a)
    {
        int b = (int)a;
        fight.text = string.Format("[b]{0}[-]", originalFight + b);
    }

    /// <summary>
    /// Hides the slot visual of the hero with this id, and MSGCloseItem shows it again. Any
    /// matching slot must have a visual.
    /// </summary>
    public void MSGSelectItem(ulong uid)
    {
        for (int i = 0; i < embattleTid.Length; i++)
        {
            if (embattleTid[i] == uid)
            {
                efp[i].item.SetActive(false);
            }
        }
    }

    public void MSGCloseItem(ulong uid)
    {
        for (int i = 0; i < embattleTid.Length; i++)
        {
            if (embattleTid[i] == uid)
            {
                efp[i].item.SetActive(true);
            }
        }
    }
    private void MSGClose(GameObject go)
    {
        // Pops the callback pushed in Start before closing.
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(TowerEmbattleWnd.NAME);
    }

    /// <summary>
    /// Records the skill and shows its icon and name from the skill gift table; it always activates
    /// skillObj.
    /// </summary>
    public void SetSkillSp(int skill)
    {
        skillObj.SetActive(true);

        this.skill = skill;
        GameObject afterSPName = PublicFunction.GetComponentByLocalPath<Transform>(skillObj, "Name").gameObject;
        skillObj.GetComponent<UISprite>().spriteName = DBStore.instance.getSkillGift(skill).Icon;
        afterSPName.GetComponent<UILabel>().text = Game.GetLanguageByKey(DBStore.instance.getSkillGift(skill).Name);
    }




    //开始战斗
    private void MSGCombat(GameObject go)
    {
        GetStarProxy proxy = (GetStarProxy)Facade.Instance.RetrieveProxy(GetStarProxy.NAME);

        // The six slot ids in slot order, with empty slots as 0.
        List<uint> fightList = new List<uint>{(uint)embattleTid[0], (uint)embattleTid[1], (uint)embattleTid[2], (uint)embattleTid[3], (uint)embattleTid[4], (uint)embattleTid[5]};

        bool _has = false;

        for (int i = 0; i < fightList.Count; i++) {
            if(fightList[i] != 0){
                _has = true;
            }
        }


        // At least one filled slot is needed; otherwise a notice is shown and no fight starts.
        if (_has) {
            BattleScene battleScene = Game.GetScenesManager().GetBattleScene();
            // Sends the current layer, the tower's fight set id, the skill, the slot list and
            // monsterNum.
            battleScene.EnterStarFight(proxy.mGetStarBaseInfo.unCurLayer,(uint)tower.FightsSetId, (uint)skill, fightList,this.monsterNum);
        } else {
            ((INotifier)Facade.Instance).SendNotification(1114117, Game.GetLanguageByKey("Des0xDC15"));
        }
    }
}
