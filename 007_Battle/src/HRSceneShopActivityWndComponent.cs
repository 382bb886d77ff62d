/*
 * Runs a tabbed in-game shop window whose current shop type is the shared static
 * PlayerShopWnd.mTypeSign. NoDataRephe sets the header sprites, currency icon, tab buttons and
 * refresh text for that type, and InitDataShopItems asks MallProxy for the shop's goods. When data
 * arrives, EndInitData copies the item list and InitPropsList sizes a PUIWrapContent grid; a
 * coroutine then fills each row by cloning an item template. Every child collider and grid cell
 * sends clicks to DealClickUIButton, which opens a quantity-picker buy panel, sends purchase and
 * refresh requests, and switches tabs. Update counts down the JADE_SHOP refresh timer and sends a
 * timed refresh once, guarded by the static SendSign.
 */
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using UnityEngine;

using SanGuo.DB;


/// <summary>
/// Scene component on the shop window root. Most of its state is shared through statics:
/// PlayerShopWnd.mTypeSign picks the shop, MallProxy supplies the item list, refresh time and
/// refresh counters, and SendSign is shared by every instance of this class.
/// </summary>
public class HRSceneShopActivityWndComponent : MonoBehaviour
{
    private bool TestBol;
    //数据
    List<Shopitem> mListShopData = new List<Shopitem>();

    /// <summary>
    /// Item table from DBStore, keyed by item id. Grid cells and the buy panel look up icon, name,
    /// type and description text here using Shopitem.ShopItemID.
    /// </summary>
    private Dictionary<int, Item> mShopXml = new Dictionary<int, Item>();

    /// <summary>
    /// Detail panel that is shown only when the clicked item's ItemType is 11; it is hidden for
    /// every other type.
    /// </summary>
    public ArtifactInheritItemWnd m_itemDetail;
    //请求商品购买主ID
    public int mMainBuyId;
    //神秘商品刷新的时间;
    public float mLogictime = -1f;

    /// <summary>
    /// Reset cap compared against MallProxy.mHaveReftimeNum to get the remaining shop resets. It is
    /// parsed in a field initializer, so it runs when the component is created: DBStore must
    /// already be loaded by then, and int.Parse throws if role-base entry 105 is not numeric.
    /// </summary>
    int mMaxValue = int.Parse(DBStore.instance.getRoleBase(105).Value);

    /// <summary>
    /// Grid driver that InitPropsList fetches from mGameObjectItems. ReturnOnClickBuyBack and
    /// ReturnOnClickRefreshBack use it directly, so they must only run after InitPropsList has
    /// assigned it.
    /// </summary>
    private PUIWrapContent wrap;
    /// <summary>
    /// Holds the PUIWrapContent component. Its parent holds the UIScrollView that InitPropsList
    /// enables or disables.
    /// </summary>
    public GameObject mGameObjectItems;


    //返回按钮
    public GameObject BtnGotoShop;

    /// <summary>
    /// 分辨率适配区域
    /// </summary>
    public UISprite BlackBangd;
    /// <summary>
    /// Header sprite despite its name. NoDataRephe sets its sprite name per shop and then makes it
    /// pixel-perfect.
    /// </summary>
    public UISprite mLabelTips;
    public UISprite mLabelTips1;
    /// <summary>
    /// Empty-shop message. InitPropsList enables it only when the grid has zero rows.
    /// </summary>
    public UILabel mLabelShowText;
    /// <summary>
    /// Refresh caption. For JADE_SHOP it shows a countdown that Update rewrites every frame; other
    /// shops show fixed text.
    /// </summary>
    public UILabel mLabelRefresh;
    /// <summary>
    /// Fetched once when the component is created. Start, EndInitData and RefreshGolds fetch it
    /// again, so the cached reference and info are current before they are used.
    /// </summary>
    PlayerProxy proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

    /// <summary>
    /// Refresh button. Its children "Label" and "gold" show the refresh cost, and its parent holds
    /// the "RefreshAn" and "RefreshAn1" objects that other methods toggle.
    /// </summary>
    public GameObject mRefresh;

    /// <summary>
    /// Balance of the currency the current shop sells in. RefreshGolds picks the PlayerBaseInfo
    /// field by shop type.
    /// </summary>
    public int mShowGold;

    public int mShowSilver;

    public UISprite mSpriteShowGold;

    public UISprite mSpriteShowSilver;

    public UILabel mLabelShowGold;

    public UILabel mLabelShowSilver;

    /// <summary>
    /// Cached player data. SetFunctionOpenEnumKeys and SetEnumKeys read info.level, so Start,
    /// EndInitData or RefreshGolds must have assigned it first.
    /// </summary>
    private PlayerBaseInfo info;


    /// <summary>
    /// Icon holder in the buy panel. A child named "BtnIcon" is created the first time and reused
    /// on later clicks.
    /// </summary>
    public UISprite mBuyPic1;

    /// <summary>
    /// Price currency icon in the buy panel, taken from the coin table using the item's
    /// CostValue[0].
    /// </summary>
    public UISprite mBuyPic2;

    /// <summary>
    /// Item name in the buy panel, coloured by PlayerShopWnd.AddColourWithLabel.
    /// </summary>
    public UILabel mBuyText1;

    /// <summary>
    /// Owned-count text. It is cleared when the bag holds none of the item.
    /// </summary>
    public UILabel mBuyText2;

    /// <summary>
    /// Description text, built according to the item type. Its child "Desc" is placed under the
    /// printed text.
    /// </summary>
    public UILabel mBuyText3;

    public UILabel mBuyText4;

    /// <summary>
    /// Total price. addvo writes it dark and switches to red when the matching balance is below the
    /// total.
    /// </summary>
    public UILabel mBuyText5;

    /// <summary>
    /// Remaining purchase count of the selected item.
    /// </summary>
    public UILabel mBuyText6;

    /// <summary>
    /// Chosen quantity, kept equal to ChooseUseNum.
    /// </summary>
    public UILabel mBuyText99;

    public UISprite BuyPic1;

    /// <summary>
    /// Purchase confirmation panel. It is hidden and recentred by InitPropsList, shown by a Buy
    /// click, and hidden again by Yes or No.
    /// </summary>
    public GameObject mPanelBuy;


    /// <summary>
    /// 测试组件
    /// </summary>
    public bool DebugSign = true;

    /// <summary>
    /// Static, so all instances share it and it keeps its value after the window closes. When true,
    /// the timed refresh has been sent and Update stops the countdown; EndInitData and the BtnSign2
    /// tab set it back to false.
    /// </summary>
    public static bool SendSign = false;

