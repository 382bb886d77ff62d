/*
 * Keeps the client's cached state for a staged challenge and talks to the world server about it.
 * Request methods send messages out. HandleMSG takes the replies and picks a branch by
 * notification ID. The info reply builds a new NGAckCampThroughInfo and stores it in
 * campThroughInfo. The start, one-more, reset and reward replies then change that cached object in
 * place, so the info reply must be handled before any of them. Each handled reply is sent on again
 * under its own ID with SendNotification, and stage bounds come from the DB through InitData.
 */
using System;
using System.IO;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using OneBuf.Meta;
using SanGuo.DB;

public class CampThroughProxy : NetProxy
{
	public static string NAME = "CampThroughProxy";

	public CampThroughProxy()
		: base(NAME)
	{
	}

	public NGAckCampThroughInfo campThroughInfo;

	public NGAckStartCampThrough startCampThroughInfo;

	/// <summary>
	/// Default first stage, used when progress wraps or resets; InitData may replace it.
	/// </summary>
	public static int startThroughID = 1;

	//占鹤甲门ID

	public static int endThroughID = 8;

	//赤壁大战ID

	public static int MAX_THROUGHT_COUNT = 5;

	/// <summary>
	/// Set only by InitData and stays 0 until it runs; nothing in this class reads it.
	/// </summary>
	public int  maxOneMoreCost;

	/// <summary>
	/// Stays empty until the first successful info reply, which builds a key for each user and day.
	/// </summary>
	public static string START_CAMPTHROUGH_KEY = string.Empty;

	/// <summary>
	/// These IDs are returned by ListMSGInterests, and each one has a branch in HandleMSG.
	/// </summary>
	private List<int> mListMSGInitersts = new List<int>()
	{
		ServerMsg.NMSG_MC_CAMPTHROUGH_INFO,
		ServerMsg.NMSG_MC_STARTCAMPTHROUGH,
		ServerMsg.NMSG_MC_ONEMORE_NUM,
		ServerMsg.NMSG_MC_RESEE_NUM,
		ServerMsg.NMSG_MC_GETCLEANREWAED,
	};

	public override IList<int> ListMSGInterests ()
	{
		return mListMSGInitersts;
	}

	//初始化数据
	public void InitData ()
	{
		//从DB里取出占鹤ID
		CampBase baseVale;
		// If a row exists but its Value does not parse, TryParse sets the target to 0 and does not
		// keep the default.
		baseVale = DBStore.instance.getCampBase ((int)(CampBase.EnumKeys.CAMPBASE_STARTCUSTOMS));
		if (baseVale != null) {
			int.TryParse (baseVale.Value, out startThroughID);
		}
		//从DB里取出赤壁大战ID
		baseVale = DBStore.instance.getCampBase ((int)(CampBase.EnumKeys.CAMPBASE_ENDINGCUSTOMS));
		if (baseVale != null) {
			int.TryParse (baseVale.Value, out endThroughID);
		}
		//从DB里取出单次快速通关消耗的次数
		baseVale = DBStore.instance.getCampBase ((int)(CampBase.EnumKeys.CAMPBASE_CUSTOMSCLEARANCE));
		if (baseVale != null) {
			int.TryParse (baseVale.Value, out maxOneMoreCost);
		}
	}

	/// <summary>
	/// Moves to the next stage once MAX_THROUGHT_COUNT (5) or more records exist and one record's
	/// type matches the current stage's ThroughID. Example: stage 3 has NextCustomsID 4, so it
	/// becomes 4 and the records are cleared; a NextCustomsID of 0 wraps to startThroughID. With
	/// fewer than 5 records, nothing changes.
	/// </summary>
	public void CheckAndDealPass (NGAckCampThroughInfo msg)
	{
		//忽略鹤甲门
		if (msg.records.Count >= MAX_THROUGHT_COUNT) {
			CampThrough campThrough = DBStore.instance.getCampThrough ((int)msg.curTollgateID);
			if (campThrough != null) {
				for (int i = 0; i< msg.records.Count; i++) {
					if (campThrough.ThroughID == (int)msg.records [i].type) {
						if (campThrough.NextCustomsID != 0) {
							msg.curTollgateID = (uint)(campThrough.NextCustomsID);
						} else {
							msg.curTollgateID = (uint)(startThroughID);
						}
						msg.records.Clear ();
						break;
					}
				}
			}
		}
	}

