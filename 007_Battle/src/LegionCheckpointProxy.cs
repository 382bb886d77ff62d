/*
 * Client network proxy for a guild dungeon (spots with stars, a boss fight, a damage ranking), a
 * roulette draw and a returning-player gift activity. Each feature pairs a public Send method,
 * which serializes a request and sends it to the game server, with a private handler that
 * HandleMSG picks by notification ID when the reply arrives. On success a handler deserializes the
 * body, caches the result in fields that UI code reads, then raises a notification so views
 * refresh. Some flows span two replies: the damage ranking fetches role forms first and notifies
 * only after both arrive, and a gift claim edits lists built by the earlier gift query, so that
 * query must be answered first.
 */
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using SanGuo.Protocol;
using SanGuo.DB;
using OneBuf.Meta;
using OneBuf;

public class LegionCheckpointProxy : NetProxy
{
	public static string NAME = "LegionCheckpointProxy";
	/// <summary>Message type of these requests: 4, the game-server kind the other proxies send with.</summary>
	static class HeroProperty
	{
		public const ushort PROP_ROLE_ID = 4;
	}

	public LegionCheckpointProxy()
		: base(NAME)
	{
	}
	public static bool mShowGangSignRedDot = false;
	/// <summary>
	/// Error number of the last GCACK_GET_COMM_PVEBATTLEGROUND or GCACK_FIGHT_BOSS reply. HandleMSG
	/// writes it before forwarding the reply, so a listener can read it while handling the
	/// notification; it is static and is shared by every instance.
	/// </summary>
	public static uint fightErrorCode = 0u;
	public static Vector3 nowMove = new Vector3(1572f, 0f, 0f);

	/// <summary>
	/// 是否已经接收到了数据
	/// </summary>
	public bool isRecvData = false;
	/// <summary>
	/// 副本选中的那个城；
	/// </summary>
	public uint mNowChooseCity = 0;
	
	//1-->副本  2-->试炼（boss战）  3-->点赞
	public int NowChooseType = 1;
	/// <summary>
	/// Holds no value of its own here; it keeps whatever id the UI sets alongside NowChooseType.
	/// </summary>
	public int NowChoosId = 0;

	/// <summary>
	/// 通关城池
	/// </summary>
	private NGAckPvebossBaseInfo mNGAckPvebossBaseInfo;
	/// <summary>
	/// 关卡信息
	/// </summary>
	private List<TPVEBossSpot> mTPVEBossSpotList = new List<TPVEBossSpot>();
	/// <summary>
	/// 是否是Boss战
	/// </summary>
	public bool IsShowBossType;

	/// <summary>
	/// Items granted by the last successful spot-star claim. RetrunAckSaveSpotStars replaces the
	/// reference with the reply's list and does not copy it.
	/// </summary>
	public List<IdCount> mSaveGiftList = new List<IdCount>();
	/// <summary>
	/// 战斗记录
	/// </summary>
	public NGAckFigthSpotLog m_fightSpotLog;

	/// <summary>
	/// 伤害排名
	/// </summary>
	public NGAckDamangeRank m_DamageRank;
	/// <summary>
	/// 军团伤害排名 这是上面的 信息集合
	/// </summary>
	public List<GetStarRankInfo> m_DamageinfoList = new List<GetStarRankInfo>();
	/// <summary>
	/// 军团伤害排名 这是上面的 信息集合 伤害排名
	/// </summary>
	private Dictionary<uint, GetStarRankInfo> mDamageRankinfoDic = new Dictionary<uint, GetStarRankInfo>();
	/// <summary>
	/// Pairs a player's rank entry with that player's formation details. The entry comes from the
	/// rank reply, and roleform is filled later by the form-info reply.
	/// </summary>
	public class GetStarRankInfo
	{
		public TGetStarRank roleRank = new TGetStarRank();

		public ShowInfoWithFormsList roleform = new ShowInfoWithFormsList();
	}

	/// <summary>
	/// 上一个 军团副本  的战斗服务器  反馈信息
	/// </summary>
	public NGAckCommitCommPveBattle CommitCommPveBattleData;

	/// <summary>
	/// Last roulette base reply, kept whole; its prize slots are also indexed by slot id in
	/// mRouletteBaseList.
	/// </summary>
	public GSTAckRouletteBaseInfo mNGAckRouletteBaseInfo;
	/// <summary>
	/// 盘子记录
	/// </summary>
	public List<TGlobalRouletteLog> mRouletteLogList = new List<TGlobalRouletteLog>();
	/// <summary>
	/// 收集盘子的信息
	/// </summary>
	public Dictionary<uint, TRouletteBase> mRouletteBaseList = new Dictionary<uint, TRouletteBase>();

	/// <summary>
	/// Rewards of the last draw. It is emptied on any failed or missing reply, so an empty list
	/// also means "no result".
	/// </summary>
	public List<PIDCOUNT> mRouletteList = new List<PIDCOUNT>();

	/// <summary>
	/// Prize pool value from the latest pool notification, cast from the reply's unsigned field to
	/// int.
	/// </summary>
	public int mRouletteAwardPondValue;

	/// <summary>
	/// Mutable local copy of the returning-gift state. Its lists are rebuilt from config tables and
	/// then edited in place when claims succeed.
	/// </summary>
	public NGAckBackGift1 mNGAckBackGift;

