/*
 * Runs the shop window for shop types 1 to 7, which are chosen by the static
 * PlayerShopWnd.mTypeSign. It sets the header and currency display, fills a paged wrap list with
 * shop items, and drives the buy dialog and the refresh or reset buttons. MoniTest copies data
 * from MallProxy and DBStore into mListShopData and mShopXml; InitPropsList then sizes the wrap
 * content, and its callback InitItemDataMain fills each row slot by slot. Every clickable collider
 * routes to DealClickUIButton, which dispatches on the clicked GameObject's name. EndInitData,
 * ReturnOnClickBuyBack and ReturnOnClickRefreshBack reload the list and balances, and for type 2
 * Update counts down and requests a timed refresh.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;

using SanGuo.DB;

/// <summary>
/// MonoBehaviour behind the shop panel; most of its state is keyed off the static
/// PlayerShopWnd.mTypeSign rather than an instance field, so switching shops only means changing
/// that value and rebuilding.
/// </summary>
public class HRSceneShopWndComponent : MonoBehaviour
{
	/// <summary>
	/// Gates the debug logging in this class; Start forces it to false, so the inspector default
	/// only matters before Start runs.
	/// </summary>
	public bool DebugSign = true;
	
    //摸拟测试
    private List<Shopitem> mListShopData = new List<Shopitem>();
	/// <summary>
	/// Item table keyed by item id; the slot, the icon atlas and the buy dialog read each item's
	/// icon, name, type and description from it, indexed by Shopitem.ShopItemID.
	/// </summary>
	private Dictionary<int, Item> mShopXml = new Dictionary<int, Item>();
    
    /// <summary>
    /// ID of the shop entry that the buy dialog was opened for; the "Yes" handler looks it up again
    /// in mListShopData to find the ShopItemID it sends.
    /// </summary>
    public int mMainBuyId = 0;
    
    /// <summary>
    /// The PUIWrapContent under mGameObjectItems; it is assigned in InitPropsList, so the refresh
    /// and buy-back handlers need InitPropsList to have run first.
    /// </summary>
    private PUIWrapContent wrap;
    
    //项目GameObject
    public GameObject mGameObjectItems;
    //查看商店
    public GameObject BtnGotoShop;
    
    public UISprite BlackBangd;
    public UISprite mLabelTips;
    public UISprite mLabelTips1;
    //没有数据
    public UILabel mLabelShowText;
    //刷新文字
    public UILabel mLabelRefresh;
    //刷新按钮
    public GameObject mRefresh;
    
    //显示的钻石和金币数量===================
    public int mShowGold = 0;
    public int mShowSilver = 0;
    //钻石和金币的小图标===============
    public UISprite mSpriteShowGold;
    public UISprite mSpriteShowSilver;
    //钻石和金币的数量
    public UILabel mLabelShowGold;
    public UILabel mLabelShowSilver;
    //确认购买对话框label
    public UISprite mBuyPic1;
    public UISprite mBuyPic2;
    public UILabel mBuyText1;
    public UILabel mBuyText2;
    public UILabel mBuyText3;
    public UILabel mBuyText4;
    public UILabel mBuyText5;
    public UILabel mBuyText6;
    public UILabel mBuyText99;
    
    public UISprite BuyPic1;
    
    //购买对话框
    public GameObject mPanelBuy;
    
    //我的信息
    private PlayerBaseInfo info;
    /// <summary>
    /// Fetched once at construction and fetched again in Start, EndInitData and RefreshGolds, so
    /// the balances are read from whatever proxy the facade currently holds.
    /// </summary>
    private PlayerProxy proxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
    
    public int num = 0;
    
    /// <summary>
    /// Number of item slots per wrap row and the x spacing between them, copied from the wrap's
    /// EachPageNum and EachPageSpacing in InitPropsList.
    /// </summary>
    protected int EachTypeNum = 0;
    
    protected int EachTypeSpacing = 0;
    
    /// <summary>
    /// Shop entry picked by the last "Buy" click; the quantity buttons and addvo read its Count and
    /// CostValue.
    /// </summary>
    private Shopitem itd;
    
    /// <summary>
    /// Set to the same entry as itd on "Buy"; the currency checks in addvo and in "Yes" use this
    /// reference.
    /// </summary>
    private Shopitem gShopItemWhithClick;

	//从上一次购买点开
	private GameObject objclick = null;
	/// <summary>
	/// Which side the purchase feedback anchors to; "Buy" sets RIGHT for the first two slot names
	/// and LEFT for the rest, and the value is passed on to MallProxy.SendShopingFrag.
	/// </summary>
	private ErrorCodeWnd.POSANCHOR objclickbol = ErrorCodeWnd.POSANCHOR.LEFT;
	//当前购买、、
	private int ChooseUseNum = 1;

	//延时关闭按钮
	public GameObject BtnSign;
	
	/// <summary>
	/// When true, the row-fill coroutine yields a frame between its steps so rows appear over
	/// several frames; "Buy" turns it off and the shop-switch arrows turn it back on.
	/// </summary>
	private bool Refreshbol = true;
	
	/// <summary>
	/// Cap on paid resets for shops 3 to 7, parsed from role-base entry 105 when the component is
	/// created; it is compared with MallProxy.mHaveReftimeNum and shown as the maximum in the reset
	/// dialog.
	/// </summary>
	private int mMaxValue = int.Parse(DBStore.instance.getRoleBase(105).Value);
	
	/// <summary>
	/// Static, so it is shared by every instance: once Update sends the timed refresh it stays true
	/// until EndInitData clears it, which stops repeated sends every frame.
	/// </summary>
	public static bool SendSign = false;
	
	/// <summary>
	/// Seconds left before the type 2 shop refreshes itself; -1 means no countdown yet, and
	/// EndInitData reloads it from MallProxy.mShopRefTime.
	/// </summary>
	public float mLogictime = -1.0f;
	
	/// <summary>
	/// Sizes of the two sections in the test list: Long1 items first, then Long2 items starting on
	/// a fresh row. TipsT and EachTipsT are the extra vertical gaps used when laying out the second
	/// section.
	/// </summary>
	public int Long1 = 0;
	public int Long2 = 0;
	public float TipsT = 0.0f;
	public int EachTipsT = 0;
    protected int EachTypeNumT = 0;
    protected int EachTypeSpacingT = 0;
	public PUIWrapContent TestsWrap;
	
	/// <summary>
	/// Private and false unless changed here; when true, Start and the "Refresh1" button build the
	/// two-section test list instead of the normal shop.
	/// </summary>
	private bool TestBol = false;
	
	
	/// <summary>
	/// Reloads the shop entries for the current shop type and the item table; it must run before
	/// InitPropsList or a wrap refresh, because both read mListShopData.Count.
	/// </summary>
	private void MoniTest()
	{
		mListShopData = MallProxy.GetListShopDatas(PlayerShopWnd.mTypeSign);
		
		mShopXml = DBStore.instance.ItemDic();
		
	}
	
    // Use this for initialization
    void Start()
    {
        // Registers the device back key; DealClickUIButtonAndr pops this callback before closing,
        // and "CloseBtn" does the same, so the stack stays balanced whichever way the window
        // closes.
        Game.Instance().PushKeyPressedCallBack(() =>
        {
            DealClickUIButtonAndr();
        });
    	
    	proxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
		info = proxy.playerBaseInfo;
		
		Refreshbol = true;
		
		DebugSign = false;
		
		NoDataRephe();
        // Passing true includes inactive children, so buttons in the hidden buy panel also get
        // DealClickUIButton before the panel is first shown.
        BoxCollider[] mColliders = gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider mCollider in mColliders)
        {
            UIEventListener listener = UIEventListener.Get(mCollider.gameObject);
            listener.onClick = DealClickUIButton;
        }
		
		// Test mode builds the alternate list and skips nothing else, since the return is the last
		// step anyway.
		if (TestBol)
		{
			TestsWrapVod();
			return;
		}
    }
    
    /// <summary>
    /// Rebuilds the header for the current shop type: the title sprites and tip text, the currency
    /// icon taken from the coin table, and which refresh controls are visible. It then sets the
    /// refresh caption, updates the balances and recomputes the left and right arrows, so it must
    /// run again whenever mTypeSign changes.
    /// </summary>
    private void NoDataRephe()
    {
		//刷新标题
    	mLabelTips1.enabled = true;
    	switch (PlayerShopWnd.mTypeSign)
    	{
    	case 1:
    		mLabelTips.spriteName = "SG_UI_BShop_YuanBao";
    		mLabelTips1.spriteName = "SG_UI_BShop_YuanBao";
            PublicFunction.GetComponentByLocalPath<UILabel>(mLabelTips1.gameObject, "Tip").text = Game.GetLanguageByKey("MainUI00035");
    		mSpriteShowGold.spriteName = DBStore.instance.getCoin(1).CoinIcon;
    		// Type 1 is the only case that hides the refresh button; types 2 to 7 show it.
    		mRefresh.SetActive(false);
    		
    		BtnGotoShop.SetActive(false);
    		mLabelRefresh.enabled = true;
    		break;
    		
    	case 2:
    		mLabelTips.spriteName = "SG_UI_BShop_ShenMi";
    		mLabelTips1.spriteName = "SG_UI_BShop_ShenMi";
            PublicFunction.GetComponentByLocalPath<UILabel>(mLabelTips1.gameObject, "Tip").text = Game.GetLanguageByKey("MainUI00036");
    		mSpriteShowGold.spriteName = DBStore.instance.getCoin(8).CoinIcon;
    		mRefresh.SetActive(true);
    		
    		PublicFunction.GetComponentByLocalPath<UISprite>(mRefresh.gameObject, "gold").MakePixelPerfect();
    		BtnGotoShop.SetActive(false);
    		mLabelRefresh.enabled = true;
    		break;
    	
    	case 3:
    		mLabelTips.spriteName = "SG_UI_BShop_ShengWang";
    		mLabelTips1.spriteName = "SG_UI_BShop_ShengWang";
            PublicFunction.GetComponentByLocalPath<UILabel>(mLabelTips1.gameObject, "Tip").text = Game.GetLanguageByKey("MainUI00037");
    		mSpriteShowGold.spriteName = DBStore.instance.getCoin(6).CoinIcon;
    		mRefresh.SetActive(true);
    		BtnGotoShop.SetActive(false);
    		mLabelRefresh.enabled = true;
    		break;
    	
    	case 4:
    		mLabelTips.spriteName = "SG_UI_BShop_GongXun";
    		mLabelTips1.spriteName = "SG_UI_BShop_GongXun";
            PublicFunction.GetComponentByLocalPath<UILabel>(mLabelTips1.gameObject, "Tip").text = Game.GetLanguageByKey("MainUI00039");
    		mSpriteShowGold.spriteName = DBStore.instance.getCoin(12).CoinIcon;
    		mRefresh.SetActive(true);
    		BtnGotoShop.SetActive(false);
    		mLabelRefresh.enabled = true;
    		break;
    	
    	case 5:
    		mLabelTips.spriteName = "SG_UI_BShop_YueLi";
    		mLabelTips1.spriteName = "SG_UI_BShop_YueLi";
            PublicFunction.GetComponentByLocalPath<UILabel>(mLabelTips1.gameObject, "Tip").text = Game.GetLanguageByKey("MainUI00034");
    		mSpriteShowGold.spriteName = DBStore.instance.getCoin(5).CoinIcon;
    		mRefresh.SetActive(true);
    		BtnGotoShop.SetActive(false);
    		mLabelRefresh.enabled = true;
    		break;
    	
    	case 6:
    		mLabelTips.spriteName = "SG_UI_BShop_GuoGong";
    		mLabelTips1.spriteName = "SG_UI_BShop_GuoGong";
            PublicFunction.GetComponentByLocalPath<UILabel>(mLabelTips1.gameObject, "Tip").text = Game.GetLanguageByKey("MainUI00038");
    		mSpriteShowGold.spriteName = DBStore.instance.getCoin(11).CoinIcon;
    		mRefresh.SetActive(true);
    		BtnGotoShop.SetActive(false);
    		mLabelRefresh.enabled = true;
    		break;
    		
    	case 7:
    		mLabelTips.spriteName = "SG_UI_BShop_wushuang";
    		mLabelTips1.spriteName = "SG_UI_BShop_wushuang";
            PublicFunction.GetComponentByLocalPath<UILabel>(mLabelTips1.gameObject, "Tip").text = Game.GetLanguageByKey("MainUI00033");
    		mSpriteShowGold.spriteName = DBStore.instance.getCoin(15).CoinIcon;
    		mRefresh.SetActive(true);
    		BtnGotoShop.SetActive(false);
    		mLabelRefresh.enabled = true;
    		break;
    		
		// Any type outside 1 to 7 leaves the previous sprites in place; the shared steps below
		// still run.
		default:
    		Debug.LogWarning("Never happen!");
    		break;
    	}
    	//MakePixelPerfect
    	mLabelTips.MakePixelPerfect();
    	mLabelTips1.MakePixelPerfect();
    	mSpriteShowGold.MakePixelPerfect();
    	//调整大小
    	if (mSpriteShowGold.spriteName == "Icon_8" || mSpriteShowGold.spriteName == "Icon_10")
    	{
    		mSpriteShowGold.transform.localScale = new Vector3(0.99f, 0.99f, 1);
    	}
    	else
    	{
    		mSpriteShowGold.transform.localScale = Vector3.one;
    	}
    	//刷新标题文字
    	if (PlayerShopWnd.mTypeSign == 2)
    	{
    		if (mLogictime >= 0.0f)
    		{
    			mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000006"), PublicFunction.TransTimeSecondIntToString((int)mLogictime));
    		}
    		else
    		{
    			mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000006"), "");
    		}
    	}
    	else
    	{
    		mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000018"));
    	}
    	RefreshGolds();
    	//设置向左向右按钮的显示隐藏
    	SetShopLeftRoRight();
    }
    
    /// <summary>
    /// Counts down the type 2 refresh timer each frame and rewrites the caption. When it drops
    /// below zero it sends one timed refresh request (argument 1) and raises SendSign, so nothing
    /// more happens until EndInitData clears the flag. For example, mLogictime 0.02 with deltaTime
    /// 0.03 gives -0.01, and the next frame sends.
    /// </summary>
    void Update()
    {
    	if (!SendSign)
    	{
    		if (PlayerShopWnd.mTypeSign == 2)
    		{
		    	if (mLogictime >= 0.0f)
		    	{
		    		mLogictime -= Time.deltaTime;
		    		mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000006"), PublicFunction.TransTimeSecondIntToString((int)mLogictime));
		    	}
		    	else
		    	{
		    		// Set before sending, so a second Update in the same state cannot send again.
		    		SendSign = true;
		    		MallProxy.SendShopRefreshFrag(1);
		    		if (DebugSign)
		    		{
		    			Debug.Log("时间到，发送定时刷新消息");
		    		}
		    	}
		    }
    	}
    }
	

	//第一次起来的时候请求数据
	public void EndInitData()
	{
		//刷新玩家数据
    	proxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
    	info = proxy.playerBaseInfo;
    	
    	if (DebugSign)
    	{
    		Debug.Log("初始化完成");
    	}
    	NoDataRephe();
    	// The countdown restarts from the proxy value, and SendSign is cleared only after that, so
    	// Update cannot fire on a stale negative time.
    	mLogictime = MallProxy.mShopRefTime;
		MoniTest();
		SendSign = false;
    	//刷新表
		InitPropsList(false);
		
		// Hides the RefreshAn1 object that the refresh and reset buttons show while a request is
		// pending.
		PublicFunction.GetComponentByLocalPath<Transform>(
			mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(false);;
		
	}
	
	//购买之后
	public void ReturnOnClickBuyBack()
	{
		MoniTest();
		wrap.RefreshList();
		
		RefreshGolds();
	}
	//刷新之后
	public void ReturnOnClickRefreshBack()
	{
		// Ends the pending indicator shown by the "Refresh" click or by OpenSendResetShopBuyCount.
		PublicFunction.GetComponentByLocalPath<Transform>(
			mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(false);;
		if (DebugSign)
		{
			Debug.LogWarning("刷新成功");
		}
		//重置显示位置
		wrap.first = 0;
		MoniTest();
		num = mListShopData.Count;
        // Rows are counted with a fixed 4 slots here, rounding up: 10 entries give (10 + 2) / 4 =
        // 3 rows, and 8 entries give exactly 2.
        if (num % 4 == 0)
        {
            wrap.maxNum = num / 4;
        }
        else
        {
            
            wrap.maxNum = (num + (4 - num % 4)) / 4;
        }
		wrap.Reset(false);
		
		//刷新按钮的显示
        UILabel mRefreshLabel = PublicFunction.GetComponentByLocalPath<UILabel>(mRefresh.gameObject, "Label");
        UISprite mRefreshGolds = PublicFunction.GetComponentByLocalPath<UISprite>(mRefresh.gameObject, "gold");
		
		MallProxy proxy = (MallProxy)Facade.Instance.RetrieveProxy(MallProxy.NAME);
		if (PlayerShopWnd.mTypeSign == 2)
		{
			mRefresh.SetActive(true);
			if (proxy != null)
			{
				int mCostTemp = 0;
				int mTemp = proxy.mHaveReftimeNum;
				// The refresh count is capped at 14 before the lookup, so the cost key never goes
				// past 15; 20 refreshes so far still read the cost under key 15.
				if (mTemp >= 14)
				{
					mTemp = 14;
				}
                if (DBStore.instance.MysticshopRefreshCostDic().ContainsKey(mTemp + 1))
                {
                    mCostTemp = DBStore.instance.MysticshopRefreshCostDic()[mTemp + 1].Cost;
                }
                // A missing key leaves the cost at 0, which shows the free-refresh caption without
                // the coin sprite.
                if (mCostTemp > 0)
                {
	                mRefreshLabel.text = string.Format(Game.GetLanguageByKey("ShopUI00000012"), mCostTemp);
	                mRefreshGolds.enabled = true;
                }
                else
                {
                    mRefreshLabel.text = string.Format(Game.GetLanguageByKey("LingKai1015063"));
                    mRefreshGolds.enabled = false;
                }
			}
		}
		else if (PlayerShopWnd.mTypeSign == 3 || PlayerShopWnd.mTypeSign == 4 ||PlayerShopWnd.mTypeSign == 5 || PlayerShopWnd.mTypeSign == 6 || PlayerShopWnd.mTypeSign == 7)
		{
			int mCoutGoToJ = 0;
			// Looks for the reset-table row for this shop whose ResetTime is the next reset
			// (refreshes so far + 1), and records its cost via SetDiamondUse.
			foreach (ShopReset sr in DBStore.instance.ShopResetDic().Values)
			{
				if (sr.ShopID == PlayerShopWnd.mTypeSign && sr.ResetTime == proxy.mHaveReftimeNum + 1)
				{
					//发送钻石消耗
					PlayerProxy mProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
					if (PlayerShopWnd.mTypeSign == 3)
					{
						mProxy.SetDiamondUse(PlayerProxy.DiamondUse.HONOUR_SHOP_RESET, 1, sr.CostType[1]);
					}
					else if (PlayerShopWnd.mTypeSign == 4)
					{
						mProxy.SetDiamondUse(PlayerProxy.DiamondUse.ARMY_SHOP_RESET, 1, sr.CostType[1]);
					}
					else if (PlayerShopWnd.mTypeSign == 5)
					{
						mProxy.SetDiamondUse(PlayerProxy.DiamondUse.EXPLOIT_SHOP_RESET, 1, sr.CostType[1]);
					}
					else if (PlayerShopWnd.mTypeSign == 6)
					{
						mProxy.SetDiamondUse(PlayerProxy.DiamondUse.NC_SHOP_RESET, 1, sr.CostType[1]);
					}
					else if (PlayerShopWnd.mTypeSign == 7)
					{
						mProxy.SetDiamondUse(PlayerProxy.DiamondUse.PEERLESS_SHOP_RESET, 1, sr.CostType[1]);
					}
					mCoutGoToJ = sr.CostType[1];
				}
			}
			GameObject SelfObj = PublicFunction.GetComponentByLocalPath<Transform>(
				mRefresh.transform.parent.gameObject, "RefreshAn").gameObject;
			if (proxy.mHaveReftimeNum >= mMaxValue)
			{
				SelfObj.SetActive(false);
			}
			else
			{
				SelfObj.SetActive(false);
			}
            Debug.LogWarning("1 = " + proxy.mHaveReftimeNum + "//2 = " + mMaxValue);
			mRefreshLabel.text = string.Format(Game.GetLanguageByKey("LingKai1015042"));
			mRefreshGolds.enabled = false;
		}
	}
	
	//刷新人民币，我作死的一次性搞定所有的需要才刷金币的地方
	public void RefreshGolds()
	{
    	// Picks the balance that matches the current shop's currency, always shows silver next to
    	// it, and writes both with a bold prefix. An unknown type keeps the previous mShowGold
    	// value.
    	proxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
    	info = proxy.playerBaseInfo;
    	switch (PlayerShopWnd.mTypeSign)
    	{
        case 1:
            mShowGold = info.diamond;
            break;
    	case 2:
            mShowGold = info.jade;
			break;
        case 3:
            mShowGold = info.honour;
            break;
        case 4:
            mShowGold = info.gong;
            break;
        case 5:
            mShowGold = info.exploit;
            break;
        case 6:
			mShowGold = info.nationContribute;
            break;
        case 7:
            mShowGold = info.dwHeroCoin;
            break;
		default:
    		Debug.LogWarning("Sign Error!");
            break;
    	}
    	mShowSilver = info.silver;
		//label
        mLabelShowGold.text = string.Format("[b]{0}", mShowGold.ToString());
        mLabelShowSilver.text = string.Format("[b]{0}", mShowSilver.ToString());

    }
    
    /// <summary>
    /// Switches to another shop type: it stores the type in the shared static, redraws the header
    /// at once and asks MallProxy for that shop's items; the list itself is rebuilt when
    /// EndInitData runs.
    /// </summary>
    public void InitDataShopItems(int type)
    {
    	PlayerShopWnd.mTypeSign = type;
    	NoDataRephe();
    	MallProxy.SendShopDatasItemsByWnd();
    }
    
    //设置商店转化向左向右按钮的显隐
    private void SetShopLeftRoRight()
    {
        // Both arrows are hidden first and then shown together if any other shop in the turn table
        // is unlocked at the player's level; they are never shown one without the other.
        GameObject ButtonLeft = PublicFunction.GetComponentByLocalPath<Transform>(gameObject,
                    "PanelBuy/BtnSign1").gameObject;
        ButtonLeft.SetActive(false);
        GameObject ButtonRight = PublicFunction.GetComponentByLocalPath<Transform>(gameObject,
                    "PanelBuy/BtnSign2").gameObject;
        ButtonRight.SetActive(false);
        
    	List<Shopturn> mShopTurns = new List<Shopturn>(DBStore.instance.ShopturnDic().Values);
        for (int i = 0; i < mShopTurns.Count; i++)
        {
        	if (PlayerShopWnd.mTypeSign != mShopTurns[i].ShopID)
        	{
        		//显示转向箭头
        		SetFunctionOpenEnumKeys(mShopTurns[i].ShopID);
        	}
        }
    }
    
    private void SetFunctionOpenEnumKeys(int id)
    {
    	// Unlocks by player level against the Shopturn entry's OpenLv; a locked shop leaves the
    	// arrows as they are, so one unlocked shop is enough to show them.
    	if (info.level >= DBStore.instance.getShopturn(id).OpenLv)
    	{
            GameObject ButtonLeft = PublicFunction.GetComponentByLocalPath<Transform>(gameObject,
                        "PanelBuy/BtnSign1").gameObject;
            ButtonLeft.SetActive(true);
            GameObject ButtonRight = PublicFunction.GetComponentByLocalPath<Transform>(gameObject,
                        "PanelBuy/BtnSign2").gameObject;
            ButtonRight.SetActive(true);
    	}
    	else
    	{
    		
    	}
    }
    
    //向左图片切换
    private void SetShopLeft()
    {
    	List<Shopturn> mShopTurns = new List<Shopturn>(DBStore.instance.ShopturnDic().Values);
    	for (int i = 0; i < mShopTurns.Count; i++)
        {
        	if (PlayerShopWnd.mTypeSign == mShopTurns[i].ShopID)
        	{
        		// k runs up to Count, so the last try lands back on the current shop itself, which
        		// keeps it if no other shop is open.
        		for (int k = 1 ; k < mShopTurns.Count + 1 ; k++)
        		{
        			if ((i - k) >= 0)
        			{
	        			if (SetEnumKeys(mShopTurns[i-k].ShopID))
	        			{
	        				return;
	        			}
        			}
        			else
        			{
        				if (SetEnumKeys(mShopTurns[i-k+mShopTurns.Count].ShopID))
	        			{
	        				return;
	        			}
        			}
        		}
        	}
        }
    }
    
    //向右图片切换
    private void SetShopRight()
    {
    	List<Shopturn> mShopTurns = new List<Shopturn>(DBStore.instance.ShopturnDic().Values);
    	for (int i = 0; i < mShopTurns.Count; i++)
        {
        	if (PlayerShopWnd.mTypeSign == mShopTurns[i].ShopID)
        	{
        		for (int k = 1 ; k < mShopTurns.Count + 1 ; k++)
        		{
        			if ((i + k) >= mShopTurns.Count)
        			{
        				if (SetEnumKeys(mShopTurns[i + k - mShopTurns.Count].ShopID))
        				{
        					return;
        				}
        			}
        			else
        			{
	        			if (SetEnumKeys(mShopTurns[i+k].ShopID))
	        			{
	        				return;
	        			}
        			}
        		}
        	}
        }
    }
    
    /// <summary>
    /// Switches to the shop only if the player's level reaches its OpenLv; the true result ends the
    /// caller's search at the first unlocked shop.
    /// </summary>
    private bool SetEnumKeys(int id)
    {
    	if (info.level >= DBStore.instance.getShopturn(id).OpenLv)
    	{
			InitDataShopItems(id);
			return true;
    	}
    	return false;
    }
    
    /// <summary>
    /// Sets up the refresh button for the current shop type, re-binds the click handler, hides the
    /// buy panel and then sizes and resets the wrap list from mListShopData. bol is passed straight
    /// to wrap.Reset. When the list is empty, the no-data label is shown.
    /// </summary>
    private void InitPropsList(bool bol)
    {
        //刷新按钮
        UILabel mRefreshLabel = PublicFunction.GetComponentByLocalPath<UILabel>(mRefresh.gameObject, "Label");
        UISprite mRefreshGolds = PublicFunction.GetComponentByLocalPath<UISprite>(mRefresh.gameObject, "gold");
        UISprite mRefreshLingj = PublicFunction.GetComponentByLocalPath<UISprite>(mRefresh.gameObject, "Ling");
		UILabel mRefreshLlabel = PublicFunction.GetComponentByLocalPath<UILabel>(mRefresh.gameObject, "LingLabel");
		//饭回正常
		mRefreshLingj.enabled = false;
		mRefreshLlabel.text = null;
		//首先判断是否使用零刷新数据
		GameObject SelfObj = PublicFunction.GetComponentByLocalPath<Transform>(
			mRefresh.transform.parent.gameObject, "RefreshAn").gameObject;
		SelfObj.SetActive(false);
		MallProxy proxy = (MallProxy)Facade.Instance.RetrieveProxy(MallProxy.NAME);
		if (PlayerShopWnd.mTypeSign == 2)
		{
			mRefresh.SetActive(true);
			int mLingId = 40000011;
			// The id of the refresh item comes from role-base entry 156; the bag count below looks
			// for that id.
			int.TryParse(DBStore.instance.RoleBaseDic()[156].Value, out mLingId);
			uint mLingHave = 0;
			PlayerBagProxy bagProxy = (PlayerBagProxy)Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME);
            // A matching pack item sets the count, and a matching hero-fragment item overrides it
            // and stops the loop.
            foreach (PlayerBagProxy.PackItem itemInfo in bagProxy.packItems.Values) 
            {
                if (itemInfo.serverInfo.tid == mLingId)
                {
                	mLingHave = itemInfo.serverInfo.count;
                }
            }
            foreach (PlayerBagProxy.HeroPackItem itemInfo in bagProxy.heroFragmentItems.Values) 
            {
                if (itemInfo.serverInfo.tid == mLingId)
                {
                	mLingHave = itemInfo.serverInfo.count;
					break;
                }
            }
			//翡翠
			int mCostTemp = 0;
			int mTemp = proxy.mHaveReftimeNum;
			// The refresh count is capped at the cost table size minus one, so the key mTemp + 1
			// stays inside the table; with 15 rows, a count of 20 becomes 14 and reads key 15.
			if (mTemp >= DBStore.instance.MysticshopRefreshCostDic().Count)
			{
				mTemp = DBStore.instance.MysticshopRefreshCostDic().Count - 1;
			}
            if (DBStore.instance.MysticshopRefreshCostDic().ContainsKey(mTemp + 1))
            {
                mCostTemp = DBStore.instance.MysticshopRefreshCostDic()[mTemp + 1].Cost;
            }
            if (mCostTemp > 0)
            {
		        // Without the refresh item, the button shows the currency cost; with it, the cost
		        // text is blanked and the item icon and "×count" are shown instead.
		        if (mLingHave <= 0)
		        {
		        	// RefreshAn is shown only when this cost equals the value of role-base entry
		        	// 198.
		        	if (mCostTemp == int.Parse(DBStore.instance.RoleBaseDic()[198].Value))
		        	{
		        		SelfObj.SetActive(true);
		        	}
	                mRefreshLabel.text = string.Format(Game.GetLanguageByKey("ShopUI00000012"), mCostTemp);
	                mRefreshGolds.enabled = true;
		        }
		        else
		        {
	                mRefreshLabel.text = string.Format(Game.GetLanguageByKey("ShopUI00000012"), "    ");
	                mRefreshLingj.enabled = true;
	                mRefreshLlabel.text = string.Format("[b]×{0}", mLingHave);
	                mRefreshGolds.enabled = false;
		        }
            }
            else
            {
                mRefreshLabel.text = string.Format(Game.GetLanguageByKey("LingKai1015063"));
                mRefreshGolds.enabled = false;
            }
		}
		else if (PlayerShopWnd.mTypeSign == 3 || PlayerShopWnd.mTypeSign == 4
		         ||PlayerShopWnd.mTypeSign == 5 || PlayerShopWnd.mTypeSign == 6 || PlayerShopWnd.mTypeSign == 7)
		{
			mRefresh.SetActive(true);
			
			int mCoutGoToJ = 0;
			foreach (ShopReset sr in DBStore.instance.ShopResetDic().Values)
			{
				if (sr.ShopID == PlayerShopWnd.mTypeSign && sr.ResetTime == proxy.mHaveReftimeNum + 1)
				{
					//发送钻石消耗
					PlayerProxy mProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
					if (PlayerShopWnd.mTypeSign == 3)
					{
						mProxy.SetDiamondUse(PlayerProxy.DiamondUse.HONOUR_SHOP_RESET, 1, sr.CostType[1]);
					}
					else if (PlayerShopWnd.mTypeSign == 4)
					{
						mProxy.SetDiamondUse(PlayerProxy.DiamondUse.ARMY_SHOP_RESET, 1, sr.CostType[1]);
					}
					else if (PlayerShopWnd.mTypeSign == 5)
					{
						mProxy.SetDiamondUse(PlayerProxy.DiamondUse.EXPLOIT_SHOP_RESET, 1, sr.CostType[1]);
					}
					else if (PlayerShopWnd.mTypeSign == 6)
					{
						mProxy.SetDiamondUse(PlayerProxy.DiamondUse.NC_SHOP_RESET, 1, sr.CostType[1]);
					}
					else if (PlayerShopWnd.mTypeSign == 7)
					{
						mProxy.SetDiamondUse(PlayerProxy.DiamondUse.PEERLESS_SHOP_RESET, 1, sr.CostType[1]);
					}
					mCoutGoToJ = sr.CostType[1];
				}
			}
			if (proxy.mHaveReftimeNum >= mMaxValue)
			{
				SelfObj.SetActive(false);
			}
			else
			{
				SelfObj.SetActive(false);
			}
			mLabelRefresh.enabled = true;
			mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000018"));
			mRefreshLabel.text = string.Format(Game.GetLanguageByKey("LingKai1015042"));
			mRefreshGolds.enabled = false;
		}
		//按钮生成碰撞
        BoxCollider[] mColliders = gameObject.GetComponentsInChildren<BoxCollider>();
        foreach (BoxCollider mCollider in mColliders)
        {
            UIEventListener listener = UIEventListener.Get(mCollider.gameObject);
            listener.onClick = DealClickUIButton;
        }
    	//购买界面
    	mPanelBuy.SetActive(false);
    	mPanelBuy.transform.localPosition = Vector3.zero;
    	//刷新表单
        wrap = mGameObjectItems.GetComponent<PUIWrapContent>();
        num = mListShopData.Count;
        EachTypeNum = wrap.EachPageNum;
        EachTypeSpacing = wrap.EachPageSpacing;
        // Rounds the row count up: 10 entries with 4 per row give (10 + 4 - 2) / 4 = 3 rows. An
        // empty list gives 0 rows.
        if (num % EachTypeNum == 0)
        {
			wrap.maxNum = num / EachTypeNum;
        }
        else
        {
			wrap.maxNum = (num + (EachTypeNum - num % EachTypeNum)) / EachTypeNum;
        }
        if (num <= EachTypeNum && num > 0)
        {
        	wrap.maxNum = 1;
        }
        wrap.first = 0;
        // The wrap calls InitItemDataMain with a row object and a row index whenever a row needs
        // content, and routes clicks to the same dispatcher as the fixed buttons.
        wrap.updateItemCallback = InitItemDataMain;
        wrap.clickCallback = DealClickUIButton;
        wrap.Reset(bol);
        
        // With two rows or fewer, scrolling is switched off on the parent scroll view.
        if (wrap.maxNum <= 2)
        {
        	wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
        	wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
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
    /// Fills a wrap row through a coroutine so that, while Refreshbol is set, the work is spread
    /// over several frames.
    /// </summary>
    private void InitItemDataMain(GameObject item, int index)
    {
    	StartCoroutine(InitItemDataMain1(item, index));
    }
    
    /// <summary>
    /// Each row holds EachTypeNum slots: the template child "Item" plus siblings named Item0, Item1
    /// and so on. Missing siblings are cloned from the template, placed one spacing step apart, and
    /// every slot is hidden and then revealed with its data.
    /// </summary>
    private IEnumerator InitItemDataMain1(GameObject item, int index)
    {
        List<bool> intlist = new List<bool>();
        GameObject items = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
        List<GameObject> objlist = new List<GameObject>();
        for (int i = 0; i < EachTypeNum - 1; i++)
        {
            intlist.Add(false);
        }
        
        Transform tran = items.transform.parent;
        // Existing slot siblings are hidden and marked present in intlist, so rows reused by the
        // wrap are not cloned twice.
        for (int i = 0; i < tran.childCount; i++)
        {
            GameObject obj1 = tran.GetChild(i).gameObject;
            for (int ci = 0; ci < EachTypeNum; ci++)
            {
                if (obj1.name == ("Item" + ci))
                {
                    obj1.SetActive(false);
                    intlist[ci] = true;
                    objlist.Add(obj1);
                }
            }
        }
        
        if (Refreshbol)
        {
            // In Unity, yielding a plain value waits one frame before the coroutine resumes.
            yield return 1;
        }
        
        // Clone i goes (i + 1) spacing steps to the right of the template, e.g. a spacing of 150
        // puts Item0 at +150 and Item1 at +300, and it gets its own click handlers.
        for (int i = 0; i < intlist.Count; i++)
        {
            if (!intlist[i])
            {
                GameObject clone = Instantiate(items) as GameObject;
                
                clone.transform.parent = items.transform.parent;
            
                clone.transform.localPosition = new Vector3(items.transform.localPosition.x +  (i + 1) * EachTypeSpacing, items.transform.localPosition.y, items.transform.localPosition.z);
            
                clone.transform.localScale = Vector3.one;
            
                clone.name = "Item" + i;
                intlist[i] = true;
                objlist.Add(clone);
                
                BoxCollider[] mColliders = clone.gameObject.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider mCollider in mColliders)
                {
                    UIEventListener listener = UIEventListener.Get(mCollider.gameObject);
                    listener.onClick = DealClickUIButton;
                }
                clone.SetActive(false);
            }
        }
        
        // Converts the row index into the list index of its first slot: row 2 with 4 slots per row
        // starts at entry 8, and the clones take entries 9, 10 and 11.
        index *= EachTypeNum;
        InitItemData(items, index);
        items.SetActive(false);
        if (Refreshbol)
        {
            yield return 1;
        }
        items.SetActive(true);
        for (int i = 0; i < objlist.Count; i++)
        {
            // Clones whose entry lies past the end of the list stay hidden, which leaves the last
            // row partly empty, e.g. 10 entries leave slots 10 and 11 hidden.
            if ((index + i + 1) >= num)
            {
                objlist[i].SetActive(false);
            }
            else
            {
                objlist[i].SetActive(false);
                if (Refreshbol)
                {
                    yield return 1;
                }
                objlist[i].SetActive(true);
                InitItemData(objlist[i], (index + i + 1));
            }
        }
        yield return 0.001;
    }
    
    /// <summary>
    /// Writes one shop entry into a slot. The slot's own UILabel keeps the list index as text,
    /// which the "Buy" handler later parses to find the entry. Indices past the list end only get
    /// that text.
    /// </summary>
    private void InitItemData(GameObject item, int index)
    {
        item.GetComponent<UILabel>().text = (index).ToString();
        if (index >= mListShopData.Count)
        {
            return;
        }
        //物品数据
        Shopitem mItem = mListShopData[index];
        //Icon
        UILabel mIconLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Icon/Label");
        UILabel mLabel_Text = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text/Text");
        UILabel mLabel_Gold = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Gold/Gold");
        UILabel mLabelDes = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Gold/Text");
        UISprite mSpriteGold = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Gold/Pic");
        UISprite mBuyPic1 = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon");
        UISprite mSpriteHasSoldOut = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "HasNone");
        UILabel mVipLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "VIP");
        
        bool sbol = false;
        
        GameObject mItemObj = null;
    	Transform BuyPictransform = mBuyPic1.transform;
        // Reuses the icon object left from an earlier fill (named BtnIcon) by passing it to
        // GetIconByKey; otherwise null is passed, and the result is parented under the Icon sprite
        // and renamed so that the next fill finds it.
        for (int s = 0; s < BuyPictransform.childCount; s++)
        {
            GameObject clone1 = BuyPictransform.GetChild(s).gameObject;
            if (clone1.name == "BtnIcon")
            {
                mItemObj = Game.GetResourceManager().GetIconByKey(clone1, mItem.ShopItemID, IconType.GemIcon, 8, IconSize.Fine);
            	sbol = true;
            }
        }
        if (!sbol)
        {
            mItemObj = Game.GetResourceManager().GetIconByKey(mItemObj, mItem.ShopItemID, IconType.GemIcon, 8, IconSize.Fine);
        }
        
        
        mItemObj.transform.parent = mBuyPic1.transform;
        
        mItemObj.transform.localPosition = Vector3.zero;
        
        mItemObj.transform.localScale = Vector3.one;
        
        mItemObj.name = "BtnIcon";
        
	        // The icon is shrunk, its collider is turned off so clicks reach the slot's Buy
	        // button, and the placeholder sprite under it is hidden.
	        mItemObj.transform.localScale = new Vector3(0.8f, 0.8f, 1);
	        mItemObj.GetComponent<BoxCollider>().enabled = false;
	        mBuyPic1.enabled = false;
	        UIEventListener listener = UIEventListener.Get(mItemObj);
            listener.onClick = DealClickUIButton;
		
		// The atlas is switched only when the item exists in the table and the resource manager
		// has an atlas for its icon; otherwise the sprite's current atlas is kept.
		if (mShopXml.ContainsKey(mItem.ShopItemID))
		{
			if (Game.GetResourceManager().GetIconAtlasByKey(mShopXml[mItem.ShopItemID].ItemIcon)!=null)
			{
		    	mBuyPic1.atlas = Game.GetResourceManager().GetIconAtlasByKey(mShopXml[mItem.ShopItemID].ItemIcon);
			}
		}
		else
		{
			Debug.LogWarning(mItem.ShopItemID);
		}
		mBuyPic1.spriteName = mShopXml[mItem.ShopItemID].ItemIcon;
        //价格类型
        switch (mItem.CostValue[0])
        {
        case 1:
            mSpriteGold.spriteName = "SG_UI_AIngame_gold";
            break;
        case 2:
            mSpriteGold.spriteName = "SG_UI_AIngame_silver";
            break;
        case 5:
            mSpriteGold.spriteName = "SG_UI_BTrial_exploit";
            break;
        case 6:
            mSpriteGold.spriteName = "SG_UI_BPvp_reputation";
            break;
        case 8:
            mSpriteGold.spriteName = "JiangHun_Icon";
            break;
        case 11:
            mSpriteGold.spriteName = "SG_UI_BCAMP_Offer";
            break;
        case 12:
            mSpriteGold.spriteName = "SG_UI_BPvp_reputation";
            break;
        default:
            
            break;
        }
        mSpriteGold.spriteName = DBStore.instance.getCoin(mItem.CostValue[0]).CoinIcon;
        mSpriteGold.MakePixelPerfect();
        //调整大小
        if (mSpriteGold.spriteName == "Icon_8" || mSpriteGold.spriteName == "Icon_10")
        {
        	mSpriteGold.transform.localScale = new Vector3(0.99f, 0.99f, 1);
        }
        else
        {
        	mSpriteGold.transform.localScale = Vector3.one;
        }
        {
			mIconLabel.transform.localPosition = new Vector3(0, mIconLabel.transform.localPosition.y, mIconLabel.transform.localPosition.z);
        	mVipLabel.gameObject.SetActive(false);
        	//vip
			if (mItem.Limit != null && mItem.Limit.Count > 1)
			{	
				if (mItem.Limit[0] == 1)
			    {
			    	//是VIP
			    	if (mItem.Limit[1] > info.vipLevel)
			    	{
				        mVipLabel.text = string.Format(Game.GetLanguageByKey("LingKai1015026"), mItem.Limit[1]);
				        mVipLabel.gameObject.SetActive(true);
						mIconLabel.transform.localPosition = new Vector3(40, mIconLabel.transform.localPosition.y, mIconLabel.transform.localPosition.z);
			    	}
			    }
			}
        }
        {
        	// Count is the number of purchases left; at zero or below the sold-out marker shows.
        	if (mItem.Count > 0)
        	{
        		mSpriteHasSoldOut.gameObject.SetActive(false);
        	}
        	else
        	{
        		mSpriteHasSoldOut.gameObject.SetActive(true);
        	}
		}
		//价钱
        mLabel_Gold.text = string.Format("[b]{0}", mItem.CostValue[1]);
		//已经购买次数
		if (mItem.CountCondition == 1)
		{
			// The text key depends on CountCondition (1, 2, 3 or any other value), each formatted
			// with the remaining count.
			mLabelDes.text = string.Format((("[b]") + Game.GetLanguageByKey("ShopUI00000015")), mItem.Count);
		}
		else if (mItem.CountCondition == 2)
		{
			mLabelDes.text = string.Format((("[b]") + Game.GetLanguageByKey("ShopUI00000016")), mItem.Count);
		}
		else if (mItem.CountCondition == 3)
		{
			mLabelDes.text = string.Format((("[b]") + Game.GetLanguageByKey("ShopUI00000017")), mItem.Count);
		}
		else
		{
			mLabelDes.text = string.Format((("[b]") + Game.GetLanguageByKey("ShopUI00000007")), mItem.Count);
		}
		//物品信息
        {
			// The name label is recoloured by PlayerShopWnd.AddColourWithLabel for this item id
			// after the text is set.
			mIconLabel.text = string.Format("[b]{0}", Game.GetLanguageByKey(mShopXml[mItem.ShopItemID].ItemName));
			PlayerShopWnd.AddColourWithLabel(mIconLabel, mItem.ShopItemID);
		} 
    }
    
    //往UILabel上面一次加+size
    private void addvo(Shopitem lis, int indd)
    {
    	
    	// Shows the total price (unit price × quantity) and turns it red when the matching balance
    	// is short, e.g. price 50 × 3 = 150 against a balance of 120. lis is the selected entry
    	// and indd the chosen quantity; the minus and plus buttons are enabled or disabled against
    	// the limits 1 and lis.Count.
    	mBuyText5.text = string.Format("[b][4f392c]{0}", (itd.CostValue[1] * ChooseUseNum));
    	if (gShopItemWhithClick.CostValue[0] == 1)
    	{
    		if (proxy.playerBaseInfo.diamond <  itd.CostValue[1] * ChooseUseNum)
    		{
    			mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.CostValue[1] * ChooseUseNum));
    		}
    	}
    	else if (gShopItemWhithClick.CostValue[0] == 2)
    	{
    		if (proxy.playerBaseInfo.silver <  itd.CostValue[1] * ChooseUseNum)
    		{
    			mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.CostValue[1] * ChooseUseNum));
    		}
    	}
    	else if (gShopItemWhithClick.CostValue[0] == 6)
    	{
    		if (proxy.playerBaseInfo.honour <  itd.CostValue[1] * ChooseUseNum)
    		{
    			mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.CostValue[1] * ChooseUseNum));
    		}
    	}
    	else if (gShopItemWhithClick.CostValue[0] == 12)//Fight
    	{
    		if (proxy.playerBaseInfo.gong <  itd.CostValue[1] * ChooseUseNum)
    		{
    			mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.CostValue[1] * ChooseUseNum));
    		}
    	}
    	else if (gShopItemWhithClick.CostValue[0] == 5)
    	{
    		if (proxy.playerBaseInfo.exploit <  itd.CostValue[1] * ChooseUseNum)
    		{
    			mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.CostValue[1] * ChooseUseNum));
    		}
    	}
    	else if (gShopItemWhithClick.CostValue[0] == 11)
    	{
    		if (proxy.playerBaseInfo.nationContribute <  itd.CostValue[1] * ChooseUseNum)
    		{
    			mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.CostValue[1] * ChooseUseNum));
    		}
    	}
    	else if (gShopItemWhithClick.CostValue[0] == 8)
    	{
    		if (proxy.playerBaseInfo.jade <  itd.CostValue[1] * ChooseUseNum)
    		{
    			mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.CostValue[1] * ChooseUseNum));
    		}
    	}
    	else if (gShopItemWhithClick.CostValue[0] == 15)
    	{
    		if (proxy.playerBaseInfo.dwHeroCoin < itd.CostValue[1] * ChooseUseNum)
    		{
    			mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.CostValue[1] * ChooseUseNum));
    		}
    	}
    	//BtnApp5
		GameObject addsb = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/PanelBuy/App5").gameObject;
		//BtnApp
		GameObject appsb = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/PanelBuy/App").gameObject;
		//BtnAdd5
		GameObject add5sb = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/PanelBuy/Add5").gameObject;
		//BtnAdd
		GameObject addssb = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/PanelBuy/Add").gameObject;
		
		int leng = 0;
		
		leng = lis.Count;
		
    	// At quantity 1 or less, both decrease buttons are disabled; otherwise they are enabled.
    	if (indd <= 1)
    	{
			RecyclingProxy.SetAddAndAppBtn(addsb.gameObject, false);
			RecyclingProxy.SetAddAndAppBtn(appsb.gameObject, false);
    	}
    	else
    	{
			RecyclingProxy.SetAddAndAppBtn(addsb.gameObject, true);
			RecyclingProxy.SetAddAndAppBtn(appsb.gameObject, true);
    	}
    	
		// At or above the remaining purchase count, both increase buttons are disabled.
		if (indd >= leng)
		{
			RecyclingProxy.SetAddAndAppBtn(add5sb.gameObject, false);
			RecyclingProxy.SetAddAndAppBtn(addssb.gameObject, false);
		}
		else
		{
			RecyclingProxy.SetAddAndAppBtn(add5sb.gameObject, true);
			RecyclingProxy.SetAddAndAppBtn(addssb.gameObject, true);
		}
		// When all four buttons end up without active colliders, e.g. an entry with one purchase
		// left at quantity 1, the BlackBangd overlay is shown.
		if (add5sb.GetComponent<BoxCollider>().enabled == false && addssb.GetComponent<BoxCollider>().enabled == false && addsb.GetComponent<BoxCollider>().enabled == false && appsb.GetComponent<BoxCollider>().enabled == false)
		{
			BlackBangd.enabled = true;
		}
		else
		{
			BlackBangd.enabled = false;
		}
    }

    /// <summary>
    /// Back-key path: pops the callback pushed in Start, plays the close sound and closes the shop
    /// window.
    /// </summary>
    private void DealClickUIButtonAndr()
	{
		Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager().PlayUIAudio(700007, 0);
		Game.GetUIManager().CloseWnd(PlayerShopWnd.NAME, false);
	}
	
    /// <summary>
    /// Single click dispatcher for the fixed buttons, the slot buttons and the wrap clicks, keyed
    /// on GameObject.name; unknown names do nothing. "Buy" fills the dialog, the Add/App buttons
    /// change the quantity, "Yes" checks limits and balances before sending, and "Refresh" handles
    /// both the type 2 refresh and the paid reset of shops 3 to 7.
    /// </summary>
    private void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseBtn"))//关闭
        {
			Game.Instance().PopKeyPressedCallBack();
			
			Game.GetAudioManager().PlayUIAudio(700007, 0);
			Game.GetUIManager().CloseWnd(PlayerShopWnd.NAME, false);
        }
        else if (clickBtn.name.Equals("Buy"))//购买
        {
			// Later row fills run without frame waits while the dialog is in use.
			Refreshbol = false;
			int id = 0;
			// The Buy button's parent is a slot whose label holds the list index written by
			// InitItemData; a text that does not parse gives index 0.
			int.TryParse(clickBtn.transform.parent.GetComponent<UILabel>().text, out id);
            itd = mListShopData[id];
            gShopItemWhithClick = itd;
        	if (DebugSign)
            {
                Debug.Log("发送购买消息,购买的物品id = " + itd.ShopItemID);
            }
            // Entries with no purchases left play the failure sound and do not open the dialog.
            if (itd.Count <= 0)
            {
            	if (DebugSign)
            	{
            		Debug.LogWarning("该商品已经达到购买上限！");	
            	}
            	Game.GetAudioManager().PlayUIAudio(1002);
            	return;
            }
            else
            {
            	Game.GetAudioManager().PlayUIAudio(1001);
            }
			//从哪个按钮开始的
			objclick = PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon").gameObject;
			// Item and Item0 are the two leftmost slots, so the feedback anchors to the right for
			// them and to the left for the rest.
			if (clickBtn.transform.parent.name == "Item0" || clickBtn.transform.parent.name == "Item")
			{
				objclickbol = ErrorCodeWnd.POSANCHOR.RIGHT;
			}
			else
			{
				objclickbol = ErrorCodeWnd.POSANCHOR.LEFT;
			}
            mPanelBuy.SetActive(true);
            mMainBuyId = itd.ID;
            uint ZTid = 0;
            int idddd = itd.ShopItemID;
            // This shop item id is counted in the bag under another id when the owned amount is
            // shown.
            if (idddd == 40000330)
            {
            	idddd = 40000033;
            }
            PlayerBagProxy bagProxy = (PlayerBagProxy)Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME);
            // As in InitPropsList, a pack match sets the count and a hero-fragment match overrides
            // it and stops the loop.
            foreach (PlayerBagProxy.PackItem itemInfo in bagProxy.packItems.Values) 
            {
                if (itemInfo.serverInfo.tid == idddd)
                {
                    ZTid = itemInfo.serverInfo.count;
                }
            }
            foreach (PlayerBagProxy.HeroPackItem itemInfo in bagProxy.heroFragmentItems.Values) 
            {
                if (itemInfo.serverInfo.tid == idddd)
                {
                    ZTid = itemInfo.serverInfo.count;
					break;
                }
            }
            bool sbol = false;
            
            GameObject mItemObj = null;
        	Transform BuyPictransform = mBuyPic1.transform;
            // The dialog icon reuses its BtnIcon child the same way as the slot icon, at a larger
            // size and raised 5 units.
            for (int s = 0; s < BuyPictransform.childCount; s++)
            {
                GameObject clone1 = BuyPictransform.GetChild(s).gameObject;
                if (clone1.name == "BtnIcon")
                {
                    mItemObj = Game.GetResourceManager().GetIconByKey(clone1, itd.ShopItemID, IconType.GemIcon, 20, IconSize.Fine);
                	sbol = true;
                }
            }
            if (!sbol)
            {
                mItemObj = Game.GetResourceManager().GetIconByKey(mItemObj, itd.ShopItemID, IconType.GemIcon, 20, IconSize.Fine);
            }
            
            
            mItemObj.transform.parent = mBuyPic1.transform;
            
            mItemObj.transform.localPosition = new Vector3(0, 5, 0);
            
            mItemObj.transform.localScale = Vector3.one;
            
            mItemObj.name = "BtnIcon";
            
            mItemObj.transform.localScale = new Vector3(0.999f, 0.999f, 1);
            
            mBuyPic1.enabled = false;
            
            mBuyPic2.spriteName = DBStore.instance.getCoin(itd.CostValue[0]).CoinIcon;
            mBuyPic2.MakePixelPerfect();
            //调整大小
	        if (mBuyPic2.spriteName == "Icon_8" || mBuyPic2.spriteName == "Icon_10")
	        {
	        	mBuyPic2.transform.localScale = new Vector3(0.99f, 0.99f, 1);
	        }
	        else
	        {
	        	mBuyPic2.transform.localScale = Vector3.one;
	        }
	        //物品名字
	        mBuyText1.text = string.Format("[b]{0}", Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemName));
			PlayerShopWnd.AddColourWithLabel(mBuyText1, itd.ShopItemID);
	        mBuyText2.text = string.Format(Game.GetLanguageByKey("ShopUI00000009"), ZTid);
	        // With none owned, the "owned" line is cleared rather than showing zero.
	        if (ZTid <= 0)
	        {
	        	mBuyText2.text = null;
	        }
            // The description depends on the item type: type 4 shows the combine count and the
            // hero it makes, types 5 and 6 show their first property and its value, and all others
            // format ItemDes with ItemEffectValue.
            if (mShopXml[itd.ShopItemID].ItemType == 4) 
            {
				mBuyText3.text = string.Format(("[b]") + Game.GetLanguageByKey("BagUIName00000018"), DBStore.instance.getItem(itd.ShopItemID).CombineCount, Game.GetLanguageByKey(DBStore.instance.getHero(DBStore.instance.getItem(itd.ShopItemID).CombineResult).NameID));
            } 
            else if (mShopXml[itd.ShopItemID].ItemType == 5) 
            {
                Gem mSelectGem = DBStore.instance.getGem(itd.ShopItemID); ;
                if (mSelectGem != null)
                {
                    string str = CommonDefine.PropertyType(mSelectGem.PropID).name;
                    mBuyText3.text = string.Format(Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemDes), Game.GetLanguageByKey(str) + " +" + mSelectGem.PropValue.ToString());
                }
            } 
            else if (mShopXml[itd.ShopItemID].ItemType == 6) 
            {
                MountsEquip mSelectGem = DBStore.instance.getMountsEquip(itd.ShopItemID); ;
                if (mSelectGem != null)
                {
                    MountsEquip MountsItem = DBStore.instance.getMountsEquip(itd.ShopItemID);
                    if (MountsItem != null && MountsItem.Prop.Count > 0)
                    {
                        string str = CommonDefine.PropertyType(MountsItem.Prop[0].id).name;
                        mBuyText3.text = string.Format(Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemDes), Game.GetLanguageByKey(str) + " +" + MountsItem.Prop[0].count.ToString());
                    }
                }
            } 
            else 
            {
            	mBuyText3.text = string.Format(("[b]") + Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemDes), mShopXml[itd.ShopItemID].ItemEffectValue);
            }
            // These three item ids get their second description appended below the first.
            if (itd.ShopItemID == 40000009 || itd.ShopItemID == 40000010 || itd.ShopItemID == 40000011)
            {
            	mBuyText3.text = string.Format("{0}\n\n{1}", mBuyText3.text, Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemDes1));
            }
            UILabel mLabelDesInfo = PublicFunction.GetComponentByLocalPath<UILabel>(mBuyText3.gameObject, "Desc");
            // The extra description label sits 20 units below the printed height of the main text,
            // so it follows however many lines that text wraps to.
            mLabelDesInfo.transform.localPosition = new Vector3(0, -mBuyText3.printedSize.y - 20, 0);
            mLabelDesInfo.text = Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemDes1);            
        	
        	mBuyText4.text = string.Format("[b]{0}", Game.GetLanguageByKey("ShopUI00000010"));
	        //剩余购买次数
	        mBuyText6.text = string.Format("[b]{0}{1}", Game.GetLanguageByKey("Code1000019"), itd.Count);
            // Each new dialog starts at quantity 1 before the buttons are evaluated.
            ChooseUseNum = 1;
            mBuyText99.text = string.Format("[b]{0}", ChooseUseNum);
            //刷新按钮
            addvo(itd, ChooseUseNum);
        }
        else if (clickBtn.name.Equals("Add"))//Add
        {
    		Game.GetAudioManager().PlayUIAudio(1001);
        	int leng = itd.Count;
        	// Adds one and clamps to the remaining count, e.g. Count 3 at quantity 3 stays 3.
        	ChooseUseNum++;
            if (ChooseUseNum >= leng)
            {
                ChooseUseNum = leng;
            }
            mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
            //刷新按钮
            addvo(itd, ChooseUseNum);
        }
        else if (clickBtn.name.Equals("Add5"))//Add5
        {
    		Game.GetAudioManager().PlayUIAudio(1001);
        	int leng = itd.Count;
            // Adds ten and clamps to the remaining count: quantity 1 with Count 7 becomes 11 and
            // then 7.
            ChooseUseNum += 10;
            if (ChooseUseNum >= leng)
            {
                ChooseUseNum = leng;
            }
            mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
            //刷新按钮
            addvo(itd, ChooseUseNum);
        }
        else if (clickBtn.name.Equals("App"))//App
        {
    		Game.GetAudioManager().PlayUIAudio(1001);
            // Subtracts one with a floor of 1.
            ChooseUseNum--;
            if (ChooseUseNum <= 1)
            {
                ChooseUseNum = 1;
            }
            mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
            //刷新按钮
            addvo(itd, ChooseUseNum);
        }
        else if (clickBtn.name.Equals("App5"))//App5
        {
    		Game.GetAudioManager().PlayUIAudio(1001);
            // Subtracts ten with a floor of 1, e.g. 4 becomes 1.
            ChooseUseNum -= 10;
            if (ChooseUseNum <= 1)
            {
                ChooseUseNum = 1;
            }
            mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
            //刷新按钮
            addvo(itd, ChooseUseNum);
        }
        //刷新按钮
        else if (clickBtn.name.Equals("Refresh"))
        {
        	//大类较少，为了方便这里直接兼容了
        	MallProxy proxy = (MallProxy)Facade.Instance.RetrieveProxy(MallProxy.NAME);
			if (proxy != null)
			{
				if (PlayerShopWnd.mTypeSign == 2)
				{
			        // Type 2 refresh: when no refreshes are left in mLessReftimeNum,
			        // MallProxy.isUseLing tells the request whether the refresh item is owned;
			        // otherwise it is false. Both branches record a use of 20, show the pending
			        // indicator and send request 2.
			        if (proxy.mLessReftimeNum <= 0)
			        {
	    				Game.GetAudioManager().PlayUIAudio(1001);
			        	
			        	int mLingId = 40000011;
						int.TryParse(DBStore.instance.RoleBaseDic()[156].Value, out mLingId);
				        uint mLingHave = 0;
						PlayerBagProxy bagProxy = (PlayerBagProxy)Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME);
			            foreach (PlayerBagProxy.PackItem itemInfo in bagProxy.packItems.Values) 
			            {
			                if (itemInfo.serverInfo.tid == mLingId)
			                {
			                	mLingHave = itemInfo.serverInfo.count;
			                }
			            }
			            foreach (PlayerBagProxy.HeroPackItem itemInfo in bagProxy.heroFragmentItems.Values) 
			            {
			                if (itemInfo.serverInfo.tid == mLingId)
			                {
			                	mLingHave = itemInfo.serverInfo.count;
								break;
			                }
			            }
						//钻石消耗
						PlayerProxy mProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
						mProxy.SetDiamondUse(PlayerProxy.DiamondUse.JADE_SHOP_REFRSH, 1, 20);
						
				        // Only a zero count counts as not owning the item.
				        if (mLingHave == 0)
				        {
				        	MallProxy.isUseLing = false;
				        }
				        else
				        {
				        	MallProxy.isUseLing = true;
				        }
						
						PublicFunction.GetComponentByLocalPath<Transform>(
							mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(true);;
						
						MallProxy.SendShopRefreshFrag(2);
			        }
			        else
			        {
	    				Game.GetAudioManager().PlayUIAudio(1001);
						//钻石消耗
						PlayerProxy mProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
						mProxy.SetDiamondUse(PlayerProxy.DiamondUse.JADE_SHOP_REFRSH, 1, 20);
						
				        MallProxy.isUseLing = false;
				        
						PublicFunction.GetComponentByLocalPath<Transform>(
							mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(true);;
						
						MallProxy.SendShopRefreshFrag(2);
			        }
				}
				else if (PlayerShopWnd.mTypeSign == 3 || PlayerShopWnd.mTypeSign == 4 || PlayerShopWnd.mTypeSign == 5 
				         || PlayerShopWnd.mTypeSign == 6 || PlayerShopWnd.mTypeSign == 7)
				{
					// When MallProxy.pMainShopR is false, a notice is sent and the reset flow
					// stops before any cost is looked up.
					if (MallProxy.pMainShopR == false)
					{

						(Facade.Instance as INotifier).SendNotification(1114117, Game.GetLanguageByKey("Code1000005"));
	    				Game.GetAudioManager().PlayUIAudio(1002);
				        return;
					}
					
					int mCoutGoToJ = 0;
					// Finds the cost of the next reset for this shop, as in InitPropsList, and
					// keeps it for the confirmation text.
					foreach (ShopReset sr in DBStore.instance.ShopResetDic().Values)
					{
						if (sr.ShopID == PlayerShopWnd.mTypeSign && sr.ResetTime == proxy.mHaveReftimeNum + 1)
						{
							//发送钻石消耗
							PlayerProxy mProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
							if (PlayerShopWnd.mTypeSign == 3)
							{
								mProxy.SetDiamondUse(PlayerProxy.DiamondUse.HONOUR_SHOP_RESET, 1, sr.CostType[1]);
							}
							else if (PlayerShopWnd.mTypeSign == 4)
							{
								mProxy.SetDiamondUse(PlayerProxy.DiamondUse.ARMY_SHOP_RESET, 1, sr.CostType[1]);
							}
							else if (PlayerShopWnd.mTypeSign == 5)
							{
								mProxy.SetDiamondUse(PlayerProxy.DiamondUse.EXPLOIT_SHOP_RESET, 1, sr.CostType[1]);
							}
							else if (PlayerShopWnd.mTypeSign == 6)
							{
								mProxy.SetDiamondUse(PlayerProxy.DiamondUse.NC_SHOP_RESET, 1, sr.CostType[1]);
							}
							else if (PlayerShopWnd.mTypeSign == 7)
							{
								mProxy.SetDiamondUse(PlayerProxy.DiamondUse.PEERLESS_SHOP_RESET, 1, sr.CostType[1]);
							}
							mCoutGoToJ = sr.CostType[1];
						}
					}
					
					{
						// Remaining resets = cap minus resets so far, e.g. a cap of 5 with 2 used
						// shows the cost, 3 and 5; confirming calls OpenSendResetShopBuyCount.
						// With none left, a dialog without a callback is shown.
						if ((mMaxValue - proxy.mHaveReftimeNum) > 0)
						{
							ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("LingKai1015043"), mCoutGoToJ,
					                                                             (mMaxValue - proxy.mHaveReftimeNum), mMaxValue), new ErrorCodeWnd.Callback(OpenSendResetShopBuyCount));
						}
						else
						{
							ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("LingKai1015044")), null, false);
						}
					}
				}
			}
        }
        else if (clickBtn.name.Equals("Refresh1"))
        {
        	// Builds the test list only in test mode.
        	if (TestBol)
			{
				TestsWrapVod();
			}
        }
        else if (clickBtn.name.Equals("Yes"))//Yes
        {
            mPanelBuy.SetActive(false);
            // Limit kinds 1 and 3 are checked against VIP level and player level; a failed check
            // plays the failure sound and stops before the currency check.
            if (itd.Limit != null && itd.Limit.Count > 0)
            {
                switch (itd.Limit[0])
                {
                case 1:
                    if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_VIP_LEVEL, itd.Limit[1]))
                    {
				    	Game.GetAudioManager().PlayUIAudio(1002);
                        return;
                    }
                    break;
                case 3:
                    if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_LEVEL, itd.Limit[1]))
                    {
				    	Game.GetAudioManager().PlayUIAudio(1002);
                        return;
                    }
                    break;
                default:
                    break;
                }
            }
            
            // The total cost is unit price × ChooseUseNum, checked against the balance for the
            // currency id; only currency 1 also records the spending through SetDiamondUse.
            // Currency ids without a branch here go straight to sending.
            if (gShopItemWhithClick.CostValue[0] == 1)
            {
				if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, gShopItemWhithClick.CostValue[1] * ChooseUseNum))
				{
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
				//钻石消耗
				PlayerProxy mProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
				mProxy.SetDiamondUse(PlayerProxy.DiamondUse.DIAMOND_SHOP, 1, gShopItemWhithClick.CostValue[1] * ChooseUseNum);
			}
			else if (gShopItemWhithClick.CostValue[0] == 2)
			{
				if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, gShopItemWhithClick.CostValue[1] * ChooseUseNum))
				{
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
			}
			else if (gShopItemWhithClick.CostValue[0] == 6)
			{
				if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_HONOUR, gShopItemWhithClick.CostValue[1] * ChooseUseNum))
				{
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
			}
			else if (gShopItemWhithClick.CostValue[0] == 12)//Fight
			{
				if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GONG, gShopItemWhithClick.CostValue[1] * ChooseUseNum))
				{
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
			}
			else if (gShopItemWhithClick.CostValue[0] == 5)
			{
				if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_EXPLOIT, gShopItemWhithClick.CostValue[1] * ChooseUseNum))
				{
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
			}
			else if (gShopItemWhithClick.CostValue[0] == 11)
			{
				if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_NATION_CONTRIBUTE, gShopItemWhithClick.CostValue[1] * ChooseUseNum))
				{
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
			}
			else if (gShopItemWhithClick.CostValue[0] == 8)
			{
				if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_JADE, gShopItemWhithClick.CostValue[1] * ChooseUseNum))
				{
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
			}
			
			int Zt = 0;
			// Looks up the ShopItemID of the entry recorded in mMainBuyId; if nothing matches, 0
			// is sent.
			for (int i = 0; i < mListShopData.Count; i++)
			{
				if (mListShopData[i].ID == mMainBuyId)
				{
					Zt = mListShopData[i].ShopItemID;
					break;
				}
			}
			
    		Game.GetAudioManager().PlayUIAudio(1003);
            // The anchor object and side captured on "Buy" go with the request for the purchase
            // feedback.
            MallProxy.SendShopingFrag(Zt, ChooseUseNum, objclick, objclickbol);
        }
        else if (clickBtn.name.Equals("No"))//No
        {
            mPanelBuy.SetActive(false);
    		Game.GetAudioManager().PlayUIAudio(700007);
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {
        }
        else if (clickBtn.name.Equals("BtnSign1"))
        {
			Refreshbol = true;

    		Game.GetAudioManager().PlayUIAudio(1001);
        	
			//添加动作
			SetShopLeft();
        }
        else if (clickBtn.name.Equals("BtnSign2"))
        {
			Refreshbol = true;

    		Game.GetAudioManager().PlayUIAudio(1001);
        	
			//添加动作
			SetShopRight();
        }
        else if (clickBtn.name.Equals("BtnSign3"))
        {

        	// These three buttons jump straight to shops 3, 4 and 5 and move the BtnSign marker
        	// onto the clicked button; clicking the shop already shown does nothing.
        	if (PlayerShopWnd.mTypeSign != 3)
        	{
    			Game.GetAudioManager().PlayUIAudio(1001);
    			
				BtnSign.transform.localPosition = clickBtn.transform.localPosition;
				InitDataShopItems(3);
			}
        }
        else if (clickBtn.name.Equals("BtnSign4"))
        {
        	if (PlayerShopWnd.mTypeSign != 4)
        	{
    			Game.GetAudioManager().PlayUIAudio(1001);

				BtnSign.transform.localPosition = clickBtn.transform.localPosition;
				InitDataShopItems(4);
			}
        }
        else if (clickBtn.name.Equals("BtnSign5"))
        {
    		
        	if (PlayerShopWnd.mTypeSign != 5)
        	{
    			Game.GetAudioManager().PlayUIAudio(1001);
    			
				BtnSign.transform.localPosition = clickBtn.transform.localPosition;
				InitDataShopItems(5);
			}
        }
        else if (clickBtn.name.Equals("BtnGotoShop"))
        {
   			// Leaves the shop and opens the recycling window.
   			Game.GetAudioManager().PlayUIAudio(1001);
        	
			Game.GetUIManager().CloseWnd(PlayerShopWnd.NAME, false);
			
			Game.GetUIManager().OpenWnd(PlayerRecyclingWnd.NAME);
        }
    }
    
    /// <summary>
    /// Paid type 2 refresh: the cost comes from the refresh-cost table with the count capped at 14
    /// (key up to 15), the diamond balance is checked, and then request 2 is sent and the spending
    /// recorded.
    /// </summary>
    private void SendFightByGold()
    {
    	int mNumNeed = 0;
		int.TryParse(DBStore.instance.getRoleBase(47).Value, out mNumNeed);
		int mCostTemp = 0;
		//改为钻石
		MallProxy proxy = (MallProxy)Facade.Instance.RetrieveProxy(MallProxy.NAME);
		int mTemp = proxy.mHaveReftimeNum;
		if (mTemp >= 14)
		{
			mTemp = 14;
		}
        if (DBStore.instance.MysticshopRefreshCostDic().ContainsKey(mTemp + 1))
        {
            mCostTemp = DBStore.instance.MysticshopRefreshCostDic()[mTemp + 1].Cost;
        }
	    if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, mCostTemp))
	    {
	        return;
	    }
		//发送刷新
		MallProxy.SendShopRefreshFrag(2);
		//钻石消耗
		PlayerProxy mProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
		mProxy.SetDiamondUse(PlayerProxy.DiamondUse.JADE_SHOP_REFRSH, 1, mCostTemp);
		
    }

	/// <summary>
	/// Confirmation callback for the shop 3 to 7 reset: it shows the pending indicator that
	/// ReturnOnClickRefreshBack later hides, then sends the reset through MallProxy.
	/// </summary>
	private void OpenSendResetShopBuyCount()
	{
		Game.GetAudioManager().PlayUIAudio(1001);
		MallProxy proxy = (MallProxy)Facade.Instance.RetrieveProxy(MallProxy.NAME);
		if (proxy != null)
		{
			PublicFunction.GetComponentByLocalPath<Transform>(
				mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(true);;
				
			proxy.SendResetShopBuyCount();
		}
	}
	
	/// <summary>
	/// Sizes the test list as rows for Long1 plus rows for Long2, each rounded up, with the first
	/// section taking at least one row. With 4 per row, Long1 = 6 and Long2 = 5: (6 + 2) / 4 = 2
	/// plus (5 + 3) / 4 = 2 gives 4 rows; Long1 = 0 gives 0, which becomes 1.
	/// </summary>
	private void TestsWrapVod()
	{
		
        EachTypeNumT = TestsWrap.EachPageNum;
        EachTypeSpacingT = TestsWrap.EachPageSpacing;
        int ShowRefresh = 0;
        if (Long1 <= EachTypeNumT && Long1 > 0)
        {
        	ShowRefresh += 1;
        }
        else if (Long1 % EachTypeNumT == 0)
        {
        	ShowRefresh += (Long1 / EachTypeNumT);
        }
        else
        {
        	ShowRefresh += (Long1 + (EachTypeNumT - Long1 % EachTypeNumT)) / EachTypeNumT;
        }
        if (ShowRefresh == 0)
        {
        	ShowRefresh += 1;
        }
        if (Long2 <= EachTypeNumT && Long2 > 0)
        {
        	ShowRefresh += 1;
        }
        else if (Long2 % EachTypeNumT == 0)
        {
        	ShowRefresh += (Long2 / EachTypeNumT);
        }
        else
        {
        	ShowRefresh += (Long2 + (EachTypeNumT - Long2 % EachTypeNumT)) / EachTypeNumT;
        }
		TestsWrap.maxNum = ShowRefresh;
        TestsWrap.first = 0;
        TestsWrap.updateItemCallback = InitItemDataMainTest;
        TestsWrap.clickCallback = DealClickUIButton;
        TestsWrap.Reset(false);
	}
	
	/// <summary>
	/// Fills one test row. The second section starts on a new row, so its indices are shifted back
	/// by the padding left after the first section. With Long1 = 0, row 0 only shows the background
	/// header and later rows move back one row.
	/// </summary>
	private void InitItemDataMainTest(GameObject item, int index)
    {
    	item.name = index.ToString();
        List<bool> intlist = new List<bool>();
        // The template is Item/Item, and its parent "Item" carries a UILabel used as stored
        // y-offset text by InitItemDataT.
        GameObject items = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item/Item").gameObject;
        GameObject itemb = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
        GameObject backg = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Background").gameObject;
        List<GameObject> objlist = new List<GameObject>();
        for (int i = 0; i < EachTypeNumT - 1; i++)
        {
            intlist.Add(false);
        }
        
        Transform tran = items.transform.parent;
        for (int i = 0; i < tran.childCount; i++)
        {
            GameObject obj1 = tran.GetChild(i).gameObject;
            for (int ci = 0; ci < EachTypeNumT; ci++)
            {
                if (obj1.name == ("Item" + ci))
                {
                    intlist[ci] = true;
                    objlist.Add(obj1);
                }
            }
        }
                
        for (int i = 0; i < intlist.Count; i++)
        {
            if (!intlist[i])
            {
                GameObject clone = Instantiate(items) as GameObject;
                
                clone.transform.parent = items.transform.parent;
            
                clone.transform.localPosition = new Vector3(items.transform.localPosition.x +  (i + 1) * EachTypeSpacingT, items.transform.localPosition.y, items.transform.localPosition.z);
            
                clone.transform.localScale = Vector3.one;
            
                clone.name = "Item" + i;
                intlist[i] = true;
                objlist.Add(clone);
                
                BoxCollider[] mColliders = clone.gameObject.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider mCollider in mColliders)
                {
                    UIEventListener listener = UIEventListener.Get(mCollider.gameObject);
                    listener.onClick = DealClickUIButton;
                }
            }
        }        
        index *= EachTypeNumT;
        int jiaojiao = 0;
        int.TryParse(item.GetComponent<UILabel>().text, out jiaojiao);
        // True while the row's first index lies inside the first section, e.g. Long1 = 6 with 4
        // per row: row 1 starts at 4 and 4 - 6 + 1 = -1.
        if ((index - Long1 + 1) <= 0)
        {
        	if (Long1 == 0)
        	{
	        	if (index == 0)
	        	{
		        	backg.SetActive(true);
	        	}
	        	// The header row stores the negative item height as its offset, hides its items
	        	// and moves both item and background up by one row height.
	        	itemb.transform.GetComponent<UILabel>().text = (-TestsWrap.itemSize.y).ToString();
		        itemb.SetActive(false);
		        itemb.transform.localPosition = new Vector3(-330, TestsWrap.itemSize.y, 0);
		        backg.transform.localPosition = new Vector3(0, -100 + TestsWrap.itemSize.y, 0);
        	}
			else
			{
				itemb.SetActive(true);
		        InitItemDataT(items, index);
		        for (int i = 0; i < objlist.Count; i++)
		        {
		            if ((index + i + 1) >= Long1)
		            {
		                objlist[i].SetActive(false);
		            }
		            else
		            {
		                objlist[i].SetActive(true);
		                InitItemDataT(objlist[i], (index + i + 1));
		            }
		        }
			}
        }
        else 
        {
	     	if (index == 0 && Long1 == 0)
        	{
	        	backg.SetActive(true);
	        	itemb.transform.GetComponent<UILabel>().text = (-TestsWrap.itemSize.y).ToString();
		        itemb.SetActive(false);
		        itemb.transform.localPosition = new Vector3(-330, TestsWrap.itemSize.y, 0);
		        backg.transform.localPosition = new Vector3(0, -100 + TestsWrap.itemSize.y, 0);
        	}
			else
			{
				if (Long1 == 0)
				{
					index -= EachTypeNumT;
				}
		        // Skips the padding slots at the end of the first section: Long1 = 6 with 4 per
		        // row leaves 2 empty slots, so row 2 (index 8) starts at 8 - 2 = 6, the first
		        // Long2 entry.
		        if (Long1 % EachTypeNumT != 0)
				{
					itemb.SetActive(true);
					InitItemDataT(items, index - (EachTypeNumT - Long1 % EachTypeNumT));
			        for (int i = 0; i < objlist.Count; i++)
			        {
			            if (((index - (EachTypeNumT - Long1 % EachTypeNumT)) + i + 1) >= (Long2 + Long1))
			            {
			                objlist[i].SetActive(false);
			            }
			            else
			            {
			                objlist[i].SetActive(true);
			                InitItemDataT(objlist[i], ((index - (EachTypeNumT - Long1 % EachTypeNumT)) + i + 1));
			            }
			        }
				}
				else
				{
					itemb.SetActive(true);
					InitItemDataT(items, index);
			        for (int i = 0; i < objlist.Count; i++)
			        {
			            if ((index + i + 1) >= (Long2 + Long1))
			            {
			                objlist[i].SetActive(false);
			            }
			            else
			            {
			                objlist[i].SetActive(true);
			                InitItemDataT(objlist[i], (index + i + 1));
			            }
			        }
				}
			}
        }
        // With an empty second section there is no header background to show.
        if (Long2 == 0)
        {
        	backg.SetActive(false);
        }
    }
    
   /// <summary>
   /// Writes one test slot. The background under the row is shown only for the last entry of the
   /// first section. Entries of the second section get a section-local index, and at the start of
   /// each row the row is moved back by the offset stored in its parent label before the new gaps
   /// are applied.
   /// </summary>
   private void InitItemDataT(GameObject item, int index)
    {
    	GameObject backg = PublicFunction.GetComponentByLocalPath<Transform>
                    (item.transform.parent.parent.gameObject, "Background").gameObject;
    	if (index == Long1 - 1)
    	{
    		backg.gameObject.SetActive(true);
    	}
    	else
    	{
    		backg.gameObject.SetActive(false);
    	}
    	// Converts to a second-section index, e.g. Long1 = 6 turns entry 9 into 3.
    	if (index >= Long1)
    	{
    		index -= Long1;
    		if (index % EachTypeNumT == 0)
    		{
    			int mIintii = 0;
    			int.TryParse(item.transform.parent.GetComponent<UILabel>().text, out mIintii);
    			// Undoes the previous offset stored in the parent's label and resets it to "0"
    			// before the new shift, so a reused row does not keep moving.
    			item.transform.parent.localPosition += new Vector3(0, mIintii, 0);
    			backg.transform.localPosition += new Vector3(0, mIintii, 0);
    			item.transform.parent.GetComponent<UILabel>().text = "0";
    			
    			int mEndi = 0;
    			
    			if (Long1 == 0)
    			{
    				item.transform.parent.localPosition += new Vector3(0, TestsWrap.itemSize.y, 0);
    				backg.transform.localPosition += new Vector3(0, TestsWrap.itemSize.y, 0);
    				mEndi -= (int)TestsWrap.itemSize.y;
    			}
    			
    			// Moves the row down by TipsT plus EachTipsT for every row-start index, and stores
    			// the total so it can be undone: TipsT 30, EachTipsT 10 and index 8 shift the row
    			// down by 110 and store 110.
    			item.transform.parent.localPosition += new Vector3(0, -TipsT, 0);
    			backg.transform.localPosition += new Vector3(0, -TipsT, 0);
    			mEndi += (int)TipsT;
    				
    			item.transform.parent.localPosition += new Vector3(0, -(index * EachTipsT), 0);
    			backg.transform.localPosition += new Vector3(0, -(index * EachTipsT), 0);
    			mEndi += index * EachTipsT;
    			
    			item.transform.parent.GetComponent<UILabel>().text = mEndi.ToString();
    			
    		}
			// Second-section slots show their own Background child; first-section slots hide it.
			InitListOnBranch1(item, index);
    	}
    	else
    	{
    		if (index % EachTypeNumT == 0)
    		{
    			int mIintii = 0;
    			int.TryParse(item.transform.parent.GetComponent<UILabel>().text, out mIintii);
    			item.transform.parent.localPosition += new Vector3(0, mIintii, 0);
    			backg.transform.localPosition += new Vector3(0, mIintii, 0);
    			item.transform.parent.GetComponent<UILabel>().text = "0";
    		}
			InitListOnBranch2(item, index);
    	}
    	// The slot label ends up with the section-local index for second-section entries and the
    	// plain index otherwise.
    	item.GetComponent<UILabel>().text = (index).ToString();
    }
    
    /// <summary>
    /// Shows the slot's own Background child; index is not used.
    /// </summary>
    private void InitListOnBranch1(GameObject item, int index)
    {
    	UISprite tageTransform = PublicFunction.GetComponentByLocalPath<UISprite>
                    (item.gameObject, "Background");
        tageTransform.gameObject.SetActive(true);
    }
    
    /// <summary>
    /// Hides the slot's own Background child; index is not used.
    /// </summary>
    private void InitListOnBranch2(GameObject item, int index)
    {
    	UISprite tageTransform = PublicFunction.GetComponentByLocalPath<UISprite>
                    (item.gameObject, "Background");
        tageTransform.gameObject.SetActive(false);
    }
}
