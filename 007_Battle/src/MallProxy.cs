/*
 * Keeps the client's shop state in step with the game server. The send methods serialize shop
 * requests (list, refresh, purchase, reset, and the special-shop variants), and HandleMSG routes
 * each incoming reply by message id to a handler that deserializes it and updates shared data.
 * Normal shop replies rebuild mShopDatas from database tables, overwrite counts with the server's
 * per-item numbers, and flatten the result into the static mListShopDatas that the lookup helpers
 * search. Special shops are kept per type in mSpecialShopList. Purchase replies rely on the amount
 * and UI context that the send methods stored in static fields beforehand, and every handler that
 * accepts a reply ends by sending a notification so views can redraw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using OneBuf;
using CALNEREN.Interfaces;
using System.IO;
using SanGuo.Protocol;
using SanGuo.DB;

/// <summary>
/// 商城代理
/// </summary>
public class MallProxy : NetProxy
{
    /// <summary>The shop id the magic box opens the activity shop on: its first tab, the glory shop.</summary>
    public const int MALL_TYPE_ACTIVITYRECRUIT = PlayerShopWnd.GLORY_SHOP;

    /// <summary>
    /// Passed to the base constructor as this proxy's name; the class finds PlayerProxy and
    /// VIPProxy the same way, through RetrieveProxy with their NAME.
    /// </summary>
    public static string NAME = "MallProxy";

    public MallProxy()
        : base(NAME)
    {
    }
    /// <summary>
    /// Static, so every instance and the static lookups share one flat list, which every list or
    /// refresh reply replaces. For shop types other than 2 it holds every row of the shop table, so
    /// readers filter by ShopID.
    /// </summary>
    public static List<Shopitem> mListShopDatas = new List<Shopitem>();
    /// <summary>
    /// Set true once a list or refresh reply has been applied; nothing here sets it back to false.
    /// </summary>
    public bool isRecvData = false;//消息是否到来
    /// <summary>
    /// Server buy counts from the latest list or refresh reply, keyed by item id; InitMsgData
    /// replaces it before each fill.
    /// </summary>
    public Dictionary<uint, ShopDatas> mShopData;
    public Dictionary<int, Shopitem> mShopDataTwo;
    /// <summary>
    /// Keyed by Shopitem.ID; for shop type 2 it is built from mystic rows whose ID is set equal to
    /// ShopItemID.
    /// </summary>
    public Dictionary<int, Shopitem> mShopDatas;//从数据库里来的数据
    public class ShopDatas
    {
        public uint id;
        public uint num;
    }
    /// <summary>
    /// Taken from the server's nMysteryFreeRefreshUsedCount, then raised locally by refresh and
    /// reset replies.
    /// </summary>
    public int mHaveReftimeNum;//已经刷新的次数
    /// <summary>
    /// VIP allowance minus used count, clamped at 0 when a list reply sets it.
    /// </summary>
    public int mLessReftimeNum;//剩余刷新次数
    /// <summary>
    /// Item id and count echoed by the latest normal or special purchase reply.
    /// </summary>
    public int BuyIDRet;
    public int BuyNumRet;

    /// <summary>
    /// Derived as a configured value minus the server's nTimeOut; see the list handler.
    /// </summary>
    public static int mShopRefTime = 0;
    /// <summary>
    /// True when the last list reply has an item whose table Count exceeds its server buy count;
    /// every purchase reply also sets it true.
    /// </summary>
    public static bool pMainShopR = false;

    /// <summary>
    /// One entry per special shop type, replaced by each list reply for that type. Purchase and
    /// reset replies index it directly, so a type must have been listed first or the indexer throws
    /// KeyNotFoundException.
    /// </summary>
    public Dictionary<uint, NGAckSpecialShopList> mSpecialShopList = new Dictionary<uint, NGAckSpecialShopList>();
    /// <summary>
    /// Message ids this proxy subscribes to; HandleMSG has one branch for each.
    /// </summary>
    private List<int> mListMSGInitersts = new List<int>()
    {
        48388,
        48386,
        48390,
        48392,
        48396,
        48398,
        48400,
        48401,
    };

    #region Facade消息协议关注部分

    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }
    public override void HandleMSG(INotification notification)
    {
        // The as-cast yields null for a body of another type, and each handler's null check then
        // drops the message.
        NetEventData neData = notification.Body as NetEventData;
        if (notification.ID == 48388)
        {
            //数据返回，保存
            RetrunAckGetShopList(neData);
        }
        else if (notification.ID == 48386)
        {
            //消息购买返回
            RetrunAckShopBuyGet(neData);
        }
        else if (notification.ID == 48390)
        {
            //服务器返回商店刷新列表
            RetrunAckShopRefreshGet(neData);
        }
        else if (notification.ID == 48392)
        {
            //服务器返回神秘商店重置刷新次数
            RetrunAckResetShopBuyCount(neData);
        }
        else if (notification.ID == 48396)
        {
            //服务器返回特殊商店商品列表
            RetrunNGAckSpecialShopList(neData);
        }
        else if (notification.ID == 48398)
        {
            //服务器返回特殊商店购买商品返回状态
            RetrunNGAckSpecialShopping(neData);
        }
        else if (notification.ID == 48400)
        {
            //服务器返回特殊商店重置特殊商店刷新次数
            RetrunNGAckSpecialShopReset(neData);
        }
        else if (notification.ID == 48401)
        {
            //服务器返回特殊商店主推
            RetrunGSNtySpecialShop(neData);

        }
    }
    #endregion
    /// <summary>
    /// 判断商店开启
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool IsOpenThisShopType(int type)
    {
        PlayerProxy _myProxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        PlayerBaseInfo _info = _myProxy.playerBaseInfo;
        // Equal level counts as open, e.g. level 20 against an OpenLv of 20 returns true.
        if (_info.level >= DBStore.instance.getShopturn(type).OpenLv)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 判断显示商品
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static List<Shopitem> GetListShopDatas(int type)
    {
        List<VipGift> _vipType = new List<VipGift>();
        foreach (VipGift viptype in DBStore.instance.VipGiftDic().Values)
        {
            _vipType.Add(viptype);
        }
        List<Shopitem> _shopitemLst;
        _shopitemLst = new List<Shopitem>();

        // Returns a new list, but it holds the shared Shopitem objects, so edits to them change
        // mListShopDatas too.
        for (int i = 0; i < mListShopDatas.Count; i++)
        {
            if (mListShopDatas[i].ShopID == type && mListShopDatas[i].Show == 0)//临时屏蔽无法显示的物品
                _shopitemLst.Add(mListShopDatas[i]);
        }
        return _shopitemLst;
    }

    /// <summary>
    /// 根据物品ID取得具体物品
    /// </summary>
    /// <param name="itemid"></param>
    /// <returns></returns>
    public static Shopitem GetShopItemDataById(int itemid)
    {
        Shopitem shopitemdata=null;
        // Linear search returning the first match in list order from any shop, or null when
        // absent; the list can mix shops, so use the overload with a type when ids repeat across
        // shops.
        for ( int i=0;i<mListShopDatas.Count;i++)
        {
            if (mListShopDatas[i].ShopItemID == itemid)
            {
                shopitemdata = mListShopDatas[i];
                break;
            }
        }
        return shopitemdata;
    }
	
	/// <summary>
	/// Same search but also requires ShopID to equal type.
	/// </summary>
	public static Shopitem GetShopItemDataById(int itemid, int type) {
        Shopitem shopitemdata=null;
        for ( int i=0;i<mListShopDatas.Count;i++)
        {
            if (mListShopDatas[i].ShopItemID == itemid && mListShopDatas[i].ShopID == type)
            {
                shopitemdata = mListShopDatas[i];
                break;
            }
        }
        return shopitemdata;
    }

    #region 商店数据接收协议发送定义

    /// <summary>
    /// 接收商店协议为ID内容
    /// </summary>
    /// <param name="data"></param>
    public void RetrunAckGetShopList(NetEventData data)
    {
        // A nonzero error number drops the reply entirely: no state change and no notification.
        if (data != null && data.head.uMsgErrno == 0u)
        {
            NGAckShopData tem = new NGAckShopData();
            MemoryStream ms = new MemoryStream();
            // Copies the first len bytes of the buffer, then rewinds; without the Seek the
            // deserializer would start at the end of the written data.
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer Protocol = new ProtocolSerializer();
            tem = Protocol.Deserialize(ms, null, typeof(NGAckShopData)) as NGAckShopData;

            // Replaces both dictionaries so nothing from a previously shown shop type survives.
            InitMsgData();
            
            //刷新次数计算
            mHaveReftimeNum = tem.nMysteryFreeRefreshUsedCount;
            VIPProxy vipProxy = this.Facade.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            // Example: a VIP allowance of 5 with 2 used leaves 3; with 7 used it gives -2, clamped
            // to 0 below.
            mLessReftimeNum = vipProxy.GetFunctionNumByVIPLv(VipBase.EnumKeys.VIPBASE_BUYMYSTICSHOPREFRESHCOUNT) - mHaveReftimeNum;
            if (mLessReftimeNum <= 0)
            {
                mLessReftimeNum = 0;
            }
            //刷新时间
            int _refTime = 0;
            // TryParse leaves _refTime at 0 if the text isn't an integer, and the indexer throws
            // if key 43 is absent. Example: 3600 with nTimeOut 600 gives mShopRefTime 3000.
            int.TryParse(DBStore.instance.RoleBaseDic()[43].Value, out _refTime);
            mShopRefTime = _refTime - tem.nTimeOut;

            pMainShopR = false;
            // Scans the whole shop table for each reply item; the flag ends true if any matching
            // row has table Count above its buy count, e.g. Count 5 against nBuyCount 3.
            for (int i = 0; i < tem.unItemList.Count; i++)
            {
                foreach (Shopitem shop in DBStore.instance.ShopitemDic().Values)
                {
                    if (shop.ShopID == tem.nShopType && shop.ShopItemID == tem.unItemList[i].unItemID && shop.Count > tem.unItemList[i].nBuyCount)
                    {
                        pMainShopR = true;
                    }
                }
            }

            foreach (NGAckShopItems serverinfo in tem.unItemList)
            {
                ShopDatas _datas = new ShopDatas();
                _datas.id = serverinfo.unItemID;
                _datas.num = serverinfo.nBuyCount;
                // Dictionary.Add throws ArgumentException if the reply lists the same item id
                // twice.
                mShopData.Add(serverinfo.unItemID, _datas);
            }
            // Type 2 gets only the mystic rows the server listed, because mShopDatas is empty
            // after InitMsgData; every other type gets the entire shop table.
            if (tem.nShopType != 2)
            {
                mShopDatas = PublicFunction.Clone(DBStore.instance.ShopitemDic());
            }
            if (tem.nShopType == 2)
            {
                Dictionary<int, Mysticshop> _mShopDatas = DBStore.instance.MysticshopDic();
                foreach (Mysticshop mysticshopdatas in _mShopDatas.Values)
                {
                    if (mShopData.ContainsKey((uint)mysticshopdatas.ShopItemID))
                    {
                        Shopitem shopDatas = new Shopitem();
                        shopDatas.ID = mysticshopdatas.ShopItemID;
                        shopDatas.ShopID = 2;
                        shopDatas.ShopItemID = mysticshopdatas.ShopItemID;
                        shopDatas.CostValue.AddRange(mysticshopdatas.CostValue);
                        shopDatas.Count = mysticshopdatas.Count;
                        mShopDatas.Add(shopDatas.ID, shopDatas);
                    }
                }

            }
            // For each item the reply mentions, matched by ShopItemID, Count is overwritten with
            // the server's nBuyCount; other rows keep their table Count. Example: a row with Count
            // 10 and a reply count of 4 ends with Count 4.
            foreach (Shopitem shop in mShopDatas.Values)
            {
                if (mShopData.ContainsKey((uint)shop.ShopItemID))
                {
                    mShopDatas[shop.ID].Count = (int)mShopData[(uint)shop.ShopItemID].num;
                }
            }
            //取得商店列表
            mListShopDatas = new List<Shopitem>();
            mListShopDatas.Clear();
            foreach (Shopitem _tem in mShopDatas.Values)
            {
                mListShopDatas.Add(_tem);
            }

            //设置数据请求标志为接收到
            isRecvData = true;
            // Clears the pending-request flag that the send methods set.
            HRSceneShopWndComponent.SendSign = false;

            // Re-sent under the same id so views redraw only after the data is in place.
            SendNotification(48388);
        }
    }



    /// <summary>
    /// 接收购买物品为ID和数值
    /// </summary>
    /// <param name="data"></param>
    public void RetrunAckShopBuyGet(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0u)
        {
            NGAckShoping tem = new NGAckShoping();
            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer Protocol = new ProtocolSerializer();
            tem = Protocol.Deserialize(ms, null, typeof(NGAckShoping)) as NGAckShoping;
            // The echoed id and count are kept for readers, but the local decrement below uses the
            // stored send amount.
            BuyIDRet = (int)tem.unItemID;
            BuyNumRet = tem.nBuyCount;
            // Only the first row matching both item and shop changes, and it loses
            // SendShopingFragNum from the last SendShopingFrag call, e.g. Count 10 after buying 3
            // becomes 7.
            for (int i = 0; i < mListShopDatas.Count; i++)
            {
                if (mListShopDatas[i].ShopItemID == tem.unItemID && mListShopDatas[i].ShopID == tem.nShopType)
                {
                    mListShopDatas[i].Count = mListShopDatas[i].Count - SendShopingFragNum;
                    break;
                }
            }
            // Set true after any accepted purchase, whatever remains.
            pMainShopR = true;
            SendNotification(48386);
        }
    }

    /// <summary>
    /// 接收服务器返回商店刷新列表
    /// </summary>
    /// <param name="data"></param>
    private void RetrunAckShopRefreshGet(NetEventData data)
    {
        // Rebuilds the same data as the list handler but leaves the refresh time and pMainShopR as
        // they were, and adjusts the counters for type 2.
        if (data != null && data.head.uMsgErrno == 0u)
        {
            NGAckShopData tem = new NGAckShopData();
            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer Protocol = new ProtocolSerializer();
            tem = Protocol.Deserialize(ms, null, typeof(NGAckShopData)) as NGAckShopData;

            InitMsgData();

            foreach (NGAckShopItems serverinfo in tem.unItemList)
            {
                ShopDatas _datas = new ShopDatas();
                _datas.id = serverinfo.unItemID;
                _datas.num = serverinfo.nBuyCount;
                Debug.Log("serverinfo.unItemID1 = " + serverinfo.unItemID);
                mShopData.Add(serverinfo.unItemID, _datas);
            }
            if (tem.nShopType != 2)
            {
                mShopDatas = PublicFunction.Clone(DBStore.instance.ShopitemDic());
            }

            if (tem.nShopType == 2)
            {                
                // When isUseLing is true the refresh is logged as an item refresh and the counters
                // stay untouched. Otherwise the remaining count drops, never below 0, and the used
                // count rises.
                if (!isUseLing)
                {
                    if (mLessReftimeNum > 0)
                    {
                        mLessReftimeNum--;
                    }
                    mHaveReftimeNum++;
                    Debug.Log("神秘商店已刷新次数 = " + mHaveReftimeNum);
                }
                else
                {
                    Debug.Log("道具刷新");
                }
                // Cleared after every type 2 reply, so a set flag covers one refresh only; replies
                // for other types leave it as it is.
                isUseLing = false;

                Dictionary<int, Mysticshop> _mShopDatas = DBStore.instance.MysticshopDic();
                foreach (Mysticshop mysticshopdatas in _mShopDatas.Values)
                {
                    if (mShopData.ContainsKey((uint)mysticshopdatas.ShopItemID))
                    {
                        Shopitem shopDatas = new Shopitem();
                        shopDatas.ID = mysticshopdatas.ShopItemID;
                        shopDatas.ShopID = 2;
                        shopDatas.ShopItemID = mysticshopdatas.ShopItemID;
                        shopDatas.CostValue.AddRange(mysticshopdatas.CostValue);
                        shopDatas.Count = mysticshopdatas.Count;
                        mShopDatas.Add(shopDatas.ID, shopDatas);
                    }
                }
            }

           
            foreach (Shopitem shop in mShopDatas.Values)
            {
                if (mShopData.ContainsKey((uint)shop.ShopItemID))
                {
                    mShopDatas[shop.ID].Count = (int)mShopData[(uint)shop.ShopItemID].num;
                }
            }
            //取得商店列表
            mListShopDatas = new List<Shopitem>();
            mListShopDatas.Clear();
            foreach (Shopitem _tem in mShopDatas.Values)
            {
                mListShopDatas.Add(_tem);
            }

            //设置数据请求标志为接收到
            isRecvData = true;
            HRSceneShopWndComponent.SendSign = false;
            SendNotification(48390);
            // Posts the localized text for Code1000001 through the global facade under
            // notification 1114117.
            CALNEREN.Patterns.Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Code1000001"));
        }
    }
    /// <summary>
    /// Static flag read and cleared by the next type 2 refresh reply.
    /// </summary>
    public static bool isUseLing = false;
    /// <summary>
    /// 发送重置购买次数
    /// </summary>
    public void SendResetShopBuyCount()
    {
        // Marks a request pending; a later list or refresh reply sets it back to false.
        HRSceneShopWndComponent.SendSign = true;
        Debug.Log("Send.nShopType = " + PlayerShopWnd.mTypeSign);
        NGReqResetShopBuyCount Message = new NGReqResetShopBuyCount();
        // Shop type comes from PlayerShopWnd.mTypeSign, as it does for all normal-shop senders, so
        // that field must be set before calling.
        Message.unShopType = (uint)PlayerShopWnd.mTypeSign;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer Protocol = new ProtocolSerializer();
        Protocol.Serialize(ms, Message);
        // Sends the serialized stream to the game server under id 48391; the local references are
        // then dropped.
        Game.GetNetManager().SendProtocolToGS(ms, 48391, 4);
        Debug.Log("Send.stream = " + ms);
        ms = null;
        Protocol = null;
        Message = null;
    }

    /// <summary>
    /// 重置服务器返回消息
    /// </summary>
    /// <param name="data"></param>
    private void RetrunAckResetShopBuyCount(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0u)
        {
            NGAckResetShopBuyCount tem = new NGAckResetShopBuyCount();
            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer Protocol = new ProtocolSerializer();
            tem = Protocol.Deserialize(ms, null, typeof(NGAckResetShopBuyCount)) as NGAckResetShopBuyCount;
            // Only the fact of success is used: the used count rises, a tip is posted, and the
            // shop list is requested again so fresh counts come from the server.
            mHaveReftimeNum++;
            CALNEREN.Patterns.Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Code1000002"));
            // The list request goes out before notification 48392 is sent.
            SendShopDatasItemsByWnd();
            SendNotification(48392);
        }
    }
    #endregion


    /// <summary>
    /// 初始化商店信息数据
    /// </summary>
    private void InitMsgData()
    {
        // Each call creates new dictionaries, so references taken earlier keep the old contents.
        mShopDatas = new Dictionary<int, Shopitem>();
        mShopDatas.Clear();

        mShopData = new Dictionary<uint, ShopDatas>();
        mShopData.Clear();
    }

    #region 发送商店刷新协议
    /// <summary>
    /// 发送商店刷新协议
    /// </summary>
    public void SendShopDatasItems()
    {
        // Same request as SendShopDatasItemsByWnd apart from its extra log line; the other one is
        // static so static code can call it.
        HRSceneShopWndComponent.SendSign = true;
        Debug.Log("Send.nShopType = " + PlayerShopWnd.mTypeSign);
        NGReqShopData Message = new NGReqShopData();
        Message.nShopType = (ushort)PlayerShopWnd.mTypeSign;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer Protocol = new ProtocolSerializer();
        Protocol.Serialize(ms, Message);
        Game.GetNetManager().SendProtocolToGS(ms, 48387, 4);
        Debug.Log("Send.stream = " + ms);
        ms = null;
        Protocol = null;
        Message = null;

    }

    /// <summary>
    /// 通过窗口发送商店刷新协议
    /// </summary>
    static public void SendShopDatasItemsByWnd()
    {
        HRSceneShopWndComponent.SendSign = true;
        NGReqShopData Message = new NGReqShopData();
        Message.nShopType = (ushort)PlayerShopWnd.mTypeSign;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer Protocol = new ProtocolSerializer();
        Protocol.Serialize(ms, Message);
        Game.GetNetManager().SendProtocolToGS(ms, 48387, 4);
        UnityEngine.Debug.Log("Send.stream = " + ms);
        ms = null;
        Protocol = null;
        Message = null;

    }

    
    /// <summary>
    /// 发送购买物品协议
    /// </summary>
    /// <param name="id">物品编号</param>
    /// <param name="num">购买道具数量</param>
    static public void SendShopingFrag(int id, int num, GameObject obj, ErrorCodeWnd.POSANCHOR ect)
    {
        // Kept in static fields for the purchase reply handlers; a second purchase sent before the
        // first reply overwrites them.
        SendShopingFragobj = obj;
        SendShopingFragect = ect;
        SendShopingFragNum = num;
        UnityEngine.Debug.Log("Send.shoping id = " + id + "///num = " + num);
        //构造购买消息
        NGReqShoping Message = new NGReqShoping();
        Message.nShopType = (ushort)PlayerShopWnd.mTypeSign;
        Message.unItemID = (uint)id;
        // The casts to ushort wrap values outside 0 to 65535.
        Message.nBuyCount = (ushort)num;
        
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer Protocol = new ProtocolSerializer();
        Protocol.Serialize(ms, Message);
        Game.GetNetManager().SendProtocolToGS(ms, 48385, 4);
        ms = null;
        Protocol = null;
        Message = null;
		
    }
    #endregion

    /// <summary>
    /// Written by both the normal and the special purchase senders.
    /// </summary>
    public static GameObject SendShopingFragobj;
    public static ErrorCodeWnd.POSANCHOR SendShopingFragect;
    public static int SendShopingFragNum;


    /// <summary>
    /// 发送商城刷新的信号
    /// </summary>
    /// <param name="Signes">是否刷新</param>
    static public void SendShopRefreshFrag(int Signes)
    {
        // A value of 1 only re-requests the current list; any other value sends a refresh request
        // under id 48389 for the current shop type.
        if(Signes == 1)
        {
            //刷新列表
            SendShopDatasItemsByWnd();
        }
        if (Signes != 1)
        {
            NGReqRefreshShopList Message = new NGReqRefreshShopList();
            Message.nShopType = (ushort)PlayerShopWnd.mTypeSign;
            MemoryStream ms = new MemoryStream();
            ProtocolSerializer Protocol = new ProtocolSerializer();
            Protocol.Serialize(ms, Message);
            Game.GetNetManager().SendProtocolToGS(ms, 48389, 4);
            ms = null;
            Protocol = null;
            Message = null;
        }
    }

	//特殊商店
    public static bool mIsOpenShopSpecial = false;

    /// <summary>
    /// 开启特殊商店的窗口提示
    /// </summary>
    static public void OpenSpecialShopShow()
    {
        // Opens the tip window at most once per push, then clears the flag.
        if(mIsOpenShopSpecial)
        {
            Game.GetUIManager().OpenWnd(PlayerShopSpecialTipWnd.NAME, true, true, null, EUILayer.MaxLayer);
            mIsOpenShopSpecial = false;
        }
    }

    /// <summary>
    /// 发送特殊商店请求
    /// </summary>
    /// <param name="type"></param>
    public void SendNGReqSpecialShopList(uint type)
    {
        // The caller picks the special shop type; unlike normal shops, it doesn't come from
        // mTypeSign.
        NGReqSpecialShopList Message = new NGReqSpecialShopList();
        Message.unType = type;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer Protocol = new ProtocolSerializer();
        Protocol.Serialize(ms, Message);
        Game.GetNetManager().SendProtocolToGS(ms, 48395, 4);
        Debug.Log("Send.stream = " + ms);
        ms = null;
        Protocol = null;
        Message = null;
    }
    /// <summary>
    /// 特殊商店返回
    /// </summary>
    /// <param name="data"></param>
    private void RetrunNGAckSpecialShopList(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0u)
        {
            NGAckSpecialShopList tem = new NGAckSpecialShopList();
            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer Protocol = new ProtocolSerializer();
            tem = Protocol.Deserialize(ms, null, typeof(NGAckSpecialShopList)) as NGAckSpecialShopList;

            // Replaces any earlier list for this type, then sorts it in place.
            mSpecialShopList[tem.unType] = tem;
            mSpecialShopList[tem.unType].ShopItemList.Sort(CompareList);
			
            SendNotification(48396);
        }
    }

    /// <summary>
    /// 对特殊商店物品排序
    /// </summary>
    /// <param name="shopB"></param>
    /// <param name="shopA"></param>
    /// <returns></returns>
    int CompareList(TSpecialShopping shopB, TSpecialShopping shopA) { 
        
        // List.Sort passes its pair as (shopB, shopA) and the result compares A to B, so larger
        // ItemSequence sorts first. Example: x with sequence 3 and y with 5 gives 5.CompareTo(3) =
        // 1, placing x after y. If either item is missing from the table, the result is 1.
        Dictionary<int, SanGuo.DB.Item> _itemDic = DBStore.instance.ItemDic();
        SanGuo.DB.Item _itemA = null;
        if (_itemDic.ContainsKey((int)shopA.unItemID))
        {
            _itemA = _itemDic[(int)shopA.unItemID];
        }

        SanGuo.DB.Item _itemB = null;
        if (_itemDic.ContainsKey((int)shopB.unItemID))
        {
            _itemB = _itemDic[(int)shopB.unItemID];
        }

        if (_itemA != null && _itemB != null)
        {
            return _itemA.ItemSequence.CompareTo(_itemB.ItemSequence);
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// 特殊商店开启主推
    /// </summary>
    /// <param name="data"></param>
    private void RetrunGSNtySpecialShop(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0u)
        {
            GSNtySpecialShop tem = new GSNtySpecialShop();
            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer Protocol = new ProtocolSerializer();
            tem = Protocol.Deserialize(ms, null, typeof(GSNtySpecialShop)) as GSNtySpecialShop;

            Debug.Log("特殊商店开启主推");
            // Requests the fresh list for the pushed type, then raises the tip flag. Notification
            // 48396 goes out now, before that list arrives, and again when it does.
            SendNGReqSpecialShopList(tem.unType);//更新商店列表
            mIsOpenShopSpecial = true;
            SendNotification(48396);
        }
    }
	
    /// <summary>
    /// 发送特殊商店购买物品协议
    /// </summary>
    /// <param name="id">物品编号</param>
    /// <param name="count">购买道具数量</param>
    public void SendNGReqSpecialShopping(uint type, uint id, uint count, GameObject obj, ErrorCodeWnd.POSANCHOR ect)
    {
        // Fills the same statics as a normal purchase.
        SendShopingFragobj = obj;
        SendShopingFragect = ect;
        SendShopingFragNum = (int)count;
        //构造购买消息
        NGReqSpecialShopping Message = new NGReqSpecialShopping();
        Message.unType = type;
        Message.unShopItemID = id;
        Message.unBuyCount = count;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer Protocol = new ProtocolSerializer();
        Protocol.Serialize(ms, Message);
        Game.GetNetManager().SendProtocolToGS(ms, 48397, 4);
        Debug.Log("Send.stream = " + ms);
        ms = null;
        Protocol = null;
        Message = null;

    }

    /// <summary>
    /// 接收特殊商店返回
    /// </summary>
    /// <param name="data"></param>
    private void RetrunNGAckSpecialShopping(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0u)
        {
            NGAckSpecialShopping tem = new NGAckSpecialShopping();
            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer Protocol = new ProtocolSerializer();
            tem = Protocol.Deserialize(ms, null, typeof(NGAckSpecialShopping)) as NGAckSpecialShopping;

            BuyIDRet = (int)tem.unShopItemID;
            BuyNumRet = (int)tem.unBuyCount;

            // Subtracts the reply's unBuyCount from nBuyCount of every matching entry, with no
            // early exit, e.g. 5 minus 2 leaves 3.
            for (int i = 0; i < mSpecialShopList[tem.unType].ShopItemList.Count; i++)
            {
                if (mSpecialShopList[tem.unType].ShopItemList[i].unItemID == tem.unShopItemID)
                {
                    mSpecialShopList[tem.unType].ShopItemList[i].nBuyCount -=  tem.unBuyCount;
                }
            }
            SendNotification(48398);
        }
    }

    /// <summary>
    /// 发送特殊商店重置购买次数
    /// </summary>
    public void SendNGReqSpecialShopReset(uint type)
    {
        NGReqSpecialShopReset Message = new NGReqSpecialShopReset();
        Message.unType = type;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer Protocol = new ProtocolSerializer();
        Protocol.Serialize(ms, Message);
        Game.GetNetManager().SendProtocolToGS(ms, 48399, 4);
        Debug.Log("Send.stream = " + ms);
        ms = null;
        Protocol = null;
        Message = null;
    }

    /// <summary>
    /// 重置特殊商店返回消息
    /// </summary>
    /// <param name="data"></param>
    private void RetrunNGAckSpecialShopReset(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0u)
        {
            NGAckSpecialShopReset tem = new NGAckSpecialShopReset();
            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer Protocol = new ProtocolSerializer();
            tem = Protocol.Deserialize(ms, null, typeof(NGAckSpecialShopReset)) as NGAckSpecialShopReset;
			
            // Adds one to the stored remaining-refresh count; the other fields wait for the next
            // list reply.
            mSpecialShopList[tem.unType].unRemainRereshCount ++;

            SendNotification(48400);
		}
	}
}
