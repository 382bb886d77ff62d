/*
 * Runs a limited-time special shop window for shop type SPECIALSHOPCOST. Start wires up the
 * window, starts a once-per-second countdown and asks MallProxy for the shop list. EndInitData
 * then reads that list from mSpecialShopList and builds a paged PUIWrapContent list. The wrap
 * calls InitItemDataMain for each row, which starts a coroutine that clones slot objects and fills
 * them through InitItemData. Every click goes to DealClickUIButton, which routes by GameObject
 * name and shares the selected entry (itd), the chosen quantity and the Refreshbol staggering flag
 * with addvo and the server-reply handlers ReturnOnClickBuyBack and ReturnOnClickRefreshBack.
 */
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 限时回购
/// </summary>
public class HRSceneShopSpecialWndComponent : MonoBehaviour
{
    //特殊商店类型
    private const uint SPECIALSHOPCOST = 2015;
    private bool TestBol = false;
    /// <summary>
    /// Set from the selected entry on a Buy click; on Yes it is matched against mListShopData to
    /// pick the item id sent in the purchase request.
    /// </summary>
    public uint mMainBuyId; //主购买的物品的id
    /// <summary>
    /// Assigned only in InitPropsList, so ReturnOnClickBuyBack and ReturnOnClickRefreshBack must
    /// not run before EndInitData has built the list.
    /// </summary>
    private PUIWrapContent wrap;
    public GameObject mGameObjectItems;
    /// <summary>
    /// 背景板，点击可以关掉窗口
    /// </summary>
    public UISprite BlackBangd;
    public UILabel mLabelShowText;
    public UILabel mLabelRefresh;
    public GameObject mRefresh;
    /// <summary>
    /// Copied from info.diamond in RefreshGolds, so the "gold" label actually shows the diamond
    /// balance.
    /// </summary>
    public int mShowGold;   //当前展示的金币数量
    public int mShowSilver; //当前展示的银币数量
    public UILabel mLabelShowGold;
    public UILabel mLabelShowSilver;
    //以下是三个关于点击购买物品出现的界面的信息
    public UISprite mBuyPic1;       //购买图标
    public UISprite mBuyPic2;       //消耗图标
    public UILabel mBuyText1;       //物品名字
    public UILabel mBuyText2;       //拥有数量
    public UILabel mBuyText3;       //描述
    public UILabel mBuyText4;       //选择数量
    public UILabel mBuyText5;       //消耗金币
    public UILabel mBuyText6;       //购买限制
    /// <summary>
    /// Shows the current ChooseUseNum in the buy panel; each quantity button rewrites it.
    /// </summary>
    public UILabel mBuyText99;
    public UISprite BuyPic1;        //物品图标
    public GameObject mPanelBuy;    //点击购买面板
    private MallProxy Mallproxys;
    private PlayerProxy proxy;
    private PlayerBaseInfo info;//玩家信息
    /// <summary>
    /// Number of entries in mListShopData; the slot coroutine hides any slot whose data index
    /// reaches this count.
    /// </summary>
    public int num;//list数量
    /// <summary>
    /// Slots per row, copied from wrap.EachPageNum in InitPropsList; rows are turned into data
    /// indexes by multiplying by this value.
    /// </summary>
    protected int EachTypeNum;
    /// <summary>
    /// Horizontal distance between cloned slots, copied from wrap.EachPageSpacing.
    /// </summary>
    protected int EachTypeSpacing;
    /// <summary>
    /// Entry chosen by the last Buy click; addvo reads its unit cost and the Add buttons read its
    /// nBuyCount as the upper limit.
    /// </summary>
    private TSpecialShopping itd;
    /// <summary>
    /// Always set to the same entry as itd on Buy; addvo and the Yes branch read the cost type from
    /// it.
    /// </summary>
    private TSpecialShopping gShopItemWhithClick;
    /// <summary>
    /// Icon object of the clicked slot, passed with objclickbol to SendNGReqSpecialShopping.
    /// </summary>
    private GameObject objclick;
    /// <summary>
    /// RIGHT when the clicked slot is the template "Item" or "Item0", LEFT for every other slot.
    /// </summary>
    private ErrorCodeWnd.POSANCHOR objclickbol;
    /// <summary>
    /// Replaced in Start by the item table keyed by item id; lookups use the indexer, so an id
    /// missing from the table throws KeyNotFoundException.
    /// </summary>
    private Dictionary<int, Item> mShopXml = new Dictionary<int, Item>();//购买物品
    /// <summary>
    /// 选择购买的数量
    /// </summary>
    private int ChooseUseNum;
    public GameObject BtnSign;//获取得引导关闭按钮记录
    /// <summary>
    /// Filled from the proxy's ShopItemList in EndInitData and the two reply handlers; InitItemData
    /// and the Buy branch index into it.
    /// </summary>
    private List<TSpecialShopping> mListShopData = new List<TSpecialShopping>();
    /// <summary>
    /// True from Start until the first Buy click; while true, the slot coroutine waits a frame
    /// between steps so filling a row spreads across several frames.
    /// </summary>
    private bool Refreshbol;
    /// <summary>
    /// Start sets this to false, so the guarded debug logs only appear if something sets it back to
    /// true later.
    /// </summary>
    public bool DebugSign = true;

