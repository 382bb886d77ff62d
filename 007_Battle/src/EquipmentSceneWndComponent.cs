/*
 * Drives an equipment screen with a scrollable list of heroes, the selected hero's equipment
 * slots, and four upgrade panels (intensify, god cast, quench, gem inlay) chosen by type buttons.
 * SetEquipMentMainProperty must run first: it fills sortHeroList, picks the current hero, builds
 * the list through NewShowHeroItem and then calls SetCurrentHero. SetCurrentHero fills heroEquipS
 * through SetHeroEquip, and SetCurrentEquip then reads that map by slot position to feed every
 * panel and pick the visible one through ShowType. Click handlers and the public Refresh methods
 * re-enter SetCurrentHero or SetCurrentEquip, using the shared currentIndex, pos, equipItemID and
 * typeButn state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB ;

public class EquipmentSceneWndComponent : MonoBehaviour {

	#region EquipMent
	#region Field
	public UI_EquipHeroItem heroItem;
	/// <summary>
	/// Slot widgets; SetHeroEquip fills them by list index and SetCurrentEquip highlights the one
	/// whose array index equals the selected slot position.
	/// </summary>
	public UI_EquipmentItem[] equipmentItemS;
	public UI_EquipGodCast equipGodCast;
	public UI_EquipIntensify equipIntensify;
	public UI_EquipQuench equipQuench;
	public UI_GemTreasureInlay gemInlay;

	/// <summary>
	/// typeBtn_3 is shared: it shows type 3 (quench) for slots below position 4 and type 4 (inlay)
	/// for the rest.
	/// </summary>
	public UI_EquipTypeBtn typeBtn_1;
	public UI_EquipTypeBtn typeBtn_2;
	public UI_EquipTypeBtn typeBtn_3;
	public PUIWrapContent wrapContent;
	public GameObject close;
    public GameObject openGodCast;
    public GameObject closeGodCast;
	/// <summary>
	/// Uid of the selected hero; it is passed to the panels so their requests target this hero.
	/// </summary>
	private ulong currentHeroID;
	/// <summary>
	/// Selected equipment slot position; it is a key into heroEquipS, not an index into the hero
	/// list.
	/// </summary>
	private int pos = 0;
	/// <summary>
	/// Heroes in display order; list item names are indexes into this list.
	/// </summary>
	private List<HeroBaseInfo> sortHeroList = new List<HeroBaseInfo>();
	private Dictionary<ulong, UIIconManager> heroItemS = new Dictionary<ulong, UIIconManager>();
	private Dictionary<ulong, HeroBaseInfo> heroBaseInfoS = new Dictionary<ulong, HeroBaseInfo>();
	/// <summary>
	/// Equipment of the current hero keyed by slot position; SetHeroEquip rebuilds it on every hero
	/// change.
	/// </summary>
	private Dictionary<int, EquipmentBaseInfo> heroEquipS = new Dictionary<int, EquipmentBaseInfo>();

	/// <summary>
	/// Local positions for the type buttons: ClickEquip uses all three for three buttons, and
	/// ClickGem puts the remaining two buttons in the first two.
	/// </summary>
	private Vector3 v1 = new Vector3(246, 65);
	private Vector3 v2 = new Vector3(374, 65);
	private Vector3 v3 = new Vector3(502, 65);

	/// <summary>
	/// Panel type currently shown; ShowType sets it and click handlers reuse it so the same tab
	/// stays open across selections.
	/// </summary>
	public EquipType typeButn;
	/// <summary>
	/// Position of the last clicked equipment slot; a hero switch reopens this slot on the new
	/// hero.
	/// </summary>
	private int equipItemID ;
	private int currentIndex;
	public enum EquipType
	{
		Intensify = 1,
		GodCast,
		Quench,
		Inlay,
	}

	#endregion

	#region Interface
	/// <summary>
	/// All three type buttons share one handler, which tells them apart by the type stored on each
	/// button.
	/// </summary>
	void Start ()
	{
		UIEventListener.Get (typeBtn_1.gameObject).onClick = SelectTyoeBtn;
		UIEventListener.Get (typeBtn_2.gameObject).onClick = SelectTyoeBtn;
		UIEventListener.Get (typeBtn_3.gameObject).onClick = SelectTyoeBtn;
	}

	void Update ()
	{
	
	}
    /// <summary>
    /// Entry point that builds the whole screen. Each type button is hidden when the player level
    /// is below the threshold stored in equip-base entries 10, 11 and 12 in turn. The hero choice
    /// has rising priority: the leader found in infos, then a nonzero heroID argument, then a
    /// pending HeroId on the UI manager. The UI manager values are reset to 0 and -1 after use so
    /// they apply only once.
    /// </summary>
    public void SetEquipMentMainProperty(Dictionary<ulong, HeroBaseInfo> infos, ulong heroID = 0, int pos = 0 ,int type = 1 )
	{
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (playerProxy.level < SanGuo.DB.DBStore.instance.getEquipBase(10).Value)
        {
            typeBtn_1.gameObject.SetActive(false);
        }
        if (playerProxy.level < SanGuo.DB.DBStore.instance.getEquipBase(11).Value)
        {
            typeBtn_2.gameObject.SetActive(false);
        }
        if (playerProxy.level < SanGuo.DB.DBStore.instance.getEquipBase(12).Value)
        {
            typeBtn_3.gameObject.SetActive(false);
        }
        currentHeroID = 0;
		foreach (KeyValuePair<ulong, HeroBaseInfo> pair in infos) {
			sortHeroList.Add(pair.Value);
			if(pair.Value.is_leader)
			{
				currentHeroID = pair.Key;
			}
		}

		if(heroID != 0)
		{
			currentHeroID = heroID;
		}
        if (Game.GetUIManager().HeroId != 0)
        {
            currentHeroID = Game.GetUIManager().HeroId;
            Game.GetUIManager().HeroId = 0;
        }
        // An equipId of -1 means no pending slot; otherwise it replaces the pos argument.
        if (Game.GetUIManager().equipId != -1 )
        {
            pos = Game.GetUIManager().equipId;
            Game.GetUIManager().equipId = -1;
        } 
		sortHeroList.Sort(CommonDefine.SortHeroList); // 排序
		// Must run before SetCurrentHero because it computes currentIndex from currentHeroID; if
		// that uid is absent, currentIndex keeps its previous value.
		NewShowHeroItem (sortHeroList);
		SetCurrentHero (currentIndex, pos, (EquipType)type ,false);
	}

	/// <summary>
	/// Sets up the recycling list so the selected hero is in view. With currentIndex at most 5 the
	/// list starts at 0. Beyond that it starts at currentIndex, unless currentIndex + 4 exceeds the
	/// count, in which case it starts at count - 5. Example: 10 heroes, index 7 gives 11 &gt; 10,
	/// so first = 5; 12 heroes, index 6 gives 10, so first = 6.
	/// </summary>
	void NewShowHeroItem(List<HeroBaseInfo> info)
	{
		for(int i = 0; i < info.Count ; i++)
		{
			if(info[i].heroUid == currentHeroID)
			{
				currentIndex = i;
			}
		}
		int tempNumber = currentIndex + 4;
		wrapContent.maxNum = info.Count;

        if (currentIndex > 5)
        {
            if (tempNumber > info.Count)
            {
                wrapContent.first = info.Count - 5;
            }
            else
            {
                wrapContent.first = currentIndex;
            }
        }
        else
        {
            wrapContent.first = 0;
        }

		wrapContent.updateItemCallback = InitHeroData;
		wrapContent.clickCallback = MSGHeroItem;
		wrapContent.Reset(false);
		//关闭滑动
		if(wrapContent.maxNum <=5)
		{
			wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
		}
		else
		{
			wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
		}
	}

	/// <summary>
	/// List callback that binds the hero at sortHeroList[index] to a recycled item. The item is
	/// named after the index because MSGHeroItem parses the parent's name back into an index. An
	/// existing child named BtnIcon is reused; otherwise a new icon is requested and named BtnIcon
	/// for the next time.
	/// </summary>
	void InitHeroData(GameObject item,int index)
	{
		item.name = index.ToString();
		Transform trans = item.GetComponent<Transform>();
		GameObject ui = null;
		bool hasBl = false;
		HeroBaseInfo info = sortHeroList[index];
		for(int i = 0; i < trans.childCount; i ++)
		{
			GameObject tempTran = trans.GetChild(i).gameObject;
			
			if(tempTran.name == "BtnIcon")
			{
				ui = Game.GetResourceManager().GetIconByKey(tempTran, (int)info.skinID, IconType.HeroIcon,10,IconSize.Thick);
				hasBl = true;
			}
		}
		if(!hasBl)
		{
			ui =Game.GetResourceManager().GetIconByKey(ui, (int)info.skinID, IconType.HeroIcon,10,IconSize.Thick);
		}
		ui.transform.parent = item.transform;
		ui.transform.localPosition = Vector3.zero;
		ui.name = "BtnIcon";
		ui.transform.localScale = Vector3.one;
		ui.GetComponent<UIIconManager>().ShowCheckedFrame(false);
		ui.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);
		ui.GetComponent<UIIconManager>().uid = info.heroUid;
		ui.GetComponent<UIIconManager>().tid = info.heroData.HeroID;
		ui.GetComponent<UIIconManager>().SetStar(info.Star);
        ui.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID, CampProxy.mLastSelfRank);
        // A grade of 0 hides the quality widget instead of showing a zero grade.
        if (info.grade != 0)
        {
            ui.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
        }
        else
        {
            ui.GetComponent<UIIconManager>().heroQuantity.gameObject.SetActive(false);
        }
        ui.GetComponent<UIIconManager>().ShowUpgradeSp(false);
		// Sets the upgrade marker from the hero's equipment in list order. Parts above 4 count
		// when gem inlay or god cast is available; other parts count when god cast is available,
		// or when both quench flags are set. The loop stops at the first item with equipLook false
		// (marker off) or the first one that counts (marker on).
		for (int i = 0; i < info.equipBaseInfo.Count; i++) {
			if(info.equipBaseInfo[i].equipData.Part > 4)
			{
				if(!info.equipBaseInfo[i].equipLook)
				{
					ui.GetComponent<UIIconManager>().ShowUpgradeSp(false);
					break;
				}
				if(info.equipBaseInfo[i].gemInlayBl ||info.equipBaseInfo[i].godCastBl)
				{
					ui.GetComponent<UIIconManager>().ShowUpgradeSp(true);
					break;
				}
				else
				{
					 ui.GetComponent<UIIconManager>().ShowUpgradeSp(false);
				}
			}
			else
			{
				if(!info.equipBaseInfo[i].equipLook)
				{
					ui.GetComponent<UIIconManager>().ShowUpgradeSp(false);
					break;
				}
				if((info.equipBaseInfo[i].quenchesBl && info.equipBaseInfo[i].quenchBl)||info.equipBaseInfo[i].godCastBl)
				{
					ui.GetComponent<UIIconManager>().ShowUpgradeSp(true);

					break;
				}
				else
				{
					 ui.GetComponent<UIIconManager>().ShowUpgradeSp(false);
				}
			}
		}
		// Added only once per icon, because recycled items keep their components and the drag must
		// still scroll the list.
		if(ui.GetComponent<UIDragScrollView>() == null)
		{
			ui.AddComponent<UIDragScrollView>();
		}
		// Only the icon at currentIndex gets the checked frame; the others are cleared because
		// items are reused.
		if(index == currentIndex)
		{
			ui.GetComponent<UIIconManager>().ShowCheckedFrame(true);
		}
		else
		{
			ui.GetComponent<UIIconManager>().ShowCheckedFrame(false);
		}
		UIEventListener.Get(ui).onClick = MSGHeroItem;
	}

	/// <summary>
	/// Packs a hero into EquipHeroData; job becomes a localisation key through Profession.
	/// </summary>
	EquipHeroData SetHeroItemData(HeroBaseInfo info)
	{
		return new EquipHeroData() 
		{icon = info.heroData.Icon,lv = info.heroLevel,ifBattle = info.mainState,job = Profession(info.heroData.Job),star = info.Star,uid = info.heroUid};
	}
	/// <summary>
	/// Stars 2 to 5 wrap the name in a fixed colour tag ending with [-]; star 1 and any other value
	/// return an empty string.
	/// </summary>
	private string NameAddColor(int star , string name)
	{
		string str = string.Empty;
		switch (star) {
		case 1:break;
		case 2:str = "[FFFFFF]"+name+"[-]";break;
		case 3:str = "[70E200]"+name+"[-]";break;
		case 4:str = "[0BE9FF]"+name+"[-]";break;
		case 5:str = "[B746FF]"+name+"[-]";break;
		}
		return str;
	}
	/// <summary>
	/// Maps a job number 0 to 5 to a localisation key; any other value gives an empty string.
	/// </summary>
	private string Profession(int job)
	{
		string str = string.Empty;
		switch (job) {
		case 0:str = "SG_UI_Bfight_RoleJob";break;
		case 1:str = "SG_UI_Bfight_Alistair";break;
		case 2:str = "SG_UI_Bfight_warrior";break;
		case 3:str = "SG_UI_Bfight_Archer";break;
		case 4:str = "SG_UI_Bfight_pastor";break;
		case 5:str = "SG_UI_Bfight_wizard";break;
		}
		return str;
	}
	#endregion

	/// <summary>
	/// id is an index into sortHeroList, and pos is a slot position, which is a key into the
	/// equipment map.
	/// </summary>
	private void SetCurrentHero (int id , int pos, EquipType type , bool refreshBl = false) 
	{
		SetHeroEquip (sortHeroList[id]);


		SetCurrentEquip (pos, type , refreshBl);
	}

	//加载人物的装备
	private void SetHeroEquip(HeroBaseInfo info)
	{
		// Cleared first because the map holds only the current hero's equipment. Dictionary.Add
		// throws if two items share a slot position.
		heroEquipS.Clear ();
		for(int i = 0; i< info.equipBaseInfo.Count;i++)
		{
			EquipmentItemData equipmentInfo;

			// Both branches feed the slot widget and the map the same way; the branch for position
			// 4 and above also reads gem count and gems into the local data.
			if(info.equipBaseInfo[i].pos < 4)
			{
				equipmentInfo = new EquipmentItemData();
				equipmentInfo.lv = (int)info.equipBaseInfo[i].level;
				equipmentInfo.quench = info.equipBaseInfo[i].percent;
				SanGuo.DB.Equip data = SanGuo.DB.DBStore.instance.getEquip(info.equipBaseInfo[i].tid);
				equipmentInfo.name = CommonDefine.NameColor(data.Colour , Game.GetLanguageByKey(data.NameID)); 
				equipmentInfo.star = data.Star;
				equipmentInfo.icon = data.Icon;
				equipmentInfo.pos = info.equipBaseInfo[i].pos;
				equipmentInfo.tid = info.equipBaseInfo[i].tid;
				// The widget is chosen by list index i while the map key is the item's pos, so
				// slot i shows the i-th equipment entry.
				equipmentItemS[i].SelectEquipORTreasure(info.equipBaseInfo[i]);
				UIEventListener.Get(equipmentItemS[i].gameObject).onClick = MSGEquipItem;
				heroEquipS.Add(info.equipBaseInfo[i].pos,info.equipBaseInfo[i]);
			}
			else
			{
				equipmentInfo = new EquipmentItemData();
				equipmentInfo.lv = (int)info.equipBaseInfo[i].level;
				equipmentInfo.quench = info.equipBaseInfo[i].percent;
				SanGuo.DB.Equip data = SanGuo.DB.DBStore.instance.getEquip(info.equipBaseInfo[i].tid);
				equipmentInfo.name = CommonDefine.NameColor(data.Colour , Game.GetLanguageByKey(data.NameID));
				equipmentInfo.star = data.Star;
				equipmentInfo.icon = data.Icon;
				equipmentInfo.pos = info.equipBaseInfo[i].pos;
				equipmentInfo.lockSum = data.GemCount;
				equipmentInfo.gem = info.equipBaseInfo[i].gem;
				equipmentInfo.tid = info.equipBaseInfo[i].tid;
				equipmentItemS[i].SelectEquipORTreasure(info.equipBaseInfo[i]);
				UIEventListener.Get(equipmentItemS[i].gameObject).onClick = MSGEquipItem;
				heroEquipS.Add(info.equipBaseInfo[i].pos,info.equipBaseInfo[i]);
			}

		}
	}

	/// <summary>
	/// Groups stars into shared colour keys (0-2, 3-4, 5-6, 7-8, 9), wraps the name in the
	/// localised colour tag and returns an empty string for other stars.
	/// </summary>
	private string EquipNameAddColor(int star , string name)
	{
		string str = string.Empty;
		switch (star) {
		case 0:
		case 1:
		case 2: str = "["+Game.GetLanguageByKey("colour100006")+"]"+name+"[-]";break;
		case 3:
		case 4: str = "["+Game.GetLanguageByKey("colour100001")+"]"+name+"[-]";break;
		case 5:
		
		case 6: str = "["+Game.GetLanguageByKey("colour100002")+"]"+name+"[-]";break;
		case 7:
		case 8:str = "["+Game.GetLanguageByKey("colour100003")+"]"+name+"[-]";break;
		case 9: str = "["+Game.GetLanguageByKey("colour100004")+"]"+name+"[-]";break;
		}
		return str;
	}
	//界面激活
	void SetCurrentEquip(int id, EquipType type, bool refreshBl = false)
	{
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        pos = id;
        // heroEquipS must hold this key; a missing position throws KeyNotFoundException.
        if (heroEquipS[id].pos < 4)
        {
            if (playerProxy.level < SanGuo.DB.DBStore.instance.getEquipBase(12).Value )
            {
                typeBtn_3.gameObject.SetActive(false);
                if (type == EquipType.Inlay)
                {
                    type = EquipType.Intensify;
                }
                
            }
            else
            {
                typeBtn_3.gameObject.SetActive(true);
                if (heroEquipS[id].quenchesBl  &&  heroEquipS[id].quenchBl)
                {
                    typeBtn_3.SetTypeBtnData(3, true);
                }
                else
                {
                    typeBtn_3.SetTypeBtnData(3, false);
                }
                if (type == EquipType.Inlay)
                {
                    type = EquipType.Quench;
                } 
            }
            // Shows all three type buttons in their three positions for slots below position 4.
            ClickEquip(); 
        }
        else
        {
            if (playerProxy.level < SanGuo.DB.DBStore.instance.getEquipBase(13).Value)
            {
                typeBtn_3.gameObject.SetActive(false);
                if (type == EquipType.Quench)
                {
                    type = EquipType.Intensify;
                }
            }
            else
            {
                typeBtn_3.gameObject.SetActive(true);
                if (heroEquipS[id].gemInlayBl)
                {
                    typeBtn_3.SetTypeBtnData(4, true);
                }
                else
                {
                    typeBtn_3.SetTypeBtnData(4, false);
                }
                if (type == EquipType.Quench)
                {
                    type = EquipType.Inlay;
                } 
            }
            if (type == EquipType.Intensify)
            {
                type = EquipType.GodCast;
            }
            // Hides the intensify button and shifts the other two left, since this branch never
            // shows the Intensify panel.
            ClickGem();
           

        }
        // Highlights only the slot widget whose array index equals id.
        for (int i = 0; i < equipmentItemS.Length; i++)
        {
            if (i != id)
            {
                equipmentItemS[i].ChangeBg(false);
            }
            else
            {
                equipmentItemS[i].ChangeBg(true);
            }
        }
        ShowType(type);
	
		// Every panel is filled, not just the visible one, so switching tabs later needs no
		// rebuild.
		SetCurrentEquipIntensify (heroEquipS [id] , refreshBl);
		SetCurrentEquipGodCast (heroEquipS [id], refreshBl);
		SetCurrentEquipQuench (heroEquipS [id], refreshBl);
		// The hero's maxfighting is truncated to int for the inlay panel.
		SetCurrentEquipGemInlay(heroEquipS [id],(int)sortHeroList[currentIndex].maxfighting, refreshBl);
		typeBtn_1.SetTypeBtnData(1, false);
		typeBtn_2.SetTypeBtnData(2, heroEquipS[id].godCastBl);
	}

    #region 强化界面

    /// <summary>
    /// Builds the intensify panel data for one item. The level cap is the player level times
    /// hero-base entry 17 for slots below position 4, or entry 18 for the rest. Each stat is
    /// PropValue + LevelValue * level now and at level + 1. Example: PropValue 100, LevelValue 5,
    /// level 3 gives value 115 and addValue 120. addFighting is the fight score of the item's stats
    /// at level + 1 minus its current fighting value.
    /// </summary>
    void SetCurrentEquipIntensify(EquipmentBaseInfo info, bool refreshBl = false)
	{
		EquipIntensifyData intensifyInfo;
		intensifyInfo = new EquipIntensifyData();
		SanGuo.DB.Equip data = SanGuo.DB.DBStore.instance.getEquip(info.tid);
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		intensifyInfo.heroID = currentHeroID;
		intensifyInfo.part = info.pos;
		intensifyInfo.icon = data.Icon;
		intensifyInfo.lv = (int)info.level;
		Dictionary<int, HeroBase> heroBaseDic = SanGuo.DB.DBStore.instance.HeroBaseDic();
		if(info.pos < 4)
		{
		    intensifyInfo.maxLv = (int)(playerProxy.level * heroBaseDic[17].Value);
        }
		else
		{
			intensifyInfo.maxLv = (int)(playerProxy.level * heroBaseDic[18].Value);
		}
		intensifyInfo.maxSFB = playerProxy.silver;
		intensifyInfo.consumeSFB = CommonDefine.EquipIntensifyCost(data.CoinCostIndex , (int)info.level);

		int addprice = 0;
        int price = 0;
        // Picks rewards from ActivePropLevels in steps of ten levels. Level 25 gives tempI 2, so
        // addprice comes from entry 2 and price from entry 1. Level 7 gives entry 0 and a price of
        // 0. At or above LevelLimit both stay 0.
        int tempI = intensifyInfo.lv / 10;
        if (intensifyInfo.lv < data.LevelLimit)
        {
            if (tempI != 0)
            {
                addprice = data.ActivePropLevels[tempI].id;
                price = data.ActivePropLevels[tempI - 1].id;
            }
            else
            {
                addprice = data.ActivePropLevels[0].id;
                price = 0;
            }
        }
		// Items with more than one property also show the second one; a single property leaves
		// property1 empty.
		if(data.PropID.Count != 1)
		{
			intensifyInfo.property = Game.GetLanguageByKey(CommonDefine.PropertyType(data.PropID[0]).name);
			intensifyInfo.property1 = Game.GetLanguageByKey(CommonDefine.PropertyType(data.PropID[1]).name);
			intensifyInfo.addValue1 = data.PropValue[1] + data.LevelValue[1] * ((int)info.level + 1);
			intensifyInfo.value1 = data.PropValue[1] + data.LevelValue[1] * (int)info.level;
		}
		else
		{
			intensifyInfo.property1 = string.Empty;
			intensifyInfo.property = Game.GetLanguageByKey(CommonDefine.PropertyType(data.PropID[0]).name);
		}
		intensifyInfo.addProperty = Game.GetLanguageByKey(CommonDefine.PropertyType(data.ActivePropID[0]).name);
		intensifyInfo.addPrice = addprice;
		intensifyInfo.price = price;
		intensifyInfo.addValue = data.PropValue[0] + data.LevelValue[0] * ((int)info.level + 1);
		intensifyInfo.value = data.PropValue[0] + data.LevelValue[0] * (int)info.level;
		int sum = 0;
		sum = intensifyInfo.addValue - intensifyInfo.value;
		
		Dictionary<CommonDefine.HeroProperty , int> addProperty = new Dictionary<CommonDefine.HeroProperty, int>();
		Dictionary<CommonDefine.HeroProperty , int> concealProperty = new Dictionary<CommonDefine.HeroProperty, int>();
		Dictionary<CommonDefine.HeroProperty , int> allProperty = new Dictionary<CommonDefine.HeroProperty, int>();

		addProperty = info.CalculateEquipmentAddProperty((int)info.level+1,info.equipData);
		concealProperty = info.CalculateEquipmentConcealProperty((int)info.level + 1, info.equipData);
		allProperty = info.CalculateEquipmentAllProperty(info.basisProperty, addProperty ,concealProperty, info.quenchesProperty ,info.gemProperty);
		intensifyInfo.addFighting = CommonDefine.ComputeFight(allProperty)-(int)info.equipFighing;
		intensifyInfo.btnBl = info.intensifyBl;
		intensifyInfo.star = data.Star;
		intensifyInfo.fighting = info.equipFighing;
		intensifyInfo.tid = info.tid;
		equipIntensify.SetEquipIntensify(intensifyInfo,refreshBl);
	}

	/// <summary>
	/// Scales sum by the hero-base entry for property codes 4 and 6 to 15 (codes 6 to 15 map to
	/// entries 7 to 16). Code 5 only logs, and other codes return 0.
	/// </summary>
	float AddEquipFighting (int i , int sum)
	{
		float fightinng = 0;
		float radio = 100000;
		Dictionary<int, HeroBase> heroBaseDic = SanGuo.DB.DBStore.instance.HeroBaseDic();
		switch (i) {
		case 4:	fightinng  =  heroBaseDic[6].Value * sum; break;
		case 5:	UnityEngine.Debug.Log("cehua"); break;
		case 6:	fightinng  =  heroBaseDic[7].Value * sum; break;
		case 7:	fightinng  =  heroBaseDic[8].Value* sum; break;
		case 8:	fightinng  =  heroBaseDic[9].Value * sum; break;
		case 9:	fightinng  =  heroBaseDic[10].Value * sum; break;
		case 10:fightinng  =  heroBaseDic[11].Value * sum; break;
		case 11:fightinng  =  heroBaseDic[12].Value * sum; break;
		case 12:fightinng  =  heroBaseDic[13].Value * sum; break;
		case 13:fightinng  =  heroBaseDic[14].Value * sum; break;
		case 14:fightinng  =  heroBaseDic[15].Value * sum; break;
		case 15:fightinng  =  heroBaseDic[16].Value * sum; break;
		}
		return fightinng;
	}

	/// <summary>
	/// Maps the same property codes to localised labels; code 5 and unknown codes give an empty
	/// result.
	/// </summary>
	string AddValueName(int i)
	{
		string str = string.Empty;
		switch (i) {
		case 4:str = Game.GetLanguageByKey("HeroUI000008"); break;
		case 5:str = Game.GetLanguageByKey(string.Empty); break;
		case 6:str = Game.GetLanguageByKey("HeroUI000010"); break;
		case 7:str = Game.GetLanguageByKey("HeroUI000011"); break;
		case 8:str = Game.GetLanguageByKey("HeroUI000013"); break;
		case 9:str = Game.GetLanguageByKey("HeroUI000014"); break;
		case 10:str = Game.GetLanguageByKey("HeroUI000015"); break;
		case 11:str = Game.GetLanguageByKey("HeroUI000016"); break;
		case 12:str = Game.GetLanguageByKey("HeroUI000017"); break;
		case 13:str = Game.GetLanguageByKey("HeroUI000018"); break;
		case 14:str = Game.GetLanguageByKey("HeroUI000019"); break;
		case 15:str = Game.GetLanguageByKey("HeroUI000020"); break;
		}	
		return str;
	}

    #endregion

    #region 制作界面
    /// <summary>
    /// Builds the god cast panel. An item with PlateNewID 0 has no cast result, so the closed view
    /// is shown and the method returns early. Otherwise the target equipment's base, level and
    /// hidden stats at the current level are combined with the item's own quench and gem stats. The
    /// fight score of that total minus the current fighting value is the expected gain.
    /// </summary>
    void SetCurrentEquipGodCast(EquipmentBaseInfo info, bool refreshBl = false)
    {
        GodCastData data;
        data = new GodCastData();
        SanGuo.DB.Equip equip = SanGuo.DB.DBStore.instance.getEquip(info.tid);
        if(equip.PlateNewID == 0)
        {
            openGodCast.SetActive(false);
            closeGodCast.SetActive(true);
            equipGodCast.SetCloseCasetData(info.tid,(int)info.level,false);
            return;
        }
        else
        {
            openGodCast.SetActive(true);
            closeGodCast.SetActive(false);
        }
        SanGuo.DB.Equip data1 = SanGuo.DB.DBStore.instance.getEquip(equip.PlateNewID);
        data.fighting = (int)info.equipFighing;
        int i = 0;
        Dictionary<CommonDefine.HeroProperty , int> basisProperty = new Dictionary<CommonDefine.HeroProperty, int>();
        Dictionary<CommonDefine.HeroProperty , int> addProperty = new Dictionary<CommonDefine.HeroProperty, int>();
        Dictionary<CommonDefine.HeroProperty , int> concealProperty = new Dictionary<CommonDefine.HeroProperty, int>();
        Dictionary<CommonDefine.HeroProperty , int> allProperty = new Dictionary<CommonDefine.HeroProperty, int>();
        basisProperty = info.CalculateEquipmentBasisProperty(data1);
        addProperty = info.CalculateEquipmentAddProperty((int)info.level , data1);
        concealProperty = info.CalculateEquipmentConcealProperty((int)info.level , data1);
        allProperty = info.CalculateEquipmentAllProperty(basisProperty, addProperty ,concealProperty, info.quenchesProperty ,info.gemProperty);
        data.addFighting = CommonDefine.ComputeFight(allProperty) - (int)info.equipFighing;
        data.property = CommonDefine.PropertyType(equip.PropID[0]).equipName;        
        data.value = equip.LevelValue[0];
        data.addValue = data1.LevelValue[0];
        data.lv = (int)info.level;
        data.tid = info.tid;
        data.heroID = currentHeroID;
        data.part = info.pos;
        data.btnBl = info.godCastBl;
        equipGodCast.SetEquipGodCastData(data,refreshBl);
    }

    #endregion

    #region 研磨界面

    /// <summary>
    /// The quench panel gets the whole equipment record and the current hero uid; its button state
    /// comes from quenchBl.
    /// </summary>
    void SetCurrentEquipQuench(EquipmentBaseInfo info, bool refreshBl = false)
    {
        EquipQuenchData data;
        data = new EquipQuenchData();
        data.info = info;
        data.uid = currentHeroID;
        data.btnBl = info.quenchBl;
        equipQuench.SetEquipQuenchInfo(data,refreshBl);
    }

    #endregion

    #region 宝石镶嵌界面
    void SetCurrentEquipGemInlay(EquipmentBaseInfo info,int fighting,bool refreshBl = false)
    {
        
        gemInlay.SetGemTreasureInlayData(info,currentHeroID,fighting,refreshBl);
         
    }
    #endregion
    /// <summary>
    /// Passes null as the source object, so the inlay panel runs its upgrade handler with no
    /// clicked button.
    /// </summary>
    public void RefreshGemInlay()
    {
        gemInlay.MSGGemUpgrade(null);
    }

    /// <summary>
    /// Arguments are reordered for the panel, which takes the gem id and gem index before the slot
    /// position.
    /// </summary>
    public void RefreshGemUpdata(ulong id, int pos, int gemid, int gemindex)
    {
        gemInlay.RefreshGemUpgrade(id, gemid,gemindex,pos);
    }

    /// <summary>
    /// Ignores a click on the tab that is already open. Otherwise it stops the intensify and quench
    /// effects and zeroes the panels' originalFight values before switching.
    /// </summary>
    void SelectTyoeBtn(GameObject go)
    {
		
		if(go.GetComponent<UI_EquipTypeBtn>().type != (int)typeButn)
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0f);
			equipIntensify.eff1.gameObject.SetActive(false);
			equipIntensify.eff1.isPlaying = false;

			equipQuench.eff1.gameObject.SetActive(false);
			equipQuench.eff1.isPlaying = false;
			equipIntensify.originalFight = 0;
			equipGodCast.originalFight = 0;
			equipQuench.quenchBl = false;
			equipQuench.originalFight = 0;
			
			ShowType((EquipType)go.GetComponent<UI_EquipTypeBtn>().type);
		}
	}

	/// <summary>
	/// Opens one panel and closes the others. typeBtn_3 is shared by quench and inlay, so the close
	/// call for one of them comes before the open call for the other; the reverse order would leave
	/// the button unselected.
	/// </summary>
	public void ShowType(EquipType i)
	{
		typeButn = i;
		switch (i) {
		case EquipType.Intensify: 
			OpenIntensify();
			CloseGodCast();
			CloseQuench();
			CloseGemInlay();
			break;
		case EquipType.GodCast: 
			OpenGodCast();
			CloseIntensify();
			CloseQuench();
			CloseGemInlay();
			break;
		case EquipType.Quench: 
			CloseIntensify();
			CloseGodCast();
			CloseGemInlay();
			OpenQuench();
			break;
		case EquipType.Inlay: 
			CloseIntensify();
			CloseGodCast();
			CloseQuench();
			OpenGemInlay();	
			break;
		}
	}
	private void OpenGodCast()
	{
		equipGodCast.gameObject.SetActive(true);
		typeBtn_2.SetTypeBtn(true);
		
	}
	private void OpenIntensify()
	{
		equipIntensify.gameObject.SetActive(true);
		typeBtn_1.SetTypeBtn(true);	
	}
	private void OpenQuench()
	{
		equipQuench.gameObject.SetActive(true);
		typeBtn_3.SetTypeBtn(true);
	}
	private void CloseGodCast()
	{
		equipGodCast.gameObject.SetActive(false);
		typeBtn_2.SetTypeBtn(false);
	}
	private void CloseIntensify()
	{
		equipIntensify.gameObject.SetActive(false);
		typeBtn_1.SetTypeBtn(false);
	}

	private void CloseQuench()
	{
		equipQuench.gameObject.SetActive(false);
		typeBtn_3.SetTypeBtn(false);
	}
	private void OpenGemInlay()
	{
		gemInlay.gameObject.SetActive(true);
		typeBtn_3.SetTypeBtn(true);
	}
	private void CloseGemInlay()
	{
		gemInlay.gameObject.SetActive(false);
		typeBtn_3.SetTypeBtn(false);
	}
   
	//刷新英雄属性(比如宝石镶嵌)
   public void RefreshHeroAttribute(Dictionary<ulong, HeroBaseInfo> infos, ulong heroID = 0, int pos = 0, int type = 1)
	{
		List<HeroBaseInfo> heroInfos = new List<HeroBaseInfo> ();
		wrapContent.RefreshList ();
		SetCurrentHero (currentIndex, pos, (EquipType)type, true);
	}

	//刷新装备(比如装备升级，宝石升级)
	public void RefreshEquipAttribute(int pos = 0)
	{
		wrapContent.RefreshList ();
		SetCurrentHero (currentIndex, this.pos, typeButn);
	}

	//点击英雄切换
	public void MSGHeroItem(GameObject go)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0f);
		for(int t = 0; t < equipmentItemS.Length; t ++)
		{
			equipmentItemS[t].originalFight = 0;
		}
		equipIntensify.originalFight = 0;
		equipGodCast.originalFight = 0;
		equipQuench.quenchBl = false;
		equipQuench.originalFight = 0;

		int i = int.Parse(go.transform.parent.gameObject.name);
		ulong id = go.GetComponent<UIIconManager>().uid;
		equipIntensify.eff1.gameObject.SetActive(false);
		equipIntensify.eff1.isPlaying = false;
		
		equipQuench.eff1.gameObject.SetActive(false);
		equipQuench.eff1.isPlaying = false;
		if (i != currentIndex)
		{
			currentIndex = i;
			currentHeroID = sortHeroList[currentIndex].heroUid;
			SetCurrentHero(currentIndex , equipItemID , typeButn , false);
			// Redraws the visible items so the checked frame moves to the new currentIndex.
			wrapContent.RefreshList ();
		}

	}

    /// <summary>
    /// The slot position comes from the clicked widget and is kept in equipItemID so a later hero
    /// switch opens the same slot.
    /// </summary>
    public void MSGEquipItem(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0f);

        equipIntensify.originalFight = 0;
        equipGodCast.originalFight = 0;
        equipQuench.quenchBl = false;
        equipQuench.originalFight = 0;
        equipIntensify.eff1.gameObject.SetActive(false);
        equipIntensify.eff1.isPlaying = false;

        equipQuench.eff1.gameObject.SetActive(false);
        equipQuench.eff1.isPlaying = false;
		int tempPos = go.GetComponent<UI_EquipmentItem>().pos;
		equipItemID = tempPos;
		SetCurrentEquip(tempPos , typeButn , false);
    }

    /// <summary>
    /// Gem-type layout: intensify hidden, the other two buttons moved into the first two positions.
    /// </summary>
    void ClickGem()
    {
        typeBtn_1.gameObject.SetActive(false);
        typeBtn_2.transform.transform.localPosition = v1;
        typeBtn_3.transform.transform.localPosition = v2;
		

    }

    /// <summary>
    /// Equipment layout: all three type buttons shown in positions v1, v2 and v3.
    /// </summary>
    void ClickEquip()
    {
        typeBtn_1.gameObject.SetActive(true);
        typeBtn_1.transform.transform.localPosition = v1;
        typeBtn_2.transform.transform.localPosition = v2;
        typeBtn_3.transform.transform.localPosition = v3; 
    }

	#endregion
}
