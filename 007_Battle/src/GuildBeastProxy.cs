/*
 * Caches league boss monster data received from the game server and passes each reply on to
 * listeners. Each reply handler drops packets with a non-zero error code, deserializes the body,
 * and stores it in one of the m_ fields read through the Prop properties. It then sends a
 * notification under the same protocol ID. League update and deal indications only re-send the
 * cached boss notification, and only after the first boss reply has arrived, a condition that
 * Reset clears. The SendReq methods serialize their request objects and send them with
 * SessionSendType.SendToGS.
 */
using CALNEREN.Interfaces;
using SanGuo.Protocol;
using System;
using System.Collections.Generic;
using System.IO;
public class GuildBeastProxy : NetProxy
{
	public static string NAME = "GuildBeastProxy";

	public GuildBeastProxy()
		: base(NAME)
	{
	}
	
	private NGAckLeagueBossMonster m_common;
	private List<NGTFeedBossMonsterRank> m_feedRanking = new List<NGTFeedBossMonsterRank>();
	private List<NGTChallengeBossMonsterRank> m_challengeRanking = new List<NGTChallengeBossMonsterRank>();
	private NGAckFeedLeagueBossMonster m_feedResult;
	private NGAckFightLeagueBossMonster m_fightReport;
	
	/// <summary>
	/// Set by the first successful boss reply and cleared by Reset; it gates the update and deal
	/// indications so listeners are not told about boss data that has not been loaded.
	/// </summary>
	private bool isCommonDataReached;
	private List<int> mListMSGInitersts = new List<int>()
	{
		(int)Protocol.Type.ACK_LEAGUE_BOSS_MONSTER,
		(int)Protocol.Type.ACK_LEAGUE_BOSS_MONSTER_RANK,
		(int)Protocol.Type.ACK_FEED_LEAGUE_BOSS_MONSTER,
		(int)Protocol.Type.ACK_FIGHT_LEAGUE_BOSS_MONSTER,
		(int)Protocol.Type.IND_LEAGUE_UPDATE,
		(int)Protocol.Type.IND_LEAGUE_DEAL_NOTIFY,
	};

	/// <summary>
	/// Clears only the flag; cached replies and rankings stay until new replies replace them.
	/// </summary>
	public void Reset ()
	{
		isCommonDataReached = false;
	}

	public NGAckLeagueBossMonster PropCommon {
		get {
			return m_common;
		}
	}

	/// <summary>
	/// Returns the live list, which each ranking reply clears and refills in place, so callers
	/// holding it see the new contents.
	/// </summary>
	public List<NGTFeedBossMonsterRank> PropFeedRanking {
		get {
			return m_feedRanking;
		}
	}

	public List<NGTChallengeBossMonsterRank> PropChallengeRanking {
		get {
			return m_challengeRanking;
		}
	}

	public NGAckFeedLeagueBossMonster PropFeedResult {
		get {
			return m_feedResult;
		}
	}

	public NGAckFightLeagueBossMonster PropFightReport {
		get {
			return m_fightReport;
		}
	}

	public override IList<int> ListMSGInterests ()
	{
		return mListMSGInitersts;
	}

	/// <summary>
	/// Routes each subscribed protocol ID to its handler; any other ID falls through to the default
	/// case.
	/// </summary>
	public override void HandleMSG (INotification notification)
	{
		int msgType = notification.ID;
		switch (msgType) {
		case (int)Protocol.Type.ACK_LEAGUE_BOSS_MONSTER: {
				handleAckLeagueBossMonster (notification);
				break;
			}
		case (int)Protocol.Type.ACK_LEAGUE_BOSS_MONSTER_RANK: {
				handleAckLeagueBossMonsterRank (notification);
				break;
			}
		case (int)Protocol.Type.ACK_FEED_LEAGUE_BOSS_MONSTER: {
				handleAckFeedLeagueBossMonster (notification);
				break;
			}
		case (int)Protocol.Type.ACK_FIGHT_LEAGUE_BOSS_MONSTER: {
				handleAckFightLeagueBossMonster (notification);
				break;
			}
		// No new request is made here; the notification only tells listeners to read PropCommon
		// again.
		case (int)Protocol.Type.IND_LEAGUE_UPDATE: {
				if (isCommonDataReached) {
					SendNotification ((int)Protocol.Type.ACK_LEAGUE_BOSS_MONSTER);
				}
				break;
			}
		case (int)Protocol.Type.IND_LEAGUE_DEAL_NOTIFY: {
				if (isCommonDataReached) {
					SendNotification ((int)Protocol.Type.ACK_LEAGUE_BOSS_MONSTER);
				}
				break;
			}
		default:
			break;
		}
	}