    /// <summary>
    /// Stays -1 until EndInitData computes it; fiveSecondRun does nothing with the countdown while
    /// the value is negative.
    /// </summary>
    public float mLogictime = -1;
    /// <summary>
    /// Parsed when the component is constructed; a non-numeric config value makes int.Parse throw a
    /// FormatException at that point.
    /// </summary>
    private int mMaxValue = int.Parse(DBStore.instance.getRoleBase(105).Value);//vip显示限制
    /// <summary>
    /// Start this instance.
    /// </summary>
    private void Start()
    {
        // The back-key callback pushed here is popped again by both DealClickUIButtonAndr and the
        // CloseBtn branch before the window closes.
        Game.Instance().PushKeyPressedCallBack(delegate()
        {
            DealClickUIButtonAndr();
        });
        Mallproxys = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
        proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Currency balances and the VIP level are read live from this player info object every
        // time they are needed.
        info = proxy.playerBaseInfo;
        mShopXml = DBStore.instance.ItemDic();
        // Makes the first build of the list staggered across frames.
        this.Refreshbol = true;
        DebugSign = false;
        // Shows the currency balances right away, before the shop list has arrived.
        NoDataRephe();

        //点击控件绑定注册
        BoxCollider[] mColliders = this.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider mCollider in mColliders)
        {
            UIEventListener listener = UIEventListener.Get(mCollider.gameObject);
            listener.onClick = DealClickUIButton;
        }

