/*
 * Client-side network proxy for the hero trial mode. It subscribes to trial message IDs, turns
 * each server reply into local state and notifications for listeners, and exposes static senders
 * that serialize requests to the game server under the trials module. A trials report builds a
 * TrialTollgate holding the stage records and prize-box state. An opponent-detail reply builds the
 * TrialEnemyHero and then asks for that opponent's formation, whose reply completes it. Store-data
 * and camp-history replies merge the player's heroes from HeroProxy with saved HP, anger and
 * position into a dictionary keyed by hero id, and the camp sent by SendReqTrialsSetCamp is
 * applied to those entries once the server confirms it.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SanGuo.DB;
using SanGuo.Protocol;

public class HeroTrialProxy : NetProxy
{
	/// <summary>
	/// Prize-box state for the current trial run: the drop box row looked up by the report's box
	/// id, plus an OpenSate chosen in the TrialTollgate constructor and changed again when an
	/// open-box reply succeeds.
	/// </summary>
	public class DropPrizeBox
	{
		public Dropbox box;
		public int needStar;
		public OpenSate openSate;
		/// <summary>
		/// The constructor picks CLOSE while any record is unfinished, PASS or Cleared once all
		/// records are done and the box state is nonzero, and OPEN when all are done with box state
		/// 0; a successful open-box reply then sets CUT or Cleared depending on tollgateCount.
		/// </summary>
		public enum OpenSate
		{
			CLOSE = 0,
			PASS,//可以领
			OPEN,//试炼结束后的去领奖
			CUT,//未完全通过
			Cleared
		}
	}
	/// <summary>
	/// One of the player's own heroes as seen by the trial: heroData is the HeroProxy entry,
	/// tTrialsAttr carries HP, anger and slot between fights, and the flags record presence in
	/// stored trial data (isTrial), membership of the current camp (isBattle) and zero HP (isDie).
	/// </summary>
	public class TrialOneselfHero
	{
		public HeroBaseInfo heroData = new HeroBaseInfo();
		public TTrialsAttr tTrialsAttr = new TTrialsAttr();
		public bool isTrial = false;
		public bool isBattle = false;
		public bool isDie = false;
	}
	/// <summary>
	/// Current opponent, filled in two steps: HandleTrialEnemyHeroList copies the detail reply, and
	/// HandleTrialEnemyDataHeroList later replaces campHeroList with the formation reply.
	/// </summary>
	public class TrialEnemyHero
	{
		public ulong unUserID;
		public int nLevel;
		public int nZone;
		public int unZoneRank;
		public int nVipLevel;
		public int unBattlePower;
		public uint unTid;
		public int mountTid;
		public string name = string.Empty;
		public List<TTrialsAttr> campHeroTIDList = new List<TTrialsAttr>();
		public NGAckRolesFormInfo campHeroList = new NGAckRolesFormInfo();
	}
	/// <summary>
	/// Snapshot of one trials report; a new one is built on every successful report and stored in
	/// trialTollgate, which the open-box and buy-relive branches of HandleMSG read.
	/// </summary>
	public class TrialTollgate{
		public int nHistoryCount;
		public int unDropBoxID;
		public int tollgateCount;//关卡数
		public List<TTrialsRecod> trialsRecordList = new List<TTrialsRecod>();
		public ulong currentEmeny;//当前敌人id
		public uint campTitle;//当前敌人称号
		public bool accomplish = true;
		public int nZone;
		public int unZoneRank;
		public DropPrizeBox box = new DropPrizeBox();		
		public int freeReliveUsedCount;
		public TrialTollgate(NGAckTrials info)
		{
			trialsRecordList = info.TrialsRecordList;
			nHistoryCount = info.nHistoryCount;
			unDropBoxID = (int)info.unDropBoxID;
			freeReliveUsedCount = info.nFreeReliveUsedCount;
			// Integer division by the parsed role-base value: for example 12 history entries over
			// a value of 5 gives 2, and 3 over 5 gives 0. int.Parse throws if that value is not a
			// whole number.
			tollgateCount = nHistoryCount / int.Parse(DBStore.instance.getRoleBase(56).Value);
			nZone = info.nZone;
			unZoneRank = (int)info.unZoneRank;
			// The first record whose nState is not 1 becomes the current enemy and marks the run
			// unfinished; if every record has nState 1, or the list is empty, accomplish stays
			// true and currentEmeny and campTitle stay 0.
			for(int i =0;i<info.TrialsRecordList.Count;i++){
				if(info.TrialsRecordList[i].nState != 1){
					currentEmeny = info.TrialsRecordList[i].unUserID;
					campTitle = info.TrialsRecordList[i].unCampTitle;
					accomplish = false;
					break;
				}
			}
			box.box = DBStore.instance.getDropbox(unDropBoxID);
			// Example: all records finished, nBoxState 1 and tollgateCount 2 give PASS; the same
			// with tollgateCount 3 gives Cleared; nBoxState 0 gives OPEN regardless of
			// tollgateCount.
			if(accomplish){
				if(info.nBoxState != 0){
					if(tollgateCount != 3){
						box.openSate = DropPrizeBox.OpenSate.PASS;
					}else{
						box.openSate = DropPrizeBox.OpenSate.Cleared;
					}
				}else{
					box.openSate = DropPrizeBox.OpenSate.OPEN;
				}
			}else{
				box.openSate = DropPrizeBox.OpenSate.CLOSE;
			}
		}
	}
	/// <summary>
	/// Passed to the base constructor; the RetrieveProxy calls in this class look other proxies up
	/// by their own NAME fields the same way.
	/// </summary>
	public static string NAME = "HeroTrialProxy";

	public HeroTrialProxy()
		: base(NAME)
	{
	}
	private bool mIsInfoUpdata = false;
	public bool isInfoUpdata
	{
		get{
			return mIsInfoUpdata;
		}
	}
	/// <summary>
	/// Reset to false whenever a successful trials report arrives; otherwise set from outside
	/// through the property.
	/// </summary>
	private bool mIsCombating = false;
	public bool isCombating
	{
		set{
			mIsCombating = value;
		}
		get{
			return mIsCombating;
		}
	}
	/// <summary>
	/// Own heroes keyed by hero id, shared by the store-data, camp-history and set-camp handlers;
	/// the camp-history branch clears it before rebuilding.
	/// </summary>
	private Dictionary< ulong , TrialOneselfHero > mTrialOneselfHeroList = new Dictionary< ulong , TrialOneselfHero>();
	public Dictionary< ulong , TrialOneselfHero > trialOneselfHeroList{
		get{
			return mTrialOneselfHeroList;
		}
	}
	private TrialEnemyHero mTrialEnemyHero = null;
	public TrialEnemyHero trialEnemyHero{
		get{
			return mTrialEnemyHero;
		}
	}
	Dictionary<ulong,TTrialsAttr> trialEnemyHeroList = new Dictionary<ulong, TTrialsAttr>();
	public TrialTollgate trialTollgate;
	/// <summary>
	/// Static, so it outlives any one proxy instance: SendReqTrialsSetCamp replaces it with the ids
	/// it sends and SaveHeroTrialsCamp reads it when the server confirms, so it always reflects the
	/// most recent camp request.
	/// </summary>
	private static List< ulong > heroTrailCamp = null;
	public bool IsOpen()//判断前提条件
	{
		bool isOpen = false;
		PlayerProxy playerProxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		return isOpen;
	}
	/// <summary>
	/// Message IDs routed to this proxy; each has its own branch in HandleMSG, where the bare
	/// numbers are compared the same way as the named commands.
	/// </summary>
	private List< int > mListMSGInitersts = new List<int>()
	{
		(int)CMD2_T.CMD_SC_REQ_HERO_TRIALS,
		(int)CMD2_T.CMD_SC_REQ_TRIALSITEM_DETAIL,
		(int)CMD2_T.CMD_SC_TRIALSFIGHT,
		(int)CMD2_T.CMD_SC_TRIALSSTOREDATA,
		(int)CMD2_T.CMD_SC_ACKTRIALSCAMPHISTORYLIST,
		48908,
		(int)CMD2_T.CMD_SC_OPEN_BOX,
		(int)CMD2_T.CMD_SC_BUY_RELIVE,
		48906,
		48918,
		45576,
	};
	public override IList< int > ListMSGInterests() {
		return mListMSGInitersts;
	}
	/// <summary>
	/// Each branch below is a separate if tested against notification.ID; most return early on a
	/// nonzero uMsgErrno, then copy buf up to len into a MemoryStream and rewind it so
	/// ProtocolSerializer reads from the start.
	/// </summary>
	public override void HandleMSG (CALNEREN.Interfaces.INotification notification){
		NetEventData requestData = notification.Body as SanGuo.Protocol.NetEventData;
		//获取英雄试炼报告
		if(notification.ID == CMD2_T.CMD_SC_REQ_HERO_TRIALS)//请求英雄试炼报告--返回成功
		{
			if(requestData.head.uMsgErrno != 0)
			{
				// A failed report sends this notification and returns, leaving trialTollgate and
				// mIsCombating as they were.
				Facade.SendNotification(1245187);
				return;
			}
			mIsCombating = false;

			MemoryStream responseStream = new MemoryStream();
			responseStream.Write(requestData.buf,0,requestData.len);
			responseStream.Seek(0,SeekOrigin.Begin);
        	
			ProtocolSerializer ser = new ProtocolSerializer();
			NGAckTrials requestMessage = new NGAckTrials();

			requestMessage = ser.Deserialize(responseStream, null, typeof(NGAckTrials)) as NGAckTrials;
			trialTollgate = new TrialTollgate(requestMessage);
			//如果没通关
			if(trialTollgate.tollgateCount != 3 && trialTollgate.box.openSate == DropPrizeBox.OpenSate.PASS)
			{
				// PASS is only set when tollgateCount is not 3, so this runs whenever the box is
				// claimable: it sends a type 2 trials request and asks for store data instead of
				// notifying listeners now.
				SendReqHeroTrials(2);
				PlayerProxy playerProxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
				SendReqTrialsStoreData(playerProxy.playerBaseInfo.userID);
			}
			else
			{
				// Listeners get the report notification only when no claimable box is pending.
				SendNotification(CMD2_T.CMD_SC_REQ_HERO_TRIALS);
			}
		}
		//获取试炼对手列表
		if(notification.ID == CMD2_T.CMD_SC_REQ_TRIALSITEM_DETAIL)
		{
			if(requestData.head.uMsgErrno != 0)
			{
				return;
			}		
			// The listener notification for this reply is not sent here; it waits until the
			// formation reply handled under 45576 has been stored.
			MemoryStream responseStream = new MemoryStream();
			responseStream.Write(requestData.buf,0,requestData.len);
			responseStream.Seek(0,SeekOrigin.Begin);
			
			ProtocolSerializer ser = new ProtocolSerializer();
			NGAckTrialsItemDetail requestMessage = new NGAckTrialsItemDetail();
			requestMessage = ser.Deserialize(responseStream, null, typeof(NGAckTrialsItemDetail))as NGAckTrialsItemDetail;
			//将对手英雄从Protocol加入本地
			HandleTrialEnemyHeroList(requestMessage);
		}
		//请求敌方详情
		if(notification.ID == CMD2_T.CMD_SC_TRIALSFIGHT)
		{
			if(requestData.head.uMsgErrno == 0)
			{
				MemoryStream responseStream = new MemoryStream();
				responseStream.Write(requestData.buf,0,requestData.len);
				responseStream.Seek(0,SeekOrigin.Begin);
				
				ProtocolSerializer ser = new ProtocolSerializer();
				NGAckTrialsFight requestMessage = new NGAckTrialsFight();
				requestMessage = ser.Deserialize(responseStream, null, typeof(NGAckTrialsFight))as NGAckTrialsFight;
				BattleScene battleScene = Game.GetScenesManager().GetBattleScene (); 
				PVEProxy pveProxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
				// Marks the trials module as the source of this fight before the battle scene
				// replays the server's battle report as PVP.
				pveProxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_TRIALS;
				battleScene.EnterPVP(requestMessage.cBattleReportBuf, true);
			}
			else
			{
				// On failure the error code is forwarded as the notification body.
				SendNotification(CMD2_T.CMD_SC_TRIALSFIGHT,requestData.head.uMsgErrno);
			}
		}
		//请求缓存试炼数据
		if(notification.ID == CMD2_T.CMD_SC_TRIALSSTOREDATA)
		{
			if(requestData.head.uMsgErrno != 0)
			{
				return;
			}
			MemoryStream responseStream = new MemoryStream();
			responseStream.Write(requestData.buf,0,requestData.len);
			responseStream.Seek(0,SeekOrigin.Begin);
			
			ProtocolSerializer ser = new ProtocolSerializer();
			NGAckTrialsStoreData requestMessage = new NGAckTrialsStoreData();
			requestMessage = ser.Deserialize(responseStream, null, typeof(NGAckTrialsStoreData))as NGAckTrialsStoreData;
			//生成自己阵容
			HandleTrialOneselfHeroList(requestMessage.vecAttr);
			// Sent after the merge so listeners read the updated dictionary.
			SendNotification(CMD2_T.CMD_SC_TRIALSSTOREDATA);
		}
		//阵亡荣誉墙
		if(notification.ID == CMD2_T.CMD_SC_ACKTRIALSCAMPHISTORYLIST)
		{
			if(requestData.head.uMsgErrno != 0)
			{
				return;
			}
			MemoryStream responseStream = new MemoryStream();
			responseStream.Write(requestData.buf,0,requestData.len);
			responseStream.Seek(0,SeekOrigin.Begin);
			
			ProtocolSerializer ser = new ProtocolSerializer();
			NGAckGetTrialsCampHistoryList requestMessage = new NGAckGetTrialsCampHistoryList();
			requestMessage = ser.Deserialize(responseStream, null, typeof(NGAckGetTrialsCampHistoryList))as NGAckGetTrialsCampHistoryList;
			
			// Clearing first means the dictionary holds only heroes named in the history until a
			// store-data reply adds the rest.
			mTrialOneselfHeroList.Clear();
			HandleTrialOnnselfHeroDieList(requestMessage.vecCampHistroyList);
			SendNotification(CMD2_T.CMD_SC_ACKTRIALSCAMPHISTORYLIST);
		}
		//重置后刷新试炼数据
		if(notification.ID == 48908)
		{
			if(requestData.head.uMsgErrno != 0)
			{
				return;
			}
			// A successful reset sends a type 1 trials request, then the camp history request,
			// then the store data request.
			SendReqHeroTrials(1);
			PlayerProxy playerProxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			SendReqGetTRialsCampHistoryList();
			SendReqTrialsStoreData(playerProxy.playerBaseInfo.userID);
		}
		//试炼开宝箱
		if(notification.ID == CMD2_T.CMD_SC_OPEN_BOX)
		{
			if(requestData.head.uMsgErrno != 0)
			{
				return;
			}
			// trialTollgate must already hold a report; the box state is updated locally without
			// requesting a new report.
			if(trialTollgate.tollgateCount != 3)
			{
				trialTollgate.box.openSate = DropPrizeBox.OpenSate.CUT;
				SendNotification(CMD2_T.CMD_SC_OPEN_BOX , 3);//未完全通过
			}
			else
			{
				trialTollgate.box.openSate = DropPrizeBox.OpenSate.Cleared;
				SendNotification(CMD2_T.CMD_SC_OPEN_BOX , 4);//全部通过
			}
		}
		//购买复活次数
		if(notification.ID == CMD2_T.CMD_SC_BUY_RELIVE)
		{
			if(requestData.head.uMsgErrno != 0)
			{
				return;
			}
			PlayerProxy playerProxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			// After buying, the proxy goes straight to the battleground request for the enemy
			// recorded in the latest report.
			SendReqTrialsBattleGround(trialTollgate.currentEmeny);
		}
		//设置阵容
		if(notification.ID == 48906)
		{
			if(requestData.head.uMsgErrno != 0)
			{
				return;
			}
			// Applies the camp recorded by the last SendReqTrialsSetCamp call to the hero
			// dictionary.
			SaveHeroTrialsCamp();
		}
		if(notification.ID == 48918)
		{
			// Re-sent unchanged, body included, without checking the error code.
			SendNotification(notification.ID, notification.Body);
		}

		if(notification.ID == 45576)
		{
			if(requestData.head.uMsgErrno != 0)
			{
				return;
			}		
			MemoryStream responseStream = new MemoryStream();
			responseStream.Write(requestData.buf,0,requestData.len);
			responseStream.Seek(0,SeekOrigin.Begin);
			
			ProtocolSerializer ser = new ProtocolSerializer();
			NGAckRolesFormInfo requestMessage = new NGAckRolesFormInfo();
			requestMessage = ser.Deserialize(responseStream, null, typeof(NGAckRolesFormInfo))as NGAckRolesFormInfo;
			// Only formation replies with sessionId 1 are taken; HandleTrialEnemyHeroList sends
			// its formation request with arguments of 1.
			if(requestMessage.sessionId != 1)
			{
				return;
			}
			//将对手英雄从Protocol加入本地
			HandleTrialEnemyDataHeroList(requestMessage);
			// Now that the opponent's formation is stored, listeners get the detail notification.
			SendNotification(CMD2_T.CMD_SC_REQ_TRIALSITEM_DETAIL);
		}
	}
	/// <summary>
	/// Heroes in heroTrailCamp are flagged as in battle with heroTrialsState set; every other entry
	/// leaves battle and has allState reset to match mainState. heroTrailCamp is only assigned in
	/// SendReqTrialsSetCamp, so that call must come first.
	/// </summary>
	void SaveHeroTrialsCamp(){
		foreach(KeyValuePair<ulong , TrialOneselfHero> data in mTrialOneselfHeroList){
			if(heroTrailCamp.Contains(data.Key)){
				data.Value.isBattle = true;
				data.Value.heroData.heroTrialsState = true;
			}else{
				data.Value.heroData.heroTrialsState = false;
				data.Value.isBattle = false;
				if(data.Value.heroData.mainState)
				{
					data.Value.heroData.allState = true;
				}
				else
				{
					data.Value.heroData.allState = false;
				}				
			}
		}
	}
	#region send
	/// <summary>
	/// 试炼请求
	/// </summary>
	/// <param name="type">1.请求是否通有首杀关  2.是否有奖品</param>
	public static void SendReqHeroTrials(byte type){
		// Every sender follows this pattern: fill a protocol message, serialize it into a new
		// MemoryStream and hand the stream to the network manager with a command id and the trials
		// module id.
		NGReqTrials requestMessage = new NGReqTrials();
		requestMessage.nType = type;
		MemoryStream requestStream = new MemoryStream();
		ProtocolSerializer ser = new ProtocolSerializer();
		ser.Serialize(requestStream, requestMessage);
		Game.GetNetManager().SendProtocolToGS(requestStream,CMD2_T.CMD_CS_REQ_HERO_TRIALS,(uint)SERVER_MODULE_ID.ID_MODULE_TRIALS);
	}
	/// <summary>
	/// 取得所有信息
	/// </summary>
	public static void SendReqGetTRialsCampHistoryList()
	{
		// No payload is serialized here; only the command id and module id are sent.
		Game.GetNetManager().SendProtocolToGS(null,48909,(uint)SERVER_MODULE_ID.ID_MODULE_TRIALS);
	}
	/// <summary>
	/// 清除所有历史记录
	/// </summary>
	public static void SendTrialsRest()
	{
		Game.GetNetManager().SendProtocolToGS(null,CMD2_T.CMD_CS_TRIALSRESET,(uint)SERVER_MODULE_ID.ID_MODULE_TRIALS);
	}
	/// <summary>
	/// 请求挑战目标信息
	/// </summary>
	/// <param name="uid">玩家ID</param>
	public static void SendReqTrialsItemDetial(ulong uid)
	{
		NGReqTrialsItemDetail requestMessage = new NGReqTrialsItemDetail();
		requestMessage.unEnemyUserID = uid;
		MemoryStream requestStream = new MemoryStream();
		ProtocolSerializer ser = new ProtocolSerializer();
		ser.Serialize(requestStream, requestMessage);
		Game.GetNetManager().SendProtocolToGS(requestStream,CMD2_T.CMD_CS_REQ_TRIALSITEM_DETAIL,(uint)SERVER_MODULE_ID.ID_MODULE_TRIALS);
	}
	/// <summary>
	/// 请求匹配目标
	/// </summary>
	/// <param name="uid">战斗对象ID</param>
	public static void SendReqTrialsFight(ulong uid)
	{
		NGReqTrialsFight requestMessage = new NGReqTrialsFight();
		requestMessage.unEnemyUserID = uid;
		MemoryStream requestStream = new MemoryStream();
		ProtocolSerializer ser = new ProtocolSerializer();
		ser.Serialize(requestStream, requestMessage);
		Game.GetNetManager().SendProtocolToGS(requestStream,CMD2_T.CMD_CS_TRIALSFIGHT,(uint)SERVER_MODULE_ID.ID_MODULE_TRIALS);
	}
	public static void SendReqTrialsBattleGround(ulong uid)
	{
		NGReqTrialsBattleGround requestMessage = new NGReqTrialsBattleGround();
		// Called by the buy-relive branch of HandleMSG with currentEmeny from the latest
		// TrialTollgate.
		requestMessage.unEnemyUserID = uid;
		MemoryStream requestStream = new MemoryStream();
		ProtocolSerializer ser = new ProtocolSerializer();
		ser.Serialize(requestStream, requestMessage);
		Game.GetNetManager().SendProtocolToGS(requestStream,CMD2_T.CMD_CS_TRIALSBATTLEGROUND,(uint)SERVER_MODULE_ID.ID_MODULE_TRIALS);		
	}
	/// <summary>
	/// 请求试炼战报提交
	/// </summary>
	/// <param name="chapterID">战斗对象ID/hchapterID</param>
	public static void SendReqTrialsBattleSubmit(uint type, uint chapterID, byte[] buff)
	{
		NGReqTrialsBattleSubmit requestMessage = new NGReqTrialsBattleSubmit();
		requestMessage.buff = buff;
		// buffLen is the length cast to ushort, so it equals buff.Length only for buffers up to
		// 65535 bytes; chapterID goes into the enemy user id field.
		requestMessage.buffLen = (ushort)buff.Length;
		requestMessage.unEnemyUserID = chapterID;
		MemoryStream requestStream = new MemoryStream();
		ProtocolSerializer ser = new ProtocolSerializer();
		ser.Serialize(requestStream, requestMessage);
		Game.GetNetManager().SendProtocolToGS(requestStream,CMD2_T.CMD_CS_TRIALSBATTLESUBMIT,(uint)SERVER_MODULE_ID.ID_MODULE_TRIALS);
	}
	/// <summary>
	/// 请求本地数据
	/// </summary>
	/// <param name="uid">玩家id</param>
	public static void SendReqTrialsStoreData(ulong uid)
	{
		NGReqTrialsStoreData requestMessage = new NGReqTrialsStoreData();
		requestMessage.unUserID = uid;
		MemoryStream requestStream = new MemoryStream();
		ProtocolSerializer ser = new ProtocolSerializer();
		ser.Serialize(requestStream, requestMessage);
		Game.GetNetManager().SendProtocolToGS(requestStream,CMD2_T.CMD_CS_TRIALSSTOREDATA,(uint)SERVER_MODULE_ID.ID_MODULE_TRIALS);
	}
	/// <summary>
	/// 请求设置试炼阵容
	/// </summary>
	/// <param name="uid">英雄uid集合</param>
	public static void SendReqTrialsSetCamp(ulong[] uid)
	{
		// The static camp list is replaced before sending so the confirmation handler can apply
		// it; ids stay ulong locally but are sent as uint, dropping their upper 32 bits.
		heroTrailCamp = new List<ulong>();
		NGReqTrialsSetCamp requestMessage = new NGReqTrialsSetCamp();
		for(int i = 0; i < uid.Length; i++)
		{
			requestMessage.userCamp.Add((uint)uid[i]);
			heroTrailCamp.Add(uid[i]);
		}
		MemoryStream requestStream = new MemoryStream();
		ProtocolSerializer ser = new ProtocolSerializer();
		ser.Serialize(requestStream, requestMessage);
		Game.GetNetManager().SendProtocolToGS(requestStream,CMD2_T.CMD_CS_TRIALSSETCAMP,(uint)SERVER_MODULE_ID.ID_MODULE_TRIALS);
	}
	/// <summary>
	/// 试炼开启宝箱
	/// </summary>
	/// <param name="id">宝箱ID</param>
	public static void SendReqTrialOpenBox(int id)
	{
		NGReqOpenBox requestMessage = new NGReqOpenBox();
		// The int id is cast to uint for the message.
		requestMessage.unBoxID = (uint)id;
		MemoryStream requestStream = new MemoryStream();
		ProtocolSerializer ser = new ProtocolSerializer();
		ser.Serialize(requestStream, requestMessage);
		Game.GetNetManager().SendProtocolToGS(requestStream,CMD2_T.CMD_CS_OPEN_BOX,(uint)SERVER_MODULE_ID.ID_MODULE_TRIALS);		
	}
	/// <summary>
	/// 购买复活次数
	/// </summary>
	/// <param name="sum">复活次数</param>
	public static void SendReqBuyRelive(int sum)
	{
		NGReqBuyRelive requestMessage = new NGReqBuyRelive();
		// The count is cast to ushort, so values above 65535 wrap.
		requestMessage.nBuyCount = (ushort)sum;
		MemoryStream requestStream = new MemoryStream();
		ProtocolSerializer ser = new ProtocolSerializer();
		ser.Serialize(requestStream, requestMessage);
		Game.GetNetManager().SendProtocolToGS(requestStream ,CMD2_T.CMD_CS_BUY_RELIVE ,(uint)SERVER_MODULE_ID.ID_MODULE_TRIALS);
	}
	#endregion
	#region 处理数据
	/// <summary>
	/// 处理试炼自己阵容
	/// </summary>
	void HandleTrialOneselfHeroList(List<TTrialsAttr> infoList)
	{
		// First pass adds every HeroProxy hero not yet in the dictionary with defaults: current
		// and original HP from allProperty HP, anger from heroProperty, and allState copied from
		// mainState. Entries already present keep their values.
		HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME )as HeroProxy;
		foreach(KeyValuePair<ulong , HeroBaseInfo> data in heroProxy.heroBaseInfo)
		{
			uint id = 0;
			uint.TryParse(DBStore.instance.getTrialBase(10).Value , out id);
			if(!mTrialOneselfHeroList.ContainsKey(data.Key))
			{
				TrialOneselfHero trialOneselfHero = new TrialOneselfHero();
				trialOneselfHero.heroData = data.Value;
				trialOneselfHero.heroData.heroTrialsState = false;
				trialOneselfHero.tTrialsAttr.nAnger = (byte)data.Value.heroProperty[CommonDefine.HeroProperty.Anger];
				trialOneselfHero.tTrialsAttr.nCurHp = (uint)data.Value.allProperty[CommonDefine.HeroProperty.HP];
				trialOneselfHero.tTrialsAttr.nOriHp = (uint)data.Value.allProperty[CommonDefine.HeroProperty.HP];
				if(trialOneselfHero.heroData.mainState)
				{
					trialOneselfHero.heroData.allState = true;
				}
				else
				{
					trialOneselfHero.heroData.allState = false;
				}
				mTrialOneselfHeroList.Add(data.Key , trialOneselfHero);
			}
		}
		// Second pass overlays stored trial data: a matching unHeroTid marks isTrial; nonzero HP
		// puts the hero in battle and alive, zero HP takes it out and marks it dead; slot, HP and
		// anger are copied. Unknown ids are ignored, and heroes absent from infoList keep their
		// earlier flags.
		for(int i = 0; i < infoList.Count; i++)
		{
			if(mTrialOneselfHeroList.ContainsKey((ulong)infoList[i].unHeroTid))
			{

				mTrialOneselfHeroList[(ulong)infoList[i].unHeroTid].isTrial = true;
				if(infoList[i].nCurHp != 0)
				{
					mTrialOneselfHeroList[(ulong)infoList[i].unHeroTid].isBattle = true;
					mTrialOneselfHeroList[(ulong)infoList[i].unHeroTid].heroData.heroTrialsState = true;
					mTrialOneselfHeroList[(ulong)infoList[i].unHeroTid].heroData.allState = true;
					mTrialOneselfHeroList[(ulong)infoList[i].unHeroTid].isDie = false;

				}
				else 
				{
					mTrialOneselfHeroList[(ulong)infoList[i].unHeroTid].isBattle = false;
					mTrialOneselfHeroList[(ulong)infoList[i].unHeroTid].isDie = true;
				}
				mTrialOneselfHeroList[(ulong)infoList[i].unHeroTid].tTrialsAttr.npos = infoList[i].npos;
				mTrialOneselfHeroList[(ulong)infoList[i].unHeroTid].tTrialsAttr.nCurHp = infoList[i].nCurHp;
				mTrialOneselfHeroList[(ulong)infoList[i].unHeroTid].tTrialsAttr.nAnger = infoList[i].nAnger;
			}
		}			
	}
	/// <summary>
	/// 试炼阵亡荣誉墙
	/// </summary>
	/// <param name="info">已跑录</param>
	void HandleTrialOnnselfHeroDieList(List<TTrialsCampHistory> info)
	{
		 // For each history entry, an id already in the dictionary only has anger, HP and isDie
		 // refreshed; after the Clear in HandleMSG this happens only when an id repeats, and the
		 // later entry wins. Otherwise a new entry is built if HeroProxy owns the hero, with
		 // original HP from allProperty; unknown heroes are dropped.
		 Dictionary<int , HeroBase> dic = DBStore.instance.HeroBaseDic();
		HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME )as HeroProxy;
		for(int i = 0; i < info.Count; i++)
		{
			if(mTrialOneselfHeroList.ContainsKey(info[i].unHeroID))
			{
				mTrialOneselfHeroList[(ulong)info[i].unHeroID].tTrialsAttr.nAnger = (byte)info[i].unAnger;
				mTrialOneselfHeroList[(ulong)info[i].unHeroID].tTrialsAttr.nCurHp = info[i].unCurHP;
				if(info[i].unCurHP == 0)
				{
					mTrialOneselfHeroList[(ulong)info[i].unHeroID].isDie = true;
				}
				else
				{
					mTrialOneselfHeroList[(ulong)info[i].unHeroID].isDie = false;
				}
				
			}
			else if(heroProxy.heroBaseInfo.ContainsKey(info[i].unHeroID))
			{
				TrialOneselfHero trialOneselfHero = new TrialOneselfHero();
				trialOneselfHero.heroData = heroProxy.getHeroBaseInfo(info[i].unHeroID);
				trialOneselfHero.heroData.heroTrialsState = false;
				trialOneselfHero.tTrialsAttr.nAnger = (byte)info[i].unAnger;
				trialOneselfHero.tTrialsAttr.nCurHp = info[i].unCurHP;
				trialOneselfHero.tTrialsAttr.nOriHp = (uint)heroProxy.getHeroBaseInfo(info[i].unHeroID).allProperty[CommonDefine.HeroProperty.HP];
				if(info[i].unCurHP == 0)
				{
					trialOneselfHero.isDie = true;
				}
				else
				{
					trialOneselfHero.isDie = false;
				}
				if(trialOneselfHero.heroData.mainState)
				{
					trialOneselfHero.heroData.allState = true;
				}
				else
				{
					trialOneselfHero.heroData.allState = false;
				}
				mTrialOneselfHeroList.Add((ulong)info[i].unHeroID ,  trialOneselfHero);
			}
		}
	}
	/// <summary>
	/// 处理试炼对手英雄列表
	/// </summary>
	void HandleTrialEnemyHeroList(NGAckTrialsItemDetail enemyData)
	{
		// A new TrialEnemyHero replaces the previous one, so campHeroList is empty until the
		// formation reply arrives.
		mTrialEnemyHero = new TrialEnemyHero();
		mTrialEnemyHero.nVipLevel = enemyData.nVipLevel;
		mTrialEnemyHero.nLevel = enemyData.nLevel;
		mTrialEnemyHero.nZone = enemyData.nZone;

		mTrialEnemyHero.unBattlePower = (int)enemyData.unBattlePower;
		mTrialEnemyHero.unTid = enemyData.unPicID;
		mTrialEnemyHero.unUserID = enemyData.unUserID;
		mTrialEnemyHero.unZoneRank =(int)enemyData.unZoneRank;
		mTrialEnemyHero.name = enemyData.szName;
		mTrialEnemyHero.mountTid = (int)enemyData.umMount;
		mTrialEnemyHero.campHeroTIDList = enemyData.CampHeroTIDList;

		List<uint> data = new List<uint>();
		data.Add((uint)enemyData.unUserID);
		// The formation request carries the enemy id cast to uint, with both other arguments set
		// to 1.
		ArenaProxy.SendRolesFormInfo(data , 1 ,1);
	}
	/// <summary>
	/// 对手英雄的详细信息
	/// </summary>
	/// <param name="Info">Info.</param>
	void HandleTrialEnemyDataHeroList(NGAckRolesFormInfo Info)
	{
		
		// Heroes with dwFashionId 0 take their tid instead: a hero with tid 1001 and dwFashionId 0
		// is stored with dwFashionId 1001. The message is changed in place and stored, so
		// mTrialEnemyHero must already exist from a detail reply.
		for (int i= 0; i<Info.roles.Count; i++)
		{
			for(int j = 0; j < Info.roles[i].heros.Count; j++)
			{
				if(Info.roles[i].heros[j].dwFashionId == 0)
				{
					Info.roles[i].heros[j].dwFashionId = Info.roles[i].heros[j].tid;
				}
			}
		}
		mTrialEnemyHero.campHeroList = Info;
	}
	#endregion
}