	public override void HandleMSG (INotification notification)
	{
		
		// A body that is not a NetEventData is ignored for every message ID.
		NetEventData m_oEventData = notification.Body as NetEventData;
		if (m_oEventData != null) {
			// The info branch checks uMsgErrno inside HandleCampThroughInfo, while the other
			// branches check it inline.
			if (notification.ID == ServerMsg.NMSG_MC_CAMPTHROUGH_INFO) {
				HandleCampThroughInfo (m_oEventData);
			}
			//开始一次通天塔
			if (notification.ID == ServerMsg.NMSG_MC_STARTCAMPTHROUGH && m_oEventData.head.uMsgErrno == 0) {
				// The bytes are copied into a stream, which is rewound to position 0 so the
				// deserializer reads from the start.
				startCampThroughInfo = new NGAckStartCampThrough ();
				MemoryStream ms = new MemoryStream ();
				ms.Write (m_oEventData.buf, 0, m_oEventData.len);
				ms.Seek (0, SeekOrigin.Begin);
				
				Game.GetNetManager ().Buff2HexText (m_oEventData.buf);
				ProtocolSerializer pc = new ProtocolSerializer ();
				startCampThroughInfo = ((TypeModel)pc).Deserialize (ms, null, typeof(NGAckStartCampThrough)) as SanGuo.Protocol.NGAckStartCampThrough;
				
				// Merges the start reply into the cache. New records are appended and the
				// remaining count drops by their number: 3 remaining with 2 records leaves 1.
				campThroughInfo.isClearance=startCampThroughInfo.isClearance;

				for ( int i =0 ;i <startCampThroughInfo.records.Count;i++)
				{
					campThroughInfo.records.Add(startCampThroughInfo.records [i]);
				}

				// The else branch stops the unsigned count from wrapping below zero, for example 1
				// remaining with 2 records gives 0.
				if (campThroughInfo.remainTimeofNums > (ushort)(startCampThroughInfo.records.Count)) {
					campThroughInfo.remainTimeofNums -= (ushort)(startCampThroughInfo.records.Count);
				}else{
					campThroughInfo.remainTimeofNums  =  0;
				}

				SendNotification (ServerMsg.NMSG_MC_STARTCAMPTHROUGH);
			}
			//快速规矩
			if (notification.ID == ServerMsg.NMSG_MC_ONEMORE_NUM && m_oEventData.head.uMsgErrno == 0) {
				// Clearing the records restarts the current stage with no picks.
				campThroughInfo.onceMoreCount ++;
				campThroughInfo.records.Clear();
				SendNotification (ServerMsg.NMSG_MC_ONEMORE_NUM);
			}
			//重置次数
			if (notification.ID == ServerMsg.NMSG_MC_RESEE_NUM && m_oEventData.head.uMsgErrno == 0) {
				campThroughInfo.resetNums ++;
				
				CampProxy campProxy = Facade.RetrieveProxy (CampProxy.NAME) as CampProxy;
				VIPProxy viPProxy = Facade.RetrieveProxy (VIPProxy.NAME) as VIPProxy;
				
				// Remaining tries are recomputed, not added: an activity count of 3 plus a VIP
				// bonus of 2 gives 5.
				int num = campProxy.GetCampActNum (CampActivityBase.EnumID.CampthroughNum);
				int vipNum = viPProxy.GetFunctionNumByVIPLv ((VipBase.EnumKeys.VIPBASE_BUYCAMPTHROUGHONCEMORENUM));
				
				campThroughInfo.remainTimeofNums = (ushort)(num + vipNum);
				SendNotification (ServerMsg.NMSG_MC_RESEE_NUM);
			}
			//领取通关奖励
			if (notification.ID == ServerMsg.NMSG_MC_GETCLEANREWAED && m_oEventData.head.uMsgErrno == 0) {
				// Claiming the reward sends progress back to startThroughID with no records.
				campThroughInfo.isGetReward = 1;
				campThroughInfo.isClearance = 0;
				campThroughInfo.curTollgateID =(uint)(startThroughID);
				campThroughInfo.records.Clear();
				SendNotification (ServerMsg.NMSG_MC_GETCLEANREWAED);
			}
			
		}
	}
	//通天塔信息
	private void HandleCampThroughInfo (NetEventData data)
	{
		
		if (data.head.uMsgErrno == 0) {
			NGAckCampThroughInfo oInfo = new NGAckCampThroughInfo ();
			MemoryStream ms = new MemoryStream ();
			ms.Write (data.buf, 0, data.len);
			ms.Seek (0, SeekOrigin.Begin);
			
			ProtocolSerializer pc = new ProtocolSerializer ();
			oInfo = ((TypeModel)pc).Deserialize (ms, null, typeof(NGAckCampThroughInfo)) as SanGuo.Protocol.NGAckCampThroughInfo;
			CheckAndDealPass (oInfo);
			// oInfo and campThroughInfo now refer to the same object, so later edits made through
			// oInfo change the cache.
			campThroughInfo = oInfo;

			// A clearance state of 2 resets to the first stage and clears the flag.
			if (campThroughInfo.isClearance == 2) {
				campThroughInfo.records.Clear();
				campThroughInfo.curTollgateID =(uint)(startThroughID);
				campThroughInfo.isClearance = 0;
			}else{
				CampThrough campThrough = DBStore.instance.getCampThrough ((int)(campThroughInfo.curTollgateID));
				for ( int i = 0; i< oInfo.records.Count;i ++) {
					// pos is 1-based: pos 1 maps to index 0 and must be below CARD_COUNT. The
					// first matching record clears all records and moves curTollgateID up by
					// exactly one.
					int pos = oInfo.records[i].pos - 1;
					if (CampThroughSceneComp.CARD_COUNT > pos && pos >= 0 && campThrough.ThroughID == (int)(oInfo.records[i].type)) {
						oInfo.records.Clear ();
						oInfo.curTollgateID ++;
						break;
					}
				}
			}

			// Exactly 5 records left after the checks above are dropped.
			if (campThroughInfo.records.Count == 5) {
				campThroughInfo.records.Clear ();
			}
			PlayerProxy playerProxy = this.Facade.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;

			// The key is the user ID, a fixed text, and then the local date as year:month:day, so
			// it changes each local day.
			START_CAMPTHROUGH_KEY = playerProxy.playerBaseInfo.userID.ToString () + "START_CAMPTHROUGH_KEY" + DateTime.Now.ToString ("yyyy:MM:dd");
			SendNotification (ServerMsg.NMSG_MC_CAMPTHROUGH_INFO);
		}
	}
	