        // Although the method is named after five seconds, it is invoked every 1.0 second,
        // starting at once.
        InvokeRepeating("fiveSecondRun", 0.0f, 1.0f);
        // The list stays empty until EndInitData runs and reads the entry this request is meant to
        // fill.
        Mallproxys.SendNGReqSpecialShopList(SPECIALSHOPCOST);
    }
    /// <summary>
    /// Nos the data rephe.
    /// </summary>
    private void NoDataRephe()
    {
        RefreshGolds();
    }

    /// <summary>
    /// Fives the second run.
    /// </summary>
    private void fiveSecondRun()
    {
        // The countdown runs only after EndInitData has set mLogictime and only for VIP levels
        // below the getSpeBase(3) value. Example: unRemianTimestamp 1000, getSpeBase(5) value 3600
        // and server time 4000 give 600 seconds left.
        if (mLogictime >= 0 && info.vipLevel < DBStore.instance.getSpeBase(3).Value)
        {
            uint nowtime = ((uint)Game.GetTimeManager().serverTime);
            mLogictime = Mallproxys.mSpecialShopList[SPECIALSHOPCOST].unRemianTimestamp + DBStore.instance.getSpeBase(5).Value - nowtime;
            if (mLogictime < 0)
            {
               // Once the computed remaining time is below zero, the window closes itself.
               Game.GetUIManager().CloseWnd(PlayerShopSpecialWnd.NAME, false);
            }
            else 
            {
                // The remaining seconds are formatted into the localized countdown text.
                mLabelRefresh.text = string.Format(Game.GetLanguageByKey("LingKai1015060"), PublicFunction.TransTimeSecondIntToString((int)mLogictime));
            }
        }
        else if (DebugSign)
        {
            UnityEngine.Debug.Log("时间到，发送定时刷新消息");
        }
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    private void Update()
    {
       
    }

    /// <summary>
    /// Ends the init data.
    /// </summary>
    public void EndInitData()
    {
        if (this.DebugSign)
        {
            UnityEngine.Debug.Log("初始化完成");
        }
        // Updates the currency labels again, since balances may have changed while the request was
        // pending.
        NoDataRephe();
        uint nowtime = ((uint)Game.GetTimeManager().serverTime);
        //判断是否有特殊商店
        if(!this.Mallproxys.mSpecialShopList.ContainsKey(SPECIALSHOPCOST))
        {
            Game.GetUIManager().CloseWnd(PlayerShopSpecialWnd.NAME, false);
            Debug.Log("特殊商店未开启");
            return;
        }

        // Same remaining-time formula as in fiveSecondRun: timestamp plus the getSpeBase(5) value
        // minus the current server time.
        mLogictime = Mallproxys.mSpecialShopList[SPECIALSHOPCOST].unRemianTimestamp + DBStore.instance.getSpeBase(5).Value -  nowtime;
        UnityEngine.Debug.LogWarning(Mallproxys.mSpecialShopList[SPECIALSHOPCOST].unRemianTimestamp);
        UnityEngine.Debug.LogWarning(mLogictime);
        // Must be set before InitPropsList, which sizes the wrap from this list's Count.
        this.mListShopData = this.Mallproxys.mSpecialShopList[SPECIALSHOPCOST].ShopItemList;
        this.InitPropsList(false);	//初始化界面数据

        //隐藏刷新框
        ((PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn1"))).gameObject.SetActive(false);
        
        // Below the VIP threshold the label shows the countdown, clamped to 0; at or above it, a
        // fixed localized text is shown instead.
        if (info.vipLevel < DBStore.instance.getSpeBase(3).Value)
        {
            mLogictime = Mallproxys.mSpecialShopList[SPECIALSHOPCOST].unRemianTimestamp + DBStore.instance.getSpeBase(5).Value - nowtime;
            if (mLogictime < 0)
            {
                mLogictime = 0 ;
            }
            mLabelRefresh.text = string.Format(Game.GetLanguageByKey("LingKai1015060"), PublicFunction.TransTimeSecondIntToString((int)mLogictime));
        }
        else
        {
            mLabelRefresh.text = Game.GetLanguageByKey("LingKai1015045");
        }
    }

    /// <summary>
    /// Returns the on click buy back.
    /// </summary>
    public void ReturnOnClickBuyBack()
    {
        // Re-reads the proxy's list so that RefreshList redraws the visible rows with the updated
        // remaining counts, then updates the balances.
        this.mListShopData = this.Mallproxys.mSpecialShopList[SPECIALSHOPCOST].ShopItemList;
        this.wrap.RefreshList();
        this.RefreshGolds();
    }

    /// <summary>
    /// Returns the on click refresh back.
    /// </summary>
    public void ReturnOnClickRefreshBack()
    {
        ((PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn1"))).gameObject.SetActive(false);
        if (DebugSign)
        {
            Debug.LogWarning("刷新成功");
        }
        // Scrolls back to the top before the row count is recomputed for the refreshed list.
        this.wrap.first = 0.0F;
        this.mListShopData = this.Mallproxys.mSpecialShopList[SPECIALSHOPCOST].ShopItemList;
        this.num = mListShopData.Count;
        // Row count here assumes 4 slots per row. Example: 10 entries gives 10 % 4 = 2, so (10 +
        // 2) / 4 = 3 rows.
        if (this.num % 4 == 0)
        {
            this.wrap.maxNum = this.num / 4;
        }
        else
        {
            this.wrap.maxNum = (this.num + (4 - (this.num % 4))) / 4;
        }
        this.wrap.Reset(false);

        UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(mRefresh.gameObject, "Label");
        UISprite gold = PublicFunction.GetComponentByLocalPath<UISprite>(mRefresh.gameObject, "gold");
        // Shows the mRefresh object again once the refreshed list has been applied.
        this.mRefresh.SetActive(true);
    }

    /// <summary>
    /// Refreshes the currency labels.
    /// </summary>
    public void RefreshGolds()
    {
        // Reads balances straight from the player info; nothing is cached between calls.
        this.mShowGold = info.diamond;//vo.Money;
        this.mShowSilver = info.silver;
        this.mLabelShowGold.text = string.Format("[b]{0}", mShowGold.ToString());
        this.mLabelShowSilver.text = string.Format("[b]{0}", mShowSilver.ToString());
    }

    /// <summary>
    /// Inits the props list.
    /// </summary>
    /// <param name="bol">If set to <c>true</c> bol.</param>
    private void InitPropsList(bool bol)
    {
        // The buy panel is hidden and recentred whenever the list is rebuilt.
        mPanelBuy.SetActive(false);
        mPanelBuy.transform.localPosition = Vector3.zero;

        this.wrap = mGameObjectItems.GetComponent<PUIWrapContent>();

        this.num = this.mListShopData.Count;

        this.EachTypeNum = wrap.EachPageNum;
        this.EachTypeSpacing = wrap.EachPageSpacing;

        // Rounds up to whole rows. Example: 7 entries with 3 per row gives 7 % 3 = 1, so (7 + 2) /
        // 3 = 3 rows. EachPageNum must not be 0, or the modulo throws DivideByZeroException.
        if (this.num % this.EachTypeNum == 0)
        {
            this.wrap.maxNum = this.num / this.EachTypeNum;
        }
        else
        {
            this.wrap.maxNum = (this.num + (this.EachTypeNum - (this.num % this.EachTypeNum))) / this.EachTypeNum;
        }

        // Any non-empty list that fits in one row gets exactly one row; an empty list keeps maxNum
        // at 0.
        if (this.num <= this.EachTypeNum && this.num > 0)
        {
            this.wrap.maxNum = 1;
        }
        this.wrap.first = 0.0F;
        // The callbacks are set before Reset so that the rows Reset builds are filled through
        // InitItemDataMain.
        this.wrap.updateItemCallback = this.InitItemDataMain;
        this.wrap.clickCallback = this.DealClickUIButton;
        this.wrap.Reset(bol);

        //当列表数据不够时，改变ScrollView的状态
        if (wrap.maxNum <= 2)
        {
            mGameObjectItems.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            mGameObjectItems.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }

        // mLabelShowText is shown only when there are no rows at all, acting as the empty-list
        // message.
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
    /// Inits the item data main.
    /// </summary>
    /// <param name="item">Item.</param>
    /// <param name="index">Index.</param>
    private void InitItemDataMain(GameObject item, int index)
    {
        // Each row update from the wrap starts its own coroutine, so several rows can be filling
        // at the same time.
        StartCoroutine(InitItemDataMain1(item, index));
    }
    /// <summary>
    /// Inits the item data main.
    /// </summary>
    /// <returns>The item data main.</returns>
    /// <param name="item">Item.</param>
    /// <param name="index">Index.</param>
    private IEnumerator InitItemDataMain1(GameObject item, int index)
    {
        // One flag for each slot name Item0, Item1 and so on, set to true once that slot object
        // exists under the row.
        List<bool> intlist = new List<bool>();
        // The child named "Item" is the template and first slot of the row; the numbered slots are
        // its siblings.
        GameObject items = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
        List<GameObject> objlist = new List<GameObject>();
        for (int i = 0; i < EachTypeNum - 1; i++)
        {
            intlist.Add(false);
        }
        Transform tran = items.transform.parent;
        // Existing numbered slots are found by name, hidden and collected, so a reused row does
        // not create duplicates.
        for (int i = 0; i < tran.childCount; i++)
        {
            GameObject obj = tran.GetChild(i).gameObject;
            for (int ci = 0; ci < EachTypeNum; ci++)
            {
                if (obj.name == ("Item" + ci))
                {
                    obj.SetActive(false);
                    intlist[ci] = true;
                    objlist.Add(obj);
                }
            }
        }

        if (Refreshbol)
        {
            // yield return 1 only waits one frame; the value itself is not used as a delay.
            yield return 1;
        }
        // Creates each missing slot from the template and shifts it right by (c + 1) * spacing.
        // Example: template x 0 and spacing 150 put Item0 at 150 and Item1 at 300.
        for (int c = 0; c < intlist.Count; c++)
        {
            if (intlist[c] == false)
            {
                GameObject clone = GameObject.Instantiate(items) as GameObject;
                clone.transform.parent = items.transform.parent;
                clone.transform.localPosition = new Vector3(items.transform.localPosition.x + ((c + 1) * EachTypeSpacing), items.transform.localPosition.y, items.transform.localPosition.z);
                clone.transform.localScale = Vector3.one;
                clone.name = "Item" + c;
                intlist[c] = true;
                objlist.Add(clone);

                //点击控件绑定注册
                BoxCollider[] mColliders = clone.gameObject.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider mCollider in mColliders)
                {
                    UIEventListener listener = UIEventListener.Get(mCollider.gameObject);
                    listener.onClick = DealClickUIButton;
                }
                clone.SetActive(false);
            }
        }

        // Turns the row index into the data index of the template slot. Example: row 2 with 3 per
        // row gives 6; the clones then show 7 and 8.
        index *= this.EachTypeNum;
        InitItemData(items, index);
        items.SetActive(false);
        if(Refreshbol)
        {
            yield return 1;
        }
        items.SetActive(true);

        for (int c = 0; c < objlist.Count; c++)
        {
            // A slot whose data index reaches num is hidden. Example: with 7 entries in row 2, the
            // clone for index 7 is hidden.
            if (index + c + 1 >= this.num)
            {
                objlist[c].SetActive(false);
            }
            else
            {
                // Each visible slot is switched off and back on, with a frame wait between when
                // staggering, before its data is written.
                objlist[c].SetActive(false);
                if(Refreshbol)
                {
                    yield return 1;
                }
                objlist[c].SetActive(true);
                InitItemData(objlist[c], index + c + 1);
            }
        }

        yield return 0.001;
    }


    /// <summary>
    /// Inits the item data.
    /// </summary>
    /// <param name="item">Item.</param>
    /// <param name="index">Index.</param>
    private void InitItemData(GameObject item, int index)
    {
        // The slot's own UILabel stores its data index; the Buy branch parses this text from the
        // Buy button's parent to find the clicked entry. Indexes past the list stop after only
        // this label is written.
        item.GetComponent<UILabel>().text = index.ToString();
        if (index >= this.mListShopData.Count)
        {
            return;
        }
        TSpecialShopping lis = this.mListShopData[index];
        UILabel Name = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Icon/Label");//名字
        UILabel text = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text/Text");//物品
        UILabel nums = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Gold/Gold");//单价
        UILabel ownNum = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Gold/Text");
        UISprite Pic = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Gold/Pic");//价格图标
        UISprite UIicon = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon");//物品图标
        UISprite mHasNone = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "HasNone");//购买完了
        UILabel mVIP = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "VIP");//vip显示上限

		//图标
		bool BigIconBol=false;
		GameObject objc=null;
		Transform tran1 = UIicon.transform;
		// An existing "BtnIcon" child is passed to GetIconByKey when present; otherwise null is
		// passed and the result is parented below.
		for(int i=0;i<tran1.childCount;i++)
		{
			GameObject obj = tran1.GetChild(i).gameObject;
			if(obj.name=="BtnIcon")
			{
				objc=Game.GetResourceManager().GetIconByKey(obj,(int)lis.unItemID,IconType.GemIcon,8,IconSize.Fine);
				BigIconBol=true;
			}
		}
		if(!BigIconBol)
		{
			objc=Game.GetResourceManager().GetIconByKey(objc,(int)lis.unItemID,IconType.GemIcon,8,IconSize.Fine);
		}
		objc.transform.parent = UIicon.transform;
		objc.transform.localPosition = Vector3.zero;
		objc.transform.localScale = Vector3.one;
		// Renaming the icon to "BtnIcon" is what lets the next fill of this slot find it.
		objc.name = "BtnIcon";
		objc.transform.localScale = new Vector3(0.80f, 0.80f, 1f);
		
		// The icon's collider is disabled and the base sprite hidden, so the icon image replaces
		// the frame sprite.
		objc.GetComponent<BoxCollider>().enabled=false;
		UIicon.enabled=false;
		UIEventListener listener = UIEventListener.Get(objc);
		listener.onClick = this.DealClickUIButton;
       
        //价格图标设置
        switch (lis.nCostType)
        {
            case (uint)PlayerProxy.CoinType.DIAMOND:
                Pic.spriteName = "SG_UI_AIngame_gold";
                break;
            case (uint)PlayerProxy.CoinType.GOLD:
                Pic.spriteName = "SG_UI_AIngame_silver";
                break;
        }
		// The final sprite comes from the coin table entry for the cost type, and MakePixelPerfect
		// then sizes the sprite to match it.
		Pic.spriteName = DBStore.instance.getCoin((int)lis.nCostType).CoinIcon;
		Pic.MakePixelPerfect();
		// These two sprite names get a 0.99 scale; every other price icon uses scale 1.
		if (Pic.spriteName == "Icon_8" || Pic.spriteName == "Icon_10")
		{
			Pic.transform.localScale = new Vector3(0.99F, 0.99F, 1F);
		}else{
			Pic.transform.localScale=Vector3.one;
		}
		Name.transform.localPosition=new Vector3(0F,Name.transform.localPosition.y,Name.transform.localPosition.z);


        //隐藏的VIP限制标签
        mVIP.gameObject.SetActive(false);


        //购买完毕
        if (lis.nBuyCount > 0)
        {
            mHasNone.gameObject.SetActive(false);
        }
        else
        {
            mHasNone.gameObject.SetActive(true);
        }
        nums.text = string.Format("[b]{0}", lis.nCostNum.ToString());
        // The remaining purchase count is formatted into the localized text with a bold prefix.
        ownNum.text = string.Format("[b]" + Game.GetLanguageByKey("ShopUI00000015"), lis.nBuyCount);
        // An item id missing from mShopXml throws here, before the name label and its colour are
        // set.
        Name.text = string.Format("[b]{0}", Game.GetLanguageByKey(mShopXml[(int)lis.unItemID].ItemName));
        PlayerShopWnd.AddColourWithLabel(Name, (int)lis.unItemID);
    }



    /// <summary>
    /// Adds the vo.
    /// </summary>
    /// <param name="lis">Lis.</param>
    /// <param name="indd">Indd.</param>
    private void addvo(TSpecialShopping lis, int indd)
    {
        // Total cost is unit cost times quantity, shown in brown. Example: unit 50 and quantity 3
        // give 150, which turns red below when the matching balance is 120.
        mBuyText5.text = string.Format("[b][4f392c]{0}", (itd.nCostNum * ChooseUseNum));
        
        // 1、检测玩家钻石是否足够
        if (gShopItemWhithClick.nCostType == (uint)CostType.COSTTYPE_DIAMOND)
        {
            if (info.diamond < itd.nCostNum * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.nCostNum * ChooseUseNum));
            }
        }
        // 2、检测玩家银币是否足够
        else if (gShopItemWhithClick.nCostType == (uint)CostType.COSTTYPE_GOLD)
        {
            if (info.silver < itd.nCostNum * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.nCostNum * ChooseUseNum));
            }
        }
        // 3、检测玩家声望是否足够
        else if (gShopItemWhithClick.nCostType == (uint)CostType.COSTTYPE_HONOUR)
        {
            if (info.honour < itd.nCostNum * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.nCostNum * ChooseUseNum));
            }
        }
        // 4、检测玩家军功是否足购
        else if (gShopItemWhithClick.nCostType == (uint)CostType.COSTTYPE_GONG)
        {
            if (info.gong < itd.nCostNum * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.nCostNum * ChooseUseNum));
            }
        }
        // 5、检测玩家战功是否足够
        else if (gShopItemWhithClick.nCostType == (uint)CostType.COSTTYPE_EXPLOIT)
        {
            if (info.exploit < itd.nCostNum * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.nCostNum * ChooseUseNum));
            }
        }
        //6、检测玩家国家贡献是否足够
        else if (gShopItemWhithClick.nCostType == (uint)CostType.COSTTYPE_NATION_CONTRIBUTION)
        {
            if (info.nationContribute < itd.nCostNum * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.nCostNum * ChooseUseNum));
            }
        }
        // 7、检测玩家宝石是否足够
        else if (gShopItemWhithClick.nCostType == (uint)CostType.COSTTYPE_JADE)
        {
            if (info.jade < itd.nCostNum * ChooseUseNum)
            {
                mBuyText5.text = string.Format("[b][FF0000]{0}", (itd.nCostNum * ChooseUseNum));
            }
        }

        GameObject BtnApp5 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/PanelBuy/App5").gameObject;
        GameObject BtnApp = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/PanelBuy/App").gameObject;
        GameObject BtnAdd5 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/PanelBuy/Add5").gameObject;
        GameObject BtnAdd = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy/PanelBuy/Add").gameObject;
        // The decrement buttons are off at a quantity of 1 or less, and the increment buttons are
        // off once the quantity reaches nBuyCount. Example: a limit of 5 at quantity 5 leaves only
        // the decrement buttons on.
        if (indd <= 1)
        {
            RecyclingProxy.SetAddAndAppBtn(BtnApp5.gameObject, false);
            RecyclingProxy.SetAddAndAppBtn(BtnApp.gameObject, false);
        }
        else
        {
            RecyclingProxy.SetAddAndAppBtn(BtnApp5.gameObject, true);
            RecyclingProxy.SetAddAndAppBtn(BtnApp.gameObject, true);
        }


        if (indd >= lis.nBuyCount)
        {
            RecyclingProxy.SetAddAndAppBtn(BtnAdd5.gameObject, false);
            RecyclingProxy.SetAddAndAppBtn(BtnAdd.gameObject, false);
        }
        else
        {
            RecyclingProxy.SetAddAndAppBtn(BtnAdd5.gameObject, true);
            RecyclingProxy.SetAddAndAppBtn(BtnAdd.gameObject, true);
        }

        // When all four buttons have disabled colliders, for example with a limit of 1 at quantity
        // 1, the backdrop sprite is switched on.
        if (!BtnAdd5.GetComponent<BoxCollider>().enabled &&
            !BtnAdd.GetComponent<BoxCollider>().enabled &&
            !BtnApp5.GetComponent<BoxCollider>().enabled &&
            !BtnApp.GetComponent<BoxCollider>().enabled)
        {
            BlackBangd.enabled = true;
        }
        else
        {
            BlackBangd.enabled = false;
        }
    }

    /// <summary>
    /// Deal the click UI1 button andr.
    /// </summary>
    private void DealClickUIButtonAndr()
    {
        // Pops the callback pushed in Start, so it is not called again after the window closes.
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007, 0);
        Game.GetUIManager().CloseWnd(PlayerShopSpecialWnd.NAME, false);
    }

    /// <summary>
    /// Deals the click UI button.
    /// </summary>
    /// <param name="clickBtn">Click button.</param>
    private void DealClickUIButton(GameObject clickBtn)
    {

        // Routing is by object name; cloned slots share names, so the Buy branch finds the slot
        // from the parent label instead.
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(700007, 0);
            Game.GetUIManager().CloseWnd(PlayerShopSpecialWnd.NAME, false);
        }
        else if (clickBtn.name.Equals("Buy"))
        {
            //onclick buy btn
            Refreshbol = false;
            int clickIndex = 0;
            // If parsing fails, clickIndex stays 0 and the first entry is used.
            int.TryParse(clickBtn.transform.parent.GetComponent<UILabel>().text, out clickIndex);

            itd = this.mListShopData[clickIndex];
            gShopItemWhithClick = itd;
            if (this.DebugSign)
            {
                Debug.Log("发送购买消息,购买的物品id = " + itd.unItemID);
            }

            //该物品是否已经达到购买上限 只做逻辑判断
            if (itd.nBuyCount <= 0)
            {
                if (DebugSign)
                {
                    Debug.LogWarning("该商品已经达到购买上限！");
                }
                Game.GetAudioManager().PlayUIAudio(1002, 0);
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1001, 0);

                objclick = PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon").gameObject;
                // The first slot anchors the later result popup to the right, and the other slots
                // anchor it to the left.
                if (clickBtn.transform.parent.name == "Item0" || clickBtn.transform.parent.name == "Item") { objclickbol = ErrorCodeWnd.POSANCHOR.RIGHT; }
                else { objclickbol = ErrorCodeWnd.POSANCHOR.LEFT; }

                mPanelBuy.SetActive(true);
                mMainBuyId = itd.unItemID;

                //获得拥有的数量
                uint isNumber = 0;
                PlayerBagProxy mPlayerBagProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
                // The owned count comes from the item bag, where the last match wins, and then
                // from hero fragments, where the first match overrides it and stops the loop.
                foreach (PlayerBagProxy.PackItem mPackItem in mPlayerBagProxy.packItems.Values)
                {
                    //传过来的是tid 服务器说的是id 
                    if (mPackItem.serverInfo.tid == itd.unItemID)
                    {
                        isNumber = mPackItem.serverInfo.count;
                    }
                }
                //武将碎片
                foreach (PlayerBagProxy.HeroPackItem mHeroPackItem in mPlayerBagProxy.heroFragmentItems.Values)
                {
                    if (mHeroPackItem.serverInfo.tid == itd.unItemID)
                    {
                        isNumber = mHeroPackItem.serverInfo.count;
                        break;
                    }
                }

				// Uses the same icon reuse pattern as InitItemData, with a different icon
				// argument, a 5-unit upward offset and near-full scale.
				bool BigIconBol1=false;
				GameObject objc1=null;
				Transform tran1 = mBuyPic1.transform;
				for(int i=0;i<tran1.childCount;i++)
				{
					GameObject obj = tran1.GetChild(i).gameObject;
					if(obj.name=="BtnIcon")
					{
						objc1=Game.GetResourceManager().GetIconByKey(obj,(int)itd.unItemID,IconType.GemIcon,20,IconSize.Fine);
						BigIconBol1=true;
					}
				}
				if(!BigIconBol1)
				{
					objc1=Game.GetResourceManager().GetIconByKey(objc1,(int)itd.unItemID,IconType.GemIcon,20,IconSize.Fine);
				}
				objc1.transform.parent = mBuyPic1.transform;
				objc1.transform.localPosition = new Vector3(0F,5F,0F);
				objc1.transform.localScale = Vector3.one;
				objc1.name = "BtnIcon";
				objc1.transform.localScale = new Vector3(0.999f, 0.999f, 1f);
				mBuyPic1.enabled = false;
                
                //物品价格图标
                mBuyPic2.spriteName = DBStore.instance.getCoin((int)itd.nCostType).CoinIcon;
                mBuyPic2.MakePixelPerfect();
                if (mBuyPic2.spriteName == "Icon_8" || mBuyPic2.spriteName == "Icon_10")
                {
                    mBuyPic2.transform.localScale = new Vector3(0.99F, 0.99F, 1F);
                }else
                {
                    mBuyPic2.transform.localScale=Vector3.one;
                }

                mBuyText1.text = string.Format("[b]{0}", Game.GetLanguageByKey(mShopXml[(int)itd.unItemID].ItemName));//物品名字
                PlayerShopWnd.AddColourWithLabel(mBuyText1, (int)itd.unItemID);
                mBuyText2.text = string.Format(Game.GetLanguageByKey("ShopUI00000009"), isNumber);
                // A count of zero clears the owned-count text instead of showing "0".
                if (isNumber <= 0)
                {
                    mBuyText2.text = null;
                }

                //碎片合成武将显示
                if (mShopXml[(int)itd.unItemID].ItemType == ItemType.ORE)
                {
                    mBuyText3.text = string.Format("[b]" + Game.GetLanguageByKey("BagUIName00000018"), DBStore.instance.getItem((int)itd.unItemID).CombineCount,
                               Game.GetLanguageByKey(DBStore.instance.getHero(DBStore.instance.getItem((int)itd.unItemID).CombineResult).NameID));
                }
                else if (mShopXml[(int)itd.unItemID].ItemType == ItemType.GEM)
                {
                    Gem mGem = DBStore.instance.getGem((int)itd.unItemID);
                    if (mGem != null)
                    {
                        string mDesc = CommonDefine.PropertyType(mGem.PropID).name;
                        mBuyText3.text = string.Format(Game.GetLanguageByKey(mShopXml[(int)itd.unItemID].ItemDes),
                                       Game.GetLanguageByKey(mDesc) + " +" + mGem.PropValue.ToString());
                    }
                }
                //坐骑装备
                else if (mShopXml[(int)itd.unItemID].ItemType == ItemType.Mounts_Equip)
                {
                    MountsEquip mountsEquip = DBStore.instance.getMountsEquip((int)itd.unItemID);
                    if (mountsEquip != null)
                    {
                        MountsEquip mount = DBStore.instance.getMountsEquip((int)itd.unItemID);
                        // Only the first property of the mount equipment is shown, and only when
                        // at least one property exists.
                        if (mount != null && mount.Prop.Count>0)
                        {
                            string mDesc = CommonDefine.PropertyType(mount.Prop[0].id).name;
                            mBuyText3.text = string.Format(Game.GetLanguageByKey(mShopXml[(int)itd.unItemID].ItemDes),
                                       Game.GetLanguageByKey(mDesc) + " +" + mount.Prop[0].count.ToString());
                        }
                    }
                }
                else
                {
                    mBuyText3.text = string.Format("[b]" + Game.GetLanguageByKey(mShopXml[(int)itd.unItemID].ItemDes), mShopXml[(int)itd.unItemID].ItemEffectValue);
                }

                // For these three item ids, ItemDes1 is appended after a blank line.
                if (this.itd.unItemID == 40000009u
                    || this.itd.unItemID == 40000010u
                    || this.itd.unItemID == 40000011u)
                {
                    mBuyText3.text = string.Format("{0}\n\n{1}", mBuyText3.text, Game.GetLanguageByKey(mShopXml[(int)itd.unItemID].ItemDes1));
                }


                UILabel Text2 = PublicFunction.GetComponentByLocalPath<UILabel>(mBuyText3.gameObject, "Desc");
                // The extra description label is placed 20 units below the printed height of the
                // main description.
                Text2.transform.localPosition = new Vector3(0F, -mBuyText3.printedSize.y - 20, 0F);
                Text2.text = Game.GetLanguageByKey(mShopXml[(int)itd.unItemID].ItemDes1);

                mBuyText4.text = string.Format("[b]{0}", Game.GetLanguageByKey("ShopUI00000010"));
                mBuyText6.text = string.Format("[b]{0}{1}", Game.GetLanguageByKey("Code1000019"), itd.nBuyCount);
                // Every newly opened panel starts at a quantity of 1 and updates cost colours and
                // button states through addvo.
                ChooseUseNum = 1;
                mBuyText99.text = string.Format("[b]{0}", ChooseUseNum);
                addvo(itd, ChooseUseNum);
            }
        }
        else if (clickBtn.name.Equals("Add"))
        {
            //+1
            Game.GetAudioManager().PlayUIAudio(1001, 0);
            uint maxNum = itd.nBuyCount;
            ChooseUseNum++;
            // Clamped to the purchase limit. Example: a limit of 12 at quantity 5 with Add5 gives
            // 15, which is cut to 12.
            if (ChooseUseNum >= maxNum)
            {
                ChooseUseNum = (int)maxNum;
            }
            mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
            addvo(itd, ChooseUseNum);
        }
        else if (clickBtn.name.Equals("Add5"))
        {
            //+10
            Game.GetAudioManager().PlayUIAudio(1001, 0);
            uint maxNum = itd.nBuyCount;
            ChooseUseNum += 10;
            if (ChooseUseNum >= maxNum)
            {
                ChooseUseNum = (int)maxNum;
            }
            mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
            addvo(itd, ChooseUseNum);
        }

        else if (clickBtn.name.Equals("App"))
        {
            //-1
            Game.GetAudioManager().PlayUIAudio(1001, 0);
            ChooseUseNum--;
            // Clamped to at least 1. Example: 8 with App5 gives -2, which is set to 1.
            if (ChooseUseNum <= 1)
            {
                ChooseUseNum = 1;
            }
            mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
            addvo(itd, ChooseUseNum);
        }
        else if (clickBtn.name.Equals("App5"))
        {
            //-10
            Game.GetAudioManager().PlayUIAudio(1001, 0);
            ChooseUseNum -= 10;
            if (ChooseUseNum <= 1)
            {
                ChooseUseNum = 1;
            }
            mBuyText99.text = string.Format("[b]{0}", ChooseUseNum.ToString());
            addvo(itd, ChooseUseNum);
        }
        //点击刷新按钮
        else if (clickBtn.name.Equals("Refresh"))
        {
            // Refreshes are allowed while the used count is below the number of refresh-cost
            // entries; the price comes from entry count + 1. Example: 3 entries with 1 used prices
            // entry 2 and reports 3 - 1 = 2 of 3 remaining.
            if (Mallproxys.mSpecialShopList[SPECIALSHOPCOST].unRemainRereshCount < DBStore.instance.SpeRefCostDic().Count)
            {
                int needGold = DBStore.instance.getSpeRefCost(
                    (int)Mallproxys.mSpecialShopList[SPECIALSHOPCOST].unRemainRereshCount + 1).Cost;
                // If there are not enough diamonds, a fail sound plays and no confirmation is
                // shown.
                if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, needGold, false))
                {
                    Game.GetAudioManager().PlayUIAudio(1002, 0);
                    return;
                }

                // Confirming the dialog calls OpenSendResetShopBuyCount; the limit message in the
                // else branch has no callback.
                ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("LingKai1015061"),
                           needGold,
                           DBStore.instance.SpeRefCostDic().Count - Mallproxys.mSpecialShopList[SPECIALSHOPCOST].unRemainRereshCount,
                           DBStore.instance.SpeRefCostDic().Count), this.OpenSendResetShopBuyCount);
            }
            else
            {
                ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("LingKai1015044")), null, false);
            }

        }

        else if (clickBtn.name.Equals("Yes"))
        {
            // The panel closes before the checks, so a failed balance check leaves it closed.
            mPanelBuy.SetActive(false);
            //1、检测钻石是否足够
            if (gShopItemWhithClick.nCostType == (uint)CostType.COSTTYPE_DIAMOND)
            {
                if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, (int)gShopItemWhithClick.nCostNum * ChooseUseNum, false))
                {
                    Game.GetAudioManager().PlayUIAudio(1002, 0);
                    return;
                }
                else
                {
                    proxy.SetDiamondUse(PlayerProxy.DiamondUse.DIAMOND_SHOP, 1, (int)gShopItemWhithClick.nCostNum * ChooseUseNum);
                }
            }
            //2、检测银币是否足够
            else if (gShopItemWhithClick.nCostType == (uint)CostType.COSTTYPE_GOLD)
            {
                if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, (int)gShopItemWhithClick.nCostNum * ChooseUseNum, false))
                {
                    Game.GetAudioManager().PlayUIAudio(1002, 0);
                    return;
                }
            }

            // The id sent is mMainBuyId if it is still in the current list; otherwise backid stays
            // 0.
            uint backid = 0;
            for (int i = 0; i < mListShopData.Count; i++)
            {
                if (mListShopData[i].unItemID == mMainBuyId)
                {
                    backid = mListShopData[i].unItemID;
                    break;
                }
            }
            Game.GetAudioManager().PlayUIAudio(1003, 0);
            // Sends the shop type, item id, quantity and the clicked icon with its popup anchor.
            Mallproxys.SendNGReqSpecialShopping(SPECIALSHOPCOST, backid, (uint)ChooseUseNum, objclick, objclickbol);
        }
        else if (clickBtn.name.Equals("No"))
        {
            mPanelBuy.SetActive(false);
            Game.GetAudioManager().PlayUIAudio(700007, 0);
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {
        }
    }

    
    /// <summary>
    /// Shows RefreshAn1 and sends the reset request; the object stays visible until EndInitData or
    /// ReturnOnClickRefreshBack hides it again.
    /// </summary>
    private void OpenSendResetShopBuyCount()
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0);
        var mMallproxys = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
        if (mMallproxys != null)
        {
            ((PublicFunction.GetComponentByLocalPath<Transform>(mRefresh.transform.parent.gameObject, "RefreshAn1"))).gameObject.SetActive(true);
            mMallproxys.SendNGReqSpecialShopReset(SPECIALSHOPCOST);
        }
    }
}