    /// <summary>
    /// Replaces both collections with fresh ones: the static item list for the current shop type
    /// from MallProxy and the item table from DBStore. Each server reply handler calls it before
    /// redrawing the grid.
    /// </summary>
    void MoniTest()
    {
        mListShopData = MallProxy.GetListShopDatas(PlayerShopWnd.mTypeSign);
        mShopXml = DBStore.instance.ItemDic();
    }
    /// <summary>
    /// Unity start-up. It fetches the player data, sets up the shop-specific UI, wires every
    /// collider, then highlights the tab for the five tabbed shop types.
    /// </summary>
    void Start()
    {
        proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        info = proxy.playerBaseInfo;
        // While true, the row-filling coroutine waits a frame between steps. The first Buy click
        // sets it to false for the rest of the window's life.
        Refreshbol = true;
        DebugSign = false;
        NoDataRephe();
        // Passing true includes inactive children, so buttons that are hidden right now also get
        // the click handler. The listener is assigned with =, so binding the same object again
        // replaces the handler rather than adding a second one.
        BoxCollider[] mColliders = gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider boxC in mColliders)
        {
            UIEventListener listener = UIEventListener.Get(boxC.gameObject);
            listener.onClick = DealClickUIButton;
        }
        // For each tabbed shop, the BtnSign marker moves onto that tab's local position. The
        // matching tab's text gets the darker colour and the other four tabs' text turns white.
        // NoDataRephe has already run, so BtnSign is active here for these types.
        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.ARMY_SHOP)
        {
            BtnSign.transform.localPosition = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/BtnSign1").localPosition;
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign1/Text").color = new Color(79f / 255f, 57f / 255f, 44f / 255f);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign2/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign3/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign4/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign5/Text").color = new Color(1, 1, 1);
        }
        else if (PlayerShopWnd.mTypeSign == PlayerShopWnd.SPORTS_SHOP)
        {
            BtnSign.transform.localPosition = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/BtnSign2").localPosition;
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign1/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign2/Text").color = new Color(79f / 255f, 57f / 255f, 44f / 255f);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign3/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign4/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign5/Text").color = new Color(1, 1, 1);
        }
        else if (PlayerShopWnd.mTypeSign == PlayerShopWnd.ARENA_SHOP)
        {
            BtnSign.transform.localPosition = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/BtnSign3").localPosition;
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign1/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign2/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign3/Text").color = new Color(79f / 255f, 57f / 255f, 44f / 255f);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign4/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign5/Text").color = new Color(1, 1, 1);
        }
        else if (PlayerShopWnd.mTypeSign == PlayerShopWnd.WORLD_SHOP)
        {
            BtnSign.transform.localPosition = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/BtnSign4").localPosition;
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign1/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign2/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign3/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign4/Text").color = new Color(79f / 255f, 57f / 255f, 44f / 255f);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign5/Text").color = new Color(1, 1, 1);
        }
        else if (PlayerShopWnd.mTypeSign == PlayerShopWnd.ALL_UNION_SHOP)
        {
            BtnSign.transform.localPosition = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/BtnSign5").localPosition;
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign1/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign2/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign3/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign4/Text").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign5/Text").color = new Color(79f / 255f, 57f / 255f, 44f / 255f);
        }
    }
    /// <summary>
    ///根据类型判断 回显初始化 
    /// </summary>
    void NoDataRephe()
    {
        // Sets every shop-dependent visual from PlayerShopWnd.mTypeSign alone, so it can run again
        // whenever the type changes; InitDataShopItems and EndInitData both call it. The header
        // sprites are only changed for the shops that set them.
        mLabelTips1.enabled = true;
        // Each case picks the header sprites and a coin-table icon, hides BtnGotoShop and enables
        // the refresh caption. GLORY_SHOP, EQUIPMENT_MYSTERIOUS_SHOP and TALENT_SHOP leave the
        // header sprites as they were. A type with no case only logs a warning and changes
        // nothing.
        switch (PlayerShopWnd.mTypeSign)
        {
            case PlayerShopWnd.DIAMOND_SHOP://钻石商店 
                mLabelTips.spriteName = "SG_UI_BShop_YuanBao";
                mLabelTips1.spriteName = "SG_UI_BShop_YuanBao";
                mSpriteShowGold.spriteName = DBStore.instance.getCoin(1).CoinIcon;
                BtnGotoShop.SetActive(false);
                mLabelRefresh.enabled = true;
                break;
            case PlayerShopWnd.JADE_SHOP://神秘商店
                mLabelTips.spriteName = "SG_UI_BShop_ShenMi";
                mLabelTips1.spriteName = "SG_UI_BShop_ShenMi";
                mSpriteShowGold.spriteName = DBStore.instance.getCoin(8).CoinIcon; ;
                // Only the JADE_SHOP case resizes the refresh button's "gold" sprite to its native
                // size.
                PublicFunction.GetComponentByLocalPath<UISprite>(mRefresh.gameObject, "gold").MakePixelPerfect();
                BtnGotoShop.SetActive(false);
                mLabelRefresh.enabled = true;
                break;
            case PlayerShopWnd.HONOUR_SHOP://荣誉商店
                mLabelTips.spriteName = "SG_UI_BShop_ShengWang";
                mLabelTips1.spriteName = "SG_UI_BShop_ShengWang";
                mSpriteShowGold.spriteName = DBStore.instance.getCoin(6).CoinIcon; ;
                BtnGotoShop.SetActive(false);
                mLabelRefresh.enabled = true;
                break;
            case PlayerShopWnd.GONGHUANG_SHOP://工会商店
                mLabelTips.spriteName = "SG_UI_BShop_GongXun";
                mLabelTips1.spriteName = "SG_UI_BShop_GongXun";
                mSpriteShowGold.spriteName = DBStore.instance.getCoin(12).CoinIcon; ;
                BtnGotoShop.SetActive(false);
                mLabelRefresh.enabled = true;
                break;
            case PlayerShopWnd.EXPLOIT_SHOP://功勋商店
                mLabelTips.spriteName = "SG_UI_BShop_YueLi";
                mLabelTips1.spriteName = "SG_UI_BShop_YueLi";
                mSpriteShowGold.spriteName = DBStore.instance.getCoin(5).CoinIcon; ;
                BtnGotoShop.SetActive(false);
                mLabelRefresh.enabled = true;
                break;
            case PlayerShopWnd.NATION_SHOP://国战商店
                mLabelTips.spriteName = "SG_UI_BShop_GuoGong";
                mLabelTips1.spriteName = "SG_UI_BShop_GuoGong";
                mSpriteShowGold.spriteName = DBStore.instance.getCoin(11).CoinIcon; ;
                BtnGotoShop.SetActive(false);
                mLabelRefresh.enabled = true;
                break;
            case PlayerShopWnd.ARMY_SHOP://军团商店
                mLabelTips.spriteName = "SG_UI_BShop_GongXun";
                mLabelTips1.spriteName = "SG_UI_BShop_GongXun";
                mSpriteShowGold.spriteName = DBStore.instance.getCoin(12).CoinIcon; ;
                BtnGotoShop.SetActive(false);
                mLabelRefresh.enabled = true;
                break;
            case PlayerShopWnd.SPORTS_SHOP://竞技商店
                mLabelTips.spriteName = "SG_UI_BShop_GongXun";
                mLabelTips1.spriteName = "SG_UI_BShop_GongXun";
                mSpriteShowGold.spriteName = DBStore.instance.getCoin(12).CoinIcon; ;
                BtnGotoShop.SetActive(false);
                mLabelRefresh.enabled = true;
                break;
            case PlayerShopWnd.ARENA_SHOP://武道商店
                mLabelTips.spriteName = "SG_UI_BShop_GongXun";
                mLabelTips1.spriteName = "SG_UI_BShop_GongXun";
                mSpriteShowGold.spriteName = DBStore.instance.getCoin(12).CoinIcon; ;
                BtnGotoShop.SetActive(false);
                mLabelRefresh.enabled = true;
                break;
            case PlayerShopWnd.WORLD_SHOP://天下会武馆
                mLabelTips.spriteName = "SG_UI_BShop_GongXun";
                mLabelTips1.spriteName = "SG_UI_BShop_GongXun";
                mSpriteShowGold.spriteName = DBStore.instance.getCoin(12).CoinIcon; ;
                BtnGotoShop.SetActive(false);
                mLabelRefresh.enabled = true;
                break;
            case PlayerShopWnd.ALL_UNION_SHOP://武林大会
                mLabelTips.spriteName = "SG_UI_BShop_GongXun";
                mLabelTips1.spriteName = "SG_UI_BShop_GongXun";
                mSpriteShowGold.spriteName = DBStore.instance.getCoin(12).CoinIcon; ;
                BtnGotoShop.SetActive(false);
                mLabelRefresh.enabled = true;
                break;
            case PlayerShopWnd.GLORY_SHOP://神兵商店
                mSpriteShowGold.spriteName = DBStore.instance.getCoin(17).CoinIcon; ;
                BtnGotoShop.SetActive(false);
                mLabelRefresh.enabled = true;
                break;
            case PlayerShopWnd.EQUIPMENT_MYSTERIOUS_SHOP://装备神秘商店
                mSpriteShowGold.spriteName = DBStore.instance.getCoin(17).CoinIcon; ;
                BtnGotoShop.SetActive(false);
                mLabelRefresh.enabled = true;
                break;
            case PlayerShopWnd.TALENT_SHOP://保护天赋商店
                mSpriteShowGold.spriteName = DBStore.instance.getCoin(18).CoinIcon; ;
                BtnGotoShop.SetActive(false);
                mLabelRefresh.enabled = true;
                break;
            default:
                Debug.LogWarning("Never happen!");
                break;
        }
        GameObject obj = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/BtnSign1").gameObject;
        GameObject obj1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/BtnSign2").gameObject;
        GameObject obj2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/bg1").gameObject;
        GameObject obj3 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/bg2").gameObject;
        GameObject obj4 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/Gold").gameObject;
        GameObject obj5 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelShow").gameObject;
        GameObject obj6 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/Scroll Bar").gameObject;
        // TALENT_SHOP hides the first two tab buttons and the marker. Every other type shows them
        // again, so moving away from the talent shop brings them back.
        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.TALENT_SHOP)
        {
            obj.SetActive(false);
            obj1.SetActive(false);
            BtnSign.gameObject.SetActive(false);
        }
        else
        {
            obj.SetActive(true);
            obj1.SetActive(true);
            BtnSign.gameObject.SetActive(true);
        }

        // MakePixelPerfect resizes each sprite to its new image. The currency icon's scale is then
        // set explicitly: "Icon_8" and "Icon_10" get 0.99 and all others get 1, so a scale left by
        // the previous shop does not remain. Grid cells and the buy panel use the same rule.
        mLabelTips.MakePixelPerfect();
        mLabelTips1.MakePixelPerfect();
        mSpriteShowGold.MakePixelPerfect();
        if (mSpriteShowGold.spriteName == "Icon_8" || mSpriteShowGold.spriteName == "Icon_10")
        {
            mSpriteShowGold.transform.localScale = new Vector3(0.99f, 0.99f, 1);
        }
        else
        {
            mSpriteShowGold.transform.localScale = Vector3.one;
        }
        // The JADE_SHOP countdown shows mLogictime truncated to whole seconds. Before the first
        // data arrives mLogictime is -1, so the time slot in the text is left empty.
        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.JADE_SHOP)
        {
            if (mLogictime >= 0)
            {
                mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000006"), PublicFunction.TransTimeSecondIntToString((int)mLogictime));
            }
            else
            {
                mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000006"), string.Empty);
            }
        }
        else
        {
            mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000018"));
        }

        // RefreshGolds must run before SetShopLeftRoRight, because it assigns the info that
        // SetFunctionOpenEnumKeys reads for the player level.
        RefreshGolds();
        SetShopLeftRoRight();

    }
    /// <summary>
    /// Runs every frame, but only does work in JADE_SHOP while the refresh request has not yet been
    /// sent.
    /// </summary>
    void Update()
    {
        if (!SendSign)
        {
            if (PlayerShopWnd.mTypeSign == PlayerShopWnd.JADE_SHOP)
            {
                /*      有时间且不为 -1的时候 */
                if (mLogictime >= 0)
                {
                    // Subtracts the frame time in seconds. The check happens before the
                    // subtraction, so the value can go slightly below zero and the label shows 0,
                    // because the int cast truncates toward zero (-0.3 becomes 0). The request is
                    // sent on the next frame.
                    mLogictime -= Time.deltaTime;
                    mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000006"), PublicFunction.TransTimeSecondIntToString((int)mLogictime));
                }
                else
                {
                    /*       时间小于零且 flag falst的时候  发送*/
                    SendSign = true;
                    // The timed path passes 1; the Refresh button and SendFightByGold pass 2.
                    // SendSign was set just above, so this is sent once until EndInitData clears
                    // the flag.
                    MallProxy.SendShopRefreshFrag(1);
                    if (DebugSign) Debug.Log("时间到，发送定时刷新消息");
                }
            }
        }
    }
    /// <summary>
    /// 数据初始化完成
    /// </summary>
    public void EndInitData()
    {
        // Called when shop data has arrived. It refreshes the player data, redraws the
        // shop-specific UI, loads the new item list and rebuilds the grid from the top.
        proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        info = proxy.playerBaseInfo;
        if (DebugSign) Debug.Log("初始化完成");
        NoDataRephe();
        // The server countdown is copied after NoDataRephe. The JADE_SHOP caption therefore shows
        // the old time for this frame, and Update writes the new value on the next frame.
        mLogictime = MallProxy.mShopRefTime;
        MoniTest();
        // Re-arms the timer so Update resumes counting down from the new mLogictime.
        SendSign = false;
        InitPropsList(false);
        // Hides the "RefreshAn1" object that the Refresh click and the reset confirmation show.
        PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(false);
    }
    /// <summary>
    /// 点击购买返回
    /// </summary>
    public void ReturnOnClickBuyBack()
    {
        // After a purchase reply, reloads the item list and redraws the visible rows with
        // wrap.RefreshList, without resetting the grid, then updates the currency balances.
        MoniTest();
        wrap.RefreshList();
        RefreshGolds();
    }
    /// <summary>
    /// 点击刷新返回
    /// </summary>
    public void ReturnOnClickRefreshBack()
    {
        PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(false);
        if (DebugSign) Debug.LogWarning("刷新成功");
        // Moves the grid back to its first row after a refresh reply.
        wrap.first = 0;
        MoniTest();
        // The row count is a ceiling division by 4. For example, 10 items give 10 % 4 = 2, so (10
        // + 2) / 4 = 3 rows; 8 items give 2 rows; 0 items give 0 rows.
        num = mListShopData.Count;
        if (num % 4 == 0)
            wrap.maxNum = num / 4;
        else
            wrap.maxNum = (num + (4 - num % 4)) / 4;
        wrap.Reset(false);
        UILabel costlabel = PublicFunction.GetComponentByLocalPath<UILabel>(mRefresh.gameObject, "Label");
        UISprite costgo = PublicFunction.GetComponentByLocalPath<UISprite>(mRefresh.gameObject, "gold");
        MallProxy mallproxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
        // JADE_SHOP shows the price of the next refresh. The count of refreshes already done is
        // capped at 14, and the cost is read under key count + 1: after 20 refreshes the key is
        // 15. A missing key, or a cost of 0, shows the other localized text and hides the currency
        // icon.
        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.JADE_SHOP)
        {
            mRefresh.SetActive(true);
            if (mallproxy != null)
            {
                int reftimes = 0;
                int temptimes = mallproxy.mHaveReftimeNum;
                if (temptimes >= 14)
                {
                    temptimes = 14;
                }
                if (DBStore.instance.MysticshopRefreshCostDic().ContainsKey(temptimes + 1))
                {
                    reftimes = DBStore.instance.MysticshopRefreshCostDic()[(temptimes + 1)].Cost;
                }
                if (reftimes > 0)
                {
                    costlabel.text = string.Format(Game.GetLanguageByKey("ShopUI00000012"), reftimes);
                    costgo.enabled = true;
                }
                else
                {
                    costlabel.text = string.Format(Game.GetLanguageByKey("LingKai1015063"));
                    costgo.enabled = false;
                }
            }
        }
        else
            if (PlayerShopWnd.mTypeSign == PlayerShopWnd.HONOUR_SHOP ||
                PlayerShopWnd.mTypeSign == PlayerShopWnd.GONGHUANG_SHOP ||
                PlayerShopWnd.mTypeSign == PlayerShopWnd.EXPLOIT_SHOP ||
                PlayerShopWnd.mTypeSign == PlayerShopWnd.NATION_SHOP ||
                PlayerShopWnd.mTypeSign == PlayerShopWnd.ARMY_SHOP ||
                PlayerShopWnd.mTypeSign == PlayerShopWnd.SPORTS_SHOP ||
                PlayerShopWnd.mTypeSign == PlayerShopWnd.ARENA_SHOP ||
                PlayerShopWnd.mTypeSign == PlayerShopWnd.WORLD_SHOP ||
                PlayerShopWnd.mTypeSign == PlayerShopWnd.ALL_UNION_SHOP)
            {
                int tempValue = 0;
                // Looks for the ShopReset row for this shop whose ResetTime equals the next reset
                // number, mHaveReftimeNum + 1. For each match it records the spend with
                // PlayerProxy.SetDiamondUse under the category for that shop group, with amount
                // CostType[1]. If several rows match, tempValue keeps the last one.
                foreach (ShopReset shopReset in DBStore.instance.ShopResetDic().Values)
                {
                    if (shopReset.ShopID == PlayerShopWnd.mTypeSign && shopReset.ResetTime == mallproxy.mHaveReftimeNum + 1)//因为更新数据比请求消息要晚
                    {
                        PlayerProxy pp = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.HONOUR_SHOP)
                        {
                            pp.SetDiamondUse(PlayerProxy.DiamondUse.HONOUR_SHOP_RESET, 1, shopReset.CostType[1]);
                        }
                        else
                        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.GONGHUANG_SHOP ||
                            PlayerShopWnd.mTypeSign == PlayerShopWnd.ARMY_SHOP ||
                            PlayerShopWnd.mTypeSign == PlayerShopWnd.SPORTS_SHOP ||
                            PlayerShopWnd.mTypeSign == PlayerShopWnd.ARENA_SHOP ||
                            PlayerShopWnd.mTypeSign == PlayerShopWnd.WORLD_SHOP ||
                            PlayerShopWnd.mTypeSign == PlayerShopWnd.ALL_UNION_SHOP)
                        {
                            pp.SetDiamondUse(PlayerProxy.DiamondUse.ARMY_SHOP_RESET, 1, shopReset.CostType[1]);
                        }
                        else
                        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.EXPLOIT_SHOP)
                        {
                            pp.SetDiamondUse(PlayerProxy.DiamondUse.EXPLOIT_SHOP_RESET, 1, shopReset.CostType[1]);
                        }
                        else
                        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.NATION_SHOP)
                        {
                            pp.SetDiamondUse(PlayerProxy.DiamondUse.NC_SHOP_RESET, 1, shopReset.CostType[1]);
                        }
                        tempValue = shopReset.CostType[1];
                    }
                }
                GameObject refresh = PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn").gameObject;
                if (mallproxy.mHaveReftimeNum >= mMaxValue)
                {
                    refresh.SetActive(false);
                }
                else
                {
                    refresh.SetActive(false);
                }
                Debug.LogWarning("1 = " + mallproxy.mHaveReftimeNum + "//2 = " + mMaxValue);
                // For these shops the cost label shows fixed text and the currency icon is hidden.
                costlabel.text = string.Format(Game.GetLanguageByKey("LingKai1015042"));
                costgo.enabled = false;
            }
    }
    /// <summary>
    /// 刷新货币
    /// </summary>
    public void RefreshGolds()
    {
        // Fetches the proxy again so the balances come from the current PlayerBaseInfo rather than
        // an older reference.
        proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        info = proxy.playerBaseInfo;
        // Maps the shop type to a PlayerBaseInfo field. ARMY, SPORTS, ARENA, WORLD, ALL_UNION and
        // GONGHUANG all show gong, and GLORY and EQUIPMENT_MYSTERIOUS both show
        // dwEquipBenediction. An unknown type logs a warning and keeps the previous mShowGold.
        switch (PlayerShopWnd.mTypeSign)
        {
            case PlayerShopWnd.DIAMOND_SHOP://钻石商店                
                mShowGold = info.diamond;
                break;
            case PlayerShopWnd.JADE_SHOP://神玉商店
                mShowGold = info.jade;
                break;
            case PlayerShopWnd.HONOUR_SHOP://荣誉商店
                mShowGold = info.honour;
                break;
            case PlayerShopWnd.GONGHUANG_SHOP://工会商店
                mShowGold = info.gong;
                break;
            case PlayerShopWnd.EXPLOIT_SHOP://功勋商店
                mShowGold = info.exploit;
                break;
            case PlayerShopWnd.NATION_SHOP://国战商店
                mShowGold = info.nationContribute;
                break;
            case PlayerShopWnd.ARMY_SHOP://军团商店
                mShowGold = info.gong;
                break;
            case PlayerShopWnd.SPORTS_SHOP://竞技商店
                mShowGold = info.gong;
                break;
            case PlayerShopWnd.ARENA_SHOP://武道商店
                mShowGold = info.gong;
                break;
            case PlayerShopWnd.WORLD_SHOP://天下会武馆
                mShowGold = info.gong;
                break;
            case PlayerShopWnd.ALL_UNION_SHOP://武林大会
                mShowGold = info.gong;
                break;
            case PlayerShopWnd.GLORY_SHOP://神兵商店
                mShowGold = info.dwEquipBenediction;
                break;
            case PlayerShopWnd.EQUIPMENT_MYSTERIOUS_SHOP://装备神秘商店
                mShowGold = info.dwEquipBenediction;
                break;
            case PlayerShopWnd.TALENT_SHOP://保护天赋商店
                mShowGold = info.talentCoin;
                // TALENT_SHOP also stores the talent coin in the static
                // TalentChooseCardWnd.lastTalentCoin and in PlayerPrefs under the key userID +
                // "lastTalentCoin". This keeps the saved value separate for each user.
                TalentChooseCardWnd.lastTalentCoin = info.talentCoin;
                PlayerPrefs.SetInt(proxy.playerBaseInfo.userID + "lastTalentCoin", TalentChooseCardWnd.lastTalentCoin);
                break;
            default:
                Debug.LogWarning("Sign Error!");
                break;
        }
        mShowSilver = info.silver;
        // "[b]" is NGUI bold markup. The silver balance is shown for every shop type.
        mLabelShowGold.text = string.Format("[b]{0}", mShowGold.ToString());
        mLabelShowSilver.text = string.Format("[b]{0}", mShowSilver.ToString());
    }
    /// <summary>
    /// 向协议层发数据
    /// </summary>
    public void InitDataShopItems(int type)
    {
        // Switches the shared shop type before NoDataRephe runs, because NoDataRephe reads only
        // the static. It then sends the item request.
        PlayerShopWnd.mTypeSign = type;
        NoDataRephe();
        MallProxy.SendShopDatasItemsByWnd();
    }
    /// <summary>
    /// 分辨率适配
    /// </summary>
    void SetShopLeftRoRight()
    {
        // Both arrow buttons start hidden. The SetFunctionOpenEnumKeys calls below can only show
        // them, so the arrows end up visible when at least one listed shop is open at the player's
        // level. Shop types not handled below keep them hidden.
        GameObject leftBtn = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/BtnSign1").gameObject;
        leftBtn.SetActive(false);
        GameObject rightBtn = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/BtnSign2").gameObject;
        rightBtn.SetActive(false);

        // Each branch checks the five other shops that the arrows can reach from the current one.
        // The call order here does not change the result, since any open shop shows both arrows.
        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.NATION_SHOP)
        {//如果是国战，会有工会贡献，功勋，荣誉，神玉，钻石5个开启项     工会>功勋>荣誉>神玉>钻石       
            SetFunctionOpenEnumKeys(2);
            SetFunctionOpenEnumKeys(1);
            SetFunctionOpenEnumKeys(3);
            SetFunctionOpenEnumKeys(5);
            SetFunctionOpenEnumKeys(4);
        }
        else
            if (PlayerShopWnd.mTypeSign == PlayerShopWnd.GONGHUANG_SHOP)
            {//如果是军团，会有功勋、荣誉、神玉、钻石和国器5个开启项    国战>功勋>荣誉>神玉>钻石          
                SetFunctionOpenEnumKeys(6);
                SetFunctionOpenEnumKeys(2);
                SetFunctionOpenEnumKeys(1);
                SetFunctionOpenEnumKeys(3);
                SetFunctionOpenEnumKeys(5);
            }
            else
                if (PlayerShopWnd.mTypeSign == PlayerShopWnd.EXPLOIT_SHOP)
                {//如果是功勋，会有国战、国器、荣誉、神玉和钻石5个开启项      国战>工会>荣誉>神玉>钻石          
                    SetFunctionOpenEnumKeys(6);
                    SetFunctionOpenEnumKeys(4);
                    SetFunctionOpenEnumKeys(2);
                    SetFunctionOpenEnumKeys(1);
                    SetFunctionOpenEnumKeys(3);
                }
                else
                    if (PlayerShopWnd.mTypeSign == PlayerShopWnd.HONOUR_SHOP)
                    {
                        //如果是荣誉，会有国战、国器、功勋、神玉和钻石5个开启项      国战>工会>功勋>神玉>钻石          
                        SetFunctionOpenEnumKeys(6);
                        SetFunctionOpenEnumKeys(4);
                        SetFunctionOpenEnumKeys(5);
                        SetFunctionOpenEnumKeys(2);
                        SetFunctionOpenEnumKeys(1);
                    }
                    else
                        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.DIAMOND_SHOP)
                        {//如果是钻石，会有国战、国器、功勋、荣誉和神玉5个开启项      国战>工会>功勋>荣誉>神玉
                            SetFunctionOpenEnumKeys(6);
                            SetFunctionOpenEnumKeys(4);
                            SetFunctionOpenEnumKeys(5);
                            SetFunctionOpenEnumKeys(3);
                            SetFunctionOpenEnumKeys(2);
                        }
                        else
                            if (PlayerShopWnd.mTypeSign == PlayerShopWnd.JADE_SHOP)
                            {//如果是神玉，会有国战、国器、功勋、荣誉和钻石5个开启项     国战>工会>功勋>荣誉>钻石
                                SetFunctionOpenEnumKeys(6);
                                SetFunctionOpenEnumKeys(4);
                                SetFunctionOpenEnumKeys(5);
                                SetFunctionOpenEnumKeys(3);
                                SetFunctionOpenEnumKeys(1);
                            }
    }
    /// <summary>
    /// 商店左右
    /// </summary>
    /// <param name="id"></param>
    void SetFunctionOpenEnumKeys(int id)
    {
        // Ids 1 to 6 map to function-open keys. Any other id, 0 included, falls back to
        // SHOP_DIAMOND. SetEnumKeys uses the same mapping.
        FunctionOpen.EnumKeys key = FunctionOpen.EnumKeys.SHOP_DIAMOND;
        if (id == 1)
        {
            key = FunctionOpen.EnumKeys.SHOP_JADE;
        }
        else
            if (id == 2)
            {
                key = FunctionOpen.EnumKeys.SHOP_HONOUR;
            }
            else
                if (id == 3)
                {
                    key = FunctionOpen.EnumKeys.SHOP_GONG;
                }
                else
                    if (id == 4)
                    {
                        key = FunctionOpen.EnumKeys.SHOP_EXPLOIT;
                    }
                    else
                        if (id == 5)
                        {
                            key = FunctionOpen.EnumKeys.SHOP_NATION_GONG;
                        }
                        else
                            if (id == 6)
                            {
                                key = FunctionOpen.EnumKeys.SHOP_GUO;
                            }
        // Open when the player's level is at least the configured OpenLevel. The empty else leaves
        // the arrows as they are.
        if (info.level >= DBStore.instance.getFunctionOpen((int)key).OpenLevel)
        {
            GameObject leftBtn = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/BtnSign1").gameObject;
            leftBtn.SetActive(true);
            GameObject rightBtn = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/BtnSign2").gameObject;
            rightBtn.SetActive(true);
        }
        else
        {
        }
    }
    /// <summary>
    /// 商店左
    /// </summary>
    void SetShopLeft()
    {
        // Tries the candidate shops in a fixed order for each current shop and switches to the
        // first one that is open. For example, in NATION_SHOP with only id 3 open, ids 2 and 1
        // return false and 3 switches. If none are open, nothing changes.
        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.NATION_SHOP)
        {
            //如果是国战，会有工会贡献，功勋，荣誉，神玉，钻石5个开启项     工会>功勋>荣誉>神玉>钻石
            if (SetEnumKeys(2))
            {
                return;
            }
            else
                if (SetEnumKeys(1))
                {
                    return;
                }
                else
                    if (SetEnumKeys(3))
                    {
                        return;
                    }
                    else
                        if (SetEnumKeys(5))
                        {
                            return;
                        }
                        else
                            if (SetEnumKeys(4))
                            {
                                return;
                            }
        }
        else
            if (PlayerShopWnd.mTypeSign == PlayerShopWnd.GONGHUANG_SHOP)
            {
                //如果是军团，会有功勋、荣誉、神玉、钻石和国器5个开启项    国战>功勋>荣誉>神玉>钻石
                if (SetEnumKeys(6))
                {
                    return;
                }
                else
                    if (SetEnumKeys(2))
                    {
                        return;
                    }
                    else
                        if (SetEnumKeys(1))
                        {
                            return;
                        }
                        else
                            if (SetEnumKeys(3))
                            {
                                return;
                            }
                            else
                                if (SetEnumKeys(5))
                                {
                                    return;
                                }
            }
            else
                if (PlayerShopWnd.mTypeSign == PlayerShopWnd.EXPLOIT_SHOP)
                {
                    //如果是功勋，会有国战、国器、荣誉、神玉和钻石5个开启项      国战>工会>荣誉>神玉>钻石
                    if (SetEnumKeys(4))
                    {
                        return;
                    }
                    else
                        if (SetEnumKeys(6))
                        {
                            return;
                        }
                        else
                            if (SetEnumKeys(2))
                            {
                                return;
                            }
                            else
                                if (SetEnumKeys(1))
                                {
                                    return;
                                }
                                else
                                    if (SetEnumKeys(3))
                                    {
                                        return;
                                    }
                }
                else
                    if (PlayerShopWnd.mTypeSign == PlayerShopWnd.HONOUR_SHOP)
                    {
                        //如果是荣誉，会有国战、国器、功勋、神玉和钻石5个开启项      国战>工会>功勋>神玉>钻石
                        if (SetEnumKeys(5))
                        {
                            return;
                        }
                        else
                            if (SetEnumKeys(4))
                            {
                                return;
                            }
                            else
                                if (SetEnumKeys(6))
                                {
                                    return;
                                }
                                else
                                    if (SetEnumKeys(2))
                                    {
                                        return;
                                    }
                                    else
                                        if (SetEnumKeys(1))
                                        {
                                            return;
                                        }
                    }
                    else

                        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.DIAMOND_SHOP)
                        {
                            //如果是钻石，会有国战、国器、功勋、荣誉和神玉5个开启项      国战>工会>功勋>荣誉>神玉
                            if (SetEnumKeys(3))
                            {
                                return;
                            }
                            else
                                if (SetEnumKeys(5))
                                {
                                    return;
                                }
                                else
                                    if (SetEnumKeys(4))
                                    {
                                        return;
                                    }
                                    else
                                        if (SetEnumKeys(6))
                                        {
                                            return;
                                        }
                                        else
                                            if (SetEnumKeys(2))
                                            {
                                                return;
                                            }
                        }
                        else
                            if (PlayerShopWnd.mTypeSign == PlayerShopWnd.JADE_SHOP)
                            {
                                //如果是神玉，会有国战、国器、功勋、荣誉和钻石5个开启项     国战>工会>功勋>荣誉>钻石
                                if (SetEnumKeys(1))
                                {
                                    return;
                                }
                                else
                                    if (SetEnumKeys(3))
                                    {
                                        return;
                                    }
                                    else
                                        if (SetEnumKeys(5))
                                        {
                                            return;
                                        }
                                        else
                                            if (SetEnumKeys(4))
                                            {
                                                return;
                                            }
                                            else
                                                if (SetEnumKeys(6))
                                                {
                                                    return;
                                                }
                            }
    }
    /// <summary>
    /// 商店右
    /// </summary>
    void SetShopRight()
    {
        // Mirrors SetShopLeft with the candidates in a different order, so the right arrow steps
        // the other way through the same set of shops.
        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.NATION_SHOP)
        {
            //如果是国战，会有工会贡献，功勋，荣誉，神玉，钻石5个开启项     工会<功勋<荣誉<钻石<神玉
            if (SetEnumKeys(4))
            {
                return;
            }
            else
                if (SetEnumKeys(5))
                {
                    return;
                }
                else
                    if (SetEnumKeys(3))
                    {
                        return;
                    }
                    else
                        if (SetEnumKeys(1))
                        {
                            return;
                        }
                        else
                            if (SetEnumKeys(2))
                            {
                                return;
                            }
        }
        else
            if (PlayerShopWnd.mTypeSign == PlayerShopWnd.GONGHUANG_SHOP)
            {
                //如果是军团，会有功勋、荣誉、神玉、钻石和国器5个开启项    国器<国战<功勋<荣誉<钻石<神玉
                if (SetEnumKeys(5))
                {
                    return;
                }
                else
                    if (SetEnumKeys(3))
                    {
                        return;
                    }
                    else
                        if (SetEnumKeys(1))
                        {
                            return;
                        }
                        else
                            if (SetEnumKeys(2))
                            {
                                return;
                            }
                            else
                                if (SetEnumKeys(6))
                                {
                                    return;
                                }
            }
            else
                if (PlayerShopWnd.mTypeSign == PlayerShopWnd.EXPLOIT_SHOP)
                {
                    //如果是功勋，会有国战、国器、荣誉、神玉和钻石5个开启项      荣誉<钻石<神玉<国器<国战
                    if (SetEnumKeys(3))
                    {
                        return;
                    }
                    else
                        if (SetEnumKeys(1))
                        {
                            return;
                        }
                        else
                            if (SetEnumKeys(2))
                            {
                                return;
                            }
                            else
                                if (SetEnumKeys(6))
                                {
                                    return;
                                }
                                else
                                    if (SetEnumKeys(4))
                                    {
                                        return;
                                    }
                }
                else
                    if (PlayerShopWnd.mTypeSign == PlayerShopWnd.HONOUR_SHOP)
                    {
                        //如果是荣誉，会有国战、国器、功勋、神玉和钻石5个开启项      钻石<神玉<国器<国战<功勋
                        if (SetEnumKeys(1))
                        {
                            return;
                        }
                        else
                            if (SetEnumKeys(2))
                            {
                                return;
                            }
                            else
                                if (SetEnumKeys(6))
                                {
                                    return;
                                }
                                else
                                    if (SetEnumKeys(4))
                                    {
                                        return;
                                    }
                                    else
                                        if (SetEnumKeys(5))
                                        {
                                            return;
                                        }
                    }
                    else

                        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.DIAMOND_SHOP)
                        {
                            //如果是钻石，会有国战、国器、功勋、荣誉和神玉5个开启项      神玉>国器>国战<功勋<荣誉
                            if (SetEnumKeys(2))
                            {
                                return;
                            }
                            else
                                if (SetEnumKeys(6))
                                {
                                    return;
                                }
                                else
                                    if (SetEnumKeys(4))
                                    {
                                        return;
                                    }
                                    else
                                        if (SetEnumKeys(5))
                                        {
                                            return;
                                        }
                                        else
                                            if (SetEnumKeys(3))
                                            {
                                                return;
                                            }
                        }
                        else
                            if (PlayerShopWnd.mTypeSign == PlayerShopWnd.JADE_SHOP)
                            {
                                //如果是神玉，会有国战、国器、功勋、荣誉和钻石5个开启项     国器>国战>功勋>荣誉>钻石
                                if (SetEnumKeys(6))
                                {
                                    return;
                                }
                                else
                                    if (SetEnumKeys(4))
                                    {
                                        return;
                                    }
                                    else
                                        if (SetEnumKeys(5))
                                        {
                                            return;
                                        }
                                        else
                                            if (SetEnumKeys(3))
                                            {
                                                return;
                                            }
                                            else
                                                if (SetEnumKeys(1))
                                                {
                                                    return;
                                                }
                            }

    }

    /// <summary>
    /// Returns true and switches the shop only when the mapped function is open. The id is passed
    /// straight to InitDataShopItems, so ids 1 to 6 are used directly as PlayerShopWnd shop type
    /// values.
    /// </summary>
    bool SetEnumKeys(int id)
    {
        FunctionOpen.EnumKeys key = FunctionOpen.EnumKeys.SHOP_DIAMOND;
        if (id == 1)
        {
            key = FunctionOpen.EnumKeys.SHOP_JADE;
        }
        else
            if (id == 2)
            {
                key = FunctionOpen.EnumKeys.SHOP_HONOUR;
            }
            else
                if (id == 3)
                {
                    key = FunctionOpen.EnumKeys.SHOP_GONG;
                }
                else
                    if (id == 4)
                    {
                        key = FunctionOpen.EnumKeys.SHOP_EXPLOIT;
                    }
                    else
                        if (id == 5)
                        {
                            key = FunctionOpen.EnumKeys.SHOP_NATION_GONG;
                        }
                        else
                            if (id == 6)
                            {
                                key = FunctionOpen.EnumKeys.SHOP_GUO;
                            }
        // The function-open record is read through DBStore.getFunctionOpen using the key's int
        // value.
        FunctionOpen fOpen = DBStore.instance.getFunctionOpen((int)key);
        if (info.level >= fOpen.OpenLevel)
        {
            InitDataShopItems(id);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Item count of the current list. InitPropsList and ReturnOnClickRefreshBack set it, and the
    /// row coroutine uses it to stop filling slots past the end of the list.
    /// </summary>
    public int num;
    /// <summary>
    /// 初始化数据
    /// </summary>
    protected int EachTypeNum = 0;//横向有几个
    /// <summary>
    /// X offset between neighbouring cells in a row, read from the wrap. The coroutine places clone
    /// c at template.x + (c + 1) * spacing.
    /// </summary>
    protected int EachTypeSpacing = 0; //横向每个的间隔X轴
    /// <summary>
    /// Set true in Start and false on the first Buy click. While it is true, the row coroutine
    /// waits a frame between steps.
    /// </summary>
    private bool Refreshbol = false; //是否返回时刷新
    /// <summary>
    /// Rebuilds the whole grid for the current list; bol is passed to wrap.Reset. It updates the
    /// refresh-cost display, rebinds clicks, hides the buy panel, computes the row count and
    /// installs the row callbacks.
    /// </summary>
    private void InitPropsList(bool bol)
    {
        UILabel costlabel = PublicFunction.GetComponentByLocalPath<UILabel>(mRefresh.gameObject, "Label");
        UISprite costgo = PublicFunction.GetComponentByLocalPath<UISprite>(mRefresh.gameObject, "gold");
        MallProxy mallproxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
        // Same refresh-cost display as ReturnOnClickRefreshBack. JADE_SHOP shows the next refresh
        // cost (count capped at 14, key count + 1); the reset shops show fixed text with the icon
        // hidden.
        if (PlayerShopWnd.mTypeSign == PlayerShopWnd.JADE_SHOP)
        {
            mRefresh.SetActive(true);
            int reftimes = 0;
            int temptimes = mallproxy.mHaveReftimeNum;
            if (temptimes >= 14)
            {
                temptimes = 14;
            }
            if (DBStore.instance.MysticshopRefreshCostDic().ContainsKey(temptimes + 1))
            {
                reftimes = DBStore.instance.MysticshopRefreshCostDic()[(temptimes + 1)].Cost;
            }
            if (reftimes > 0)
            {
                costlabel.text = string.Format(Game.GetLanguageByKey("ShopUI00000012"), reftimes);
                costgo.enabled = true;
            }
            else
            {
                costlabel.text = string.Format(Game.GetLanguageByKey("LingKai1015063"));
                costgo.enabled = false;
            }
        }
        else if (PlayerShopWnd.mTypeSign == PlayerShopWnd.HONOUR_SHOP ||
            PlayerShopWnd.mTypeSign == PlayerShopWnd.GONGHUANG_SHOP ||
            PlayerShopWnd.mTypeSign == PlayerShopWnd.EXPLOIT_SHOP ||
            PlayerShopWnd.mTypeSign == PlayerShopWnd.NATION_SHOP ||
            PlayerShopWnd.mTypeSign == PlayerShopWnd.ARMY_SHOP ||
            PlayerShopWnd.mTypeSign == PlayerShopWnd.SPORTS_SHOP ||
            PlayerShopWnd.mTypeSign == PlayerShopWnd.ARENA_SHOP ||
            PlayerShopWnd.mTypeSign == PlayerShopWnd.WORLD_SHOP ||
            PlayerShopWnd.mTypeSign == PlayerShopWnd.ALL_UNION_SHOP)
        {
            int tempValue = 0;

            // Same lookup of the next ShopReset row as in the refresh paths: same shop id and
            // ResetTime equal to mHaveReftimeNum + 1, with spend recorded through SetDiamondUse.
            foreach (ShopReset shopReset in DBStore.instance.ShopResetDic().Values)
            {
                if (shopReset.ShopID == PlayerShopWnd.mTypeSign && shopReset.ResetTime == mallproxy.mHaveReftimeNum + 1)//因为更新数据比请求消息要晚
                {
                    PlayerProxy pp = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    if (PlayerShopWnd.mTypeSign == PlayerShopWnd.HONOUR_SHOP)
                    {
                        pp.SetDiamondUse(PlayerProxy.DiamondUse.HONOUR_SHOP_RESET, 1, shopReset.CostType[1]);
                    }
                    else
                    if (PlayerShopWnd.mTypeSign == PlayerShopWnd.GONGHUANG_SHOP ||
                        PlayerShopWnd.mTypeSign == PlayerShopWnd.ARMY_SHOP ||
                        PlayerShopWnd.mTypeSign == PlayerShopWnd.SPORTS_SHOP ||
                        PlayerShopWnd.mTypeSign == PlayerShopWnd.ARENA_SHOP ||
                        PlayerShopWnd.mTypeSign == PlayerShopWnd.WORLD_SHOP ||
                        PlayerShopWnd.mTypeSign == PlayerShopWnd.ALL_UNION_SHOP)
                    {
                        pp.SetDiamondUse(PlayerProxy.DiamondUse.ARMY_SHOP_RESET, 1, shopReset.CostType[1]);
                    }
                    else
                    if (PlayerShopWnd.mTypeSign == PlayerShopWnd.EXPLOIT_SHOP)
                    {
                        pp.SetDiamondUse(PlayerProxy.DiamondUse.EXPLOIT_SHOP_RESET, 1, shopReset.CostType[1]);
                    }
                    else
                    if (PlayerShopWnd.mTypeSign == PlayerShopWnd.NATION_SHOP)
                    {
                        pp.SetDiamondUse(PlayerProxy.DiamondUse.NC_SHOP_RESET, 1, shopReset.CostType[1]);
                    }
                    tempValue = shopReset.CostType[1];
                }
            }
            GameObject refresh = PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn").gameObject;
            if (mallproxy.mHaveReftimeNum >= mMaxValue)
            {
                refresh.SetActive(false);
            }
            else
            {
                refresh.SetActive(false);
            }
            mLabelRefresh.enabled = true;
            mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000018"));
            costlabel.text = string.Format(Game.GetLanguageByKey("LingKai1015042"));
            costgo.enabled = false;
        }

        /*事件监听*/
        BoxCollider[] mColliders = gameObject.GetComponentsInChildren<BoxCollider>();

        // Without the includeInactive flag, only active children are bound here. Clones made later
        // by the row coroutine bind their own colliders.
        foreach (BoxCollider boxC in mColliders)
        {
            UIEventListener listener = UIEventListener.Get(boxC.gameObject);
            listener.onClick = DealClickUIButton;
        }
        // Closes any open buy panel and puts it back at the origin. A Buy click moves it to x 100
        // for ItemType 11 items.
        mPanelBuy.SetActive(false);
        mPanelBuy.transform.localPosition = Vector3.zero;//表现

        // Cells per row and their spacing come from the wrap component itself. The row count below
        // depends on EachTypeNum being non-zero.
        wrap = mGameObjectItems.GetComponent<PUIWrapContent>();
        num = mListShopData.Count;
        EachTypeNum = wrap.EachPageNum;//横向有几个
        EachTypeSpacing = wrap.EachPageSpacing; //横向每个的间隔X轴
        // Ceiling division into rows. For example, with 4 per row, 9 items give 9 % 4 = 1, so (9 +
        // 3) / 4 = 3 rows; 8 items give 2; 0 items give 0, which later shows the empty message.
        if (num % EachTypeNum == 0)
        {
            wrap.maxNum = num / EachTypeNum;
        }
        else
        {
            wrap.maxNum = (num + (EachTypeNum - num % EachTypeNum)) / EachTypeNum;
        }
        // Any count from 1 to one full row gives exactly one row.
        if (num <= EachTypeNum && num > 0)
        {
            wrap.maxNum = 1;
        }
        wrap.first = 0;
        /*更新函数*/
        wrap.updateItemCallback = this.InitItemDataMain;
        // Grid cell clicks go through the same name-based handler as the window buttons.
        wrap.clickCallback = DealClickUIButton;
        wrap.Reset(bol);
        // With two or fewer rows, scrolling is switched off; with more it is switched back on,
        // since the same scroll view serves every shop.
        if (wrap.maxNum <= 2)
        {
            mGameObjectItems.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            mGameObjectItems.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
        // Zero rows means an empty shop, so the empty-shop message is shown only then.
        if (wrap.maxNum > 0)
        {
            mLabelShowText.enabled = false;
        }
        else
        {
            mLabelShowText.enabled = true;
        }



    }
    /// <summary>
    /// 更新函数
    /// </summary>
    /// <param name="item">复制显示的元素</param>
    /// <param name="index">脚标</param>
    void InitItemDataMain(GameObject item, int index)
    {
        // The wrap calls this with a row object and its row index. The work runs as a coroutine so
        // it can spread over frames while Refreshbol is true.
        StartCoroutine(InitItemDataMain1(item, index));
    }
    /// <summary>
    /// Fills one row. The row has a template child "Item", which shows data index row *
    /// EachTypeNum, and clones "Item0", "Item1" and so on for the following slots. For example,
    /// with 4 per row, row 2 and 10 items, the template gets 8, the clones get 9, and the slots for
    /// 10 and 11 are hidden.
    /// </summary>
    IEnumerator InitItemDataMain1(GameObject item, int index)
    {
        // One flag per clone slot, marking whether that clone already exists.
        List<bool> intlist = new List<bool>();
        GameObject items = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
        List<GameObject> objlist = new List<GameObject>();
        for (int i = 0; i < EachTypeNum - 1; i++)
        {
            intlist.Add(false);
        }
        Transform tran = items.transform.parent;
        // Existing clones are found by name among the template's siblings. Each one is hidden and
        // added to objlist in the order it is found, so a reused row needs no new instances.
        for (int i = 0; i < tran.childCount; i++)
        {
            GameObject obj = tran.GetChild(i).gameObject;
            for (int ci = 0; ci < EachTypeNum; ci++)
            {
                if (obj.name == "Item" + ci)
                {
                    obj.SetActive(false);
                    intlist[ci] = true;
                    objlist.Add(obj);
                }
            }
        }
        // In a Unity coroutine, yielding a plain number just waits until the next frame.
        if (Refreshbol)
        {
            yield return (1);
        }
        // Creates any clone slot that is still missing.
        for (int c = 0; c < intlist.Count; c++)
        {
            if (!intlist[c])
            {
                GameObject clone = Instantiate(items) as GameObject;
                clone.transform.parent = items.transform.parent;
                // Clone c sits (c + 1) spacing steps to the right of the template at the same y
                // and z. For example, with spacing 200, clone 0 is 200 units right and clone 1 is
                // 400.
                clone.transform.localPosition = new Vector3(items.transform.localPosition.x + (c + 1) * EachTypeSpacing, items.transform.localPosition.y, items.transform.localPosition.z);
                clone.transform.localScale = Vector3.one;
                clone.name = "Item" + c;
                intlist[c] = true;
                objlist.Add(clone);
                // New clones need their own click bindings, because the binding pass in
                // InitPropsList ran before they existed.
                BoxCollider[] mColliders = clone.gameObject.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider boxC in mColliders)
                {
                    UIEventListener listener = UIEventListener.Get(boxC.gameObject);
                    listener.onClick = DealClickUIButton;
                }
                clone.SetActive(false);
            }
        }
        // Converts the row index into the data index of the row's first cell.
        index *= EachTypeNum;
        // The template is always filled. When its index is past the end, InitItemData only writes
        // the index label and returns.
        InitItemData(items, index);
        items.SetActive(false);
        if (Refreshbol)
        {
            yield return (1);
        }
        items.SetActive(true);
        // Each clone i gets data index index + i + 1 and stays hidden once that reaches num.
        for (int i = 0; i < objlist.Count; i++)
        {
            // Slots past the end of the list are hidden rather than filled.
            if (index + i + 1 >= num)
            {//已经没有item让他赋值
                objlist[i].SetActive(false);
            }
            else
            {
                objlist[i].SetActive(false);
                if (Refreshbol)
                {
                    yield return (1);
                }
                objlist[i].SetActive(true);
                InitItemData(objlist[i], index + i + 1);
            }
        }
        // Waits one more frame and then the coroutine ends.
        yield return (0.001);
    }
    /// <summary>
    /// 赋值操作
    /// </summary>
    /// <param name="item"></param>
    void InitItemData(GameObject item, int index)
    {
        // The cell's own UILabel text holds its data index. The Buy branch of DealClickUIButton
        // parses this text from the button's parent to find the item, so this label must stay on
        // the cell root.
        item.GetComponent<UILabel>().text = index.ToString();
        // An index past the list keeps the index label but leaves the rest of the cell's old
        // content.
        if (index >= mListShopData.Count)
        {
            return;
        }
        Shopitem data = mListShopData[index];
        UILabel Qualitylabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Icon/Label");
        UILabel TextTextlabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text/Text");
        UILabel goldlabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Gold/Gold");
        UILabel costlabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Gold/Text");
        UISprite goldgo = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Gold/Pic");
        UISprite Buy = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon");
        UISprite hasmoney = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "HasNone");

        #region 修改 图标
        UILabel vipLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "VIP");

        bool hasBtnItem = false;
        GameObject itemIcon = null;
        Transform trans = Buy.transform;
        // Reuses an existing "BtnIcon" child of the icon holder if there is one. Otherwise
        // GetIconByKey is called without an existing object. The result is named "BtnIcon" below,
        // so the next fill of this cell finds and reuses it.
        for (int i = 0; i < trans.childCount; ++i)
        {
            GameObject tempObj = trans.GetChild(i).gameObject;
            if (tempObj.name == "BtnIcon")
            {
                itemIcon = Game.GetResourceManager().GetIconByKey(tempObj, data.ShopItemID, IconType.GemIcon, 8, IconSize.Fine);
                hasBtnItem = true;             
            }
        }
        if(hasBtnItem == false)
        {
            itemIcon = Game.GetResourceManager().GetIconByKey(itemIcon, data.ShopItemID, IconType.GemIcon, 8, IconSize.Fine);
        }

        itemIcon.transform.parent = Buy.transform;
        itemIcon.transform.localPosition = Vector3.zero;
        itemIcon.transform.localScale = Vector3.one;
        // Named so later fills of this cell reuse it. Its collider is disabled and the holder
        // sprite is hidden, so only the generated icon is drawn.
        itemIcon.name = ("BtnIcon");
        itemIcon.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        itemIcon.GetComponent<BoxCollider>().enabled = false;
        Buy.enabled = false;
        UIEventListener listener = UIEventListener.Get(itemIcon);
        listener.onClick = DealClickUIButton;
        #endregion

        // The atlas is changed only when the item exists in the table and the resource manager
        // returns an atlas; otherwise the item id is logged as a warning.
        if (mShopXml.ContainsKey(data.ShopItemID))
        {
            if (Game.GetResourceManager().GetIconAtlasByKey(mShopXml[data.ShopItemID].ItemIcon) != null)
            {
                Buy.atlas = Game.GetResourceManager().GetIconAtlasByKey(mShopXml[data.ShopItemID].ItemIcon);
            }
        }
        else
        {
            Debug.LogWarning(data.ShopItemID);
        }
        Buy.spriteName = mShopXml[data.ShopItemID].ItemIcon;
        switch (data.CostValue[0])
        {
            case (int)PlayerProxy.CoinType.DIAMOND:
                goldgo.spriteName = "SG_UI_AIngame_gold";
                break;
            case (int)PlayerProxy.CoinType.GOLD:
                goldgo.spriteName = "SG_UI_AIngame_silver";
                break;
            case (int)PlayerProxy.CoinType.EXPLOIT:
                goldgo.spriteName = "SG_UI_BTrial_exploit";
                break;
            case (int)PlayerProxy.CoinType.HONOUR:
                goldgo.spriteName = "SG_UI_BPvp_reputation";
                break;
            case (int)PlayerProxy.CoinType.JADE:
                goldgo.spriteName = "JiangHun_Icon";
                break;
            case (int)PlayerProxy.CoinType.NATION_CONTRIBUTE:
                goldgo.spriteName = "SG_UI_BCAMP_Offer";
                break;
            case (int)PlayerProxy.CoinType.GONG:
                goldgo.spriteName = "SG_UI_BPvp_reputation";
                break;
        }
        // CostValue holds the currency id in [0] and the unit price in [1]. The icon that remains
        // is the coin-table icon for the currency id, using the same 0.99 scale rule for "Icon_8"
        // and "Icon_10".
        goldgo.spriteName = DBStore.instance.getCoin(data.CostValue[0]).CoinIcon;
        goldgo.MakePixelPerfect();
        if (goldgo.spriteName == "Icon_8" || goldgo.spriteName == "Icon_10")
        {
            goldgo.transform.localScale = new Vector3(0.99f, 0.99f, 1);
        }
        else
        {
            goldgo.transform.localScale = Vector3.one;
        }

        // Cells are reused, so the name label returns to x 0 each time. It moves to x 40 only when
        // the VIP tag is shown.
        Qualitylabel.transform.localPosition = new Vector3(0, Qualitylabel.transform.localPosition.y, Qualitylabel.transform.localPosition.z);
        vipLabel.gameObject.SetActive(false);
        // Limit holds a kind in [0] and a value in [1]. Kind 1 is a VIP level, and the tag appears
        // only when the required level is above the player's current one.
        if (data.Limit != null && data.Limit.Count > 1)
        {
            if (data.Limit[0] == 1 && data.Limit[1] > info.vipLevel)
            {
                vipLabel.text = string.Format(Game.GetLanguageByKey("LingKai1015026"), data.Limit[1]);
                vipLabel.gameObject.SetActive(true);
                Qualitylabel.transform.localPosition = new Vector3(40, Qualitylabel.transform.localPosition.y, Qualitylabel.transform.localPosition.z);
            }
        }
        // Count is the remaining purchases. Zero or less shows the sold-out overlay with its
        // localized caption.
        if (data.Count > 0)
        {
            hasmoney.gameObject.SetActive(false);
        }
        else
        {
            hasmoney.gameObject.SetActive(true);
            PublicFunction.GetComponentByLocalPath<UISprite>(hasmoney.gameObject, "HasNone").spriteName = "SG_UI_BShop_soldout";
            PublicFunction.GetComponentByLocalPath<UILabel>(hasmoney.gameObject, "HasNone/name").text = Game.GetLanguageByKey("MainUI00029");
        }
        goldlabel.text = string.Format("[b]{0}", data.CostValue[1]);
        // The caption for the remaining count depends on CountCondition: permanent, weekly or
        // monthly limit, or a default text for any other value.
        if (data.CountCondition == CommonDefine.Count_PERM)
        {
            costlabel.text = string.Format("[b]" + Game.GetLanguageByKey("ShopUI00000015"), data.Count);
        }
        else if (data.CountCondition == CommonDefine.Count_WEEK)
        {
            costlabel.text = string.Format("[b]" + Game.GetLanguageByKey("ShopUI00000016"), data.Count);
        }
        else if (data.CountCondition == CommonDefine.Count_MONTH)
        {
            costlabel.text = string.Format("[b]" + Game.GetLanguageByKey("ShopUI00000017"), data.Count);
        }
        else
        {
            costlabel.text = string.Format("[b]" + Game.GetLanguageByKey("ShopUI00000007"), data.Count);
        }

        // The item name is coloured by PlayerShopWnd.AddColourWithLabel according to the item id.
        Qualitylabel.text = string.Format("[b]{0}", Game.GetLanguageByKey(mShopXml[data.ShopItemID].ItemName));
        PlayerShopWnd.AddColourWithLabel(Qualitylabel, data.ShopItemID);
    }
    /// <summary>
    /// 当前选择是否能够购买
    /// </summary>
    /// <returns></returns>
    bool SetShopActivityIsCanBuy(int ind)
    {
        // Returns true when any guild-battle city bound to shop ind appears among the player's
        // league cities with byHasDefendAward equal to 1. It returns false when no city matches.
        foreach (GuildBattleCity citys in DBStore.instance.GuildBattleCityDic().Values)
        {
            if (citys.Shop == ind)
            {
                LeagueFightProxy lef = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
                for (int tmp = 0; tmp < lef.selfInfo.wCity.Count; tmp++)
                {
                    if (lef.selfInfo.wCity[tmp].byCityId == citys.CityID && lef.selfInfo.wCity[tmp].byHasDefendAward == 1)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    /// <summary>
    /// A Buy click sets both to the same selected item. The quantity steps, addvo and the Yes
    /// branch read them.
    /// </summary>
    Shopitem itd = null, gShopItemWhithClick = null;
    /// <summary>
    /// The clicked cell's "Icon" object, passed with the purchase request.
    /// </summary>
    GameObject objclick;
    /// <summary>
    /// Side passed with the purchase request. Cells "Item" and "Item0" use RIGHT and every other
    /// cell uses LEFT.
    /// </summary>
    ErrorCodeWnd.POSANCHOR objclickbol;
    /// <summary>
    /// Quantity chosen in the buy panel. It starts at 1 on each Buy click and stays between 1 and
    /// the item's Count.
    /// </summary>
    int ChooseUseNum;
    /// <summary>
    /// Marker that sits over the active tab. Start and the tab clicks move it to the selected tab's
    /// position.
    /// </summary>
    public GameObject BtnSign;

    void addvo(Shopitem lis, int indd)
    {
        // The total is unit price times quantity. For example, a price of 50 and a quantity of 3
        // show 150; with a diamond balance of 120 the total turns red.
        mBuyText5.text = string.Format("[b][4f392c]{0}", itd.CostValue[1] * ChooseUseNum);
        // The balance checked depends on the currency id. A currency not listed here leaves the
        // total in the dark colour.
        if (gShopItemWhithClick.CostValue[0] == (int)PlayerProxy.CoinType.DIAMOND)
        {
            if (proxy.playerBaseInfo.diamond < itd.CostValue[1] * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", itd.CostValue[1] * ChooseUseNum);
            }
        }
        else if (gShopItemWhithClick.CostValue[0] == (int)PlayerProxy.CoinType.GOLD)
        {
            if (proxy.playerBaseInfo.silver < itd.CostValue[1] * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", itd.CostValue[1] * ChooseUseNum);
            }
        }
        else if (gShopItemWhithClick.CostValue[0] == (int)PlayerProxy.CoinType.HONOUR)
        {
            if (proxy.playerBaseInfo.honour < itd.CostValue[1] * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", itd.CostValue[1] * ChooseUseNum);
            }
        }
        else if (gShopItemWhithClick.CostValue[0] == (int)PlayerProxy.CoinType.GONG)
        {
            if (proxy.playerBaseInfo.gong < itd.CostValue[1] * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", itd.CostValue[1] * ChooseUseNum);
            }
        }
        else if (gShopItemWhithClick.CostValue[0] == (int)PlayerProxy.CoinType.EXPLOIT)
        {
            if (proxy.playerBaseInfo.exploit < itd.CostValue[1] * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", itd.CostValue[1] * ChooseUseNum);
            }
        }
        else if (gShopItemWhithClick.CostValue[0] == (int)PlayerProxy.CoinType.NATION_CONTRIBUTE)
        {
            if (proxy.playerBaseInfo.nationContribute < itd.CostValue[1] * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", itd.CostValue[1] * ChooseUseNum);
            }
        }
        else if (gShopItemWhithClick.CostValue[0] == (int)PlayerProxy.CoinType.JADE)
        {
            if (proxy.playerBaseInfo.jade < itd.CostValue[1] * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", itd.CostValue[1] * ChooseUseNum);
            }
        }
        else if (gShopItemWhithClick.CostValue[0] == CommonDefine.Icon_DWEQUIPBENEDICTION)
        {
            if (proxy.playerBaseInfo.dwEquipBenediction < itd.CostValue[1] * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", itd.CostValue[1] * ChooseUseNum);
            }
        }

        GameObject mAPP5 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBuy/PanelBuy/App5").gameObject;
        GameObject mApp = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBuy/PanelBuy/App").gameObject;
        GameObject mAdd5 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBuy/PanelBuy/Add5").gameObject;
        GameObject mAdd = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBuy/PanelBuy/Add").gameObject;
        Shopitem ItemXML = null;
        ItemXML = lis;
        int mmcount = 0;
        mmcount = lis.Count;
        // Decrease buttons are off at a quantity of 1 or less, and increase buttons are off once
        // the quantity reaches the item's Count.
        if (indd <= 1)
        {
            RecyclingProxy.SetAddAndAppBtn(mAPP5.gameObject, false);
            RecyclingProxy.SetAddAndAppBtn(mApp.gameObject, false);
        }
        else
        {
            RecyclingProxy.SetAddAndAppBtn(mAPP5.gameObject, true);
            RecyclingProxy.SetAddAndAppBtn(mApp.gameObject, true);
        }
        if (indd >= mmcount)
        {
            RecyclingProxy.SetAddAndAppBtn(mAdd5.gameObject, false);
            RecyclingProxy.SetAddAndAppBtn(mAdd.gameObject, false);
        }
        else
        {
            RecyclingProxy.SetAddAndAppBtn(mAdd5.gameObject, true);
            RecyclingProxy.SetAddAndAppBtn(mAdd.gameObject, true);
        }

        // Reads the BoxCollider enabled state of all four buttons. BlackBangd shows only when all
        // four are off, which happens when Count is 1 or less and the quantity is 1.
        if (!mAdd5.GetComponent<BoxCollider>().enabled && !mAdd.GetComponent<BoxCollider>().enabled)
        {
            if (!mAPP5.GetComponent<BoxCollider>().enabled && !mApp.GetComponent<BoxCollider>().enabled)
            {
                BlackBangd.enabled = true;
            }
            else
            {
                BlackBangd.enabled = false;
            }
        }
        else
        {
            BlackBangd.enabled = false;
        }
    }

    /// <summary>
    /// 按钮点击时调用
    /// </summary>
    void DealClickUIButton(GameObject clickBtn)
    {
        // Every button is routed by the clicked object's name. CloseBtn is checked on its own; the
        // rest form one else-if chain.
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.GetAudioManager().PlayUIAudio(700007);
            Game.GetUIManager().CloseWnd(PlayerShopActivityWnd.NAME);
        }
        // Opens the buy panel for the clicked cell: it finds the item, rejects sold-out goods,
        // places the panel, fills name, owned count, description and price, and resets the
        // quantity to 1.
        if (clickBtn.name.Equals("Buy"))
        {
            // From now on the row coroutine fills cells without waiting frames.
            Refreshbol = false;
            int number = 0;
            // Reads the data index that InitItemData wrote into the cell's label. If parsing
            // fails, TryParse leaves 0, so the first item is used.
            int.TryParse(clickBtn.transform.parent.GetComponent<UILabel>().text, out number);//得到商品序数
            itd = mListShopData[number];
            gShopItemWhithClick = itd;
            if (DebugSign) Debug.Log("发送购买消息,购买的物品id = " + itd.ShopItemID);
            // A sold-out item plays the invalid-click sound and does not open the panel.
            if (itd.Count <= 0)
            {
                if (DebugSign) Debug.LogWarning("该商品已经达到购买上限！");
                Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK_INVALID);
                return;
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK);
                objclick = PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon").gameObject;//发消息时额外参数
                // The template "Item" and the first clone "Item0" anchor to the right; every other
                // cell anchors to the left.
                if (clickBtn.transform.parent.name == "Item0" || clickBtn.transform.parent.name == "Item")
                {
                    objclickbol = ErrorCodeWnd.POSANCHOR.RIGHT;
                }
                else
                {
                    objclickbol = ErrorCodeWnd.POSANCHOR.LEFT;
                }

                mPanelBuy.SetActive(true);

                // Only ItemType 11 shows the detail panel and moves the buy panel to x 100. The
                // detail is filled only when ArtifactProxy knows the item id; otherwise a warning
                // is logged.
                m_itemDetail.gameObject.SetActive(mShopXml[itd.ShopItemID].ItemType == 11);
                if (mShopXml[itd.ShopItemID].ItemType == 11)
                {
                    mPanelBuy.transform.localPosition = new Vector3(100, mPanelBuy.transform.localPosition.y, mPanelBuy.transform.localPosition.z);
                    ArtifactProxy ap = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(ArtifactProxy.NAME) as ArtifactProxy;
                    if (ap.AllArtifactDic.ContainsKey(itd.ShopItemID))
                    {
                        m_itemDetail.SetArtifact(ap.AllArtifactDic[itd.ShopItemID], 0.75f);
                    }
                    else
                    {
                        Debug.LogWarning("未查找到神兵，id = " + itd.ShopItemID);
                    }
                }
                else
                {
                    mPanelBuy.transform.localPosition = new Vector3(0, mPanelBuy.transform.localPosition.y, mPanelBuy.transform.localPosition.z);
                }
                // 变换主窗口显示
                mMainBuyId = itd.ID;
                // Owned count: scans the bag items, where the last match wins, then the hero
                // fragments, where the first match overrides it. It stays 0 when the item is in
                // neither.
                uint packCount = 0;
                PlayerBagProxy playerBagProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
                foreach (PlayerBagProxy.PackItem packItem in playerBagProxy.packItems.Values)
                {
                    if (packItem.serverInfo.tid == (uint)itd.ShopItemID)
                    {
                        packCount = packItem.serverInfo.count;
                    }
                }
                foreach (PlayerBagProxy.HeroPackItem heroPackItem in playerBagProxy.heroFragmentItems.Values)
                {
                    if (heroPackItem.serverInfo.tid == (uint)itd.ShopItemID)
                    {
                        packCount = heroPackItem.serverInfo.count;
                        break;
                    }
                }

                // Same "BtnIcon" reuse as the grid cells, here at icon size 20, placed 5 units up.
                bool tempIcon = false;
                GameObject btnIcon = null;
                Transform tempTrans = mBuyPic1.transform;
                for (int i = 0; i < tempTrans.childCount; ++i)
                {
                    GameObject tempObj = tempTrans.GetChild(i).gameObject;
                    if (tempObj.name == "BtnIcon")
                    {
                        btnIcon = Game.GetResourceManager().GetIconByKey(tempObj, itd.ShopItemID, IconType.GemIcon, 20, IconSize.Fine);
                        tempIcon = true;
                    }
                }
                if(tempIcon == false)
                {
                    btnIcon = Game.GetResourceManager().GetIconByKey(btnIcon, itd.ShopItemID, IconType.GemIcon, 20, IconSize.Fine);
                }

                btnIcon.transform.parent = mBuyPic1.transform;
                btnIcon.transform.localPosition = new Vector3(0f, 5f, 0f);
                btnIcon.transform.localScale = Vector3.one;
                btnIcon.name = ("BtnIcon");
                btnIcon.transform.localScale = new Vector3(0.999f, 0.999f, 1);
                mBuyPic1.enabled = false;
                // Price currency icon from the coin table, with the same 0.99 scale rule for
                // "Icon_8" and "Icon_10".
                mBuyPic2.spriteName = DBStore.instance.getCoin(itd.CostValue[0]).CoinIcon;
                mBuyPic2.MakePixelPerfect();
                if (mBuyPic2.spriteName == "Icon_8" || mBuyPic2.spriteName == "Icon_10")
                {
                    mBuyPic2.transform.localScale = new Vector3(0.99f, 0.99f, 1);
                }
                else
                {
                    mBuyPic2.transform.localScale = Vector3.one;
                }
                mBuyText1.text = string.Format("[b]{0}", Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemName));
                PlayerShopWnd.AddColourWithLabel(mBuyText1, itd.ShopItemID);
                mBuyText2.text = string.Format(Game.GetLanguageByKey("ShopUI00000009"), packCount);
                // A count of zero hides the owned text entirely.
                if (packCount <= 0)
                {
                    mBuyText2.text = null;
                }
                // The description depends on ItemType. Type 4 shows the combine count and the
                // resulting hero's name, 5 shows the gem's property bonus, 6 shows the mount
                // equipment's first property, and any other type formats ItemDes with
                // ItemEffectValue. For types 5 and 6 with no matching record, the previous text
                // remains.
                if (mShopXml[itd.ShopItemID].ItemType == 4)//如果是激活物品类型;
                {
                    mBuyText3.text = string.Format("[b]" + Game.GetLanguageByKey("BagUIName00000018"), DBStore.instance.getItem(itd.ShopItemID).CombineCount, Game.GetLanguageByKey(DBStore.instance.getHero(DBStore.instance.getItem(itd.ShopItemID).CombineResult).NameID));
                }
                else if (mShopXml[itd.ShopItemID].ItemType == 5)//如果是宝石或者装备强化石的物品；
                {
                    Gem temp = DBStore.instance.getGem(itd.ShopItemID);
                    if (temp != null)
                    {
                        string tempName = CommonDefine.PropertyType(temp.PropID).name;
                        mBuyText3.text = string.Format(Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemDes), Game.GetLanguageByKey(tempName) + " +" + temp.PropValue);
                    }
                }
                else if (mShopXml[itd.ShopItemID].ItemType == 6)//如果坐骑物品；
                {
                    MountsEquip temp = DBStore.instance.getMountsEquip(itd.ShopItemID);
                    if (temp != null)
                    {
                        MountsEquip mountEquip = DBStore.instance.getMountsEquip(itd.ShopItemID);
                        if (mountEquip != null && mountEquip.Prop.Count > 0)
                        {
                            string tempName = CommonDefine.PropertyType(mountEquip.Prop[0].id).name;
                            mBuyText3.text = string.Format(Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemDes), Game.GetLanguageByKey(tempName) + " +" + mountEquip.Prop[0].count);
                        }
                    }
                }
                else
                {
                    mBuyText3.text = string.Format("[b]" + Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemDes), (mShopXml[itd.ShopItemID].ItemEffectValue));
                }
                // For the three listed item ids, ItemDes1 is also appended to the description
                // after a blank line.
                if (itd.ShopItemID == 40000009 || itd.ShopItemID == 40000010 || itd.ShopItemID == 40000011)
                {
                    mBuyText3.text = string.Format("{0}\n\n{1}", mBuyText3.text, Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemDes1));
                }
                UILabel temPreck = PublicFunction.GetComponentByLocalPath<UILabel>(mBuyText3.gameObject, "Desc");
                // The "Desc" child sits 20 units below the printed height of the description.
                temPreck.transform.localPosition = new Vector3(0, -mBuyText3.printedSize.y - 20, 0);
                temPreck.text = Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemDes1);
                mBuyText4.text = string.Format("[b]{0}", Game.GetLanguageByKey("ShopUI00000010"));
                mBuyText6.text = string.Format("[b]{0}{1}", Game.GetLanguageByKey("Code1000019"), itd.Count);
                // Each newly opened panel starts at a quantity of 1, and addvo sets the step
                // buttons and the total.
                ChooseUseNum = 1;
                mBuyText99.text = string.Format("[b]{0}", ChooseUseNum);

                addvo(itd, ChooseUseNum);
            }
        }

        else if (clickBtn.name.Equals("Add"))
        {
            Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK);
            // Adds 1 and caps the quantity at the item's remaining Count. A Buy click has already
            // rejected a Count of 0 or less.
            int sssssminuits = itd.Count;
            ChooseUseNum++;
            if (ChooseUseNum >= sssssminuits)
            {
                ChooseUseNum = sssssminuits;
            }
            mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
            addvo(itd, ChooseUseNum);
        }
        else if (clickBtn.name.Equals("Add5"))
        {
            Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK);
            int sssssminuits = itd.Count;
            // Add5 adds 10 and caps at Count. For example, with Count 7 and quantity 3, 13 is cut
            // to 7.
            ChooseUseNum += 10;
            if (ChooseUseNum >= sssssminuits)
            {

                ChooseUseNum = sssssminuits;
            }
            mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
            addvo(itd, ChooseUseNum);
        }
        else if (clickBtn.name.Equals("App"))
        {
            Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK);
            // Subtracts 1 with a floor of 1.
            ChooseUseNum -= 1;
            if(ChooseUseNum <= 1)
            {
                ChooseUseNum = 1;
            }
            mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
            addvo(itd, ChooseUseNum);
        }
        else if (clickBtn.name.Equals("App5"))
        {
            Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK);
            // Subtracts 10 with a floor of 1. For example, 4 - 10 = -6 becomes 1.
            ChooseUseNum -= 10;
            if(ChooseUseNum <= 1)
            {
                ChooseUseNum = 1;
            }
            mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
            addvo(itd, ChooseUseNum);
        }
        else if (clickBtn.name.Equals("Refresh"))
        {
            // Refresh does nothing when MallProxy cannot be found.
            MallProxy mallproxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
            if (mallproxy != null)
            {
                if (PlayerShopWnd.mTypeSign == PlayerShopWnd.JADE_SHOP)
                {
                    if (mallproxy.mLessReftimeNum <= 0)
                    {
                        Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK);
                        PlayerProxy pp = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                        // Records a diamond spend of 20, shows the "RefreshAn1" object and sends
                        // refresh flag 2. EndInitData or ReturnOnClickRefreshBack hides the object
                        // again.
                        pp.SetDiamondUse(PlayerProxy.DiamondUse.JADE_SHOP_REFRSH, 1, 20);
                        PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(true);
                        MallProxy.SendShopRefreshFrag(2);
                    }
                    else
                    {
                        Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK);
                        PlayerProxy pp = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                        pp.SetDiamondUse(PlayerProxy.DiamondUse.JADE_SHOP_REFRSH, 1, 20);
                        PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(true);
                        MallProxy.SendShopRefreshFrag(2);
                    }
                }
                else
                    if (PlayerShopWnd.mTypeSign == PlayerShopWnd.HONOUR_SHOP ||
                        PlayerShopWnd.mTypeSign == PlayerShopWnd.GONGHUANG_SHOP ||
                        PlayerShopWnd.mTypeSign == PlayerShopWnd.EXPLOIT_SHOP ||
                        PlayerShopWnd.mTypeSign == PlayerShopWnd.NATION_SHOP ||
                        PlayerShopWnd.mTypeSign == PlayerShopWnd.ARMY_SHOP ||
                        PlayerShopWnd.mTypeSign == PlayerShopWnd.SPORTS_SHOP ||
                        PlayerShopWnd.mTypeSign == PlayerShopWnd.ARENA_SHOP ||
                        PlayerShopWnd.mTypeSign == PlayerShopWnd.WORLD_SHOP ||
                        PlayerShopWnd.mTypeSign == PlayerShopWnd.ALL_UNION_SHOP)
                    {
                        // When MallProxy.pMainShopR is false, a notification with a localized
                        // message is sent and nothing else happens.
                        if (!MallProxy.pMainShopR)
                        {
                            CALNEREN.Patterns.Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Code1000005"));
                            Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK_INVALID);
                            return;
                        }
                        int tempValue = 0;
                        // Finds the cost of the next reset with the same ShopReset lookup as
                        // InitPropsList, recording the spend and keeping CostType[1] in tempValue
                        // for the dialog.
                        foreach (ShopReset shopReset in DBStore.instance.ShopResetDic().Values)
                        {
                            if (shopReset.ShopID == PlayerShopWnd.mTypeSign && shopReset.ResetTime == mallproxy.mHaveReftimeNum + 1)//因为更新数据比请求消息要晚
                            {
                                PlayerProxy pp = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                                if (PlayerShopWnd.mTypeSign == PlayerShopWnd.HONOUR_SHOP)
                                {
                                    pp.SetDiamondUse(PlayerProxy.DiamondUse.HONOUR_SHOP_RESET, 1, shopReset.CostType[1]);
                                }
                                else
                                if (PlayerShopWnd.mTypeSign == PlayerShopWnd.GONGHUANG_SHOP ||
                                    PlayerShopWnd.mTypeSign == PlayerShopWnd.ARMY_SHOP ||
                                    PlayerShopWnd.mTypeSign == PlayerShopWnd.SPORTS_SHOP ||
                                    PlayerShopWnd.mTypeSign == PlayerShopWnd.ARENA_SHOP ||
                                    PlayerShopWnd.mTypeSign == PlayerShopWnd.WORLD_SHOP ||
                                    PlayerShopWnd.mTypeSign == PlayerShopWnd.ALL_UNION_SHOP)
                                {
                                    pp.SetDiamondUse(PlayerProxy.DiamondUse.ARMY_SHOP_RESET, 1, shopReset.CostType[1]);
                                }
                                else
                                if (PlayerShopWnd.mTypeSign == PlayerShopWnd.EXPLOIT_SHOP)
                                {
                                    pp.SetDiamondUse(PlayerProxy.DiamondUse.EXPLOIT_SHOP_RESET, 1, shopReset.CostType[1]);
                                }
                                else
                                if (PlayerShopWnd.mTypeSign == PlayerShopWnd.NATION_SHOP)
                                {
                                    pp.SetDiamondUse(PlayerProxy.DiamondUse.NC_SHOP_RESET, 1, shopReset.CostType[1]);
                                }

                                tempValue = shopReset.CostType[1];
                            }
                        }

                        // Remaining resets equal the cap minus the resets used. For example, with
                        // a cap of 5 and 2 used, the dialog shows the cost, 3 and 5, and
                        // confirming calls OpenSendResetShopBuyCount.
                        if ((mMaxValue - mallproxy.mHaveReftimeNum) > 0)
                        {
                            ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("LingKai1015043"), tempValue, (mMaxValue - mallproxy.mHaveReftimeNum), mMaxValue), OpenSendResetShopBuyCount);
                        }
                        else
                        {
                            // With no resets left, an information dialog opens with no callback.
                            ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("LingKai1015044")), null, false);
                        }
                    }
            }

        }
        else if (clickBtn.name.Equals("Yes"))
        {
            // The panel is hidden first, so it closes even when a check below rejects the
            // purchase.
            mPanelBuy.SetActive(false);
            // Limit kind 1 checks VIP level and kind 3 checks player level against Limit[1]. Other
            // kinds are not checked here.
            if (gShopItemWhithClick.Limit != null && gShopItemWhithClick.Limit.Count > 0)
            {
                switch (gShopItemWhithClick.Limit[0])
                {
                    case 1:
                        if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_VIP_LEVEL, gShopItemWhithClick.Limit[1], false))
                        {
                            Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK_INVALID);
                            return;
                        }
                        break;
                    case 3:
                        if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_LEVEL, gShopItemWhithClick.Limit[1], false))
                        {
                            Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK_INVALID);
                            return;
                        }
                        break;

                }
            }
            // The balance check uses the total, unit price times quantity, for the item's
            // currency. A failed check plays the invalid sound and sends nothing.
            if (gShopItemWhithClick.CostValue[0] == (int)PlayerProxy.CoinType.DIAMOND)
            {
                if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
                {
                    Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK_INVALID);
                    return;
                }
                // Only diamond purchases are recorded with PlayerProxy.SetDiamondUse, with the
                // full total.
                PlayerProxy pp = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                pp.SetDiamondUse(PlayerProxy.DiamondUse.DIAMOND_SHOP, 1, gShopItemWhithClick.CostValue[1] * ChooseUseNum);
            }
            else if (gShopItemWhithClick.CostValue[0] == (int)PlayerProxy.CoinType.GOLD)
            {
                if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
                {
                    Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK_INVALID);
                    return;
                }
            }
            else if (gShopItemWhithClick.CostValue[0] == (int)PlayerProxy.CoinType.HONOUR)
            {
                if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_HONOUR, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
                {
                    Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK_INVALID);
                    return;
                }
            }
            else if (gShopItemWhithClick.CostValue[0] == (int)PlayerProxy.CoinType.GONG)
            {
                if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GONG, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
                {
                    Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK_INVALID);
                    return;
                }
            }
            else if (gShopItemWhithClick.CostValue[0] == (int)PlayerProxy.CoinType.EXPLOIT)
            {
                if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_EXPLOIT, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
                {
                    Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK_INVALID);
                    return;
                }
            }
            else if (gShopItemWhithClick.CostValue[0] == (int)PlayerProxy.CoinType.NATION_CONTRIBUTE)
            {
                if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_NATION_CONTRIBUTE, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
                {
                    Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK_INVALID);
                    return;
                }
            }
            else if (gShopItemWhithClick.CostValue[0] == (int)PlayerProxy.CoinType.JADE)
            {
                if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_JADE, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
                {
                    Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK_INVALID);
                    return;
                }
            }
            else if (gShopItemWhithClick.CostValue[0] == CommonDefine.Icon_DWEQUIPBENEDICTION)
            {
                if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_EQUIPBENEDICTION, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
                {
                    Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK_INVALID);
                    return;
                }
            } 
            // Finds the item id by the row ID saved on the Buy click, searching the current list.
            // ItemIDs stays 0 if no row has that ID.
            int ItemIDs = 0;
            for (int se = 0; se < mListShopData.Count; se++)
            {
                if (mListShopData[se].ID == mMainBuyId)
                {
                    ItemIDs = mListShopData[se].ShopItemID;
                    break;
                }
            }
            Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_SHOP_PURCHASE);
            // Sends the item id and quantity along with the clicked icon object and its anchor
            // side.
            MallProxy.SendShopingFrag(ItemIDs, ChooseUseNum, objclick, objclickbol);
        }
        else if (clickBtn.name.Equals("No"))
        {
            // Cancel closes the panel and plays the close sound.
            mPanelBuy.SetActive(false);
            Game.GetAudioManager().PlayUIAudio(700007);
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {

           
        }
        else if (clickBtn.name.Equals("BtnSign1"))
        {
            // Tab 1 switches to GLORY_SHOP unless it is already the current shop. It moves the
            // marker and swaps the text colours of the two tabs.
            if (PlayerShopWnd.mTypeSign != PlayerShopWnd.GLORY_SHOP)
            {
                Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK);
                BtnSign.transform.localPosition = clickBtn.transform.localPosition;
                PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign1/Text").color = new Color(79f / 255f, 57f / 255f, 44f / 255f);
                PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign2/Text").color = new Color(1, 1, 1);
                InitDataShopItems(PlayerShopWnd.GLORY_SHOP);
            }
        }
        else if (clickBtn.name.Equals("BtnSign2"))
        {
            // Tab 2 switches to EQUIPMENT_MYSTERIOUS_SHOP unless it is already the current shop.
            if (PlayerShopWnd.mTypeSign != PlayerShopWnd.EQUIPMENT_MYSTERIOUS_SHOP)
            {
                Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK);
                BtnSign.transform.localPosition = clickBtn.transform.localPosition;
                PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign1/Text").color = new Color(1, 1, 1);
                PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/BtnSign2/Text").color = new Color(79f / 255f, 57f / 255f, 44f / 255f);
                InitDataShopItems(PlayerShopWnd.EQUIPMENT_MYSTERIOUS_SHOP);
                // Also re-arms the refresh timer flag shared with Update.
                SendSign = false;
            }
        }
        else if (clickBtn.name.Equals("BtnGotoShop"))
        {
            // Closes this window and opens the recycling window on the top UI layer.
            Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK);
            Game.GetUIManager().CloseWnd(PlayerShopActivityWnd.NAME);
            Game.GetUIManager().OpenWnd(PlayerRecyclingWnd.NAME, true, false, null, EUILayer.MaxLayer);
        }
    }
    /// <summary>
    /// 刷新商店发送消息
    /// </summary>
    void SendFightByGold()
    {
        // Parses role-base entry 47 into tempValue; TryParse leaves 0 if the text is not numeric.
        int tempValue = 0;
        int.TryParse(DBStore.instance.getRoleBase(47).Value, out tempValue);
        int num = 0;
        MallProxy mallproxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
        int temptimes = mallproxy.mHaveReftimeNum;
        if (temptimes >= 14)
        {
            temptimes = 14;
        }
        // Refresh cost uses the same rule as the JADE_SHOP display: the count is capped at 14, key
        // count + 1, and the cost is 0 when the key is missing.
        if (DBStore.instance.MysticshopRefreshCostDic().ContainsKey(temptimes + 1))
        {
            num = DBStore.instance.MysticshopRefreshCostDic()[(temptimes + 1)].Cost;
        }
        // Checks the diamond balance first and returns without sending when it is too low.
        if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, (int)num, false))
        {
            return;
        }
        // The request is sent before the diamond spend is recorded.
        MallProxy.SendShopRefreshFrag(2);
        PlayerProxy pp = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        pp.SetDiamondUse(PlayerProxy.DiamondUse.JADE_SHOP_REFRSH, 1, (int)num);
    }

    /// <summary>
    /// Confirm callback for the shop reset dialog. It shows the "RefreshAn1" object and asks
    /// MallProxy to reset purchase counts when the proxy exists.
    /// </summary>
    void OpenSendResetShopBuyCount()
    {
        Game.GetAudioManager().PlayUIAudio(CommonDefine.SFX_UI_CLICK);

        MallProxy mallproxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
        if (mallproxy != null)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(true);
            mallproxy.SendResetShopBuyCount();
        }
    }
}