	private void handleAckLeagueBossMonster (INotification notification)
	{
		NetEventData evtData = notification.Body as NetEventData;
		if (evtData.head.uMsgErrno != 0)
			return;

		MemoryStream stream = new MemoryStream ();
		stream.Write (evtData.buf, 0, evtData.len);
		stream.Seek (0, SeekOrigin.Begin);
		ProtocolSerializer serializer = new ProtocolSerializer ();
		NGAckLeagueBossMonster obj = new NGAckLeagueBossMonster ();
		obj = serializer.Deserialize (stream, null, typeof(NGAckLeagueBossMonster)) as NGAckLeagueBossMonster;
		
		m_common = obj;
		
		isCommonDataReached = true;
		SendNotification ((int)Protocol.Type.ACK_LEAGUE_BOSS_MONSTER);
	}

	/// <summary>
	/// The reply's nType chooses which ranking it fills. Feed ranks are sorted by nEnergy and
	/// challenge ranks by nDamage, both from highest to lowest; for example, energies 30, 90 and 50
	/// end up as 90, 50, 30. Equal values have no fixed order, because List.Sort is not stable. Any
	/// other nType leaves both lists unchanged. The notification carries nType as its body so
	/// listeners can tell the two rankings apart.
	/// </summary>
	private void handleAckLeagueBossMonsterRank (INotification notification)
	{
		NetEventData evtData = notification.Body as NetEventData;
		if (evtData.head.uMsgErrno != 0)
			return;

		MemoryStream stream = new MemoryStream ();
		stream.Write (evtData.buf, 0, evtData.len);
		stream.Seek (0, SeekOrigin.Begin);
		ProtocolSerializer serializer = new ProtocolSerializer ();
		NGAckLeagueBossMonsterRank obj = new NGAckLeagueBossMonsterRank ();
		obj = serializer.Deserialize (stream, null, typeof(NGAckLeagueBossMonsterRank)) as NGAckLeagueBossMonsterRank;
		
		if (obj.nType == (byte)SanGuo.Protocol.Type.FEED_BOSS_MONSTER_RANK) {
			m_feedRanking.Clear ();
			for (int i = 0; i < obj.feedRank.Count; i++) {
				m_feedRanking.Add (obj.feedRank [i]);
			}
			m_feedRanking.Sort ((v1, v2) => {
				if (v1.nEnergy < v2.nEnergy) {
					return 1;
				} else if (v1.nEnergy > v2.nEnergy) {
					return -1;
				} else {
					return 0;
				}
			});
		} else if (obj.nType == (byte)SanGuo.Protocol.Type.CHALLENGE_BOSS_MONSTER_RANK) {
			m_challengeRanking.Clear ();
			for (int i = 0; i < obj.challengeRank.Count; i++) {
				m_challengeRanking.Add (obj.challengeRank [i]);
			}
			m_challengeRanking.Sort ((v1, v2) => {
				if (v1.nDamage < v2.nDamage) {
					return 1;
				} else if (v1.nDamage > v2.nDamage) {
					return -1;
				} else {
					return 0;
				}
			});
		}
		SendNotification ((int)Protocol.Type.ACK_LEAGUE_BOSS_MONSTER_RANK, obj.nType);
	}

