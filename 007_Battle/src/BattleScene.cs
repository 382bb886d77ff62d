/*
 * Runs the battle scene for each fight mode the client can start. The entry methods register and
 * switch to this scene, open the loading window, record the fight module on the PVE proxy for most
 * modes, and start a coroutine. That coroutine waits until OnLevelWasLoaded has flagged the load
 * and the loading window is open, then closes other windows and either sends the mode's battle
 * request or plays a report buffer directly. Server replies come in through HandleNotification:
 * the per-mode handlers deserialize the reply, wrap its battle bytes in a BattleSourceImpl and
 * start an InterCmdCtrl child with a BattleDataCollection holding that mode's flags and callbacks.
 * Resource progress flows back through BattleResLoading into Update's loading bar, and fight ends
 * reach BattleFightEnd and the mode's submit method. Exit and error paths clear the static
 * inBattle flag and fade to a scene chosen from openFightModule, while OnExitBefore tears the
 * controller down so a later reply can start a new battle.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using Battle;
using OneBuf.Meta;
using SanGuo.Protocol;
using SanGuo.DB;

/// <summary>
/// BattleScene
/// </summary>
public class BattleScene : SceneBase
{
	/// <summary>
	/// Cleared in OnEnter and set in OnLevelWasLoaded once the loaded level is this scene. Each
	/// wait coroutine polls it every 0.2 seconds before it touches the loading window, so it must
	/// be reset on entry or a stale true would let them run early.
	/// </summary>
	public bool sceneIsLoad = false;
	
	/// <summary>
	/// Battle data built from the current reply or report buffer. The submit methods read the
	/// finished fight's record from it with GetRecord, and OnExitBefore clears it together with the
	/// controller.
	/// </summary>
	private Battle.BattleSourceImpl mBattleSource;
	/// <summary>
	/// Battle controller created as a child of this object. While it is non-null, the ground
	/// handlers and DoPlayFightReportBuff ignore further buffers, so only one battle runs per scene
	/// entry.
	/// </summary>
	private Battle.InterCmdCtrl mInterCmdCtrl;
	/// <summary>
	/// Static, so it is shared by every instance. EnterPVE sets it; ExitBattleFight,
	/// ErrorBackToLobby and ErrorBattleFadeInSceneLoadingEnd clear it.
	/// </summary>
	public static bool inBattle = false;
	/// <summary>
	/// Star count passed to EnterAcitivityBattle; HandleAcitivityBattleGround reads it when the
	/// reply arrives and resets it to 0 when it was 5 or more.
	/// </summary>
	private int acitivityBattleStar = 0;
	/// <summary>
	/// Set by EnterLegionCommBattle and sent back with the battle record by
	/// SendLegionCommBattleSubmit.
	/// </summary>
	private uint spotid;
	/// <summary>
	/// Set at the start of EnterLegionBossBattleWait and sent with the battle record by
	/// SendLegionBossBattleSubmit.
	/// </summary>
	private uint bossid;
	/// <summary>
	/// Buffer and length of the most recent battle, replaced by each ground handler and each report
	/// entry that stores one; SaveFightReport writes exactly these bytes to disk.
	/// </summary>
	private NetEventData fightReportData;

	private AsyncOperation artSceneAsync;

	/// <summary>
	/// Progress holder shared between BattleResLoading, which the controller calls, and Update,
	/// which reads it every frame. A new one is made for each battle, and Update sets it back to
	/// null once loading has finished.
	/// </summary>
	private BattleResLoadAsync battleResLoadAsync;

	/// <summary>
	/// Holds the latest loading fraction and a done flag for one battle.
	/// </summary>
	private class BattleResLoadAsync
	{
		/// <summary>
		/// Fraction of battle resources loaded; Update scales it by ART_SCENE_PER.
		/// </summary>
		public float progress;
		/// <summary>
		/// Once true, the next Update reports full progress and closes the loading window.
		/// </summary>
		public bool finish;
	}

    /// <summary>
    /// Serves as both the default scene name and the mediator name.
    /// </summary>
    public static string NAME = "BattleScene";

    //进度划分
    private readonly float NET_PER = 0.3f;
    /// <summary>
    /// The loading bar gives 0.3 to the network reply and 0.7 to battle resource loading, so the
    /// two shares add up to exactly 1.0.
    /// </summary>
    private readonly float ART_SCENE_PER = 0.7f;

    /// <summary>
    /// IDs this mediator listens for, handed out by ListNotificationInterests.
    /// </summary>
    private List<int> mListNotification;
    /// <summary>
    /// Builds the notification list once. Every ID added here has a branch in HandleNotification,
    /// so an ID added to one place must be handled in the other.
    /// </summary>
    public BattleScene()
    {
        List<int> listNotifications = new List<int>();
        listNotifications.Add(NotifyTypes.ACK_FIGHT_REPORT);
        listNotifications.Add(NotifyTypes.ACK_BATTLE_PVE);
        listNotifications.Add(NotifyTypes.ACK_TRIALS_BATTLE_GROUND);
        listNotifications.Add(NotifyTypes.ACK_ACITIVITY_BATTLE_GROUND);
        listNotifications.Add(NotifyTypes.ACK_ON_LEAGUE_PVEBATTLE_GROUND);
        listNotifications.Add(NotifyTypes.ACK_CAMP_RES_BATTLE);
        listNotifications.Add(NotifyTypes.ACK_BATTLE_COMMIT);
        listNotifications.Add(NotifyTypes.ACK_LEAGUE_PVE_BATTLE_COMMIT);
        listNotifications.Add(NotifyTypes.ACK_CAMP_RES_COMMIT);
        listNotifications.Add(NotifyTypes.ACK_ACTIVITY_BATTLE_COMMIT);
        listNotifications.Add(NotifyTypes.ACK_ON_LEAGUE_PVE_BATTLEGROUND_COMMIT);
        listNotifications.Add(NotifyTypes.ACK_START_NEXT_FIGHT);
        listNotifications.Add(NotifyTypes.ACK_GET_STAR_FIGHT);
        listNotifications.Add(NotifyTypes.ACK_GET_STAR_COMMIT_FIGHT);
        listNotifications.Add(NotifyTypes.ACK_FIGHT_BOSS);
        listNotifications.Add(NotifyTypes.ACK_FIGHT_BOSS_COMMIT);
        listNotifications.Add(NotifyTypes.ACK_GET_COMM_PVE_BATTLE_GROUND);
        listNotifications.Add(NotifyTypes.ACK_COMMIT_COMM_PVE_BATTLE);
        mListNotification = listNotifications;
		
		// SceneName starts as NAME; SetScene can change it, and both OnLevelWasLoaded and the
		// entry methods use the current value.
		SceneName = NAME;
    }

    public override void SetMediatorName()
    {
        base.SetMediatorName();
        // Set after the base call so the mediator is registered under the same name as the scene,
        // whatever the base assigned.
        mMediatorName = NAME;
    }

    /// <summary>
    /// Checks the ID against each branch in turn. Ground replies go to the per-mode handlers, the
    /// next-fight reply goes straight to the running controller, and the commit replies share the
    /// fade-out path at the end.
    /// </summary>
    public override void HandleNotification(INotification notification)
    {
        // The base handler runs first for every notification this mediator receives.
        base.HandleNotification(notification);
        if (notification.ID == NotifyTypes.ACK_FIGHT_REPORT)
        {
            // This branch and the next two pass the body already cast to NetEventData; the later
            // handlers take the whole notification and cast it themselves.
            HandleAckFightReport(notification.Body as NetEventData);
        }
        if (notification.ID == NotifyTypes.ACK_BATTLE_PVE)
        {
            HandlePVEHandFight(notification.Body as NetEventData);
        }
        if (notification.ID == NotifyTypes.ACK_TRIALS_BATTLE_GROUND)
        {
            HandleTrialsHandFight(notification.Body as NetEventData);
        }
        if (notification.ID == NotifyTypes.ACK_ACITIVITY_BATTLE_GROUND)
        {
            HandleAcitivityBattleGround(notification);
        }
        if (notification.ID == NotifyTypes.ACK_ON_LEAGUE_PVEBATTLE_GROUND)
        {
            HandleLeaguePveBattleGround(notification);
        }
        if (notification.ID == NotifyTypes.ACK_CAMP_RES_BATTLE)
        {
            HandleCampResBattleGround(notification);
        }
        if (notification.ID == NotifyTypes.ACK_GET_STAR_FIGHT)
        {
            HandleStarBattleGround(notification);
        }
        if (notification.ID == NotifyTypes.ACK_GET_COMM_PVE_BATTLE_GROUND)
        {
            HandleCommPveBattleGround(notification);
        }
        if (notification.ID == NotifyTypes.ACK_FIGHT_BOSS)
        {
            HandleBossPveBattleGround(notification);
        }
        if (notification.ID == NotifyTypes.ACK_START_NEXT_FIGHT)
        {
            // Forwarded without any check here; it relies on a ground handler or report playback
            // having created mInterCmdCtrl earlier in this battle.
            mInterCmdCtrl.HandleNextTurnBattlePVP(notification);
        }
        // Every commit acknowledgement that reaches this mediator goes the same way: the battle
        // report is sent to the server as an error report, and the scene fades out through the
        // error return path. The report is sent only while mBattleSource is still set.
        if (notification.ID == NotifyTypes.ACK_ACTIVITY_BATTLE_COMMIT ||
            notification.ID == NotifyTypes.ACK_BATTLE_COMMIT ||
            notification.ID == NotifyTypes.ACK_ON_LEAGUE_PVE_BATTLEGROUND_COMMIT ||
            notification.ID == NotifyTypes.ACK_LEAGUE_PVE_BATTLE_COMMIT ||
            notification.ID == NotifyTypes.ACK_CAMP_RES_COMMIT ||
            notification.ID == NotifyTypes.ACK_GET_STAR_COMMIT_FIGHT ||
            notification.ID == NotifyTypes.ACK_FIGHT_BOSS_COMMIT ||
            notification.ID == NotifyTypes.ACK_COMMIT_COMM_PVE_BATTLE
            )
        {
            //通知服务器出错了
            PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
            if(proxy != null && mBattleSource != null)
            {
                proxy.SendReqBattleErrReport(mBattleSource.GetReport());
            }

            Facade.SendNotification(NotifyTypes.LOCAL_SAFE_BATTLE_FADEINEND, new TopLoadingWnd.SceneLoadingFadeInEnd(ErrorBattleFadeInSceneLoadingEnd));
        }
    }

    /// <summary>
    /// Shared shape of the ground handlers. A non-zero error number fades out through
    /// ErrorBattleFadeInSceneLoadingEnd. Otherwise, if no controller exists yet, the reply is
    /// deserialized, its battle bytes kept as the fight report, and a controller started with this
    /// mode's flags and callbacks.
    /// </summary>
    private void HandleLeaguePveBattleGround(INotification notification)
    {
        NetEventData data = notification.Body as NetEventData;
        // uMsgErrno is the reply's error code; any value other than 0 skips the battle setup
        // entirely.
        if (data.head.uMsgErrno != 0)
        {
            Facade.SendNotification(NotifyTypes.LOCAL_SAFE_BATTLE_FADEINEND, new TopLoadingWnd.SceneLoadingFadeInEnd(ErrorBattleFadeInSceneLoadingEnd));
        }
        else
        {
            // The guard turns a repeated reply into a no-op while a battle is already running;
            // OnExitBefore nulls the controller again.
            if (mInterCmdCtrl == null)
            {
                // The deserializer reads from a stream, so the first len bytes of the buffer are
                // copied into a MemoryStream and the position is rewound to 0 before reading.
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                NGAckOnLeaguePveBattleGround ack = new NGAckOnLeaguePveBattleGround();
                ProtocolSerializer deserializer = new ProtocolSerializer();

                try
                {
                    // A failed parse is only logged, and ack then keeps the instance created just
                    // above.
                    ack = deserializer.Deserialize(ms, null, typeof(NGAckOnLeaguePveBattleGround)) as NGAckOnLeaguePveBattleGround;
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError("Exception: " + e.ToString());
                }

                // Keeping the battle bytes as the fight report lets SaveFightReport write this
                // battle to a file later.
                fightReportData = new NetEventData();
                fightReportData.buf = ack.cBattleBuf;
                fightReportData.len = ack.cBattleBuf.Length;

                // The first constructor argument is 1 for the server-fed grounds in this class and
                // 0 for the boss fight and report playback.
                mBattleSource = new BattleSourceImpl(1, ack.cBattleBuf);
                // A failed version check sends the client back to the lobby through
                // ErrorBackToLobby.
                if (!mBattleSource.CheckVersion()) ErrorBackToLobby();
                
		        // The controller is parented under this scene object so it sits in this scene's
		        // hierarchy; OnExitBefore destroys its game object explicitly.
		        mInterCmdCtrl = InterCmdCtrl.CreateInstance();
		        mInterCmdCtrl.gameObject.transform.parent = this.transform;
                
		        // The collection carries the mode's settings and the callbacks the controller
		        // invokes: exitBattleDel on leaving, battleResLoadingEvent while loading,
		        // allFightEndDel after the last fight and calculateAccountDel with results.
		        BattleDataCollection battleData = new BattleDataCollection();
		        battleData.needPlot = false;
		        battleData.sceneID = 0;
                
		        battleData.exitBattleDel += ExitBattleFight;
                
		        // A fresh holder is made before the loading callback is attached, so Update starts
		        // this battle's bar at 0.3 + 0 × 0.7 = 0.3.
		        battleResLoadAsync = new BattleResLoadAsync();
		        battleData.battleResLoadingEvent += BattleResLoading;
                
		        battleData.needAjustFormation = false;
                
		        battleData.isChoosingMainActorScene = false;
		        battleData.choosingMainActorSceneEffectList = new List<string>();
		        battleData.isLocalClientFight = true;
                //这关的跳过按钮开关
                battleData.showJumpBtn = Game.Instance().skipPVE;
		        // When all fights end, SendLeaguePveBattleSubmit commits the record for the PVE
		        // proxy's last league PVE battle ID, after checking the player still has a league.
		        battleData.allFightEndDel += SendLeaguePveBattleSubmit;
		        battleData.calculateAccountDel += BattleFightEnd;
		        battleData.fightMusicId = _getFightSceneMusicID();
                
		        // DoStart hands the source and settings to the controller; its resource progress
		        // comes back through BattleResLoading.
		        mInterCmdCtrl.DoStart(mBattleSource, battleData);

                // Moves the loading bar to the network share of 0.3; Update then adds resource
                // progress on top each frame.
                Facade.SendNotification(NotifyTypes.LOCAL_SAFE_PLAY_NEXT, NET_PER);

                if (fightReportData == null)
                {
                    BattleDataTable.Instance.fightReportExist = false;
                }
                else
                {
                    BattleDataTable.Instance.fightReportExist = true;
                }
            }
        }
    }
    /// <summary>
    /// Camp resource variant of the ground handler: the battle bytes come from the reply's battle
    /// field, the skip button is always shown and the exit button is disabled.
    /// </summary>
    private void HandleCampResBattleGround(INotification notification)
    {
        NetEventData data = notification.Body as NetEventData;
        if (data.head.uMsgErrno != 0)
        {
            Facade.SendNotification(NotifyTypes.LOCAL_SAFE_BATTLE_FADEINEND, new TopLoadingWnd.SceneLoadingFadeInEnd(ErrorBattleFadeInSceneLoadingEnd));
        }
        else
        {
            if (mInterCmdCtrl == null)
            {
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                GSTAckBattleCampRes ack = new GSTAckBattleCampRes();
                ProtocolSerializer deserializer = new ProtocolSerializer();

                try
                {
                    ack = deserializer.Deserialize(ms, null, typeof(GSTAckBattleCampRes)) as GSTAckBattleCampRes;
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError("Exception: " + e.ToString());
                }

                fightReportData = new NetEventData();
                fightReportData.buf = ack.battle;
                fightReportData.len = ack.battle.Length;

                mBattleSource = new BattleSourceImpl(1, ack.battle);
                if (!mBattleSource.CheckVersion()) ErrorBackToLobby();

                mInterCmdCtrl = InterCmdCtrl.CreateInstance();
                mInterCmdCtrl.gameObject.transform.parent = this.transform;

                BattleDataCollection battleData = new BattleDataCollection();
                battleData.needPlot = false;
                battleData.sceneID = 0;

                battleData.exitBattleDel += ExitBattleFight;

                battleResLoadAsync = new BattleResLoadAsync();
                battleData.battleResLoadingEvent += BattleResLoading;

                battleData.needAjustFormation = false;

                battleData.isChoosingMainActorScene = false;
                battleData.choosingMainActorSceneEffectList = new List<string>();
                battleData.isLocalClientFight = true;
                //这关的跳过按钮开关
                battleData.showJumpBtn = true;
                battleData.disableExitBtn = true;
                // Removing before adding keeps SendCampMineBattleSubmit from being attached to
                // this delegate twice.
                battleData.allFightEndDel -= SendCampMineBattleSubmit;
                battleData.allFightEndDel += SendCampMineBattleSubmit;
                battleData.calculateAccountDel += BattleFightEnd;
                battleData.fightMusicId = _getFightSceneMusicID();

                mInterCmdCtrl.DoStart(mBattleSource, battleData);

                Facade.SendNotification(NotifyTypes.LOCAL_SAFE_PLAY_NEXT, NET_PER);

                if (fightReportData == null)
                {
                    BattleDataTable.Instance.fightReportExist = false;
                }
                else
                {
                    BattleDataTable.Instance.fightReportExist = true;
                }
            }
        }
    }

    /// <summary>
    /// Commits a won star fight. Nothing is sent unless the PVE proxy's module is star fight and
    /// win is true, so a lost star fight sends no record.
    /// </summary>
    public void SendStarBattleSubmit(bool win = true)
    {
        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        if (proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_STAR_FIGHT && win)
        {
            GetStarProxy starProxy = Facade.RetrieveProxy(GetStarProxy.NAME) as GetStarProxy;
            if (starProxy != null)
            {
                // The record is read from the battle source and sent with the layer and monster ID
                // the star proxy holds for the current fight.
                byte[] battle_rec = mBattleSource.GetRecord();
                starProxy.SendAckGetStarCommitFight(starProxy.curFightLayer, starProxy.curMonsterID, battle_rec);

                TopLoadingWnd loadWndMediator = Facade.RetrieveMediator(TopLoadingWnd.NAME) as TopLoadingWnd;
                // Clears the network-loading flag that BattleFightEnd raises while a won fight's
                // result is still awaited.
                loadWndMediator.showNetLoading = false;
            }
        }
    }

    /// <summary>
    /// Activity variant of the ground handler; its skip button follows skipPVE unless the star
    /// count given to EnterAcitivityBattle was 5 or more.
    /// </summary>
    private void HandleAcitivityBattleGround(INotification notification)
    {
        NetEventData data = notification.Body as NetEventData;
        if (data.head.uMsgErrno != 0)
        {
            Facade.SendNotification(NotifyTypes.LOCAL_SAFE_BATTLE_FADEINEND, new TopLoadingWnd.SceneLoadingFadeInEnd(ErrorBattleFadeInSceneLoadingEnd));
        }
        else
        {
            if (mInterCmdCtrl == null)
            {
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                NGAckAcitivityBattleGround ack = new NGAckAcitivityBattleGround();
                ProtocolSerializer deserializer = new ProtocolSerializer();

                try
                {
                    ack = deserializer.Deserialize(ms, null, typeof(NGAckAcitivityBattleGround)) as NGAckAcitivityBattleGround;
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError("Exception: " + e.ToString());
                }

                fightReportData = new NetEventData();
                fightReportData.buf = ack.cBattleBuf;
                fightReportData.len = ack.cBattleBuf.Length;

                mBattleSource = new BattleSourceImpl(1, ack.cBattleBuf);
                if (!mBattleSource.CheckVersion()) ErrorBackToLobby();
                
		        mInterCmdCtrl = InterCmdCtrl.CreateInstance();
		        mInterCmdCtrl.gameObject.transform.parent = this.transform;
                
		        BattleDataCollection battleData = new BattleDataCollection();
		        battleData.needPlot = false;
		        battleData.sceneID = 0;
                
		        battleData.exitBattleDel += ExitBattleFight;
                
		        battleResLoadAsync = new BattleResLoadAsync();
		        battleData.battleResLoadingEvent += BattleResLoading;
                
		        battleData.needAjustFormation = false;
                
		        battleData.isChoosingMainActorScene = false;
		        battleData.choosingMainActorSceneEffectList = new List<string>();
		        battleData.isLocalClientFight = true;
		        battleData.showJumpBtn = Game.Instance().skipPVE;
                // Example: a count of 5 or 7 forces the skip button on and resets the count to 0;
                // a count of 3 leaves the button to skipPVE.
                if (acitivityBattleStar >= 5)
                {
                    acitivityBattleStar = 0;
                    battleData.showJumpBtn = true;
                }
		        battleData.allFightEndDel += SendAcitivityBattleSubmit;
		        battleData.calculateAccountDel += BattleFightEnd;
		        battleData.fightMusicId = _getFightSceneMusicID();
                
		        mInterCmdCtrl.DoStart(mBattleSource, battleData);

                Facade.SendNotification(NotifyTypes.LOCAL_SAFE_PLAY_NEXT, NET_PER);

                if (fightReportData == null)
                {
                    BattleDataTable.Instance.fightReportExist = false;
                }
                else
                {
                    BattleDataTable.Instance.fightReportExist = true;
                }
            }
        }
    }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    /// <summary>
    /// Changes the name used by the entry methods' Re_Register and ChangeScene calls and by the
    /// check in OnLevelWasLoaded.
    /// </summary>
    public void SetScene(string strScene)
    {
        SceneName = strScene;
    }

    public override void OnEnter(object sceneInfo)
    {
        // Cleared before the base enter runs so the wait coroutines started for this entry wait
        // for the new level load instead of seeing the previous true.
        sceneIsLoad = false;

        base.OnEnter(sceneInfo);

        List<string> listEffect = new List<string>();

        // Initial resources are loaded with an empty effect list.
        LoadInitResource(listEffect);
    }

    /// <summary>
    /// Tears down the running battle before the scene exits. Nulling both fields re-arms the guards
    /// in the ground handlers and DoPlayFightReportBuff so the next reply or report can start a
    /// fresh battle.
    /// </summary>
    public override void OnExitBefore()
    {
        base.OnExitBefore();

        if (mInterCmdCtrl != null)
        {
            UnityEngine.Object.Destroy(mInterCmdCtrl.gameObject);
        }
        mInterCmdCtrl = null;
        mBattleSource = null;
    }

    /// <summary>
    /// Unity calls this after a level loads; loads of other scenes are ignored by comparing the
    /// scenes manager's current name with SceneName.
    /// </summary>
    void OnLevelWasLoaded(int level)
    {
        if (Game.GetScenesManager().CurrentSceneName != SceneName)
        {
            return;
        }
        // isLoaded is the base class flag, and sceneIsLoad is the one the wait coroutines poll.
        isLoaded = true;
        sceneIsLoad = true;
    }

    /// <summary>
    /// Drives the loading bar for a battle whose resources are loading; does nothing while no
    /// holder exists.
    /// </summary>
    public override void Update()
    {
        base.Update();

        if (battleResLoadAsync != null)
        {
            // On finish it reports full progress once, drops the holder so later frames and
            // callbacks do nothing, and closes the loading window. Before that it reports the
            // network share plus the scaled resource share: progress 0.5 gives 0.3 + 0.5 × 0.7 =
            // 0.65.
            if (battleResLoadAsync.finish)
            {
                ((INotifier)Facade).SendNotification(NotifyTypes.LOCAL_SAFE_PLAY_NEXT, 1.0f);
                battleResLoadAsync = null;
                // The slider is hidden before the loading window is closed without the second
                // option set.
                SceneLoadWnd wnd = Facade.RetrieveMediator(SceneLoadWnd.NAME) as SceneLoadWnd;
                wnd.SetSliderActive(false);
                Game.GetUIManager().CloseWnd(SceneLoadWnd.NAME, false);
            }
            else
            {
                ((INotifier)Facade).SendNotification(NotifyTypes.LOCAL_SAFE_PLAY_NEXT, NET_PER + battleResLoadAsync.progress * ART_SCENE_PER);
            }
        }
    }

    /// <summary>
    /// Second half of EnterPVE: waits for this level to load and for the loading window to open,
    /// clears or hides the other windows, then asks the PVE proxy for the chapter battle ground.
    /// </summary>
    public IEnumerator EnterPVEWait(uint chapterID, uint sceneID)
    {
        yield return null;//等待一帧,否则loadsceneytnc里创建界面会报错

        // Polled every 0.2 seconds until OnLevelWasLoaded sets the flag for this scene.
        while (sceneIsLoad == false)
        {
            yield return new WaitForSeconds(0.2f);
        }

        SceneLoadWnd sceneWnd = Facade.RetrieveMediator(SceneLoadWnd.NAME) as SceneLoadWnd;
        // The second wait, in 0.1-second steps, lets the loading window finish opening before the
        // other windows around it are closed.
        while (sceneWnd.IsOpen() == false)
        {
            yield return new WaitForSeconds(0.1f);
        }

        //关闭所有界面
        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        // A fight started from the guide hides the other windows instead of closing them and
        // re-activates the parent of the loading window's root so that window stays visible;
        // ErrorBattleFadeInSceneLoadingEnd makes the hidden windows visible again on that path.
        if (proxy.pveSceneFromGuide == false)
        {
            // The error code, guide, top loading and scene loading windows are kept open;
            // everything else closes.
            Game.GetUIManager().CloseAllWndExcept(new string[] { ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, SceneLoadWnd.NAME });
        }
        else
        {
            Game.GetUIManager().VisibleAllWndExceptTop(false);
            sceneWnd.WndRootGameobject.transform.parent.gameObject.SetActive(true);
        }

        if (proxy != null)
        {
            // The two leading zeros and the chapter and scene IDs are passed on to the PVE proxy
            // unchanged.
            proxy.SendReqCarbonBattleGround(0, 0, chapterID, sceneID);
        }
    }

    /// <summary>
    /// Starts a chapter battle. Order matters: the scene is registered and changed first, the
    /// loading window opened, and only then is the wait coroutine started, because it waits on both
    /// the level load and that window.
    /// </summary>
    public void EnterPVE(uint chapterID, uint sceneID)
    {
        inBattle = true;
        Game.Instance().InBattleClearKeyPressedCallBack();

        artSceneAsync = null;

        Game.GetScenesManager().Re_Register(this, SceneName);
        Game.GetScenesManager().ChangeScene(SceneName, false);

        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;

        //必须先加载界面，然后再加载
        Game.GetUIManager().OpenWnd("SceneLoadWnd", false, false, null, EUILayer.MaxLayer);

        if (proxy != null)
        {
            // The PVE proxy receives the chapter and scene before the wait coroutine requests the
            // battle ground.
            proxy.PVEFightScene(chapterID, sceneID);
        }
        // The module chosen here decides the music lookup, the check in SendCarbonBattleSubmit and
        // where the player returns after the battle.
        proxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_CARBON;

        StartCoroutine(EnterPVEWait(chapterID, sceneID));
    }

    /// <summary>
    /// Plays a PVP report buffer once the scene is ready, with no server request; selfIsAttacker is
    /// carried into the battle data.
    /// </summary>
    public IEnumerator EnterPVPWait(byte[] buff, bool selfIsAttacker = true)
    {
        yield return null;//等待一帧,否则loadsceneytnc里创建界面会报错

        while (sceneIsLoad == false)
        {
            yield return new WaitForSeconds(0.2f);
        }

        SceneLoadWnd sceneWnd = Facade.RetrieveMediator(SceneLoadWnd.NAME) as SceneLoadWnd;
        while (sceneWnd.IsOpen() == false)
        {
            yield return new WaitForSeconds(0.1f);
        }

        //关闭所有界面
        Game.GetUIManager().CloseAllWndExcept(new string[] { ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, SceneLoadWnd.NAME });
        //保存数据至战报表
        fightReportData = new NetEventData();
        // Storing the buffer before playback lets SaveFightReport write out the report that is
        // about to play.
        fightReportData.buf = buff;
        fightReportData.len = buff.Length;
        if (fightReportData == null)
        {
            BattleDataTable.Instance.fightReportExist = false;
        }
        else
        {
            BattleDataTable.Instance.fightReportExist = true;
        }

        BattlePlayer.BattlePlayerData battlePlayerData = new BattlePlayer.BattlePlayerData();
        battlePlayerData.selfIsAttacker = selfIsAttacker;
        // Playback uses the full buffer length; see DoPlayFightReportBuff for how the battle is
        // set up.
        PlayFightReportBuff(buff.Length, buff, battlePlayerData);
    }

    /// <summary>
    /// Clears pending key callbacks, then either fades out on a non-zero error number or plays the
    /// report carried in the reply through PlayPVEFightReport.
    /// </summary>
    public void HandleAckFightReport(NetEventData data)
    {
        Game.Instance().InBattleClearKeyPressedCallBack();
        if (data.head.uMsgErrno != 0)
        {
            Facade.SendNotification(NotifyTypes.LOCAL_SAFE_BATTLE_FADEINEND, new TopLoadingWnd.SceneLoadingFadeInEnd(ErrorBattleFadeInSceneLoadingEnd));
        }
        else
        {
            PlayPVEFightReport(data.len, data.buf);
        }
    }
    /// <summary>
    /// Carbon variant of the ground handler, with extra work deciding plot, guide mode, skip button
    /// and speed-button guidance from the PVE proxy, the scene table, the player's level and local
    /// preferences.
    /// </summary>
    public void HandlePVEHandFight(NetEventData data)
    {
        Game.Instance().InBattleClearKeyPressedCallBack();
        if (data.head.uMsgErrno != 0)
        {
            Facade.SendNotification(NotifyTypes.LOCAL_SAFE_BATTLE_FADEINEND, new TopLoadingWnd.SceneLoadingFadeInEnd(ErrorBattleFadeInSceneLoadingEnd));
        }
        else
        {
            if (mInterCmdCtrl == null)
            {
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                NGAckCarbonBattleGround ack = new NGAckCarbonBattleGround();
                ProtocolSerializer deserializer = new ProtocolSerializer();

                try
                {
                    ack = deserializer.Deserialize(ms, null, typeof(NGAckCarbonBattleGround)) as NGAckCarbonBattleGround;
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError("Exception: " + e.ToString());
                }

                BattlePlayer.BattlePlayerData battlePlayerData = new BattlePlayer.BattlePlayerData();

                PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                // needPlot is set when the proxy reports a plot for the scene or, below, on a
                // scene's first fight when its table row lists at least one plot ID; in both cases
                // sceneID is the current record's scene.
                if (proxy.CheckSceneHasPlot())
                {
                    battlePlayerData.needPlot = true;
                    battlePlayerData.sceneID = (int)proxy.curPveRecord.sceneID;
                }
                //第一次打这场战斗,有剧情时
                if (Game.Instance().sceneFirstFight)
                {
                    Scene scene = DBStore.instance.getScene((int)proxy.curPveRecord.sceneID);
                    if(scene != null && scene.PlotID.Count > 0)
                    {
                        battlePlayerData.needPlot = true;
                        battlePlayerData.sceneID = (int)proxy.curPveRecord.sceneID;
                    }
                }
                // With skipPVE on, the fight is never treated as a first fight, so the skip
                // button, which is the inverse of isFirstFight, is shown.
                if (Game.Instance().skipPVE)
                {
                    battlePlayerData.isFirstFight = false;
                }
                else
                {
                    battlePlayerData.isFirstFight = proxy.IsFirstFight();
                }
                fightReportData = new NetEventData();
                fightReportData.buf = ack.buff;
                fightReportData.len = ack.buff.Length;

                mBattleSource = new BattleSourceImpl(1, ack.buff);
                if (!mBattleSource.CheckVersion()) ErrorBackToLobby();
                
		        mInterCmdCtrl = InterCmdCtrl.CreateInstance();
		        mInterCmdCtrl.gameObject.transform.parent = this.transform;
                
		        BattleDataCollection battleData = new BattleDataCollection();
		        battleData.needPlot = battlePlayerData.needPlot;
		        battleData.sceneID = battlePlayerData.sceneID;
                
		        battleData.exitBattleDel += ExitBattleFight;
		        // Guide mode follows the scene ID: scene 1 uses the strict guide and scenes 2 and
		        // 3 the tip guide, each only when a plot is needed; any other scene has no guide.
		        if (proxy.curPveRecord.sceneID == 1)
		        {
		            battleData.hasGuide = battlePlayerData.needPlot;
		            battleData.guideType = BattleGuideType.Strict;
		        }
		        else if (proxy.curPveRecord.sceneID == 2 || proxy.curPveRecord.sceneID == 3)
		        {
		            battleData.hasGuide = battlePlayerData.needPlot;
		            battleData.guideType = BattleGuideType.Tip;
		        }
		        else
		        {
		            battleData.hasGuide = false;
		        }
                
		        battleResLoadAsync = new BattleResLoadAsync();
		        battleData.battleResLoadingEvent += BattleResLoading;
                
		        battleData.needAjustFormation = false;
                
		        battleData.isChoosingMainActorScene = battlePlayerData.prologue;
		        battleData.choosingMainActorSceneEffectList = new List<string>();
		        battleData.isLocalClientFight = true;
		        //show跳过按钮的开关
		        battleData.showJumpBtn = !battlePlayerData.isFirstFight;
		        battleData.allFightEndDel += SendCarbonBattleSubmit;
		        battleData.upgradeActorTidList = proxy.GetHeroLevelUpList();
		        battleData.calculateAccountDel += BattleFightEnd;
		        battleData.fightMusicId = _getFightSceneMusicID();
                PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                // The speed-button guide flag is stored in PlayerPrefs per user, under the user ID
                // followed by a fixed suffix; a missing key is first written as 0.
                string key = playerProxy.playerBaseInfo.userID.ToString() + "hasGuidedSpeedBtn";
                if (!UnityEngine.PlayerPrefs.HasKey(key))
                {
                    UnityEngine.PlayerPrefs.SetInt(key, 0);
                }
                int value = UnityEngine.PlayerPrefs.GetInt(key);
                // Only a stored 1 turns the speed-button guide off outright; any other value falls
                // through to the level check.
                if(value == 1)
                {
                    battleData.guideSpeedBtn = false;
                }
                else
                {
                    // The required level comes from role base entry 124's neighbour, entry 128;
                    // the guide is on once the player's level reaches it. Example: with 10
                    // required, level 9 gives false and level 10 or above gives true.
                    RoleBase roleBase = DBStore.instance.getRoleBase(128);
                    int needLevel = Int32.Parse(roleBase.Value);
                    playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    if (needLevel > playerProxy.playerBaseInfo.level)
                    {
                        battleData.guideSpeedBtn = false;
                    }
                    else
                    {
                        battleData.guideSpeedBtn = true;
                    }
                }
		        
		        mInterCmdCtrl.DoStart(mBattleSource, battleData);

                Facade.SendNotification(NotifyTypes.LOCAL_SAFE_PLAY_NEXT, NET_PER);

                if (fightReportData == null)
                {
                    BattleDataTable.Instance.fightReportExist = false;
                }
                else
                {
                    BattleDataTable.Instance.fightReportExist = true;
                }

                //TD统计开始
                Scene missionScene = DBStore.instance.getScene((int)proxy.curPveRecord.sceneID);
                // Mission tracking starts only when the scene table has a row for the current
                // scene, and it is keyed by that row's ID.
                if (missionScene != null)
                    TDGAMission.OnBegin(missionScene.ID.ToString());
            }
        }
    }
    /// <summary>
    /// Sends the carbon record only for a won fight when the module is carbon and a current PVE
    /// record and battle source exist; otherwise it does nothing. Report playback also attaches it,
    /// where the module check decides whether anything is sent.
    /// </summary>
    public void SendCarbonBattleSubmit(bool win = true)
    {
        //发送PVE战斗结果协议
        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        if (proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CARBON && win == true &&
            proxy.curPveRecord != null && proxy != null && mBattleSource != null)
        {
            byte[] battle_rec = mBattleSource.GetRecord();
            // The chapter and scene sent with the record come from the proxy's current record, not
            // from the battle bytes.
            proxy.SendReqCarbonBattleSubmit(0, 0, proxy.curPveRecord.chapterID, proxy.curPveRecord.sceneID, battle_rec);

            TopLoadingWnd loadWndMediator = Facade.RetrieveMediator(TopLoadingWnd.NAME) as TopLoadingWnd;
            loadWndMediator.showNetLoading = false;
        }
    }
    /// <summary>
    /// Deserializes the fight-report reply, builds player data from the proxy's plot and
    /// first-fight state, and plays the embedded report buffer; the buffer is kept as
    /// fightReportData after playback has been started.
    /// </summary>
    private void PlayPVEFightReport(int len, byte[] buf)
    {
        MemoryStream ms = new MemoryStream();
        ms.Write(buf, 0, len);
        ms.Seek(0, SeekOrigin.Begin);

        NGAckBattlePVE ack = new NGAckBattlePVE();
        ProtocolSerializer deserializer = new ProtocolSerializer();

        try
        {
            ack = deserializer.Deserialize(ms, null, typeof(NGAckBattlePVE)) as NGAckBattlePVE;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("Exception: " + e.ToString());
        }

        BattlePlayer.BattlePlayerData battlePlayerData = new BattlePlayer.BattlePlayerData();

        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        if (proxy.CheckSceneHasPlot())
        {
            battlePlayerData.needPlot = true;
            battlePlayerData.sceneID = (int)proxy.curPveRecord.sceneID;
        }
        battlePlayerData.isFirstFight = proxy.IsFirstFight();

        PlayFightReportBuff(ack.reportBuff.Length, ack.reportBuff, battlePlayerData);
        fightReportData = new NetEventData();
        fightReportData.buf = ack.reportBuff;
        fightReportData.len = ack.reportBuff.Length;
        if (fightReportData == null)
        {
            BattleDataTable.Instance.fightReportExist = false;
        }
        else
        {
            BattleDataTable.Instance.fightReportExist = true;
        }
    }
    /// <summary>
    /// Replays a star fight report: the scene and loading window are set up as for the other
    /// entries, the module is set to star fight, and the wait coroutine plays the buffer directly.
    /// </summary>
    public void EnterStarFightReport(byte[] buff)
    {
        Game.Instance().InBattleClearKeyPressedCallBack();
        //进入战报
        artSceneAsync = null;

        Game.GetScenesManager().Re_Register(this, SceneName);
        Game.GetScenesManager().ChangeScene(SceneName, false);

        //必须先加载界面，然后再打开战报
        Game.GetUIManager().OpenWnd("SceneLoadWnd", false, false, null, EUILayer.MaxLayer);
        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        proxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_STAR_FIGHT;
        StartCoroutine(EnterStarFightReportWait(buff));
    }

    public IEnumerator EnterStarFightReportWait(byte[] buff)
    {
        yield return null;//等待一帧,否则loadsceneytnc里创建界面会报错

        while (sceneIsLoad == false)
        {
            yield return new WaitForSeconds(0.2f);
        }

        SceneLoadWnd sceneWnd = Facade.RetrieveMediator(SceneLoadWnd.NAME) as SceneLoadWnd;
        while (sceneWnd.IsOpen() == false)
        {
            yield return new WaitForSeconds(0.1f);
        }

        GetStarProxy getProxy = Facade.RetrieveProxy(GetStarProxy.NAME) as GetStarProxy;
        if(getProxy != null)
        {
            // Marking the report as shown makes BattleFightEnd return before raising the
            // network-loading flag on a win; playback only attaches SendCarbonBattleSubmit, which
            // sends nothing for the star module.
            getProxy.isShowFightReport = true;
        }

        //关闭所有界面
        Game.GetUIManager().CloseAllWndExcept(new string[] { ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, SceneLoadWnd.NAME });

        BattlePlayer.BattlePlayerData battlePlayerData = new BattlePlayer.BattlePlayerData();
        battlePlayerData.selfIsAttacker = true;

        // The replay always plays from the attacker side.
        PlayFightReportBuff(buff.Length, buff, battlePlayerData);
    }

    /// <summary>
    /// Starts a live star fight; the wait coroutine sends the fight request with the layer,
    /// monster, gift, list and count once the scene and loading window are ready.
    /// </summary>
    public void EnterStarFight(uint unLayer, uint unMonsterID, uint unGiftID, List<uint> list, uint monsterNum)
    {
        Game.Instance().InBattleClearKeyPressedCallBack();
        //进入战报
        artSceneAsync = null;

        Game.GetScenesManager().Re_Register(this, SceneName);
        Game.GetScenesManager().ChangeScene(SceneName, false);

        //必须先加载界面，然后再打开战报
        Game.GetUIManager().OpenWnd("SceneLoadWnd", false, false, null, EUILayer.MaxLayer);
        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        proxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_STAR_FIGHT;
        StartCoroutine(EnterStarFightWait(unLayer, unMonsterID, unGiftID, list, monsterNum));
    }

    public IEnumerator EnterStarFightWait(uint unLayer, uint unMonsterID, uint unGiftID, List<uint> list, uint monsterNum)
    {
        yield return null;//等待一帧,否则loadsceneytnc里创建界面会报错

        while (sceneIsLoad == false)
        {
            yield return new WaitForSeconds(0.2f);
        }

        SceneLoadWnd sceneWnd = Facade.RetrieveMediator(SceneLoadWnd.NAME) as SceneLoadWnd;
        while (sceneWnd.IsOpen() == false)
        {
            yield return new WaitForSeconds(0.1f);
        }


        GetStarProxy getProxy = Facade.RetrieveProxy(GetStarProxy.NAME) as GetStarProxy;
        if (getProxy != null)
        {
            getProxy.SendAckGetStarFight(unLayer, unMonsterID, unGiftID, list, monsterNum);
        }

        //关闭所有界面
        Game.GetUIManager().CloseAllWndExcept(new string[] { ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, SceneLoadWnd.NAME });
    }

    /// <summary>
    /// Star fight variant of the ground handler: the battle bytes come from the reply's fightbuf,
    /// the exit button stays enabled, and SendStarBattleSubmit is attached to commit a won fight.
    /// </summary>
    private void HandleStarBattleGround(INotification notification)
    {
        NetEventData data = notification.Body as NetEventData;
        if (data.head.uMsgErrno != 0)
        {
            Facade.SendNotification(NotifyTypes.LOCAL_SAFE_BATTLE_FADEINEND, new TopLoadingWnd.SceneLoadingFadeInEnd(ErrorBattleFadeInSceneLoadingEnd));
        }
        else
        {
            if (mInterCmdCtrl == null)
            {
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                NGAckGetStarFight ack = new NGAckGetStarFight();
                ProtocolSerializer deserializer = new ProtocolSerializer();

                try
                {
                    ack = deserializer.Deserialize(ms, null, typeof(NGAckGetStarFight)) as NGAckGetStarFight;
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError("Exception: " + e.ToString());
                }

                fightReportData = new NetEventData();
                fightReportData.buf = ack.fightbuf;
                fightReportData.len = ack.fightbuf.Length;

                mBattleSource = new BattleSourceImpl(1, ack.fightbuf);
                if (!mBattleSource.CheckVersion()) ErrorBackToLobby();
                
		        mInterCmdCtrl = InterCmdCtrl.CreateInstance();
		        mInterCmdCtrl.gameObject.transform.parent = this.transform;
                
		        BattleDataCollection battleData = new BattleDataCollection();
		        battleData.needPlot = false;
		        battleData.sceneID = 0;
                
		        battleData.exitBattleDel += ExitBattleFight;
                
		        battleResLoadAsync = new BattleResLoadAsync();
		        battleData.battleResLoadingEvent += BattleResLoading;
                
		        battleData.needAjustFormation = false;
                
		        battleData.isChoosingMainActorScene = false;
		        battleData.choosingMainActorSceneEffectList = new List<string>();
		        battleData.isLocalClientFight = true;
		        battleData.showJumpBtn = Game.Instance().skipPVE;
                battleData.disableExitBtn = false;
		        battleData.allFightEndDel += SendStarBattleSubmit;
		        battleData.calculateAccountDel += BattleFightEnd;
		        battleData.fightMusicId = _getFightSceneMusicID();
		        
		        mInterCmdCtrl.DoStart(mBattleSource, battleData);

                Facade.SendNotification(NotifyTypes.LOCAL_SAFE_PLAY_NEXT, NET_PER);

                if (fightReportData == null)
                {
                    BattleDataTable.Instance.fightReportExist = false;
                }
                else
                {
                    BattleDataTable.Instance.fightReportExist = true;
                }
            }
        }
    }

    /// <summary>
    /// 资源战
    /// </summary>
    public void EnterCampResBattle(uint mid, List<ulong> heros)
    {
        // Camp resource battle: the module is set before the loading window opens, and the wait
        // coroutine sends the mine ID and hero list through CampResProxy.
        Game.Instance().InBattleClearKeyPressedCallBack();

        artSceneAsync = null;

        Game.GetScenesManager().Re_Register(this, SceneName);
        Game.GetScenesManager().ChangeScene(SceneName, false);

        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        proxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_CAMP_MINE;

        //必须先加载界面，然后再打开战报
        Game.GetUIManager().OpenWnd(SceneLoadWnd.NAME, false, false, null, EUILayer.MaxLayer);
        StartCoroutine(EnterCampResBattleWait(mid, heros));
    }

    public IEnumerator EnterCampResBattleWait(uint mid, List<ulong> heros)
    {
        yield return null;//等待一帧,否则loadsceneytnc里创建界面会报错
        // A second frame is skipped here before polling, one more than in the other wait
        // coroutines.
        yield return null;

        while (sceneIsLoad == false)
        {
            yield return new WaitForSeconds(0.2f);
        }

        SceneLoadWnd sceneWnd = Facade.RetrieveMediator(SceneLoadWnd.NAME) as SceneLoadWnd;
        while (sceneWnd.IsOpen() == false)
        {
            yield return new WaitForSeconds(0.1f);
        }

        //关闭所有界面
        Game.GetUIManager().CloseAllWndExcept(new string[] { ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, SceneLoadWnd.NAME });
        CampResProxy campResProxy = Facade.RetrieveProxy(CampResProxy.NAME) as CampResProxy;
        if(campResProxy != null)
        {
            campResProxy.SendReqBattle(mid, heros);
        }
    }

    /// <summary>
    /// Commits the record for the camp proxy's battleMid whether or not the fight was won, then
    /// clears the network-loading flag.
    /// </summary>
    public void SendCampMineBattleSubmit(bool win = true)
    {
        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
            byte[] battle_rec = mBattleSource.GetRecord();
            CampResProxy campResProxy = Facade.RetrieveProxy(CampResProxy.NAME) as CampResProxy;
            if (campResProxy != null)
            {
                campResProxy.SendReqCommit(campResProxy.battleMid, battle_rec);
            }
            
            TopLoadingWnd loadWndMediator = Facade.RetrieveMediator(TopLoadingWnd.NAME) as TopLoadingWnd;
            loadWndMediator.showNetLoading = false;
    }

    /// <summary>
    /// Trial battle entry: sets the trials module, opens the loading window, and the wait coroutine
    /// requests the trial ground for the given uid.
    /// </summary>
    public void EnterTrialsBattle(ulong uid)
    {
        Game.Instance().InBattleClearKeyPressedCallBack();
        //进入试炼战报
        artSceneAsync = null;

        Game.GetScenesManager().Re_Register(this, SceneName);
        Game.GetScenesManager().ChangeScene(SceneName, false);

        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        proxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_TRIALS;
        //必须先加载界面，然后再打开战报
        Game.GetUIManager().OpenWnd(SceneLoadWnd.NAME, false, false, null, EUILayer.MaxLayer);
        StartCoroutine(EnterTrialsBattleWait(uid));
    }

    public IEnumerator EnterTrialsBattleWait(ulong uid)
    {
        yield return null;//等待一帧,否则loadsceneytnc里创建界面会报错

        while (sceneIsLoad == false)
        {
            yield return new WaitForSeconds(0.2f);
        }

        SceneLoadWnd sceneWnd = Facade.RetrieveMediator(SceneLoadWnd.NAME) as SceneLoadWnd;
        while (sceneWnd.IsOpen() == false)
        {
            yield return new WaitForSeconds(0.1f);
        }

        //关闭所有界面
        Game.GetUIManager().CloseAllWndExcept(new string[] { ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, SceneLoadWnd.NAME });

        // The trial ground request is a static call that takes only the uid.
        HeroTrialProxy.SendReqTrialsBattleGround(uid);
    }

    /// <summary>
    /// 合服试炼,
    /// </summary>
    public void SendTrialBattleSubmit(bool win = true)
    {
        //发送试炼战斗结果协议
        HeroTrialProxy proxy = Facade.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
            byte[] battle_rec = mBattleSource.GetRecord();
            // The current enemy index is cast to uint for the request, and the leading 0 is passed
            // unchanged.
            HeroTrialProxy.SendReqTrialsBattleSubmit(0, (uint)proxy.trialTollgate.currentEmeny, battle_rec);

            TopLoadingWnd loadWndMediator = Facade.RetrieveMediator(TopLoadingWnd.NAME) as TopLoadingWnd;
            loadWndMediator.showNetLoading = false;
    }

    /// <summary>
    /// Trials variant of the ground handler; SendTrialBattleSubmit is attached as the
    /// all-fights-end callback and the skip button follows skipPVE.
    /// </summary>
    public void HandleTrialsHandFight(NetEventData data)
    {
        if (data.head.uMsgErrno != 0)
        {
            Facade.SendNotification(NotifyTypes.LOCAL_SAFE_BATTLE_FADEINEND, new TopLoadingWnd.SceneLoadingFadeInEnd(ErrorBattleFadeInSceneLoadingEnd));
        }
        else
        {
            if (mInterCmdCtrl == null)
            {
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                NGAckTrialsBattleGround ack = new NGAckTrialsBattleGround();
                ProtocolSerializer deserializer = new ProtocolSerializer();

                try
                {
                    ack = deserializer.Deserialize(ms, null, typeof(NGAckTrialsBattleGround)) as NGAckTrialsBattleGround;
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError("Exception: " + e.ToString());
                }

                fightReportData = new NetEventData();
                fightReportData.buf = ack.buff;
                fightReportData.len = ack.buff.Length;

                mBattleSource = new BattleSourceImpl(1, ack.buff);
                if (!mBattleSource.CheckVersion()) ErrorBackToLobby();
                
		        mInterCmdCtrl = InterCmdCtrl.CreateInstance();
		        mInterCmdCtrl.gameObject.transform.parent = this.transform;
                
		        BattleDataCollection battleData = new BattleDataCollection();
		        battleData.needPlot = false;
		        battleData.sceneID = 0;
                
		        battleData.exitBattleDel += ExitBattleFight;
                
		        battleResLoadAsync = new BattleResLoadAsync();
		        battleData.battleResLoadingEvent += BattleResLoading;
                
		        battleData.needAjustFormation = false;
                
		        battleData.isChoosingMainActorScene = false;
		        battleData.choosingMainActorSceneEffectList = new List<string>();
		        battleData.isLocalClientFight = true;
		        battleData.showJumpBtn = Game.Instance().skipPVE;
		        battleData.allFightEndDel += SendTrialBattleSubmit;
		        battleData.calculateAccountDel += BattleFightEnd;
		        battleData.fightMusicId = _getFightSceneMusicID();
		        
		        mInterCmdCtrl.DoStart(mBattleSource, battleData);

                Facade.SendNotification(NotifyTypes.LOCAL_SAFE_PLAY_NEXT, NET_PER);

                if (fightReportData == null)
                {
                    BattleDataTable.Instance.fightReportExist = false;
                }
                else
                {
                    BattleDataTable.Instance.fightReportExist = true;
                }
            }
        }
    }

    /// <summary>
    /// 活动战斗
    /// actID活动周期id
    /// fightID战斗id
    /// </summary>
    public void EnterAcitivityBattle(uint actID, uint fightID, List<uint> form, int star)
    {
        // Stored for HandleAcitivityBattleGround, which uses it to decide the skip button when the
        // reply arrives.
        acitivityBattleStar = star;
        Game.Instance().InBattleClearKeyPressedCallBack();
        //进入战报
        artSceneAsync = null;

        Game.GetScenesManager().Re_Register(this, SceneName);
        Game.GetScenesManager().ChangeScene(SceneName, false);

        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        proxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_ACITIVITY_BATTLE;
        //必须先加载界面，然后再打开战报
        Game.GetUIManager().OpenWnd("SceneLoadWnd", false, false, null, EUILayer.MaxLayer);
        StartCoroutine(EnterAcitivityBattleWait(actID, fightID, form));
    }

    public IEnumerator EnterAcitivityBattleWait(uint actID, uint fightID, List<uint> form)
    {
        yield return null;//等待一帧,否则loadsceneytnc里创建界面会报错

        while (sceneIsLoad == false)
        {
            yield return new WaitForSeconds(0.2f);
        }

        SceneLoadWnd sceneWnd = Facade.RetrieveMediator(SceneLoadWnd.NAME) as SceneLoadWnd;
        while (sceneWnd.IsOpen() == false)
        {
            yield return new WaitForSeconds(0.1f);
        }

        //关闭所有界面
        Game.GetUIManager().CloseAllWndExcept(new string[] { ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, SceneLoadWnd.NAME });
        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        if (proxy != null)
        {
            // The formation list is passed on with the activity and fight IDs;
            // SendAcitivityBattleSubmit later sends the IDs held in the proxy's
            // lastAcitivityBattleGround.
            proxy.SendReqAcitivityBattleGround(actID, fightID, form);
        }
    }

    /// <summary>
    /// Commits the activity record with the activity and fight IDs stored on the PVE proxy,
    /// whatever the win flag, then clears the network-loading flag.
    /// </summary>
    public void SendAcitivityBattleSubmit(bool win = true)
    {
        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
            byte[] battle_rec = mBattleSource.GetRecord();
            proxy.SendReqAcitivityBattleSubmit(proxy.lastAcitivityBattleGround.unActID,
                proxy.lastAcitivityBattleGround.unFightID, battle_rec);

            TopLoadingWnd loadWndMediator = Facade.RetrieveMediator(TopLoadingWnd.NAME) as TopLoadingWnd;
            loadWndMediator.showNetLoading = false;
    }

    /// <summary>
    /// Legion stage battle entry: the spot ID is kept on the instance for the later commit, and the
    /// wait coroutine requests the ground for it.
    /// </summary>
    public void EnterLegionCommBattle(uint spotid)
    {
        Game.Instance().InBattleClearKeyPressedCallBack();
        //进入军团战场战斗
        this.spotid = spotid;
        
        artSceneAsync = null;

        Game.GetScenesManager().Re_Register(this, SceneName);
        Game.GetScenesManager().ChangeScene(SceneName, false);

        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        proxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_LEAGUE_PVE_FIGHT;
        //必须先加载界面，然后再打开战报
        Game.GetUIManager().OpenWnd(SceneLoadWnd.NAME, false, false, null, EUILayer.MaxLayer);
        StartCoroutine(EnterLegionCommBattleWait(spotid));
    }

    public IEnumerator EnterLegionCommBattleWait(uint spotid)
    {
        yield return null;//等待一帧,否则loadsceneytnc里创建界面会报错

        while (sceneIsLoad == false)
        {
            yield return new WaitForSeconds(0.2f);
        }

        SceneLoadWnd sceneWnd = Facade.RetrieveMediator(SceneLoadWnd.NAME) as SceneLoadWnd;
        while (sceneWnd.IsOpen() == false)
        {
            yield return new WaitForSeconds(0.1f);
        }

        //关闭所有界面
        Game.GetUIManager().CloseAllWndExcept(new string[] { ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, SceneLoadWnd.NAME });
        
        // The ground request is a static call on LegionCheckpointProxy with the spot ID.
        LegionCheckpointProxy.SendReqGetCommPveBattleGround(spotid);
    }

    /// <summary>
    /// With leagueID 0 no record is sent; a confirmation opens whose callback fades out through
    /// ErrorBattleFadeInSceneLoadingEnd, and the return inside it ends only that callback.
    /// Otherwise the stored spot ID and the record are committed.
    /// </summary>
    public void SendLegionCommBattleSubmit(bool win = true)
    {
        PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if(playerProxy.playerBaseInfo.leagueID == 0)
        {
            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("LeagueMovedOut"), delegate()
            {
                Facade.SendNotification(NotifyTypes.LOCAL_SAFE_BATTLE_FADEINEND, new TopLoadingWnd.SceneLoadingFadeInEnd(ErrorBattleFadeInSceneLoadingEnd));
                return;
            }, false);
        }
        else
        {
            //发送军团战场战斗结果协议
            LegionCheckpointProxy proxy = Facade.RetrieveProxy(LegionCheckpointProxy.NAME) as LegionCheckpointProxy;
            byte[] battle_rec = mBattleSource.GetRecord();
            LegionCheckpointProxy.SendReqCommitCommPveBattle(spotid, battle_rec);
            
            TopLoadingWnd loadWndMediator = Facade.RetrieveMediator(TopLoadingWnd.NAME) as TopLoadingWnd;
            loadWndMediator.showNetLoading = false;
        }
    }

    /// <summary>
    /// Legion stage variant of the ground handler; the battle bytes come from the reply's
    /// battleground field.
    /// </summary>
    protected void HandleCommPveBattleGround(INotification notification)
    {
        NetEventData data = notification.Body as NetEventData;
        if (data.head.uMsgErrno != 0)
        {
            Facade.SendNotification(NotifyTypes.LOCAL_SAFE_BATTLE_FADEINEND, new TopLoadingWnd.SceneLoadingFadeInEnd(ErrorBattleFadeInSceneLoadingEnd));
        }
        else
        {
            if (mInterCmdCtrl == null)
            {
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                NGAckGetCommPveBattleGround ack = new NGAckGetCommPveBattleGround();
                ProtocolSerializer deserializer = new ProtocolSerializer();

                try
                {
                    ack = deserializer.Deserialize(ms, null, typeof(NGAckGetCommPveBattleGround)) as NGAckGetCommPveBattleGround;
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError("Exception: " + e.ToString());
                }
                fightReportData = new NetEventData();
                fightReportData.buf = ack.battleground;
                fightReportData.len = ack.battleground.Length;

                mBattleSource = new BattleSourceImpl(1, ack.battleground);
                if (!mBattleSource.CheckVersion()) ErrorBackToLobby();
                
		        mInterCmdCtrl = InterCmdCtrl.CreateInstance();
		        mInterCmdCtrl.gameObject.transform.parent = this.transform;
                
		        BattleDataCollection battleData = new BattleDataCollection();
		        battleData.needPlot = false;
		        battleData.sceneID = 0;
                
		        battleData.exitBattleDel += ExitBattleFight;
                
		        battleResLoadAsync = new BattleResLoadAsync();
		        battleData.battleResLoadingEvent += BattleResLoading;
                
		        battleData.needAjustFormation = false;
                
		        battleData.isChoosingMainActorScene = false;
		        battleData.choosingMainActorSceneEffectList = new List<string>();
		        battleData.isLocalClientFight = true;
		        battleData.showJumpBtn = Game.Instance().skipPVE;
                battleData.disableExitBtn = false;
		        // Plain assignment rather than +=, so SendLegionCommBattleSubmit replaces anything
		        // already on the delegate and is its only handler.
		        battleData.allFightEndDel = new BattleDataCollection.AllFightEndDelegate(SendLegionCommBattleSubmit);
		        battleData.calculateAccountDel += BattleFightEnd;
		        battleData.fightMusicId = _getFightSceneMusicID();
		        
		        mInterCmdCtrl.DoStart(mBattleSource, battleData);

                Facade.SendNotification(NotifyTypes.LOCAL_SAFE_PLAY_NEXT, NET_PER);

                if (fightReportData == null)
                {
                    BattleDataTable.Instance.fightReportExist = false;
                }
                else
                {
                    BattleDataTable.Instance.fightReportExist = true;
                }
            }
        }
    }

    /// <summary>
    /// Legion boss battle entry: sets the boss module, opens the loading window, and hands the boss
    /// ID to the wait coroutine.
    /// </summary>
    public void EnterLegionBossBattle(uint bossid)
    {
        Game.Instance().InBattleClearKeyPressedCallBack();
        //进入军团战场战斗

        artSceneAsync = null;

        Game.GetScenesManager().Re_Register(this, SceneName);
        Game.GetScenesManager().ChangeScene(SceneName, false);

        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        proxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_LEAGUE_BOSS_FIGHT;
        //必须先加载界面，然后再打开战报
        Game.GetUIManager().OpenWnd(SceneLoadWnd.NAME, false, false, null, EUILayer.MaxLayer);
        StartCoroutine(EnterLegionBossBattleWait(bossid));
    }
    public IEnumerator EnterLegionBossBattleWait(uint bossid)
    {
        // Set before the first yield, so the boss ID is already stored when StartCoroutine returns
        // in EnterLegionBossBattle.
        this.bossid = bossid;
        yield return null;//等待一帧,否则loadsceneytnc里创建界面会报错

        while (sceneIsLoad == false)
        {
            yield return new WaitForSeconds(0.2f);
        }

        SceneLoadWnd sceneWnd = Facade.RetrieveMediator(SceneLoadWnd.NAME) as SceneLoadWnd;
        while (sceneWnd.IsOpen() == false)
        {
            yield return new WaitForSeconds(0.1f);
        }

        //关闭所有界面
        Game.GetUIManager().CloseAllWndExcept(new string[] { ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, SceneLoadWnd.NAME });
        
        // The boss fight request is a static call with the boss ID.
        LegionCheckpointProxy.SendReqFightBoss(bossid);
    }

    /// <summary>
    /// Same league check as the legion stage commit: without a league only the fade-out
    /// confirmation opens; otherwise the stored boss ID and the record are committed.
    /// </summary>
    public void SendLegionBossBattleSubmit(bool win = true)
    {
        PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (playerProxy.playerBaseInfo.leagueID == 0)
        {
            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("LeagueMovedOut"), delegate()
            {
                Facade.SendNotification(NotifyTypes.LOCAL_SAFE_BATTLE_FADEINEND, new TopLoadingWnd.SceneLoadingFadeInEnd(ErrorBattleFadeInSceneLoadingEnd));
                return;
            }, false);
        }
        else
        {
            //发送军团战场战斗结果协议
            LegionCheckpointProxy proxy = Facade.RetrieveProxy(LegionCheckpointProxy.NAME) as LegionCheckpointProxy;
            byte[] battle_rec = mBattleSource.GetRecord();
            LegionCheckpointProxy.SendReqFightPvebossBattleCommit(bossid, battle_rec);
            
            TopLoadingWnd loadWndMediator = Facade.RetrieveMediator(TopLoadingWnd.NAME) as TopLoadingWnd;
            loadWndMediator.showNetLoading = false;
        }
    }

    /// <summary>
    /// Boss variant of the ground handler: the source is built with 0, the fight is not marked as a
    /// local client fight, the skip button is hidden and the exit button disabled, and no
    /// all-fights-end callback is attached, so only BattleFightEnd runs with results.
    /// </summary>
    protected void HandleBossPveBattleGround(INotification notification)
    {
        NetEventData data = notification.Body as NetEventData;
        if (data.head.uMsgErrno != 0)
        {
            Facade.SendNotification(NotifyTypes.LOCAL_SAFE_BATTLE_FADEINEND, new TopLoadingWnd.SceneLoadingFadeInEnd(ErrorBattleFadeInSceneLoadingEnd));
        }
        else
        {
            if (mInterCmdCtrl == null)
            {
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                NGAckFightBoss ack = new NGAckFightBoss();
                ProtocolSerializer deserializer = new ProtocolSerializer();

                try
                {
                    ack = deserializer.Deserialize(ms, null, typeof(NGAckFightBoss)) as NGAckFightBoss;
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError("Exception: " + e.ToString());
                }

                fightReportData = new NetEventData();
                fightReportData.buf = ack.buf;
                fightReportData.len = ack.buf.Length;

                mBattleSource = new BattleSourceImpl(0, ack.buf);
                if (!mBattleSource.CheckVersion()) ErrorBackToLobby();
                
		        mInterCmdCtrl = InterCmdCtrl.CreateInstance();
		        mInterCmdCtrl.gameObject.transform.parent = this.transform;
                
		        BattleDataCollection battleData = new BattleDataCollection();
		        battleData.needPlot = false;
		        battleData.sceneID = 0;
                
		        battleData.exitBattleDel += ExitBattleFight;
                
		        battleResLoadAsync = new BattleResLoadAsync();
		        battleData.battleResLoadingEvent += BattleResLoading;
                
		        battleData.needAjustFormation = false;

		        battleData.isChoosingMainActorScene = false;
		        battleData.choosingMainActorSceneEffectList = new List<string>();
		        battleData.isLocalClientFight = false;
		        battleData.showJumpBtn = false;
		        battleData.disableExitBtn = true;
		        battleData.calculateAccountDel += BattleFightEnd;
		        battleData.fightMusicId = _getFightSceneMusicID();
		        
		        mInterCmdCtrl.DoStart(mBattleSource, battleData);

                Facade.SendNotification(NotifyTypes.LOCAL_SAFE_PLAY_NEXT, NET_PER);

                if (fightReportData == null)
                {
                    BattleDataTable.Instance.fightReportExist = false;
                }
                else
                {
                    BattleDataTable.Instance.fightReportExist = true;
                }
            }
        }
    }

    /// <summary>
    /// Legion PVE battle entry: sets the league carbon module, opens the loading window and hands
    /// the PVE ID to the wait coroutine.
    /// </summary>
    public void EnterLeaguePveBattle(uint pveID)
    {
        Game.Instance().InBattleClearKeyPressedCallBack();
        //进入军团PVE战斗
        //進入軍團副本戰鬥

        artSceneAsync = null;

        Game.GetScenesManager().Re_Register(this, SceneName);
        Game.GetScenesManager().ChangeScene(SceneName, false);

        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        proxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_LEAGUE_CARBON;
        //必须先加载界面，然后再打开战报
        //必須先加載界面，然後再打開戰報
        Game.GetUIManager().OpenWnd(SceneLoadWnd.NAME, false, false, null, EUILayer.MaxLayer);
        StartCoroutine(EnterLeaguePveBattleWait(pveID));
    }

    public IEnumerator EnterLeaguePveBattleWait(uint pveID)
    {
        yield return null;//等待一帧,否则loadsceneytnc里创建界面会报错
        //等待一幀,否則loadsceneytnc里創建界面會報錯

        while (sceneIsLoad == false)
        {
            yield return new WaitForSeconds(0.2f);
        }

        SceneLoadWnd sceneWnd = Facade.RetrieveMediator(SceneLoadWnd.NAME) as SceneLoadWnd;
        while (sceneWnd.IsOpen() == false)
        {
            yield return new WaitForSeconds(0.1f);
        }

        //关闭所有界面
        //關閉所有界面
        Game.GetUIManager().CloseAllWndExcept(new string[] { ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, SceneLoadWnd.NAME });

        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        if (proxy != null)
        {
            // The PVE ID is sent through the PVE proxy; the commit later uses the proxy's
            // lastLeaguePveBattleID.
            proxy.SendReqOnLeaguePveBattleGround(pveID);
        }
    }

    /// <summary>
    /// Clears key callbacks first. Without a league only the fade-out confirmation opens; otherwise
    /// the record is committed for the proxy's last league PVE battle ID and the network-loading
    /// flag is cleared.
    /// </summary>
    public void SendLeaguePveBattleSubmit(bool win = true)
    {
        //发送军团PVE战斗结果协议
        //發送軍團PVE戰鬥結果協議
        Game.Instance().InBattleClearKeyPressedCallBack();
        PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if( playerProxy.playerBaseInfo.leagueID == 0)
        {
           ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("LeagueMovedOut"), delegate()
           {
                Facade.SendNotification(NotifyTypes.LOCAL_SAFE_BATTLE_FADEINEND, new TopLoadingWnd.SceneLoadingFadeInEnd(ErrorBattleFadeInSceneLoadingEnd));
                return;
            }, false);
        }
        else
        {
            PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                byte[] battle_rec = mBattleSource.GetRecord();
                proxy.SendReqOnLeaguePveBattleSubmit(proxy.lastLeaguePveBattleID, battle_rec);
                
                TopLoadingWnd loadWndMediator = Facade.RetrieveMediator(TopLoadingWnd.NAME) as TopLoadingWnd;
                loadWndMediator.showNetLoading = false;
        }
    }

    /// <summary>
    /// Plays a league fight report; isAttackDoor reaches the battle data as fightAgainstCityDoor,
    /// and the current fight module is left as it was.
    /// </summary>
    public void EnterLeagueFight(byte[] buff, bool isAttackDoor = false, bool selfIsAttacker = true)
    {
        Game.Instance().InBattleClearKeyPressedCallBack();
        //进入战报
        artSceneAsync = null;

        Game.GetScenesManager().Re_Register(this, SceneName);
        Game.GetScenesManager().ChangeScene(SceneName, false);

        //必须先加载界面，然后再打开战报
        Game.GetUIManager().OpenWnd(SceneLoadWnd.NAME, false, false, null, EUILayer.MaxLayer);


        StartCoroutine(EnterLeagueFightWait(buff, isAttackDoor, selfIsAttacker));
    }

    public IEnumerator EnterLeagueFightWait(byte[] buff,bool isAttackDoor = false,bool selfIsAttacker = true)
    {
        yield return null;//等待一帧,否则loadsceneytnc里创建界面会报错

        while (sceneIsLoad == false)
        {
            yield return new WaitForSeconds(0.2f);
        }

        SceneLoadWnd sceneWnd = Facade.RetrieveMediator(SceneLoadWnd.NAME) as SceneLoadWnd;
        while (sceneWnd.IsOpen() == false)
        {
            yield return new WaitForSeconds(0.1f);
        }

        //关闭所有界面
        Game.GetUIManager().CloseAllWndExcept(new string[] { ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, SceneLoadWnd.NAME });
        //保存数据至战报表
        
		fightReportData = new NetEventData();
		fightReportData.buf = buff;
		fightReportData.len = buff.Length;
		
		if (fightReportData == null)
		{
		    BattleDataTable.Instance.fightReportExist = false;
		}
		else
		{
		    BattleDataTable.Instance.fightReportExist = true;
		}
		
        BattlePlayer.BattlePlayerData battlePlayerData = new BattlePlayer.BattlePlayerData();
        battlePlayerData.selfIsAttacker = selfIsAttacker;
        // The city-door flag and attacker side are the only values set on the player data here.
        battlePlayerData.isAttackDoor = isAttackDoor;

        PlayFightReportBuff(buff.Length, buff, battlePlayerData);
    }

    /// <summary>
    /// After the scene is ready, reads the whole file at the given path into memory and plays it
    /// with default player data.
    /// </summary>
    public IEnumerator RePlayWithLoaclDataWait(string fightReportPath)
    {
        yield return null;//等待一帧,否则loadsceneytnc里创建界面会报错

        while (sceneIsLoad == false)
        {
            yield return new WaitForSeconds(0.2f);
        }

        SceneLoadWnd sceneWnd = Facade.RetrieveMediator(SceneLoadWnd.NAME) as SceneLoadWnd;
        while (sceneWnd.IsOpen() == false)
        {
            yield return new WaitForSeconds(0.1f);
        }

        //关闭所有界面
        Game.GetUIManager().CloseAllWndExcept(new string[] { ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, SceneLoadWnd.NAME });


        UnityEngine.Debug.Log(fightReportPath);
        // FileMode.Open needs the file to exist; the length is cast to int for the buffer size.
        FileStream fs = File.Open(fightReportPath, FileMode.Open);
        int len = (int)fs.Length;
        byte[] buf = new byte[len];
        fs.Read(buf, 0, len);
        fs.Close();
        BattlePlayer.BattlePlayerData battlePlayerData = new BattlePlayer.BattlePlayerData();

        PlayFightReportBuff(len, buf, battlePlayerData);
    }

    /// <summary>
    /// Local replay entry: sets up the scene and loading window like the other entries but clears
    /// no key callbacks and sets no fight module, then reads the file in the wait coroutine.
    /// </summary>
    public void RePlayWithLoaclData(string fightReportPath)
    {
        artSceneAsync = null;
        Game.GetScenesManager().Re_Register(this, SceneName);
        Game.GetScenesManager().ChangeScene(SceneName, false);

        //必须先加载界面，然后再打开战报
        Game.GetUIManager().OpenWnd(SceneLoadWnd.NAME, false, false, null, EUILayer.MaxLayer);
        StartCoroutine(RePlayWithLoaclDataWait(fightReportPath));
    }

    /// <summary>
    /// Plays the prologue once the scene is ready, with a plot, a plot scene ID from the role base
    /// table and the prologue flag set.
    /// </summary>
    public IEnumerator PlayPrologueWait(int len, byte[] buf)
    {
        yield return null;//等待一帧,否则loadsceneytnc里创建界面会报错

        while (sceneIsLoad == false)
        {
            yield return new WaitForSeconds(0.2f);
        }

        SceneLoadWnd sceneWnd = Facade.RetrieveMediator(SceneLoadWnd.NAME) as SceneLoadWnd;
        while (sceneWnd.IsOpen() == false)
        {
            yield return new WaitForSeconds(0.1f);
        }

        //关闭所有界面
        Game.GetUIManager().CloseAllWndExcept(new string[] { ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, SceneLoadWnd.NAME });

        BattlePlayer.BattlePlayerData battlePlayerData = new BattlePlayer.BattlePlayerData();
        //开场要播放剧情
        battlePlayerData.needPlot = true;
        // The plot scene ID comes from role base entry 93; a value that does not parse leaves
        // sceneID as 0.
        RoleBase roleBase = DBStore.instance.getRoleBase(93);
        int sceneID = 0;
        Int32.TryParse(roleBase.Value, out sceneID);
        battlePlayerData.sceneID = sceneID;
        // prologue becomes isChoosingMainActorScene in DoPlayFightReportBuff.
        battlePlayerData.prologue = true;

        // Background music 101 starts before the prologue report plays.
        Game.GetAudioManager().PlayBackgroundMusic(101);
        PlayFightReportBuff(len, buf, battlePlayerData);
    }

    /// <summary>
    /// Resource-load callback: only a TextAsset starts playback, using its bytes as the report
    /// buffer; any other object is ignored.
    /// </summary>
    public void LoadPrologueFightDataCllBack(string key, UnityEngine.Object obj, object userData)
    {
        TextAsset binaryAsset = obj as TextAsset;
        if (binaryAsset != null)
        {
            StartCoroutine(PlayPrologueWait(binaryAsset.bytes.Length, binaryAsset.bytes));
        }

        return;
    }

    /// <summary>
    /// Marks the prologue on the PVE proxy, switches scene and opens the loading window, then loads
    /// the prologue data asset; the wait coroutine starts only from that load's callback.
    /// </summary>
    public void PlayPrologue()
    {
        artSceneAsync = null;
        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        proxy.isPlayPrologue = true;

        Game.GetScenesManager().Re_Register(this, SceneName);
        Game.GetScenesManager().ChangeScene(SceneName, false);

        //必须先加载界面，然后再打开战报
        Game.GetUIManager().OpenWnd(SceneLoadWnd.NAME, false, false, null, EUILayer.MaxLayer);

        //读配置数据
        Game.GetResourceManager().LoadResByKey("PrologueFightData", LoadPrologueFightDataCllBack, null);
    }

    /// <summary>
    /// PVP report entry: clears key callbacks, switches scene, opens the loading window and lets
    /// EnterPVPWait play the buffer.
    /// </summary>
    public void EnterPVP(byte[] buff, bool selfIsAttacker = true)
    {
        Game.Instance().InBattleClearKeyPressedCallBack();
        //进入战报
        artSceneAsync = null;

        Game.GetScenesManager().Re_Register(this, SceneName);
        Game.GetScenesManager().ChangeScene(SceneName, false);

        //必须先加载界面，然后再打开战报
        Game.GetUIManager().OpenWnd(SceneLoadWnd.NAME, false, false, null, EUILayer.MaxLayer);


        StartCoroutine(EnterPVPWait(buff, selfIsAttacker));
    }

    /// <summary>
    /// Starts playback, then moves the loading bar to the network share; the progress step is sent
    /// even when a battle is already running and nothing new starts.
    /// </summary>
    public void PlayFightReportBuff(int len, byte[] buf, BattlePlayer.BattlePlayerData battlePlayerData)
    {
        DoPlayFightReportBuff(len, buf, battlePlayerData);
        Facade.SendNotification(NotifyTypes.LOCAL_SAFE_PLAY_NEXT, NET_PER);
    }

    /// <summary>
    /// Report playback form of battle start: the source is built with 0, the fight is not local,
    /// plot, scene, prologue, attacker side and city-door flags come from the player data, and the
    /// skip button is shown unless it is a first fight.
    /// </summary>
    private void DoPlayFightReportBuff(int len, byte[] buf, BattlePlayer.BattlePlayerData battlePlayerData)
    {
        if (mInterCmdCtrl == null)
        {
            mBattleSource = new BattleSourceImpl(0, buf);
            if (!mBattleSource.CheckVersion()) ErrorBackToLobby();

			mInterCmdCtrl = InterCmdCtrl.CreateInstance();
			mInterCmdCtrl.gameObject.transform.parent = this.transform;
			
			BattleDataCollection battleData = new BattleDataCollection();
			battleData.needPlot = battlePlayerData.needPlot;
			battleData.sceneID = battlePlayerData.sceneID;
			battleData.fightAgainstCityDoor = battlePlayerData.isAttackDoor;
			
			battleResLoadAsync = new BattleResLoadAsync();
			battleData.battleResLoadingEvent += BattleResLoading;

			battleData.needAjustFormation = false;

			battleData.isChoosingMainActorScene = battlePlayerData.prologue;
			battleData.choosingMainActorSceneEffectList = new List<string>();
			battleData.isLocalClientFight = false;
			battleData.showJumpBtn = !battlePlayerData.isFirstFight;
			battleData.selfIsAttacker = battlePlayerData.selfIsAttacker;
			
			// SendCarbonBattleSubmit sends only for a won carbon fight, so under any other module
			// this callback sends nothing.
			battleData.allFightEndDel += SendCarbonBattleSubmit;
			battleData.calculateAccountDel += BattleFightEnd;
			battleData.fightMusicId = _getFightSceneMusicID();
			mInterCmdCtrl.DoStart(mBattleSource, battleData);
        }
    }

    /// <summary>
    /// Callback from the controller; once Update has dropped the holder after loading finished,
    /// further calls change nothing.
    /// </summary>
    public void BattleResLoading(float progress, bool finish)
    {
        if (battleResLoadAsync != null)
        {
            battleResLoadAsync.progress = progress;
            battleResLoadAsync.finish = finish;
        }
    }

    /// <summary>
    /// Runs after the fade requested with LOCAL_SAFE_BATTLE_FADEINEND on error or commit replies;
    /// it leaves the battle and returns to a scene chosen by how the fight was entered.
    /// </summary>
    public void ErrorBattleFadeInSceneLoadingEnd()
    {
        inBattle = false;
        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        Game.GetAudioManager().PlayBackgroundMusic(101);
        // A fight started from the guide returns to the main scene, closes the result window and
        // makes the windows hidden by EnterPVEWait visible again.
        if (proxy.pveSceneFromGuide)
        {
            Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
            Game.GetUIManager().CloseWnd(PVEResultWnd.NAME, false);
            Game.GetUIManager().VisibleAllWndExceptTop(true);
            Game.GetAudioManager().PlayBackgroundMusic(101);
        }
        else
        {
            //先把所有界面关掉
            Game.GetUIManager().CloseAllWndExceptTop();
            // Each listed module returns to its own scene and windows; a module with no case here
            // gets only the window close and the music played above.
            switch (proxy.openFightModule)
            {
                case SERVER_MODULE_ID.ID_MODULE_CARBON://副本 pve
                    Game.GetScenesManager().ChangeScene("Lobby", null);
                    proxy.LoseOrReFight(0, false);
                    Game.GetUIManager().OpenWnd(PVEUIWnd.NAME, true, false, null, EUILayer.MaxLayer);
                    Game.GetAudioManager().PlayBackgroundMusic(101);
                    break;
                case SERVER_MODULE_ID.ID_MODULE_LEAGUE_CARBON://军团副本 pve
                    Game.GetUIManager().CloseAllWndExceptTop();
                    PlayerProxy playerInfoPrxoy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
                    Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
                    Game.GetAudioManager().PlayBackgroundMusic(101);

                    // The guild windows open only if the player still has a league.
                    if (playerInfoPrxoy.playerBaseInfo.leagueID != 0)
                    {
                        Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        Game.GetUIManager().OpenWnd(PlayerGangWnd.NAME, true, false, null, EUILayer.MaxLayer);
                    }
                    break;
                case SERVER_MODULE_ID.ID_MODULE_ACITIVITY_BATTLE://活动 PVE
                    //不需转界面的战斗结束，处理一下声音配置
                    Game.GetUIManager().CloseAllWndExceptTop();
                    Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
                    Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
                    ActivityProxy actProxy = Facade.RetrieveProxy(ActivityProxy.NAME) as ActivityProxy;
                    Game.GetUIManager().OpenWnd(ActivityWnd.NAME, true, true, null, EUILayer.MaxLayer);
                    ActivityProxy.SendReqActivityList(actProxy.nActType);
                    Game.GetAudioManager().PlayBackgroundMusic(101);
                    break;
                case SERVER_MODULE_ID.ID_MODULE_TRIALS:
                    //不需转界面的战斗结束，处理一下声音配置
                    Game.GetUIManager().CloseAllWndExceptTop();
                    Game.GetScenesManager().ChangeScene(HeroTrialScene.NAME, false);
                    int trialsBgID = 201;
                    // The trials background music ID is read from role base entry 121.
                    string trialstrBgID = DBStore.instance.getRoleBase(121).Value;
                    Int32.TryParse(trialstrBgID, out trialsBgID);
                    Game.GetAudioManager().PlayBackgroundMusic(trialsBgID);
                    break;
                case SERVER_MODULE_ID.ID_MODULE_CAMP_MINE://资源
                    Game.GetAudioManager().PlayBackgroundMusic(101);
                    Game.GetUIManager().CloseAllWndExceptTop();
                    // The camp resource scene is entered through its own scene object rather than
                    // through ChangeScene.
                    CampResScene scene = Game.GetScenesManager().GetCampResScene();
                    scene.EnterScene(CampResScene.NAME);

                    break;
                case SERVER_MODULE_ID.ID_MODULE_LEAGUE_FIGHT://军团战斗
                    Game.GetUIManager().CloseAllWndExceptTop();
                    // The league fight return only requests the player's own info; no scene change
                    // is made here.
                    LeagueFightProxy.SendReqSelfInfo();

                    break;
                case SERVER_MODULE_ID.ID_MODULE_STAR_FIGHT://仙境寻宝
                    Game.GetUIManager().CloseAllWndExceptTop();
                    Game.GetScenesManager().ChangeScene(GetStarScene.NAME, null);
                    break;
                case SERVER_MODULE_ID.ID_MODULE_LEAGUE_PVE_FIGHT://军团副本战斗
                    Game.GetUIManager().CloseAllWndExceptTop();
                    Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
                    Game.GetUIManager().OpenWnd(PlayerLegionCheckpointWnd.NAME, false, false, null, EUILayer.MaxLayer);
                    break;
                case SERVER_MODULE_ID.ID_MODULE_LEAGUE_BOSS_FIGHT://军团BOSS战斗
                    Game.GetUIManager().CloseAllWndExceptTop();
                    Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
                    Game.GetUIManager().OpenWnd(PlayerLegionCheckpointWnd.NAME, false, false, null, EUILayer.MaxLayer);
                    break;
            }
        }
    }

    /// <summary>
    /// 出现错误回到Lobby
    /// </summary>
    public void ErrorBackToLobby()
    {
        // Clears the static flag before handing over to the game server proxy's return to the
        // lobby.
        inBattle = false;
        GameServerProxy serverProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
        serverProxy.BackToLobby();
    }

    /// <summary>
    /// Maps the current fight module to a role base entry whose value is the background music ID.
    /// Example: carbon reads entry 116; a module with no case, such as star fight, keeps roleBase
    /// null, so the string 201 is parsed and 201 returned.
    /// </summary>
    public int _getFightSceneMusicID()
    {
        string bgID = "201";
        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        RoleBase roleBase = null;
        switch (proxy.openFightModule)
        {
            case SERVER_MODULE_ID.ID_MODULE_CARBON://副本 pve
                roleBase = DBStore.instance.getRoleBase(116);
                break;
            case SERVER_MODULE_ID.ID_MODULE_TRIALS://合服试炼bg
                roleBase = DBStore.instance.getRoleBase(119);
                break;
            case SERVER_MODULE_ID.ID_MODULE_ACITIVITY_BATTLE://活动 PVE
                roleBase = DBStore.instance.getRoleBase(111);
                break;
            case SERVER_MODULE_ID.ID_MODULE_ARENA://竞技场
                roleBase = DBStore.instance.getRoleBase(115);
                break;
            case SERVER_MODULE_ID.ID_MODULE_LEAGUE_BEAST:
                roleBase = DBStore.instance.getRoleBase(117);
                break;
            case SERVER_MODULE_ID.ID_MODULE_LEAGUE_CARBON:
                roleBase = DBStore.instance.getRoleBase(118);
                break;
            case SERVER_MODULE_ID.ID_MODULE_CAMP_BATTLE:
                roleBase = DBStore.instance.getRoleBase(114);
                break;
            case SERVER_MODULE_ID.ID_MODULE_CAMP_GRAIN:
                roleBase = DBStore.instance.getRoleBase(113);
                break;
            case SERVER_MODULE_ID.ID_MODULE_CAMP_MINE://资源
                roleBase = DBStore.instance.getRoleBase(112);
                break;
        }

        if(roleBase != null)
        {
            bgID = roleBase.Value;
        }

        int outBgID = 201;
        Int32.TryParse(bgID, out outBgID);

        return outBgID;
    }

    /// <summary>
    /// 退出战场
    /// </summary>
    public void ExitBattleFight()
    {
        // Attached as exitBattleDel by the server-fed handlers; clears the flag and fades out to
        // ExitBattleFadeInSceneLoading.
        inBattle = false;
        Facade.SendNotification(NotifyTypes.LOCAL_SAFE_BATTLE_FADEINEND, new TopLoadingWnd.SceneLoadingFadeInEnd(ExitBattleFadeInSceneLoading));
    }

    /// <summary>
    /// Normal exit after the fade. The guide proxy is readied first; if the top forced guide step
    /// has ID 101105 the player goes straight to the main scene, and otherwise the fight module
    /// decides the destination.
    /// </summary>
    private void ExitBattleFadeInSceneLoading()
    {
        //回到Lobby 去做剧情
        GuideProxy guideProxy = Facade.RetrieveProxy("GuideProxy") as GuideProxy;
        guideProxy.ReadyForGuide();
        PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        if(guideProxy.topForceGuideStep != null && guideProxy.topForceGuideStep.guideID == 101105)
        {
            Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
            Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
            return;
        }
        switch (proxy.openFightModule)
        {
            case SERVER_MODULE_ID.ID_MODULE_CARBON:
                // Guide-started carbon fights return to the main scene and unhide windows; other
                // carbon fights go to the lobby, call LoseOrReFight(0, false) and reopen the PVE
                // window.
                if(proxy.pveSceneFromGuide == true)
                {
                    Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
                    Game.GetUIManager().VisibleAllWndExceptTop(true);
                }
                else
                {
                    proxy.pveSceneFromGuide = false;
                    Game.GetScenesManager().ChangeScene("Lobby", null);
                    proxy.LoseOrReFight(0, false);
                    Game.GetUIManager().OpenWnd(PVEUIWnd.NAME, true, false, null, EUILayer.MaxLayer);
                }
                Game.GetAudioManager().PlayBackgroundMusic(101);
                break;
            case SERVER_MODULE_ID.ID_MODULE_TRIALS:
                Game.GetUIManager().CloseAllWndExceptTop();
                Game.GetScenesManager().ChangeScene(HeroTrialScene.NAME, false);
                break;
            case SERVER_MODULE_ID.ID_MODULE_LEAGUE_CARBON:
                Game.GetUIManager().CloseAllWndExceptTop();
                Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
                Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
                PlayerProxy playerInfoPrxoy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                
                // With a league the guild windows reopen; without one only a confirmation with an
                // empty callback is shown.
                if (playerInfoPrxoy.playerBaseInfo.leagueID != 0)
                {
                    GuildProxy guildProxy = Facade.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
                    Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true, null, EUILayer.MaxLayer);
                    Game.GetUIManager().OpenWnd(PlayerGangWnd.NAME, true, false, null, EUILayer.MaxLayer);
                }
                else
                {
                    ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("LeagueMovedOut"), delegate()
                    {
                        return;
                    }, false);
                }
                Game.GetAudioManager().PlayBackgroundMusic(101);
                break;
            case SERVER_MODULE_ID.ID_MODULE_ACITIVITY_BATTLE:
                //不需转界面的战斗结束，处理一下声音配置
                Game.GetUIManager().CloseAllWndExceptTop();
                Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
                Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
                ActivityProxy actProxy = Facade.RetrieveProxy(ActivityProxy.NAME) as ActivityProxy;
                Game.GetUIManager().OpenWnd(ActivityWnd.NAME, true, true, null, EUILayer.MaxLayer);
                ActivityProxy.SendReqActivityList(actProxy.nActType);
                Game.GetAudioManager().PlayBackgroundMusic(101);
                break;
            case SERVER_MODULE_ID.ID_MODULE_CAMP_MINE:
                Game.GetAudioManager().PlayBackgroundMusic(101);
                Game.GetUIManager().CloseAllWndExceptTop();
                CampResScene scene = Game.GetScenesManager().GetCampResScene();
                scene.EnterScene(CampResScene.NAME);
                break;
            case SERVER_MODULE_ID.ID_MODULE_LEAGUE_FIGHT://军团战斗
                Game.GetUIManager().CloseAllWndExceptTop();
                LeagueFightProxy.SendReqSelfInfo();
                break;
            case SERVER_MODULE_ID.ID_MODULE_STAR_FIGHT:
                Game.GetUIManager().CloseAllWndExceptTop();
                Game.GetScenesManager().ChangeScene(GetStarScene.NAME, null);
                break;
            case SERVER_MODULE_ID.ID_MODULE_LEAGUE_PVE_FIGHT://军团副本战斗
                Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
                Game.GetUIManager().OpenWnd(PlayerLegionCheckpointWnd.NAME, true, false, null, EUILayer.MaxLayer);
                break;
            case SERVER_MODULE_ID.ID_MODULE_LEAGUE_BOSS_FIGHT://军团BOSS战斗
                Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
                Game.GetUIManager().OpenWnd(PlayerLegionCheckpointWnd.NAME, true, false, null, EUILayer.MaxLayer);
                break;
        }
    }

    /// <summary>
    /// 战斗结束结算
    /// </summary>
    public void BattleFightEnd(bool win, FightStats fightStats, bool allEnd)
    {
        // Result callback. The top arena mode with a running controller opens the per-round end
        // window with the current report index, both sides' units, stats and the win and all-end
        // flags; every other mode shows the PVE result window.
        PVEProxy pveProxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (mInterCmdCtrl != null && pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_TOPARENA)
        {
            TopBattleOneEndWnd.TopBattleEndInfo endInfo = new TopBattleOneEndWnd.TopBattleEndInfo();
            endInfo.curReportIdx = BattleGlobal.curReportIdx;
            endInfo.curBttleSelfUnits = mInterCmdCtrl.getCurBttleSelfUnits();
            endInfo.curBattleEnemyUnits = mInterCmdCtrl.getCurBattleEnemyUnits(endInfo.curReportIdx);
            endInfo.fightStats = fightStats;
            endInfo.win = win;
            endInfo.allEnd = allEnd;
            Game.GetUIManager().OpenWnd(TopBattleOneEndWnd.NAME, true, false, endInfo, EUILayer.MaxLayer);
        }
        else
        {
            // A league carbon fight by a player who has left the league returns before any result
            // window opens.
            if(playerProxy.playerBaseInfo.leagueID == 0 && pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_CARBON)
            {
                return;
            }
            Game.GetUIManager().OpenWnd(PVEResultWnd.NAME, true, false, win, EUILayer.MaxLayer);
            PVEProxy proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
            proxy.fightStats = fightStats;
            if (win == true)
            {
                // After a win, replayed star reports stop here; for the listed modes the
                // network-loading indicator is raised while battleReultInfo is still null, and the
                // submit methods clear it again.
                GetStarProxy getProxy = Facade.RetrieveProxy(GetStarProxy.NAME) as GetStarProxy;
                if (proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_STAR_FIGHT && getProxy.isShowFightReport)
                {
                    return;
                }
                if (proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CARBON || proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_TRIALS ||
                    proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_ACITIVITY_BATTLE ||
                    proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_CARBON || proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CAMP_MINE ||
                   proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_STAR_FIGHT || proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_PVE_FIGHT)
                {
                    if (proxy.battleReultInfo == null)
                    {
                        TopLoadingWnd loadWndMediator = Facade.RetrieveMediator(TopLoadingWnd.NAME) as TopLoadingWnd;
                        loadWndMediator.showNetLoading = true;
                    }
                }
            }
            else//失败,处理刷新界面需求
            {
                // After a loss, only trials and camp mine raise the indicator while result info is
                // still missing.
                if (proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_TRIALS || proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CAMP_MINE)
                {
                    if (proxy.battleReultInfo == null)
                    {
                        TopLoadingWnd loadWndMediator = Facade.RetrieveMediator(TopLoadingWnd.NAME) as TopLoadingWnd;
                        loadWndMediator.showNetLoading = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes the last battle buffer under Application.dataPath without overwriting: when
    /// fileName.bytes exists a counter is appended. Example: with rep.bytes and rep1.bytes present,
    /// the file becomes rep2.bytes. Nothing happens when no report is stored.
    /// </summary>
    public void SaveFightReport(string fileName)
    {
        if (fightReportData != null)
        {
            string path = Path.Combine(Application.dataPath, fileName + ".bytes");
            int count = 1;
            while (File.Exists(path))
            {
                string tmpName = fileName + count.ToString();
                path = Path.Combine(Application.dataPath, tmpName + ".bytes");
                ++count;
            }
            UnityEngine.Debug.Log(path);
            // CreateNew fails on an existing path, matching the uniqueness loop above.
            FileStream fs2 = File.Open(path, FileMode.CreateNew);
            // Only len bytes are written, the length stored alongside the buffer.
            fs2.Write(fightReportData.buf, 0, fightReportData.len);
            fs2.Close();
            UnityEngine.Debug.LogWarning("SAVED!");

        }
    }
}
