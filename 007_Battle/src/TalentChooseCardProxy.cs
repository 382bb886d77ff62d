/*
 * Client network proxy for the talent card-draw feature. It sends base-info, draw and reset
 * requests to the game server and turns the three replies it listens for into stored state, each
 * followed by a notification with the same protocol id. Base info updates the player's talent coin
 * count on PlayerProxy and merges the drawable items into a dictionary keyed by id, so ids missing
 * from a later reply keep their old entries. A draw reply replaces the award list, and a failed
 * draw leaves the list empty while listeners are still notified. A reset reply notifies only on
 * success.
 */
using System.IO;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.patterns.facade;
using CALNEREN.patterns.proxy;
using SanGuo.Protocol;
using SanGuo.DB;
using UnityEngine;

public class TalentChooseCardProxy : NetProxy
{
	public static string NAME = "TalentChooseCardProxy";

	public TalentChooseCardProxy()
		: base(NAME)
	{
	}
	//翻牌天赋基础信息
    public GSTAckExtractGiftBaseInfo mNGAckTalentChooseCardBaseInfo;
	//翻牌天赋抽取列表
	public Dictionary<uint, TExtractGiftItem> mTalentChooseCardBaseList = new Dictionary<uint, TExtractGiftItem>();
    //抽取道具列表
    public List<TExtGiftRwd> mChooseCardAwardList = new List<TExtGiftRwd>();
	//主动请求协议
	private List<int> mListMSGInterests = new List<int>()
	{
		Protocol.GS_ACK_TALENT_CHOOSE_CARD_BASE_INFO,
		Protocol.GS_ACK_CHOOSE_CARD,
		Protocol.GS_ACK_RESET_PLATE,
	};
	//主动请求协议
	public override IList<int> ListMSGInterests()
	{
		return mListMSGInterests;
	}
	//数据返回
	public override void HandleMSG(INotification notification)
	{
		NetEventData data = notification.Body as NetEventData;
		//基础信息回包
		if (notification.ID == Protocol.GS_ACK_TALENT_CHOOSE_CARD_BASE_INFO)
		{
			ReturnAckTalentChooseCardBaseInfo(data);
		}
		//抽牌回包
		else if (notification.ID == Protocol.GS_ACK_CHOOSE_CARD)
		{
			ReturnAckChooseCard(data);
		}
        //重置回包
        else if (notification.ID == Protocol.GS_ACK_RESET_PLATE)
        {
            ReturnAckReset(data);
        }
	}
	//请求天赋翻牌信息
	public void SendReqTalentChooseCardBaseInfo()
	{
		Game.GetNetManager().SendProtocolToGS(null, Protocol.GS_REQ_TALENT_CHOOSE_CARD_BASE_INFO, Protocol.SESSION);
	}
	//返回天赋翻牌信息   
	private void ReturnAckTalentChooseCardBaseInfo(NetEventData data)
	{
		if (data != null && data.head.uMsgErrno == 0)
		{
			GSTAckExtractGiftBaseInfo ngAckTalentChooseCardBaseInfo = new GSTAckExtractGiftBaseInfo();
			MemoryStream stream = new MemoryStream();
			stream.Write(data.buf, 0, data.len);
			stream.Seek(0, SeekOrigin.Begin);
			ProtocolSerializer serializer = new ProtocolSerializer();
			ngAckTalentChooseCardBaseInfo = serializer.Deserialize(stream, null, typeof(GSTAckExtractGiftBaseInfo)) as GSTAckExtractGiftBaseInfo;

			this.mNGAckTalentChooseCardBaseInfo = ngAckTalentChooseCardBaseInfo;

            //刷新翻牌抽取天赋币
            var playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            // The coin balance is stored on PlayerProxy, so this reply overwrites it there.
            // exgiftscore is cast to int.
            playerProxy.playerBaseInfo.talentCoin = (int)ngAckTalentChooseCardBaseInfo.exgiftscore;
            

			// Adds or replaces each item by id; nothing is taken out of the dictionary.
			ngAckTalentChooseCardBaseInfo.extractlist.ForEach(delegate(TExtractGiftItem x)
			{
				this.mTalentChooseCardBaseList[x.id] = x;
			});

			this.SendNotification(Protocol.GS_ACK_TALENT_CHOOSE_CARD_BASE_INFO);
		}
	}
	//发送翻牌请求
	public void SendReqChooseCard(byte type)
	{
		GSTReqExtractGift packet = new GSTReqExtractGift();
		packet.type = type;
		MemoryStream packetStream = new MemoryStream();
		ProtocolSerializer serializer = new ProtocolSerializer();
		serializer.Serialize(packetStream, packet);
		Game.GetNetManager().SendProtocolToGS(packetStream, Protocol.GS_REQ_CHOOSE_CARD, Protocol.SESSION);
		packetStream = null;
		serializer = null;
		packet = null;
	}
	//返回翻牌请求
	private void ReturnAckChooseCard(NetEventData data)
	{
		if (data != null)
		{
            if (data.head.uMsgErrno == 0)
            {
                GSTAckExtractGift ngAckChooseCard = new GSTAckExtractGift();
                MemoryStream stream = new MemoryStream();
                stream.Write(data.buf, 0, data.len);
                stream.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer serializer = new ProtocolSerializer();
                ngAckChooseCard = serializer.Deserialize(stream, null, typeof(GSTAckExtractGift)) as GSTAckExtractGift;

                this.mChooseCardAwardList.Clear();
                // The field now refers to the deserialized reply's rewardlist instead of the list
                // that was just cleared.
                this.mChooseCardAwardList = ngAckChooseCard.rewardlist;

                this.SendNotification(Protocol.GS_ACK_CHOOSE_CARD);
            }
            else 
            {
                this.mChooseCardAwardList.Clear();
                this.SendNotification(Protocol.GS_ACK_CHOOSE_CARD);
            }
		}
		else
		{
            this.mChooseCardAwardList.Clear();
            this.SendNotification(Protocol.GS_ACK_CHOOSE_CARD);
		}
	}

	//请求重置
    public void SendReqReset()
    {
        Game.GetNetManager().SendProtocolToGS(null, Protocol.GS_REQ_RESET_PLATE, Protocol.SESSION);
    }

	//返回重置
    private void ReturnAckReset(NetEventData data)
	{
		// Only a successful reply is sent on. Nothing is stored, so views must request base info
		// again to see the reset state.
		if (data != null && data.head.uMsgErrno == 0)
		{
            this.SendNotification(Protocol.GS_ACK_RESET_PLATE);
		}
	}
}