	/// <summary>
	/// Stores the feed reply for PropFeedResult before notifying.
	/// </summary>
	private void handleAckFeedLeagueBossMonster (INotification notification)
	{
		NetEventData evtData = notification.Body as NetEventData;
		if (evtData.head.uMsgErrno != 0)
			return;

		MemoryStream stream = new MemoryStream ();
		stream.Write (evtData.buf, 0, evtData.len);
		stream.Seek (0, SeekOrigin.Begin);
		ProtocolSerializer serializer = new ProtocolSerializer ();
		NGAckFeedLeagueBossMonster obj = new NGAckFeedLeagueBossMonster ();
		obj = serializer.Deserialize (stream, null, typeof(NGAckFeedLeagueBossMonster)) as NGAckFeedLeagueBossMonster;
		
		m_feedResult = obj;
		
		SendNotification ((int)Protocol.Type.ACK_FEED_LEAGUE_BOSS_MONSTER);
	}

	/// <summary>
	/// Stores the fight reply for PropFightReport before notifying.
	/// </summary>
	private void handleAckFightLeagueBossMonster (INotification notification)
	{
		NetEventData evtData = notification.Body as NetEventData;
		if (evtData.head.uMsgErrno != 0)
			return;

		MemoryStream stream = new MemoryStream ();
		stream.Write (evtData.buf, 0, evtData.len);
		stream.Seek (0, SeekOrigin.Begin);
		ProtocolSerializer serializer = new ProtocolSerializer ();
		NGAckFightLeagueBossMonster obj = new NGAckFightLeagueBossMonster ();
		obj = serializer.Deserialize (stream, null,
            typeof(NGAckFightLeagueBossMonster)) as NGAckFightLeagueBossMonster;
		
		m_fightReport = obj;
		
		SendNotification ((int)Protocol.Type.ACK_FIGHT_LEAGUE_BOSS_MONSTER);
	}

	/// <summary>
	/// Sends the request with no body, so a null stream is passed.
	/// </summary>
	public void SendReqLeagueBossMonster ()
	{
		Game.GetNetManager ().SendProtocolToGS (null, (int)Protocol.Type.REQ_LEAGUE_BOSS_MONSTER, SessionSendType.SendToGS);
	}

	/// <summary>
	/// type goes out as the request's nType; the reply's nType then decides which ranking list
	/// handleAckLeagueBossMonsterRank fills.
	/// </summary>
	public void SendReqLeagueBossMonsterRank (byte type)
	{
		NGReqLeagueBossMonsterRank obj = new NGReqLeagueBossMonsterRank ();
		obj.nType = type;
		MemoryStream stream = new MemoryStream ();
		ProtocolSerializer serializer = new ProtocolSerializer ();
		serializer.Serialize (stream, obj);
		Game.GetNetManager ().SendProtocolToGS (stream, (int)Protocol.Type.REQ_LEAGUE_BOSS_MONSTER_RANK, SessionSendType.SendToGS);
		serializer = null;
		obj = null;
		stream = null;
	}

	public void SendReqFeedLeagueBossMonster (byte type)
	{
		NGReqFeedLeagueBossMonster obj = new NGReqFeedLeagueBossMonster ();
		obj.nType = type;
		MemoryStream stream = new MemoryStream ();
		ProtocolSerializer serializer = new ProtocolSerializer ();
		serializer.Serialize (stream, obj);
		Game.GetNetManager ().SendProtocolToGS (stream, (int)Protocol.Type.REQ_FEED_LEAGUE_BOSS_MONSTER, SessionSendType.SendToGS);
		serializer = null;
		obj = null;
		stream = null;
	}

	public void SendReqFightLeagueBossMonster ()
	{
		Game.GetNetManager ().SendProtocolToGS (null, (int)Protocol.Type.REQ_FIGHT_LEAGUE_BOSS_MONSTER, SessionSendType.SendToGS);
	}
}
