/*
 * Drives the guild dungeon window: Start caches the child panels, asks the proxy for base info,
 * and shows any stored fight error through a TimeDelay initialized with 1. Server replies reach
 * this component through PlayerLegionCheckpointWnd, which calls the Retrun methods. The base-info
 * reply chooses between three outcomes: the difficulty chooser, the main map with an optional save
 * panel, or closing the window for members without permission. Open and save replies ask for base
 * info again, and a leader reset sends the player back to the guild lobby. The proxy is the shared
 * source of base info, the spot list, pending battle data and save gifts.
 */
using System;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using UnityEngine;
using SanGuo.Protocol;
using SanGuo.DB;

public class HRSceneLegionCheckpointWndComponent : MonoBehaviour
{
    /// <summary>
    /// Set in Start; every reply handler reads base info and spot data through it, so they rely on
    /// Start having run first.
    /// </summary>
    public LegionCheckpointProxy proxy;
    public bool DebugSign = true;

    public UILegionCheckpointDifficultChoose mUILegionCheckpointDifficultChoose;
    public UILegionCheckpointMain mUILegionCheckpointMain;
    public UILegionCheckpointBattleReadyPanel mUILegionCheckpointBattleReadyPanel;
    public UILegionCheckpointBossPanel mUILegionCheckpointBossPanel;
    public UILegionCheckpointSavePanel mUILegionCheckpointSavePanel;
    /// <summary>
    /// Copy of the last base-info reply taken from the proxy in RetrunAckPvebossBaseInfo; null
    /// until the first reply arrives.
    /// </summary>
    public NGAckPvebossBaseInfo mNGAckPvebossBaseInfo;

    // Use this for initialization
    void Start()
    {
        DebugSign = false;
        proxy = Facade.Instance.RetrieveProxy(LegionCheckpointProxy.NAME) as LegionCheckpointProxy;
        // Panels are found by child path, so the prefab's child names must match these strings.
        mUILegionCheckpointDifficultChoose = PublicFunction.GetComponentByLocalPath<UILegionCheckpointDifficultChoose>(base.gameObject, "EnterPanel");
        mUILegionCheckpointMain = PublicFunction.GetComponentByLocalPath<UILegionCheckpointMain>(base.gameObject, "MainPanel");
        mUILegionCheckpointBattleReadyPanel = PublicFunction.GetComponentByLocalPath<UILegionCheckpointBattleReadyPanel>(base.gameObject, "BattleReadyPanel");
        mUILegionCheckpointBossPanel = PublicFunction.GetComponentByLocalPath<UILegionCheckpointBossPanel>(base.gameObject, "BossPanel");
        mUILegionCheckpointSavePanel = PublicFunction.GetComponentByLocalPath<UILegionCheckpointSavePanel>(base.gameObject, "SavePanel");
        // The SaveGift child starts hidden; in this class only the Close branch of
        // DealClickUIButton touches it again.
        PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "SaveGift").gameObject.SetActive(false);

        // The reply arrives as a notification that PlayerLegionCheckpointWnd routes to
        // RetrunAckPvebossBaseInfo.
        proxy.SendReqPvebossBaseInfo();

