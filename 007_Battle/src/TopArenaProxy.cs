/// <summary>
/// 巅峰竞技协议中介类
/// </summary>
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using CALNEREN.Interfaces;
using SanGuo.Protocol;
using SanGuo.DB;


/// <summary>
/// Client side of the peak arena protocol: static Send methods serialize requests and pass them to
/// the net manager, and HandleMSG routes each listed reply to a handler that deserializes it,
/// caches it in this proxy and raises a notification. Several flows take two round trips. The
/// target, rank and fight-log handlers first store their list, then request role forms or show
/// info, and listeners hear of the result only when HandleFormInfo or HandleShowInfo merges that
/// second reply by session id. Static fields carry request data (saved teams, fight target, slogan,
/// report index, coin collector) into the matching reply handler, so each Send must run before its
/// reply arrives.
/// </summary>
public class TopArenaProxy : NetProxy
{
    /// <summary>
    /// Collector passed to SendReqTopArenaHeroCoin and held until the hero-coin reply, which hands
    /// it to RecyclingProxy.SetFlyGift; when it is null the reply only clears the award points and
    /// notifies.
    /// </summary>
    private static ErrorCodeWnd.ItemCoinCollect itemCoinCollect1 = null;
    public static string NAME = "TopArenaProxy";

    public TopArenaProxy()
        : base(NAME)
    {
    }

    /// <summary>
    /// One opponent entry in TargetInfoDic. targetInfo comes from the target reply, while
    /// targetEmbattleList and showInfo keep their empty defaults until HandleFormInfo merges the
    /// role-form reply for that user id.
    /// </summary>
    public class TopArenaTargetData
    {
        public TopArenaTargetInfo targetInfo = new TopArenaTargetInfo();
        public List<RoleFormInfoWithPowerStar> targetEmbattleList = new List<RoleFormInfoWithPowerStar>();
        public RoleShowInfo showInfo = new RoleShowInfo();
    }

    /// <summary>
    /// Pairs one fight-log entry with that user's show info; showInfo is filled later by
    /// HandleFormInfo or HandleShowInfo, matching on fightLog.strUserId.
    /// </summary>
    public class FightLogData
    {
        public TopArenaFightLog fightLog = new TopArenaFightLog();
        public RoleShowInfo showInfo = new RoleShowInfo();
    }

   
	public enum DivisionType
	{
		DJ=1,//巅峰
		JY=2,
		PT=3,
	}

    // 对战类型
    public enum FightType
    {
        /// <summary>
        /// Values are the wire byte for the fight type and do not follow the names: handlers cast
        /// byFightType straight to this enum, so a byte of 3 means one and a byte of 1 means three.
        /// </summary>
        one = 3,//1v
        three = 1,//三英对战
        six = 2,//six
    }

	// 升级对战类型
	public enum UpgradeFight
	{
		/// <summary>
		/// Matches the byUpgradeFight byte in the target reply; HandleTopArenaTarget sends the
		/// show-info-only form request for 1 and the full form request for any other value.
		/// </summary>
		NoPromotion=1,//不是升级对战
		Promotion=2,//升级对战
	}
    

   

    public class TopArenaHeroBase
    {
        public int pos;
        public uint embattleType;
        public HeroBaseInfo heroBase = new HeroBaseInfo();
    }
    //自己信息

    private static NGTopArenaAckSelfInfo m_TopArenaSelfInfo = null;
    /// <summary>
    /// The backing field is static, so every instance and the static TopArenaTroopsHide read the
    /// same self info. It is null until the first self-info reply, and the team-save, fight-target,
    /// slogan and hero-coin handlers dereference it.
    /// </summary>
    public NGTopArenaAckSelfInfo TopArenaSelfInfo
    {
        get { return m_TopArenaSelfInfo; }
        set { m_TopArenaSelfInfo = value; }
    }
    //上阵队伍

    private Dictionary<FightType, TopArenaType> m_TopArenateamInfoDic = new Dictionary<FightType, TopArenaType>();
    /// <summary>
    /// Teams keyed by fight type; a team-info reply or a confirmed save carrying an existing type
    /// replaces that entry instead of adding another.
    /// </summary>
    public Dictionary<FightType, TopArenaType> TopArenateamInfoDic
    {
        get { return m_TopArenateamInfoDic; }
        set { m_TopArenateamInfoDic = value; }
    }

    //对手信息

    private Dictionary<uint, TopArenaTargetData> m_TargetInfoDic = null;
    /// <summary>
    /// Null until a target reply arrives. Each target reply replaces the whole dictionary, and the
    /// fight-target handler and HandleFormInfo look opponents up in it.
    /// </summary>
    public Dictionary<uint, TopArenaTargetData> TargetInfoDic
    {
        get { return m_TargetInfoDic; }
        set { m_TargetInfoDic = value; }
    }

    //排行榜信息

    private FightType byFightType = FightType.one;
    /// <summary>
    /// Set from the last target reply and exposed as a byte through CUpgradeFight.
    /// </summary>
    private UpgradeFight byUpgradeFight = UpgradeFight.NoPromotion;
    private NGTopArenaAckRank m_TopArenaRank = null;
    public NGTopArenaAckRank TopArenaRankData
    {
        get { return m_TopArenaRank; }
        set { m_TopArenaRank = value; }
    }

    /// <summary>
    /// The rank page that listeners read: the rank reply fills the page fields and arenaRankList,
    /// and each row's showInfo is patched later by user id.
    /// </summary>
    public class ClientTopArenaRankInfo
    {
        public uint dwCurrentPage = 0;  //当前页
        public uint dwMaxPage = 0;      //最大页
        public byte byZoneId = 0;       //区域ID
        public List<CTopArenaRankData> arenaRankList = new List<CTopArenaRankData>();//排行信息
    }
    /// <summary>
    /// One rank row: vecRankInfo is the entry from the rank reply, and showInfo stays at its
    /// default until the follow-up show-info reply is merged.
    /// </summary>
    public class CTopArenaRankData
    {
        public TopArenaTargetInfo vecRankInfo = new TopArenaTargetInfo();//用户的部分排行信息
        public RoleShowInfo showInfo = new RoleShowInfo();
    }
    
