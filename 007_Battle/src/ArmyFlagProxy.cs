/*
 * Keeps the player's league flag state from the server. SendReqLeagueFlagInfo asks for the flag
 * info and SendReqUpLeagueFlag sends a flag operation; both are static and hold no state. The two
 * handlers store the replies in flagInfo and flagUpInfo and forward notifications to views. For
 * operation type 0, the new flag level is also passed to HeroProxy.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;
using System.IO;
using OneBuf.Meta;
using SanGuo.DB;
using SanGuo.Protocol;

public class ArmyFlagProxy : NetProxy
{
	public static string NAME = "ArmyFlagProxy";

	public ArmyFlagProxy()
		: base(NAME)
	{
	}

	private const int LEAGUE_FLAGINFO_REQ = 52014;
	private const int LEAGUE_FLAGINFO_ACK = 52015;

	public bool isRecvData = false;
	SanGuo.Protocol.NGTLeagueFlagInfo flagInfo;
	SanGuo.Protocol.NGAckUpLeagueFlag flagUpInfo;
	
	public SanGuo.Protocol.NGTLeagueFlagInfo FlagInfo { get{ return flagInfo;} }
	public SanGuo.Protocol.NGAckUpLeagueFlag FlagUpInfo { get{ return flagUpInfo;} }
	
	// Interests
	private List<int> mListMSGInterests = new List<int>()
	{
		LEAGUE_FLAGINFO_ACK,
		NGPlayerProtocol.REQ_LEAGUE_UP_FLAG,
	};
	public override IList<int> ListMSGInterests()
	{
		return mListMSGInterests;
	}

	/// <summary>
	/// The upgrade reply is received under REQ_LEAGUE_UP_FLAG, not the REQ_UP_LEAGUE_FLAG ID used
	/// to send it, and is forwarded to views under that same ID.
	/// </summary>
	public override void HandleMSG( INotification notification )
	{
		if(notification.ID == LEAGUE_FLAGINFO_ACK)
		{
			HandleAckLeagueFlagInfo(notification);
		}
		else if(notification.ID == NGPlayerProtocol.REQ_LEAGUE_UP_FLAG)
		{
			HandleAckUpLeagueFlag(notification);
		}
	}

	// Mehodes 
	
	// send request
	public static void SendReqLeagueFlagInfo()
	{
		Game.GetNetManager().SendProtocolToGS(null, LEAGUE_FLAGINFO_REQ, (uint)GS_MODULE_PS.LEAGUE_MODULE_PS);
	}
	
	/// <summary>
	/// The cast to byte keeps only the low eight bits, so a type of 256 would be sent as 0.
	/// </summary>
	public static void SendReqUpLeagueFlag( int type)
	{
		NGReqUpLeagueFlag send = new NGReqUpLeagueFlag ();
		send.nOpType = (byte)type;
		
		MemoryStream memStream = new MemoryStream ();
		ProtocolSerializer pSer = new ProtocolSerializer ();
		pSer.Serialize (memStream, send);
		
		Game.GetNetManager().SendProtocolToGS(memStream, NGPlayerProtocol.REQ_UP_LEAGUE_FLAG, (uint)GS_MODULE_PS.LEAGUE_MODULE_PS);
	}

	/// <summary>
	/// Only the flag part of the reply is kept; on error nothing changes and no notification goes
	/// out.
	/// </summary>
	private void HandleAckLeagueFlagInfo(INotification notification)
	{
		NetEventData body = notification.Body as NetEventData;
		if (body.head.uMsgErrno != 0)
		{
			return;
		}
		
		MemoryStream memStream = new MemoryStream ();
		memStream.Write (body.buf, 0, body.len);
		memStream.Seek (0, SeekOrigin.Begin);
		
		ProtocolSerializer pser = new ProtocolSerializer ();
		NGAckLeagueFlagInfo info = new NGAckLeagueFlagInfo ();
		info = pser.Deserialize (memStream, null, typeof(NGAckLeagueFlagInfo)) as NGAckLeagueFlagInfo;

		flagInfo = info.flag;
		this.SendNotification (LEAGUE_FLAGINFO_ACK);
	}
	
	private void HandleAckUpLeagueFlag(INotification notification)
	{
		NetEventData body = notification.Body as NetEventData;
		if (body.head.uMsgErrno != 0)
		{
			return;
		}

		MemoryStream memStream = new MemoryStream ();
		memStream.Write (body.buf, 0, body.len);
		memStream.Seek (0, SeekOrigin.Begin);
		
		ProtocolSerializer pser = new ProtocolSerializer ();
		NGAckUpLeagueFlag info = new NGAckUpLeagueFlag ();
		info = pser.Deserialize (memStream, null, typeof(NGAckUpLeagueFlag)) as NGAckUpLeagueFlag;

		flagUpInfo = info;
		this.SendNotification(NGPlayerProtocol.REQ_LEAGUE_UP_FLAG);
		
		// Views are notified before HeroProxy is updated, so a listener reading the hero flag
		// value during that notification still sees the old level.
		if(info.nOpType == 0)
		{
			HeroProxy heroProxy = Facade.RetrieveProxy( HeroProxy.NAME ) as HeroProxy;
			heroProxy.SetGuildFlagValue((int)info.nlevel);
		}
	}

}