        // fightErrorCode is static, so an error recorded before this window opened is shown here
        // once, and then reset to SUCCESS inside the delayed callback so the next open does not
        // show it again.
        if (LegionCheckpointProxy.fightErrorCode != (uint)Code.SUCCESS)
        {
            // Any current error tips are cleared before the delayed tip is sent.
            ErrorCodeWnd errorCodeWnd = Facade.Instance.RetrieveMediator(ErrorCodeWnd.NAME) as ErrorCodeWnd;
            if (errorCodeWnd != null)
                errorCodeWnd.ClearTipsText();

            TimeDelay clearDelay = base.gameObject.AddComponent<TimeDelay>();
            clearDelay.Init(1, () =>
            {
                Facade.Instance.SendNotification(NotifyConsts.TIP_ERRORCODE, (int)LegionCheckpointProxy.fightErrorCode);
                LegionCheckpointProxy.fightErrorCode = (uint)Code.SUCCESS;
            });
        }
    }

    /// <summary>
    /// Handles the base-info reply. A level of zero or less means no difficulty has been set: the
    /// colonel, or a tleader holding the OPenDungeon permission, gets the chooser, and anyone else
    /// gets the window closed and a tip. Execution continues after that branch whichever way it
    /// went. A non-empty spot list switches to the main panel, shows the save panel when pending
    /// battle data exists and saves remain, and closes the pre-lobby window. Pending save gifts are
    /// shown last.
    /// </summary>
    public void RetrunAckPvebossBaseInfo()
    {
        mNGAckPvebossBaseInfo = proxy.GetNGAckPvebossBaseInfo();
        if (mNGAckPvebossBaseInfo == null)
        {
            Debug.LogWarning("mNGAckPvebossBaseInfo == null");
            return;
        }
        if (mNGAckPvebossBaseInfo.pvebosslv <= 0)
        {
            GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            // colonel is checked first, so a colonel never needs the permission entry.
            if (guildProxy.lobbyGuildInfo.colonel)
            {
                //难度选择窗口
                mUILegionCheckpointDifficultChoose.gameObject.SetActive(true);
                mUILegionCheckpointDifficultChoose.InitData();
            }
            else if (guildProxy.lobbyGuildInfo.tleader)
            {
                // Indexing the dictionary directly needs an entry for OPenDungeon; a missing key
                // throws KeyNotFoundException.
                if (guildProxy.lobbyGuildInfo.tleaderPermissionDic[(uint)OfficialPermission.OPenDungeon])
                {//难度选择窗口
                    mUILegionCheckpointDifficultChoose.gameObject.SetActive(true);
                    mUILegionCheckpointDifficultChoose.InitData();
                }
                else
                {
                    Game.GetUIManager().CloseWnd(PlayerLegionCheckpointWnd.NAME, false);
                    Facade.Instance.SendNotification(NotifyConsts.TIP_WORD, Game.GetLanguageByKey("GuildDungeonTitle00021"));
                }

            }
            else
            {
                Game.GetUIManager().CloseWnd(PlayerLegionCheckpointWnd.NAME, false);
                Facade.Instance.SendNotification(NotifyConsts.TIP_WORD, Game.GetLanguageByKey("GuildDungeonTitle00021"));
            }

        }
        List<NGPVEBOSSSpotInfo> ngpveboss = proxy.GetTPVEBossSpotList();
        if (ngpveboss.Count > 0)
        {
            mUILegionCheckpointDifficultChoose.gameObject.SetActive(false);
            mUILegionCheckpointMain.gameObject.SetActive(true);
            mUILegionCheckpointMain.InitData();
            if (proxy.CommitCommPveBattleData != null)
            {
                // Guild base row 112 is parsed as an integer and savecount is subtracted: 3 - 1 =
                // 2 opens the save panel, and 3 - 3 = 0 hides it. A non-numeric value makes
                // int.Parse throw.
                if (int.Parse(DBStore.instance.getGuildBase(112).Value) - proxy.GetNGAckPvebossBaseInfo().savecount <= 0)
                    mUILegionCheckpointSavePanel.gameObject.SetActive(false);
                else
                {
                    //保存
                    mUILegionCheckpointSavePanel.gameObject.SetActive(true);
                    mUILegionCheckpointSavePanel.InitData();
                }

            }
            Game.GetUIManager().CloseWnd(GuildPreLobbyWnd.NAME);
        }
        else
        {
            Debug.LogWarning("军团副本状态异常，未找到该难度的配置");
        }


        // Checked whether or not the spot list was empty, so save gifts are shown in either case.
        if (proxy.mSaveGiftList.Count > 0)
        {
            PlayerBagProxy ba = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
            ba.OpenShowGiftWnd(proxy.mSaveGiftList, true, true, Game.GetLanguageByKey("Lottery1000007"), null, Game.GetLanguageByKey("Lottery1000007"), null);
        }
    }

    /// <summary>
    /// Builds or reuses an icon under objs: each child named BtnIcon is passed to GetIconByKey, and
    /// the last such result is kept; with no such child, null is passed. The result is reparented,
    /// reset to the local origin and unit scale, and renamed BtnIcon so a later call finds it. It
    /// is then made clickable, and it gets a count label only when num is above zero.
    /// </summary>
    private GameObject SetPic(GameObject objs, int id, int num, int ph, IconType icon)
    {
        bool Type = false;
        GameObject objCreate = null;
        Transform parent = objs.transform;
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject obj = parent.GetChild(i).gameObject;
            if (obj.name == "BtnIcon")
            {
                objCreate = Game.GetResourceManager().GetIconByKey(obj, id, icon, ph, IconSize.Fine);
                Type = true;

            }
        }
        if (!Type)
        {
            objCreate = Game.GetResourceManager().GetIconByKey(objCreate, id, icon, ph, IconSize.Fine);
        }
        objCreate.transform.parent = objs.transform;
        objCreate.transform.localPosition = new Vector3(0, 0, 0);
        objCreate.transform.localScale = new Vector3(1, 1, 1);
        objCreate.name = "BtnIcon";
        objCreate.GetComponent<BoxCollider>().enabled = true;
        objCreate.GetComponent<UIIconManager>().SetRotateLight(3);
        if (num > 0)
            objCreate.GetComponent<UIIconManager>().SetIconCount(num);
        UIEventListener listener = UIEventListener.Get(objCreate.gameObject);
        // DealClickUIButton matches on the name BtnIcon set just above.
        listener.onClick = DealClickUIButton;
        return objCreate;
    }

    /// <summary>
    /// Routes clicks by object name: BtnIcon opens the VIP item tip for the icon's tid, and Close
    /// hides SaveGift. Any other name does nothing.
    /// </summary>
    private void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("BtnIcon"))
        {
            VIPProxy vipPro = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            int tid = clickBtn.GetComponent<UIIconManager>().tid;
            Game.GetAudioManager().PlayUIAudio(1001);
            vipPro.OpenTipById(tid);
        }
        if (clickBtn.name.Equals("Close"))
        {
            PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "SaveGift").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The reply only asks for base info again; the new state then flows through
    /// RetrunAckPvebossBaseInfo.
    /// </summary>
    public void RetrunAckOpenPveboss()
    {
        proxy.SendReqPvebossBaseInfo();
    }

    /// <summary>
    /// Asks for base info again so savecount is refreshed, and hides the save panel at once.
    /// </summary>
    public void RetrunAckSaveSpotStars()
    {
        proxy.SendReqPvebossBaseInfo();
        mUILegionCheckpointSavePanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clearing CommitCommPveBattleData keeps a later base-info reply from opening the save panel;
    /// the window then closes and the main scene and guild pre-lobby open with a tip.
    /// </summary>
    public void RetrunNtyLeagueLeaderResetPVEBOSS()
    {
        proxy.CommitCommPveBattleData = null;
        Game.GetUIManager().CloseWnd(PlayerLegionCheckpointWnd.NAME, false);
        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false);
        Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME);
        Facade.Instance.SendNotification(NotifyConsts.TIP_WORD, Game.GetLanguageByKey("GuildDungeonTitle00013"));
    }

    /// <summary>
    /// Shows and fills the difficulty chooser, the same steps the base-info handler takes for
    /// permitted members.
    /// </summary>
    private void InitData()
    {
        //难度选择窗口
        mUILegionCheckpointDifficultChoose.gameObject.SetActive(true);
        mUILegionCheckpointDifficultChoose.InitData();
    }
}
