/*
 * Drives the hero detail screen: it copies the player's heroes from HeroProxy into a sorted list,
 * shows them in a recycled wrap list, and fills the detail, upgrade, breakthrough, soul and
 * artifact panels for whichever hero is selected. GainHeroAttribute and TaskHeroAttribute are the
 * entry points; they set currentID and rebuild sortHeroList, NewShowHeroItem turns that ID into
 * currentIndex and scrolls the list, SelectHero fills the panels, and SelectType switches the
 * visible tab. Nearly every handler reads sortHeroList[currentIndex], so the list must be built
 * before any of them run. The skin region previews alternate skins for the selected hero and, when
 * its panel closes, either sends a wear request or redraws the screen.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using CALNEREN.Controls;
using SanGuo.Protocol;

public class HeroSceneWndComponent : MonoBehaviour
{
    public GameObject camera3D;
    public UI_HeroSkill[] heroSkills;
    public UIScrollView skillView;
    public Transform skillPar;
    public UI_HeroSkill skill;
    public GameObject mainHeroWnd;
    public UI_CurrentHeroInfo currentHeroInfo;
    public UI_EquipItem[] equipItem;
    public UI_HeroItem heroItem;
    public UI_HeroBasisInfo heroBasis;
    public UI_SkillTip skillTip;
    public UI_HeroUpgrade heroUpgrade;
    public UIGrid heroGrid;
    public UI_EmbattleErr err;
    public UI_HeroExceed heroExceed;
    public UI_HeroJobTips heroJobTipsWnd;
    public GameObject heroJobTipsBtn;
    public UI_HeroDetailed heroDetailedWnd;
    public GameObject heroDetailedBtn;
    public GameObject heroMainWnd;
    public GameObject heroDetailWnd;
    public GameObject heroTypeBtn;
    public GameObject embattleBtn;
    public GameObject detailsBtn;
    public UISprite detailsSp;
    public GameObject upgradeBtn;
    public UISprite upgradeSp;
    public GameObject exceedBtn;
    public UISprite exceedSp;
    public GameObject details;
    public GameObject upgrade;
    public GameObject exceed;
    public GameObject artifactBtn;
    public GameObject artifactWnd;
    public UI_HeroArtifactWnd heroArtifactWnd;
    public GameObject close;
    public GameObject allHeroClose;
    public PUIWrapContent wrapContent;
    public HeroSoulWndComponent heroSoulWnd;
    public UIScrollView detailsScrollView;
    public GameObject moveLimit;
    public GameObject moveFloors;

    /// <summary>
    /// Heroes in CommonDefine.SortHeroList order. Wrap list item indices, currentIndex and the name
    /// given to each list item all refer to positions in this list.
    /// </summary>
    private List<HeroBaseInfo> sortHeroList = new List<HeroBaseInfo>();
    /// <summary>
    /// Icon managers keyed by hero uid. Only ShowHeroItem fills it, and it clears the dictionary
    /// before each rebuild.
    /// </summary>
    private Dictionary<ulong, UIIconManager> heroItemUIS = new Dictionary<ulong, UIIconManager>();
    private Dictionary<ulong, HeroBaseInfo> heroBaseInfoS = new Dictionary<ulong, HeroBaseInfo>();

    /// <summary>
    /// Uid of the selected hero. It is cast to int when passed to the skin and talent code.
    /// </summary>
    private ulong currentID;
    private int typeBtn;
    private float moveTimeUI = 0.2f;

    /// <summary>
    /// Tab that SelectType last applied. The refresh paths re-apply it, so the open tab survives a
    /// data refresh.
    /// </summary>
    public HeroType type;
    /// <summary>
    /// Position of the selected hero in sortHeroList. NewShowHeroItem changes it only when the
    /// current uid is found in the list, so an unmatched uid leaves the previous index in place.
    /// </summary>
    private int currentIndex;
    [HideInInspector]
    public bool heroWnd;

    /// <summary>
    /// TaskHeroAttribute and RefreshHeroAttribute cast plain ints to these values, so the numeric
    /// values are part of what callers rely on.
    /// </summary>
    public enum HeroType
    {
        Detailed = 0,
        Upgrade = 1,
        Exceed = 2,
        Soul = 3,
        Artifact = 4,
    }

    void Start()
    {
        // Tab button handlers are bound once, when the component starts.
        AddEventListener();
    }

    void Update()
    {
   
    }

    //获取主角的详细属性
    public void GainHeroAttribute(int currentID)
    {
        heroWnd = false;
        mainHeroWnd.gameObject.SetActive(true);
        this.currentID = (ulong)currentID;

        HeroProxy proxy = (HeroProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(HeroProxy.NAME);
        PlayerProxy player = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);

        //是否显示神器
        if (player.level < int.Parse(DBStore.instance.getRoleBase(161).Value) || !Game.Instance().openHeroArtifact)
        {
            artifactBtn.SetActive(false);
        }
        else
        {
            artifactBtn.SetActive(true);
        }

        //是否显示突破
        if (player.level < DBStore.instance.getHeroBase(21).Value)
        {
            exceedBtn.gameObject.SetActive(false);
            exceedBtn.GetComponent<UI_TypeBtn>().bl = false;
        }
        else
        {
            exceedBtn.gameObject.SetActive(true);
            exceedBtn.GetComponent<UI_TypeBtn>().bl = true;
        }      

        // A fresh copy of the proxy's values is sorted before NewShowHeroItem runs, because the
        // index search there depends on the final order.
        sortHeroList = new List<HeroBaseInfo>(proxy.heroBaseInfo.Values);
        sortHeroList.Sort(CommonDefine.SortHeroList);

        NewShowHeroItem(sortHeroList);
        type = HeroType.Detailed;
        // currentIndex was just set by NewShowHeroItem, so this call must come after it.
        SelectHero(currentIndex, false);
        SelectHeroSkinList(currentID, (int)proxy.getHeroBaseInfo((ulong)currentID).skinID);
    }


    /// <summary>
    /// Works like GainHeroAttribute, but the caller chooses the opening tab as an int cast to
    /// HeroType, and an unknown uid falls back to the player's main role ID.
    /// </summary>
    public void TaskHeroAttribute(int currentID,int type)
    {
        mainHeroWnd.gameObject.SetActive(true);
        this.currentID = (ulong)currentID;

        HeroProxy proxy = (HeroProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(HeroProxy.NAME);
        PlayerProxy player = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);

        if (proxy.heroBaseInfo.ContainsKey((ulong)currentID))
        {
            this.currentID = (ulong)currentID;
        }
        else
        {
            this.currentID = player.mainRoleID;
        }

        //是否显示神器
        if (player.level < int.Parse(DBStore.instance.getRoleBase(161).Value) || !Game.Instance().openHeroArtifact)
        {
            artifactBtn.SetActive(false);
        }
        else
        {
            artifactBtn.SetActive(true);
        }

        if (player.level < DBStore.instance.getHeroBase(21).Value)
        {
            exceedBtn.gameObject.SetActive(false);
            exceedBtn.GetComponent<UI_TypeBtn>().bl = false;
        }
        else
        {
            exceedBtn.gameObject.SetActive(true);
            exceedBtn.GetComponent<UI_TypeBtn>().bl = true;
        }
        sortHeroList = new List<HeroBaseInfo>(proxy.heroBaseInfo.Values);
        sortHeroList.Sort(CommonDefine.SortHeroList);

        NewShowHeroItem(sortHeroList);
        this.type = (HeroType)type;
        SelectHero(currentIndex, false);
        SelectHeroSkinList((int)this.currentID, (int)proxy.getHeroBaseInfo(this.currentID).skinID);
    }

    /// <summary>
    /// Finds the selected hero's index and chooses the first item the wrap list shows. Indices up
    /// to 4 start at 0. Above that, the list starts at the selected index, unless fewer than four
    /// heroes follow it, in which case it starts five from the end. Example: 10 heroes with index 7
    /// gives 7 + 4 = 11, which is more than 10, so first = 5. 20 heroes with index 6 gives first =
    /// 6.
    /// </summary>
    private void NewShowHeroItem(List<HeroBaseInfo> info)
    {
        for (int i = 0; i < info.Count; i++)
        {
            if (info[i].heroUid == currentID)
            {
                currentIndex = i;
            }
        }
        int id = currentIndex + 4;
        wrapContent.maxNum = info.Count;
        if (currentIndex > 4)
        {
            if (id > info.Count)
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
        // Both callbacks are assigned before Reset so they are in place when the list rebuilds its
        // items.
        wrapContent.updateItemCallback = InitHeroData;
        wrapContent.clickCallback = MSGHeroItem;
        wrapContent.Reset(false);

        // With five or fewer heroes, dragging is turned off on the parent scroll view; longer
        // lists turn it back on.
        if (wrapContent.maxNum <= 5)
        {
            wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }


    /// <summary>
    /// Wrap list callback that draws one hero slot. The item is renamed to its list index because
    /// MSGHeroItem parses the name of the icon's parent to learn which hero was clicked.
    /// </summary>
    private void InitHeroData(GameObject item, int index)
    {
        item.name = index.ToString();
        Transform btnTran = item.GetComponent<Transform>();
        GameObject heroIcon = null;
        bool bl = false;
        HeroBaseInfo info = sortHeroList[index];
        for (int i = 0; i < btnTran.childCount; i++)
        {
            GameObject child = btnTran.GetChild(i).gameObject;
            // An existing BtnIcon child is handed to GetIconByKey so it is reused. Only when no
            // such child exists is null passed, which builds a new icon.
            if (child.name == "BtnIcon")
            {
                heroIcon = Game.GetResourceManager().GetIconByKey(child, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);
                bl = true;
            }
        }
        if (!bl)
        {
            heroIcon = Game.GetResourceManager().GetIconByKey(heroIcon, (int)info.skinID, IconType.HeroIcon, 10, IconSize.Thick);
        }
        heroIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)info.skinID, CampProxy.mLastSelfRank);
        heroIcon.transform.parent = item.transform;
        heroIcon.transform.localPosition = Vector3.zero;
        heroIcon.name = "BtnIcon";
        heroIcon.transform.localScale = Vector3.one;

        heroIcon.GetComponent<UIIconManager>().ShowCheckedFrame(false);
        heroIcon.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);
        heroIcon.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
        heroIcon.GetComponent<UIIconManager>().uid = info.heroUid;
        heroIcon.GetComponent<UIIconManager>().tid = info.heroData.HeroID;
        heroIcon.GetComponent<UIIconManager>().ShowIfBattle(false);
        heroIcon.GetComponent<UIIconManager>().SetStar(info.Star);
        heroIcon.GetComponent<UIIconManager>().ShowUpgradeSp(IfUpgrade(info));
        // UIDragScrollView is added once, so that dragging on an icon scrolls the list instead of
        // being absorbed by the icon's click handling.
        if (heroIcon.GetComponent<UIDragScrollView>() == null)
        {
            heroIcon.AddComponent<UIDragScrollView>();
        }
        // The checked frame is set both ways on every draw because recycled items keep the frame
        // state from the hero they showed before.
        if (index == currentIndex)
        {
            heroIcon.GetComponent<UIIconManager>().ShowCheckedFrame(true);
        }
        else
        {
            heroIcon.GetComponent<UIIconManager>().ShowCheckedFrame(false);
        }
        UIEventListener.Get(heroIcon).onClick = MSGHeroItem;
    }

    /// <summary>
    /// True when either the star flag or the talent awake-upgrade flag is set. The result drives
    /// the upgrade marker on the list icon.
    /// </summary>
    private bool IfUpgrade(HeroBaseInfo info)
    {
        bool bl = false;
        if (info.starBl || info.talentBase.IsAwakeUpgrade)
        {
            bl = true;
        }
        return bl;
    }

    //显示武将
    private void ShowHeroItem(Dictionary<ulong, HeroBaseInfo> info)
    {
        BetterList<Transform> trans = heroGrid.GetChildList();
        foreach (Transform tran in trans)
        {
            heroGrid.RemoveChild(tran);
            tran.parent = null;
            NGUITools.DestroyImmediate(tran.gameObject);
        }

        heroItemUIS.Clear();
        foreach (var info1 in info)
        {
            HeroItemData data;
            data = new HeroItemData();
            GameObject prefab = Game.GetResourceManager().GetIconByKey(null, (int)info1.Value.skinID, IconType.HeroIcon, 10, IconSize.Thick);
            prefab.GetComponent<UIIconManager>().SetPlayerIcon((int)info1.Value.skinID, CampProxy.mLastSelfRank);
            prefab.transform.parent = heroGrid.transform;
            prefab.transform.localPosition = Vector3.zero;
            prefab.transform.localScale = Vector3.one;
            heroGrid.AddChild(prefab.transform, (int)info1.Key);
            prefab.AddComponent<UIDragScrollView>();

            prefab.GetComponent<UIIconManager>().ShowCheckedFrame(data.bg);
            prefab.GetComponent<UIIconManager>().SetHeroIconLv("Lv." + info1.Value.heroLevel);
            prefab.GetComponent<UIIconManager>().uid = info1.Key;
            prefab.GetComponent<UIIconManager>().tid = info1.Value.heroData.HeroID;
            prefab.GetComponent<UIIconManager>().ShowIfBattle(info1.Value.mainState);
            prefab.GetComponent<UIIconManager>().SetIconJob(info1.Value.heroData.Job);
            prefab.SetActive(true);
            UIEventListener.Get(prefab).onClick = MSGHeroItem;
            heroItemUIS.Add(info1.Key, prefab.GetComponent<UIIconManager>());
        }
        heroGrid.repositionNow = true;
    }

    //选择武将
    private void SelectHero(int index, bool refreshBl = false)
    {
     
        HeroBaseInfo info = sortHeroList[index];
        if (refreshBl)
        {
            RefreshCurrentHero(info);
        }
        else
        {
            SetCurrentHero(info);
        }
        SetHeroBasis(info.allProperty, info);
        SetHeroSkill(info);
        HeroExceed(info);
        SetHeroEquipItem(info);
        // The exceed marker lights for either the intensify flag or the star flag; the details
        // marker follows the talent awake-upgrade flag.
        exceedSp.gameObject.SetActive(info.intensifyBl || info.starBl);
		detailsSp.gameObject.SetActive(info.talentBase.IsAwakeUpgrade);
        ShowAwakeEff(info.talentBase.IsAwakeUpgrade);
        if (info.is_leader)
        {
            SelectType(type);
        }
        else
        {
            SelectType(type);
            HeroUpgrade(info);
        }
    }

    private void ShowAwakeEff(bool bl)
    {
        // The awake highlight is found by path under the skill view. A missing node is skipped,
        // not treated as an error.
        UISprite UIheroAwakeUp = PublicFunction.GetComponentByLocalPath<UISprite>(skillView.gameObject, "GameObject/TalentWnd/AwakeBtn/Shade");
        if (UIheroAwakeUp != null)
        {
            UIheroAwakeUp.gameObject.SetActive(bl);
        }
    }

    /// <summary>
    /// Updates the exceed and equipment panels, then calls SelectHero, which runs the same updates
    /// again. Whatever SelectHero sets, including the exceed marker that it computes from both
    /// flags, is what stays on screen.
    /// </summary>
    private void RefreshHero(int index, bool refreshBl = false)
    {
        HeroBaseInfo info = sortHeroList[index];
        HeroExceed(info);
        SetHeroEquipItem(info);
        exceedSp.gameObject.SetActive(info.intensifyBl);
		detailsSp.gameObject.SetActive(info.talentBase.IsAwakeUpgrade);
        ShowAwakeEff(info.talentBase.IsAwakeUpgrade);
        SelectHero(currentIndex, refreshBl);
        if (info.is_leader)
        {
            SelectType(type);
        }
        else
        {
            SelectType(type);
            HeroUpgrade(info);
        }
    }

    /// <summary>
    /// Builds the header data for a hero already on screen and passes it to RefreshHeroData. Unlike
    /// SetCurrentHero, a non-leader's model comes from heroData, while its name comes from the
    /// skin's hero row.
    /// </summary>
    private void RefreshCurrentHero(HeroBaseInfo info)
    {
        CurrentHeroData curData;
        curData = new CurrentHeroData();
        MountProxy mount = (MountProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(MountProxy.NAME);

        // Fraction of the current level's experience. Example: 30 of 120 gives 0.25 and the label
        // "25%". The cast truncates, so 0.999 shows "99%".
        float expSpr = (float)info.heroCurLevelExp / (float)info.curLevelExpMax;
        curData.expLab = ((int)(expSpr * 100)).ToString() + "%";
        curData.expSpr = expSpr;
        curData.fighting = (int)info.maxfighting;
        curData.grade = (int)info.grade;
        curData.lv = info.heroLevel;
        if (info.is_leader)
        {
            // A leader's model depends on the skin and the camp rank, looked up through the mount
            // proxy, and the leader's name is the player's name in the hero's item color.
            curData.moder = mount.GetRoleModelByTitleID((int)info.skinID, CampProxy.mLastSelfRank);
            PlayerProxy playerProxy = (PlayerProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
            curData.name = CommonDefine.NameColor(info.heroData.ItemColor, playerProxy.name);
        }
        else
        {
            curData.moder = info.heroData.Model;
            curData.name = CommonDefine.NameColor(info.heroData.ItemColor, Game.GetLanguageByKey(DBStore.instance.getHero((int)info.skinID).NameID));
        }
        curData.profession = CommonDefine.jobIcon(info.heroData.Job)[0];
        curData.star = info.Star;
        curData.id = (int)info.skinID;
        curData.is_leader = info.is_leader;
        curData.curExp = (int)info.heroCurLevelExp;
        curData.curExpMax = (int)info.curLevelExpMax;
        currentHeroInfo.RefreshHeroData(curData);
    }

    //获取当前武将的详细属性
    private void SetCurrentHero(HeroBaseInfo info)
    {
        CurrentHeroData curData;
        curData = new CurrentHeroData();
        MountProxy mount = (MountProxy)Facade.Instance.RetrieveProxy(MountProxy.NAME);

        float expSpr = (float)info.heroCurLevelExp / (float)info.curLevelExpMax;
        curData.expLab = ((int)(expSpr * 100)).ToString() + "%";
        curData.expSpr = expSpr;
        curData.fighting = (int)info.maxfighting;

        curData.grade = (int)info.grade;
        curData.lv = info.heroLevel;
        Hero hero = DBStore.instance.getHero((int)info.skinID);
        if (hero == null)
        {
            return;
        }
        if (info.is_leader)
        {
            curData.moder = mount.GetRoleModelByTitleID((int)info.skinID, CampProxy.mLastSelfRank);
            PlayerProxy playerProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
            curData.name = CommonDefine.NameColor(info.heroData.ItemColor, playerProxy.name);
        }
        else
        {
            curData.moder = hero.Model;
            curData.name = CommonDefine.NameColor(hero.ItemColor, Game.GetLanguageByKey(hero.NameID));
        }
        curData.profession = CommonDefine.jobIcon(hero.Job)[0];
        curData.star = info.Star;
        curData.id = (int)info.skinID;
        curData.is_leader = info.is_leader;

        curData.curExp = (int)info.heroCurLevelExp;
        curData.curExpMax = (int)info.curLevelExpMax;

        currentHeroInfo.SetHeroData(curData);
    }

    /// <summary>
    /// Maps a star value to a sprite name. Stars 2 to 5 each have their own name; 1 and any other
    /// value return an empty string. HeroBg and JobBG follow the same pattern with other sprite
    /// families.
    /// </summary>
    private string Hero(int star)
    {
        string back = string.Empty;
        switch (star)
        {
            case 1:
                break;
            case 2:
                back = "SG_UI_BGeneral_Herokw_bai";
                break;
            case 3:
                back = "SG_UI_BGeneral_Herokw_lv";
                break;
            case 4:
                back = "SG_UI_BGeneral_Herokw_lan";
                break;
            case 5:
                back = "SG_UI_BGeneral_Herokw_zi";
                break;
        }
        return back;
    }

    private string HeroBg(int star)
    {
        string back = string.Empty;
        switch (star)
        {
            case 1:
                break;
            case 2:
                back = "SG_UI_BGeneral_Herokn_bai";
                break;
            case 3:
                back = "SG_UI_BGeneral_Herokn_lv";
                break;
            case 4:
                back = "SG_UI_BGeneral_Herokn_lan";
                break;
            case 5:
                back = "SG_UI_BGeneral_Herokn_zi";
                break;
        }
        return back;
    }

    private string JobBG(int star)
    {
        string back = string.Empty;
        switch (star)
        {
            case 2:
                back = "SG_UI_BGeneral_HeroJob_bai";
                break;
            case 3:
                back = "SG_UI_BGeneral_HeroJob_lv";
                break;
            case 4:
                back = "SG_UI_BGeneral_HeroJob_lan";
                break;
            case 5:
                back = "SG_UI_BGeneral_HeroJob_zi";
                break;
            case 1:
                break;
        }
        return back;
    }

    /// <summary>
    /// Draws one equipment slot per entry, in list order: entry i goes to equipItem[i], and the
    /// entry's pos is stored as equipId for MSGEquipment. The six lock checks afterwards assume
    /// equipItem has at least six slots.
    /// </summary>
    private void SetHeroEquipItem(HeroBaseInfo info)
    {
        for (int i = 0; i < info.equipBaseInfo.Count; i++)
        {
            EquipItemData data;
            data = new EquipItemData();

            // Parts above 4 show the add marker when a gem is inlaid or a god cast is available.
            // Lower parts need both quench flags together, or a god cast.
            if (info.equipBaseInfo[i].equipData.Part > 4)
            {
                if (info.equipBaseInfo[i].gemInlayBl || info.equipBaseInfo[i].godCastBl)
                {
                    data.add = true;
                }
                else
                {
                    data.add = false;
                }
            }
            else
            {
                if ((info.equipBaseInfo[i].quenchesBl && info.equipBaseInfo[i].quenchBl) || info.equipBaseInfo[i].godCastBl)
                {
                    data.add = true;
                }
                else
                {
                    data.add = false;
                }
            }
            data.icon = DBStore.instance.getEquip(info.equipBaseInfo[i].tid).Icon;
            data.type = EquipItemSign.none;
            data.equipId = info.equipBaseInfo[i].pos;
            data.tid = info.equipBaseInfo[i].tid;
            equipItem[i].SetEquipItemInfo(data);
            
            UIEventListener.Get(equipItem[i].gameObject).onClick = MSGEquipment;
        }
        PlayerProxy proxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        // Each slot from 0 to 5 is locked while the player level is below its own equip-base
        // threshold; the config keys rise in step with the slot index.
        if (proxy.level < DBStore.instance.getEquipBase(4).Value)
        {
            equipItem[0].LockSp();
        }
        if (proxy.level < DBStore.instance.getEquipBase(5).Value)
        {
            equipItem[1].LockSp();
        }
        if (proxy.level < DBStore.instance.getEquipBase(6).Value)
        {
            equipItem[2].LockSp();
        }
        if (proxy.level < DBStore.instance.getEquipBase(7).Value)
        {
            equipItem[3].LockSp();
        }
        if (proxy.level < DBStore.instance.getEquipBase(8).Value)
        {
            equipItem[4].LockSp();
        }
        if (proxy.level < DBStore.instance.getEquipBase(9).Value)
        {
            equipItem[5].LockSp();
        }
    }

    //获取武将基础信息
    private void SetHeroBasis(Dictionary<CommonDefine.HeroProperty, int> info, HeroBaseInfo hero)
    {
        heroBasis.SetHeroBasis(info);
        Transform talentBtn = PublicFunction.GetComponentByLocalPath<Transform>(skillView.gameObject, "GameObject/TalentWnd");
        if (CommonDefine.PlayerLevelSatisfy(UpdateSytemType.UI_HERO_TALENT) && hero.heroData.Quality != 3)
        {
            talentBtn.gameObject.SetActive(true);
            skillPar.parent.transform.localPosition = new Vector3(0, -200);
        }
        else
        {
            talentBtn.gameObject.SetActive(false);
            skillPar.parent.transform.localPosition = new Vector3(0, -128);
        }
        ShowHeroTalent();
    }

    /// <summary>
    /// Handlers are rebound on every call; assigning onClick replaces the previous delegate, so
    /// handlers do not stack up.
    /// </summary>
    private void ShowHeroTalent()
    {
        UISprite UIheroTalent = PublicFunction.GetComponentByLocalPath<UISprite>(skillView.gameObject, "GameObject/TalentWnd/TalentBtn");
        UISprite UIheroAwakeUp = PublicFunction.GetComponentByLocalPath<UISprite>(skillView.gameObject, "GameObject/TalentWnd/AwakeBtn");
        UIEventListener.Get(UIheroTalent.gameObject).onClick = MSGTalent;
        UIEventListener.Get(UIheroAwakeUp.gameObject).onClick = MSGTalent;
    }

    /// <summary>
    /// Opens the talent window with a "uid_mode" string. Example: uid 1005 on TalentBtn sends
    /// "1005_1", and on AwakeBtn sends "1005_2". Any other button name does nothing.
    /// </summary>
    public void MSGTalent(GameObject go)
    {
        if (go.name == "TalentBtn")
        {
            Game.GetUIManager().OpenWnd(HeroTalentWnd.NAME, true, true, string.Format("{0}_{1}", currentID, 1), EUILayer.MaxLayer);
        }
        else if (go.name == "AwakeBtn")
        {
            Game.GetUIManager().OpenWnd(HeroTalentWnd.NAME, true, true, string.Format("{0}_{1}", currentID, 2), EUILayer.MaxLayer);
        }
    }

    //获取武将技能信息
    private void SetHeroSkill(HeroBaseInfo hero)
    {
        Hero info = DBStore.instance.getHero((int)hero.skinID);

        HeroGift heroGift = DBStore.instance.getHeroGift(info.GiftID);
        if (info == null || heroGift == null)
        {
            return;
        }
        for (int i = 0; i < skillPar.childCount; i++)
        {
            Destroy(skillPar.GetChild(i).gameObject);
        }

        if(hero.skinHeroGift != null)
        {
            ShowHeroSkill(hero);
        }
    }

    /// <summary>
    /// Stacks entries from top to bottom: the gift skill at y -354, then the normal skill, the
    /// anger skill and each gift property. Each entry sits below the previous one by that entry's
    /// high. Example: a first entry of height 80 at -354 puts the next entry at -434.
    /// </summary>
    private void ShowHeroSkill(HeroBaseInfo hero)
    {
        GameObject item = SetHeroValueSkill(0, hero.skinHeroGift.GiftSkillID, 0, -354);
        item = SetHeroValueSkill(1, hero.skinHeroGift.SkillID, item.GetComponent<UI_HeroSkill>().high, item.transform.localPosition.y);
        item = SetHeroValueSkill(2, hero.skinHeroGift.AngerSkillID, item.GetComponent<UI_HeroSkill>().high, item.transform.localPosition.y);
        // Gift properties take slots 3 onward, so the list index is i - 3.
        for (int i = 3; i < (hero.skinHeroGift.GiftPropId.Count + 3); i++)
        {
            item = SetHeroValueSkill(i, hero, hero.skinHeroGift.GiftPropId[i - 3], item.GetComponent<UI_HeroSkill>().high, item.transform.localPosition.y);
        }
    }

    /// <summary>
    /// Clones the skill template under skillPar at y = pos - h and fills it as a gift property
    /// whose display depends on the hero's grade.
    /// </summary>
    private GameObject SetHeroValueSkill(int i, HeroBaseInfo hero, int id, int h, float pos)
    {
        GameObject prefab = Instantiate(skill.gameObject) as GameObject;
        prefab.transform.parent = skillPar;
        prefab.transform.localScale = Vector3.one;
        prefab.transform.localPosition = new Vector3(0, pos - h, 0);
        prefab.GetComponent<UI_HeroSkill>().SetHeroGiftProp(id, (int)hero.grade);
        prefab.gameObject.SetActive(true);
        return prefab;
    }

    /// <summary>
    /// Same layout as the other overload, but fills the clone with a skill ID instead.
    /// </summary>
    private GameObject SetHeroValueSkill(int i, int skillID, int h, float pos)
    {
        GameObject prefab = Instantiate(skill.gameObject) as GameObject;
        prefab.transform.parent = skillPar;
        prefab.transform.localScale = Vector3.one;

        prefab.transform.localPosition = new Vector3(0, pos - h, 0);
        prefab.GetComponent<UI_HeroSkill>().SetHeroSkillInfo(skillID);
        prefab.gameObject.SetActive(true);
        return prefab;
    }

    /// <summary>
    /// Builds display data for a skill. An id of 0 returns empty data. The consume text is filled
    /// only when TouchValue is non-zero, and the name is colored by the skill's color.
    /// </summary>
    private ShowSkillData SetHeroSkillData(int id)
    {
        ShowSkillData data;
        data = new ShowSkillData();
        if (id != 0)
        {
            Skill info = DBStore.instance.getSkill(id);
            if (info.TouchValue != 0)
            {
                data.consume = Game.GetLanguageByKey("HeroUI000021") + info.TouchValue.ToString();
            }
            else
            {
                data.consume = string.Empty;
            }
            data.tips = info.DescType;
            data.details = info.BriefDescID;
            data.tipsValue = info.DescID;
            data.icon = info.Icon;
            data.name = CommonDefine.SkillColor(info.SkillColor, Game.GetLanguageByKey(info.NameID));
            data.tid = id;
        }
        else
        {

        }
        return data;
    }

    //获取武将升级信息
    private void HeroUpgrade(HeroBaseInfo info)
    {
        HeroUpgradeData data;
        data = new HeroUpgradeData();

        Hero hero = DBStore.instance.getHero((int)info.tid);
        HeroGift heroGift = DBStore.instance.getHeroGift((int)info.skin_Gift_ID);
        Dictionary<int, HeroBase> heroBaseData = DBStore.instance.HeroBaseDic();

        Dictionary<CommonDefine.HeroProperty, int> property = new Dictionary<CommonDefine.HeroProperty, int>();
        Dictionary<CommonDefine.HeroProperty, int> add = new Dictionary<CommonDefine.HeroProperty, int>();

        property = CommonDefine.CalculateHeroBasisData(info.skinID, info.heroLevel + 1, heroGift, info.serverInfo.umapSkillLevel, (int)info.grade, info.Star);
        add = info.CalculateHeroAllProperty(property, info.equipmentProperty, info.mountProperty, info.guildFlagProperty, info.artifactProperty);

        data.hp = info.allProperty[CommonDefine.HeroProperty.HP];
        data.addHp = add[CommonDefine.HeroProperty.HP];
        data.atk = info.allProperty[CommonDefine.HeroProperty.Atk];
        data.addAtk = add[CommonDefine.HeroProperty.Atk];
        data.def = info.allProperty[CommonDefine.HeroProperty.DEF];
        data.addDef = add[CommonDefine.HeroProperty.DEF];
        data.matk = info.allProperty[CommonDefine.HeroProperty.Matk];
        data.addMatk = add[CommonDefine.HeroProperty.Matk];
        data.mdef = info.allProperty[CommonDefine.HeroProperty.MDEF];
        data.addMdef = add[CommonDefine.HeroProperty.MDEF];
        data.lv = info.heroLevel;
        PlayerProxy player = (PlayerProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        data.maxLv = player.level;
        data.uid = info.heroUid;
        // Number of items needed to reach the next level, rounded up. Example: 250 missing
        // experience with a role-base divisor of 100 gives 2.5, shown as 3.
        data.needExp = (int)System.Math.Ceiling((float)info.curLevelExpDiff / float.Parse(DBStore.instance.getRoleBase(62).Value));

        data.maxExp = player.soul;

        heroUpgrade.SetHeroUpgradeInfo(data);
    }

    /// <summary>
    /// Fills the breakthrough panel with the current grade, grade + 1 as the preview, and the base
    /// stats. When the gift has no next ID, the added stats and skill fields keep their default
    /// values.
    /// </summary>
    private void HeroExceed(HeroBaseInfo info)
    {
        heroExceedData data;
        data = new heroExceedData();

        data.grade = (int)info.grade;
        data.addGrade = (int)info.grade + 1;

        HeroGift heroGift = DBStore.instance.getHeroGift((int)info.skin_Gift_ID);

        data.hpBase = info.allProperty[CommonDefine.HeroProperty.HpBase];
        data.patkBase = info.allProperty[CommonDefine.HeroProperty.PatkBase];
        data.pdefBase = info.allProperty[CommonDefine.HeroProperty.PdefBase];
        data.matkBase = info.allProperty[CommonDefine.HeroProperty.MatkBase];
        data.mdefBase = info.allProperty[CommonDefine.HeroProperty.MdefBase];
        data.star = info.Star;
        if (heroGift.NextID != 0)
        {
            HeroGift gift = DBStore.instance.getHeroGift(heroGift.NextID);

            // Each added stat is the next gift's base value times its own hero-base multiplier,
            // truncated to an int.
            data.addHpBase = (int)(gift.HpBase * DBStore.instance.getHeroBase(1).Value);
            data.addPatkBase = (int)(gift.PatkBase * DBStore.instance.getHeroBase(2).Value);
            data.addPdefBase = (int)(gift.PdefBase * DBStore.instance.getHeroBase(3).Value);
            data.addMatkBase = (int)(gift.MatkBase * DBStore.instance.getHeroBase(4).Value);
            data.addMdefBase = (int)(gift.MdefBase * DBStore.instance.getHeroBase(5).Value);


            // The changed skill shown is the first difference found, checked in the order gift
            // skill, anger skill, normal skill. If none differ, the gift skill pair is shown.
            if (heroGift.GiftSkillID != gift.GiftSkillID)
            {
                data.liftSkill = gift.GiftSkillID;
                data.rawSkill = heroGift.GiftSkillID;
            }
            else if (heroGift.AngerSkillID != gift.AngerSkillID)
            {
                data.liftSkill = gift.AngerSkillID;
                data.rawSkill = heroGift.AngerSkillID;
            }
            else if (heroGift.SkillID != gift.SkillID)
            {
                data.liftSkill = gift.SkillID;
                data.rawSkill = heroGift.SkillID;
            }
            else
            {
                data.liftSkill = gift.GiftSkillID;
                data.rawSkill = heroGift.GiftSkillID;
            }
        }
        data.astrictLv = Game.GetLanguageByKeyValue("BreakupUI000003", heroGift.GiftLvLimit, (int)info.grade + 1);
        data.lv = info.heroLevel;
        data.giftID = heroGift.GiftID;
        data.uid = info.heroUid;

        heroExceed.SetHeroExceedInfo(data);
        heroExceed.SetHeroStar(info);
    }

    //for refreshing
    public void RefreshHeroAttribute(Dictionary<ulong, HeroBaseInfo> infos, int typebtn,bool refreshBl=false)
    {
        type = HeroType.Detailed;
        List<HeroBaseInfo> info = new List<HeroBaseInfo>();
        wrapContent.RefreshList();

        Transform tran = wrapContent.GetComponent<Transform>();
        SelectType((HeroType)typebtn);
        SelectHero(currentIndex, refreshBl);
    }

    //for refreshing
    public void RefreshHeroAttrubuteWnd()
    {
        wrapContent.RefreshList();
        SelectType(type);
        RefreshHero(currentIndex, true);
    }

    /// <summary>
    /// Same refresh as RefreshHeroAttrubuteWnd, then redraws the artifact icon at the given
    /// position.
    /// </summary>
    public void RefreshHeroArtifactItem(int pos)
    {
        wrapContent.RefreshList();
        SelectType(type);
        RefreshHero(currentIndex, true);
        heroArtifactWnd.RefreshIcon(pos);
    }

    //显示节点点击事件
    private void AddEventListener()
    {
        UIEventListener.Get(detailsBtn).onClick = Details;
        UIEventListener.Get(artifactBtn).onClick = Artifact;
        UIEventListener.Get(exceedBtn).onClick = Exceed;
        UIEventListener.Get(heroJobTipsBtn).onClick = MSGShowHeroJobTipsWnd;
        UIEventListener.Get(heroDetailedBtn).onClick = MSGShowHeroDetailedWnd;
    }

    /// <summary>
    /// Shows the job tips for the selected hero's job.
    /// </summary>
    private void MSGShowHeroJobTipsWnd(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        heroJobTipsWnd.SetJobTips(sortHeroList[currentIndex].heroData.Job);
    }

    private void MSGShowHeroDetailedWnd(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        Game.GetUIManager().OpenWnd(HeroDetailedWnd.NAME, true, false, (int)sortHeroList[currentIndex].tid, EUILayer.MaxLayer);
    }

    //布阵
    private void MSGEmbattle(GameObject go)
    {
        Game.GetUIManager().CloseWnd(HeroSceneWnd.NAME, false);
        EmbattleProxy.mEmbattleType = EmbattleProxy.EmbattleType.kMainFormId;
        EmbattleSceneWnd.OpenEmbattleData openData = new EmbattleSceneWnd.OpenEmbattleData();
        openData.embattleType = EmbattleProxy.EmbattleType.kMainFormId;
        Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, openData, EUILayer.MaxLayer);
    }

    //武将装备界面
    private void MSGEquipment(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);

        Game.GetUIManager().HeroId = sortHeroList[currentIndex].heroUid;
        Game.GetUIManager().equipId = go.GetComponent<UI_EquipItem>().equipId;
        Game.GetUIManager().CloseWnd(HeroSceneWnd.NAME, false);
        Game.GetUIManager().OpenWnd(EquipmentWnd.NAME, true, true, null, EUILayer.MaxLayer);
    }

    private void Details(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        SelectType(HeroType.Detailed);
    }

    private void Artifact(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        SelectType(HeroType.Artifact);
    }

    /// <summary>
    /// Leaders cannot use the upgrade tab: an error key is shown and the view falls back to
    /// Detailed with the upgrade menu closed.
    /// </summary>
    public void Upgrade(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);

        if (sortHeroList[currentIndex].is_leader)
        {
            err.ShowErr("UpgradeEro000001");
            SelectType(HeroType.Detailed);
            CloseUpgrade();
        }
        else
        {
            SelectType(HeroType.Upgrade);
            OpenUpgrade();
        }
    }

    private void Exceed(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        SelectType(HeroType.Exceed);
    }

    /// <summary>
    /// Switches the visible tab and records it in type. Soul is redirected to Exceed when the hero
    /// is below its max star or has Quality 3; for example, Star 4 with MaxStar 5 goes to Exceed.
    /// The active tab uses the Tab1 sprite and a dark label, and the others use Tab2 with white.
    /// Every case except Detailed reads sortHeroList[currentIndex], so the list must not be empty.
    /// </summary>
    public void SelectType(HeroType sum)
    {
        if (sum == HeroType.Soul)
        {
            if (sortHeroList[currentIndex].Star < sortHeroList[currentIndex].heroData.MaxStar)
            {
                sum = HeroType.Exceed;
            }
            else if (sortHeroList[currentIndex].heroData.Quality == 3)
            {
                sum = HeroType.Exceed;
            }
        }

        type = sum;
        switch (sum)
        {
            case HeroType.Detailed:
                close.SetActive(true);
                heroTypeBtn.gameObject.SetActive(true);
                heroDetailWnd.SetActive(true);
                heroSoulWnd.gameObject.SetActive(false);
                detailsBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab1";
                artifactBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab2";
                exceedBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab2";
                detailsBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(82, 56, 41, 255);
                artifactBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(255, 255, 255, 255);
                exceedBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(255, 255, 255, 255);
                details.SetActive(true);
                upgrade.SetActive(false);
                exceed.SetActive(false);
                artifactWnd.SetActive(false);
                // Detailed resets the skill view to the top; the other tabs reset
                // detailsScrollView instead.
                skillView.SetDragAmount(0, 0, false);
                break;
            case HeroType.Upgrade:
                close.SetActive(true);
                heroTypeBtn.gameObject.SetActive(true);
                heroDetailWnd.SetActive(true);
                heroSoulWnd.gameObject.SetActive(false);
                detailsScrollView.SetDragAmount(0, 0, false);
                // A leader on the Upgrade tab is shown the details panel, while type still records
                // Upgrade.
                if (!sortHeroList[currentIndex].is_leader)
                {
                    detailsBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab2";
                    upgradeBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab1";
                    exceedBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab2";
                    detailsBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(255, 255, 255, 255);
                    upgradeBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(79, 57, 44, 255);
                    exceedBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(255, 255, 255, 255);
                    upgradeBtn.gameObject.SetActive(upgradeBtn.GetComponent<UI_TypeBtn>().bl);
                    if (upgradeBtn.GetComponent<UI_TypeBtn>().bl)
                    {
                        OpenUpgrade();
                    }
                    else
                    {
                        CloseUpgrade();
                    }
                    details.SetActive(false);
                    upgrade.SetActive(true);
                    exceed.SetActive(false);
                    artifactWnd.SetActive(false);
                }
                else
                {
                    detailsBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab1";
                    upgradeBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab2";
                    exceedBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab2";
                    detailsBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(79, 57, 44, 255);
                    upgradeBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(255, 255, 255, 255);
                    exceedBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(255, 255, 255, 255);
                    CloseUpgrade();
                    details.SetActive(true);
                    upgrade.SetActive(false);
                    exceed.SetActive(false);
                    artifactWnd.SetActive(false);
                }
                break;
            case HeroType.Exceed:
                close.SetActive(true);
                heroTypeBtn.gameObject.SetActive(true);
                heroDetailWnd.SetActive(true);
                heroSoulWnd.gameObject.SetActive(false);
                detailsScrollView.SetDragAmount(0, 0, false);
                detailsBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab2";
                artifactBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab2";
                exceedBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab1";
                detailsBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(255, 255, 255, 255);
                artifactBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(255, 255, 255, 255);
                exceedBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(79, 57, 44, 255);
                details.SetActive(false);
                upgrade.SetActive(false);
                exceed.SetActive(true);
                artifactWnd.SetActive(false);
                break;
            // The soul view replaces the whole detail area, so the close button and the tab strip
            // are hidden along with the panels.
            case HeroType.Soul:
                close.SetActive(false);
                details.SetActive(false);
                upgrade.SetActive(false);
                exceed.SetActive(false);
                artifactWnd.SetActive(false);
                heroTypeBtn.gameObject.SetActive(false);
                heroDetailWnd.SetActive(false);
                heroSoulWnd.gameObject.SetActive(true);
                heroSoulWnd.InitHeroSoul(sortHeroList[currentIndex].tid);
                break;
            case HeroType.Artifact:
                close.SetActive(true);
                heroTypeBtn.gameObject.SetActive(true);
                heroDetailWnd.SetActive(true);
                heroSoulWnd.gameObject.SetActive(false);
                artifactWnd.SetActive(true);
                detailsScrollView.SetDragAmount(0, 0, false);
                detailsBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab2";
                exceedBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab2";
                artifactBtn.GetComponent<UI_TypeBtn>().bg.spriteName = "SG_UI_BARMY_Tab1";
                detailsBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(255, 255, 255, 255);
                exceedBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(255, 255, 255, 255);
                artifactBtn.GetComponent<UI_TypeBtn>().lb.color = new Color32(79, 57, 44, 255);
                heroArtifactWnd.Init(sortHeroList[currentIndex]);
                details.SetActive(false);
                upgrade.SetActive(false);
                exceed.SetActive(false);
                break;
        }
    }

    //关闭升级菜单
    private void CloseUpgrade()
    {
        artifactBtn.gameObject.SetActive(false);
        exceedBtn.gameObject.SetActive(exceedBtn.GetComponent<UI_TypeBtn>().bl);
        exceedBtn.transform.localPosition = new Vector3(113, 263, 0);

    }

    //打开升级菜单
    private void OpenUpgrade()
    {
        artifactBtn.gameObject.SetActive(artifactBtn.GetComponent<UI_TypeBtn>().bl);
        exceedBtn.gameObject.SetActive(exceedBtn.GetComponent<UI_TypeBtn>().bl);
        exceedBtn.transform.localPosition = new Vector3(230, 263, 0);
    }

    //关闭突破菜单
    private void CloseExceed()
    {
        exceedBtn.gameObject.SetActive(false);
    }

    //打开突破菜单
    private void OpenExceed()
    {
        exceedBtn.gameObject.SetActive(false);
    }

    private void CloseArtifact()
    {
        artifactBtn.SetActive(false);
    }

    /// <summary>
    /// The button appears only when the global artifact feature flag is on.
    /// </summary>
    private void OpenArtifact()
    {
        if (Game.Instance().openHeroArtifact)
        {
            artifactBtn.SetActive(true);
        }
    }

    private void CloseHeroUpgrade()
    {
        upgradeBtn.gameObject.SetActive(false);
    }

    private void OpenHeroUpgrade()
    {
        upgradeBtn.gameObject.SetActive(true);
    }

    /// <summary>
    /// Redraws the selected hero after a skin change. The header's fight value is reset to 0 before
    /// SelectHero, and the skin list is rebuilt around the hero's current skin.
    /// </summary>
    public void RefreshHeroSkin()
    {
        SelectHero(currentIndex);
        wrapContent.RefreshList();
        currentHeroInfo.fight = 0;
        detailsScrollView.SetDragAmount(0, 0, false);
        SelectHeroSkinList((int)currentID, (int)sortHeroList[currentIndex].skinID);
    }

    /// <summary>
    /// Selects the clicked hero. The index comes from the name of the icon's parent, which
    /// InitHeroData set. Clicking the hero already selected does nothing.
    /// </summary>
    void MSGHeroItem(GameObject go)
    {
        int i = int.Parse(go.transform.parent.gameObject.name);
        if (i != currentIndex)
        {
            currentIndex = i;
            currentID = sortHeroList[currentIndex].heroUid;
            currentHeroInfo.fight = 0;
            SelectHero(currentIndex);
            wrapContent.RefreshList();
            detailsScrollView.SetDragAmount(0, 0, false);
            SelectHeroSkinList((int)currentID, (int)sortHeroList[currentIndex].skinID);
        }
    }

    #region 皮肤表
    public GameObject heroSkinPar;
    public GameObject heroMainPar;
    public GameObject skinBtn;
    public PUIWrapContent skinWrapContent;

    /// <summary>
    /// Skin choices for the selected hero. The first entry is always the hero ID passed in,
    /// followed by each distinct skin hero ID from the skin table.
    /// </summary>
    List<int> skinHeroList = new List<int>();

    private int clickId;
    /// <summary>
    /// Skin the hero was wearing when the list was built. The close handler compares it with skinID
    /// to decide whether a wear request is needed.
    /// </summary>
    private int cSkinID;
    /// <summary>
    /// Skin currently previewed in the skin panel.
    /// </summary>
    private int skinID;

    /// <summary>
    /// Rebuilds the skin choices and resets both the worn and previewed skin. The skin button
    /// appears only when at least one alternate skin exists, and it requests the hero's fashion
    /// info from the server.
    /// </summary>
    private void SelectHeroSkinList(int heroID, int skinID)
    {
        cSkinID = skinID;
        this.skinID = skinID;
        skinHeroList = new List<int>();
        skinHeroList.Add(heroID);
        foreach (var hs in DBStore.instance.HeroSkinDic())
        {
            if (hs.Value.HeroID == heroID && !skinHeroList.Contains(hs.Value.SkinHeroID))
            {
                skinHeroList.Add(hs.Value.SkinHeroID);
            }
        }

        if (skinHeroList.Count > 1)
        {
            skinBtn.SetActive(true);
            UIEventListener.Get(skinBtn).onClick = (go) =>
            {
                //发请求
                HeroProxy.SendReqHeroFashionInfo((uint)currentID);
            };
        }
        else
        {
            skinBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Swaps the main panel for the skin panel, starts the skin list at its first item, and
    /// previews the skin being worn.
    /// </summary>
    public void ShowSkinHero()
    {
        heroMainPar.SetActive(false);
        heroSkinPar.SetActive(true);
        skinWrapContent.maxNum = skinHeroList.Count;
        skinWrapContent.first = 0;
        skinWrapContent.updateItemCallback = InitHeroSkinData;
        skinWrapContent.Reset(false);

        GameObject cloTransform = PublicFunction.GetComponentByLocalPath<Transform>(heroSkinPar, "CloseBtn").gameObject;
        UIEventListener.Get(cloTransform).onClick = (go) =>
        {
            heroMainPar.SetActive(true);
            heroSkinPar.SetActive(false);

            HeroProxy hp = (HeroProxy)Facade.Instance.RetrieveProxy(HeroProxy.NAME);
            NGAckFashionBuyInfo fbi = hp.FashionBuyInfo;
            // Previewing the entry equal to the hero's own ID sends a wear request only if the
            // worn skin differs; otherwise the screen is just redrawn.
            if (skinID == (int)currentID)
            {
                if (skinID != cSkinID)
                {
                    HeroProxy.SendReqWearHeroFashion((uint)currentID, (uint)skinID);
                }
                else
                {
                    RefreshHeroSkin();
                }
            }
            else if (fbi.vecFashionHas.Count > 0)
            {
                // Each owned entry is checked in turn. A match with a changed preview sends a wear
                // request, and every other entry calls RefreshHeroSkin, so the redraw can run once
                // per entry.
                for (int i = 0; i < fbi.vecFashionHas.Count; i++)
                {
                    if (skinID != cSkinID)
                    {
                        if (fbi.vecFashionHas[i].dwFashionId == skinID)
                        {
                            HeroProxy.SendReqWearHeroFashion((uint)currentID, (uint)skinID);
                        }
                        else
                        {
                            RefreshHeroSkin();
                        }
                    }
                    else
                    {
                        RefreshHeroSkin();
                    }
                }
            }
            else
            {
                RefreshHeroSkin();
            }
        };
        MSGHeroSkin(skinID);
    }

    /// <summary>
    /// Refreshes the skin list and the buy button, for example after ownership changes, then posts
    /// a notification with localized text.
    /// </summary>
    public void RefreshSkinHero()
    {
        skinWrapContent.RefreshList();
        HeroProxy p = (HeroProxy)Facade.Instance.RetrieveProxy(HeroProxy.NAME);
        NGAckFashionBuyInfo fbi = p.FashionBuyInfo;

        bool bl = false;
        GameObject buy = PublicFunction.GetComponentByLocalPath<Transform>(heroSkinPar, "BuyBtn").gameObject;
        for (int i = 0; i < fbi.vecFashionHas.Count; i++)
        {
            if (fbi.vecFashionHas[i].dwFashionId == skinID)
            {
                bl = true;
            }
        }
        // The hero's own entry counts as owned, so it never shows a buy button.
        if (skinID == (int)currentID)
        {
            bl = true;
        }
        if (bl)
        {
            buy.SetActive(false);
        }
        else
        {
            UILabel num = PublicFunction.GetComponentByLocalPath<UILabel>(buy, "Sum");
            // If no fashion entry matches the skin, hfi keeps its default value and the buy click
            // sends that default key.
            sHeroFashionInfo hfi = new sHeroFashionInfo();
            for (int i = 0; i < fbi.vecHeroFashionInfo.Count; i++)
            {
                if (fbi.vecHeroFashionInfo[i].dwFashionHeroId == skinID)
                {
                    hfi = fbi.vecHeroFashionInfo[i];
                    if (fbi.vecHeroFashionInfo[i].vecCost.Count > 0)
                    {
                        // The price is the count of the first cost entry, or 0 when there is none;
                        // "[b]" is NGUI bold markup.
                        num.text = string.Format("[b]{0}", fbi.vecHeroFashionInfo[i].vecCost[0].count);
                    }
                    else
                    {
                        num.text = string.Format("[b]{0}", 0);
                    }
                }
            }
            UIEventListener.Get(buy).onClick = (go) =>
            {
                HeroProxy.SendReqBuyHeroFashion((uint)currentID, hfi.dwPrimaryKey);
            };
            buy.SetActive(true);
        }
        ((INotifier)Facade.Instance).SendNotification(1114117, Game.GetLanguageByKey("HeroUI000086"));
    }

    /// <summary>
    /// Previews a skin: sets skinID, shows its name and model, and sets up the buy button as
    /// RefreshSkinHero does. Refreshing the skin list at the end moves the checked frame to the new
    /// preview.
    /// </summary>
    private void MSGHeroSkin(int skinID)
    {
        this.skinID = skinID;
        Hero hero = DBStore.instance.getHero(skinID);
        UILabel name = PublicFunction.GetComponentByLocalPath<UILabel>(heroSkinPar, "Name/Label");
        name.text = Game.GetLanguageByKey(hero.NameID);
        HeroProxy hp = (HeroProxy)Facade.Instance.RetrieveProxy(HeroProxy.NAME);
        HeroBaseInfo info = hp.getHeroBaseInfo(currentID);
        NGAckFashionBuyInfo fbi = hp.FashionBuyInfo;

        bool bl = false;
        GameObject buy = PublicFunction.GetComponentByLocalPath<Transform>(heroSkinPar, "BuyBtn").gameObject;
        currentHeroInfo.ShowSkinModel(skinID);
        for (int i = 0; i < fbi.vecFashionHas.Count; i++)
        {
            if (fbi.vecFashionHas[i].dwFashionId == skinID)
            {
                bl = true;
            }
        }
        if (skinID == (int)currentID)
        {
            bl = true;
        }
        if (bl)
        {
            buy.SetActive(false);
        }
        else
        {
            UILabel num = PublicFunction.GetComponentByLocalPath<UILabel>(buy, "Sum");
            sHeroFashionInfo hfi = new sHeroFashionInfo();
            for (int i = 0; i < fbi.vecHeroFashionInfo.Count; i++)
            {
                if (fbi.vecHeroFashionInfo[i].dwFashionHeroId == skinID)
                {
                    hfi = fbi.vecHeroFashionInfo[i];
                    if (fbi.vecHeroFashionInfo[i].vecCost.Count > 0)
                    {
                        num.text = string.Format("[b]{0}", fbi.vecHeroFashionInfo[i].vecCost[0].count);
                    }
                    else
                    {
                        num.text = string.Format("[b]{0}", 0);
                    }
                }
            }
            UIEventListener.Get(buy).onClick = (go) =>
            {
                HeroProxy.SendReqBuyHeroFashion((uint)currentID, hfi.dwPrimaryKey);
            };
            buy.SetActive(true);
        }
        skinWrapContent.RefreshList();
    }

    /// <summary>
    /// Wrap list callback for one skin slot. It reuses a BtnIcon child as InitHeroData does, draws
    /// the icon at 0.8 scale, and checks the slot that matches the preview.
    /// </summary>
    private void InitHeroSkinData(GameObject item, int index)
    {
        item.name = index.ToString();
        Transform btnTran = item.GetComponent<Transform>();
        GameObject heroIcon = null;
        bool bl = false;
        int itemSkinID = skinHeroList[index];
        Hero hero = DBStore.instance.getHero(itemSkinID);
        for (int i = 0; i < btnTran.childCount; i++)
        {
            GameObject child = btnTran.GetChild(i).gameObject;
            if (child.name == "BtnIcon")
            {
                heroIcon = Game.GetResourceManager().GetIconByKey(child, hero.HeroID, IconType.HeroIcon, 10, IconSize.Thick);
                bl = true;
            }
        }
        if (!bl)
        {
            heroIcon = Game.GetResourceManager().GetIconByKey(heroIcon, hero.HeroID, IconType.HeroIcon, 10, IconSize.Thick);
        }
        heroIcon.GetComponent<UIIconManager>().SetPlayerIcon(hero.HeroID, CampProxy.mLastSelfRank);
        heroIcon.transform.parent = item.transform;
        heroIcon.transform.localPosition = Vector3.zero;
        heroIcon.name = "BtnIcon";
        heroIcon.transform.localScale = Vector3.one * 0.8f;
        if (itemSkinID == skinID)
        {
            heroIcon.GetComponent<UIIconManager>().ShowCheckedFrame(true);
        }
        else
        {
            heroIcon.GetComponent<UIIconManager>().ShowCheckedFrame(false);
        }
        // The lambda keeps this call's index, but it reads skinHeroList when clicked, so it uses
        // whatever list is current at that moment.
        UIEventListener.Get(heroIcon).onClick = (go) =>
        {
            MSGHeroSkin(skinHeroList[index]);
        };
    }
    #endregion
    /// <summary>
    /// Places the main panel at x = sum. The next two helpers do the same for the detail panel and
    /// the tab strip.
    /// </summary>
    private void MoveHeroMainWnd(float sum)
    {
        heroMainWnd.transform.localPosition = new Vector3(sum, 0, 0);
    }
    private void MoveHeroDetailWmd(float sum)
    {
        heroDetailWnd.transform.localPosition = new Vector3(sum, 0, 0);
    }
    private void MoveHeroTypeBtn(float sum)
    {
        heroTypeBtn.transform.localPosition = new Vector3(sum, 0, 0);
    }
    /// <summary>
    /// Shifts the 3D camera viewport to start at x = sum while keeping full width and height.
    /// </summary>
    private void MoveCamera(float sum)
    {
        camera3D.camera.rect = new Rect(sum, 0, 1, 1);
    }
    /// <summary>
    /// Hides the detail panel and re-enables the tab colliders that ClickHeroDetailWnd turns off.
    /// </summary>
    private void CloseHeroDetailWnd()
    {
        heroDetailWnd.SetActive(false);
        OpenHeroDetailWndBox();
    }
    private void OpenHeroDetailWndBox()
    {
        detailsBtn.GetComponent<BoxCollider>().enabled = true;
        upgradeBtn.GetComponent<BoxCollider>().enabled = true;
        exceedBtn.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Disables the colliders on the details, upgrade and exceed tabs so they ignore clicks until
    /// OpenHeroDetailWndBox turns them back on.
    /// </summary>
    private void ClickHeroDetailWnd()
    {
        detailsBtn.GetComponent<BoxCollider>().enabled = false;
        upgradeBtn.GetComponent<BoxCollider>().enabled = false;
        exceedBtn.GetComponent<BoxCollider>().enabled = false;
    }

}
