/*
 * Full hero upgrade window. Init copies the player's heroes from HeroProxy, sorts them, drops the
 * leader and finds the hero whose skinID matches the passed ID. It then fills a wrapped icon grid
 * and selects that hero. SelectHero is the central step: it stores heroIndex and heroInfo and
 * redraws the name, current and next-level stats, soul cost, stars, level and large icon. Clicking
 * a grid icon reads the list index stored on the item and reselects. The level-up buttons act on
 * the selected heroInfo, turning its missing experience into a soul cost through role-base entry
 * 62.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

public class UI_HeroUpgradeWnd : MonoBehaviour {

    public PUIWrapContent wrap;

    public UILabel name;

    GameObject curSelectItemObj;

    public UILabel level;

    public UILabel[] property;

    public UISprite[] starS;

    public UILabel consumeLabel;

    public GameObject autoUpgradeBtn;

    public GameObject upgradeBtn;

    public GameObject iconPar;

    public GameObject close;

    ulong heroID;

    /// <summary>
    /// This is a position in allHeroList, not a hero ID. InitHeroIcon also reads it to decide which
    /// grid item gets the check frame.
    /// </summary>
    int heroIndex;

    HeroBaseInfo heroInfo;

    int num;

    int EachTypeNum;   //每种类型武将多少
    int EachTypeSpacing;    //每种类型武将间隔多少

    List<HeroBaseInfo> allHeroList = new List<HeroBaseInfo>();  　　//全部武将
    void Start ()
    {
        UIEventListener.Get(autoUpgradeBtn).onClick = HeroLevelUpMax;
        UIEventListener.Get(upgradeBtn).onClick = HeroLevelUp;
        UIEventListener.Get(close).onClick = MSGClose;
	}
	
	void Update () {
	
	}

    /// <summary>
    /// Refresh does not rebuild allHeroList. It redraws the grid and reselects the stored index
    /// among the HeroBaseInfo objects already in the list.
    /// </summary>
    public void Refresh()
    {
        wrap.RefreshList();
        SelectHero(heroIndex);
    }

    public void Init(int heroID)
    {

        HeroProxy h = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        
        //把Dictionary里所有武将的值赋值给List,并按序号排序
        allHeroList = new List<HeroBaseInfo>(h.heroBaseInfo.Values);
        // The list is sorted before the leader is removed, so every index used later refers to the
        // list without the leader.
        allHeroList.Sort(CommonDefine.SortHeroList);

        //移除主角
        for (int i = allHeroList.Count - 1; i >= 0; i--)
        {
            if (allHeroList[i].is_leader)
            {
                allHeroList.Remove(allHeroList[i]);
            }
        }

        //获取选定武将id和index     
        for (int i = 0; i < allHeroList.Count; ++i)
        {
            if (allHeroList[i].skinID==heroID)
            {
                heroIndex = i;
                heroInfo = allHeroList[i];
            }
        }

        ShowHeroIconWrap();

        SelectHero(heroIndex);
    }
    //初始化头像列表（只能显示头像）
    void ShowHeroIconWrap()
    {
        num = allHeroList.Count;

        EachTypeNum = wrap.EachPageNum;
        EachTypeSpacing = wrap.EachPageSpacing;

        //当前武将是第几排
        int row = 0;
        // Near the end of the list the start row is pulled back. For example, with 30 heroes, 5
        // per row and heroIndex 27, row is 5, which is greater than 30/5-4=2, so row becomes
        // 30/5-5=1.
        row = heroIndex / EachTypeNum;
        if(row > num / EachTypeNum - 4)
        {
            row = num / EachTypeNum - 5;
        }

        // MSGHeroIcon is the click handler and InitHeroIcon fills each item as the wrap shows it.
        // The computed row is passed as the starting position.
        PublicFunction.SetPUIWrapContent(wrap, false, allHeroList.Count, 4, MSGHeroIcon, InitHeroIcon, row);
    }
    /// <summary>
    /// Called for each grid item with its index in allHeroList. It reuses a child named "BtnIcon"
    /// under the item's Heroicon if one exists, otherwise it creates a new icon. Its collider is
    /// disabled so the icon itself takes no clicks.
    /// </summary>
    void InitHeroIcon(GameObject item, int index)
    {
        UI_FragmentHeroItem hero = PublicFunction.GetComponentByLocalPath<UI_FragmentHeroItem>(item, "Icon");
        hero.heroIcon = true;

        GameObject go = null;
        bool bl = false;

            HeroBaseInfo h = new HeroBaseInfo();
            h = allHeroList[index];
            Transform par = hero.Heroicon;
            for (int j = 0;j < par.childCount;j ++)
            {
                GameObject obj = par.GetChild(j).gameObject;
                if (obj.name == "BtnIcon")
                {
                    go = Game.GetResourceManager().GetIconByKey(obj, (int)h.skinID, IconType.HeroIcon, IconBgType.Level, IconSize.Thick);
                    bl = true;
                    go.GetComponent<BoxCollider>().enabled = false;
                }
            }
            // No reusable child was found. Here go is still null, so GetIconByKey is given null.
            if (!bl)
            {
                go = Game.GetResourceManager().GetIconByKey(go, (int)h.skinID, IconType.HeroIcon, IconBgType.Level, IconSize.Thick);
                go.GetComponent<BoxCollider>().enabled = false;
            }
        var tween = go.GetComponent<UIIconManager>().icon.GetComponent<TweenColor>();
        if (tween != null)
        {
            Destroy(tween);
        }
            go.transform.parent = hero.Heroicon.transform;
            go.transform.localPosition = Vector3.zero;
            go.name = "BtnIcon";
            go.transform.localScale = Vector3.one;
            UIIconManager ui = go.GetComponent<UIIconManager>();

        // The icon is grayed here and ungrayed further down, so it ends up not gray.
        ui.IconGray(true);
        ui.SetIconJob(h.heroData.Job);
            ui.SetStar(h.Star);

            hero.hData = h;
        ui.SetNewHeroLv(h.heroLevel);
        ui.SetNewHeroQuantity((int)h.grade);
            ui.ShowIfBattle(false);
            ui.IconGray(false);
            ui.SetPlayerIcon((int)h.skinID, CampProxy.mLastSelfRank);

        hero.sumSlider.gameObject.SetActive(false);
        hero.sum.gameObject.SetActive(false);
            hero.uid = (int)h.heroUid;
        hero.nameSp.color = Color.white;
        ui.ActiveIconName(true);
        hero.nameLabel.gameObject.SetActive(false);
        ui.SetIconName(string.Format("[b][b49973]{0}[-][-]", Game.GetLanguageByKey(SanGuo.DB.DBStore.instance.getHero((int)h.skinID).NameID)));
        hero.nameSp.spriteName = "SG_UI_BGeneral_ZJBar";
        hero.Heroicon.localPosition = new Vector3(0, 3, 0);
        ui.IconBg.gameObject.SetActive(false);
        hero.nameSp.MakePixelPerfect();

        // The item's parent is rescaled to 0.8 on every fill, which keeps the scale fixed no
        // matter how often items are reused.
        item.transform.parent.transform.localScale = Vector3.one * 0.8f;
        item.gameObject.SetActive(true);
        // The index is stored as the item label's text. MSGHeroIcon parses it back, which is how a
        // click maps to a list position.
        item.GetComponent<UILabel>().text = index.ToString();

        // Grid items are recycled, so curSelectItemObj ends up as whichever item last drew the
        // selected index. ShowLevelUpAnim plays its effect on that item.
        if(heroIndex == index)
        {
            ui.ShowCheckedFrame(true);
            ui.checkedFrame.transform.localScale = Vector3.one * 1.1f;

            curSelectItemObj = item;
        }
        else
        {
            ui.ShowCheckedFrame(false);
        }
    }

    /// <summary>
    /// Plays the sprite effect at "Effect/Sprite" on the selected grid item. A missing item or
    /// effect is ignored, and an effect that is already playing is not restarted.
    /// </summary>
    public void ShowLevelUpAnim()
    {
        if (curSelectItemObj != null)
        {
            UISpriteAnimation anim = PublicFunction.GetComponentByLocalPath<UISpriteAnimation>(curSelectItemObj, "Effect/Sprite");

            if (anim != null)
            {
                anim.gameObject.SetActive(true);
                if (!anim.isPlaying)
                {
                    anim.PlayUIEff();
                }
            }
        }
    }

    //选中武将
    private void SelectHero(int index)
    {
        heroIndex = index;

        PlayerProxy p = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        //刷新右侧角色信息
        heroInfo = allHeroList[index];
        // A non-zero grade is shown after the coloured name as "+grade".
        if (heroInfo.grade != 0)
        {
            name.text = string.Format("[b]{0} [ff6d85]+{1}[-][-]", CommonDefine.NameColor(heroInfo.heroData.ItemColor, Game.GetLanguageByKey(heroInfo.nameID)), heroInfo.grade);
        }
        else
        {
            name.text = string.Format("[b]{0}[-]", CommonDefine.NameColor(heroInfo.heroData.ItemColor, Game.GetLanguageByKey(heroInfo.nameID)));
        }

        ShowProperty(heroInfo);
        // The soul cost is the missing experience divided by the value of role-base entry 62,
        // rounded up. Because the divisor is a float the fraction is kept: 250 experience at a
        // value of 100 gives 2.5, so the cost is 3.
        ShowConsume(p.soul, (int)Math.Ceiling(heroInfo.curLevelExpDiff / float.Parse(SanGuo.DB.DBStore.instance.getRoleBase(62).Value)));
        SetStar(heroInfo.Star);
        // The player's level is shown as the maximum, matching the level-up handlers, which block
        // when the hero's level equals the player's.
        SetLevel(heroInfo.heroLevel, p.level);
        SetHeroIcon((int)heroInfo.skinID);
    }

    /// <summary>
    /// Next-level values are built from base stats at heroLevel+1 with the same gift, skill levels,
    /// grade and star. These are then combined with the same equipment, mount, guild-flag and
    /// artifact properties, so the current and next columns come from the same sources.
    /// </summary>
    private void ShowProperty(HeroBaseInfo info)
    {
        Dictionary<CommonDefine.HeroProperty, int> _baseProperty = new Dictionary<CommonDefine.HeroProperty, int>();

        var gift = SanGuo.DB.DBStore.instance.getHeroGift((int)info.skin_Gift_ID);

        _baseProperty = CommonDefine.CalculateHeroBasisData(info.skinID, info.heroLevel + 1, gift, info.serverInfo.umapSkillLevel, (int)info.grade, info.Star);
        var _nextProperty = info.CalculateHeroAllProperty(_baseProperty, info.equipmentProperty, info.mountProperty, info.guildFlagProperty, info.artifactProperty);

        // Four rows are filled: HP, physical attack, physical defence and magic defence. The names
        // come from the PropertyType entries passed in.
        ShowPropertyItem(0, info.allProperty[CommonDefine.HeroProperty.HP], _nextProperty[CommonDefine.HeroProperty.HP], Game.GetLanguageByKey(CommonDefine.PropertyType(4).name));//HP
        ShowPropertyItem(1, info.allProperty[CommonDefine.HeroProperty.Atk], _nextProperty[CommonDefine.HeroProperty.Atk], Game.GetLanguageByKey(CommonDefine.PropertyType(6).name));//物攻
        ShowPropertyItem(2, info.allProperty[CommonDefine.HeroProperty.DEF], _nextProperty[CommonDefine.HeroProperty.DEF], Game.GetLanguageByKey(CommonDefine.PropertyType(7).name));//物防
        ShowPropertyItem(3, info.allProperty[CommonDefine.HeroProperty.MDEF], _nextProperty[CommonDefine.HeroProperty.MDEF], Game.GetLanguageByKey(CommonDefine.PropertyType(9).name));//法防
    }

    private void ShowPropertyItem(int index, int cProperty, int nProperty, string propertyName)
    {
        // Rows whose index is beyond the property array are skipped without error.
        if (index < property.Length)
        {
            // Each row label has "CValue" and "NValue" children for the current and next values.
            UILabel curProperty = PublicFunction.GetComponentByLocalPath<UILabel>(property[index].gameObject, "CValue");
            UILabel nextProperty = PublicFunction.GetComponentByLocalPath<UILabel>(property[index].gameObject, "NValue");

            property[index].text = propertyName;
            curProperty.text = string.Format("[b]{0}", cProperty);
            nextProperty.text = string.Format("[b]{0}" , nProperty);
        }
    }

    //设置消耗碎片
    void ShowConsume(int max, int need)
    {
        // The first colour tag is used when the owned souls cover the cost and the second
        // otherwise, so 2/3 takes the second branch.
        if (max >= need)
        {
            consumeLabel.text = string.Format("[b][148500]{0}/{1}[-][-]", max, need);
        }
        else
        {
            consumeLabel.text = string.Format("[b][c60000]{0}/{1}[-][-]", max, need);
        }
    }
    //设置星级
    void SetStar(int star)
    {
        // The first star sprites up to the hero's star count are shown and the rest hidden. A
        // count above the array length shows all of them, and 0 shows none.
        for (int i = 0; i < starS.Length; i++)
        {
            if (i < star)
            {
                starS[i].gameObject.SetActive(true);
            }
            else
            {
                starS[i].gameObject.SetActive(false);
            }
        }
    }
    //设置等级
    void SetLevel(int level, int maxLevel)
    {
        this.level.text = Game.GetLanguageByKey("EquipUI000053", string.Format("{0}/{1}", level, maxLevel));
    }
    //设置icon
    void SetHeroIcon(int tid)
    {
        // Uses the same reuse rule as the grid: an existing "BtnIcon" child under iconPar is
        // reused, otherwise a new icon is made and renamed so the next call finds it.
        bool b = false;
        GameObject go = null;
        for (int i = 0; i < iconPar.transform.childCount; ++i)
        {
            GameObject obj = iconPar.transform.GetChild(i).gameObject;
            if (obj.name.Equals("BtnIcon"))
            {
                go = Game.GetResourceManager().GetIconByKey(obj, tid, IconType.HeroIcon, IconBgType.Level, IconSize.Thick);
                b = true;
            }
        }
        if (!b)
        {
            go = Game.GetResourceManager().GetIconByKey(go, tid, IconType.HeroIcon, IconBgType.Level, IconSize.Thick);
        }
        go.transform.parent = iconPar.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.name = "BtnIcon";
    }

    void HeroLevelUp(GameObject go)
    {
        PlayerProxy p = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        // A hero whose level equals the player's level is blocked with the error sound and the
        // localized "Upgrade000006" message.
        if (heroInfo.heroLevel == p.level)
        {
            Game.GetAudioManager().PlayUIAudio(1002);
            ((INotifier)Facade.Instance).SendNotification(1114117, Game.GetLanguageByKey("Upgrade000006"));
            return;
        }

        //分解所需清魂水晶 = 升级所需经验 / Value
        var needSoulValue = float.Parse(SanGuo.DB.DBStore.instance.getRoleBase(62).Value);
        // The request is sent only when PlayerInfoCheck reports that the player holds enough soul
        // for the cost computed as in SelectHero. Otherwise only the error sound plays.
        if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_SOUL, (int)Math.Ceiling(heroInfo.curLevelExpDiff / needSoulValue)))
        {
            Game.GetAudioManager().PlayUIAudio(1005);
            // Mode 0 requests a single level-up of the selected hero's uid.
            HeroProxy.SendReqHeroLevelUp(heroInfo.uid, 0);
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(1002);
        }
    }

    /// <summary>
    /// Runs the same checks as HeroLevelUp but sends mode 1.
    /// </summary>
    public void HeroLevelUpMax(GameObject go)       //一键升级
    {
        PlayerProxy p = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        if (heroInfo.heroLevel == p.level)
        {
            Game.GetAudioManager().PlayUIAudio(1002);
            ((INotifier)Facade.Instance).SendNotification(1114117, Game.GetLanguageByKey("Upgrade000006"));
            return;
        }

        //分解所需清魂水晶 = 升级所需经验 / Value
        var needSoulValue = float.Parse(SanGuo.DB.DBStore.instance.getRoleBase(62).Value);
        if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_SOUL, (int)Math.Ceiling(heroInfo.curLevelExpDiff / needSoulValue)))
        {
            Game.GetAudioManager().PlayUIAudio(1005);
            HeroProxy.SendReqHeroLevelUp(heroInfo.uid, 1);   
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(1002);
        }
    }

    void MSGHeroIcon(GameObject go)
    {
        int index = 0;
        // The clicked object's parent is the grid item whose label holds the list index. Text that
        // doesn't parse falls back to 0, which selects the first hero.
        int.TryParse(go.transform.parent.GetComponent<UILabel>().text, out index);
        SelectHero(index);

        // The grid is redrawn after selecting so that the check frame moves to the newly selected
        // item.
        wrap.RefreshList();
    }

    void MSGClose(GameObject go)
    {
        Game.GetUIManager().CloseWnd(HeroUpgradeWnd.NAME);
    }
}
