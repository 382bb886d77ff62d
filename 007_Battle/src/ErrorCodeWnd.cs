/*
 * Turns game notifications into on-screen feedback: floating text for error codes and plain
 * strings, ItemCoinGetWnd or CoinBuyUseTipsWnd popups for items and coins, and item/coin collect
 * animations. The window's component is fetched in OnOpen, and every branch of HandleNotification
 * needs it, so nothing is shown until the window has been opened. Static helpers check bag items
 * and player attributes against a needed amount. On a shortfall, unless told to stay silent, they
 * send the same notifications this window handles or open a confirmation dialog. The confirmation
 * helpers forward directly to VIPProxy.
 */
using UnityEngine;
using System.Collections;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;
using System.Collections.Generic;

public class ErrorCodeWnd : BaseWnd {
    public static string NAME = "ErrorCodeWnd";
    /// <summary>Notification ids of the windows that report server replies through this one.</summary>
    public enum MAINTANCE_ID
    {
        WND_EQUIPCOMPOUND = (int)NET_ID_DEFINE.ID.AckEquipCompound, // ArtifactProxy forwards the reply under its id
        WND_GANG_PROPS_UPTATE = 0x8F11, // heard by PlayerGangWnd, sent by no code in the project
        WND_GANG_UNIQUE_INFO = 0x8F12, // heard by PlayerGangWnd, sent by no code in the project
        WND_GANG_REWARD_INFO = 0x8F13, // heard by PlayerGangWnd, sent by no code in the project
        WND_GANG_GAMBLE = 0x8F14, // heard by PlayerGangWnd, sent by no code in the project
    }
    /// <summary>
    /// Returned as-is by ListNotificationInterests, so these six commands are exactly the ones
    /// routed to HandleNotification.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        GameCommand.SHOW_ERRORCODETIPS,
        GameCommand.SHOW_ERRORCODESTRINGTIPS,
        GameCommand.SHOW_ITEMGETTIPS,
        GameCommand.SHOW_COINGETTIPS,
        GameCommand.SHOW_COINBUYTIPS,
        GameCommand.PLAY_ITEM_COIN_COLLECT
    };
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
    /// <summary>
    /// Stays null until OnOpen runs. Every branch below tests it, so notifications arriving earlier
    /// are dropped, even the item and coin branches that never use it.
    /// </summary>
    private ErrorCodeWndComponent mErrorCodeWndComp;

    /// <summary>
    /// Each branch runs only for its own command ID and only with a non-null Body. The branches are
    /// separate ifs, each checking the ID again rather than using else-if.
    /// </summary>
    public override void HandleNotification(INotification notification)
    {
        if (notification.ID == GameCommand.SHOW_ERRORCODETIPS && mErrorCodeWndComp != null && notification.Body != null)
        {
            // This is an unboxing cast, so Body must be a boxed int; a string or any other type
            // throws InvalidCastException.
            int errorID = (int)notification.Body;
            // The id is looked up in the error table, and its ErrorDes is treated as a language
            // key. An id with no row shows nothing, since the else branch is empty.
            Errorcode errorCode = DBStore.instance.getErrorcode(errorID);
            if(errorCode != null){
                mErrorCodeWndComp.ShowTextTips(Game.GetLanguageByKey(errorCode.ErrorDes));
            }
            else{
            }
        }

        if (notification.ID == GameCommand.SHOW_ERRORCODESTRINGTIPS && mErrorCodeWndComp != null && notification.Body != null)
        {
            string errorDes = (string)notification.Body;
            mErrorCodeWndComp.ShowTextTips(errorDes);
        }
        if (notification.ID == GameCommand.SHOW_ITEMGETTIPS && mErrorCodeWndComp != null && notification.Body != null)
        {
            int itemID = (int)notification.Body;
            Item item = DBStore.instance.getItem(itemID);
            // Only items whose table ErrorType is GO_MODLUE (1) open the get-tips window; an
            // unknown id or any other ErrorType produces no popup.
            if (item != null && item.ErrorType == (int)ItemAndCoinErrorType.GO_MODLUE)
            {
                ItemCoinGetInfo itemInfo = new ItemCoinGetInfo();
                itemInfo.isItem = true;
                itemInfo.item = item;
                Game.GetUIManager().OpenWnd(ItemCoinGetWnd.NAME, true, true, itemInfo, EUILayer.MaxLayer);
            }
        }
        if (notification.ID == GameCommand.SHOW_COINGETTIPS && mErrorCodeWndComp != null && notification.Body != null)
        {
            // Unlike the other branches, Body is parsed from its string form, so a boxed int or a
            // numeric string both work. For example, PlayerInfoCheck sends the int coinID. A
            // non-numeric string throws FormatException.
            int coinID = int.Parse(notification.Body.ToString());

            // Ids of zero or below are skipped without a table lookup.
            if (coinID > 0)
            {
                Coin coin = DBStore.instance.getCoin(coinID);
                if (coin != null && coin.ErrorType == (int)ItemAndCoinErrorType.GO_MODLUE)
                {
                    ItemCoinGetInfo itemInfo = new ItemCoinGetInfo();
                    itemInfo.isItem = false;
                    itemInfo.coin = coin;
                    Game.GetUIManager().OpenWnd(ItemCoinGetWnd.NAME, true, true, itemInfo, EUILayer.MaxLayer);
                }
            }
        }
        if (notification.ID == GameCommand.SHOW_COINBUYTIPS && mErrorCodeWndComp != null && notification.Body != null)
        {
            // Body must be a boxed int. PlayerInfoCheck sends the literals 2, 3 and 4 here.
            int coinID = (int)notification.Body;
            Coin coin = DBStore.instance.getCoin(coinID);
            // Only coins whose ErrorType is GO_BUY_USE (2) open CoinBuyUseTipsWnd, and the Coin
            // row itself is passed as the window data.
            if (coin != null && coin.ErrorType == (int)ItemAndCoinErrorType.GO_BUY_USE)
            {
                Game.GetUIManager().OpenWnd(CoinBuyUseTipsWnd.NAME, false, true, coin, EUILayer.MaxLayer);
            }
        }
        if (notification.ID == GameCommand.PLAY_ITEM_COIN_COLLECT && mErrorCodeWndComp != null && notification.Body != null) {
            // Body must be an ItemCoinCollect; any other type throws InvalidCastException.
            ItemCoinCollect data = (ItemCoinCollect)notification.Body;
            mErrorCodeWndComp.ShowItemCoinCollectAnim(data);
        }
    }
    protected override void OnOpen(System.Object transData)
    {
        base.OnOpen(transData);
        // Unity's GetComponent returns null if the root lacks ErrorCodeWndComponent, and in that
        // case every handler stays inert.
        mErrorCodeWndComp = WndRootGameobject.GetComponent<ErrorCodeWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
    /// <summary>
    /// Compared against the ErrorType column of Item and Coin rows to choose which popup, if any,
    /// HandleNotification opens.
    /// </summary>
    private enum ItemAndCoinErrorType{
        NONE = 0,
        GO_MODLUE = 1,
        GO_BUY_USE = 2,
    }

    //coinType  //1钻石，2金币，3体力，4耐力，5功，6荣誉，7VIP等级，8玉璧, 10试炼值
    public enum CoinType
    {
        DIAMOND = 1,            //钻石
        GOLD = 2,               //金币
        AP = 3,                 //体力
        STAMINA = 4,            //耐力
        GONG = 5,               //功
        HONOUR = 6,             //荣誉
        VIP_LEVEL = 7,          //VIP等级
        JADE = 8,               //玉璧
        SOUL = 10,              //试炼值
        HERO_COIN = 15,         //武将币
    }

    /// <summary>
    /// Data handed to ItemCoinGetWnd. isItem tells which of item or coin is filled in;
    /// HandleNotification leaves the other null.
    /// </summary>
    public class ItemCoinGetInfo
    {
        public Item item;
        public Coin coin;
        public bool isItem = true;
    }
    public enum POSANCHOR
    {
        LEFT = 1,
        RIGHT = 2,
    }

    /// <summary>
    /// Body of PLAY_ITEM_COIN_COLLECT, passed unchanged to
    /// ErrorCodeWndComponent.ShowItemCoinCollectAnim.
    /// </summary>
    public class ItemCoinCollect
    {
        public List<ItemCoinCollectInfo> collects = new List<ItemCoinCollectInfo>();
        public POSANCHOR bagAnchor = POSANCHOR.LEFT;
        public delegate void PlayEndCallBack();
        public PlayEndCallBack playEndCallBack;
        public bool useItemPos = true;
        public bool playItemScale = true;
    }

    public class ItemCoinCollectInfo {
        public int type = 0;
        public uint tid = 0;
        public int count = 0;
        public Vector3 localScale = Vector3.one;
        public Vector3 pos = Vector3.zero;
    }

    /// <summary>
    /// Only sends the notification, so a popup appears only while this window is open and the
    /// item's ErrorType is GO_MODLUE.
    /// </summary>
    public static void ShowItemGetTips(int itemID)
    {
        Facade.Instance.SendNotification(GameCommand.SHOW_ITEMGETTIPS, itemID);
    }
    /// <summary>
    /// Items with ItemType 4 are counted from heroFragmentItems and all others from packItems; the
    /// check passes when the stored count is at least need. An id absent from the bag fails even
    /// when need is 0. An id missing from the item table throws at item.ItemType. Passing bl as
    /// true suppresses the tip.
    /// </summary>
    public static bool PlayerBagCheck(int itemID, int need, bool bl = false)
    {
        Item item = DBStore.instance.getItem(itemID);
        PlayerBagProxy playerBag = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        if (item.ItemType != 4)
        {

            if (playerBag.packItems.ContainsKey((uint)itemID) && playerBag.packItems[(uint)itemID].serverInfo.count >= need)
            {
                return true;
            }
        }
        else
        {
            if (playerBag.heroFragmentItems.ContainsKey((uint)itemID) && playerBag.heroFragmentItems[(uint)itemID].serverInfo.count >= need)
            {
                return true;
            }
        }
        // The tip goes through SHOW_ITEMGETTIPS, so it only becomes a popup under the same
        // conditions as ShowItemGetTips.
        if (!bl)
        {
            Facade.Instance.SendNotification(GameCommand.SHOW_ITEMGETTIPS, itemID);
        }
        
        return false;
    }

    /// <summary>
    /// Maps a PlayerProxy.CoinType id to the matching RoleAttrType and delegates to
    /// PlayerInfoCheck. MAINHEROEXP, HERO_EXP, EXPMOENY and unknown ids return false with no tip
    /// shown. The switch uses PlayerProxy.CoinType, not the CoinType enum declared in this class.
    /// </summary>
    public static bool PlayerInfoCoin(int coinID, int need, bool bl = false) {
        switch (coinID) {
            case (int)PlayerProxy.CoinType.DIAMOND:
                return PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, need, bl);
            case (int)PlayerProxy.CoinType.GOLD:
                return PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, need, bl);
            case (int)PlayerProxy.CoinType.AP:
                return PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_AP, need, bl);
            case (int)PlayerProxy.CoinType.STAMINA:
                return PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_STAMINA, need, bl);
            case (int)PlayerProxy.CoinType.EXPLOIT:
                return PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_EXPLOIT, need, bl);
            case (int)PlayerProxy.CoinType.HONOUR:
                return PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_HONOUR, need, bl);
            case (int)PlayerProxy.CoinType.MAINHEROEXP:
                return false;
            case (int)PlayerProxy.CoinType.JADE:
                return PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_JADE, need, bl);
            case (int)PlayerProxy.CoinType.FODDER:
                return PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_FODDER, need, bl);
            case (int)PlayerProxy.CoinType.SOUL:
                return PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_SOUL, need, bl);
            case (int)PlayerProxy.CoinType.NATION_CONTRIBUTE:
                return PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_NATION_CONTRIBUTE, need, bl);
            case (int)PlayerProxy.CoinType.GONG:
                return PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GONG, need, bl);
            case (int)PlayerProxy.CoinType.VIP_EXP:
                return PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_VIP_EXP, need, bl);
            case (int)PlayerProxy.CoinType.HERO_EXP:
                return false;
            case (int)PlayerProxy.CoinType.HEROMOENY:
                return PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_HEROMOENY, need, bl);
            case (int)PlayerProxy.CoinType.EXPMOENY:
                return false;
            default:
                return false;
        }
    }
    /// <summary>
    /// 不会执行弹出提示
    /// </summary>
    public static int PlayerInfoCoinCount(int coinID)
    {
        PlayerProxy mPlayerProxy = (Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy);
        switch (coinID)
        {

            case (int)PlayerProxy.CoinType.DIAMOND:
                return mPlayerProxy.playerBaseInfo.diamond;
            case (int)PlayerProxy.CoinType.GOLD:
                return mPlayerProxy.playerBaseInfo.silver;
            case (int)PlayerProxy.CoinType.AP:
                return mPlayerProxy.playerBaseInfo.power;
            case (int)PlayerProxy.CoinType.STAMINA:
                return mPlayerProxy.playerBaseInfo.stamina;
            case (int)PlayerProxy.CoinType.EXPLOIT:
                return mPlayerProxy.playerBaseInfo.exploit;
            case (int)PlayerProxy.CoinType.HONOUR:
                return mPlayerProxy.playerBaseInfo.honour;
            case (int)PlayerProxy.CoinType.MAINHEROEXP:
                return mPlayerProxy.playerBaseInfo.curLevelExp;
            case (int)PlayerProxy.CoinType.JADE:
                return mPlayerProxy.playerBaseInfo.jade;
            case (int)PlayerProxy.CoinType.FODDER:
                //没有
                return 0;
            case (int)PlayerProxy.CoinType.SOUL:
                return mPlayerProxy.playerBaseInfo.soul;
            case (int)PlayerProxy.CoinType.NATION_CONTRIBUTE:
                return mPlayerProxy.playerBaseInfo.nationContribute;
            case (int)PlayerProxy.CoinType.GONG:
                return mPlayerProxy.playerBaseInfo.gong;
            case (int)PlayerProxy.CoinType.VIP_EXP:
                return mPlayerProxy.playerBaseInfo.vipExp;
            case (int)PlayerProxy.CoinType.HERO_EXP:
                return 0;
            case (int)PlayerProxy.CoinType.HEROMOENY:
                return mPlayerProxy.playerBaseInfo.dwHeroCoin;
            case (int)PlayerProxy.CoinType.EXPMOENY:
                return 0;
            default:
                return 0;
        }
    }
 /// <param name="bl">不会执行弹出提示</param>
    public static bool PlayerInfoCheck(PlayerProxy.RoleAttrType roleAttrType, int need, bool bl = false)
    {
        PlayerProxy mPlayerProxy = (Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy);
        switch (roleAttrType) {
            case PlayerProxy.RoleAttrType.RA_DIAMOND:
                if (mPlayerProxy.playerBaseInfo.diamond < need) {
                    if (!bl)
                    {
                        // Declining the dialog does nothing. Confirming sets
                        // VIPProxy.mPanelRechargeSign before PlayerVIPWnd opens, so the flag is
                        // already set when that window starts.
                        ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("RecruitCode00000011"), delegate()
                           {
                               VIPProxy.mPanelRechargeSign = true;
                               Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, true, null, EUILayer.MaxLayer);
                           });
                    }
                    return false;
                }
                break;
            case PlayerProxy.RoleAttrType.RA_GOLD:
                if (mPlayerProxy.playerBaseInfo.silver < need)
                {
                    if (!bl)
                    {
                        // The literal 2 is the gold coin id. For example, with silver at 500 and
                        // need at 800, this returns false and sends 2, which opens
                        // CoinBuyUseTipsWnd only if coin 2's ErrorType is GO_BUY_USE.
                        Facade.Instance.SendNotification(GameCommand.SHOW_COINBUYTIPS, 2);
                    }
                    return false;
                }
                break;
            case PlayerProxy.RoleAttrType.RA_AP:
                if (mPlayerProxy.playerBaseInfo.power < need)
                {
                    if (!bl)
                    {
                        // The literal 3 is the AP coin id, handled by the same SHOW_COINBUYTIPS
                        // branch.
                        Facade.Instance.SendNotification(GameCommand.SHOW_COINBUYTIPS, 3);
                    }
                    return false;
                }
                break;
            case PlayerProxy.RoleAttrType.RA_STAMINA:
                if (mPlayerProxy.playerBaseInfo.stamina < need)
                {
                    if (!bl)
                    {
                        // The literal 4 is the stamina coin id.
                        Facade.Instance.SendNotification(GameCommand.SHOW_COINBUYTIPS, 4);
                    }
                    return false;
                }
                break;
            case PlayerProxy.RoleAttrType.RA_GONG:
                if (mPlayerProxy.playerBaseInfo.gong < need)
                {
                    if (!bl)
                    {
                        Facade.Instance.SendNotification(GameCommand.SHOW_ERRORCODESTRINGTIPS, Game.GetLanguageByKey("Des0xA10C"));
                    }
                    return false;
                }
                break;
            case PlayerProxy.RoleAttrType.RA_HONOUR:
                if (mPlayerProxy.playerBaseInfo.honour < need)
                {
                    if (!bl)
                    {
                        Facade.Instance.SendNotification(GameCommand.SHOW_ERRORCODESTRINGTIPS, Game.GetLanguageByKey("Arena00000031"));
                    }
                    return false;
                }
                break;
            case PlayerProxy.RoleAttrType.RA_EXPLOIT:
                if (mPlayerProxy.playerBaseInfo.exploit < need)
                {
                    if (!bl)
                    {
                        Facade.Instance.SendNotification(GameCommand.SHOW_ERRORCODESTRINGTIPS, Game.GetLanguageByKey("Des0xA105"));
                    }
                    return false;
                }
                break;
            case PlayerProxy.RoleAttrType.RA_JADE:
                if (mPlayerProxy.playerBaseInfo.jade < need)
                {
                    if (!bl)
                    {
                        Facade.Instance.SendNotification(GameCommand.SHOW_ERRORCODESTRINGTIPS, Game.GetLanguageByKey("Mysticshop10001"));
                    }
                    return false;
                }
                break;
            case PlayerProxy.RoleAttrType.RA_SOUL:
                if (mPlayerProxy.playerBaseInfo.soul < need)
                {
                    if (!bl)
                    {
                        Facade.Instance.SendNotification(GameCommand.SHOW_ERRORCODESTRINGTIPS, Game.GetLanguageByKey("UpgradeEro000002"));
                    }
                    return false;
                }
                break;
            case PlayerProxy.RoleAttrType.RA_LEVEL:
                if (mPlayerProxy.playerBaseInfo.level < need)
                {
                    if (!bl)
                    {
                        // The required level is passed to the language lookup along with the key,
                        // so the message can include it.
                        Facade.Instance.SendNotification(GameCommand.SHOW_ERRORCODESTRINGTIPS, Game.GetLanguageByKey("OpenLevel10001",need));
                    }
                    return false;
                }
                break;
            case PlayerProxy.RoleAttrType.RA_VIP_LEVEL:
                if (mPlayerProxy.playerBaseInfo.vipLevel < need)
                {
                    if (!bl)
                    {
                        Facade.Instance.SendNotification(GameCommand.SHOW_ERRORCODESTRINGTIPS, Game.GetLanguageByKey("Des0xBD06"));
                    }
                    return false;
                }
                break;
            case PlayerProxy.RoleAttrType.RA_NATION_CONTRIBUTE:
                if (mPlayerProxy.playerBaseInfo.nationContribute < need)
                {
                    if (!bl)
                    {
                        Facade.Instance.SendNotification(GameCommand.SHOW_ERRORCODESTRINGTIPS, Game.GetLanguageByKey("ErrorDes11"));
                    }
                    return false;
                }
                break;
            case PlayerProxy.RoleAttrType.RA_EQUIPBENEDICTION:
                if (mPlayerProxy.playerBaseInfo.dwEquipBenediction < need)
                {
                    if (!bl)
                    {
                        Facade.Instance.SendNotification(GameCommand.SHOW_ERRORCODESTRINGTIPS, Game.GetLanguageByKey("Des0xA10E"));
                    }
                    return false;
                }
                break;
            case PlayerProxy.RoleAttrType.RA_HEROMOENY:
            case PlayerProxy.RoleAttrType.RA_VIP_EXP:
                // Both attributes are read through PlayerInfoCoinCount by coin id, and the tip
                // carries that id to the SHOW_COINGETTIPS branch. There it opens ItemCoinGetWnd
                // only if the coin's ErrorType is GO_MODLUE.
                int coinID = roleAttrType == PlayerProxy.RoleAttrType.RA_HEROMOENY ? (int)PlayerProxy.CoinType.HEROMOENY : (int)PlayerProxy.CoinType.VIP_EXP;
                if (PlayerInfoCoinCount(coinID) < need)
                {
                    if (!bl)
                    {
                        Facade.Instance.SendNotification(GameCommand.SHOW_COINGETTIPS, coinID);
                    }
                    return false;
                }
                break;
            case PlayerProxy.RoleAttrType.RA_TALENTCOIN:
                if (mPlayerProxy.playerBaseInfo.talentCoin < need)
                {
                    if (!bl)
                    {
                        Facade.Instance.SendNotification(GameCommand.SHOW_ERRORCODESTRINGTIPS, Game.GetLanguageByKey("Des0xA10E"));
                    }
                    return false;
                }
                break;
        }
        // Reached when the value covers need or the attribute type has no case above.
        return true;
    }

    /// <summary>
    /// 清除飘字
    /// </summary>
    public void ClearTipsText(){
        // Before OnOpen the component is null, and this call does nothing.
        if (mErrorCodeWndComp != null)
        {
            mErrorCodeWndComp.popTexts.Clear();
        }
    }

    /// <summary>
    /// Uses the CampUI00000049 text as the title, no decline callback and true for bol. All
    /// overloads end at the five-argument form, which hands everything to VIPProxy.
    /// </summary>
    public static void OpenSecondaryConfirmation(string text, Callback yesClick)
    {
        OpenSecondaryConfirmation(Game.GetLanguageByKey("CampUI00000049"), text, yesClick, null, true);
    }
    public static void OpenSecondaryConfirmation(string text, Callback yesClick,bool bol)
    {
        OpenSecondaryConfirmation(Game.GetLanguageByKey("CampUI00000049"), text, yesClick, null, bol);
    }

    public static void OpenSecondaryConfirmation(string tip, string text, Callback yesClick,  bool bol) {
        OpenSecondaryConfirmation(tip, text, yesClick, null, bol);
    }

    /// <summary>
    /// The Callback delegate declared in this class is passed through unchanged; NoClick may be
    /// null.
    /// </summary>
    public static void OpenSecondaryConfirmation(string tip, string text, Callback yesClick, Callback NoClick, bool bol) {
        VIPProxy.OpenSecondaryConfirmation(tip, text, yesClick, NoClick, bol);
    }

    public delegate void Callback();
    /// <summary>
    /// Sets the caller's data.two to false before forwarding, so the same TipsConsumData object
    /// reused later keeps that change.
    /// </summary>
    public static void OpenOneConsumConfirmation(TipsConsumWnd.TipsConsumData data, Callback yesClick)
    {
        data.two = false;
        VIPProxy.OpenOneConsumConfirmation(data, yesClick);
    }

    /// <summary>
    /// Unlike the one-consume form, data.two is left as the caller set it.
    /// </summary>
    public static void OpenTwoConsumConfirmation(TipsConsumWnd.TipsConsumData data, Callback yesClick, Callback NoClick)
    {
        VIPProxy.OpenConsumConfirmation(data, yesClick, NoClick);
    }
}
