/*
 * Keeps the client's copy of the player's bag in step with the game server, in two dictionaries:
 * one for ordinary items and one for hero fragments. Requests (bag list, use item, combine
 * fragment, compose item, equipment sell) are serialized with ProtocolSerializer and sent to the
 * game server. Replies come back through HandleMSG, which dispatches by message ID. Bag list
 * replies are decoded and merged entry by entry, using the item definitions in DBStore; a
 * PackItemChange naming the touched tids is then broadcast, and HeroProxy and RelicsProxy are
 * asked to recompute. Static fields carry request context, such as the hero awaiting a combine,
 * from a send to its reply.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using System.IO;
using CALNEREN.Interfaces;
using SanGuo.Protocol;
using SanGuo.DB;

	public class PlayerBagProxy : NetProxy
	{
		/// <summary>
		/// Set to true after any bag list reply has been merged; nothing in this class sets it back
		/// to false.
		/// </summary>
		public bool isRecvData;

		/// <summary>
		/// Keyed by item tid; holds only non-fragment items with count above 0 whose definition
		/// DBStore returns.
		/// </summary>
		public Dictionary<uint, PackItem> packItems;
		/// <summary>
		/// Keyed by fragment tid; holds items whose DBStore ItemType is HERO_FRAG and whose count
		/// is above 0.
		/// </summary>
		public Dictionary<uint, HeroPackItem> heroFragmentItems;

		
		public class PackItem
		{
			public TPackItem serverInfo;
			public Item clientInfo;
		}

		private static List<IDCount> usePackItemList;

		public static bool BagBoxBol = false;                //宝箱使用控制

		public static bool CampResSign = false;  //英雄招募返回
		public static bool CampResSignShow = false;       //英雄招募成功
		public static ErrorCodeWnd.ItemCoinCollect.PlayEndCallBack mCallback = null;
		/// <summary>
		/// Only these message IDs are delivered to HandleMSG; a reply whose ID is missing here is
		/// never handled by this proxy.
		/// </summary>
		private List<int> mListMSGInterests = new List<int>()
		{
			(int)NetMsgEnum.Client_Reslut_BagList,
			(int)NetMsgEnum.Client_Public_BagItem,
			(int)NetMsgEnum.Client_Reslut_UseItem,
			(int)NetMsgEnum.Client_Reslut_ComposeItem,
			(int)NetMsgEnum.Client_Reslut_CombineFrag,
			(int)NetMsgEnum.Client_Public_EquipSell,
		};
		public static string NAME = "PlayerBagProxy";

		public PlayerBagProxy()
			: base(NAME)
		{
			InitMsgData();
		}

		/// <summary>
		/// clientInfo is the hero that the item definition's CombineResult points to, and itemInfo
		/// is the fragment's own definition.
		/// </summary>
		public class HeroPackItem
		{
			public TPackItem serverInfo;
			public Hero clientInfo;
			public Item itemInfo;
			public bool isFragment;
			public bool isRecruit;
		}

		/// <summary>
		/// Body of the Client_Reslut_BagList notification: forceRefresh is true when packItems was
		/// empty before the merge, and changeList holds each touched tid once.
		/// </summary>
		public class PackItemChange
		{
			public bool forceRefresh;
			public List<UInt32> changeList = new List<uint>();
		}

		/// <summary>
		/// Written by SendCombineHeroFrag and reset to 0 by HandleCombineFrag; while it is 0, a
		/// combine reply raises no notification.
		/// </summary>
		private static UInt32 heroFragWillCombineID = 0;
		private static IDCount combineItemIDCount;
		/// <summary>
		/// Compared against Item.ItemType from DBStore; in this class only HERO_FRAG decides which
		/// dictionary an entry goes to.
		/// </summary>
		public enum BagItemType
		{
			ITEM_NORMAL = 1,
			ITEM_USE = 2,
			HERO_FRAG = 4,
			GEM = 5,
			HORSE_EQUIP = 6,
			ARTIFACT = 11
		}
		
		
		
		public override IList<int> ListMSGInterests()
		{
			return mListMSGInterests;
		}
		
		
		/// <summary>
		/// Both bag list messages run the merge first, then SetHeroFragment and RefreshCost, so
		/// those two proxies read the updated dictionaries.
		/// </summary>
		public override void HandleMSG(INotification notification)
		{
			NetEventData data = notification.Body as NetEventData;
			if(notification.ID == (int)NetMsgEnum.Client_Reslut_BagList)
			{
				this.HandleAckBagList(data);
				HeroProxy heroProxy = ((NetProxy)this.Facade.RetrieveProxy(HeroProxy.NAME)) as HeroProxy;
				heroProxy.SetHeroFragment();
				RelicsProxy relicsProxy = ((NetProxy)this.Facade.RetrieveProxy(RelicsProxy.NAME)) as RelicsProxy;
				relicsProxy.RefreshCost();
				
			}
			else if(notification.ID == (int)NetMsgEnum.Client_Public_BagItem)
			{
				this.HandleAckBagList1(data);
				HeroProxy heroProxy = ((NetProxy)this.Facade.RetrieveProxy(HeroProxy.NAME)) as HeroProxy;
				heroProxy.SetHeroFragment();
				RelicsProxy relicsProxy = ((NetProxy)this.Facade.RetrieveProxy(RelicsProxy.NAME)) as RelicsProxy;
				relicsProxy.RefreshCost();
				
			}
			else if(notification.ID == (int)NetMsgEnum.Client_Reslut_UseItem)
			{
				this.HandleAckUseItem(data);
			}
			else if(notification.ID == (int)NetMsgEnum.Client_Reslut_ComposeItem)
			{
				// The compose reply is relayed with no body and without checking uMsgErrno.
				this.SendNotification((int)NetMsgEnum.Client_Reslut_ComposeItem);
			}
			else if(notification.ID == (int)NetMsgEnum.Client_Reslut_CombineFrag)
			{
				// A fragment combine refreshes HeroProxy's fragments but not the relics cost.
				this.HandleCombineFrag(data);
				HeroProxy heroProxy = ((NetProxy)this.Facade.RetrieveProxy(HeroProxy.NAME)) as HeroProxy;
				heroProxy.SetHeroFragment();
			}
			else if (notification.ID ==(int)NetMsgEnum.Client_Public_EquipSell)
			{
				RetrunAckEquipSell(data);
			}
		}
		/// <summary>
		/// Every id is logged and copied into vecEquipId in list order; an empty list still sends a
		/// request with an empty vector.
		/// </summary>
		public static void SendReqEquipSell(List<UInt64> equipIdList)
		{
			NGReqEquipSell NewReqData = new NGReqEquipSell();
			for(int i=0;i<equipIdList.Count;i++)
			{   
				Debug.Log("卖出***************"+equipIdList[i]);
				NewReqData.vecEquipId.Add(equipIdList[i]);

			}
			MemoryStream stream = new System.IO.MemoryStream();
			var serializer = new SanGuo.Protocol.ProtocolSerializer();
			serializer.Serialize(stream, NewReqData);
			Game.GetNetManager().SendProtocolToGS(stream, (int)NetMsgEnum.Client_Request_EquipSell, SRouterType.SROUTER_BY_TGD);
			stream = null;
			serializer = null;
			NewReqData = null;
		}
		/// <summary>
		/// Acts only when the reply carries error number 0; failed replies raise nothing, and the
		/// notification is sent without a body.
		/// </summary>
		private void RetrunAckEquipSell(NetEventData data)
		{  
			if(data!=null&&data.head.uMsgErrno==0)
			{
				NGAckEquipSell NewEquipSell=new NGAckEquipSell();
				MemoryStream stream = new System.IO.MemoryStream();
				// The received bytes are written into a new stream, which is then rewound; without
				// the Seek the deserializer would start reading at the end of the stream.
				stream.Write(data.buf, 0, data.len);
				stream.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				NewEquipSell = serializer.Deserialize(stream,null,typeof(NGAckEquipSell)) as NGAckEquipSell;
				this.SendNotification((int)NetMsgEnum.Client_Public_EquipSell);
			}
		}
		
		
		
		private void HandleCombineFrag(NetEventData data)
		{
			// Requires a successful reply and a pending hero tid; the tid is the notification body
			// and is then cleared, so a second reply for the same combine is ignored.
			if(data!=null && data.head.uMsgErrno==0 && heroFragWillCombineID>0)
			{
				this.SendNotification((int)NetMsgEnum.Client_Reslut_CombineFrag, heroFragWillCombineID);
				heroFragWillCombineID = 0;
			}
		}

		/// <summary>
		/// 返回NGAckBagList封包
		/// </summary>
		/// <param name="data"></param>
		/// 
		private void HandleAckBagList1(NetEventData data)
		{
			// A null reply changes nothing and sends no notification.
			if(data!=null)
			{
				NGAckBagList ackMsg = new NGAckBagList();
				MemoryStream stream = new System.IO.MemoryStream();
				stream.Write(data.buf, 0, data.len);
				stream.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				ackMsg = serializer.Deserialize(stream, null, typeof(NGAckBagList)) as NGAckBagList;
				
				PackItemChange change = new PackItemChange();
				// Example: after SendReqBagItems empties packItems, the next reply gets
				// forceRefresh true.
				if(packItems.Count==0)
					change.forceRefresh = true;
				else
					change.forceRefresh = false;
				
				// Merge rule for each tid: a count above 0 adds or replaces the entry, and a count
				// of 0 removes it. Example: if tid 5 is held with count 3 and the reply has tid 5
				// with count 0, the entry is dropped and 5 goes into changeList. A tid that
				// DBStore does not know is skipped and left out of changeList.
				foreach(TPackItem msgItem in ackMsg.items)
				{
					Item tempItem = DBStore.instance.getItem((int)msgItem.tid);
					if(tempItem!=null)
					{
						if(tempItem.ItemType==(int)BagItemType.HERO_FRAG)
						{
							HeroPackItem item = new HeroPackItem();
							// Fragment entries copy only tid and count into a fresh TPackItem,
							// while ordinary items keep the received object.
							item.serverInfo = new TPackItem();
							item.serverInfo.tid = msgItem.tid;
							item.serverInfo.count = msgItem.count;
							item.isFragment = true;
							item.itemInfo = tempItem;
							int heroID = tempItem.CombineResult;
							item.clientInfo = DBStore.instance.getHero(heroID);
							
							if(heroFragmentItems.ContainsKey(msgItem.tid))
							{
								if(msgItem.count>0)
									heroFragmentItems[msgItem.tid] = item;
								else
									heroFragmentItems.Remove(msgItem.tid);
								
							}
							else if(msgItem.count>0)
							{
								heroFragmentItems.Add(msgItem.tid, item);
							}
							
							// The tid is listed even when its count is 0 and it was never held, so
							// listeners may receive tids that have no entry.
							if(!change.changeList.Contains(msgItem.tid))
								change.changeList.Add(msgItem.tid);
						}
						else
						{
							PackItem item = new PackItem();
							item.serverInfo = msgItem;
							item.clientInfo = DBStore.instance.getItem((int)msgItem.tid);
							if(item.clientInfo !=null)
							{
								if(packItems.ContainsKey(msgItem.tid))
								{
									if(msgItem.count>0)
										packItems[msgItem.tid] = item;
									else
										packItems.Remove(msgItem.tid);
									
								}
								else if(msgItem.count>0)
								{
									packItems.Add(msgItem.tid, item);
								}
								
								if(!change.changeList.Contains(msgItem.tid))
									change.changeList.Add(msgItem.tid);
							}
						}
					}
					
				}
				
				// Runs even when the reply holds no items, so an empty list still raises the
				// notification.
				isRecvData = true;
				this.SendNotification((int)NetMsgEnum.Client_Reslut_BagList, change);
			}
		}


		/// <summary>
		/// Uses the same merge and broadcast as HandleAckBagList1, but for the
		/// Client_Reslut_BagList reply.
		/// </summary>
		private void HandleAckBagList(NetEventData data)
		{
			if(data!=null)
			{
				NGAckBagList ackMsg = new NGAckBagList();
				MemoryStream stream = new System.IO.MemoryStream();
				stream.Write(data.buf, 0, data.len);
				stream.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				ackMsg = serializer.Deserialize(stream, null, typeof(NGAckBagList)) as NGAckBagList;
				
				PackItemChange change = new PackItemChange();
				if(packItems.Count==0)
					change.forceRefresh = true;
				else
					change.forceRefresh = false;
				
				foreach(TPackItem msgItem in ackMsg.items)
				{
					Item tempItem = DBStore.instance.getItem((int)msgItem.tid);
					if(tempItem!=null)
					{
						if(tempItem.ItemType==(int)BagItemType.HERO_FRAG)
						{
							HeroPackItem item = new HeroPackItem();
							item.serverInfo = new TPackItem();
							item.serverInfo.tid = msgItem.tid;
							item.serverInfo.count = msgItem.count;
							item.isFragment = true;
							item.itemInfo = tempItem;
							int heroID = tempItem.CombineResult;
							item.clientInfo = DBStore.instance.getHero(heroID);
							
							if(heroFragmentItems.ContainsKey(msgItem.tid))
							{
								if(msgItem.count>0)
									heroFragmentItems[msgItem.tid] = item;
								else
									heroFragmentItems.Remove(msgItem.tid);
								
							}
							else if(msgItem.count>0)
							{
								heroFragmentItems.Add(msgItem.tid, item);
							}
							
							if(!change.changeList.Contains(msgItem.tid))
								change.changeList.Add(msgItem.tid);
						}
						else
						{
							PackItem item = new PackItem();
							item.serverInfo = msgItem;
							item.clientInfo = DBStore.instance.getItem((int)msgItem.tid);
							if(item.clientInfo !=null)
							{
								if(packItems.ContainsKey(msgItem.tid))
								{
									if(msgItem.count>0)
										packItems[msgItem.tid] = item;
									else
										packItems.Remove(msgItem.tid);
									
								}
								else if(msgItem.count>0)
								{
									packItems.Add(msgItem.tid, item);
								}
								
								if(!change.changeList.Contains(msgItem.tid))
									change.changeList.Add(msgItem.tid);
							}
						}
					}
					
				}
				
				isRecvData = true;
				this.SendNotification((int)NetMsgEnum.Client_Reslut_BagList, change);
			}
		}
		
		
		/// <summary>
		/// The decoded NGAckUseItem is the notification body; replies with an error number are
		/// dropped.
		/// </summary>
		private void HandleAckUseItem(NetEventData data)
		{
			if(data!=null && data.head.uMsgErrno==0)
			{
				NGAckUseItem msg = new NGAckUseItem();
				MemoryStream stream = new System.IO.MemoryStream();
				stream.Write(data.buf, 0, data.len);
				stream.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer serializer = new ProtocolSerializer();
				msg = serializer.Deserialize(stream, null, typeof(NGAckUseItem)) as NGAckUseItem;
				this.SendNotification((int)NetMsgEnum.Client_Reslut_UseItem, msg);
			}
		}


		/// <summary>
		/// Called from the constructor, so both dictionaries exist before any reply is handled.
		/// </summary>
		private void InitMsgData()
		{
			packItems = new Dictionary<uint, PackItem>();
			packItems.Clear();
			heroFragmentItems = new Dictionary<uint, HeroPackItem>();
			heroFragmentItems.Clear();
		}



		/// <summary>
		/// 获取背包数量
		/// </summary>
		/// <returns></returns>
		public int GetItemCountByID(int itemID)
		{
			// Looks only in packItems, so a hero fragment tid or an absent tid gives 0; the stored
			// uint count is cast to int.
			if(packItems.ContainsKey((uint)itemID) && packItems[(uint)itemID].serverInfo != null)
			{
				return (int)packItems[(uint)itemID].serverInfo.count;
			}
			return 0;
		}
		
		
		/// <summary>
		/// Only packItems is emptied before sending; heroFragmentItems keeps its entries and is
		/// merged in place by the reply. The request has no body.
		/// </summary>
		public void SendReqBagItems()
		{
			packItems.Clear();
			Game.GetNetManager().SendProtocolToGS(null, (int)NetMsgEnum.Client_Request_BagList, SRouterType.SROUTER_BY_TGD);
		}

		/// <summary>
		/// BagBoxBol is recomputed on each call: true for tids from 40000009 to 40000014 inclusive,
		/// false otherwise. count is narrowed to UInt16, so 70000 is sent as 4464.
		/// </summary>
		public static void SendUseItem(int tid, int count)
		{
			NGReqUseItem msg = new NGReqUseItem();
			if (tid >= 40000009 && tid <= 40000014) {
				BagBoxBol = true;
			} else {
				BagBoxBol =false;
			}

			msg.tid = (UInt32)tid;
			msg.count = (UInt16)count;
			MemoryStream stream = new System.IO.MemoryStream();
			ProtocolSerializer serializer = new ProtocolSerializer();
			serializer.Serialize(stream, msg);
			Game.GetNetManager().SendProtocolToGS(stream, (int)NetMsgEnum.Client_Request_UseItem, SRouterType.SROUTER_BY_TGD);
			stream = null;
			serializer = null;
			msg = null;
			
		}
		
		
		
		/// <summary>
		/// heroTid stays on the client until the reply; only tid and count go into the request, and
		/// count is narrowed to UInt16.
		/// </summary>
		public static void SendCombineHeroFrag(UInt32 tid, UInt32 count, int combineCount, UInt32 heroTid)
		{
			heroFragWillCombineID = heroTid;
			
			NGReqCombineFrag msg = new NGReqCombineFrag();
			msg.tid = tid;
			msg.count = (UInt16)count;
			
			MemoryStream stream = new System.IO.MemoryStream();
			ProtocolSerializer serializer = new ProtocolSerializer();
			serializer.Serialize(stream, msg);
			Game.GetNetManager().SendProtocolToGS(stream, (int)NetMsgEnum.Client_Request_CombineFrag, SRouterType.SROUTER_BY_TGD);
			stream = null;
			serializer = null;
			msg = null;
		}
		
		/// <summary>
		/// combineItemIDCount records count times combineCount; for example, 3 and 4 give 12, and
		/// the default combineCount of 0 gives 0. The request body is a TPackItem carrying tid and
		/// the full UInt32 count.
		/// </summary>
		public static void SendCombineItem(UInt32 tid, UInt32 count, int combineCount=0)
		{
			combineItemIDCount = new IDCount();
			combineItemIDCount.id = (int)tid;
			combineItemIDCount.count = (int)count*combineCount;
			GemCompoundWnd.gemID = tid;

			TPackItem msg = new TPackItem();
			msg.tid = tid;
			msg.count = count;
		
			

			MemoryStream stream = new System.IO.MemoryStream();
			ProtocolSerializer serializer = new ProtocolSerializer();
			serializer.Serialize(stream, msg);
			 
			Game.GetNetManager().SendProtocolToGS(stream, (int)NetMsgEnum.Client_Request_ComposeItem, SRouterType.SROUTER_BY_TGD);
			stream = null;
			serializer = null;
			msg = null;
		}
		

		/// <summary>
		/// These fields hold the last arguments passed to OpenShowGiftWnd and keep them until the
		/// next call.
		/// </summary>
		public List<SanGuo.Protocol.IdCount> mShowGiftList;
		public bool mIsShowBgShine;
		public bool mIsShowBgShineMove;
		public string mShowBgTip1;
		public string mShowBgTip2;
		public string mShowBgText;
		public Callback mShowCallback;
		
		
		public delegate void Callback();
		/// <summary>
		/// All fields are assigned before OpenWnd, so they are already set when the window opens on
		/// EUILayer.MaxLayer.
		/// </summary>
		public void OpenShowGiftWnd(List<SanGuo.Protocol.IdCount> sShowGiftList
		                            , bool sIsShowBgShine, bool sIsShowBgShineMove
		                            , string sShowBgTip1, string sShowBgTip2, string sShowBgText
		                            , Callback sShowCallback)
		{
			mShowGiftList = sShowGiftList;
			mIsShowBgShine = sIsShowBgShine;
			mIsShowBgShineMove = sIsShowBgShineMove;
			mShowBgTip1 = sShowBgTip1;
			mShowBgTip2 = sShowBgTip2;
			mShowBgText = sShowBgText;
			mShowCallback = sShowCallback;
			
			Game.GetUIManager().OpenWnd(PlayerShowGetGiftAllWnd.NAME, true, false, null, EUILayer.MaxLayer); 
			
		}
		

	}