    private ClientTopArenaRankInfo m_TopArenaRankInfo = null;
    public ClientTopArenaRankInfo CTopArenaRankInfo
    {
        get { return m_TopArenaRankInfo; }
        set { m_TopArenaRankInfo = value; }
    }

    //战报日志

    private NGTopArenaAckFightLog m_TopArenaFightLog = null;
    /// <summary>
    /// Raw fight-log reply, kept so that a report replay can find its entry by dwIndex.
    /// </summary>
    public NGTopArenaAckFightLog TopArenaFightLog
    {
        get { return m_TopArenaFightLog; }
        set { m_TopArenaFightLog = value; }
    }

    /// <summary>
    /// Built by the fight-log handler in reply order. Its showInfo values come from the follow-up
    /// request, so the list is only complete once MSG_TA_REPORT_ACK has been notified.
    /// </summary>
    private List<FightLogData> m_FightLogData = null;
    public List<FightLogData> FightLogDataList
    {
        get { return m_FightLogData; }
        set { m_FightLogData = value; }
    }

    /// <summary>
    /// Slogan text held between SendReqTopArenaSaveSelfNotify and the save reply, which copies it
    /// into the self info only when the server reports no error.
    /// </summary>
    private static string m_SelfNotify = string.Empty;

    //阵容和颜色

    private NGAckRoleFormsInfo m_TopArenaForms = null;
    /// <summary>
    /// Set only by the MSG_TA_INFO_REQ session block of HandleFormInfo, with zero fashion ids
    /// already replaced by the hero's tid.
    /// </summary>
    public NGAckRoleFormsInfo TopArenaForms
    {
        get { return m_TopArenaForms; }
        set { m_TopArenaForms = value; }
    }

    /// <summary>
    /// UpgradeFight of the last target reply as its wire byte (1 or 2); it reads NoPromotion before
    /// any target reply.
    /// </summary>
    public byte CUpgradeFight
    {
        get { return (byte)byUpgradeFight; }
    }

    /// <summary>
    /// Opponent of the last started fight, taken from TargetInfoDic by the fight-target handler;
    /// the self-info and fight-report handlers reset it to null.
    /// </summary>
    private TopArenaTargetData m_currentPlayerData = null;
    public TopArenaTargetData CurrentPlayerData
    {
        get { return m_currentPlayerData; }
    }

    /// <summary>
    /// Result of the last started fight: 0 before any fight, 1 when the fight-target reply reports
    /// a win, and 2 otherwise.
    /// </summary>
    static public uint TopArenaISWin
    {
        get { return isWin; }
        set { isWin = value; }
    }

    /// <summary>
    /// Opponent user id from the last fight-target reply, used as the TargetInfoDic key.
    /// </summary>
    uint currentPlayerUid = 0;

