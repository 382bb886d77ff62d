/*
 * Fills the player profile panel from a PlayerBaseInfo and wires up its buttons. Start hooks the
 * icon, blacklist and logout buttons and builds the language popup from
 * DBStore.instance.languages. ReFresh is called from outside with fresh info; it writes the
 * labels, exp bar, portrait, name button, guild name and redeem button, and keeps the info for
 * later use. Choosing a language goes through popList and a confirmation to onClickSure, which
 * saves the choice to PlayerPrefs, reloads language data, relocalizes the UI, and calls ReFresh
 * here and on the main scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.DB;

public class RoleInfoWndComponent : MonoBehaviour
{

    #region 初始化
    public UILabel id;				//玩家id
    public UILabel level;			//主角等级
    public UILabel name;			//角色名字
    public UILabel heroTotolCount;	//已拥有武将数量
    public UILabel heroUpLimit;		//武将上限
    public UILabel vip;				//vip等级
    public UILabel camp;			//势力
    public UILabel leagueName;		//军团
    public UILabel languageName;
    public UISprite icon;			//玩家头像

    public UISlider levelSlider;	//当前等级经验进度
    public GameObject changeNameBtn;//修改名字按钮
    public UIButton changeIconBtn;	//更换头像按钮
    public UIButton blackListBtn;	//屏蔽名单按钮
    public UIButton redeemCodeBtn;	//兑换码按钮
    public UIButton backLoginBtn;	//退出游戏按钮
    public GameObject expShopBtn;	//神秘商店按钮
    public GameObject expTip;		//神秘商店Tip
    public GameObject redeemCodeWnd;//兑换码窗口
    public GameObject changeIconWnd;//更换头像窗口
    public UIPopupList popListBtn;
    public GameObject tipsWnd;

    private PlayerBaseInfo playerBaseInfo;	//玩家基础信息
    private int name_levelLimit;            //修改角色名字等级限制
    /// <summary>
    /// Display names of the languages; the popup items and the index selectid both refer to it.
    /// Start replaces the constructor's entries when more than one language exists.
    /// </summary>
    private List<string> languageList;
    /// <summary>
    /// Index into languageList, picked in popList and applied in onClickSure.
    /// </summary>
    private int selectid;


    public RoleInfoWndComponent()
    {
        languageList = new List<string> { "China", "Japan", "English", "Fault", "Win" };
    }

    // Use this for initialization
    void Start()
    {
        //更换英雄头像按钮事件
        UIEventListener.Get(changeIconBtn.gameObject).onClick = this.OnclickChangeIconBtn;
        //黑名单按钮事件
        UIEventListener.Get(blackListBtn.gameObject).onClick = this.OnClickBlackListBtn;
        //退出游戏按钮事件
        UIEventListener.Get(backLoginBtn.gameObject).onClick = this.OnClickBackLoginBtn;

        languageName.gameObject.SetActive(false);

        // With one language or fewer, the popup is hidden and the language label is emptied.
        if (DBStore.instance.languages.Count > 1)
        {
            languageList.Clear();
            // Defaults to 0, so if the current language is not in the list, the first entry is
            // shown.
            int selectid = 0;
            int current = DBStore.instance.GetCurLanguage();
            for (int i = 0; i < DBStore.instance.languages.Count; i++)
            {
                // ToString("G") gives the enum member name, which also forms the flag sprite name
                // below; for example, a member A gives "A" and the sprite SG_UI_AIngame_A.
                languageList.Add(DBStore.instance.languages[i].ToString("G"));

                if (current == (int)DBStore.instance.languages[i])
                {
                    selectid = i;
                }
            }
            popListBtn.items = languageList;
            popListBtn.value = languageList[selectid];
            popListBtn.GetComponentInChildren<UISprite>().spriteName = "SG_UI_AIngame_" + languageList[selectid].ToString();

            languageName.text = "[b]" + languageList[selectid].ToString();
        }
        else
        {
            popListBtn.gameObject.SetActive(false);
            languageName.text = string.Empty;
        }

        popListBtn.useSpriteSJ = true;
        popListBtn.spriteNamePreFix = "SG_UI_AIngame_";
        popListBtn.useTwoSureSJ = true;

        // NGUI binds EventDelegate by method name through reflection, so popList must keep this
        // exact name.
        EventDelegate dele = new EventDelegate();
        dele.target = this;
        dele.methodName = "popList";

        EventDelegate.Add(popListBtn.onTwoSure, dele);

    }
    #endregion

    // Update is called once per frame
    void Update()
    {

    }

    #region 外部接口
    //刷新界面接口
    public void ReFresh(PlayerBaseInfo info)
    {
        this.levelSlider.showFGValue = 0.006f;

        playerBaseInfo = info;
        id.text = "[b]" + info.userID;
        level.text = "[b]" + info.level;
        name.text = "[b]" + info.name;
        // isOrgimalName puts a localized text in place of the stored name.
        if (info.isOrgimalName)
        {
            name.text = Game.GetLanguageByKey("LoginUI0019");
        }
        heroTotolCount.text = "[b]" + info.heroCount;

        // Camp IDs 1 to 4 each have their own text key; any other ID, including 0, uses
        // IngameUI0024, the same key shown below when there is no guild.
        switch (info.campID)
        {
            case 1:
                camp.text = Game.GetLanguageByKey("IngameUI0020");
                break;
            case 2:
                camp.text = Game.GetLanguageByKey("IngameUI0021");
                break;
            case 3:
                camp.text = Game.GetLanguageByKey("IngameUI0022");
                break;
            case 4:
                camp.text = Game.GetLanguageByKey("IngameUI0023");
                break;
            default:
                camp.text = Game.GetLanguageByKey("IngameUI0024");
                break;
        }
        heroUpLimit.text = "[b]" + info.level;
        vip.text = info.vipLevel.ToString();

        // Integer exp is cast to float before dividing: 30 / 120 gives 0.25. A curLevelExpMax of 0
        // gives infinity or NaN rather than an exception.
        levelSlider.value = (float)info.curLevelExp / info.curLevelExpMax;
        levelSlider.gameObject.GetComponentInChildren<UILabel>().text = "[b]" + info.curLevelExp + "/" + info.curLevelExpMax;

        if (icon != null)
        {
            // The portrait is the hero table icon for playerPicID; if the hero or its atlas is
            // missing, the sprite is left unchanged.
            Hero hero = DBStore.instance.getHero((int)info.playerPicID);
            if (hero != null)
            {
                UIAtlas tlas = Game.GetResourceManager().GetIconAtlasByKey(hero.Icon);
                if (tlas != null)
                {
                    icon.atlas = tlas;
                    icon.spriteName = hero.Icon;

                    // The office icon replaces the hero icon only when the picture is the main
                    // role's own and both campID and the last own rank differ from ROOKIE_RANK.
                    if (info.playerPicID.Equals(info.mainRoleID) && info.campID != (uint)CampProxy.CampRank.ROOKIE_RANK && CampProxy.mLastSelfRank != (uint)CampProxy.CampRank.ROOKIE_RANK)
                    {
                        CampOfficeRight rightItem = DBStore.instance.getCampOfficeRight(CampProxy.mLastSelfRank);
                        // OfficeIcon holds two sprite names separated by a colon, so "a:b" gives a
                        // or b. Role base row 41 chooses between them: a mainRoleID equal to its
                        // value takes the first, any other takes the second. Without a colon,
                        // index 1 throws.
                        string[] spriteName = rightItem.OfficeIcon.Split(':');

                        RoleBase Gender_description = DBStore.instance.getRoleBase(41);
                        if (info.mainRoleID == int.Parse(Gender_description.Value))
                        {
                            icon.spriteName = spriteName[0];
                        }
                        else
                        {
                            icon.spriteName = spriteName[1];
                        }
                    }
                }
            }
        }

        RoleNameBase nameValue = DBStore.instance.getRoleNameBase(NameBaseType.NAME_BASE_LEVEL_TYPE);
        // If the value does not parse, TryParse leaves name_levelLimit at 0, so every level
        // passes.
        int.TryParse(nameValue.Value, out name_levelLimit);
        if (playerBaseInfo.level >= name_levelLimit)
        {
            UIEventListener.Get(changeNameBtn).onClick = this.OnclickChangeNameBtn;
        }
        else
        {
            // Below the limit, the button gets no handler here and is dimmed to half alpha.
            changeNameBtn.GetComponentInChildren<UISprite>().alpha = 0.5f;
        }
        // leagueID 0 shows the no-camp text followed by 0. Otherwise the name comes from
        // GuildProxy, and the label keeps its old text if the proxy is missing.
        if (info.leagueID == 0)
        {
            leagueName.text = "[b]" + Game.GetLanguageByKey("IngameUI0024") + " 0";
        }
        else
        {
            GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            if (guildProxy != null)
            {
                ShowleagueName(guildProxy.lobbyGuildInfo);
            }
        }


        if (VIPProxy.IsOpenCDKey)
        {
            redeemCodeBtn.gameObject.SetActive(true);
            UIEventListener.Get(redeemCodeBtn.gameObject).onClick = this.OnclickRedeemCodeBtn;
        }
        else
        {
            redeemCodeBtn.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Reads leagueID from the stored playerBaseInfo, so ReFresh must have run first; info with no
    /// server data or a zero server id is ignored.
    /// </summary>
    public void ShowleagueName(GuildLobbyData info)
    {
        if (info != null && info.serverInfo != null && info.serverInfo.id != 0)
        {
            leagueName.text = "[b]" + info.serverInfo.name.ToString() + " " + playerBaseInfo.leagueID;
        }
    }

    public void ShowChangeIconWnd()
    {
        changeIconWnd.SetActive(true);
        changeIconWnd.GetComponent<ChangeIconWndComponent>().ShowIconList();
    }
    #endregion


    #region UI事件处理
    //更改玩家名按钮事件
    void OnclickChangeNameBtn(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        Game.GetUIManager().OpenWnd(ChangeNameWnd.NAME, true, true, false);
    }

    //兑换码按钮事件
    void OnclickRedeemCodeBtn(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        redeemCodeWnd.SetActive(true);
        redeemCodeWnd.GetComponent<RedeemCodeWndComponent>().Init();
    }

    //更换英雄头像按钮事件
    void OnclickChangeIconBtn(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // Only sends the request; the icon window itself opens through ShowChangeIconWnd, which
        // this handler does not call.
        HeroProxy.SendReqFashionIcon();
    }

    //黑名单按钮事件
    void OnClickBlackListBtn(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        Game.GetUIManager().OpenWnd(PlayerBlackListWnd.NAME);
    }

    //退出游戏按钮事件
    void OnClickBackLoginBtn(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // Logout happens only after the player confirms, in HandleTwoSure.
        ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("IngameUI0037"), HandleTwoSure);
    }

    void HandleTwoSure()
    {

        // These static flags outlive the session, so they are reset together with the return to
        // the lobby.
        HeroRecruitProxy.haveActiveRecruitInfo = false;
        GameServerProxy gameServerProxy = Facade.Instance.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
        gameServerProxy.BackToLobby();
        MainSceneWnd.IsOpenAct = true;
        MajorCityClick.isRunOnce = true;
    }

    void popList()
    {
        // Acts only while the popup is open; the selected row's object name must be its numeric
        // index, which int.Parse turns into selectid.
        if (popListBtn.isOpen)
        {
            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("LanguageSet1"), onClickSure);
            selectid = int.Parse(popListBtn.selectObjSJ.name);
        }
    }

    void onClickSure()
    {
        // Picking the language already shown does nothing.
        if (popListBtn.value == languageList[selectid])
        {
            return;
        }
        popListBtn.SureToSelectSJ();
        popListBtn.value = languageList[selectid];
        popListBtn.GetComponentInChildren<UISprite>().spriteName = "SG_UI_AIngame_" + languageList[selectid].ToString();
        languageName.text = "[b]" + languageList[selectid].ToString();
        Game.GetAudioManager().PlayUIAudio(1001);
        // The enum value whose name matches is stored in PlayerPrefs under PrefsLanKey; with no
        // match, nothing is stored.
        for (int i = 0; i < DBStore.instance.languages.Count; i++)
        {
            if (DBStore.instance.languages[i].ToString("G").Equals(languageList[selectid]))
            {
                PlayerPrefs.SetInt(DBStoreEx.PrefsLanKey, (int)DBStore.instance.languages[i]);
                break;
            }
        }

        // Language data is cleared and reloaded before the OnLocalize broadcast so labels pick up
        // the new texts. ReFresh then rewrites the labels this component fills by hand.
        DBStore.instance.LanguageDic().Clear();
        DBStore.instance.LoadLanguage();
        Localization.localizationHasBeenSet = false;
        UIRoot.Broadcast("OnLocalize");
        ReFresh(playerBaseInfo);
        MainSceneWnd mainSceneWnd = Facade.Instance.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
        // mainSceneWnd is used without a null check, so the main scene mediator must be
        // registered.
        MainSceneWndComponent comp = mainSceneWnd.WndRootGameobject.GetComponent<MainSceneWndComponent>();
        if (comp != null)
        {
            comp.ReFresh(playerBaseInfo);
        }
    }

    #endregion
}
