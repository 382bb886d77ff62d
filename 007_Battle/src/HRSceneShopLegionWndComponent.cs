/*
 * Runs the legion shop window, whose five tabs map in order to shop types 8 through 12, kept in
 * the static PlayerShopWnd.mTypeSign. A tab is dimmed, and its items are marked locked, unless the
 * player's guild holds a city whose Shop field matches that type and whose defend award flag is 1.
 * Start registers the back-key callback, wires every child collider to DealClickUIButton and
 * highlights the current tab. EndInitData then reloads the items from MallProxy and the item table
 * and builds the paged PUIWrapContent, which fills each row slot by slot in a coroutine. Buy opens
 * a quantity panel, Yes checks limits and balances and sends the purchase, and the two Return
 * methods rebuild the list after the server replies.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;

public class HRSceneShopLegionWndComponent : MonoBehaviour
{
	private bool TestBol = false;
	/// <summary>
	/// ID of the Shopitem chosen by the last Buy click. Yes searches mListShopData for an entry
	/// with this ID to get the ShopItemID it sends, so the list must still contain that entry when
	/// Yes is pressed.
	/// </summary>
	public int mMainBuyId;
	/// <summary>
	/// Paged list control, fetched from mGameObjectItems only in InitPropsList. The two Return
	/// methods use it directly, so they must not run before InitPropsList has run once.
	/// </summary>
	private PUIWrapContent wrap;
	/// <summary>
	/// Holds the PUIWrapContent; its parent's UIScrollView is switched on or off by InitPropsList
	/// according to the page count.
	/// </summary>
	public GameObject mGameObjectItems;
	
	/// <summary>
	/// Every known shop type in NoDataRephe hides this button; when it is clicked, this window
	/// closes and PlayerRecyclingWnd opens.
	/// </summary>
	public GameObject BtnGotoShop;
	/// <summary>
	/// Shown by addvo only when all four quantity buttons have their colliders disabled, meaning
	/// the quantity can move neither up nor down.
	/// </summary>
	public UISprite BlackBangd;
	
	public UISprite mLabelTips;
	public UISprite mLabelTips1;
	public UILabel mLabelShowText;
	/// <summary>
	/// Shows either the countdown to the timed refresh (shop type 2) or the fixed ShopUI00000018
	/// text for the other shops.
	/// </summary>
	public UILabel mLabelRefresh;
	/// <summary>
	/// Holds the refresh cost "Label" and "gold" sprite. Its parent also holds the RefreshAn and
	/// RefreshAn1 indicators. InitItemData hides it while the current shop cannot be bought.
	/// </summary>
	public GameObject mRefresh;
	
	/// <summary>
	/// Balance of the currency used by the current shop type, chosen by RefreshGolds; mShowSilver
	/// always holds the silver balance.
	/// </summary>
	public int mShowGold = 0;
	public int mShowSilver = 0;
	
	public UISprite mSpriteShowGold;
	public UISprite mSpriteShowSilver;
	
	public UILabel mLabelShowGold;
	public UILabel mLabelShowSilver;

	/// <summary>
	/// Holder for the item icon in the buy panel; a child named BtnIcon is reused on later Buy
	/// clicks instead of being created again.
	/// </summary>
	public UISprite mBuyPic1;
	public UISprite mBuyPic2;
	
	/// <summary>
	/// mBuyText1 to mBuyText6 and mBuyText99 are the buy panel's labels: name, owned count,
	/// description, heading, total cost (5), remaining buy count (6) and chosen quantity (99).
	/// </summary>
	public UILabel mBuyText1;
	public UILabel mBuyText2;
	public UILabel mBuyText3;
	public UILabel mBuyText4;
	public UILabel mBuyText5;
	public UILabel mBuyText6;
	public UILabel mBuyText99;
	
	public UISprite BuyPic1;
	/// <summary>
	/// Quantity purchase panel. InitPropsList hides and recentres it, Buy shows it, and Yes and No
	/// hide it again.
	/// </summary>
	public GameObject mPanelBuy;
	
	/// <summary>
	/// Items of the current shop, replaced as a whole by MoniTest. The index text written into each
	/// slot's UILabel is a position in this list, so the list must not change between drawing a
	/// slot and clicking it.
	/// </summary>
	private List<Shopitem> mListShopData = new List<Shopitem>();
	/// <summary>
	/// Item table keyed by item ID; supplies the icon, name, type and description for each
	/// ShopItemID.
	/// </summary>
	private Dictionary<int,Item> mShopXml = new Dictionary<int,Item>();
	
	private PlayerBaseInfo info;
	/// <summary>
	/// Seconds left until the timed refresh of shop type 2. It starts at -1, is loaded from
	/// MallProxy.mShopRefTime in EndInitData and is counted down by Update.
	/// </summary>
	public float mLogictime = -1;
	/// <summary>
	/// Parsed once when the component is constructed from the Value of role base entry 105.
	/// int.Parse throws if that text is not an integer. It is compared with the refresh count
	/// already used.
	/// </summary>
	private int mMaxValue = int.Parse(DBStore.instance.getRoleBase(105).Value);
	
	/// <summary>
	/// Item count of the current list; InitItemDataMain1 hides every slot whose item index reaches
	/// it.
	/// </summary>
	public int num = 0;
	/// <summary>
	/// Slots per row, copied from wrap.EachPageNum; EachTypeSpacing is the horizontal distance
	/// between cloned slots.
	/// </summary>
	protected int EachTypeNum;
	protected int EachTypeSpacing;

	/// <summary>
	/// Looked up again in Start, EndInitData and RefreshGolds, so later code always reads the
	/// current player info.
	/// </summary>
	private PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
	
	/// <summary>
	/// Shop item picked by the last Buy click. Add, Add5, App, App5 and addvo all read it, so those
	/// buttons only work after a Buy click has set it.
	/// </summary>
	private Shopitem itd;
	/// <summary>
	/// Same item as itd; the currency checks in addvo and Yes read its CostValue[0] (currency ID)
	/// and CostValue[1] (unit price).
	/// </summary>
	private Shopitem gShopItemWhithClick = null;
	/// <summary>
	/// Icon object of the clicked slot. It is passed with objclickbol to SendShopingFrag as the
	/// anchor for any error popup.
	/// </summary>
	private GameObject objclick = null;
	/// <summary>
	/// RIGHT when the clicked slot is the template ("Item") or "Item0", LEFT for every other slot
	/// in the row.
	/// </summary>
	private ErrorCodeWnd.POSANCHOR objclickbol = ErrorCodeWnd.POSANCHOR.RIGHT;

	//	购买道具的消耗数量 
	private int ChooseUseNum = 1;
	/// <summary>
	/// Gates the Debug.Log calls; Start sets it false whatever the inspector holds.
	/// </summary>
	public bool DebugSign = true;
	public GameObject BtnSign;

	/// <summary>
	/// While true, InitItemDataMain1 yields between steps so rows fill over several frames. Start
	/// sets it true and the first Buy click sets it false, after which slots fill without pauses.
	/// </summary>
	private bool Refreshbol = true;

	/// <summary>
	/// Reloads mListShopData for the current mTypeSign and the full item table. It must run after
	/// mTypeSign changes and before any page count is computed.
	/// </summary>
	void MoniTest()
	{
		mListShopData = MallProxy.GetListShopDatas(PlayerShopWnd.mTypeSign);
		mShopXml = DBStore.instance.ItemDic();
	}

	void Start()
	{
		// Every close path in this class pops this callback before closing the window, which keeps
		// the key-press callback stack matched with this registration.
		Game.Instance().PushKeyPressedCallBack(delegate(){
						DealClickUIButtonAndr();
				});
		proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		info = proxy.playerBaseInfo;
		Refreshbol = true;
		// Overrides the inspector value, so debug logging is off from here on.
		DebugSign = false;		
		NoDataRephe();
		// Passing true includes inactive children, so buttons inside panels that are hidden now
		// (such as the buy panel) also get the click handler.
		BoxCollider[] mColliders = base.gameObject.GetComponentsInChildren<BoxCollider>(true);
		foreach (BoxCollider mCollider in mColliders)
		{
			UIEventListener listener = UIEventListener.Get(mCollider.gameObject);
			listener.onClick = DealClickUIButton;
		}

		// Each tab whose shop has no held city with a defend award gets a black sprite; BtnSign1
		// to BtnSign5 check shop types 8 to 12 in that order.
		if(!SetShopLegionIsCanBuy(8))
		{
			PublicFunction.GetComponentByLocalPath<UISprite>(gameObject , "PanelBg/WindegetBg/BtnSign1/Sprite").color = new Color(0.0f ,0.0f ,0.0f);
		}
		if(!SetShopLegionIsCanBuy(9))
		{
			PublicFunction.GetComponentByLocalPath<UISprite>(gameObject , "PanelBg/WindegetBg/BtnSign2/Sprite").color = new Color(0.0f ,0.0f ,0.0f);
		}
		if(!SetShopLegionIsCanBuy(10))
		{
			PublicFunction.GetComponentByLocalPath<UISprite>(gameObject , "PanelBg/WindegetBg/BtnSign3/Sprite").color = new Color(0.0f ,0.0f ,0.0f);
		}		
		if(!SetShopLegionIsCanBuy(11))
		{
			PublicFunction.GetComponentByLocalPath<UISprite>(gameObject , "PanelBg/WindegetBg/BtnSign4/Sprite").color = new Color(0.0f ,0.0f ,0.0f);
		}
		if(!SetShopLegionIsCanBuy(12))
		{
			PublicFunction.GetComponentByLocalPath<UISprite>(gameObject , "PanelBg/WindegetBg/BtnSign5/Sprite").color = new Color(0.0f ,0.0f ,0.0f);
		}
		// Moves the BtnSign marker onto the current tab and colours its text brown (79, 57, 44 out
		// of 255) with the others white. For example, type 10 selects BtnSign3. Types outside 8 to
		// 12 leave the tabs as built in the scene.
		if(PlayerShopWnd.mTypeSign == 8)
		{
			BtnSign.transform.localPosition = PublicFunction.GetComponentByLocalPath<Transform>(gameObject , "PanelBg/WindegetBg/BtnSign1").localPosition;
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign1/Text" ).color = new Color(79.0f / 255.0f , 57.0f / 255.0f , 44.0f / 255.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign2/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign3/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign4/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign5/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
		}
		else if(PlayerShopWnd.mTypeSign == 9)
		{
			BtnSign.transform.localPosition = PublicFunction.GetComponentByLocalPath<Transform>(gameObject , "PanelBg/WindegetBg/BtnSign2").localPosition;
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign1/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign2/Text" ).color = new Color(79.0f / 255.0f , 57.0f / 255.0f , 44.0f / 255.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign3/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign4/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign5/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
		}
		else if(PlayerShopWnd.mTypeSign == 10)
		{
			BtnSign.transform.localPosition = PublicFunction.GetComponentByLocalPath<Transform>(gameObject , "PanelBg/WindegetBg/BtnSign3").localPosition;
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign1/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign2/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign3/Text" ).color = new Color(79.0f / 255.0f , 57.0f / 255.0f , 44.0f / 255.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign4/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign5/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
		}
		else if(PlayerShopWnd.mTypeSign == 11)
		{
			BtnSign.transform.localPosition = PublicFunction.GetComponentByLocalPath<Transform>(gameObject , "PanelBg/WindegetBg/BtnSign4").localPosition;
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign1/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign2/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign3/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign4/Text" ).color = new Color(79.0f / 255.0f , 57.0f / 255.0f , 44.0f / 255.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign5/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
		}
		else if(PlayerShopWnd.mTypeSign == 12)
		{
			BtnSign.transform.localPosition = PublicFunction.GetComponentByLocalPath<Transform>(gameObject , "PanelBg/WindegetBg/BtnSign5").localPosition;
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign1/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign2/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign3/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign4/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign5/Text" ).color = new Color(79.0f / 255.0f , 57.0f / 255.0f , 44.0f / 255.0f); 
		}	
	}

	/// <summary>
	/// Static, so it is shared by every instance. It turns true once the timed refresh request is
	/// sent, which stops Update from sending it again each frame; EndInitData clears it.
	/// </summary>
	public static bool SendSign = false;
	/// <summary>
	/// Sets the header sprites and the currency icon for the current shop type, then the refresh
	/// label, balances and side arrows. Types 8 to 12 use the same sprites and coin 12 as type 4.
	/// An unknown type only logs a warning and keeps the previous sprites.
	/// </summary>
	void NoDataRephe()
	{
		mLabelTips1.enabled = true;
		switch(PlayerShopWnd.mTypeSign)
		{
		case 1://元宝
			mLabelTips.spriteName = "SG_UI_BShop_YuanBao";	
			mLabelTips1.spriteName = "SG_UI_BShop_YuanBao";
			mSpriteShowGold.spriteName = DBStore.instance.getCoin(1).CoinIcon;
			BtnGotoShop.SetActive(false);
			mLabelRefresh.enabled = true;
			break;
		case 2://神秘
			mLabelTips.spriteName = "SG_UI_BShop_ShenMi";	
			mLabelTips1.spriteName = "SG_UI_BShop_ShenMi";
			mSpriteShowGold.spriteName = DBStore.instance.getCoin(8).CoinIcon;
			PublicFunction.GetComponentByLocalPath<UISprite>(mRefresh.gameObject, "gold").MakePixelPerfect();
			BtnGotoShop.SetActive(false);
			mLabelRefresh.enabled = true;
			break;
		case 3://声望
			mLabelTips.spriteName = "SG_UI_BShop_ShengWang";	
			mLabelTips1.spriteName = "SG_UI_BShop_ShengWang";
			mSpriteShowGold.spriteName = DBStore.instance.getCoin(6).CoinIcon;
			BtnGotoShop.SetActive(false);
			mLabelRefresh.enabled = true;
			break;
		case 4://功勋
			mLabelTips.spriteName = "SG_UI_BShop_GongXun";	
			mLabelTips1.spriteName = "SG_UI_BShop_GongXun";
			mSpriteShowGold.spriteName = DBStore.instance.getCoin(12).CoinIcon;
			BtnGotoShop.SetActive(false);
			mLabelRefresh.enabled = true;
			break;
		case 5://军功 
			mLabelTips.spriteName = "SG_UI_BShop_YueLi";	
			mLabelTips1.spriteName = "SG_UI_BShop_YueLi";
			mSpriteShowGold.spriteName = DBStore.instance.getCoin(5).CoinIcon;
			BtnGotoShop.SetActive(false);
			mLabelRefresh.enabled = true;
			break;
		case 6://军团
			mLabelTips.spriteName = "SG_UI_BShop_GuoGong";	
			mLabelTips1.spriteName = "SG_UI_BShop_GuoGong";
			mSpriteShowGold.spriteName = DBStore.instance.getCoin(11).CoinIcon;
			BtnGotoShop.SetActive(false);
			mLabelRefresh.enabled = true;
			break;
		case 8://陷阵
			mLabelTips.spriteName = "SG_UI_BShop_GongXun";	
			mLabelTips1.spriteName = "SG_UI_BShop_GongXun";
			mSpriteShowGold.spriteName = DBStore.instance.getCoin(12).CoinIcon;
			BtnGotoShop.SetActive(false);
			mLabelRefresh.enabled = true;
			break;
		case 9://守卫
			mLabelTips.spriteName = "SG_UI_BShop_GongXun";	
			mLabelTips1.spriteName = "SG_UI_BShop_GongXun";
			mSpriteShowGold.spriteName = DBStore.instance.getCoin(12).CoinIcon;
			BtnGotoShop.SetActive(false);
			mLabelRefresh.enabled = true;
			break;
		case 10://破城
			mLabelTips.spriteName = "SG_UI_BShop_GongXun";	
			mLabelTips1.spriteName = "SG_UI_BShop_GongXun";
			mSpriteShowGold.spriteName = DBStore.instance.getCoin(12).CoinIcon;
			BtnGotoShop.SetActive(false);
			mLabelRefresh.enabled = true;
			break;
		case 11://回城
			mLabelTips.spriteName = "SG_UI_BShop_GongXun";	
			mLabelTips1.spriteName = "SG_UI_BShop_GongXun";
			mSpriteShowGold.spriteName = DBStore.instance.getCoin(12).CoinIcon;
			BtnGotoShop.SetActive(false);
			mLabelRefresh.enabled = true;
			break;
		case 12://归顶
			mLabelTips.spriteName = "SG_UI_BShop_GongXun";	
			mLabelTips1.spriteName = "SG_UI_BShop_GongXun";
			mSpriteShowGold.spriteName = DBStore.instance.getCoin(12).CoinIcon;
			BtnGotoShop.SetActive(false);
			mLabelRefresh.enabled = true;
			break;
		default:
			Debug.LogWarning("Never happen!");
			break;
		}

		mLabelTips.MakePixelPerfect();
		mLabelTips1.MakePixelPerfect();
		mSpriteShowGold.MakePixelPerfect();
		// Coin icons named Icon_8 and Icon_10 are shrunk to 0.99 after MakePixelPerfect, and all
		// others are reset to 1, so reusing the sprite never keeps an earlier shrink. The same
		// rule is applied in InitItemData and in the buy panel.
		if(mSpriteShowGold.spriteName == "Icon_8" || mSpriteShowGold.spriteName == "Icon_10")
		{
			mSpriteShowGold.transform.localScale = new Vector3(0.99f , 0.99f , 1.0f);
		}
		else
		{
			mSpriteShowGold.transform.localScale = Vector3.one;
		}
		// Only shop type 2 shows a countdown. A negative mLogictime (still unknown) formats the
		// template with an empty string instead of a time.
		if (PlayerShopWnd.mTypeSign == 2)
		{
			if (mLogictime >= 0)
			{
				mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000006"), PublicFunction.TransTimeSecondIntToString((int)mLogictime));
			}
			else
			{
				mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000006"), (string.Empty));
			}
		}
		else
		{
			mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000018") );
		}

		// Must run before SetShopLeftRoRight, because RefreshGolds reloads info and
		// SetFunctionOpenEnumKeys reads info.level.
		RefreshGolds();
		SetShopLeftRoRight();
	}

	/// <summary>
	/// Counts down only for shop type 2 and only while the request has not been sent. For example,
	/// with 0.01 s left and a 0.02 s frame, mLogictime becomes -0.01, which the int cast shows as
	/// 0. On the next frame the else branch sends SendShopRefreshFrag(1) once.
	/// </summary>
	void Update()
	{
		if(!SendSign && PlayerShopWnd.mTypeSign == 2)
		{
			if (mLogictime >= 0)
			{
				mLogictime -= Time.deltaTime;
				mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000006"), PublicFunction.TransTimeSecondIntToString((int)mLogictime));
			}
			else if(mLogictime < 0)
			{
				SendSign = true;
				MallProxy.SendShopRefreshFrag(1);
				if(DebugSign)
				{
					Debug.Log("时间到，发送定时刷新消息");
				}
			}

		}
	}

	/// <summary>
	/// Entry point once shop data is ready. Steps: reload the player, redraw the header, take the
	/// refresh time, reload the list, clear SendSign, rebuild the pages, then hide the refresh
	/// indicator. mLogictime is set after NoDataRephe, so that method's label uses the old value
	/// until Update rewrites it for type 2.
	/// </summary>
	public void EndInitData()
	{
		proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		info = proxy.playerBaseInfo;
		if(DebugSign)
		{
			Debug.Log("初始化完成");
		}
		NoDataRephe();
		mLogictime = MallProxy.mShopRefTime;


		MoniTest();

		SendSign = false;

		InitPropsList(false);

		PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(false);
	}

	//	购买道具返回的操作
	public void ReturnOnClickBuyBack()
	{
		MoniTest();
		wrap.RefreshList();
		RefreshGolds();
	}

	//	刷新道具返回的操作
	public void ReturnOnClickRefreshBack()
	{
		PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(false);

		if(DebugSign)
		{
			Debug.LogWarning("刷新成功");
		}
		wrap.first = 0;
				
		MoniTest();
		
		num = mListShopData.Count;
		// Page count is the ceiling of num / 4. For example, 10 items gives 10 % 4 = 2, so (10 +
		// 2) / 4 = 3 pages, while 8 items gives exactly 2.
		if(num % 4 == 0)
		{
			wrap.maxNum = num / 4;
		}
		else
		{
			wrap.maxNum = ( num + (4 - (num % 4))) / 4;
		}		
		wrap.Reset(false);

		UILabel mLabelNum = PublicFunction.GetComponentByLocalPath<UILabel>(mRefresh.gameObject, "Label");
		UISprite mSpriteNum = PublicFunction.GetComponentByLocalPath<UISprite>(mRefresh.gameObject, "gold");

		MallProxy proxys = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;

		if (PlayerShopWnd.mTypeSign == 2)
		{
			mRefresh.SetActive(true);
			if (proxys != null)
			{
				int hjnum = 0;
				// The refresh count is capped at 14 before it is looked up, and the cost is read
				// at count + 1. For example, 20 refreshes already used gives key 15. When no cost
				// row exists, or the cost is 0, the TelmeLio1015063 text is shown without the gold
				// sprite.
				int reftimenum = proxys.mHaveReftimeNum;
				
				if (reftimenum >= 14)
				{
					reftimenum = 14;
				}
				
				if (DBStore.instance.MysticshopRefreshCostDic().ContainsKey(reftimenum + 1))
				{
					hjnum = DBStore.instance.MysticshopRefreshCostDic()[reftimenum + 1].Cost;
				}
				
				if (hjnum > 0)
				{
					mLabelNum.text = string.Format(Game.GetLanguageByKey("ShopUI00000012"), hjnum);
					mSpriteNum.enabled = true;
				}
				else
				{
					mLabelNum.text = string.Format(Game.GetLanguageByKey("TelmeLio1015063"));
					mSpriteNum.enabled = false;
				}
			}
		}
		else if(PlayerShopWnd.mTypeSign == 3 || PlayerShopWnd.mTypeSign == 4 || PlayerShopWnd.mTypeSign == 5|| PlayerShopWnd.mTypeSign == 6|| PlayerShopWnd.mTypeSign == 8|| PlayerShopWnd.mTypeSign == 9|| PlayerShopWnd.mTypeSign == 10|| PlayerShopWnd.mTypeSign == 11|| PlayerShopWnd.mTypeSign == 12)
		{
			int hjnum = 0;
			// Finds the ShopReset row for this shop whose ResetTime is the next reset number and
			// records its cost CostType[1] through SetDiamondUse. Types 8 to 12 share the
			// ARMY_SHOP_RESET category with type 4. hjnum keeps the cost of the last matching row.
			foreach (ShopReset sr in DBStore.instance.ShopResetDic().Values)
			{
				if (sr.ShopID == PlayerShopWnd.mTypeSign && sr.ResetTime == proxys.mHaveReftimeNum + 1)
				{
					PlayerProxy tmpPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
					if (PlayerShopWnd.mTypeSign == 3)
					{
						tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.HONOUR_SHOP_RESET, 1, sr.CostType[1]);
					}
					else if (PlayerShopWnd.mTypeSign == 4 || PlayerShopWnd.mTypeSign == 8 || PlayerShopWnd.mTypeSign == 9 || PlayerShopWnd.mTypeSign == 10 || PlayerShopWnd.mTypeSign == 11 || PlayerShopWnd.mTypeSign == 12)
					{
						tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.ARMY_SHOP_RESET, 1, sr.CostType[1]);
					}
					else if (PlayerShopWnd.mTypeSign == 5)
					{
						tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.EXPLOIT_SHOP_RESET, 1, sr.CostType[1]);
					}
					else if (PlayerShopWnd.mTypeSign == 6)
					{
						tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.NC_SHOP_RESET, 1, sr.CostType[1]);
					}
					hjnum = sr.CostType[1];
				}
			}
			GameObject refGo = PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn").gameObject;
			if (proxys.mHaveReftimeNum >= mMaxValue)
			{
				refGo.SetActive(false);
			}
			else
			{
				refGo.SetActive(false);
			}
			Debug.LogWarning("1 = " + proxys.mHaveReftimeNum + "//2 = " + mMaxValue);
			mLabelNum.text = string.Format(Game.GetLanguageByKey("TelmeLio1015042") );
			mSpriteNum.enabled = false;
		}
	}

	/// <summary>
	/// Reads the balance for the current shop's currency into mShowGold and always reads silver.
	/// For an unknown type mShowGold keeps its previous value and a warning is logged. The labels
	/// get a [b] prefix, which NGUI renders as bold.
	/// </summary>
	public void RefreshGolds()
	{
		proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		info = proxy.playerBaseInfo;
		switch(PlayerShopWnd.mTypeSign)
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
		case 8:
			mShowGold = info.gong;
			break;
		case 9:
			mShowGold = info.gong;
			break;
		case 10:
			mShowGold = info.gong;
			break;
		case 11:
			mShowGold = info.gong;
			break;
		case 12:
			mShowGold = info.gong;
			break;
		default:
			Debug.LogWarning("Sign Error!");
			break;
		}
		
		mShowSilver = info.silver;
		
		mLabelShowGold.text = string.Format("[b]{0}", mShowGold);
		mLabelShowSilver.text = string.Format("[b]{0}", mShowSilver);
	}
	
	/// <summary>
	/// Sets the shared shop type first, so that NoDataRephe and any later MoniTest see the new
	/// shop, then requests its items. mListShopData and the pages are not touched here; they still
	/// show the previous shop until EndInitData runs.
	/// </summary>
	public void InitDataShopItems(int type)
	{
		PlayerShopWnd.mTypeSign = type;
		NoDataRephe();

		MallProxy.SendShopDatasItemsByWnd();
	}

	/// <summary>
	/// Hides both side arrows, then tests five other shop ids in a fixed order per type; any shop
	/// whose unlock level the player has reached shows both arrows again. Types 8 to 12 match no
	/// branch, so their arrows stay hidden.
	/// </summary>
	private void SetShopLeftRoRight()
	{
		GameObject mBtnSignLeft = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/BtnSign1").gameObject;
		mBtnSignLeft.SetActive(false);
		GameObject mBtnSignRight = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/BtnSign2").gameObject;
		mBtnSignRight.SetActive(false);

		if( PlayerShopWnd.mTypeSign == 6 )
		{
			SetFunctionOpenEnumKeys( 2 );
			SetFunctionOpenEnumKeys( 1 );
			SetFunctionOpenEnumKeys( 3 );
			SetFunctionOpenEnumKeys( 5 );
			SetFunctionOpenEnumKeys( 4 );
		}
		else if( PlayerShopWnd.mTypeSign == 4 )
		{
			SetFunctionOpenEnumKeys( 6 );
			SetFunctionOpenEnumKeys( 2 );
			SetFunctionOpenEnumKeys( 1 );
			SetFunctionOpenEnumKeys( 3 );
			SetFunctionOpenEnumKeys( 5 );
		}
		else if( PlayerShopWnd.mTypeSign == 5 )
		{
			SetFunctionOpenEnumKeys( 6 );
			SetFunctionOpenEnumKeys( 4 );
			SetFunctionOpenEnumKeys( 2 );
			SetFunctionOpenEnumKeys( 1 );
			SetFunctionOpenEnumKeys( 3 );		
		}
		else if( PlayerShopWnd.mTypeSign == 3 )
		{
			SetFunctionOpenEnumKeys( 6 );
			SetFunctionOpenEnumKeys( 4 );
			SetFunctionOpenEnumKeys( 5 );
			SetFunctionOpenEnumKeys( 2 );
			SetFunctionOpenEnumKeys( 1 );

		}
		else if( PlayerShopWnd.mTypeSign == 1 )
		{
			SetFunctionOpenEnumKeys( 6 );
			SetFunctionOpenEnumKeys( 4 );
			SetFunctionOpenEnumKeys( 5 );
			SetFunctionOpenEnumKeys( 3 );
			SetFunctionOpenEnumKeys( 2 );
		}
		else if( PlayerShopWnd.mTypeSign == 2 )
		{
			SetFunctionOpenEnumKeys( 6 );
			SetFunctionOpenEnumKeys( 4 );
			SetFunctionOpenEnumKeys( 5 );
			SetFunctionOpenEnumKeys( 3 );
			SetFunctionOpenEnumKeys( 1 );
		}
	}

	/// <summary>
	/// Maps id 1 to 6 to a FunctionOpen key (anything else uses DEFAULT) and compares the player
	/// level with that key's OpenLevel. It only ever shows the arrows; hiding them is left to
	/// SetShopLeftRoRight.
	/// </summary>
	private void SetFunctionOpenEnumKeys(int id)
	{
		FunctionOpen.EnumKeys mFuncOpenEnumKeys;
		if( id == 1 )
		{
			mFuncOpenEnumKeys = FunctionOpen.EnumKeys.SHENMISHANGDIAN;
		}
		else if( id == 2 )
		{
			mFuncOpenEnumKeys = FunctionOpen.EnumKeys.YUANBAOSHANGDIAN;
		}
		else if( id == 3 )
		{
			mFuncOpenEnumKeys = FunctionOpen.EnumKeys.SHENGWANGSHANGDIAN;
		}
		else if( id == 4 )
		{
			mFuncOpenEnumKeys = FunctionOpen.EnumKeys.HANTIE;
		}
		else if( id == 5 )
		{
			mFuncOpenEnumKeys = FunctionOpen.EnumKeys.YUELISHANGDIAN;
		}
		else if( id == 6 )
		{
			mFuncOpenEnumKeys = FunctionOpen.EnumKeys.NATIONCONTRIBUTESHANGDIAN;
		}
		else
		{
			mFuncOpenEnumKeys = FunctionOpen.EnumKeys.DEFAULT;
		}
		
		if( info.level >= DBStore.instance.getFunctionOpen( (int)mFuncOpenEnumKeys).OpenLevel )
		{
			GameObject mBtnSignLeft = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/BtnSign1").gameObject;
			mBtnSignLeft.SetActive(true);
			GameObject mBtnSignRight = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/BtnSign2").gameObject;
			mBtnSignRight.SetActive(true);
		}
	}

	private void SetShopLeft()
	{
		if( PlayerShopWnd.mTypeSign == 6 )
		{
			if( SetEnumKeys( 2 ) )
			{
				return;
			}
			else if( SetEnumKeys( 1 ) )
			{
				return;
			}
			else if( SetEnumKeys( 3 ) )
			{
				return;
			}
			else if( SetEnumKeys( 5 ) )
			{
				return;
			}
			else if( SetEnumKeys( 4 ) )
			{
				return;
			}
		}
		else if( PlayerShopWnd.mTypeSign == 4 )
		{
			if( SetEnumKeys( 6 ) )
			{
				return;
			}
			else if( SetEnumKeys( 2 ) )
			{
				return;
			}
			else if( SetEnumKeys( 1 ) )
			{
				return;
			}
			else if( SetEnumKeys( 3 ) )
			{
				return;
			}
			else if( SetEnumKeys( 5 ) )
			{
				return;
			}
		}
		else if( PlayerShopWnd.mTypeSign == 5 )
		{
			if( SetEnumKeys( 4 ) )
			{
				return;
			}
			else if( SetEnumKeys( 6 ) )
			{
				return;
			}
			else if( SetEnumKeys( 2 ) )
			{
				return;
			}
			else if( SetEnumKeys( 1 ) )
			{
				return;
			}
			else if( SetEnumKeys( 3 ) )
			{
				return;
			}
		}
		else if( PlayerShopWnd.mTypeSign == 3 )
		{
			if( SetEnumKeys( 5 ) )
			{
				return;
			}
			else if( SetEnumKeys( 4 ) )
			{
				return;
			}
			else if( SetEnumKeys( 6 ) )
			{
				return;
			}
			else if( SetEnumKeys( 2 ) )
			{
				return;
			}
			else if( SetEnumKeys( 1 ) )
			{
				return;
			}
		}
		else if( PlayerShopWnd.mTypeSign == 1 )
		{
			if( SetEnumKeys( 3 ) )
			{
				return;
			}
			else if( SetEnumKeys( 5 ) )
			{
				return;
			}
			else if( SetEnumKeys( 4 ) )
			{
				return;
			}
			else if( SetEnumKeys( 6 ) )
			{
				return;
			}
			else if( SetEnumKeys( 2 ) )
			{
				return;
			}
		}
		else if( PlayerShopWnd.mTypeSign == 2 )
		{
			if (SetEnumKeys(1))
			{
				return;
			}
			else if (SetEnumKeys(3))
			{
				return;
			}
			else if (SetEnumKeys(5))
			{
				return;
			}
			else if (SetEnumKeys(4))
			{
				return;
			}
			else if (SetEnumKeys(6))
			{
				return;
			}
		}
	}

	private void SetShopRight()
	{
		if( PlayerShopWnd.mTypeSign == 6 )
		{
			if( SetEnumKeys( 4 ) )
			{
				return;
			}
			else if( SetEnumKeys( 5 ) )
			{
				return;
			}
			else if( SetEnumKeys( 3 ) )
			{
				return;
			}
			else if( SetEnumKeys( 1 ) )
			{
				return;
			}
			else if( SetEnumKeys( 2 ) )
			{
				return;
			}
		}
		else if( PlayerShopWnd.mTypeSign == 4 )
		{
			if( SetEnumKeys( 5 ) )
			{
				return;
			}
			else if( SetEnumKeys( 3 ) )
			{
				return;
			}
			else if( SetEnumKeys( 1 ) )
			{
				return;
			}
			else if( SetEnumKeys( 2 ) )
			{
				return;
			}
			else if( SetEnumKeys( 6 ) )
			{
				return;
			}
		}
		else if( PlayerShopWnd.mTypeSign == 5 )
		{
			if( SetEnumKeys( 3 ) )
			{
				return;
			}
			else if( SetEnumKeys( 1 ) )
			{
				return;
			}
			else if( SetEnumKeys( 2 ) )
			{
				return;
			}
			else if( SetEnumKeys( 6 ) )
			{
				return;
			}
			else if( SetEnumKeys( 4 ) )
			{
				return;
			}	
		}
		else if( PlayerShopWnd.mTypeSign == 3 )
		{
			if( SetEnumKeys( 1 ) )
			{
				return;
			}
			else if( SetEnumKeys( 2 ) )
			{
				return;
			}
			else if( SetEnumKeys( 6 ) )
			{
				return;
			}
			else if( SetEnumKeys( 4 ) )
			{
				return;
			}
			else if( SetEnumKeys( 5 ) )
			{
				return;
			}	
		}
		else if( PlayerShopWnd.mTypeSign == 1 )
		{
			if( SetEnumKeys( 2 ) )
			{
				return;
			}
			else if( SetEnumKeys( 6 ) )
			{
				return;
			}
			else if( SetEnumKeys( 4 ) )
			{
				return;
			}
			else if( SetEnumKeys( 5 ) )
			{
				return;
			}
			else if( SetEnumKeys( 3 ) )
			{
				return;
			}
		}
		else if( PlayerShopWnd.mTypeSign == 2 )
		{
			if( SetEnumKeys( 6 ) )
			{
				return;
			}
			else if( SetEnumKeys( 4 ) )
			{
				return;
			}
			else if( SetEnumKeys( 5 ) )
			{
				return;
			}
			else if( SetEnumKeys( 3 ) )
			{
				return;
			}
			else if( SetEnumKeys( 1 ) )
			{
				return;
			}
		}
	}

	private bool SetEnumKeys(int id)
	{
		FunctionOpen.EnumKeys mFuncOpenEnumKeys;
		if( id == 1 )
		{
			mFuncOpenEnumKeys = FunctionOpen.EnumKeys.SHENMISHANGDIAN;
		}
		else if( id == 2 )
		{
			mFuncOpenEnumKeys = FunctionOpen.EnumKeys.YUANBAOSHANGDIAN;
		}
		else if( id == 3 )
		{
			mFuncOpenEnumKeys = FunctionOpen.EnumKeys.SHENGWANGSHANGDIAN;
		}
		else if( id == 4 )
		{
			mFuncOpenEnumKeys = FunctionOpen.EnumKeys.HANTIE;
		}
		else if( id == 5 )
		{
			mFuncOpenEnumKeys = FunctionOpen.EnumKeys.YUELISHANGDIAN;
		}
		else if( id == 6 )
		{
			mFuncOpenEnumKeys = FunctionOpen.EnumKeys.NATIONCONTRIBUTESHANGDIAN;
		}
		else
		{
			mFuncOpenEnumKeys = FunctionOpen.EnumKeys.DEFAULT;
		}
		FunctionOpen tmpFuncOpen = DBStore.instance.getFunctionOpen( (int)mFuncOpenEnumKeys);
		if(info.level >=tmpFuncOpen.OpenLevel)
		{
			InitDataShopItems(id);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Updates the refresh cost display, wires clicks, resets the buy panel and recomputes the page
	/// count. The parameter is passed through to wrap.Reset.
	/// </summary>
	private void InitPropsList(bool bol)
	{
		UILabel mLabelNum = PublicFunction.GetComponentByLocalPath<UILabel>(mRefresh.gameObject, "Label");
		UISprite mSpriteNum = PublicFunction.GetComponentByLocalPath<UISprite>(mRefresh.gameObject, "gold");
		
		MallProxy proxys = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
		if (PlayerShopWnd.mTypeSign == 2)
		{
			// Same capped-cost rule as ReturnOnClickRefreshBack: the count is capped at 14 and the
			// cost is read from the mystic cost table at count + 1.
			mRefresh.SetActive(true);
			int hjnum = 0;
			int reftimenum = proxys.mHaveReftimeNum;
			if (reftimenum >= 14)
			{
				reftimenum = 14;
			}
			if (DBStore.instance.MysticshopRefreshCostDic().ContainsKey(reftimenum + 1))
			{
				hjnum = DBStore.instance.MysticshopRefreshCostDic()[reftimenum + 1].Cost;
			}
			if (hjnum > 0)
			{
				mLabelNum.text = string.Format(Game.GetLanguageByKey("ShopUI00000012"), hjnum);
				mSpriteNum.enabled = true;
			}
			else
			{
				mLabelNum.text = string.Format(Game.GetLanguageByKey("TelmeLio1015063"));
				mSpriteNum.enabled = false;
			}
		}
		else if(PlayerShopWnd.mTypeSign == 3 || PlayerShopWnd.mTypeSign == 4 || PlayerShopWnd.mTypeSign == 5|| PlayerShopWnd.mTypeSign == 6|| PlayerShopWnd.mTypeSign == 8|| PlayerShopWnd.mTypeSign == 9|| PlayerShopWnd.mTypeSign == 10|| PlayerShopWnd.mTypeSign == 11|| PlayerShopWnd.mTypeSign == 12)
		{
			// The ShopReset cost of the next reset is recorded through SetDiamondUse under the
			// category for this shop type, as in ReturnOnClickRefreshBack.
			int hjnum = 0;
			foreach (ShopReset sr in DBStore.instance.ShopResetDic().Values)
			{
				if (sr.ShopID == PlayerShopWnd.mTypeSign && sr.ResetTime == proxys.mHaveReftimeNum + 1)
				{
					PlayerProxy tmpPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
					if (PlayerShopWnd.mTypeSign == 3)
					{
						tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.HONOUR_SHOP_RESET, 1, sr.CostType[1]);
					}
					else if (PlayerShopWnd.mTypeSign == 4 || PlayerShopWnd.mTypeSign == 8 || PlayerShopWnd.mTypeSign == 9 || PlayerShopWnd.mTypeSign == 10 || PlayerShopWnd.mTypeSign == 11 || PlayerShopWnd.mTypeSign == 12)
					{
						tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.ARMY_SHOP_RESET, 1, sr.CostType[1]);
					}
					else if (PlayerShopWnd.mTypeSign == 5)
					{
						tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.EXPLOIT_SHOP_RESET, 1, sr.CostType[1]);
					}
					else if (PlayerShopWnd.mTypeSign == 6)
					{
						tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.NC_SHOP_RESET, 1, sr.CostType[1]);
					}
					hjnum = sr.CostType[1];
				}
			}
			GameObject refGo = PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn").gameObject;
			if (proxys.mHaveReftimeNum >= mMaxValue)
			{
				refGo.SetActive(false);
			}
			else
			{
				refGo.SetActive(false);
			}
			
			// The other shops show the fixed refresh text and hide the cost sprite, because their
			// cost appears in the confirmation dialog instead.
			mLabelRefresh.enabled = true;
			mLabelRefresh.text = string.Format(Game.GetLanguageByKey("ShopUI00000018") );
			mLabelNum.text = string.Format(Game.GetLanguageByKey("TelmeLio1015042") );
			mSpriteNum.enabled = false;
		}

		// Without the true argument only active colliders are found; inactive ones were already
		// wired in Start, and clones made later are wired in InitItemDataMain1.
		BoxCollider[] mColliders = base.gameObject.GetComponentsInChildren<BoxCollider>();
		foreach (BoxCollider mCollider in mColliders)
		{
			UIEventListener listener = UIEventListener.Get(mCollider.gameObject);
			listener.onClick = DealClickUIButton;
		}

		// Any purchase panel left open from the previous list is closed, since itd may point to an
		// item that is no longer listed.
		mPanelBuy.SetActive(false);
		mPanelBuy.transform.localPosition = Vector3.zero;

		wrap = mGameObjectItems.GetComponent<PUIWrapContent>();
		
		num = mListShopData.Count;
		
		EachTypeNum = wrap.EachPageNum;
		EachTypeSpacing = wrap.EachPageSpacing;
		
		// Ceiling of num / EachTypeNum. For example, with 3 slots per row and 7 items: 7 % 3 = 1,
		// so (7 + 2) / 3 = 3 rows. With 0 items maxNum is 0, which later shows the empty-shop
		// text.
		if (num % EachTypeNum == 0)
		{
			wrap.maxNum = num / EachTypeNum;
		}
		else
		{
			wrap.maxNum = (num + (EachTypeNum - (num % EachTypeNum))) / EachTypeNum;
		}

		if (num <= EachTypeNum && num > 0)
		{
			wrap.maxNum = 1;
		}

		wrap.first = 0;
		// The callbacks must be set before Reset, since Reset draws the rows through
		// InitItemDataMain.
		wrap.updateItemCallback = InitItemDataMain;
		wrap.clickCallback = DealClickUIButton;

		wrap.Reset(bol);
		
		// With two rows or fewer the scroll view is disabled.
		if (wrap.maxNum <= 2)
		{
			mGameObjectItems.transform.parent.GetComponent<UIScrollView>().enabled = false;
		}
		else
		{
			mGameObjectItems.transform.parent.GetComponent<UIScrollView>().enabled = true;
		}

		// mLabelShowText is visible only when there are no rows, that is, when the shop list is
		// empty.
		if(wrap.maxNum > 0)
		{			
			mLabelShowText.enabled = false;
		}
		else
		{			
			mLabelShowText.enabled = true;
		}
	}

	/// <summary>
	/// Row callback from the wrap; index is a row number, not an item index. The work runs as a
	/// coroutine so that it can pause between slots when Refreshbol is set.
	/// </summary>
	private void InitItemDataMain(GameObject item, int index)
	{
		StartCoroutine(InitItemDataMain1( item,  index));
	}

	/// <summary>
	/// Fills one row. The child named "Item" is the template for the first slot; its siblings
	/// "Item0", "Item1" and so on are the following slots. Existing siblings are hidden and
	/// collected, and missing ones are cloned from the template. Then the template shows item index
	/// * EachTypeNum and sibling i shows the item after that plus i.
	/// </summary>
	private IEnumerator InitItemDataMain1( GameObject item, int index )
	{
		List<bool> intlist = new List<bool>();
		GameObject items = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject,"Item").gameObject;
		List<GameObject> objlist = new List<GameObject>();
		for (int i = 0; i < EachTypeNum - 1; i++ )
		{
			intlist.Add(false); 
		}
		Transform tran = items.transform.parent;
		for (int i = 0; i < tran.childCount; i++ )
		{
			GameObject obj = tran.GetChild(i).gameObject;
			for (int ci = 0; ci < EachTypeNum; ci++ )
			{
				if (obj.name == ("Item" + ci))
				{
					obj.SetActive(false);
					intlist[ci] = true;
					objlist.Add(obj);
				}
			}
		}

		// Waits one frame so that filling many rows is spread over several frames.
		if(Refreshbol)
		{
			yield return 1;
		}
		

		for (int i = 0; i < intlist.Count; i++ )
		{
			if (!intlist[i])
			{
				
				// Each missing slot is a copy of the template placed (i + 1) * EachTypeSpacing to
				// its right. It gets its own click handlers, because a copy made after Start was
				// never wired.
				GameObject clone = (GameObject)Object.Instantiate(items);
				clone.transform.parent = items.transform.parent;
				clone.transform.localPosition = new Vector3(items.transform.localPosition.x + (i + 1) * EachTypeSpacing, items.transform.localPosition.y, items.transform.localPosition.z);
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

		// Converts the row number to the index of the row's first item. For example, with 4 slots
		// per row, row 2 starts at item 8.
		index *= EachTypeNum;
		
		InitItemData(items, index);
		
		items.SetActive(false);

		if(Refreshbol)
		{
			yield return 1;
		}
		
		items.SetActive(true);

		// Sibling i shows item index + i + 1. Continuing the example with num = 10: Item0 shows
		// item 9, while Item1 (10 >= 10) and Item2 stay hidden.
		for (int i = 0; i < objlist.Count; i++)
		{
			if (index + i + 1 >= num)
			{
				objlist[i].SetActive(false);//隐藏
			}
			else
			{
				
				objlist[i].SetActive(false);

				if(Refreshbol)
				{
					yield return 1;
				}
				
				objlist[i].SetActive(true);
				InitItemData(objlist[i],index + i + 1);
			}
		}

		yield return 0.001f;
	}

	/// <summary>
	/// Writes the item index into the slot's UILabel first. The Buy handler parses that text back
	/// to find the item in mListShopData, so the label is the only link between a slot and its
	/// data. An index past the list end leaves the slot with just the number.
	/// </summary>
	private void InitItemData(GameObject item, int index)
	{
		item.GetComponent<UILabel>().text = index.ToString();
		if (index >= mListShopData.Count)
		{
			return;
		}

		Shopitem tmpShopItem = mListShopData[index];
		
		UILabel mLabelName = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Icon/Label");
		UILabel mLabelBuyNum = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text/Text");
		UILabel mLabelShowGold = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Gold/Gold");
		UILabel mLabelShowGold2 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Gold/Text");
		UISprite mSpriteShowGold = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Gold/Pic");
		UISprite mSpriteItemIcon = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon");
		UISprite mSpriteIsTop = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "HasNone");
		UILabel mLabelifVip = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "VIP");

		bool IsInit = false;
		GameObject mItemIcon = null;
		Transform tran = mSpriteItemIcon.transform;
		// Reuses the slot's existing BtnIcon child when there is one, so redrawing a slot does not
		// create a second icon; otherwise GetIconByKey creates one.
		for (int i = 0; i < tran.childCount; i++)
		{
			GameObject tmpIcon = tran.GetChild(i).gameObject;
			if (tmpIcon.name == "BtnIcon")
			{
				mItemIcon = Game.GetResourceManager().GetIconByKey(tmpIcon, tmpShopItem.ShopItemID,
					IconType.GemIcon, 8, IconSize.Fine);
				IsInit = true;
			}
		}
		if (!IsInit)
		{
			mItemIcon = Game.GetResourceManager().GetIconByKey(mItemIcon, tmpShopItem.ShopItemID,
				IconType.GemIcon, 8, IconSize.Fine);
		}
		mItemIcon.transform.parent = mSpriteItemIcon.transform;
		mItemIcon.transform.localPosition = Vector3.zero;
		mItemIcon.transform.localScale = Vector3.one;
		mItemIcon.name = "BtnIcon";


		mItemIcon.transform.localScale = new Vector3(0.8f , 0.8f , 1.0f);
		// The icon's own collider is disabled, so the icon takes no clicks itself even though a
		// click handler is still attached to it.
		mItemIcon.GetComponent<BoxCollider>().enabled = false;
		mSpriteItemIcon.enabled = false;
		UIEventListener listener = UIEventListener.Get(mItemIcon);
		listener.onClick = DealClickUIButton;

		// The atlas is switched only when the item is in the table and its icon atlas is found;
		// otherwise the current atlas is kept and the item ID is logged.
		if (mShopXml.ContainsKey(tmpShopItem.ShopItemID))
		{
			if (Game.GetResourceManager().GetIconAtlasByKey(mShopXml[tmpShopItem.ShopItemID].ItemIcon) != null)
			{
				mSpriteItemIcon.atlas = Game.GetResourceManager().GetIconAtlasByKey(mShopXml[tmpShopItem.ShopItemID].ItemIcon);
			}
		}
		else
		{
			Debug.LogWarning(tmpShopItem.ShopItemID);
		}
		mSpriteItemIcon.spriteName = mShopXml[tmpShopItem.ShopItemID].ItemIcon;

		switch (tmpShopItem.CostValue[0])
		{
		case 1:
			mSpriteShowGold.spriteName = "SG_UI_AIngame_gold";
			break;
		case 2:
			mSpriteShowGold.spriteName = "SG_UI_AIngame_silver";
			break;
		case 5:
			mSpriteShowGold.spriteName = "SG_UI_BTrial_exploit";
			break;
		case 6:
			mSpriteShowGold.spriteName = "SG_UI_BPvp_reputation";
			break;
		case 8:
			mSpriteShowGold.spriteName = "JiangHun_Icon";
			break;
		case 11:
			mSpriteShowGold.spriteName = "SG_UI_BCAMP_Offer";
			break;
		case 12:
			mSpriteShowGold.spriteName = "SG_UI_BPvp_reputation";
			break;
		}
		// The cost icon comes from the coin table entry for CostValue[0], the currency ID;
		// CostValue[1], the unit price, is written to the Gold label below.
		mSpriteShowGold.spriteName = DBStore.instance.getCoin(tmpShopItem.CostValue[0]).CoinIcon;
		mSpriteShowGold.MakePixelPerfect();

		if(mSpriteShowGold.spriteName == "Icon_8" || mSpriteShowGold.spriteName == "Icon_10")
		{
			mSpriteShowGold.transform.localScale = new Vector3(0.99f , 0.99f , 1.0f);
		}
		else
		{
			mSpriteShowGold.transform.localScale = Vector3.one;
		}

		mLabelName.transform.localPosition = new Vector3(0 ,mLabelName.transform.localPosition.y,mLabelName.transform.localPosition.z);
		mLabelifVip.gameObject.SetActive(false);
		// The VIP label appears only when Limit[0] is 1 and the required VIP level Limit[1] is
		// above the player's. For example, Limit {1, 5} with VIP 3 shows it, and the name is
		// shifted 40 units right to make room.
		if(tmpShopItem.Limit != null && tmpShopItem.Limit.Count > 1)
		{
			if(tmpShopItem.Limit[0] == 1)
			{
				if(tmpShopItem.Limit[1] > info.vipLevel)
				{
					mLabelifVip.text = string.Format(Game.GetLanguageByKey("TelmeLio1015026") , tmpShopItem.Limit[1]);
					mLabelifVip.gameObject.SetActive(true);
					mLabelName.transform.localPosition = new Vector3(40.0f ,mLabelName.transform.localPosition.y,mLabelName.transform.localPosition.z);
				}
			}
		}
		// Count is the number still buyable. At 0 the overlay shows the sold-out sprite and
		// MainUI00029 text.
		if (tmpShopItem.Count > 0)
		{
			mSpriteIsTop.gameObject.SetActive(false);
		}
		else
		{
			mSpriteIsTop.gameObject.SetActive(true);
			PublicFunction.GetComponentByLocalPath<UISprite>(mSpriteIsTop.gameObject, "HasNone").spriteName = "SG_UI_BShop_soldout";
			PublicFunction.GetComponentByLocalPath<UILabel>(mSpriteIsTop.gameObject, "HasNone/name").text = Game.GetLanguageByKey("MainUI00029");
		}

		// A shop that cannot be bought overrides the overlay with the authority sprite and
		// MainUI00030, shows the window's notice label and hides the refresh block. Because this
		// runs per slot, the check is repeated for every item drawn.
		if(!SetShopLegionIsCanBuy( PlayerShopWnd.mTypeSign))
		{
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/Label").gameObject.SetActive(true);
			mRefresh.gameObject.SetActive(false);
			mSpriteIsTop.gameObject.SetActive(true);
			PublicFunction.GetComponentByLocalPath<UISprite>(mSpriteIsTop.gameObject, "HasNone").spriteName = "SG_UI_BShop_Authority";
			PublicFunction.GetComponentByLocalPath<UILabel>(mSpriteIsTop.gameObject, "HasNone/name").text = Game.GetLanguageByKey("MainUI00030");
		}
		else
		{
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/Label").gameObject.SetActive(false);
			mRefresh.gameObject.SetActive(true);
		}

		mLabelShowGold.text = string.Format("[b]{0}", tmpShopItem.CostValue[1]);

		// CountCondition chooses the template for the remaining count: 1, 2 and 3 have their own
		// texts, and any other value uses ShopUI00000007.
		if(tmpShopItem.CountCondition == 1)
		{
			mLabelShowGold2.text = string.Format( "[b]" + Game.GetLanguageByKey("ShopUI00000015"), tmpShopItem.Count );
		}
		else if(tmpShopItem.CountCondition == 2)
		{
			mLabelShowGold2.text = string.Format( "[b]" + Game.GetLanguageByKey("ShopUI00000016"), tmpShopItem.Count );
		}
		else if(tmpShopItem.CountCondition == 3)
		{
			mLabelShowGold2.text = string.Format( "[b]" + Game.GetLanguageByKey("ShopUI00000017"), tmpShopItem.Count );
		}
		else
		{
			mLabelShowGold2.text = string.Format( "[b]" + Game.GetLanguageByKey("ShopUI00000007"), tmpShopItem.Count );
		}

		mLabelName.text = string.Format("[b]{0}", Game.GetLanguageByKey(mShopXml[tmpShopItem.ShopItemID].ItemName));

		PlayerShopWnd.AddColourWithLabel(mLabelName, tmpShopItem.ShopItemID);
	}

	/// <summary>
	/// Returns true when some GuildBattleCity row has Shop equal to ind and the guild's own wCity
	/// list holds that CityID with byHasDefendAward equal to 1. Several cities may point at one
	/// shop; any single match is enough. With no matching city row the result is false.
	/// </summary>
	private bool SetShopLegionIsCanBuy( int ind )
	{
		foreach(GuildBattleCity gc in DBStore.instance.GuildBattleCityDic().Values)
		{
			if(gc.Shop == ind)
			{
				LeagueFightProxy lg = Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
				for(int i = 0; i < lg.selfInfo.wCity.Count ; i ++)
				{
					if(lg.selfInfo.wCity[i].byCityId == gc.CityID && lg.selfInfo.wCity[i].byHasDefendAward == 1)
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Shows the total cost, unit price times quantity, in brown, or in red when the balance of the
	/// item's currency is lower. For example, price 30 and quantity 4 gives 120, and with 100 gong
	/// it turns red. Currencies without a branch stay brown.
	/// </summary>
	void addvo(Shopitem lis, int indd)
	{
		
		mBuyText5.text = string.Format("[b][4f392c]{0}", itd.CostValue[1] * ChooseUseNum);
		
		if (gShopItemWhithClick.CostValue[0] == 1)
		{
			if (proxy.playerBaseInfo.diamond < itd.CostValue[1] * ChooseUseNum)
			{
				mBuyText5.text = string.Format("[b][FF0000]{0}",  itd.CostValue[1] * ChooseUseNum);
			}
		}
		else if (gShopItemWhithClick.CostValue[0] == 2)
		{
			if (proxy.playerBaseInfo.silver < itd.CostValue[1] * ChooseUseNum)
			{
				mBuyText5.text = string.Format("[b][FF0000]{0}", itd.CostValue[1] * ChooseUseNum);
			}
		}
		else if (gShopItemWhithClick.CostValue[0] == 6)
		{
			if (proxy.playerBaseInfo.honour < itd.CostValue[1] * ChooseUseNum)
			{
				mBuyText5.text = string.Format("[b][FF0000]{0}", itd.CostValue[1] * ChooseUseNum);
			}
		}
		else if (gShopItemWhithClick.CostValue[0] == 12)
		{
			if (proxy.playerBaseInfo.gong < itd.CostValue[1] * ChooseUseNum)
			{
				mBuyText5.text = string.Format("[b][FF0000]{0}", itd.CostValue[1] * ChooseUseNum);
			}
		}
		else if (gShopItemWhithClick.CostValue[0] == 5)
		{
			if (proxy.playerBaseInfo.exploit < itd.CostValue[1] * ChooseUseNum)
			{
				mBuyText5.text = string.Format("[b][FF0000]{0}", itd.CostValue[1] * ChooseUseNum);
			}
		}
		else if (gShopItemWhithClick.CostValue[0] == 11)
		{
			if (proxy.playerBaseInfo.nationContribute < itd.CostValue[1] * ChooseUseNum)
			{
				mBuyText5.text = string.Format("[b][FF0000]{0}", itd.CostValue[1] * ChooseUseNum);
			}
		}
		else if (gShopItemWhithClick.CostValue[0] == 8)
		{
			if (proxy.playerBaseInfo.jade < itd.CostValue[1] * ChooseUseNum)
			{
				mBuyText5.text = string.Format("[b][FF0000]{0}", itd.CostValue[1] * ChooseUseNum);
			}
		}

		GameObject mBtnAdd = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/PanelBuy/App5").gameObject;
		GameObject mBtnAdd1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/PanelBuy/App").gameObject;
		GameObject mBtnApp = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/PanelBuy/Add5").gameObject;
		GameObject mBtnApp1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/PanelBuy/Add").gameObject;

		Shopitem _tmpShopitem = null;
		_tmpShopitem = lis;

		int count = 0;
		count = lis.Count;

		// The App buttons (lower the quantity) are enabled only above 1 and the Add buttons (raise
		// it) only below lis.Count. For example, Count 1 with quantity 1 disables all four, which
		// also shows BlackBangd.
		if (indd <= 1)
		{
			RecyclingProxy.SetAddAndAppBtn(mBtnAdd.gameObject, false);
			RecyclingProxy.SetAddAndAppBtn(mBtnAdd1.gameObject, false);
		}
		else
		{
			RecyclingProxy.SetAddAndAppBtn(mBtnAdd.gameObject, true);
			RecyclingProxy.SetAddAndAppBtn(mBtnAdd1.gameObject, true);
		}
		if (indd >= count)
		{
			RecyclingProxy.SetAddAndAppBtn(mBtnApp.gameObject, false);
			RecyclingProxy.SetAddAndAppBtn(mBtnApp1.gameObject, false);
		}
		else
		{
			RecyclingProxy.SetAddAndAppBtn(mBtnApp.gameObject, true);
			RecyclingProxy.SetAddAndAppBtn(mBtnApp1.gameObject, true);
		}

		if (!mBtnApp.GetComponent<BoxCollider>().enabled
			&& !mBtnApp1.GetComponent<BoxCollider>().enabled
			&& !mBtnAdd.GetComponent<BoxCollider>().enabled
			&& !mBtnAdd1.GetComponent<BoxCollider>().enabled)
		{
			BlackBangd.enabled = true;
		}
		else
		{
			BlackBangd.enabled = false;
		}
	}
	
	/// <summary>
	/// Back-key handler; it closes the window the same way as the CloseBtn branch below.
	/// </summary>
	private void DealClickUIButtonAndr()
	{
		Game.Instance().PopKeyPressedCallBack();	
		Game.GetAudioManager().PlayUIAudio(700007);
		Game.GetUIManager().CloseWnd(PlayerShopLegionWnd.NAME);
	}

	/// <summary>
	/// Every button in the window is routed here and chosen by the name of its GameObject, so
	/// renaming a button in the scene breaks its branch.
	/// </summary>
	private void DealClickUIButton(GameObject clickBtn)
	{
		if (clickBtn.name.Equals("CloseBtn"))
		{
			Game.Instance().PopKeyPressedCallBack();	
			Game.GetAudioManager().PlayUIAudio(700007);
			Game.GetUIManager().CloseWnd(PlayerShopLegionWnd.NAME);
		}
		else if (clickBtn.name.Equals("Buy"))
		{
			// From here on, rows redraw without the one-frame pauses.
			Refreshbol = false;
			int indexa = 0;
			// The slot index comes from the number InitItemData wrote into the parent's label; if
			// parsing fails, indexa stays 0.
			int.TryParse(clickBtn.transform.parent.GetComponent<UILabel>().text, out indexa);

			itd = mListShopData[indexa];
			gShopItemWhithClick = itd;

			if(DebugSign)
			{
				Debug.Log("发送购买消息,购买的物品id = " + itd.ShopItemID);
			}
				
			
			// A sold-out item plays the failure sound and never opens the panel, though itd has
			// already been replaced by it.
			if (itd.Count <= 0)
			{
				if(DebugSign)
				{
					Debug.LogWarning("该商品已经达到购买上限！");	
				}
				Game.GetAudioManager().PlayUIAudio(1002);
				return;
			}
			else
			{
				Game.GetAudioManager().PlayUIAudio(1001);
				objclick = PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject,"Icon").gameObject;

				if(clickBtn.transform.parent.name == "Item0" || clickBtn.transform.parent.name == "Item")
				{
					objclickbol = ErrorCodeWnd.POSANCHOR.RIGHT;
				}
				else
				{
					objclickbol = ErrorCodeWnd.POSANCHOR.LEFT;
				}

				mPanelBuy.SetActive(true);
				mMainBuyId = itd.ID;
				
				// Owned count shown in the panel. Bag items are scanned to the end, so the last
				// match wins; a matching hero fragment then overrides it. A result of 0 clears the
				// owned label.
				uint num = 0;
				PlayerBagProxy bag = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;

				foreach (PlayerBagProxy.PackItem it in bag.packItems.Values)
				{
					if (it.serverInfo.tid == itd.ShopItemID)
					{
						num = it.serverInfo.count;
					}
				}

				foreach (PlayerBagProxy.HeroPackItem package in bag.heroFragmentItems.Values)
				{
					if (package.serverInfo.tid == itd.ShopItemID)
					{
						num = package.serverInfo.count;
						break;
					}
				}

				// Reuses or creates the BtnIcon under mBuyPic1, as InitItemData does for slots but
				// with size value 20, placed 5 units up.
				bool IsInit = false;
				GameObject mItemIcon = null;
				Transform tran = mBuyPic1.transform;

				for (int i = 0; i < tran.childCount; i++)
				{
					GameObject tmpIcon = tran.GetChild(i).gameObject;
					if (tmpIcon.name == "BtnIcon")
					{
						mItemIcon = Game.GetResourceManager().GetIconByKey(tmpIcon, itd.ShopItemID,
							IconType.GemIcon, 20, IconSize.Fine);
						IsInit = true;
					}
				}

				if (!IsInit)
				{
					mItemIcon = Game.GetResourceManager().GetIconByKey(mItemIcon, itd.ShopItemID,
						IconType.GemIcon, 20, IconSize.Fine);
				}

				mItemIcon.transform.parent = mBuyPic1.transform;
				mItemIcon.transform.localPosition = new Vector3(0 ,5 ,0);
				mItemIcon.transform.localScale = Vector3.one;
				mItemIcon.name = "BtnIcon";
				
				mItemIcon.transform.localScale = new Vector3(0.999f, 0.999f, 1.0f);

				mBuyPic1.enabled = false;

				mBuyPic2.spriteName = DBStore.instance.getCoin(itd.CostValue[0]).CoinIcon;
				mBuyPic2.MakePixelPerfect();

				if(mBuyPic2.spriteName == "Icon_8" || mBuyPic2.spriteName == "Icon_10")
				{
					mBuyPic2.transform.localScale = new Vector3(0.99f , 0.99f , 1.0f);
				}
				else
				{
					mBuyPic2.transform.localScale = Vector3.one;
				}

				mBuyText1.text = string.Format("[b]{0}", Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemName));

				PlayerShopWnd.AddColourWithLabel(mBuyText1, itd.ShopItemID);

				mBuyText2.text = string.Format(Game.GetLanguageByKey("ShopUI00000009"), num);
				if (num <= 0)
				{
					mBuyText2.text = null;
				}

				// The description depends on ItemType: 4 fills in the combine count and the
				// resulting hero's name, 5 the gem's property and value, and 6 the mount
				// equipment's first property. Any other type fills in ItemEffectValue.
				if (mShopXml[itd.ShopItemID].ItemType == 4)
				{
					mBuyText3.text = string.Format("[b]" + Game.GetLanguageByKey("BagUIName00000018"), DBStore.instance.getItem(itd.ShopItemID).CombineCount, Game.GetLanguageByKey(DBStore.instance.getHero(DBStore.instance.getItem(itd.ShopItemID).CombineResult).NameID));
				}
				else if (mShopXml[itd.ShopItemID].ItemType == 5)
				{
					Gem gem = DBStore.instance.getGem(itd.ShopItemID);
					if (gem != null)
					{
						string replacename = CommonDefine.PropertyType(gem.PropID).name;
						mBuyText3.text = string.Format(Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemDes), Game.GetLanguageByKey(replacename) + " +" + gem.PropValue.ToString());
					}
				}
				else if (mShopXml[itd.ShopItemID].ItemType == 6)
				{
					MountsEquip equip = DBStore.instance.getMountsEquip(itd.ShopItemID);
					if (equip != null)
					{
						MountsEquip mountsEquip = DBStore.instance.getMountsEquip(itd.ShopItemID);
						if (mountsEquip != null && mountsEquip.Prop.Count > 0)
						{
							string replacename = CommonDefine.PropertyType(mountsEquip.Prop[0].id).name;
							mBuyText3.text = string.Format(Game.GetLanguageByKey(
								mShopXml[itd.ShopItemID].ItemDes),
								Game.GetLanguageByKey(replacename) + " +" + mountsEquip.Prop[0].count.ToString());
						}
					}
				}
				else
				{
					mBuyText3.text = string.Format("[b]" + Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemDes), mShopXml[itd.ShopItemID].ItemEffectValue);
				}

				if(itd.ShopItemID == 40000009 || itd.ShopItemID == 40000010 || itd.ShopItemID == 40000011 )
				{
					mBuyText3.text = mBuyText3.text + "\n\n" +Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemDes1);
				}
				// Places the Desc child 20 units below the printed description. For example, a
				// description printed 60 units tall puts Desc at y = -80.
				UILabel mtest = PublicFunction.GetComponentByLocalPath<UILabel>(mBuyText3.gameObject , "Desc");
				mtest.transform.localPosition = new Vector3(0.0f , -mBuyText3.printedSize.y - 20.0f, 0.0f );
				mtest.text = Game.GetLanguageByKey(mShopXml[itd.ShopItemID].ItemDes1);
				mBuyText4.text = string.Format("[b]{0}", Game.GetLanguageByKey("ShopUI00000010"));
				mBuyText6.text = string.Format("[b]{0}{1}", Game.GetLanguageByKey("Code1000019"), itd.Count);
				// Every new item starts at quantity 1 before addvo draws the cost and button
				// states.
				ChooseUseNum = 1;
				mBuyText99.text = string.Format("[b]{0}", ChooseUseNum);

				addvo(itd, ChooseUseNum);
			}

		}
		else if (clickBtn.name.Equals("Add"))
		{
			Game.GetAudioManager().PlayUIAudio(1001);
			// Adds 1, then clamps to itd.Count; Add5 below adds 10 with the same clamp. For
			// example, Count 7 and quantity 3: Add5 gives 13, which is clamped to 7.
			int j = itd.Count;
			ChooseUseNum++;
			if (ChooseUseNum >= j)
			{
				ChooseUseNum = j;
			}
			mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
			addvo(itd, ChooseUseNum);
		}
		else if (clickBtn.name.Equals("Add5"))
		{
			Game.GetAudioManager().PlayUIAudio(1001);
			int j = itd.Count;
			ChooseUseNum += 10;
			if (ChooseUseNum >= j)
			{
				ChooseUseNum = j;
			}
			mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
			addvo(itd, ChooseUseNum);
		}
		else if (clickBtn.name.Equals("App"))
		{
			Game.GetAudioManager().PlayUIAudio(1001);
			// Subtracts 1 and floors at 1; App5 below subtracts 10 with the same floor, so 4 minus
			// 10 gives 1.
			ChooseUseNum--;
			if (ChooseUseNum <= 1)
			{
				ChooseUseNum = 1;
			}
			mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
			addvo(itd, ChooseUseNum);
		}
		else if (clickBtn.name.Equals("App5"))
		{
			Game.GetAudioManager().PlayUIAudio(1001);
			ChooseUseNum -= 10;
			if (ChooseUseNum <= 1)
			{
				ChooseUseNum = 1;
			}
			mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
			addvo(itd, ChooseUseNum);
		}
		else if (clickBtn.name.Equals("Refresh"))
		{
			MallProxy mallProxy = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
			
			if (mallProxy != null)
			{
				// The jade shop refresh records a spend through SetDiamondUse, shows the
				// RefreshAn1 indicator and sends SendShopRefreshFrag(2); ReturnOnClickRefreshBack
				// hides the indicator again.
				if (PlayerShopWnd.mTypeSign == 2)
				{
					if (mallProxy.mLessReftimeNum <= 0)
					{
						Game.GetAudioManager().PlayUIAudio(1001);
						PlayerProxy tmpPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
						tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.JADE_SHOP_REFRSH, 1, 20);
						PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(true);
						MallProxy.SendShopRefreshFrag(2);
					}
					else
					{
						Game.GetAudioManager().PlayUIAudio(1001);
						PlayerProxy tmpPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
						tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.JADE_SHOP_REFRSH, 1, 20);
						PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(true);
						MallProxy.SendShopRefreshFrag(2);
					}
				}
				else if (PlayerShopWnd.mTypeSign == 3 || PlayerShopWnd.mTypeSign == 4 || PlayerShopWnd.mTypeSign == 5 || PlayerShopWnd.mTypeSign == 6  || PlayerShopWnd.mTypeSign == 8  || PlayerShopWnd.mTypeSign == 9 || PlayerShopWnd.mTypeSign == 10 || PlayerShopWnd.mTypeSign == 11 || PlayerShopWnd.mTypeSign == 12)
				{
					// While MallProxy.pMainShopR is false the refresh is refused with a
					// Code1000005 notification and the failure sound.
					if (!MallProxy.pMainShopR)
					{
						Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Code1000005"));
						Game.GetAudioManager().PlayUIAudio(1002);
						return;
					}
					int hjnum = 0;
					foreach (ShopReset sr in DBStore.instance.ShopResetDic().Values)
					{
						if (sr.ShopID == PlayerShopWnd.mTypeSign && sr.ResetTime == mallProxy.mHaveReftimeNum + 1)
						{
							PlayerProxy tmpPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
							if (PlayerShopWnd.mTypeSign == 3)
							{
								tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.HONOUR_SHOP_RESET, 1, sr.CostType[1]);
							}
							else if (PlayerShopWnd.mTypeSign == 4 || PlayerShopWnd.mTypeSign == 8 || PlayerShopWnd.mTypeSign == 9 || PlayerShopWnd.mTypeSign == 10 || PlayerShopWnd.mTypeSign == 11 || PlayerShopWnd.mTypeSign == 12)
							{
								tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.ARMY_SHOP_RESET, 1, sr.CostType[1]);
							}
							else if (PlayerShopWnd.mTypeSign == 5)
							{
								tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.EXPLOIT_SHOP_RESET, 1, sr.CostType[1]);
							}
							else if (PlayerShopWnd.mTypeSign == 6)
							{
								tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.NC_SHOP_RESET, 1, sr.CostType[1]);
							}
							hjnum = sr.CostType[1];
						}
					}
					// Remaining resets are mMaxValue minus the resets used. For example, 5 and 2
					// gives 3, and the confirmation shows the cost, 3 and 5 and calls
					// OpenSendResetShopBuyCount on accept. At 0 or below only an information
					// dialog with no callback opens.
					if (mMaxValue - mallProxy.mHaveReftimeNum > 0)
					{
						ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("TelmeLio1015043"),
							hjnum, (mMaxValue - mallProxy.mHaveReftimeNum), mMaxValue), OpenSendResetShopBuyCount);
					}
					else
					{
						ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("TelmeLio1015044")), null, false);
					}
				}
			}
		}
		else if (clickBtn.name.Equals("Yes"))
		{
			// The panel closes before the checks, so a failed check leaves it closed and the
			// player must press Buy again.
			mPanelBuy.SetActive(false);
			if (itd.Limit != null && itd.Limit.Count > 0)
			{
				// Limit type 1 requires VIP level Limit[1] and type 3 requires player level
				// Limit[1]; other limit types are not checked here.
				switch (itd.Limit[0])
				{
				case 1:
					if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_VIP_LEVEL, itd.Limit[1], false))
					{
						Game.GetAudioManager().PlayUIAudio(1002);
						return;
					}
					break;
				case 3:
					if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_LEVEL, itd.Limit[1], false))
					{
						Game.GetAudioManager().PlayUIAudio(1002);
						return;
					}
					break;
				}
			}

			// Each currency is checked against price times quantity. Only the diamond branch also
			// records the spend through SetDiamondUse before sending.
			if(gShopItemWhithClick.CostValue[0] == 1)
			{
				if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
				{
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
				PlayerProxy tmpPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
				tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.DIAMOND_SHOP, 1, gShopItemWhithClick.CostValue[1] * ChooseUseNum);
			}
			else if(gShopItemWhithClick.CostValue[0] == 2)
			{
				if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
				{
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
			}
			else if(gShopItemWhithClick.CostValue[0] == 6)
			{
				if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_HONOUR, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
				{
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
			}
			else if(gShopItemWhithClick.CostValue[0] == 12)
			{
				if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GONG, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
				{
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
			}
			else if(gShopItemWhithClick.CostValue[0] == 5)
			{
				if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_EXPLOIT, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
				{
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
			}
			else if(gShopItemWhithClick.CostValue[0] == 11)
			{
				if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_NATION_CONTRIBUTE, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
				{
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
			}
			else if(gShopItemWhithClick.CostValue[0] == 8)
			{
				if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_JADE, gShopItemWhithClick.CostValue[1] * ChooseUseNum, false))
				{
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
			}

			// Looks up the ShopItemID for the entry chosen by Buy; if no entry has mMainBuyId, 0
			// is sent.
			int indexshopdex = 0;
			for (int i = 0; i < mListShopData.Count; i++)
			{
				if (mListShopData[i].ID == mMainBuyId)
				{
					indexshopdex = mListShopData[i].ShopItemID;
					break;
				}
			}

			Game.GetAudioManager().PlayUIAudio(1003);

			// The quantity, icon and anchor go with the request; the list is redrawn later by
			// ReturnOnClickBuyBack.
			MallProxy.SendShopingFrag(indexshopdex, ChooseUseNum, objclick, objclickbol);
		}
		else if (clickBtn.name.Equals("No"))
		{
			mPanelBuy.SetActive(false);
			Game.GetAudioManager().PlayUIAudio(700007);
		}
		else if(clickBtn.name.Equals("BtnIcon"))
		{
			
		}
		else if (clickBtn.name.Equals("BtnSign1"))
		{
			// A tab click does nothing when its shop is already current; otherwise it moves the
			// marker, recolours the tab texts as Start does and requests the items for that shop
			// type.
			if (PlayerShopWnd.mTypeSign != 8)
			{
				Game.GetAudioManager().PlayUIAudio(1001);
				BtnSign.transform.localPosition = clickBtn.transform.localPosition;
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign1/Text" ).color = new Color(79.0f / 255.0f , 57.0f / 255.0f , 44.0f / 255.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign2/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign3/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign4/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign5/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				InitDataShopItems(8);
			}
		}
		else if (clickBtn.name.Equals("BtnSign2"))
		{
			if (PlayerShopWnd.mTypeSign != 9)
			{
				Game.GetAudioManager().PlayUIAudio(1001);
				BtnSign.transform.localPosition = clickBtn.transform.localPosition;
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign1/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign2/Text" ).color = new Color(79.0f / 255.0f , 57.0f / 255.0f , 44.0f / 255.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign3/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign4/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign5/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				InitDataShopItems(9);
				SendSign = false;
			}
		}
		else if (clickBtn.name.Equals("BtnSign3"))
		{
			if (PlayerShopWnd.mTypeSign != 10)
			{
				Game.GetAudioManager().PlayUIAudio(1001);
				BtnSign.transform.localPosition = clickBtn.transform.localPosition;
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign1/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign2/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign3/Text" ).color = new Color(79.0f / 255.0f , 57.0f / 255.0f , 44.0f / 255.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign4/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign5/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				InitDataShopItems(10);
			}
		}
		else if (clickBtn.name.Equals("BtnSign4"))
		{
			if (PlayerShopWnd.mTypeSign != 11)
			{
				Game.GetAudioManager().PlayUIAudio(1001);
				BtnSign.transform.localPosition = clickBtn.transform.localPosition;
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign1/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign2/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign3/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign4/Text" ).color = new Color(79.0f / 255.0f , 57.0f / 255.0f , 44.0f / 255.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign5/Text" ).color = new Color(1.0f , 1.0f , 1.0f);
				InitDataShopItems(11);
			}
		}
		else if (clickBtn.name.Equals("BtnSign5"))
		{
			if (PlayerShopWnd.mTypeSign != 12)
			{
				Game.GetAudioManager().PlayUIAudio(1001);
				BtnSign.transform.localPosition = clickBtn.transform.localPosition;
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign1/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign2/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign3/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign4/Text" ).color = new Color(1.0f , 1.0f , 1.0f); 
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject , "PanelBg/WindegetBg/BtnSign5/Text" ).color = new Color(79.0f / 255.0f , 57.0f / 255.0f , 44.0f / 255.0f); 
				InitDataShopItems(12);
			}
		}
		else if(clickBtn.name.Equals("BtnGotoShop"))
		{
			Game.GetAudioManager().PlayUIAudio(1001);
			Game.GetUIManager().CloseWnd(PlayerShopLegionWnd.NAME);
			Game.GetUIManager().OpenWnd(PlayerRecyclingWnd.NAME);
		}
	}

	private void SendFightByGold()
	{
		int diamondssum = 0;
		int.TryParse(DBStore.instance.getRoleBase(47).Value, out diamondssum);

		int hjnum = 0;
		MallProxy mallProxy = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
		int reftimenum =  mallProxy.mHaveReftimeNum;
		if (reftimenum >= 14)
		{
			reftimenum = 14;
		}
		if (DBStore.instance.MysticshopRefreshCostDic().ContainsKey(reftimenum + 1))
		{
			hjnum = DBStore.instance.MysticshopRefreshCostDic()[reftimenum + 1].Cost;
		}

		if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, hjnum, false))
		{
			return;
		}
		//	发送神秘商店刷新消息
		MallProxy.SendShopRefreshFrag(2);

		PlayerProxy tmpPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		tmpPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.JADE_SHOP_REFRSH, 1, hjnum);
	}

	/// <summary>
	/// Accept callback of the reset confirmation. It shows the RefreshAn1 indicator, which
	/// ReturnOnClickRefreshBack and EndInitData hide again, and asks MallProxy to reset the buy
	/// counts.
	/// </summary>
	private void OpenSendResetShopBuyCount()
	{
		Game.GetAudioManager().PlayUIAudio(1001);
		MallProxy mallProxy = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
		if (mallProxy != null)
		{
			PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn1").gameObject.SetActive(true);
			mallProxy.SendResetShopBuyCount();
		}
	}
}
