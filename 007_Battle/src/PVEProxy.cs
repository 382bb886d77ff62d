/*
 * Keeps the client-side state for PVE chapter battles and sends the related battle, sweep, reset,
 * box and progress requests to the game server. HandleMSG routes each registered response to a
 * handler that decodes it with ProtocolSerializer, updates the cached chapter, star, box or reset
 * data, and re-broadcasts a notification for the UI. HandlePVEData calls Init to build static
 * lookups from the DBStore chapter tables, then replaces the open-chapter, passed-chapter, star
 * and reset data with the server's chapter list. A carbon fight starts with PVEFightScene setting
 * curPveRecord, which the result handler, WinChangeToNextPoint, LoseOrReFight and the plot checks
 * read to advance progress locally until the next chapter list arrives. A per-difficulty progress
 * record is fetched from and saved to the server as a serialized buffer under one key, and the
 * IsNew* methods compare against it to detect newly reached scenes, chapters and lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using CALNEREN.Interfaces;
using static Protocol;
using System.IO;
using SanGuo.DB;
using SanGuo.Protocol;
/// <summary>
/// Besides the network handling, the class holds the nested display types that its query methods
/// build: ChapterInfo, ChapterScene, ChapterPrizeBox, PVEDifficultyInfo and BattleResultInfo.
/// </summary>
public class PVEProxy : NetProxy
{
    /// <summary>
    /// Hides the base NAME with this proxy's own key, which the constructor passes to the base
    /// class; other code in this class looks up sibling proxies through Facade.RetrieveProxy with
    /// their NAME values in the same way.
    /// </summary>
    public new static string NAME = "PVEProxy";

    public PVEProxy()
        : base(NAME)
    {
    }
    private static uint PVE_NEW_RECORD_ID = 30000;
    /// <summary>
    /// Key used both to request the progress record (SendGetPVERecord) and to save it
    /// (SendSetPVERecord); HandlePVENewRecord ignores buffer replies that carry any other key.
    /// </summary>
    private static uint PVE_RECORD_BUFF_ID = 50000;

    /// <summary>
    /// Static chapters grouped by their SceneLine value, built once in Init; GetChaptersInfo reads
    /// the group for one line number.
    /// </summary>
    private Dictionary<int, List<Chapter>> mMuChpaters = null;
    /// <summary>
    /// Open-chapter records from the last chapter list, each holding the chapter's currently
    /// reachable sceneID and a plot flag. WinChangeToNextPoint and LoseOrReFight move sceneID
    /// forward locally between refreshes, and HandlePVEData replaces the whole list. It stays null
    /// until the first chapter list arrives, so the methods that loop over it depend on that
    /// response.
    /// </summary>
    private List<NGTChapRecord> mCurOpenChapters = null;
    /// <summary>
    /// IDs of fully passed chapters from the last chapter list; every scene of a chapter in this
    /// list is shown as PASS.
    /// </summary>
    private List<uint> mPassChapters = null;
    //记录副本重置信息
    //<副本ID,副本重置信息>
    private Dictionary<uint, NGTSceneReset> mSceneResetInfo = null;
    /// <summary>
    /// 当前界面显示的难度类型
    /// </summary>
    public int curDifficultyType = 1;
	/// <summary>
	/// Maps each difficulty number to the range of SceneLine values seen in passed and open
	/// chapters. Every Init call recreates it empty, so it holds only what the latest chapter list
	/// filled in. GetChaptersInfo, GetScenesByChpaterID and IsNewMu index it with
	/// curDifficultyType, so that value must be a key present here.
	/// </summary>
	public Dictionary<int, PVEDifficultyInfo> difficultyInfoDic = new Dictionary<int, PVEDifficultyInfo>();
    /// <summary>
    /// 副本宝箱开启情况
    /// 包括点击过和未点击过的宝箱
    /// 存的时宝箱ID
    /// </summary>
    public List<uint> chapterAndSceneBoxs = new List<uint>();
    /// <summary>
    /// 副本每场战斗星星情况，key是战斗的ID， value是星星数量
    /// </summary>
    public Dictionary<uint, byte> sceneStarDic = new Dictionary<uint, byte>();
    /// <summary>
    /// 战斗结算信息
    /// </summary>
    public BattleResultInfo battleReultInfo = null;
    /// <summary>
    /// 战斗统计信息
    /// </summary>
    public Battle.FightStats fightStats = null;
    /// <summary>
    /// 显示下一小场，默认为false
    /// 默认回调后显示下一小场，如果没有下一小场则显示本场
    /// </summary>
    public bool mShowNextScene = false;
    /// <summary>
    /// 当前扫荡场景ID
    /// </summary>
    public uint curSweepSceneID;
    public bool pveSceneFromGuide = false;
    /// <summary>
    /// Module of the battle in progress. It defaults to carbon, so the chapter progress paths apply
    /// until another module is set through openFightModule.
    /// </summary>
    private SERVER_MODULE_ID mOpenFightModule = SERVER_MODULE_ID.ID_MODULE_CARBON;

    /// <summary>
    /// Setting the module discards the previous battle result and stats. Any module other than
    /// carbon also drops curPveRecord, which the carbon progress methods read.
    /// </summary>
    public SERVER_MODULE_ID openFightModule
    {
        get
        {
            return mOpenFightModule;
        }
        set
        {
            battleReultInfo = null;
            fightStats = null;
            mOpenFightModule = value;
            if(mOpenFightModule != SERVER_MODULE_ID.ID_MODULE_CARBON)
            {
                curPveRecord = null;
            }
        }
    }//当前打开的战斗模块

    public bool isPlayPrologue;
    /// <summary>
    /// HandlePVEData clears this at its end, and it is set again by SendReqChapterList(true) or by
    /// the last-scene refight path. SendReqChapterList therefore sends its requests only when a
    /// refresh was asked for.
    /// </summary>
    public bool shouldRefresh = true; // no chapter list yet: the first request goes out

    /// <summary>
    /// Builds each static lookup from DBStore only while it is still empty or null, so they persist
    /// after the first call. difficultyInfoDic, by contrast, is recreated on every call, which is
    /// why HandlePVEData calls Init before it recomputes the difficulty ranges.
    /// </summary>
    public void Init()
    {
        difficultyInfoDic = new Dictionary<int, PVEDifficultyInfo>();
        if (mMuChpaters == null)
        {
            mMuChpaters = new Dictionary<int, List<Chapter>>();
            Dictionary<int, Chapter> chapterDic = DBStore.instance.ChapterDic();
            foreach (var value in chapterDic.Values)
            {
                List<Chapter> temChapters = null;
                // The null branch stores a new list under the key that is already present, because
                // Add would throw for an existing key.
                if (mMuChpaters.ContainsKey(value.SceneLine))
                {
                    if (mMuChpaters[value.SceneLine] != null)
                    {
                        temChapters = mMuChpaters[value.SceneLine];
                    }
                    else
                    {
                        temChapters = new List<Chapter>();
                        mMuChpaters[value.SceneLine] = temChapters;
                    }
                }
                else
                {
                    temChapters = new List<Chapter>();
                    mMuChpaters.Add(value.SceneLine, temChapters);
                }
                temChapters.Add(value);
            }
        }

        // Maps each scene ID to the chapter that contains it. When a scene appears in several
        // chapters, the first chapter iterated keeps it, because the ContainsKey check skips the
        // later ones.
        if (sceneToChapterDic == null)
        {
            sceneToChapterDic = new Dictionary<int, int>();

            var chapterDic = DBStore.instance.ChapterDic();
            foreach (var chapter in chapterDic.Values)
            {
                foreach (var scene in chapter.Fights)
                {
                    if (!sceneToChapterDic.ContainsKey(scene))
                    {
                        sceneToChapterDic[scene] = chapter.ChapterID;
                    }
                }
            }
        }

        // Line-opening levels are parsed from the comma-separated RoleBase value, so "10,20,35"
        // gives [10, 20, 35]. The list stays null when the RoleBase row is missing, and an empty
        // list is read again on the next Init.
        if (muOpenLevels == null || muOpenLevels.Count == 0)
        {
            RoleBase roleBase = DBStore.instance.getRoleBase((int)RoleBase.EnumKeys.ROLEBASE_LINEOPENLEVEL);
            if (roleBase != null)
            {
                muOpenLevels = new List<int>();
                CommonFunc.StringSplitListValue<int>(roleBase.Value, muOpenLevels, ',');
            }
        }
    }

    /// <summary>
    /// HandleMSG receives only the command IDs listed here; an ID left out of this list never
    /// reaches the handlers below.
    /// </summary>
    private List<int> mListMSGInterests = new List<int>()
    {
        CommandList.RESPONSE_CARBON_LIST,
        CommandList.RESPONSE_CHAPTER_BOX,
        CommandList.NOTIFY_BATTLE_RESULT,
        CommandList.RESPONSE_CARBON_SWEEP,
        CommandList.NOTICE_CHAPTER_BOX,
        CommandList.NOTIFY_PK_CUR_CAMP_INFO,
        CommandList.NOTIFY_MINE_CAMP_INFO,
        CommandList.RESPONSE_BATTLE_PVE,
        CommandList.RESPONSE_CARBON_BATTLE_GROUND,
        CommandList.RESPONSE_ACITIVITY_BATTLE_GROUND,
        CommandList.RESPONSE_LEAGUE_PVE_BATTLE_GROUND,
        CommandList.RESPONSE_COMPET_BATTLE_GROUND,
        CommandList.RESPONSE_CARBON_BATTLE_SUBMIT,
        CommandList.RESPONSE_ACITIVITY_BATTLE_SUBMIT,
        CommandList.RESPONSE_LEAGUE_PVE_BATTLE_SUBMIT,
        CommandList.RESPONSE_CUR_CAMP_SUBMIT,
        CommandList.RESPONSE_COMPET_BATTLE_SUBMIT,
        CommandList.RESPONSE_CARBON_RESET_FIGHT,
        CommandList.RESPONSE_GET_BOX_BUFF,
        CommandList.NOTIFY_BUY_POWER,
    };
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInterests;
    }

    /// <summary>
    /// Each check is a separate if rather than an else-if, so one ID can reach several blocks.
    /// RESPONSE_CARBON_BATTLE_SUBMIT is handled twice: once on success and once to forward an
    /// error.
    /// </summary>
    public override void HandleMSG(INotification notification)
    {
        NetEventData data = notification.Body as NetEventData;
        if (notification.ID == CommandList.RESPONSE_CARBON_LIST)//--副本界面数据
        {
            HandlePVEData(data);
        }
        // The box notification is re-raised only when the error code is zero; failed box claims
        // stop here.
        if (notification.ID == CommandList.RESPONSE_CHAPTER_BOX && data.head.uMsgErrno == 0)//--领奖成功
        {
            Debug.Log("AckChapterBox.......");
            SendNotification(CommandList.RESPONSE_CHAPTER_BOX);
        }
        if (notification.ID == CommandList.NOTIFY_BATTLE_RESULT)
        {
            HandleBattleResult(data);
        }
        if (notification.ID == CommandList.RESPONSE_CARBON_SWEEP)
        {
            HandlePVESweep(data);
        }
        if (notification.ID == CommandList.NOTICE_CHAPTER_BOX)
        {
            HandNtyChapterBox(data);
        }
        // Trials and mine camp notifications share one handler because both are deserialized as
        // NGNtyTrialsCurCampInfo.
        if (notification.ID == CommandList.NOTIFY_PK_CUR_CAMP_INFO || notification.ID == CommandList.NOTIFY_MINE_CAMP_INFO)
        {
            HandleNtyTrialsOrMineCampInfo(data);
        }
        // Battle-ground responses are re-sent with the original body, so listeners receive the
        // undecoded NetEventData.
        if (notification.ID == CommandList.RESPONSE_BATTLE_PVE ||
            notification.ID == CommandList.RESPONSE_CARBON_BATTLE_GROUND ||
            notification.ID == CommandList.RESPONSE_ACITIVITY_BATTLE_GROUND ||
            notification.ID == CommandList.RESPONSE_LEAGUE_PVE_BATTLE_GROUND ||
            notification.ID == CommandList.RESPONSE_COMPET_BATTLE_GROUND)
        {
            SendNotification(notification.ID, notification.Body);
        }

        // On a successful carbon submit, curPveRecord.plot is set to 1, but only when the
        // acknowledged scene is the one currently being fought; an ack for any other scene changes
        // nothing.
        if (notification.ID == CommandList.RESPONSE_CARBON_BATTLE_SUBMIT && data.head.uMsgErrno == 0)
        {
            NGAckCarbonBattleSubmit msg = new NGAckCarbonBattleSubmit();
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            ProtocolSerializer sr = new ProtocolSerializer();
            msg = sr.Deserialize(stream, null, typeof(NGAckCarbonBattleSubmit)) as NGAckCarbonBattleSubmit;
            if (curPveRecord != null && curPveRecord.sceneID == msg.sceneID)
            {
                curPveRecord.plot = 1;
            }
        }

        // A failed submit is forwarded to listeners with its NetEventData so they can read the
        // error code. Successful submits are not re-broadcast by this block.
        if (notification.ID == CommandList.RESPONSE_ACITIVITY_BATTLE_SUBMIT ||
            notification.ID == CommandList.RESPONSE_CARBON_BATTLE_SUBMIT ||
            notification.ID == CommandList.RESPONSE_LEAGUE_PVE_BATTLE_SUBMIT ||
            notification.ID == CommandList.RESPONSE_CUR_CAMP_SUBMIT ||
            notification.ID == CommandList.RESPONSE_COMPET_BATTLE_SUBMIT)
        {
            if (data.head.uMsgErrno != 0)
            {
                SendNotification(notification.ID, data);
            }
        }

        if (notification.ID == CommandList.RESPONSE_CARBON_RESET_FIGHT)
        {
            HandleAckResetPVEFightCount(notification, data);
        }
        if (notification.ID == CommandList.RESPONSE_GET_BOX_BUFF)
        {
            HandlePVENewRecord(data);
        }
        // A successful buy-power notify stores the decoded reward in ntyStaminaReward for other
        // code to read; no notification is sent.
        if (notification.ID == CommandList.NOTIFY_BUY_POWER)
        {
            if (data.head.uMsgErrno == 0)
            {
                MemoryStream stream = new MemoryStream();
                stream.Write(data.buf, 0, data.len);
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                ProtocolSerializer sr = new ProtocolSerializer();
                ntyStaminaReward = new NGNtyStaminaReward();
                ntyStaminaReward = (NGNtyStaminaReward)(sr.Deserialize(stream, null, typeof(NGNtyStaminaReward)));
            }
        }
    }

    /// <summary>
    /// Decodes the key/buffer reply to SendGetPVERecord. The inner buffer is itself a serialized
    /// NGTPVERecordArray, so it is deserialized a second time. An empty buffer, meaning no record
    /// has been saved yet, yields a new empty array, which lets the IsNew* methods run and start
    /// from zeroed records.
    /// </summary>
    private void HandlePVENewRecord(NetEventData data)
    {
        if (data.head.uMsgErrno != 0)
            return;

        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);
        stream.Seek(0, System.IO.SeekOrigin.Begin);
        ProtocolSerializer sr = new ProtocolSerializer();
        NGAckKeyBuff msg = new NGAckKeyBuff();
        msg = (NGAckKeyBuff)(sr.Deserialize(stream, null, typeof(NGAckKeyBuff)));

        if (msg.key != PVE_RECORD_BUFF_ID)
            return;

        if (msg.buff.Length > 0)
        {
            MemoryStream stream2 = new MemoryStream();
            stream2.Write(msg.buff, 0, msg.buff.Length);
            stream2.Seek(0, System.IO.SeekOrigin.Begin);


            ProtocolSerializer sr2 = new ProtocolSerializer();
            mPVERecordArray = (NGTPVERecordArray)(sr2.Deserialize(stream2, null, typeof(NGTPVERecordArray)));
            stream2 = null;
            sr2 = null;

        }
        else
        {
            mPVERecordArray = new NGTPVERecordArray();
        }
    }
    /// <summary>
    /// On success, a scene that is already tracked gets one more reset and its fight count restarts
    /// at 0. An untracked scene is added with 1 reset and 0 fights. Scenes missing from DBStore are
    /// not tracked, but the notification is still sent.
    /// </summary>
    private void HandleAckResetPVEFightCount(INotification notification, NetEventData data)
    {
        if (data.head.uMsgErrno == 0)
        {
            NGReqAckResetFight msg = new NGReqAckResetFight();
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            ProtocolSerializer sr = new ProtocolSerializer();
            msg = (NGReqAckResetFight)(sr.Deserialize(stream, null, typeof(NGReqAckResetFight)));

            if (mSceneResetInfo.ContainsKey(msg.sceneID))
            {
                Scene temScene = DBStore.instance.getScene((int)msg.sceneID);
                if (temScene != null)
                {
                    mSceneResetInfo[msg.sceneID].curResetCount++;
                    mSceneResetInfo[msg.sceneID].curFightCount = 0;
                }
            }
            else
            {
                Scene temScene = DBStore.instance.getScene((int)msg.sceneID);
                if (temScene != null)
                {
                    NGTSceneReset temSceneRecord = new NGTSceneReset();
                    temSceneRecord.sceneID = msg.sceneID;
                    temSceneRecord.curResetCount = 1;
                    temSceneRecord.curFightCount = 0;
                    mSceneResetInfo.Add(msg.sceneID, temSceneRecord);
                }
            }
            SendNotification(notification.ID);
        }
    }
    /// <summary>
    /// For the trials, mine and league-fight modules, this method completes the battle result.
    /// HandleBattleResult withholds NOTIFY_BATTLE_RESULT for those modules, and this method sends
    /// it after copying HP into battleReultInfo. If no result exists yet, nothing is sent.
    /// </summary>
    private void HandleNtyTrialsOrMineCampInfo(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0)
        {
            NGNtyTrialsCurCampInfo msg = new NGNtyTrialsCurCampInfo();
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            ProtocolSerializer sr = new ProtocolSerializer();
            msg = (NGNtyTrialsCurCampInfo)(sr.Deserialize(stream, null, typeof(NGNtyTrialsCurCampInfo)));
            HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            if (heroProxy != null && battleReultInfo != null)
            {
                if (openFightModule == SERVER_MODULE_ID.ID_MODULE_TRIALS || openFightModule == SERVER_MODULE_ID.ID_MODULE_CAMP_MINE || openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_FIGHT)
                {
                    battleReultInfo.SetTrialsCurCampInfo(heroProxy, msg);
                    SendNotification(CommandList.NOTIFY_BATTLE_RESULT);
                }

            }
        }
    }
    /// <summary>
    /// Merges newly reported box IDs into chapterAndSceneBoxs and skips any that are already
    /// present; no entry is removed here.
    /// </summary>
    private void HandNtyChapterBox(NetEventData data)
    {
        if (data != null)
        {
            NGNtyChpaterBox msg = new NGNtyChpaterBox();
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            ProtocolSerializer sr = new ProtocolSerializer();
            msg = (NGNtyChpaterBox)(sr.Deserialize(stream, null, typeof(NGNtyChpaterBox)));
            if (chapterAndSceneBoxs == null)
            {
                chapterAndSceneBoxs = new List<uint>();
            }
            for (int i = 0; i < msg.boxes.Count; i++)
            {
                if (!chapterAndSceneBoxs.Contains(msg.boxes[i]))
                {
                    chapterAndSceneBoxs.Add(msg.boxes[i]);
                }
            }
        }
    }
    /// <summary>
    /// 依据前提检验是否走剧情
    /// </summary>
    /// <returns></returns>
    public bool CheckSceneHasPlot()
    {
        // Returns true at most once per user and scene. The scene must be the current fight, its
        // open record must not have plot 1, and the scene must list plot IDs. The first true
        // stores a PlayerPrefs key such as "123scene:1001" (user 123, scene 1001), so later calls
        // for that scene return false, including after the game restarts.
        if (curPveRecord == null)
        {
            return false;
        }
        bool checkState = false;
        for (int i = 0; i < mCurOpenChapters.Count; i++)
        {
            if (mCurOpenChapters[i].chapterID == curPveRecord.chapterID && mCurOpenChapters[i].sceneID == curPveRecord.sceneID)
            {
                if (mCurOpenChapters[i].plot == 1)
                {
                    return false;
                }
                checkState = true;
            }
        }
        if (checkState)
        {
            Scene scene = DBStore.instance.getScene((int)curPveRecord.sceneID);
            if (scene != null)
            {
                if (scene.PlotID != null)
                {
                    if (scene.PlotID.Count > 0)
                    {
                        PlayerProxy player = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                        string key = player.playerBaseInfo.userID.ToString() + "scene:" +scene.ID.ToString();
                        if (PlayerPrefs.HasKey(key))
                        {
                            return false;
                        }
                        PlayerPrefs.SetInt(key, 1);
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        return false;
    }

    public bool IsFirstFight()
    {
        // Returns true when the current fight's open record has plot 0. No current fight, no
        // matching open record, or a plot of 1 gives false. WinChangeToNextPoint resets plot to 0
        // when it moves on to the next scene.
        if (curPveRecord == null)
        {
            return false;
        }
        for (int i = 0; i < mCurOpenChapters.Count; i++)
        {
            if (mCurOpenChapters[i].chapterID == curPveRecord.chapterID && mCurOpenChapters[i].sceneID == curPveRecord.sceneID)
            {
                if (mCurOpenChapters[i].plot == 1)
                {
                    return false;
                }
                if (mCurOpenChapters[i].plot == 0)
                {
                    return true;
                }
            }
        }
        return false;
    }
    private void HandleBattleResult(NetEventData data)
    {
        // Decodes the battle notify into a new battleReultInfo, whose constructor also writes the
        // new hero levels and exp into HeroProxy. It then clears the level-up flag set by the
        // request methods and, for carbon fights, adds one to the scene's fight count.
        if (data != null)
        {
            NGBattleNotify msg = new NGBattleNotify();
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            ProtocolSerializer sr = new ProtocolSerializer();
            msg = (NGBattleNotify)(sr.Deserialize(stream, null, typeof(NGBattleNotify)));

            // The result is cleared first, so a missing HeroProxy leaves no stale result from the
            // previous battle.
            battleReultInfo = null;
            HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            if (heroProxy != null)
            {
                battleReultInfo = new BattleResultInfo(msg, heroProxy, this);
            }
            PlayerLvUpProxy lvUpProxy = Facade.RetrieveProxy(PlayerLvUpProxy.NAME) as PlayerLvUpProxy;

            // PVELvUp is raised by SendReqCarbonBattleGround and SendReqPVESweep and lowered here
            // once the battle result arrives.
            lvUpProxy.PVELvUp = false;
            if (mOpenFightModule == SERVER_MODULE_ID.ID_MODULE_CARBON && curPveRecord != null)
            {
                // For example, a scene with fight count 2 becomes 3, and a scene not yet tracked
                // starts at 1 fight and 0 resets.
                if (mSceneResetInfo.ContainsKey(curPveRecord.sceneID))
                {
                    mSceneResetInfo[curPveRecord.sceneID].curFightCount++;

                }
                else
                {
                    NGTSceneReset temSceneRecord = new NGTSceneReset();
                    temSceneRecord.sceneID = curPveRecord.sceneID;
                    temSceneRecord.curFightCount = 1;
                    temSceneRecord.curResetCount = 0;
                    mSceneResetInfo.Add(curPveRecord.sceneID, temSceneRecord);
                }
            }



            // 军团副本特殊处理
            if (mOpenFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_PVE_FIGHT)
            {
                // For legion PVE, a winning star count is copied into the pending commit data; a
                // result with 0 stars discards the commit data instead.
                LegionCheckpointProxy proxy = Facade.RetrieveProxy(LegionCheckpointProxy.NAME) as LegionCheckpointProxy;
                if (proxy.CommitCommPveBattleData != null)
                {
                    if (battleReultInfo.star > 0)
                    {
                        Debug.Log("Ick stat = " + battleReultInfo.star);
                        proxy.CommitCommPveBattleData.stars = battleReultInfo.star;
                    }
                    else
                    {
                        Debug.Log("失败，不记录星级，stat = " + battleReultInfo.star);
                        proxy.CommitCommPveBattleData = null;
                    }
                }
                else
                {
                    Debug.LogWarning("军团普通副本战报未提交");
                }
            }

            // Results for trials, mine and league fights are announced later by
            // HandleNtyTrialsOrMineCampInfo, once the HP data has arrived.
            if (mOpenFightModule != SERVER_MODULE_ID.ID_MODULE_TRIALS &&
                openFightModule != SERVER_MODULE_ID.ID_MODULE_CAMP_MINE &&
                openFightModule != SERVER_MODULE_ID.ID_MODULE_LEAGUE_FIGHT)
            {
                SendNotification(CommandList.NOTIFY_BATTLE_RESULT);
            }
        }
    }
    private void HandlePVESweep(NetEventData data)
    {
        // Applies the sweep response. Hero levels and exp go straight into HeroProxy, and each
        // drop entry counts as one fight on curSweepSceneID. The caller must set curSweepSceneID
        // before the response arrives, because the response itself does not name the scene. For
        // example, a sweep that returns 3 drop lists on a scene with 2 fights leaves it at 5.
        if (data != null)
        {
            NGAckPVESweepDrop msg = new NGAckPVESweepDrop();
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            ProtocolSerializer sr = new ProtocolSerializer();
            msg = (NGAckPVESweepDrop)(sr.Deserialize(stream, null, typeof(NGAckPVESweepDrop)));

            HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            if (heroProxy != null)
            {
                for (int i = 0; i < msg.herosInfo.Count; i++)
                {
                    heroProxy.SetAccountValue(msg.herosInfo[i].tid, (int)msg.herosInfo[i].level, msg.herosInfo[i].exp);
                }
            }

            if (mSceneResetInfo.ContainsKey(curSweepSceneID))
            {
                mSceneResetInfo[curSweepSceneID].curFightCount += (UInt16)msg.dropList.Count;
            }
            else
            {
                NGTSceneReset temSceneRecord = new NGTSceneReset();
                temSceneRecord.sceneID = curSweepSceneID;
                temSceneRecord.curFightCount = (UInt16)msg.dropList.Count;
                temSceneRecord.curResetCount = 0;
                mSceneResetInfo.Add(curSweepSceneID, temSceneRecord);
            }

            PlayerLvUpProxy lvUpProxy = Facade.RetrieveProxy(PlayerLvUpProxy.NAME) as PlayerLvUpProxy;
            lvUpProxy.PVELvUp = false;
            SendNotification(CommandList.RESPONSE_CARBON_SWEEP, msg);
        }
    }
    private void HandlePVEData(NetEventData data)
    {
        // Handles the chapter list. It rebuilds the lookups and difficulty info through Init, then
        // replaces the open chapters, passed chapters, box IDs, stars and reset counts with the
        // server's values.
        if (data != null)
        {
            Init();
            NGAckChapterList msg = new NGAckChapterList();
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            ProtocolSerializer sr = new ProtocolSerializer();
            msg = (NGAckChapterList)(sr.Deserialize(stream, null, typeof(NGAckChapterList)));

            mCurOpenChapters = msg.curChapters;
            mPassChapters = msg.passChapters;
            chapterAndSceneBoxs = msg.boxes;
            sceneStarDic.Clear();
            // 解析难度信息
            if (msg.passChapters.Count > 0)
            {
                for (int i = 0; i < msg.passChapters.Count; i++)
                {
                    Chapter temp = DBStore.instance.getChapter((int)msg.passChapters[i]);
                    if (temp != null)
                    {
                        // The difficulty comes from the line number in hundreds, because the
                        // integer division happens before FloorToInt. SceneLine 5 gives 0 + 1 = 1,
                        // and SceneLine 102 gives 1 + 1 = 2.
                        int temDifficulty = Mathf.FloorToInt(temp.SceneLine / 100) + 1;
                        PVEDifficultyInfo temInfo;
                        if (difficultyInfoDic.ContainsKey(temDifficulty))
                        {
                            temInfo = difficultyInfoDic[temDifficulty];
                        }
                        else
                        {
                            temInfo = new PVEDifficultyInfo();
                            temInfo.difficulty = temDifficulty;
                            difficultyInfoDic.Add(temDifficulty, temInfo);
                        }
                        temInfo.maxMuIndex = temInfo.maxMuIndex < temp.SceneLine ? temp.SceneLine : temInfo.maxMuIndex;
                        temInfo.minMuIndex = temInfo.minMuIndex > temp.SceneLine ? temp.SceneLine : temInfo.minMuIndex;
                        temInfo.selectMuIndex = temInfo.maxMuIndex;
                    }
                    
                }
            }
            // Open chapters are folded into the same ranges, so a line that has only open,
            // unpassed chapters still counts as reached.
            if (msg.curChapters.Count > 0)
            {
                for (int i = 0; i < msg.curChapters.Count; i++)
                {
                    Chapter temp = DBStore.instance.getChapter((int)msg.curChapters[i].chapterID);
                    if (temp != null)
                    {
                        int temDifficulty = Mathf.FloorToInt(temp.SceneLine / 100) + 1;
                        PVEDifficultyInfo temInfo;
                        if (difficultyInfoDic.ContainsKey(temDifficulty))
                        {
                            temInfo = difficultyInfoDic[temDifficulty];
                        }
                        else
                        {
                            temInfo = new PVEDifficultyInfo();
                            temInfo.difficulty = temDifficulty;
                            difficultyInfoDic.Add(temDifficulty, temInfo);
                        }
                        temInfo.maxMuIndex = temInfo.maxMuIndex < temp.SceneLine ? temp.SceneLine : temInfo.maxMuIndex;
                        temInfo.minMuIndex = temInfo.minMuIndex > temp.SceneLine ? temp.SceneLine : temInfo.minMuIndex;
                        temInfo.selectMuIndex = temInfo.maxMuIndex;
                    }
                }
            }

            sceneStarDic.Clear();
            // When the star list contains a scene ID more than once, the first value received is
            // kept.
            foreach (var sceneStar in msg.sceneStars)
            {
                if (!sceneStarDic.ContainsKey(sceneStar.id))
                {
                    sceneStarDic.Add(sceneStar.id, sceneStar.count);
                }
            }
            // Reset info is replaced rather than merged, so the fight and reset increments made
            // locally since the last list give way to the server's counts.
            mSceneResetInfo = new Dictionary<uint, NGTSceneReset>();
            mSceneResetInfo.Clear();
            foreach (var sceneResetInfo in msg.sceneResetInfo)
            {
                if (!mSceneResetInfo.ContainsKey(sceneResetInfo.sceneID))
                {
                    mSceneResetInfo.Add(sceneResetInfo.sceneID, sceneResetInfo);
                }
            }

            // The chapter-list notification carries willShowChap only when mShowNextScene was
            // requested and a target scene is set. SendReqChapterList clears willShowChap when it
            // sends, so the target must be set again before this response arrives to be passed on.
            if (mShowNextScene && willShowChap != null)
            {
                SendNotification(CommandList.RESPONSE_CARBON_LIST, willShowChap);
            }
            else
            {
                SendNotification(CommandList.RESPONSE_CARBON_LIST);
            }
            // The current fight is dropped and shouldRefresh is cleared, so a later
            // SendReqChapterList() with no arguments sends nothing until something sets
            // shouldRefresh again.
            curPveRecord = null;
            shouldRefresh = false;
        }
    }

    public void LoseOrReFight(int star = 0, bool refight = false)
    {
        // After a loss or before a re-fight, this points willShowChap at the scene just fought,
        // opens the scene window, and keeps the higher of the stored and new star counts. The
        // default of 0 stars still creates an entry for the scene.
        if (curPveRecord != null)
        {
            willShowChap = new NGTChapRecord();
            willShowChap.chapterID = curPveRecord.chapterID;
            willShowChap.sceneID = curPveRecord.sceneID;
            showSceneWnd = true;
            if (!sceneStarDic.ContainsKey(curPveRecord.sceneID))
            {
                sceneStarDic.Add(curPveRecord.sceneID, (byte)star);
            }
            else if (sceneStarDic[curPveRecord.sceneID] < (byte)star)
            {
                sceneStarDic[curPveRecord.sceneID] = (byte)star;
            }

            // With refight, this applies only when the scene just fought is the chapter's current
            // open scene. If no fight ID in the chapter is greater than it, the chapter list is
            // requested again; otherwise the open scene moves to ID + 1, which treats scene IDs
            // within a chapter as consecutive. For example, fights [1001, 1002, 1003] with current
            // scene 1002 move the open scene to 1003.
            if (refight)
            {
                foreach (var chapter in mCurOpenChapters)
                {
                    if (chapter.chapterID == curPveRecord.chapterID && curPveRecord.sceneID == chapter.sceneID)
                    {
                        Chapter temChapter = DBStore.instance.getChapter((int)curPveRecord.chapterID);

                        bool leastChapter = true;
                        for (int i = 0; i < temChapter.Fights.Count; i++)
                        {
                            if (temChapter.Fights[i] > curPveRecord.sceneID)
                            {
                                leastChapter = false;
                            }
                        }
                        if (leastChapter)
                        {
                            shouldRefresh = true;
                            // shouldRefresh is set first because SendReqChapterList sends only
                            // while it is true.
                            SendReqChapterList();
                        }
                        else
                        {
                            chapter.sceneID = chapter.sceneID + 1;
                        }

                    }
                }
            }
            else
            {
                // Without refight, the window flag set above is turned off again, so only
                // willShowChap and the star update remain.
                showSceneWnd = false;
            }
        }
    }
    public bool WinChangeToNextPoint(int star)
    {
        // Updates progress after a win and tells the caller whether the chapter was just
        // completed. In a passed chapter, or in a scene earlier than the open one, it only records
        // stars and points willShowChap back at that scene. Winning the open scene either
        // completes the chapter (returns true and clears curPveRecord and willShowChap) or moves
        // on to the next scene.
        if (curPveRecord != null)
        {
            if (mPassChapters.Contains(curPveRecord.chapterID))
            {
                willShowChap = new NGTChapRecord();
                willShowChap.chapterID = curPveRecord.chapterID;
                willShowChap.sceneID = curPveRecord.sceneID;
                showSceneWnd = false;
                if (!sceneStarDic.ContainsKey(willShowChap.sceneID))
                {
                    sceneStarDic.Add(willShowChap.sceneID, (byte)star);
                }
                else if (sceneStarDic[willShowChap.sceneID] < (byte)star)
                {
                    sceneStarDic[willShowChap.sceneID] = (byte)star;
                }
                return false;
            }
            // Only the open record of the same chapter matters; a scene later than the open one
            // falls through to the end with willShowChap null.
            foreach (var chapter in mCurOpenChapters)
            {
                if (chapter.chapterID == curPveRecord.chapterID)
                {
                    if (curPveRecord.sceneID < chapter.sceneID)
                    {
                        willShowChap = new NGTChapRecord();
                        willShowChap.chapterID = curPveRecord.chapterID;
                        willShowChap.sceneID = curPveRecord.sceneID;
                        showSceneWnd = false;
                        if (!sceneStarDic.ContainsKey(curPveRecord.sceneID))
                        {
                            sceneStarDic.Add(curPveRecord.sceneID, (byte)star);
                        }
                        else if (sceneStarDic[curPveRecord.sceneID] < (byte)star)
                        {
                            sceneStarDic[curPveRecord.sceneID] = (byte)star;
                        }
                        return false;
                    }
                    else if (curPveRecord.sceneID == chapter.sceneID)
                    {

                        if (!sceneStarDic.ContainsKey(curPveRecord.sceneID))
                        {
                            sceneStarDic.Add(curPveRecord.sceneID, (byte)star);
                        }
                        else if (sceneStarDic[curPveRecord.sceneID] < (byte)star)
                        {
                            sceneStarDic[curPveRecord.sceneID] = (byte)star;
                        }

                        Chapter temChapter = DBStore.instance.getChapter((int)curPveRecord.chapterID);

                        // The scene is the chapter's last when no fight ID is greater than it. For
                        // example, with fights [1001, 1002, 1003], scene 1003 returns true. Scene
                        // 1002 instead sets willShowChap to 1003, moves the open record to 1003
                        // and resets its plot to 0, so the new scene counts as a first fight.
                        bool leastChapter = true;
                        for (int i = 0; i < temChapter.Fights.Count; i++)
                        {
                            if (temChapter.Fights[i] > curPveRecord.sceneID)
                            {
                                leastChapter = false;
                            }
                        }
                        if (leastChapter)
                        {
                            curPveRecord = null;
                            willShowChap = null;
                            showSceneWnd = false;
                            return true;
                        }
                        else
                        {
                            willShowChap = new NGTChapRecord();
                            willShowChap.chapterID = curPveRecord.chapterID;
                            willShowChap.sceneID = curPveRecord.sceneID + 1;
                            chapter.sceneID = chapter.sceneID + 1;
                            chapter.plot = 0;
                            showSceneWnd = false;
                            return false;
                        }

                    }
                }
            }
        }
        // Reached when there is no current fight or no matching open chapter; willShowChap is
        // cleared so the chapter list shows no target scene.
        willShowChap = null;
        return false;
    }

    /// <summary>
    /// 是否是新开小场
    /// </summary>
    /// <param name="chapterID"></param>
    /// <param name="sceneID"></param>
    /// <returns></returns>
    public bool IsNewScene(uint chapterID, int sceneID)
    {
        // Returns true once for each newly reached scene per difficulty. The scene must be the
        // open scene of its chapter, and its ID must be greater than the sceneID in the saved
        // progress record for that chapter's difficulty. On true, newData.sceneID is raised and
        // SendSetPVERecord sends the array. This requires mPVERecordArray, which
        // HandlePVENewRecord loads after SendGetPVERecord.
        PlayerProxy player = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        foreach (var chapter in mCurOpenChapters)
        {
            if (chapter.chapterID == chapterID && chapter.sceneID == sceneID)
            {
                Chapter temChapter = DBStore.instance.getChapter((int)chapterID);
                if (temChapter == null)
                    return false;
                int temDifficulty = Mathf.FloorToInt(temChapter.SceneLine / 100) + 1;

                NGTPVERecordEx newData = new NGTPVERecordEx();
                newData.difficulty = (uint)temDifficulty;
                newData.lineID = 0;
                newData.sceneID = 0;
                newData.chapterID = 0;
                bool hasDiff = false;
                
                // Looks for the stored record of this difficulty. When none exists, the zeroed
                // template is appended, and its stored sceneID of 0 is below any positive scene
                // ID. For example, stored 1005 with argument 1006 gives true and stores 1006; a
                // second call with 1006 gives false.
                foreach (var info in mPVERecordArray.records)
                {
                    if (info.difficulty == temDifficulty)
                    {
                        newData = info;
                        hasDiff = true;
                        break;
                    }
                }
                if (mPVERecordArray.records.Count == 0 || !hasDiff)
                {
                    mPVERecordArray.records.Add(newData);
                }

                if (newData.sceneID < sceneID)
                {
                    newData.sceneID = (uint)sceneID;
                    SendSetPVERecord();
                    return true;
                }

                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否是新开章节
    /// </summary>
    /// <param name="chapterID"></param>
    /// <returns></returns>
    public bool IsNewChapter(uint chapterID)
    {
        // Follows the same pattern as IsNewScene, but for chapters. It returns true only when the
        // open record still sits on the chapter's first fight and the chapter ID is greater than
        // the stored chapterID for its difficulty.
        PlayerProxy player = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        foreach (var chapter in mCurOpenChapters)
        {
            if (chapter.chapterID == chapterID)
            {
                Chapter temChapter = DBStore.instance.getChapter((int)chapterID);
                if (temChapter.Fights.Count > 0)
                {
                    // A chapter whose open scene has moved past its first fight is no longer new,
                    // so this returns false without touching the record.
                    if (temChapter.Fights[0] == chapter.sceneID)
                    {
                        int temDifficulty = Mathf.FloorToInt(temChapter.SceneLine / 100) + 1;

                        NGTPVERecordEx newData = new NGTPVERecordEx();
                        newData.difficulty = (uint)temDifficulty;
                        newData.lineID = 0;
                        newData.sceneID = 0;
                        newData.chapterID = 0;
                        bool hasDiff = false;
                        foreach (var info in mPVERecordArray.records)
                        {
                            if (info.difficulty == temDifficulty)
                            {
                                newData = info;
                                hasDiff = true;
                                break;
                            }

                        }
                        if (mPVERecordArray.records.Count == 0 || !hasDiff)
                        {
                            mPVERecordArray.records.Add(newData);
                        }

                        if (newData.chapterID < chapterID)
                        {
                            newData.chapterID = chapterID;
                            SendSetPVERecord();
                            return true;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
        }
        return false;
    }
    /// <summary>
    /// 是否是新开的一线
    /// </summary>
    /// <param name="line"></param>
    /// <returns></returns>
    public bool IsNewMu(int line)
    {
        PlayerProxy player = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (line == difficultyInfoDic[curDifficultyType].maxMuIndex)
        {
            NGTPVERecordEx newData = new NGTPVERecordEx();
            newData.difficulty = (uint)curDifficultyType;
            newData.lineID = 0;
            newData.sceneID = 0;
            newData.chapterID = 0;
            bool hasDiff = false;
            foreach (var info in mPVERecordArray.records)
            {
                if (info.difficulty == curDifficultyType)
                {
                    hasDiff = true;
                    newData = info;
                    break;
                }

            }
            if (mPVERecordArray.records.Count == 0 || !hasDiff)
            {
                mPVERecordArray.records.Add(newData);
            }


            if (newData.lineID < (uint)line)
            {
                newData.lineID = (uint)line;
                SendSetPVERecord();
                return true;
            }
            return false;
        }
        return false;
    }

    public bool CurFightIsBigPoint()
    {
        // A scene counts as a big point when its table entry has a positive StarNum; no current
        // fight, or a scene missing from DBStore, gives false.
        if (curPveRecord != null)
        {
            Scene temScene = DBStore.instance.getScene((int)curPveRecord.sceneID);
            if (temScene != null)
            {
                if (temScene.StarNum > 0)
                {
                    return true;
                }

            }
        }
        return false;
    }
    /// <summary>
    /// 请求获取章节列表
    /// </summary>
    public void SendReqChapterList(bool showNextScene = false)
    {
        // Asking for the next scene forces a refresh; otherwise the requests go out only while
        // shouldRefresh is set. The progress record is requested alongside the chapter list, on
        // its own command.
        mShowNextScene = showNextScene;
        if (mShowNextScene)
        {
            shouldRefresh = true;
        }
        // The window flag and the target scene are reset on every call, even when no request is
        // sent.
        showSceneWnd = false;
        willShowChap = null;
        if (shouldRefresh)
        {
            SendGetPVERecord();
            Game.GetNetManager().SendProtocolToGS(null, CommandList.REQUEST_CARBON_LIST, 4);
        }

    }
    /// <summary>
    /// 请求重置副本
    /// </summary>
    /// <param name="sceneID"></param>
    public void SendReqSceneReset(uint sceneID)
    {
        // Only sends the request; the counts change when a successful RESPONSE_CARBON_RESET_FIGHT
        // reaches HandleAckResetPVEFightCount.
        NGReqAckResetFight msg = new NGReqAckResetFight();
        msg.sceneID = sceneID;
        MemoryStream stream = new MemoryStream();

        ProtocolSerializer sr = new ProtocolSerializer();
        sr.Serialize(stream, msg);

        Game.GetNetManager().SendProtocolToGS(stream, CommandList.REQUEST_CARBON_RESET_FIGHT, 4);
        stream = null;
        sr = null;
        msg = null;
    }
    /// <summary>
    /// PVE扫荡
    /// </summary>
    /// <param name="chapterID"></param>
    /// <param name="sceneID"></param>
    /// <param name="count"></param>
    public void SendReqPVESweep(int chapterID, int sceneID, UInt16 count)
    {
        // Raises PVELvUp until HandlePVESweep lowers it. The request names the scene, but the
        // response handler counts fights on curSweepSceneID, which must be set to the same scene.
        PlayerLvUpProxy lvUpProxy = Facade.RetrieveProxy(PlayerLvUpProxy.NAME) as PlayerLvUpProxy;
        lvUpProxy.PVELvUp = true;
        NGReqPVESweep msg = new NGReqPVESweep();
        msg.chapterID = (uint)chapterID;
        msg.sceneID = (uint)sceneID;
        msg.count = count;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer sr = new ProtocolSerializer();
        sr.Serialize(stream, msg);
        Game.GetNetManager().SendProtocolToGS(stream, CommandList.REQUEST_CARBON_SWEEP, 4);
        stream = null;
        sr = null;
        msg = null;
    }
    /// <summary>
    /// 发送领取宝箱请求
    /// </summary>
    /// <param name="boxID"></param>
    public void SendOpenChapterBox(uint boxID)
    {
        NGReqOpenChapterBox msg = new NGReqOpenChapterBox();
        msg.boxID = boxID;
        // The box ID is removed locally before the server replies, so InitChapterInfo and
        // GetPrizeBoxByChapterID show the box as PASS right away.
        chapterAndSceneBoxs.Remove(boxID);
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer sr = new ProtocolSerializer();
        sr.Serialize(stream, msg);
        Game.GetNetManager().SendProtocolToGS(stream, CommandList.REQUEST_CHAPTER_BOX, 4);
        stream = null;
        sr = null;
        msg = null;
    }
    /// <summary>
    /// 开启的最大地图ID
    /// </summary>
    /// <returns></returns>
    public int OpenMaxMapID()
    {
        // Returns the highest MapID among the open chapters, or 0 when none are open. Each open
        // chapter ID is looked up in DBStore.
        int maxMapID = 0;
        for (int i = 0; i < mCurOpenChapters.Count; i++)
        {
            Chapter temp = DBStore.instance.getChapter((int)mCurOpenChapters[i].chapterID);
            if (temp.MapID > maxMapID)
            {
                maxMapID = temp.MapID;
            }
        }
        return maxMapID;
    }

    /// <summary>
    /// 根据线数获取章节信息
    /// </summary>
    /// <param name="mu"></param>
    /// <returns></returns>
    public Dictionary<int, ChapterInfo> GetChaptersInfo(int mu)
    {
        Dictionary<int, ChapterInfo> temInfos = new Dictionary<int, ChapterInfo>();
        if (mu < difficultyInfoDic[curDifficultyType].maxMuIndex)
        {
            List<Chapter> curChapter = mMuChpaters[mu];
            foreach (var chapter in curChapter)
            {
                ChapterInfo temInfo = InitChapterInfo(chapter);
                temInfo.openSate = ChapterInfo.OpenSate.PASS;
                if (!temInfos.ContainsKey(chapter.MapID))
                {
                    temInfos.Add(chapter.MapID, temInfo);
                }
            }
        }
        else if (difficultyInfoDic[curDifficultyType].maxMuIndex == mu && mMuChpaters.ContainsKey(mu))
        {
            List<Chapter> curChapter = mMuChpaters[mu];
            foreach (var chapter in curChapter)
            {
                ChapterInfo temInfo = InitChapterInfo(chapter);
                if (mPassChapters.Contains((uint)chapter.ChapterID))
                {
                    temInfo.openSate = ChapterInfo.OpenSate.PASS;
                }
                else
                {
                    temInfo.openSate = ChapterInfo.OpenSate.CLOSE;
                    for (int i = 0; i < mCurOpenChapters.Count; i++)
                    {
                        if (mCurOpenChapters[i].chapterID == chapter.ChapterID)
                        {
                            temInfo.openSate = ChapterInfo.OpenSate.OPEN;
                            break;
                        }
                    }
                }
                if (!temInfos.ContainsKey(chapter.MapID))
                {
                    temInfos.Add(chapter.MapID, temInfo);
                }
            }
        }
        return temInfos;
    }
    /// <summary>
    /// 根据数据库解析副本信息
    /// </summary>
    /// <param name="chapter"></param>
    /// <returns></returns>
    private ChapterInfo InitChapterInfo(Chapter chapter)
    {
        // In each chapter Boxes pair, id is the required star count and count is the drop box ID.
        // For example, with 7 chapter stars a box needing 9 is CLOSE, and a box needing 6 is OPEN
        // if its box ID is in chapterAndSceneBoxs and PASS otherwise.
        ChapterInfo temInfo = new ChapterInfo();
        temInfo.chapter = chapter;
        temInfo.curStar = GetChapterStars(chapter.Fights);
        temInfo.boxs.Clear();
        foreach (var idCount in chapter.Boxes)
        {
            ChapterPrizeBox box = new ChapterPrizeBox();
            box.needStar = idCount.id;
            box.box = DBStore.instance.getDropbox(idCount.count);
            if (idCount.id > temInfo.curStar)
            {
                box.openSate = ChapterPrizeBox.OpenSate.CLOSE;
            }
            else
            {
                if (chapterAndSceneBoxs.Contains((uint)idCount.count))
                {
                    box.openSate = ChapterPrizeBox.OpenSate.OPEN;
                }
                else
                {
                    box.openSate = ChapterPrizeBox.OpenSate.PASS;
                }
            }
            temInfo.boxs.Add(box);
        }

        return temInfo;
    }
    /// <summary>
    /// 根据章节ID获取该章节中的所有小场
    /// </summary>
    /// <param name="chapterID"></param>
    /// <returns></returns>
    public List<ChapterScene> GetScenesByChpaterID(int chapterID)
    {
        // Builds one chapter's scene list, sorted by scene ID. A chapter on a lower line than the
        // current difficulty's maximum, or one already passed, shows every scene as PASS.
        // Otherwise scenes below the open record's sceneID are PASS, the equal one is OPEN and
        // later ones are CLOSE; for example, open 1002 with fights 1001 to 1003 gives PASS, OPEN,
        // CLOSE. A chapter that is neither passed nor open returns an empty list.
        List<ChapterScene> curScene = new List<ChapterScene>();
        Chapter chapter = DBStore.instance.getChapter(chapterID);
        if (chapter != null)
        {
            if (chapter.SceneLine < difficultyInfoDic[curDifficultyType].maxMuIndex)
            {
                for (int i = 0; i < chapter.Fights.Count; i++)
                {
                    int sceneID = chapter.Fights[i];
                    ChapterScene scene = InitSceneInfo(sceneID);
                    scene.openSate = ChapterScene.OpenSate.PASS;
                    curScene.Add(scene);
                }
            }
            else if (chapter.SceneLine == difficultyInfoDic[curDifficultyType].maxMuIndex)
            {
                if (mPassChapters.Contains((uint)chapter.ChapterID))
                {
                    for (int i = 0; i < chapter.Fights.Count; i++)
                    {
                        int sceneID = chapter.Fights[i];
                        ChapterScene scene = InitSceneInfo(sceneID);
                        scene.openSate = ChapterScene.OpenSate.PASS;
                        curScene.Add(scene);
                    }
                }
                else
                {
                    for (int i = 0; i < mCurOpenChapters.Count; i++)
                    {
                        if (mCurOpenChapters[i].chapterID == chapterID)
                        {
                            for (int j = 0; j < chapter.Fights.Count; j++)
                            {
                                int sceneID = chapter.Fights[j];
                                ChapterScene scene = InitSceneInfo(sceneID);
                                if (scene.scene.ID < mCurOpenChapters[i].sceneID)
                                {
                                    scene.openSate = ChapterScene.OpenSate.PASS;
                                }
                                else if (scene.scene.ID == mCurOpenChapters[i].sceneID)
                                {
                                    scene.openSate = ChapterScene.OpenSate.OPEN;
                                }
                                else
                                {
                                    scene.openSate = ChapterScene.OpenSate.CLOSE;
                                }
                                curScene.Add(scene);
                            }
                            break;
                        }
                    }
                }
            }
        }
        // The new ChapterScene instance serves only as the comparer, ordering the scenes by
        // ascending ID.
        curScene.Sort(new ChapterScene());
        return curScene;

    }
    /// <summary>
    /// 根据数据库初始化场景信息
    /// </summary>
    /// <param name="sceneID"></param>
    /// <returns></returns>
    private ChapterScene InitSceneInfo(int sceneID)
    {
        // Fills the scene's stars from sceneStarDic. For scenes that list FightResetDiamond
        // entries, it also fills fight and reset counts from mSceneResetInfo, and untracked scenes
        // get 0 for both.
        ChapterScene scene = new ChapterScene();
        scene.scene = DBStore.instance.getScene(sceneID);
        if (scene.scene != null)
        {
            scene.totalStar = scene.scene.StarNum;
            // The ID is narrowed through UInt16 before the lookup, so only its low 16 bits form
            // the key; for example, 65537 looks up 1.
            if (sceneStarDic.ContainsKey((uint)(UInt16)scene.scene.ID))
            {
                scene.curStar = sceneStarDic[(uint)(UInt16)scene.scene.ID];
            }
            else
            {
                scene.curStar = 0;
            }
        }
        if (scene.scene.FightResetDiamond.Count > 0)
        {
            if (mSceneResetInfo.ContainsKey((uint)sceneID))
            {
                scene.curFightCount = mSceneResetInfo[(uint)sceneID].curFightCount;
                scene.curResetCount = mSceneResetInfo[(uint)sceneID].curResetCount;
            }
            else
            {
                scene.curFightCount = 0;
                scene.curResetCount = 0;
            }
        }

        return scene;
    }
    /// <summary>
    /// 根据章节ID获取该章节中的所有宝箱
    /// </summary>
    /// <param name="chapterID"></param>
    /// <returns></returns>
    public List<ChapterPrizeBox> GetPrizeBoxByChapterID(int chapterID)
    {
        // Uses the same box-state rule as InitChapterInfo; an unknown chapter ID yields an empty
        // list.
        Chapter chapter = DBStore.instance.getChapter(chapterID);
        List<ChapterPrizeBox> temBox = new List<ChapterPrizeBox>();
        if (chapter != null)
        {
            foreach (var idCount in chapter.Boxes)
            {
                ChapterPrizeBox box = new ChapterPrizeBox();
                box.needStar = idCount.id;
                box.box = DBStore.instance.getDropbox(idCount.count);
                int temStar = GetChapterStars(chapter.Fights);
                if (idCount.id > temStar)
                {
                    box.openSate = ChapterPrizeBox.OpenSate.CLOSE;
                }
                else
                {
                    if (chapterAndSceneBoxs.Contains((uint)idCount.count))
                    {
                        box.openSate = ChapterPrizeBox.OpenSate.OPEN;
                    }
                    else
                    {
                        box.openSate = ChapterPrizeBox.OpenSate.PASS;
                    }
                }
                temBox.Add(box);
            }
        }
        return temBox;
    }
    /// <summary>
    /// 计算一个章节获得的总星星
    /// </summary>
    /// <param name="scenes"></param>
    /// <returns></returns>
    public int GetChapterStars(List<int> scenes)
    {
        // Sums the recorded stars over the chapter's scene IDs, and scenes with no entry add 0.
        // For example, scenes with 3 stars, 2 stars and no record give 5.
        int starCount = 0;
        foreach (var sceneID in scenes)
        {
            if (sceneStarDic.ContainsKey((uint)(UInt16)sceneID))
            {
                starCount += sceneStarDic[(uint)(UInt16)sceneID];
            }
        }
        return starCount;
    }
    /// <summary>
    /// 根据场景ID获取场景信息
    /// </summary>
    /// <param name="sceneID"></param>
    /// <returns></returns>
    public ChapterScene GetSceneBySceneID(int sceneID)
    {
        // Starts from InitSceneInfo and adds an open state. Any star entry, even one with 0 stars,
        // makes the scene PASS. Otherwise the scene is OPEN when some open chapter record sits on
        // it, and CLOSE when none does.
        ChapterScene scene = InitSceneInfo(sceneID);
        if (scene.scene != null)
        {
            scene.totalStar = scene.scene.StarNum;
            if (sceneStarDic.ContainsKey((uint)(UInt16)sceneID))
            {
                scene.openSate = ChapterScene.OpenSate.PASS;
                scene.curStar = sceneStarDic[(uint)(UInt16)sceneID];
            }
            else
            {
                bool open = false;
                foreach (var chapter in mCurOpenChapters)
                {
                    if (chapter.sceneID == sceneID)
                    {
                        open = true;
                        break;
                    }
                }
                if (open)
                {
                    scene.openSate = ChapterScene.OpenSate.OPEN;
                }
                else
                {
                    scene.openSate = ChapterScene.OpenSate.CLOSE;
                }
                scene.curStar = 0;
            }
            if (scene.scene.StarNum > 0)
            {
                return scene;
            }
        }
        return scene;
    }


    /// <summary>
    /// The scene currently being fought. PVEFightScene sets it and the result and progress methods
    /// read it. It is cleared by HandlePVEData, by setting a non-carbon openFightModule, and when
    /// WinChangeToNextPoint completes a chapter.
    /// </summary>
    public NGTChapRecord curPveRecord = null;
    /// <summary>
    /// LoseOrReFight and WinChangeToNextPoint set this to the scene the chapter list should show
    /// next; SendReqChapterList clears it.
    /// </summary>
    public NGTChapRecord willShowChap = null;//--！将要显示的章节
    /// <summary>
    /// Only LoseOrReFight with refight leaves this true; every other path that touches it sets it
    /// false.
    /// </summary>
    public bool showSceneWnd = false;
    /// <summary>
    /// 进入PVE战斗
    /// </summary>
    /// <param name="chapterID"></param>
    /// <param name="sceneID"></param>
    public void PVEFightScene(uint chapterID, uint sceneID)
    {
        // Call this before starting a carbon fight, because the battle result and progress
        // handlers read curPveRecord. It also discards the previous fight's result and stats.
        curPveRecord = new NGTChapRecord();
        curPveRecord.chapterID = chapterID;
        curPveRecord.sceneID = sceneID;
        battleReultInfo = null;
        fightStats = null;
    }
    /// <summary>
    /// 请求战斗Res
    /// </summary>
    /// <param name="type">对应ID 的类型 //SourceType RESOURCE_SCENCE</param>
    /// <param name="id">相关ID</param>
    /// <param name="chapterID">章节ID 与战斗无关</param>
    /// <param name="sceneID">场景ID</param>
    public void SendReqBattlePVE(uint type, uint id, uint chapterID, uint sceneID)
    {
        // Only sends the request; HandleMSG re-broadcasts the response unchanged.
        Debug.Log("SendReqBattlePVE");
        NGReqBattlePVE msg = new NGReqBattlePVE();
        msg.type = type;
        msg.id = id;
        msg.chapterID = chapterID;
        msg.sceneID = sceneID;
        MemoryStream stream = new MemoryStream();

        ProtocolSerializer sr = new ProtocolSerializer();
        sr.Serialize(stream, msg);

        Game.GetNetManager().SendProtocolToGS(stream, CommandList.REQUEST_BATTLE_PVE, 4);
        stream = null;
        sr = null;
        msg = null;
    }
    /// <summary>
    /// 请求大战场战斗
    /// </summary>
    /// <param name="type">1 随机兵，  2自选兵 （type =1时 品质有效） </param>
    /// <param name="id">战斗ID</param>
    /// <param name="chapterID">章节ID</param>
    /// <param name="sceneID">小场ID</param>
    public void SendReqCarbonBattleGround(uint type, uint id, uint chapterID, uint sceneID)
    {
        Debug.Log("SendReqCarbonBattleGround");
        // Raises PVELvUp, which is lowered again when HandleBattleResult processes the battle
        // notify.
        PlayerLvUpProxy lvUpProxy = Facade.RetrieveProxy(PlayerLvUpProxy.NAME) as PlayerLvUpProxy;

        lvUpProxy.PVELvUp = true;
        NGReqCarbonBattleGround msg = new NGReqCarbonBattleGround();
        msg.type = type;
        msg.chapterID = chapterID;
        msg.sceneID = sceneID;
        MemoryStream stream = new MemoryStream();

        ProtocolSerializer sr = new ProtocolSerializer();
        sr.Serialize(stream, msg);

        Game.GetNetManager().SendProtocolToGS(stream, CommandList.REQUEST_CARBON_BATTLE_GROUND, 4);
        stream = null;
        sr = null;
        msg = null;
    }
    /// <summary>
    /// 提交大战场战斗
    /// </summary>
    /// <param name="type">1随机兵 2自选兵 （type =1时 品质有效）</param>
    /// <param name="id">战斗ID</param>
    /// <param name="chapterID">章节ID</param>
    /// <param name="sceneID">小场ID</param>
    /// <param name="buff">战斗过程</param>
    public void SendReqCarbonBattleSubmit(uint type, uint id, uint chapterID, uint sceneID, byte[] buff)
    {
        Debug.Log("SendReqCarbonBattleGround");
        NGReqCarbonBattleSubmit msg = new NGReqCarbonBattleSubmit();
        msg.type = type;
        msg.chapterID = chapterID;
        msg.sceneID = sceneID;
        // The length field is 16-bit, so the cast keeps only the low 16 bits of buff.Length.
        msg.buffLen = (UInt16)buff.Length;
        msg.buff = buff;
        MemoryStream stream = new MemoryStream();

        ProtocolSerializer sr = new ProtocolSerializer();
        sr.Serialize(stream, msg);

        Game.GetNetManager().SendProtocolToGS(stream, CommandList.REQUEST_CARBON_BATTLE_SUBMIT, 4);
        stream = null;
        sr = null;
        msg = null;
    }
    /// <summary>
    /// 请求活动大战场战斗阵型
    /// </summary>
    public void SendReqAcitivityBattleGround(uint unActID, uint unFightID, List<uint> form)
    {
        Debug.Log("SendReqAcitivityBattleGround");
        // The request object is kept in lastAcitivityBattleGround for later reads, and the form
        // list is copied into it with AddRange.
        lastAcitivityBattleGround = new NGReqAcitivityBattleGround();
        lastAcitivityBattleGround.unActID = unActID;
        lastAcitivityBattleGround.unFightID = unFightID;
        lastAcitivityBattleGround.form.AddRange(form);
        MemoryStream stream = new MemoryStream();

        ProtocolSerializer sr = new ProtocolSerializer();
        sr.Serialize(stream, lastAcitivityBattleGround);

        Game.GetNetManager().SendProtocolToGS(stream, CommandList.REQUEST_ACITIVITY_BATTLE_GROUND, 4);
        stream = null;
        sr = null;
    }
    /// <summary>
    /// 请求活动大战场提交战斗
    /// </summary>
    /// <param name="buff">战斗过程</param>
    public void SendReqAcitivityBattleSubmit(uint unActID, uint unFightID, byte[] buff)
    {
        Debug.Log("SendReqAcitivityBattleSubmit");
        NGReqAcitivityBattleSubmit msg = new NGReqAcitivityBattleSubmit();
        msg.unActID = unActID;
        msg.unFightID = unFightID;
        msg.nBattleBufLen = (UInt16)buff.Length;
        msg.cBattleBuf = buff;
        MemoryStream stream = new MemoryStream();

        ProtocolSerializer sr = new ProtocolSerializer();
        sr.Serialize(stream, msg);

        Game.GetNetManager().SendProtocolToGS(stream, CommandList.REQUEST_ACITIVITY_BATTLE_SUBMIT, 4);
        stream = null;
        sr = null;
        msg = null;
    }

    public void SendReqBattleErrReport(byte[] buff)
    {
        Debug.Log("SendReqBattleErrReport");
        NGBattleErrReport msg = new NGBattleErrReport();
        // battleType is taken from the current openFightModule, so the module must still be set to
        // the battle being reported.
        msg.battleType = (uint)openFightModule;
        msg.buffLen = (UInt16)buff.Length;
        msg.battleBuf = buff;
        MemoryStream stream = new MemoryStream();

        ProtocolSerializer sr = new ProtocolSerializer();
        sr.Serialize(stream, msg);

        Game.GetNetManager().SendProtocolToGS(stream, CommandList.REQUEST_BATTLE_ERR_REPORT, 4);
        stream = null;
        sr = null;
        msg = null;
    }
    #region 军团副本战斗相关

    /// <summary>
    /// 请求军团普通副本战斗
    /// </summary>
    /// <param name="unPveID">军团副本ID</param>
    public void SendReqOnLeaguePveBattleGround(uint unPveID)
    {
        Debug.Log("SendReqOnLeaguePveBattleGround");
        // The ID is remembered in lastLeaguePveBattleID for later reads.
        lastLeaguePveBattleID = unPveID;
        NGReqOnLeaguePveBattleGround msg = new NGReqOnLeaguePveBattleGround();
        msg.unPveID = unPveID;

        MemoryStream stream = new MemoryStream();

        ProtocolSerializer sr = new ProtocolSerializer();
        sr.Serialize(stream, msg);

        Game.GetNetManager().SendProtocolToGS(stream, CommandList.REQUEST_LEAGUE_PVE_BATTLE_GROUND, 4);
        stream = null;
        sr = null;
        msg = null;
    }

    /// <summary>
    ///  请求提交军团普通副本战报
    /// </summary>
    /// <param name="unPveID"> 军团副本ID</param>
    /// <param name="buff">buff</param>
    public void SendReqOnLeaguePveBattleSubmit(uint unPveID, byte[] buff)
    {
        Debug.Log("SendReqOnLeaguePveBattleSubmit");
        // HandleMSG forwards only an error response to this submit; a successful one is not
        // re-broadcast.
        NGReqOnLeaguePveBattleSubmit msg = new NGReqOnLeaguePveBattleSubmit();
        msg.unPveID = unPveID;
        msg.bufLen = (UInt16)buff.Length;
        msg.cBattleBuf = buff;
        MemoryStream stream = new MemoryStream();

        ProtocolSerializer sr = new ProtocolSerializer();
        sr.Serialize(stream, msg);

        Game.GetNetManager().SendProtocolToGS(stream, CommandList.REQUEST_LEAGUE_PVE_BATTLE_SUBMIT, 4);
        stream = null;
        sr = null;
        msg = null;
    }
    #endregion
    public List<uint> GetHeroLevelUpList()
    {
        // Predicts which embattled heroes will level up from the current scene. The exp gained is
        // the per-spirit rate from the player's RoleExp row times the scene's SpiritNeed, using
        // ExpGetPerSpirit for the leader and ExpSpiritHero for the others. Heroes at MaxLV or at
        // roleMaxLevel are skipped. For example, exp 80 plus rate 2 times SpiritNeed 6 reaches 92,
        // which meets a level maximum of 90, so that hero is listed.
        List<uint> temHero = new List<uint>();
        if (curPveRecord != null)
        {
            Scene temScene = DBStore.instance.getScene((int)curPveRecord.sceneID);
            if (temScene != null)
            {
                HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
                List<HeroBaseInfo> tempEmbattleHeros = heroProxy.EmbattleHero;
                PlayerProxy player = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                int playerLevel = player.level;
                RoleExp prizeRoleExp = DBStore.instance.getRoleExp(playerLevel);
                if (prizeRoleExp != null && tempEmbattleHeros != null)
                {
                    foreach (var heroBaseInfo in tempEmbattleHeros)
                    {
                        if (heroBaseInfo.heroLevel != heroBaseInfo.heroData.MaxLV)
                        {
                            if (heroBaseInfo.is_leader)
                            {
                                if (heroBaseInfo.heroLevel < heroProxy.roleMaxLevel && heroBaseInfo.heroCurLevelExp + prizeRoleExp.ExpGetPerSpirit * temScene.SpiritNeed >= heroBaseInfo.curLevelExpMax)
                                {
                                    temHero.Add(heroBaseInfo.tid);
                                }
                            }
                            else
                            {
                                if (heroBaseInfo.heroLevel < heroProxy.roleMaxLevel && heroBaseInfo.heroCurLevelExp + prizeRoleExp.ExpSpiritHero * temScene.SpiritNeed >= heroBaseInfo.curLevelExpMax)
                                {
                                    temHero.Add(heroBaseInfo.tid);
                                }
                            }
                        }
                    }
                }
            }
        }
        return temHero;
    }
    /// <summary>
    /// 记录PVE里最大的章节和小场
    /// </summary>
    private NGTPVERecordArray mPVERecordArray = null;
    public bool fromGuideFightEnd = false;
    /// <summary>
    /// Levels parsed in Init from the line-open RoleBase value.
    /// </summary>
    public List<int> muOpenLevels;
    /// <summary>
    /// Maps each scene ID to its chapter ID; built once in Init.
    /// </summary>
    public Dictionary<int, int> sceneToChapterDic;
    /// <summary>
    /// The last successful stamina reward decoded from NOTIFY_BUY_POWER.
    /// </summary>
    public NGNtyStaminaReward ntyStaminaReward;
    public NGReqAcitivityBattleGround lastAcitivityBattleGround;
    public uint lastLeaguePveBattleID;

    public void SendSetPVERecord()
    {
        // Serializes the whole progress array and copies the stream into a byte array of exactly
        // its length. The stream is rewound first because writing leaves its position at the end.
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer sr = new ProtocolSerializer();
        sr.Serialize(stream, mPVERecordArray);


        byte[] buff = new byte[stream.Length];
        stream.Seek(0, System.IO.SeekOrigin.Begin);
        stream.Read(buff, 0, buff.Length);
        SendReqRecordBuffByKey(PVE_RECORD_BUFF_ID, buff);

    }
    public void SendGetPVERecord()
    {
        SendReqGetBuffByKey(PVE_RECORD_BUFF_ID);
    }

    private void SendReqGetBuffByKey(uint key)
    {
        // Asks for the buffer stored under the key; the reply arrives as RESPONSE_GET_BOX_BUFF and
        // HandlePVENewRecord handles it.
        NGReqAckKey req = new NGReqAckKey();
        req.key = key;

        MemoryStream stream = new MemoryStream();
        ProtocolSerializer sr = new ProtocolSerializer();
        sr.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, CommandList.REQUEST_GET_BOX_BUFF, 4);
        stream = null;
        sr = null;
        req = null;
    }

    private void SendReqRecordBuffByKey(uint key, byte[] buff)
    {
        // Stores the buffer under the key; buffLen is the 16-bit cast of the buffer length.
        NGReqKeyBuff req = new NGReqKeyBuff();
        req.key = key;
        req.buffLen = (UInt16)buff.Length;
        req.buff = buff;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer sr = new ProtocolSerializer();
        sr.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, CommandList.REQUEST_SET_BOX_BUFF, 4);
        stream = null;
        sr = null;
        req = null;
    }

    public override void OnRegister()
    {
        base.OnRegister();
    }


    /// <summary>
    /// minMuIndex starts at int.MaxValue and maxMuIndex at 0, so the first SceneLine folded in by
    /// HandlePVEData becomes both bounds.
    /// </summary>
    public class PVEDifficultyInfo
    {
        public enum DifficultyType
        {
            NORMAL = 1,
            HARD = 2,
        }
        public int difficulty = (int)DifficultyType.NORMAL;
        public int minMuIndex = int.MaxValue;
        public int maxMuIndex = 0;
        public int selectMuIndex = 0;
    }
    public class ChapterPrizeBox
    {
        /// <summary>
        /// For boxes, CLOSE means the chapter has too few stars, OPEN means the box ID is in
        /// chapterAndSceneBoxs, and PASS means there are enough stars but the box ID is not in that
        /// list.
        /// </summary>
        public enum OpenSate
        {
            CLOSE = 0,
            PASS = 1,
            OPEN = 2,
        }
        public Dropbox box;
        public int needStar = 0;
        public OpenSate openSate;
    }
    public class ChapterInfo : IComparer<ChapterInfo>
    {
        public enum OpenSate
        {
            CLOSE = 0,
            PASS = 1,
            OPEN = 2,
        }
        public Chapter chapter;
        public int curStar = 0;
        public List<ChapterPrizeBox> boxs = new List<ChapterPrizeBox>();
        public OpenSate openSate;

        /// <summary>
        /// Orders by ascending ChapterID; equal IDs also return -1, so this comparer never reports
        /// two chapters as equal.
        /// </summary>
        public int Compare(ChapterInfo x, ChapterInfo y)
        {
            if (x.chapter.ChapterID > y.chapter.ChapterID)
            {
                return 1;
            }
            return -1;
        }
    }
    public class ChapterScene : IComparer<ChapterScene>
    {
        public enum OpenSate
        {
            CLOSE = 0,
            PASS = 1,
            OPEN = 2,
        }
        public Scene scene;
        public int totalStar = 0;
        public int curStar = 0;
        public OpenSate openSate;
        public int curFightCount = 0;
        public int curResetCount = 0;

        /// <summary>
        /// Orders by ascending scene ID; equal IDs also return -1, as in ChapterInfo.Compare.
        /// </summary>
        public int Compare(ChapterScene x, ChapterScene y)
        {
            if (x.scene.ID > y.scene.ID)
            {
                return 1;
            }
            return -1;
        }
    }
    /// <summary>
    /// Snapshot of a battle result for display: the star rating, the rewards, and for each hero the
    /// level and exp before and after the battle.
    /// </summary>
    public class BattleResultInfo
    {
        public class HeroInfo
        {
            public uint tid;                //template id 装备或英雄 

            public uint skinID;//英雄皮肤ID

            public uint lastLevel = 0;//玩家的等级，与经验搭配成经验值
            public uint lastExp = 0;//玩家的经验，比如等级是10，经验是10，则为10级10经验，即4290经验值
            public uint lastMaxExp = 0;//玩家的经验，比如等级是10，经验是10，则为10级10经验，即4290经验值

            public uint curLevel = 0;//玩家的等级，与经验搭配成经验值
            public uint curExp = 0;//玩家的经验，比如等级是10，经验是10，则为10级10经验，即4290经验值
            public uint curMaxExp = 0;//玩家的经验，比如等级是10，经验是10，则为10级10经验，即4290经验值

            public uint curHP = 0;
            public uint totalHP = 0;
            public bool isRelive = false;
        }
        public uint battleType = 0;
        public byte star = 0;

        public HeroInfo leader = null;
        public List<HeroInfo> generls = null;

        public List<NGBattleCurrency> currencysInfo = null; //可以继续添加金币 ， 经验等
        public List<NGBattleItem> itemsInfo = null;//可以继续添加赠送装备

        public BattleResultInfo(NGBattleNotify msg, HeroProxy heroProxy, PVEProxy pveProxy)
        {
            // Copies the notify and, for each hero, reads the previous level, exp and level
            // maximum from HeroProxy before applying the new values with SetAccountValue;
            // curMaxExp is read after that call. The hero entry with leader == 1 becomes leader,
            // and a later such entry replaces an earlier one. All other heroes go to generls.
            star = msg.star;
            battleType = msg.battleType;

            currencysInfo = msg.currencysInfo;
            itemsInfo = msg.itemsInfo;
            leader = null;
            generls = new List<HeroInfo>();
            if (heroProxy != null)
            {
                for (int i = 0; i < msg.herosInfo.Count; i++)
                {
                    if (msg.herosInfo[i].leader == 1)
                    {
                        leader = new HeroInfo();
                        leader.tid = msg.herosInfo[i].tid;
                        leader.curLevel = msg.herosInfo[i].level;
                        leader.curExp = msg.herosInfo[i].exp;
                        HeroBaseInfo tempInfo = heroProxy.getHeroBaseInfo(leader.tid);
                        leader.skinID = tempInfo.skinID;
                        leader.lastLevel = tempInfo.heroLevel;
                        leader.lastExp = tempInfo.heroCurLevelExp;
                        leader.lastMaxExp = tempInfo.curLevelExpMax;
                        heroProxy.SetAccountValue(leader.tid, (int)leader.curLevel, leader.curExp);
                        leader.curMaxExp = tempInfo.curLevelExpMax;
                    }
                    else
                    {
                        HeroInfo info = new HeroInfo();
                        info.tid = msg.herosInfo[i].tid;
                        info.curLevel = msg.herosInfo[i].level;
                        info.curExp = msg.herosInfo[i].exp;
                        HeroBaseInfo tempInfo = heroProxy.getHeroBaseInfo(info.tid);
                        info.skinID = tempInfo.skinID;
                        info.lastLevel = tempInfo.heroLevel;
                        info.lastExp = tempInfo.heroCurLevelExp;
                        info.lastMaxExp = tempInfo.curLevelExpMax;
                        heroProxy.SetAccountValue(info.tid, (int)info.curLevel, info.curExp);
                        info.curMaxExp = tempInfo.curLevelExpMax;
                        generls.Add(info);
                    }
                }
            }
            // For carbon fights in a scene whose totalStar is 0, the rating is forced to 0
            // whatever the server sent.
            if (pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CARBON && pveProxy.curPveRecord != null)
            {
                ChapterScene tempScene = pveProxy.GetSceneBySceneID((int)pveProxy.curPveRecord.sceneID);

                if (tempScene.totalStar == 0)
                {
                    star = 0;
                }
            }

        }

        public void SetTrialsCurCampInfo(HeroProxy heroProxy, NGNtyTrialsCurCampInfo trialsCurCampInfo)
        {
            // Adds current HP, max HP and revive state from the camp info. The main-hero entry
            // goes to leader when a leader exists; without one, it falls through to the general
            // search. Other entries are matched to generals by tid, and generals always get
            // isRelive false. Max HP comes from the hero's HP property in HeroProxy.
            if (trialsCurCampInfo != null)
            {
                foreach (var value in trialsCurCampInfo.curCampInfoList)
                {
                    if (value.isMainHero == 1 && leader != null)
                    {
                        leader.curHP = value.curHP;
                        leader.isRelive = value.isRelive == 1 ? true : false;
                        leader.totalHP = (uint)heroProxy.getHeroBaseInfo(value.tid).allProperty[CommonDefine.HeroProperty.HP];
                    }
                    else
                    {
                        foreach (var info in generls)
                        {
                            if (info.tid == value.tid)
                            {
                                info.curHP = value.curHP;
                                info.isRelive = false;
                                info.totalHP = (uint)heroProxy.getHeroBaseInfo(value.tid).allProperty[CommonDefine.HeroProperty.HP];
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