	//根据当前所在最新关卡尝试去下一个 关卡
	public void GoToNextThrough ()
	{
		// An unknown stage ID does nothing and sends no notification.
		CampThrough campthrough = DBStore.instance.getCampThrough ((int)(campThroughInfo.curTollgateID));
		if (campthrough != null) {
			// On the last stage (NextCustomsID 0) only isGetReward is reset; the stage ID stays
			// the same.
			if (campthrough.NextCustomsID == 0) {
				campThroughInfo.isGetReward = 0;
			} else {
				campThroughInfo.curTollgateID = (uint)(campthrough.NextCustomsID);
				campThroughInfo.records.Clear ();
			}
			
			SendNotification (ServerMsg.NMSG_MC_CAMPTHROUGH_INFO);
		}
		
	}
	// 获取已打通和开启的关卡封装
	public SortedList<int, CampThrough> OpenAndPassCampThrough ()
	{
		// Any table entry with an ID at or below the current stage is counted as reached, sorted
		// by ID. The list is empty before the first info reply.
		SortedList<int, CampThrough> lists = new SortedList<int, CampThrough> ();
		if (campThroughInfo != null) {
			foreach (CampThrough item in DBStore.instance.CampThroughDic ().Values) {
				if (item.ID <= campThroughInfo.curTollgateID) {
					lists.Add (item.ID, item);
				}
			}
		}
		return lists;
	}
	// 获取总关卡数
	public int TotalCampThrough ()
	{
		// Counts every entry in the stage table, reached or not.
		return DBStore.instance.CampThroughDic ().Count;
	}
	//请求通天塔信息
	public void SendReqCampThroughInfo ()
	{
		// The request has no body and only asks for the full state.
		Game.GetNetManager ().SendProtocolToGS (null, ClientMsg.NMSG_CM_CAMPTHROUGH_INFO, ServerType.SERVER_WORLD);
		return;
	}
	//发送开始通天塔
	public void SendReqStartCampThrough (uint tollgateID, byte type,byte pos)
	{
		// The request carries the stage, the chosen type and the position, and is serialized
		// before sending.
		NGReqStartCampThrough req = new NGReqStartCampThrough ();
		req.type = type;
		req.pos = pos;
		req.tollgateID = tollgateID;
		MemoryStream memoryStream = new MemoryStream ();
		ProtocolSerializer pDataSerializer = new ProtocolSerializer ();
		((TypeModel)pDataSerializer).Serialize (memoryStream, req);
		
		Game.GetNetManager ().SendProtocolToGS (memoryStream, ClientMsg.NMSG_CM_STARTCAMPTHROUGH, ServerType.SERVER_WORLD);
		pDataSerializer = null;
		req = null;
		memoryStream = null;
		return;
	}
	//发送快速规矩
	public void SendReqOnceMoreNum (byte costType)
	{
		// costType picks how the extra attempt is paid for.
		NGReqOnceMoreNum req = new NGReqOnceMoreNum ();
		req.costType = costType; 
	
		MemoryStream memoryStream = new MemoryStream ();
		ProtocolSerializer pDataSerializer = new ProtocolSerializer ();
		((TypeModel)pDataSerializer).Serialize (memoryStream, req);
		
		Game.GetNetManager ().SendProtocolToGS (memoryStream, ClientMsg.NMSG_CM_ONEMORE_NUM, ServerType.SERVER_WORLD);
		pDataSerializer = null;
		req = null;
		memoryStream = null;
		return;
	}
	//发送重置次数
	public void SendReqResetCampThrough ()
	{
		// Sent without a body; the reset reply recomputes the remaining tries on the client.
		Game.GetNetManager ().SendProtocolToGS (null, ClientMsg.NMSG_CM_RESET_NUM, ServerType.SERVER_WORLD);
		return;
	}
	//发送领取通关奖励
	public void SendReqGetClearanceReward ()
	{
		// Sent without a body; the reply branch resets progress to the first stage.
		Game.GetNetManager ().SendProtocolToGS (null, ClientMsg.NMSG_CM_GETCLEANREWAED, ServerType.SERVER_WORLD);
		return;
	}
}