    /// <summary>
    /// Twelve message ids returned by ListMSGInterests; HandleMSG has one case for each of them.
    /// </summary>
    private List<int> mListMSGInitersts = new List<int>()
    {
        MsgID.MSG_TA_INFO_ACK,
        MsgID.MSG_TA_INFO1_ACK,
        MsgID.MSG_TA_INFO2_ACK,
        MsgID.MSG_TA_INFO3_ACK,
        MsgID.MSG_TA_OK_ACK,
        MsgID.MSG_TA_OK3_ACK,
        MsgID.MSG_TA_REPORT_ACK,
        MsgID.MSG_TA_SAVE1_ACK,
        MsgID.MSG_TA_VIDEO_ACK,
        MsgID.MSG_ROLE_FROMS_INFO_ACK,
        MsgID.MSG_ROLE_SHOW_INFO_ACK,
        ((int)MsgID.MSG_TA_GET_HERO_COIN_ACK),
    };
    /// <summary>
    /// Copy of the teams last sent by SendReqArenaSaveTeamInfo. The save reply applies this list
    /// rather than its own body, so it must still hold what was sent.
    /// </summary>
    static private List<TopArenaType> m_saveArenaTram = new List<TopArenaType>();
    static private uint isWin = 0;
    /// <summary>
    /// Compared with dwIndex in the cached fight log when the report reply arrives.
    /// </summary>
    static private uint mdwIndex = 0;//将要进入战报的index
    /// <summary>
    /// The caller's last fight request object itself, not a copy. The fight-start reply reads its
    /// teams to cache hero lists locally and, in some cases, to save them as the team.
    /// </summary>
    static private NGTopArenaReqFightTarget m_target = new NGTopArenaReqFightTarget();
    /// <summary>
    /// 消息兴趣
    /// </summary>
    /// <returns></returns>
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }

    /// <summary>
    /// 消息处理
    /// </summary>
    /// <param name="notification"></param>
    public override void HandleMSG(INotification notification)
    {
        base.HandleMSG(notification);

        // Every case reads data.head, so the notification body must be a NetEventData.
        NetEventData data = notification.Body as NetEventData;

        switch (notification.ID)
        {
            case MsgID.MSG_TA_INFO_ACK:
                {
                    // Each case drops a reply with a non-zero error number without changing state
                    // or notifying. The fight-start case below is the only one that reacts to the
                    // error.
                    if (data.head.uMsgErrno != 0)
                    {
                        return;
                    }
                    HandleTopArenaSelfInfo(data);
                }
                break;
            case MsgID.MSG_TA_INFO1_ACK:
                {
                    if (data.head.uMsgErrno != 0)
                    {
                        return;
                    }
                    HandleTopArenaTeamInfo(data);
                }
                break;
            case MsgID.MSG_TA_INFO2_ACK:
                {
                    if (data.head.uMsgErrno != 0)
                    {
                        return;
                    }
                    HandleTopArenaSaveTeamInfo(data);
                }
                break;
            case MsgID.MSG_TA_INFO3_ACK:

                if (data.head.uMsgErrno != 0)
                {
                    return;
                }
                HandleTopArenaTarget(data);
                break;
            case MsgID.MSG_TA_OK_ACK:
                {
                    // A failed fight start closes the result and opponent windows, then
                    // re-requests self info so the arena state is rebuilt from the next self-info
                    // reply.
                    if (data.head.uMsgErrno != 0)
                    {
                        //有异常了
                        Game.GetUIManager().CloseWnd(TopArenaEndWnd.NAME, false);
                        Game.GetUIManager().CloseWnd(TopPVPRivalWnd.NAME, false);
                        SendReqTopArenaSelfInfo();
                        return;
                    }
                    HandleTopArenaFightTarget(data);
                }
                break;
            case MsgID.MSG_TA_OK3_ACK:
                {
                    if (data.head.uMsgErrno != 0)
                    {
                        return;
                    }
                    HandleTopArenaRank(data);
                }
                break;
            case MsgID.MSG_TA_REPORT_ACK:
                {
                    if (data.head.uMsgErrno != 0)
                    {
                        return;
                    }
                    HandleTopArenaFightLog(data);
                }
                break;
            case MsgID.MSG_TA_SAVE1_ACK:
                {
                    if (data.head.uMsgErrno != 0)
                    {
                        return;
                    }
                    HandleTopArenaSaveSelfNotify(data);
                }
                break;
            case MsgID.MSG_TA_VIDEO_ACK:
                {
                    if (data.head.uMsgErrno != 0)
                    {
                        return;
                    }
                    HandleTopArenaFightReport(data);
                }
                break;
            case MsgID.MSG_ROLE_FROMS_INFO_ACK:
                {
                    if (data.head.uMsgErrno != 0)
                    {
                        return;
                    }
                    HandleFormInfo(data);
                }
                break;
            case MsgID.MSG_ROLE_SHOW_INFO_ACK:
                {
                    if (data.head.uMsgErrno != 0)
                    {
                        return;
                    }
                    HandleShowInfo(data);
                }
                break;
            case ((int)MsgID.MSG_TA_GET_HERO_COIN_ACK):
                {
                    if (data.head.uMsgErrno != 0)
                    {
                        return;
                    }

                    // The collector is the one stored by SendReqTopArenaHeroCoin. The award count
                    // is zeroed locally after the gift effect and before listeners are notified,
                    // which needs the self info to be loaded.
                    var recy = Facade.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;

                    if (recy != null && itemCoinCollect1 != null)
                    {
                        recy.SetFlyGift(itemCoinCollect1);
                    }
    
                    m_TopArenaSelfInfo.dwPointCanAward = 0;
                    SendNotification((int)MsgID.MSG_TA_GET_HERO_COIN_ACK);
                }
                break;
        }
    }




    //自己信息
    private void HandleTopArenaSelfInfo(NetEventData data)
    {
        // After any self-info refresh, CurrentPlayerData stays null until the next fight start
        // sets it again.
        m_currentPlayerData = null;
        NGTopArenaAckSelfInfo temp = new NGTopArenaAckSelfInfo();
        // The reply bytes are copied into a fresh stream and rewound so the deserializer reads
        // from offset zero; every reply handler that parses a body uses this same pattern.
        MemoryStream ms = new MemoryStream();
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer ret = new ProtocolSerializer();
        temp = ret.Deserialize(ms, null, typeof(NGTopArenaAckSelfInfo)) as NGTopArenaAckSelfInfo;

        m_TopArenaSelfInfo = temp;
        byFightType = (FightType)temp.byFightType;
        SendNotification((int)MsgID.MSG_TA_INFO_ACK);
    }
    private void HandleTopArenaTeamInfo(NetEventData data)
    {
        NGTopArenaAckTeamInfo temp = new NGTopArenaAckTeamInfo();
        MemoryStream ms = new MemoryStream();
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer ret = new ProtocolSerializer();
        temp = ret.Deserialize(ms, null, typeof(NGTopArenaAckTeamInfo)) as NGTopArenaAckTeamInfo;

        // Upsert per fight type: an existing team with the same type is overwritten. For example,
        // a reply that lists types 1 and 3 leaves any stored type-2 team untouched.
        for (int i = 0; i < temp.vecTeamInfo.Count; i++)
        {
            if (m_TopArenateamInfoDic.ContainsKey((FightType)temp.vecTeamInfo[i].byFightType))
            {
                m_TopArenateamInfoDic[(FightType)temp.vecTeamInfo[i].byFightType] = temp.vecTeamInfo[i];
            }
            else
            {
                m_TopArenateamInfoDic.Add((FightType)temp.vecTeamInfo[i].byFightType, temp.vecTeamInfo[i]);
            }

        }
        SendNotification((int)MsgID.MSG_TA_INFO1_ACK);
    }

    /// <summary>
    /// The save reply's body is ignored. The teams come from m_saveArenaTram, so the result
    /// reflects the last list sent by SendReqArenaSaveTeamInfo.
    /// </summary>
    private void HandleTopArenaSaveTeamInfo(NetEventData data)
    {
        for (int i = 0; i < m_saveArenaTram.Count; i++)
        {
            if (m_TopArenateamInfoDic.ContainsKey((FightType)m_saveArenaTram[i].byFightType))
            {
                m_TopArenateamInfoDic[(FightType)m_saveArenaTram[i].byFightType] = m_saveArenaTram[i];
            }
            else
            {
                m_TopArenateamInfoDic.Add((FightType)m_saveArenaTram[i].byFightType, m_saveArenaTram[i]);
            }
            

            // For the fight type active in the self info, each saved form's heroes are copied onto
            // the self-info team with the same dwFormId. Saved forms with no matching self-info
            // team are not added.
            if (m_saveArenaTram[i].byFightType == m_TopArenaSelfInfo.byFightType)
            {
                for (int j = 0; j < m_saveArenaTram[i].vecTeams.Count; j++)
                {
                    for (int k = 0; k < m_TopArenaSelfInfo.vecTeams.Count; k++)
                    {
                        if (m_TopArenaSelfInfo.vecTeams[k].dwFormId == m_saveArenaTram[i].vecTeams[j].dwFormId)
                        {
                            m_TopArenaSelfInfo.vecTeams[k].vecTeamHero = m_saveArenaTram[i].vecTeams[j].vecTeamHero;
                        }
                    }
                }  
            }
        }
        SendNotification(((int)MsgID.MSG_TA_INFO2_ACK));
    }
    //对战目标
    private void HandleTopArenaTarget(NetEventData data)
    {
        NGTopArenaAckTarget temp = new NGTopArenaAckTarget();
        MemoryStream ms = new MemoryStream();
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer ret = new ProtocolSerializer();
        temp = ret.Deserialize(ms, null, typeof(NGTopArenaAckTarget)) as NGTopArenaAckTarget;
        // A new dictionary for each reply drops opponents from the previous list. Dictionary.Add
        // throws if a reply lists the same dwUserId twice.
        m_TargetInfoDic = new Dictionary<uint, TopArenaTargetData>();

        List<RoleFormReqForms> vecRoleFormReqForms = new List<RoleFormReqForms>();

		byUpgradeFight = (UpgradeFight)temp.byUpgradeFight;

        for (int i = 0; i < temp.vecTargetList.Count; i++)
        {
            TopArenaTargetData data1 = new TopArenaTargetData();
            data1.targetInfo = temp.vecTargetList[i];

			RoleFormReqForms roleForm = new RoleFormReqForms();
			roleForm.dwUserId = temp.vecTargetList[i].dwUserId;
            data1.targetInfo = temp.vecTargetList[i];
			// Form ids are requested by fight type: one asks for FormType4 to FormType8, three for
			// FormType9 to FormType11, and six for FormType12 to FormType14. Any other byte leaves
			// the form list empty, but the user is still requested.
			switch (temp.byFightType)
            {
				case (byte)(FightType.one):
					roleForm.vecForms.Add((uint)RoleFormValue.FormType4);
					roleForm.vecForms.Add((uint)RoleFormValue.FormType5);
					roleForm.vecForms.Add((uint)RoleFormValue.FormType6);
					roleForm.vecForms.Add((uint)RoleFormValue.FormType7);
					roleForm.vecForms.Add((uint)RoleFormValue.FormType8);
					break;
				case (byte)FightType.three:
					roleForm.vecForms.Add((uint)RoleFormValue.FormType9);
					roleForm.vecForms.Add((uint)RoleFormValue.FormType10);
					roleForm.vecForms.Add((uint)RoleFormValue.FormType11);
					break;
				case (byte)FightType.six:
					roleForm.vecForms.Add((uint)RoleFormValue.FormType12);
					roleForm.vecForms.Add((uint)RoleFormValue.FormType13);
					roleForm.vecForms.Add((uint)RoleFormValue.FormType14);
					break;
            }

			vecRoleFormReqForms.Add(roleForm);
            m_TargetInfoDic.Add(temp.vecTargetList[i].dwUserId, data1);
        }
        // A normal fight needs only show info, tagged with MSG_TA_INFO1_ACK as the session id. A
        // promotion fight requests full forms tagged MSG_TA_INFO3_REQ, and that reply opens the
        // embattle window. No notification is raised by this handler itself.
        if (temp.byUpgradeFight == (byte)UpgradeFight.NoPromotion)
        {
            SendReqFormsInfoList(MsgID.MSG_TA_INFO1_ACK, vecRoleFormReqForms, 1);
        }
        else
        {
            SendReqFormsInfoList(MsgID.MSG_TA_INFO3_REQ, vecRoleFormReqForms);
        }
        
    }
    //请求开始战斗
    private void HandleTopArenaFightTarget(NetEventData data)
    {
		// Hero lists are written to PlayerPrefs from the request kept in m_target before the reply
		// is parsed. For user 1001 and form 9 the key is "10019" and the value is
		// "id1,id2,id3,id4,id5,id6", while "10019Skill" holds byGiftId.
		PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        for (int i = 0; i < m_target.stFightInfo.vecTeams.Count; i++)
        {
            object[] args = new object[]
            {
                m_target.stFightInfo.vecTeams[i].vecTeamHero.id1,
                m_target.stFightInfo.vecTeams[i].vecTeamHero.id2,
                m_target.stFightInfo.vecTeams[i].vecTeamHero.id3,
                m_target.stFightInfo.vecTeams[i].vecTeamHero.id4,
                m_target.stFightInfo.vecTeams[i].vecTeamHero.id5,
                m_target.stFightInfo.vecTeams[i].vecTeamHero.id6
            };

            string herolist = string.Format("{0},{1},{2},{3},{4},{5}",args);
            string newKey = string.Format("{0}{1}", (playerProxy).playerBaseInfo.userID, ((int)m_target.stFightInfo.vecTeams[i].dwFormId).ToString());
            PlayerPrefs.SetString(newKey, herolist);
            PlayerPrefs.SetString(string.Format("{0}Skill", newKey), m_target.stFightInfo.vecTeams[i].byGiftId.ToString());
            
        }


        List<TopArenaType> vecTeamInfo = new List<TopArenaType>();
        TopArenaType type = new TopArenaType();
        type.byFightType = m_TopArenaSelfInfo.byFightType;
        // hasOtherTeam becomes true when any self-info team holds a hero id that is neither 0 nor
        // the main role. Only when none does are the submitted teams sent as this fight type's
        // team, and that save request leads to the save reply path.
        bool hasOtherTeam = false;

        for (int i = 0; i < m_TopArenaSelfInfo.vecTeams.Count; i++)
        {
            List<ulong> list = new List<ulong>();
            list.Add(m_TopArenaSelfInfo.vecTeams[i].vecTeamHero.id1);
            list.Add(m_TopArenaSelfInfo.vecTeams[i].vecTeamHero.id2);
            list.Add(m_TopArenaSelfInfo.vecTeams[i].vecTeamHero.id3);
            list.Add(m_TopArenaSelfInfo.vecTeams[i].vecTeamHero.id4);
            list.Add(m_TopArenaSelfInfo.vecTeams[i].vecTeamHero.id5);
            list.Add(m_TopArenaSelfInfo.vecTeams[i].vecTeamHero.id6);
            for (int j = 0; j < list.Count; j++)
            {
                if (0 != list[j] && list[j] != playerProxy.playerBaseInfo.mainRoleID)
                {
                    hasOtherTeam = true;
                }
            }
        }

        if (!hasOtherTeam)
        {

            for (int k = 0; k < m_target.stFightInfo.vecTeams.Count; k++)
            {
                TopArenaOneTeam teams = new TopArenaOneTeam();
                teams.dwFormId = m_target.stFightInfo.vecTeams[k].dwFormId;
                teams.vecTeamHero = new NGReqSaveCamp();
                teams.vecTeamHero.id1 = m_target.stFightInfo.vecTeams[k].vecTeamHero.id1;
                teams.vecTeamHero.id2 = m_target.stFightInfo.vecTeams[k].vecTeamHero.id2;
                teams.vecTeamHero.id3 = m_target.stFightInfo.vecTeams[k].vecTeamHero.id3;
                teams.vecTeamHero.id4 = m_target.stFightInfo.vecTeams[k].vecTeamHero.id4;
                teams.vecTeamHero.id5 = m_target.stFightInfo.vecTeams[k].vecTeamHero.id5;
                teams.vecTeamHero.id6 = m_target.stFightInfo.vecTeams[k].vecTeamHero.id6;
                type.vecTeams.Add(teams);
            }
            vecTeamInfo.Add(type);
            SendReqArenaSaveTeamInfo(vecTeamInfo);
        }




        NGTopArenaAckFightTarget temp = new NGTopArenaAckFightTarget();
        MemoryStream ms = new MemoryStream();
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer ret = new ProtocolSerializer();
        temp = ret.Deserialize(ms, null, typeof(NGTopArenaAckFightTarget)) as NGTopArenaAckFightTarget;


        // The reply names the opponent and the result; isWin stores it as 1 for a win and 2 for
        // anything else.
        currentPlayerUid = temp.dwTargetUserId;
        m_currentPlayerData = null;

        if (temp.bWin)
        {
            isWin = 1;
        }
        else
        {
            isWin = 2;
        }
    
        // Looks the opponent up in the list from the last target reply. TargetInfoDic must be
        // non-null here, and an unknown id leaves CurrentPlayerData null.
        if (m_TargetInfoDic.ContainsKey(currentPlayerUid) && m_TargetInfoDic[currentPlayerUid]!= null)
        {
            m_currentPlayerData = m_TargetInfoDic[currentPlayerUid];
        }

       
		// Marks the battle as a peak arena fight before entering PvP with the report string. The
		// flag passed here is true, whereas a replay passes whether byBeAttack equals 1.
		PVEProxy pveProxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        pveProxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_TOPARENA;

        BattleScene battleScene = Game.GetScenesManager().GetBattleScene();
        battleScene.EnterPVP(temp.strReport,true);
    }
    //排行榜数据
    private void HandleTopArenaRank(NetEventData data)
    {
        NGTopArenaAckRank temp = new NGTopArenaAckRank();
        MemoryStream ms = new MemoryStream();
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer ret = new ProtocolSerializer();
        temp = ret.Deserialize(ms, null, typeof(NGTopArenaAckRank)) as NGTopArenaAckRank;

        // The rank info is rebuilt for each reply, so rows from an earlier page are dropped.
        m_TopArenaRankInfo = new ClientTopArenaRankInfo();
        m_TopArenaRankInfo.byZoneId = temp.byZoneId;
        m_TopArenaRankInfo.dwCurrentPage = temp.dwCurrentPage;
        m_TopArenaRankInfo.dwMaxPage = temp.dwMaxPage;


        List<uint> rankIdList = new List<uint>();
        List<RoleFormReqForms> vecRoleFormReqForms = new List<RoleFormReqForms>();

        for (int i = 0; i < temp.vecRankInfo.Count; i++)
        {
			RoleFormReqForms roleForm = new RoleFormReqForms();
			roleForm.dwUserId = temp.vecRankInfo[i].dwUserId;

            CTopArenaRankData rankData = new CTopArenaRankData();
            rankData.vecRankInfo = temp.vecRankInfo[i];
            m_TopArenaRankInfo.arenaRankList.Add(rankData);

            rankIdList.Add(temp.vecRankInfo[i].dwUserId);
            vecRoleFormReqForms.Add(roleForm);
        }
        // Requests show info only for every ranked user, tagged MSG_TA_INFO2_REQ. HandleFormInfo
        // then fills each row's showInfo and notifies MSG_TA_OK3_ACK, so this handler itself does
        // not announce the page.
        SendReqFormsInfoList(MsgID.MSG_TA_INFO2_REQ, vecRoleFormReqForms, 1);
        m_TopArenaRank = temp;
    }
    //最新战报数据
    private void HandleTopArenaFightLog(NetEventData data)
    {
        NGTopArenaAckFightLog temp = new NGTopArenaAckFightLog();
        MemoryStream ms = new MemoryStream();
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer ret = new ProtocolSerializer();
        temp = ret.Deserialize(ms, null, typeof(NGTopArenaAckFightLog)) as NGTopArenaAckFightLog;

        // Stored raw so that HandleTopArenaFightReport can find an entry by dwIndex.
        m_TopArenaFightLog = temp;

        List<uint> rankIdList = new List<uint>();
        m_FightLogData = new List<FightLogData>();

        List<RoleFormReqForms> vecRoleFormReqForms = new List<RoleFormReqForms>();
        for (int i = 0; i < temp.vecFightLog.Count; i++)
        {
			RoleFormReqForms roleForm = new RoleFormReqForms();
			roleForm.dwUserId = temp.vecFightLog[i].strUserId;

            FightLogData data1 = new FightLogData();
            data1.fightLog = temp.vecFightLog[i];
            rankIdList.Add(temp.vecFightLog[i].strUserId);
            vecRoleFormReqForms.Add(roleForm);
            m_FightLogData.Add(data1);

        }
        // Show-info request tagged MSG_TA_INFO_ACK. Its reply fills showInfo for each log entry by
        // strUserId, and only then is MSG_TA_REPORT_ACK notified.
        SendReqFormsInfoList(MsgID.MSG_TA_INFO_ACK, vecRoleFormReqForms, 1);
    }
    //保存个人宣言
    private void HandleTopArenaSaveSelfNotify(NetEventData data)
    {
        // The reply carries no slogan, so the text cached by the send call is applied.
        m_TopArenaSelfInfo.strSelfNotify = m_SelfNotify;
        SendNotification((int)MsgID.MSG_TA_SAVE1_ACK);
    }
    //战报数据
    private void HandleTopArenaFightReport(NetEventData data)
    {
        m_currentPlayerData = null;

        NGTopArenaAckFightReport temp = new NGTopArenaAckFightReport();
        MemoryStream ms = new MemoryStream();
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer ret = new ProtocolSerializer();
        temp = ret.Deserialize(ms, null, typeof(NGTopArenaAckFightReport)) as NGTopArenaAckFightReport;


		PVEProxy pveProxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        pveProxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_TOPARENA;

        BattleScene battleScene = Game.GetScenesManager().GetBattleScene();

        // Finds the log entry whose dwIndex equals the index sent with the report request. The
        // report is entered once for each matching entry, and not at all if the cached log has no
        // such entry. byBeAttack == 1 is passed as EnterPVP's flag.
        for (int i = 0; i < m_TopArenaFightLog.vecFightLog.Count;i++)
        {
            if (m_TopArenaFightLog.vecFightLog[i].dwIndex == mdwIndex)
            {
                battleScene.EnterPVP(temp.strReort, m_TopArenaFightLog.vecFightLog[i].byBeAttack == 1);
            }
        }
    }
    //阵容
    private void HandleFormInfo(NetEventData data)
    {
        NGAckRoleFormsInfo temp = new NGAckRoleFormsInfo();
        MemoryStream ms = new MemoryStream();
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer ret = new ProtocolSerializer();
        temp = ret.Deserialize(ms, null, typeof(NGAckRoleFormsInfo)) as NGAckRoleFormsInfo;


        // Each block handles one session id from the request that triggered this reply. The blocks
        // are separate ifs, so a reply runs every block whose id equals its dwSessionId.
        if (temp.dwSessionId == MsgID.MSG_TA_INFO1_REQ)
        {
            for (int i = 0; i < temp.vecShowInfoWithForms.Count;i++)
            {
                if (m_TargetInfoDic.ContainsKey(temp.vecShowInfoWithForms[i].dwUserId))
                {

                    for (int j = 0; j < temp.vecShowInfoWithForms[i].vecFormDetial.Count; j++)
                    {
                        for (int k = 0; k < temp.vecShowInfoWithForms[i].vecFormDetial[j].heros.Count; k++)
                        {
                            // A hero with fashion id 0 falls back to its tid; for example, tid
                            // 2005 with fashion 0 is stored with fashion 2005.
                            if (temp.vecShowInfoWithForms[i].vecFormDetial[j].heros[k].dwFashionId == 0)
                            {
                                temp.vecShowInfoWithForms[i].vecFormDetial[j].heros[k].dwFashionId = temp.vecShowInfoWithForms[i].vecFormDetial[j].heros[k].tid;
                            }
                        }
                    }


                    // The List constructor copies the form list, so later edits to this entry's
                    // list do not change the reply object; the form objects inside are shared.
                    m_TargetInfoDic[temp.vecShowInfoWithForms[i].dwUserId].targetEmbattleList = new List<RoleFormInfoWithPowerStar>(temp.vecShowInfoWithForms[i].vecFormDetial);
                    m_TargetInfoDic[temp.vecShowInfoWithForms[i].dwUserId].showInfo = temp.vecShowInfoWithForms[i].showInfo;
                }
            }
            SendNotification((int)MsgID.MSG_TA_INFO1_REQ);
        }
        //初始阵容
        if (temp.dwSessionId == MsgID.MSG_TA_INFO_REQ)
        {
            for (int i = 0; i < temp.vecShowInfoWithForms.Count; i++)
            {
                for (int j = 0; j < temp.vecShowInfoWithForms[i].vecFormDetial.Count; j++)
                {
                    for (int k = 0; k < temp.vecShowInfoWithForms[i].vecFormDetial[j].heros.Count; k++)
                    {
                        if (temp.vecShowInfoWithForms[i].vecFormDetial[j].heros[k].dwFashionId == 0)
                        {
                            temp.vecShowInfoWithForms[i].vecFormDetial[j].heros[k].dwFashionId = temp.vecShowInfoWithForms[i].vecFormDetial[j].heros[k].tid;
                        }
                    }
                }

            }
            m_TopArenaForms = temp;
            SendNotification((int)MsgID.MSG_TA_INFO_REQ);
        }
        // Reply to the normal-fight show-info request sent by HandleTopArenaTarget. Only showInfo
        // is merged, and then MSG_TA_INFO3_ACK is notified.
        if (temp.dwSessionId == MsgID.MSG_TA_INFO1_ACK)
        {
            for (int i = 0; i < temp.vecShowInfoWithForms.Count; i++)
            {
                if (m_TargetInfoDic.ContainsKey(temp.vecShowInfoWithForms[i].dwUserId))
                {
                    m_TargetInfoDic[temp.vecShowInfoWithForms[i].dwUserId].showInfo = temp.vecShowInfoWithForms[i].showInfo;
                }
            }
            SendNotification((int)MsgID.MSG_TA_INFO3_ACK);
        }
        //排行榜
        if (temp.dwSessionId == MsgID.MSG_TA_INFO2_REQ)
        {
            for (int i = 0; i < temp.vecShowInfoWithForms.Count; i++)
            {
                // Every rank row is checked against each returned user, so a user who appears in
                // several rows gets the same showInfo in each.
                for (int j = 0; j < m_TopArenaRankInfo.arenaRankList.Count; j++)
                {
                    if (m_TopArenaRankInfo.arenaRankList[j].vecRankInfo.dwUserId == temp.vecShowInfoWithForms[i].dwUserId)
                    {
                        m_TopArenaRankInfo.arenaRankList[j].showInfo = temp.vecShowInfoWithForms[i].showInfo;
                    }
                }
            }
            SendNotification((int)MsgID.MSG_TA_OK3_ACK);
        }
        //战报
        if (temp.dwSessionId == MsgID.MSG_TA_INFO_ACK)
        {
            for (int i = 0; i < temp.vecShowInfoWithForms.Count; i++)
            {
                // Every log entry is checked against each returned user, so several fights against
                // the same user all receive that user's showInfo.
                for (int j = 0; j < m_FightLogData.Count; j++)
                {
                    if (m_FightLogData[j].fightLog.strUserId == temp.vecShowInfoWithForms[i].dwUserId)
                    {
                        m_FightLogData[j].showInfo = temp.vecShowInfoWithForms[i].showInfo;
                    }
                }
            }
            SendNotification((int)MsgID.MSG_TA_REPORT_ACK);
        }
		//保存队伍
        if (temp.dwSessionId == MsgID.MSG_TA_INFO2_ACK)
        {
            for (int i = 0; i < temp.vecShowInfoWithForms.Count; i++)
            {
                if (m_TargetInfoDic.ContainsKey(temp.vecShowInfoWithForms[i].dwUserId))
                {
                    m_TargetInfoDic[temp.vecShowInfoWithForms[i].dwUserId].targetEmbattleList = new List<RoleFormInfoWithPowerStar>(temp.vecShowInfoWithForms[i].vecFormDetial);
                    m_TargetInfoDic[temp.vecShowInfoWithForms[i].dwUserId].showInfo = temp.vecShowInfoWithForms[i].showInfo;
                }
            }
            SendNotification((int)MsgID.MSG_TA_INFO2_ACK);
        }

		// Reply to the promotion form request. After merging, the embattle window opens for the
		// first returned user, so the reply must hold at least one entry or the index throws.
		if (temp.dwSessionId == MsgID.MSG_TA_INFO3_REQ)
        {
            for (int i = 0; i < temp.vecShowInfoWithForms.Count; i++)
            {
                if (m_TargetInfoDic.ContainsKey(temp.vecShowInfoWithForms[i].dwUserId))
                {
                    m_TargetInfoDic[temp.vecShowInfoWithForms[i].dwUserId].targetEmbattleList = new List<RoleFormInfoWithPowerStar>(temp.vecShowInfoWithForms[i].vecFormDetial);
                    m_TargetInfoDic[temp.vecShowInfoWithForms[i].dwUserId].showInfo = temp.vecShowInfoWithForms[i].showInfo;
                }
            }
            Game.GetUIManager().OpenWnd(TopArenaBattleEmbattleWnd.NAME, true, true, temp.vecShowInfoWithForms[0].dwUserId, EUILayer.MaxLayer);
        }

    }
    /// <summary>
    /// Show-info replies use sessionId MSG_TA_INFO_ACK for fight-log rows and MSG_TA_INFO_REQ for
    /// rank rows, matching on roleId. The fight log or rank info must already be built before the
    /// matching reply arrives.
    /// </summary>
    private void HandleShowInfo(NetEventData data)
    {
        NGAckRolesShowInfo temp = new NGAckRolesShowInfo();
        MemoryStream ms = new MemoryStream();
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer ret = new ProtocolSerializer();
        temp = ret.Deserialize(ms, null, typeof(NGAckRolesShowInfo)) as NGAckRolesShowInfo;
        if(temp.sessionId == MsgID.MSG_TA_INFO_ACK)
        {
            for (int i = 0; i < temp.roles.Count; i++)
            {
                for (int j = 0; j < m_FightLogData.Count; j++)
                {
                    if (m_FightLogData[j].fightLog.strUserId == temp.roles[i].roleId)
                    {
                        m_FightLogData[j].showInfo = temp.roles[i];
                    }
                }
            }
            SendNotification((int)MsgID.MSG_TA_REPORT_ACK);
        }
        if (temp.sessionId == MsgID.MSG_TA_INFO_REQ)
        {
            for (int i = 0; i < temp.roles.Count; i++)
            {
                for (int j = 0; j < m_TopArenaRankInfo.arenaRankList.Count; j++)
                {
                    if (m_TopArenaRankInfo.arenaRankList[j].vecRankInfo.dwUserId == temp.roles[i].roleId)
                    {
                        m_TopArenaRankInfo.arenaRankList[j].showInfo = temp.roles[i];
                    }
                }
            }
            SendNotification((int)MsgID.MSG_TA_OK3_ACK);
        }
    }
    //请求自己信息
    public static void SendReqTopArenaSelfInfo()
    {
        // Sends no body; the reply is handled by HandleTopArenaSelfInfo.
        Game.GetNetManager().SendProtocolToGS(null, MsgID.MSG_TA_INFO_REQ, ME.PT_ID_GATE);
    }
    //请求上阵队伍
    public static void SendReqTopArenaTeamInfo(List<byte> fightType)
    {
        // Each byte selects one fight type whose team is requested; the reply upserts
        // TopArenateamInfoDic.
        NGTopArenaReqTeamInfo teamInfo = new NGTopArenaReqTeamInfo();
        for (int i = 0; i < fightType.Count; i++)
        {
            teamInfo.vecFightType.Add(fightType[i]);
        }

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ret = new ProtocolSerializer();
        ret.Serialize(ms, teamInfo);

        Game.GetNetManager().SendProtocolToGS(ms, MsgID.MSG_TA_INFO1_REQ, ME.PT_ID_GATE);

        teamInfo = null;
        ms = null;
        ret = null;
    }
    //保存上阵队伍
    public static void SendReqArenaSaveTeamInfo(List<TopArenaType> vecTeamInfo)
    {
        // The list is copied so later changes to the caller's list do not alter what the save
        // reply applies; the TopArenaType objects inside are still shared.
        m_saveArenaTram = new List<TopArenaType>(vecTeamInfo);

        NGTopArenaReqSaveTeamInfo teamInfo = new NGTopArenaReqSaveTeamInfo();
        for (int i = 0; i < vecTeamInfo.Count; i++)
        {
            teamInfo.vecTeamInfo.Add(vecTeamInfo[i]);
        }

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ret = new ProtocolSerializer();
        ret.Serialize(ms,teamInfo);

        Game.GetNetManager().SendProtocolToGS(ms, MsgID.MSG_TA_INFO2_REQ, ME.PT_ID_GATE);

        teamInfo = null;
        ms = null;
        ret = null;
    }
    //晋级对手
    public static void SendReqTopArenaTarget(byte byUpgradeFight)
    {
        // byUpgradeFight takes UpgradeFight values. The reply rebuilds TargetInfoDic and, for a
        // promotion, opens the embattle window.
        NGTopArenaReqTarget target = new NGTopArenaReqTarget();
        target.byUpgradeFight = byUpgradeFight;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ret = new ProtocolSerializer();
        ret.Serialize(ms, target);

        Game.GetNetManager().SendProtocolToGS(ms, MsgID.MSG_TA_INFO3_REQ, ME.PT_ID_GATE);

        target = null;
        ms = null;
        ret = null;
    }
    //请求战斗
    public static void SendReqTopArenaFightTarget(NGTopArenaReqFightTarget target)
    {
        // The freshly created object is replaced at once: sendTarget and m_target both refer to
        // the caller's object. Editing that object before the reply arrives therefore changes what
        // the reply handler caches.
        NGTopArenaReqFightTarget sendTarget = new NGTopArenaReqFightTarget();
        sendTarget = target;
        m_target = target;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ret = new ProtocolSerializer();
        ret.Serialize(ms, sendTarget);

        Game.GetNetManager().SendProtocolToGS(ms, MsgID.MSG_TA_OK_REQ, ME.PT_ID_GATE);

        sendTarget = null;
        ms = null;
        ret = null;

    }
    //请求排行榜
    public static void SendReqTopArenaRank(uint dwCurrentPage,byte byZoneId)
    {
        // The rank reply's page and zone fields are copied into CTopArenaRankInfo.
        NGTopArenaReqRank rank = new NGTopArenaReqRank();
        rank.dwCurrentPage = dwCurrentPage;
        rank.byZoneId = byZoneId;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ret = new ProtocolSerializer();
        ret.Serialize(ms, rank);

        Game.GetNetManager().SendProtocolToGS(ms, MsgID.MSG_TA_OK3_REQ, ME.PT_ID_GATE);

        rank = null;
        ms = null;
        ret = null;

    }
    //战报日志
    public static void SendReqTopArenaFightLog()
    {
        // The reply is handled by HandleTopArenaFightLog. A log must be cached before any report
        // replay, because replays look up their entry in it.
        Game.GetNetManager().SendProtocolToGS(null, MsgID.MSG_TA_REPORT_REQ, ME.PT_ID_GATE);
    }
    //保存个人宣言
    public static void SendReqTopArenaSaveSelfNotify(string strSelfNotify)
    {
        // Cached before sending so the save reply can apply the text.
        m_SelfNotify = strSelfNotify;
        TopArenaReqSaveSelfNotify notify = new TopArenaReqSaveSelfNotify();
        notify.strSelfNotify = strSelfNotify;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ret = new ProtocolSerializer();
        ret.Serialize(ms, notify);

        Game.GetNetManager().SendProtocolToGS(ms, MsgID.MSG_TA_SAVE1_REQ, ME.PT_ID_GATE);

        notify = null;
        ms = null;
        ret = null;
    }
    //请求战报
    public static void SendReqTopArenaFightReport(uint dwIndex)
    {
        NGTopArenaReqFightReport report = new NGTopArenaReqFightReport();

        // Stored so the report reply can find the matching log entry. A second request sent before
        // the first reply arrives overwrites it.
        mdwIndex = dwIndex;

        report.dwIndex = dwIndex;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ret = new ProtocolSerializer();
        ret.Serialize(ms, report);

        Game.GetNetManager().SendProtocolToGS(ms, MsgID.MSG_TA_VIDEO_REQ, ME.PT_ID_GATE);

        report = null;
        ms = null;
        ret = null;
    }

    #region 阵容和颜色
    /// <summary>
    /// byShowInfoOnly 1 asks for show info only, as the rank, fight-log and normal-target flows do;
    /// the promotion flow uses the default 0. dwSessionId is the value HandleFormInfo and
    /// HandleShowInfo match on to route the reply.
    /// </summary>
    public static void SendReqFormsInfoList(uint dwSessionId,List<RoleFormReqForms> forms,byte byShowInfoOnly = 0)
    {
        NGReqRoleFormsInfo roleFormInfo = new NGReqRoleFormsInfo();
		roleFormInfo.dwSessionId = dwSessionId;
		roleFormInfo.byShowInfoOnly = byShowInfoOnly;
        for (int i = 0; i < forms.Count;i++)
        {
			roleFormInfo.vecUserId.Add(forms[i]);
        }

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ret = new ProtocolSerializer();
        ret.Serialize(ms, roleFormInfo);

		Game.GetNetManager().SendProtocolToGS(ms, MsgID.MSG_ROLE_FROMS_INFO_REQ, ME.PT_ID_GATE);

        roleFormInfo = null;
        ms = null;
        ret = null;
    }
    #endregion

    /// <summary>
    /// Keeps the collector for the reply, which plays the gift effect and zeroes dwPointCanAward.
    /// </summary>
    public static void SendReqTopArenaHeroCoin(ErrorCodeWnd.ItemCoinCollect itemCoinCollect)
    {
        itemCoinCollect1 = itemCoinCollect;
        Game.GetNetManager().SendProtocolToGS(null, MsgID.MSG_TA_GET_HERO_COIN_REQ, ME.PT_ID_GATE);
    }
	// 判断是否可以隐藏部队人数
	public static bool TopArenaTroopsHide(int type,int rank,int troop)
	{
		bool back = false;
		PeakArenaMatch peakMatch = new PeakArenaMatch();
		// Scans match rows whose Divisiontype equals that of the peak arena row for type. It keeps
		// the latest match and stops at the first one with Rank >= rank. For example, with
		// matching ranks 10, 50 and 100 in enumeration order, rank 30 stops at 50 and rank 200
		// ends on 100.
		foreach (KeyValuePair<int,PeakArenaMatch> pArenaMatch in DBStore.instance.PeakArenaMatchDic())
		{
			if (pArenaMatch.Value.Divisiontype == DBStore.instance.getPeakArena(type).Divisiontype)
			{
				peakMatch = pArenaMatch.Value;

				if (pArenaMatch.Value.Rank >= rank)
				{
					break;
				}
			}
		}
		// Hide[1] is the limit for the one fight type and Hide[0] for the others, so Hide needs
		// two entries when the static self info's type is one. A troop count above the limit
		// returns true.
		if (peakMatch.Hide.Count > 0)
		{
			if (m_TopArenaSelfInfo.byFightType == (byte)FightType.one)
			{
				if (troop > peakMatch.Hide[1])
				{
					back = true;
				}
			}
			else
			{
				if (troop > peakMatch.Hide[0])
				{
					back = true;
				}
			}
		}
		return back;
	}
}