	/// <summary>
	/// Callback kept from the last SendReqSaveSpotStars or SendReqOPBackAll call, whichever came
	/// last. RetrunAckOPBackAll passes it to RecyclingProxy so the reward animation plays.
	/// </summary>
	private ErrorCodeWnd.ItemCoinCollect itemCoinCollect;

	public class NGAckBackGift1
	{
		public System.UInt32 actlevel
		{
			get; set;
		}

		public System.UInt32 totalcharge
		{
			get; set;
		}

		public System.UInt32 endingtime
		{
			get; set;
		}

		public List<TBackGift> bglistlogin
		{
			get; set;
		}

		public List<TBackGift> bglistchrge
		{
			get; set;
		}
		
		public List<TBackGift> bglistgift
		{
			get; set;
		}
	}
	#region override

	/// <summary>
	/// Returns the list of notification IDs that HandleMSG branches on; a new branch needs its ID
	/// added to mListMSGInitersts too.
	/// </summary>
	public override IList<int> ListMSGInterests()
	{
		return mListMSGInitersts;
	}
	public override void HandleMSG(INotification notification)
	{
		// Body is cast with as, so data is null when the body isn't a NetEventData; most handlers
		// then do nothing.
		NetEventData data = notification.Body as NetEventData;
		if (notification.ID == ProtocolDef.GCACK_PVEBOSS_BASE_INFO)
		{
			RetrunAckPvebossBaseInfo(data);
		}
		else if (notification.ID == ProtocolDef.GCACK_OPEN_PVEBOSS)
		{
			RetrunAckOpenPveboss(data);
		}
		else if (notification.ID == ProtocolDef.GCACK_SAVE_SPOT_STARS)
		{
			RetrunAckSaveSpotStars(data);
		}
		else if (notification.ID == ProtocolDef.GCACK_FIGTH_SPOT_LOG)
		{
			RetrunAckFigthSpotLog(data);
		}
		else if (notification.ID == ProtocolDef.GCACK_DAMANGE_RANK)
		{
			RetrunAckDamangeRank(data);
		}
		else if (notification.ID == ProtocolDef.GCACK_GET_COMM_PVEBATTLEGROUND)
		{
			if (data != null)
			{
				fightErrorCode = data.head.uMsgErrno;
				// This reply is not parsed here. The raw data is re-sent under the same ID so the
				// listener can deserialize it and check fightErrorCode.
				SendNotification(ProtocolDef.GCACK_GET_COMM_PVEBATTLEGROUND, data);
			}
		}
		else if (notification.ID == ProtocolDef.GCACK_COMMIT_COMM_PVEBATTLE)
		{
			RetrunAckCommitCommPveBattle(data);
		}
		else if (notification.ID == ProtocolDef.GTACK_ROULETTE_BASE_INFO)
		{
			//接收活动基础信息
			RetrunAckRouletteBaseInfo(data);
		}
		else if (notification.ID == ProtocolDef.GTACK_ROULETTE_LOG)
		{
			//接收抽转盘的记录
			RetrunAckRouletteLog(data);
		}
		else if (notification.ID == ProtocolDef.GTACK_ROULETTE_TURN)
		{
			//请求转盘抽奖
			RetrunAckRoulette(data);
		}
		else if (notification.ID == ProtocolDef.GCACK_NOTIFY_ROULETTE_AWARD_POND)
		{
			//请求刷新奖池
			RefreshRouletteAwardPond(data);
		}
		else if (notification.ID == ProtocolDef.GCACK_FORM_INFO_REQ)
		{
			RetrunAckDamangeRankDetail(data);
		}
		else if (notification.ID == 61972)
		{
			// The reset reply is matched by a literal ID, not a ProtocolDef name;
			// RetrunAckResetLPVEBoss raises the same literal, and mListMSGInitersts must keep it.
			RetrunAckResetLPVEBoss(data);
		}
		else if (notification.ID == ProtocolDef.NGNOTIFY_PVEBOSS_RESET)
		{
			RetrunNtyLeagueLeaderResetPVEBOSS(data);
		}
		else if (notification.ID == ProtocolDef.NGNOTIFY_PVEBOSS_OPEN)
		{
			RetrunNtyLeagueLeaderOpenPVEBOSS(data);
		}
		else if (notification.ID == ProtocolDef.GCACK_FIGHT_BOSS)
		{
			if (data != null)
			{
				// The error code is stored before forwarding, whether or not the fight request
				// succeeded; RetrunAckFightBoss passes the raw data on in either case.
				fightErrorCode = data.head.uMsgErrno;
				RetrunAckFightBoss(data);
			}
		}
		else if (notification.ID == ProtocolDef.NGACK_BACK_GIFT)
		{
			RetrunAckBackGift(data);
		}
        else if (notification.ID == ProtocolDef.NGACK_OP_BACK_ALL)
        {
            RetrunAckOPBackAll(data);
        }
	}
	#endregion

	#region 接受消息
	/// <summary>
	/// Returns the cached reference, which is null until the first successful base-info reply.
	/// </summary>
	public NGAckPvebossBaseInfo GetNGAckPvebossBaseInfo()
    {
		return mNGAckPvebossBaseInfo;
    }

