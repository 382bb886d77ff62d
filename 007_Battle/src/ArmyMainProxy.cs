/*
 * Fetches the league main info and sends league broadcast text to the league module. The main-info
 * reply is stored for views, and IsOpen works out whether the league feature applies to the
 * player. The send methods are static; only HandleAckLeagueMainInfo writes mainInfo, and the
 * broadcast acknowledgement is only checked for an error code.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;
using System.IO;
using OneBuf.Meta;
using SanGuo.DB;
using SanGuo.Protocol;

public class ArmyMainProxy : NetProxy
{
	public static string NAME = "ArmyMainProxy";

	public ArmyMainProxy()
		: base(NAME)
	{
	}

	private const int LEAGUE_MAININFO_REQ = 52020;
	private const int LEAGUE_MAININFO_ACK = 52021;
	private const int LEAGUE_SET_BROAD_REQ = 52018;
	private const int LEAGUE_SET_BROAD_ACK = 52019;

	public bool isRecvData = false;
	SanGuo.Protocol.NGAckLeagueMainInfo mainInfo;
	
	/// <summary>
	/// Returns 2 when the player already has a league (leagueID non-zero). It returns 1 when not in
	/// one and at or above the open level of function-open row 7, else 0; for example, leagueID 0,
	/// OpenLevel 15 and level 15 give 1.
	/// </summary>
	public int IsOpen()
	{	

		int result = 0;
		PlayerProxy playerProxy = Facade.RetrieveProxy( PlayerProxy.NAME ) as PlayerProxy;
		if(playerProxy.playerBaseInfo.leagueID == 0)
		{
			FunctionOpen open = DBStore.instance.getFunctionOpen(7);
			if(playerProxy.level >= open.OpenLevel)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
		}
		else
		{
			result = 2;
		}
		return result;
	}
	
	// Interests
	private List<int> mListMSGInterests = new List<int>()
	{
		LEAGUE_MAININFO_ACK,
		LEAGUE_SET_BROAD_ACK,
	};
	public override IList<int> ListMSGInterests()
	{
		return mListMSGInterests;
	}

	public SanGuo.Protocol.NGAckLeagueMainInfo MainInfo { get{ return mainInfo;} }

	public override void HandleMSG( INotification notification )
	{
		if(notification.ID == LEAGUE_MAININFO_ACK)
		{
			HandleAckLeagueMainInfo(notification);
		}
		else if(notification.ID == LEAGUE_SET_BROAD_ACK)
		{
			HandleAckLeagueSetBroad(notification);
		}
	}

	// Mehodes 
	
	// send request
	public static void SendReqLeagueMainInfo()
	{
		Game.GetNetManager().SendProtocolToGS(null, LEAGUE_MAININFO_REQ, (uint)GS_MODULE_PS.LEAGUE_MODULE_PS);
	}
	
	/// <summary>
	/// The reply arrives as LEAGUE_SET_BROAD_ACK and goes to HandleAckLeagueSetBroad.
	/// </summary>
	public static void SendReqLeagueSetBroad( string str)
	{
		NGReqLeagueSetBroad send = new NGReqLeagueSetBroad ();
		send.broad = str;
		
		MemoryStream memStream = new MemoryStream ();
		ProtocolSerializer pSer = new ProtocolSerializer ();
		pSer.Serialize (memStream, send);
		
		Game.GetNetManager().SendProtocolToGS(memStream, LEAGUE_SET_BROAD_REQ, (uint)GS_MODULE_PS.LEAGUE_MODULE_PS);
	}

	
	/// <summary>
	/// Keeps the whole reply as mainInfo, then notifies views under the same ACK ID; on error
	/// nothing changes.
	/// </summary>
	private void HandleAckLeagueMainInfo(INotification notification)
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
		NGAckLeagueMainInfo info = new NGAckLeagueMainInfo ();
		info = pser.Deserialize (memStream, null, typeof(NGAckLeagueMainInfo)) as NGAckLeagueMainInfo;

		mainInfo = info;
		this.SendNotification (LEAGUE_MAININFO_ACK);
	}
	
	/// <summary>
	/// Neither success nor error changes state or raises a notification.
	/// </summary>
	private void HandleAckLeagueSetBroad(INotification notification)
	{
		NetEventData body = notification.Body as NetEventData;
		if (body.head.uMsgErrno != 0)
		{
			return;
		}
	}
	
}