	/// <summary>
	/// The same list instance is reused: each base-info reply clears and refills it, so a caller
	/// holding it sees the new contents.
	/// </summary>
	public List<TPVEBossSpot> GetTPVEBossSpotList()
    {
		return mTPVEBossSpotList;
    }

	#region 军团副本基本信息拉取
	public void SendReqPvebossBaseInfo()
	{
		// No body is needed, so a null stream is sent; the reply arrives as
		// GCACK_PVEBOSS_BASE_INFO.
		Game.GetNetManager().SendProtocolToGS(null, ProtocolDef.GCREQ_PVEBOSS_BASE_INFO, HeroProperty.PROP_ROLE_ID);
	}
	private void RetrunAckPvebossBaseInfo(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{

				NGAckPvebossBaseInfo msg = new NGAckPvebossBaseInfo();
				MemoryStream ms = new MemoryStream();
				// The received bytes are copied into a fresh stream and rewound to position 0 so
				// the deserializer reads from the start; every handler here parses replies this
				// way.
				ms.Write(data.buf, 0, data.len);
				ms.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				msg = serializer.Deserialize(ms, null, typeof(NGAckPvebossBaseInfo)) as NGAckPvebossBaseInfo;

				mNGAckPvebossBaseInfo = msg;

				// Cleared before the config lookup, so when the difficulty level has no config
				// entry the list stays empty and the notification below still fires.
				mTPVEBossSpotList.Clear();

				//这是全部的数据关卡列表
				if (DBStore.instance.GuildDungeonDic().ContainsKey((int)mNGAckPvebossBaseInfo.pvebosslv))
				{
					// The spot list comes from local config for the difficulty level, not from the
					// server, so every configured spot appears and starts with 0 stars.
					List<int> spotlist = DBStore.instance.GuildDungeonDic()[(int)mNGAckPvebossBaseInfo.pvebosslv].Spot;
					for (int i = 0; i < spotlist.Count; i++)
					{
						TPVEBossSpot spinfo = new TPVEBossSpot();
						spinfo.spotid = (uint)spotlist[i];
						spinfo.stars = 0;
						mTPVEBossSpotList.Add(spinfo);
					}
					//是那个军团给我传来数据 1-7 七个副本

					//mNGAckPvebossBaseInfo.SpotList   向我传入数据 结束的  到哪一个关卡   Stars  表示的是 城墙
					for (int i = 0; i < mNGAckPvebossBaseInfo.SpotList.Count; i++)
					{
						for (int j = 0; j < mTPVEBossSpotList.Count; j++)
						{
							if (mNGAckPvebossBaseInfo.SpotList[i].spotid == mTPVEBossSpotList[j].spotid)
							{
								mTPVEBossSpotList[j].stars = mNGAckPvebossBaseInfo.SpotList[i].stars;
							}
						}
					}
				}
				else
				{
					Debug.LogWarning("军团副本难度等级异常：" + mNGAckPvebossBaseInfo.pvebosslv);
				}



				SendNotification(ProtocolDef.GCACK_PVEBOSS_BASE_INFO);
			}
			else
			{
                // On a failed reply the dungeon window is closed rather than shown with stale
                // data; a null body is handled the same way.
                Game.GetUIManager().CloseWnd(PlayerLegionCheckpointWnd.NAME, false);
			}
		}
		else
		{
            Game.GetUIManager().CloseWnd(PlayerLegionCheckpointWnd.NAME, false);
		}
	}
	#endregion

	#region 打开副本 战役/军团boss

	/// <summary>
	/// Asks the server to open the dungeon at the given difficulty level. A successful reply only
	/// raises GCACK_OPEN_PVEBOSS and carries no data that is kept.
	/// </summary>
	public void SendReqOpenPveboss(uint pvebosslv)
	{
		NGReqOpenPveboss msg = new NGReqOpenPveboss();
		msg.pvebosslv = pvebosslv;

		MemoryStream ms = new MemoryStream();
		ProtocolSerializer serializer = new ProtocolSerializer();
		serializer.Serialize(ms, msg);
		Game.GetNetManager().SendProtocolToGS(ms, ProtocolDef.GCREQ_OPEN_PVEBOSS, HeroProperty.PROP_ROLE_ID);
		ms = null;
		serializer = null;
		msg = null;
	}

	private void RetrunAckOpenPveboss(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{
				SendNotification(ProtocolDef.GCACK_OPEN_PVEBOSS);
			}
		}
	}
    #endregion
    #region 领取战役副本宝箱
    /// <summary>
    /// 领取战役副本宝箱
    /// </summary>
    /// <param name="spotid"></param>
    /// <param name="stars"></param>
    public void SendReqSaveSpotStars(uint spotid, uint stars, ErrorCodeWnd.ItemCoinCollect itemCoinCollect1)
	{
		itemCoinCollect = itemCoinCollect1;
		NGReqSaveSpotStars msg = new NGReqSaveSpotStars();
		msg.spotid = spotid;
		msg.stars = stars;
		
		MemoryStream ms = new MemoryStream();
		ProtocolSerializer serializer = new ProtocolSerializer();
		serializer.Serialize(ms, msg);
		Game.GetNetManager().SendProtocolToGS(ms, ProtocolDef.GCREQ_SAVE_SPOT_STARS, HeroProperty.PROP_ROLE_ID);
		ms = null;
		serializer = null;
		msg = null;
	}

	private void RetrunAckSaveSpotStars(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{

				NGAckSaveSpotStars msg = new NGAckSaveSpotStars();
				MemoryStream ms = new MemoryStream();
				ms.Write(data.buf, 0, data.len);
				ms.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				msg = serializer.Deserialize(ms, null, typeof(NGAckSaveSpotStars)) as NGAckSaveSpotStars;
				// Only the item list is kept; other fields of the reply are dropped.
				mSaveGiftList = msg.items;

				SendNotification(ProtocolDef.GCACK_SAVE_SPOT_STARS);
			}
		}
	}
	#endregion

	#region 拉取战报
	/// <summary>
	/// Static, so it can be called without fetching the proxy. The reply is handled by the
	/// registered instance and cached in m_fightSpotLog.
	/// </summary>
	public static void SendReqFigthSpotLog(uint pageindex)
	{
		NGReqFigthSpotLog msg = new NGReqFigthSpotLog();
		msg.pageindex = pageindex;

		MemoryStream ms = new MemoryStream();
		ProtocolSerializer serializer = new ProtocolSerializer();
		serializer.Serialize(ms, msg);
		Game.GetNetManager().SendProtocolToGS(ms, ProtocolDef.GCREQ_FIGTH_SPOT_LOG, HeroProperty.PROP_ROLE_ID);
		ms = null;
		serializer = null;
		msg = null;
	}

	private void RetrunAckFigthSpotLog(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{

				NGAckFigthSpotLog msg = new NGAckFigthSpotLog();
				MemoryStream ms = new MemoryStream();
				ms.Write(data.buf, 0, data.len);
				ms.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				msg = serializer.Deserialize(ms, null, typeof(NGAckFigthSpotLog)) as NGAckFigthSpotLog;

				m_fightSpotLog = msg;

				SendNotification(ProtocolDef.GCACK_FIGTH_SPOT_LOG);
			}
		}
	}
	#endregion

	#region 拉取军团伤害排行信息

	/// <summary>
	/// First step of the ranking flow. The rank reply triggers a form-info request, and the UI is
	/// notified only after that second reply arrives.
	/// </summary>
	public static void SendReqDamangeRank(uint pageindex)
	{
		NGReqDamangeRank msg = new NGReqDamangeRank();
		msg.pageindex = pageindex;

		MemoryStream ms = new MemoryStream();
		ProtocolSerializer serializer = new ProtocolSerializer();
		serializer.Serialize(ms, msg);
		Game.GetNetManager().SendProtocolToGS(ms, ProtocolDef.GCREQ_DAMANGE_RANK, HeroProperty.PROP_ROLE_ID);
		ms = null;
		serializer = null;
		msg = null;
	}

	/// <summary>
	/// Copies each form request into the message, so a null forms list would throw here. The
	/// session id travels with the request and is returned in the reply, which lets the detail
	/// handler recognise its own reply.
	/// </summary>
	private static void SendReqFormsInfoList(uint dwSessionId, List<RoleFormReqForms> forms, byte byShowInfoOnly = 0)
    {
		NGReqRoleFormsInfo msg = new NGReqRoleFormsInfo();
		msg.dwSessionId = dwSessionId;
		msg.byShowInfoOnly = byShowInfoOnly;

		for (int i = 0; i < forms.Count; ++i)
		{
			msg.vecUserId.Add(forms[i]);
		}

		MemoryStream ms = new MemoryStream();
		ProtocolSerializer serializer = new ProtocolSerializer();
		serializer.Serialize(ms, msg);
		Game.GetNetManager().SendProtocolToGS(ms, ProtocolDef.GCREQ_FORM_INFO_REQ, HeroProperty.PROP_ROLE_ID);
		msg = null;
		ms = null;
		serializer = null;
	}

	private void RetrunAckDamangeRank(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{
				NGAckDamangeRank msg = new NGAckDamangeRank();
				MemoryStream ms = new MemoryStream();
				ms.Write(data.buf, 0, data.len);
				ms.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				msg = serializer.Deserialize(ms, null, typeof(NGAckDamangeRank)) as NGAckDamangeRank;

				m_DamageRank = msg;

				// The dictionary is keyed by uid and rebuilt on each rank reply. If a uid appears
				// twice, the later entry replaces the earlier one.
				mDamageRankinfoDic.Clear();

				foreach(TDamageRank info in msg.getstarrank)
                {
					GetStarRankInfo roleRankinfo = new GetStarRankInfo();
					roleRankinfo.roleRank.rank = info.rank;
					roleRankinfo.roleRank.score = info.score;
					roleRankinfo.roleRank.uid = info.uid;

					mDamageRankinfoDic[info.uid] = roleRankinfo;
				}

				List<RoleFormReqForms> forms = new List<RoleFormReqForms>();


				for (int i = 0; i < msg.getstarrank.Count; i++)
				{

					RoleFormReqForms userid = new RoleFormReqForms();
					userid.dwUserId = msg.getstarrank[i].uid;

					// Entries with uid 0 stay in the dictionary but are not asked for forms, so
					// their roleform keeps its empty default.
					if (userid.dwUserId != 0)
					{
						forms.Add(userid);


					}
				}
				// This must be the same constant RetrunAckDamangeRankDetail checks; a form-info
				// reply carrying any other session id is ignored by this proxy.
				SendReqFormsInfoList(852230, forms, 1);
			}
		}
	}

	/// <summary>
	/// Second step of the ranking flow: it attaches each returned formation to the matching rank
	/// entry by role id. Roles not in the dictionary are skipped.
	/// </summary>
	private void RetrunAckDamangeRankDetail(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{
				NGAckRoleFormsInfo msg = new NGAckRoleFormsInfo();
				MemoryStream ms = new MemoryStream();
				ms.Write(data.buf, 0, data.len);
				ms.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				msg = serializer.Deserialize(ms, null, typeof(NGAckRoleFormsInfo)) as NGAckRoleFormsInfo;

				if (msg.dwSessionId == 852230)
				{

					foreach(ShowInfoWithFormsList info in msg.vecShowInfoWithForms)
                    {
						if (mDamageRankinfoDic.ContainsKey(info.showInfo.roleId))
						{
							for (int j = 0; j < info.vecFormDetial.Count; j++)
							{
								for (int k = 0; k < info.vecFormDetial[j].heros.Count; k++)
								{
									// A fashion id of 0 is replaced by the hero's tid, so later
									// code can read dwFashionId without a separate fallback.
									if (info.vecFormDetial[j].heros[k].dwFashionId == 0)
									{
										info.vecFormDetial[j].heros[k].dwFashionId = info.vecFormDetial[j].heros[k].tid;
									}
								}
							}
							mDamageRankinfoDic[info.showInfo.roleId].roleform = info;
						}
					}




					//排名；
					m_DamageinfoList.Clear();

					m_DamageinfoList = new List<GetStarRankInfo>(mDamageRankinfoDic.Values);



					// The notification for the rank reply ID is raised here, after the details
					// arrive, and not in RetrunAckDamangeRank.
					SendNotification(ProtocolDef.GCACK_DAMANGE_RANK);
				}
			}
		}
	}
	#endregion

	#region 获取关卡NPC信息

	/// <summary>
	/// The reply is forwarded raw by HandleMSG under GCACK_GET_COMM_PVEBATTLEGROUND rather than
	/// parsed by this proxy.
	/// </summary>
	public static void SendReqGetCommPveBattleGround(uint spotid)
	{
		NGReqGetCommPveBattleGround msg = new NGReqGetCommPveBattleGround();
		msg.spotid = spotid;

		MemoryStream ms = new MemoryStream();
		ProtocolSerializer serializer = new ProtocolSerializer();
		serializer.Serialize(ms, msg);
		Game.GetNetManager().SendProtocolToGS(ms, ProtocolDef.GCREQ_GET_COMM_PVEBATTLEGROUND, HeroProperty.PROP_ROLE_ID);
		ms = null;
		serializer = null;
		msg = null;
	}

	private void RetrunAckGetCommPveBattleGround(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{
					NGAckGetCommPveBattleGround msg = new NGAckGetCommPveBattleGround();
				MemoryStream ms = new MemoryStream();
				ms.Write(data.buf, 0, data.len);
				ms.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				msg = serializer.Deserialize(ms, null, typeof(NGAckGetCommPveBattleGround)) as NGAckGetCommPveBattleGround;
				SendNotification(ProtocolDef.GCACK_GET_COMM_PVEBATTLEGROUND);
			}
		}
	}
	#endregion

	#region 上报战斗
	public static void SendReqCommitCommPveBattle(uint spotid, byte[] buf)
	{
		NGReqCommitCommPveBattle msg = new NGReqCommitCommPveBattle();
		msg.spotid = spotid;
		// bufLen is buf.Length cast to ushort, so a buffer over 65535 bytes wraps the stored
		// length; a null buf throws here.
		msg.bufLen = (ushort)buf.Length;
		msg.buf = buf;
		MemoryStream ms = new MemoryStream();
		ProtocolSerializer serializer = new ProtocolSerializer();
		serializer.Serialize(ms, msg);
		Game.GetNetManager().SendProtocolToGS(ms, ProtocolDef.GCREQ_COMMIT_COMM_PVEBATTLE, HeroProperty.PROP_ROLE_ID);
		ms = null;
		serializer = null;
		msg = null;
	}

	private void RetrunAckCommitCommPveBattle(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{
				NGAckCommitCommPveBattle msg = new NGAckCommitCommPveBattle();
				MemoryStream ms = new MemoryStream();
				ms.Write(data.buf, 0, data.len);
				ms.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				msg = serializer.Deserialize(ms, null, typeof(NGAckCommitCommPveBattle)) as NGAckCommitCommPveBattle;


				// On success the result is only cached for later reads; the notification below is
				// raised when the error code isn't ERROR_OK.
				CommitCommPveBattleData = msg;
			}
			else
			{
				SendNotification(ProtocolDef.GCACK_COMMIT_COMM_PVEBATTLE);
			}
		}
	}

	#endregion
	#region 战斗军团Boss
	public static void SendReqFightPvebossBattleGround(uint bossid)
	{
	}

	private void RetrunAckFightPvebossBattleGround(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{
			}
		}
	}


    #endregion

    #region 军团Boss 战军团Boss
    public static void SendReqFightPvebossBattleCommit(uint bossid, byte[] buf)
	{
	}

	private void RetrunAckFightPvebossBattleCommit(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno != ProtocolDef.ERROR_OK)
			{
				SendNotification(ProtocolDef.GCACK_FIGHT_PVEBOSS_BATTLE_COMMIT);
			}
		}
	}
    #endregion

    #region
    /// <summary>
    /// The reply goes through HandleMSG, which stores its error code in fightErrorCode and then
    /// forwards it via RetrunAckFightBoss.
    /// </summary>
    public static void SendReqFightBoss(uint bossid)
    {
        NGReqFightBoss msg = new NGReqFightBoss();
        msg.bossid = bossid;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);
        Game.GetNetManager().SendProtocolToGS(ms, ProtocolDef.GCREQ_FIGHT_BOSS, HeroProperty.PROP_ROLE_ID);
        ms = null;
        serializer = null;
        msg = null;
    }

    private void RetrunAckFightBoss(NetEventData data)
    {
        if (data != null)
        {
            // Forwarded with the raw data whether or not the error code is ERROR_OK; listeners
            // parse it and check the code.
            SendNotification(ProtocolDef.GCACK_FIGHT_BOSS, data);
        }
    }
    #endregion
    #region 获取基础信息
    public void SendReqRouletteBaseInfo()
	{
		Game.GetNetManager().SendProtocolToGS(null, ProtocolDef.GTREQ_ROULETTE_BASE_INFO, HeroProperty.PROP_ROLE_ID);
	}

	private void RetrunAckRouletteBaseInfo(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{
				GSTAckRouletteBaseInfo msg = new GSTAckRouletteBaseInfo();
				MemoryStream ms = new MemoryStream();
				ms.Write(data.buf, 0, data.len);
				ms.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				msg = serializer.Deserialize(ms, null, typeof(GSTAckRouletteBaseInfo)) as GSTAckRouletteBaseInfo;

				mNGAckRouletteBaseInfo = msg;
				msg.prizelist.ForEach(x =>
				{
					// Prizes are stored by slot id, overwriting an earlier entry for the same
					// slot. The dictionary is never cleared, so slots missing from a newer reply
					// keep their old data.
					mRouletteBaseList[x.slotid]=x;
				});
				SendNotification(ProtocolDef.GTACK_ROULETTE_BASE_INFO);
			}
		}
	}
	#endregion
	#region 获取记录
	public void SendReqRouletteLog()
	{
		Game.GetNetManager().SendProtocolToGS(null, ProtocolDef.GTREQ_ROULETTE_LOG, HeroProperty.PROP_ROLE_ID);
	}

	private void RetrunAckRouletteLog(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{
				GSTAckRouletteLog msg = new GSTAckRouletteLog();
				MemoryStream ms = new MemoryStream();
				ms.Write(data.buf, 0, data.len);
				ms.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				msg = serializer.Deserialize(ms, null, typeof(GSTAckRouletteLog)) as GSTAckRouletteLog;

				// Cleared and refilled, so the list holds only the latest log and keeps its
				// instance.
				mRouletteLogList.Clear();

				msg.listinfo.ForEach(x =>
				{
					mRouletteLogList.Add(x);
				});
				SendNotification(ProtocolDef.GTACK_ROULETTE_LOG);
			}
		}
	}
	#endregion

	#region 转盘请求
	public void SendReqRoulette(byte ten)
	{
		GSTReqRoulette msg = new GSTReqRoulette();

		// The byte is copied into the message's type field unchanged; its values are decided by
		// the caller and the server.
		msg.type = ten;

		MemoryStream ms = new MemoryStream();
		ProtocolSerializer serializer = new ProtocolSerializer();
		serializer.Serialize(ms, msg);
		Game.GetNetManager().SendProtocolToGS(ms, ProtocolDef.GTREQ_ROULETTE_TURN, HeroProperty.PROP_ROLE_ID);
		ms = null;
		serializer = null;
		msg = null;
	}

	private void RetrunAckRoulette(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{
				GSTAckRoulette msg = new GSTAckRoulette();

				MemoryStream ms = new MemoryStream();
				ms.Write(data.buf, 0, data.len);
				ms.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				msg = serializer.Deserialize(ms, null, typeof(GSTAckRoulette)) as GSTAckRoulette;

				mRouletteList.Clear();
				// The previous list is emptied, then the field is pointed at the reply's own list
				// rather than filled.
				mRouletteList= msg.rewardList;
				SendNotification(ProtocolDef.GTACK_ROULETTE_TURN);
			}
			else
			{
				mRouletteList.Clear();

				//玩家元宝不足 刷新一下  按钮状态
				SendNotification(ProtocolDef.GTACK_ROULETTE_TURN);
			}
		}
		else
		{
			// A null body is handled like a failure: empty results and a notification, so the UI
			// still refreshes.
			mRouletteList.Clear();
			SendNotification(ProtocolDef.GTACK_ROULETTE_TURN);
		}
	}
	#endregion

	private void RefreshRouletteAwardPond(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{
				GSTNtyRoulettePrizePool msg = new GSTNtyRoulettePrizePool();
				MemoryStream ms = new MemoryStream();
				ms.Write(data.buf, 0, data.len);
				ms.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				msg = serializer.Deserialize(ms, null, typeof(GSTNtyRoulettePrizePool)) as GSTNtyRoulettePrizePool;

				mRouletteAwardPondValue =(int)msg.unPrizePool;
				SendNotification(ProtocolDef.GCACK_NOTIFY_ROULETTE_AWARD_POND);
			}
		}
	}

	/// <summary>
	/// 请求回归活动时间
	/// </summary>
	public uint mLessTimeOver()
    {
		uint timeover = 0;

		if (mNGAckBackGift != null)
		{
			if (mNGAckBackGift.endingtime >= Game.GetTimeManager().serverTime)
			{
				timeover = mNGAckBackGift.endingtime - (uint)Game.GetTimeManager().serverTime;

			}
			else
			{
				Debug.LogWarning("回归活动未开启");
			}
		}
		else
		{
			Debug.LogWarning("回归活动数据未反馈");
		}

		return timeover;
    }

	/// <summary>
	/// 主界面 是否显示小红点
	/// </summary>
	/// <returns></returns>
	public bool mCanGetSign()
    {
		if (mNGAckBackGift != null)
        {
			//有可领的
			for (int i = 0; i < mNGAckBackGift.bglistlogin.Count; i++)
			{
				if (mNGAckBackGift.bglistlogin[i].status == 1)
					return true;
			}

			for (int i = 0; i < mNGAckBackGift.bglistchrge.Count; i++)
			{
				if (mNGAckBackGift.bglistchrge[i].status == 1)
					return true;
			}
		}
        else
        {
			Debug.LogWarning("回归活动数据未反馈");			
		}

		
		return false;
    }

	/// <summary>
	/// 回归奖励活动查询
	/// </summary>
	public void SendReqBackGift()
	{
		Game.GetNetManager().SendProtocolToGS(null, ProtocolDef.NGREQ_BACK_GIFT, HeroProperty.PROP_ROLE_ID);
	}

	/// <summary>
	/// Rebuilds the login and charge lists from local config and then overlays the server's
	/// statuses. Only config rows for the player's level are kept, so statuses the server sends for
	/// other IDs are dropped.
	/// </summary>
	private void RetrunAckBackGift(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{

				NGAckBackGift msg = new NGAckBackGift();
				MemoryStream ms = new MemoryStream();
				ms.Write(data.buf, 0, data.len);
				ms.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				msg = serializer.Deserialize(ms, null, typeof(NGAckBackGift)) as NGAckBackGift;
				mNGAckBackGift = new NGAckBackGift1();
				mNGAckBackGift.actlevel = msg.actlevel;
				mNGAckBackGift.endingtime = msg.endingtime;
				mNGAckBackGift.totalcharge = msg.totalcharge;

				Debug.Log("actlevel = " + msg.actlevel);
				Debug.Log("endingtime = " + msg.endingtime);
				Debug.Log("totalcharge = " + msg.totalcharge);

				// 所有的 免费的 数据
				mNGAckBackGift.bglistlogin = new List<TBackGift>();
				List<BackLogin> setupListlogin = new List<BackLogin>(DBStore.instance.BackLoginDic().Values);
				for (int i = 0; i < setupListlogin.Count; i++)
				{
					// The level range is half-open: with Level [10,20], actlevel 10 through 19
					// match and 20 does not. Each matching row adds an entry with status 0.
					if (mNGAckBackGift.actlevel >= setupListlogin[i].Level[0] && mNGAckBackGift.actlevel < setupListlogin[i].Level[1])
					{
						TBackGift data1 = new TBackGift();
						// Login entries are identified by the config Turn value, and the server's
						// login statuses are matched on that value.
						data1.ID = (uint)setupListlogin[i].Turn;
						data1.status = 0;
						mNGAckBackGift.bglistlogin.Add(data1);
					}
				}


				//我发送以前的回来后  
				for (int i = 0; i < msg.bglistlogin.Count; i++)
				{
					for (int j = 0; j < mNGAckBackGift.bglistlogin.Count; j++)
					{
						if (msg.bglistlogin[i].ID == mNGAckBackGift.bglistlogin[j].ID)
						{
							mNGAckBackGift.bglistlogin[j].status = msg.bglistlogin[i].status;
						}
					}
				}


				// 所有的 充值  的数据
				mNGAckBackGift.bglistchrge = new List<TBackGift>();
				List<BackPay> setupListchrge = new List<BackPay>(DBStore.instance.BackPayDic().Values);
				for (int i = 0; i < setupListchrge.Count; i++)
				{
					//判断等级
					if (mNGAckBackGift.actlevel >= setupListchrge[i].Level[0] && mNGAckBackGift.actlevel < setupListchrge[i].Level[1])
					{
						TBackGift data1 = new TBackGift();
						// Charge entries are identified by the config Cost value, so the server's
						// charge IDs must use the same numbers.
						data1.ID = (uint)setupListchrge[i].Cost;
						data1.status = 0;
						mNGAckBackGift.bglistchrge.Add(data1);
					}
				}

				//我发送以前的回来后
				for (int i = 0; i < msg.bglistchrge.Count; i++)
				{
					for (int j = 0; j < mNGAckBackGift.bglistchrge.Count; j++)
					{
						if (msg.bglistchrge[i].ID == mNGAckBackGift.bglistchrge[j].ID)
						{
							mNGAckBackGift.bglistchrge[j].status = msg.bglistchrge[i].status;
						}
					}
				}

				// The gift list is taken straight from the reply, not built from config;
				// RetrunAckOPBackAll appends to this same list.
				mNGAckBackGift.bglistgift = msg.bglistgift;

				SendNotification(ProtocolDef.NGACK_BACK_GIFT);
			}
		}
	}


	//0new邮箱	1领取  type是1  和2  npram是回归等级奖励  或者目标等级奖励
	public void SendReqOPBackAll(uint type,uint npram, ErrorCodeWnd.ItemCoinCollect itemCoinCollect1)
	{
		itemCoinCollect = itemCoinCollect1;
		NGReqOPBackAll msg = new NGReqOPBackAll();
		msg.type = type;
		msg.npram = npram;

		MemoryStream ms = new MemoryStream();
		ProtocolSerializer serializer = new ProtocolSerializer();
		serializer.Serialize(ms, msg);
		Game.GetNetManager().SendProtocolToGS(ms, ProtocolDef.NGREQ_OP_BACK_ALL, HeroProperty.PROP_ROLE_ID);
		ms = null;
		serializer = null;
		msg = null;
	}

    private void RetrunAckOPBackAll(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
            {
                NGAckOPBackAll msg = new NGAckOPBackAll();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer serializer = new ProtocolSerializer();
                msg = serializer.Deserialize(ms, null, typeof(NGAckOPBackAll)) as NGAckOPBackAll;

				//1领取等级 2 补发邮件  3充值奖励

				if (msg.type == 1)
                {
					//修改状态为 已领取
					mNGAckBackGift.bglistlogin.Find(x => x.ID == msg.npram).status = 2;
				}
				else if(msg.type == 2)
                {
					// Type 2 adds a new entry already marked 2 instead of changing an existing
					// one.
					TBackGift info = new TBackGift();
					info.ID = msg.npram;
					info.status = 2;
					mNGAckBackGift.bglistgift.Add(info);
				}
				else if (msg.type == 3)
				{
					//修改状态为 已领取
					mNGAckBackGift.bglistchrge.Find(x => x.ID == msg.npram).status = 2;
				}

				// The reward animation is played through another proxy, and only when that proxy
				// is registered and a callback was stored.
				RecyclingProxy recyclingProxy = Facade.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
				if (recyclingProxy != null && itemCoinCollect != null)
				{
					recyclingProxy.SetFlyGift(itemCoinCollect);
				}

				// Raises the gift-query ID, not NGACK_OP_BACK_ALL, so views that refresh on the
				// gift query pick up the changed statuses.
				SendNotification(ProtocolDef.NGACK_BACK_GIFT);


            }
        }
    }
    #region
    public void SendAckResetLPVEBoss()
	{
		Game.GetNetManager().SendProtocolToGS(null, ProtocolDef.GCREQ_RESET_PVEBOSS, HeroProperty.PROP_ROLE_ID);
	}

	private void RetrunAckResetLPVEBoss(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{
				// Re-raises the literal reply ID with no body; nothing is cached.
				SendNotification(61972);
			}
		}
	}
	#endregion
	#region 通知领取
	private void RetrunNtyLeagueLeaderResetPVEBOSS(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{
				// Only relays the reset notice; views that need fresh data must request it.
				SendNotification(ProtocolDef.NGNOTIFY_PVEBOSS_RESET);
			}
		}
	}

	private void RetrunNtyLeagueLeaderOpenPVEBOSS(NetEventData data)
	{
		if (data != null)
		{
			if (data.head.uMsgErrno == ProtocolDef.ERROR_OK)
			{
				// An open notice is answered by fetching base info again, so views refresh through
				// GCACK_PVEBOSS_BASE_INFO instead of this ID.
				SendReqPvebossBaseInfo();
			}
		}
	}
	#endregion
	#endregion
	/// <summary>
	/// Every ID HandleMSG branches on is listed here, including the literal reset-reply ID. The
	/// field initializer runs before the constructor body, so the list exists before any call to
	/// ListMSGInterests.
	/// </summary>
	private List<int> mListMSGInitersts = new List<int>()
	{
		ProtocolDef.GCACK_PVEBOSS_BASE_INFO,
		ProtocolDef.GCACK_OPEN_PVEBOSS,
		ProtocolDef.GCACK_SAVE_SPOT_STARS,
		ProtocolDef.GCACK_FIGTH_SPOT_LOG,
		ProtocolDef.GCACK_DAMANGE_RANK,
		ProtocolDef.GCACK_GET_COMM_PVEBATTLEGROUND,
		ProtocolDef.GCACK_COMMIT_COMM_PVEBATTLE,
		ProtocolDef.GTACK_ROULETTE_BASE_INFO,
		ProtocolDef.GTACK_ROULETTE_LOG,
		ProtocolDef.GTACK_ROULETTE_TURN,
		ProtocolDef.GCACK_NOTIFY_ROULETTE_AWARD_POND,
		ProtocolDef.GCACK_FORM_INFO_REQ,
		61972,
		ProtocolDef.NGNOTIFY_PVEBOSS_RESET,
		ProtocolDef.NGNOTIFY_PVEBOSS_OPEN,
		ProtocolDef.GCACK_FIGHT_BOSS,
		ProtocolDef.NGACK_BACK_GIFT,
		ProtocolDef.NGACK_OP_BACK_ALL,
	};
}
