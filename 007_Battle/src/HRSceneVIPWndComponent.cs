/*
 * Runs a two-panel VIP window: a level browser in the VIPShow wrap list and a recharge price list
 * in the VIPRecharge wrap list. Start loads the VIP and pay tables, sorts them into lists, asks
 * VIPProxy for fresh server data and routes every collider click to DealClickUIButton. The static
 * VIPProxy.mPanelRechargeSign decides which panel is visible and which list may be Reset. The wrap
 * lists call InitItemDataShow or InitItemDataMain for each visible row, and these write ids into
 * label texts and object names. DealClickUIButton later parses those ids back to pick a VIP level,
 * pay entry or item. Two static MD5 helpers turn files or strings into hex digests.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo;
using SanGuo.DB;
using Address;

using System.Security.Cryptography;
using System.IO;
using System.Text;

/// <summary>
/// A MonoBehaviour attached to the VIP window root. Its click handling depends on child object
/// names such as CloseBtn, Buy1 or BuyRecharge, so renaming prefab children changes which branch of
/// DealClickUIButton runs.
/// </summary>
public class HRSceneVIPWndComponent : MonoBehaviour
{
    // 错误提示通知
    private const int ErrorCodeNoticeId = 1114117;
    // 钻石消费类型
    private const int DiamondCostType = 1;

    /// <summary>
    /// VIP privilege counts keyed by VIP level. Start replaces this empty instance with the DBStore
    /// dictionary, so it is filled only after Start.
    /// </summary>
    private Dictionary<int, VipCount> mVIPXMLDic = new Dictionary<int, VipCount>();
    /// <summary>
    /// Privilege definitions keyed by privilege id. InitItemDataShow reads Reveal and the language
    /// key Value from it for each privilege of a level.
    /// </summary>
    private Dictionary<int, VipBase> mVIPBaseDic = new Dictionary<int, VipBase>();
    /// <summary>
    /// Gift configuration keyed by VIP level. It supplies the FreeGiftID, DailyGiftID and ShopID
    /// used to build the reward icons and the fly-to-bag animation.
    /// </summary>
    private Dictionary<int, VipGift> mVIPGiftDic = new Dictionary<int, VipGift>();
    /// <summary>
    /// The VIP level table from DBStore. Start copies its values into mVIPXMLList, and from then on
    /// only that list is read.
    /// </summary>
    private Dictionary<int, Vip> mVIPExpDic = new Dictionary<int, Vip>();
    /// <summary>
    /// VIP rows sorted by ascending Level. A VIPShow index is a position in this list, so index 0
    /// is the lowest level and Count - 1 is the highest.
    /// </summary>
    private List<Vip> mVIPXMLList = new List<Vip>();
    /// <summary>
    /// Pay entries loaded in Start and then copied into mPayList.
    /// </summary>
    private Dictionary<int, Pay> mPayDic = new Dictionary<int, Pay>();
    /// <summary>
    /// Pay entries sorted by descending Part. A recharge cell's label stores its position in this
    /// list, and the BuyRecharge click reads that position back.
    /// </summary>
    private List<Pay> mPayList = new List<Pay>();

    /// <summary>
    /// Set when InitPropsList had to skip VIPShow.Reset because the recharge panel was showing.
    /// BtnGoToVIP then does the deferred reset once and clears the flag.
    /// </summary>
    private bool oncebol = false;

    /// <summary>
    /// Start sets this to false, and nothing else in this class reads it.
    /// </summary>
    public bool DebugSign = true;

    /// <summary>
    /// Wrap list of VIP levels, with one cell per entry of mVIPXMLList, filled by InitItemDataShow.
    /// </summary>
    public PUIWrapContent VIPShow;
    /// <summary>
    /// Wrap list of recharge rows. Each row holds EachTypeNum pay cells and is filled by
    /// InitItemDataMain.
    /// </summary>
    public PUIWrapContent VIPRecharge;

    /// <summary>
    /// Left arrow sprite at PanelBuy/Sprite1. It is hidden when the list is centred on the first
    /// level, and a click on it springs the list one level back.
    /// </summary>
    private UISprite CaseMove1;
    /// <summary>
    /// Right arrow sprite at PanelBuy/Sprite2. It is hidden on the last level, and a click on it
    /// springs the list one level forward.
    /// </summary>
    private UISprite CaseMove2;

    /// <summary>
    /// Number of pay entries, set in InitDataRecharge. InitItemDataMain hides any column whose pay
    /// index reaches this count.
    /// </summary>
    public int num1 = 0;

    // 每次显示一个类型的VIP条数
    protected int EachTypeNum = 0;
    // 每个条间隔
    protected int EachTypeSpacing = 0;

    /// <summary>
    /// VIP界面
    /// </summary>
    /// 
    // 名字
    public UILabel mLabelTip1;
    // 距离下一级VIP
    public UILabel mLabelTip21;
    /// <summary>
    /// Second half of the next-level hint. It shows the next level number and is set to null at the
    /// top level.
    /// </summary>
    public UILabel mLabelTip22;
    // 进度条百分比
    public UILabel mLabelTip3;
    /// <summary>
    /// Progress bar sprite. It is 36 high, and its width is scaled against a 310-pixel full bar in
    /// InitPropsList.
    /// </summary>
    public UISprite mLabelTip4;

    //星隅石区分
    //text
    public UILabel mLabelTiptext1;
    //bar
    public UISprite mSpriteTipBar1;
    /// <summary>
    /// Start sets this to 16, and InitPropsList later overwrites it with the number of VIP rows.
    /// </summary>
    public UILabel mLabelTipBar1;

    public GameObject PanelRecharge; // 充值界面

    public int num = 0;
    /// <summary>
    /// Index of the VIP level currently selected or centred in VIPShow. The arrow clicks step from
    /// it, and InitItemDataType highlights the cell whose level matches it.
    /// </summary>
    private int ChooseVIP = 0;

    public bool OpenCharge = false;   //功能调试临时状态

    void Start()
    {
        // Registers the back-key handler. DealClickUIButtonAndr and the CloseBtn branch pop it
        // again, so each close pairs with this push.
        Game.Instance().PushKeyPressedCallBack
            (delegate 
            {
                DealClickUIButtonAndr();
            }
        );

        VIPProxy tVProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;

        if (tVProxy != null)
        {
            // Asks the server for VIP reward states and pay purchase states. Their replies fill
            // mVIPDataList and PayStatusDic, which the cell builders read.
            tVProxy.SendVIPDatas();
            tVProxy.SendReqPayStatus();
        }

        VIPProxy.VerificationPayBill();

        DebugSign = false;
        num = 16;
        // The true argument includes inactive children, so buttons on the hidden recharge panel
        // are bound here too.
        BoxCollider[] tBoxs = this.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider tBox in tBoxs)
        {
            UIEventListener tListener = UIEventListener.Get(tBox.gameObject);
            tListener.onClick = DealClickUIButton;
        }

        CaseMove1 = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBuy/Sprite1");
        CaseMove2 = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBuy/Sprite2");

        // The tables are loaded here and not at field initialisation, so any list callback that
        // fires before Start would see empty data.
        this.mVIPXMLDic = DBStore.instance.VipCountDic();
        this.mVIPBaseDic = DBStore.instance.VipBaseDic();
        this.mVIPGiftDic = DBStore.instance.VipGiftDic();
        this.mVIPExpDic = DBStore.instance.VipDic();

        this.mVIPXMLList.Clear();
        foreach (Vip tVip in this.mVIPExpDic.Values)
        {
            this.mVIPXMLList.Add(tVip);
        }
        // Overload resolution picks the Vip comparer, which sorts by ascending Level; for example
        // levels 3,0,1 become 0,1,3.
        mVIPXMLList.Sort(CompareList);

        mPayDic = HRXmlVip.GetAllProvinceName();
        mPayList = new List<Pay>();
        foreach (Pay tVip in this.mPayDic.Values)                   
        {
            this.mPayList.Add(tVip);
        }
        // Here the Pay comparer is picked. It swaps its parameters, so the sort is descending by
        // Part; for example Parts 1,3,2 become 3,2,1.
        mPayList.Sort(CompareList);


        // The static flag lets the window reopen on the same panel it was last showing, because
        // VIPProxy keeps the value between window instances.
        if (!VIPProxy.mPanelRechargeSign)
        { // 充值界面
            PanelRecharge.SetActive(false);
        }
        else
        {
            PanelRecharge.SetActive(true);
        }
    }
    /// <summary>
    /// Cooldown timer for recharge clicks: 0 means ready, and any positive value blocks
    /// BuyRecharge.
    /// </summary>
    float LatterTime = 0;
    void Update()
    {
        // A recharge click sets the timer to 1. Each frame then adds deltaTime until the value
        // exceeds 3, and the next frame resets it to 0. This blocks further purchases for a little
        // over two seconds, while a value below 1 never advances.
        if (LatterTime > 3)
        {
            LatterTime = 0;
        }
        else if(LatterTime >= 1)
        {
            LatterTime += Time.deltaTime;
        }
    }
    /// <summary>
    /// 刷新元宝
    /// </summary>
    public void RefreshGolds()
    {
        // Refreshes only while the recharge panel is visible. It re-requests VIP and pay states
        // and posts a localized notice.
        if (PanelRecharge.activeSelf)
        {
            VIPProxy tVProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;

            if (tVProxy != null)
            {
                tVProxy.SendVIPDatas();
                tVProxy.SendReqPayStatus();
                // Set before SendReqActGiftRecord so the proxy knows which kind of reward record
                // this request is for.
                VIPProxy.mRewardRecordType = 1;
                tVProxy.SendReqActGiftRecord();
            }

            Facade.Instance.SendNotification(ErrorCodeNoticeId, Game.GetLanguageByKey("Code1000023"));
        }
    }

    /// <summary>
    /// Parameters are in reverse order on purpose, so a larger Part sorts earlier.
    /// </summary>
    private int CompareList(Pay b, Pay a)
    {
        return a.Part.CompareTo(b.Part);
    }

    public void InitDataRecharge()
    {
        // Skips setup while the list's grandparent panel is inactive. BtnGoToCharge activates
        // PanelRecharge before calling this method.
        if (!VIPRecharge.transform.parent.parent.gameObject.activeSelf)
        {
            return;
        }

        // EachTypeNum comes from the wrap list's page setup and is used as a divisor, so it must
        // be non-zero.
        this.num1 = mPayList.Count;

        // 每页条数
        this.EachTypeNum = VIPRecharge.EachPageNum;
        // 每页列数
        this.EachTypeSpacing = VIPRecharge.EachPageSpacing;

        // 判断极限值
        if (num1 % EachTypeNum == 0)
        {
            VIPRecharge.maxNum = num1 / EachTypeNum;
        }
        else
        {
            // Ceiling division gives the number of rows. For example, 7 entries with 3 per row
            // give (7 + 3 - 1) / 3 = 3 rows, and 0 entries give 0 rows.
            VIPRecharge.maxNum = (num1 + EachTypeNum - (num1 % EachTypeNum)) / EachTypeNum;
        }

        // This repeats the ceiling result for short lists: 1 to EachTypeNum entries always give
        // exactly one row.
        if (num1 <= EachTypeNum && num1 > 0)
        {
            VIPRecharge.maxNum = 1;
        }

        VIPRecharge.first = 0;
        VIPRecharge.updateItemCallback = this.InitItemDataMain;
        VIPRecharge.clickCallback = this.DealClickUIButton;

        // Reset is called only when the recharge panel is the active one, so the list is not
        // rebuilt behind the VIP panel.
        if (VIPProxy.mPanelRechargeSign)
        {//充值页面才更新
            VIPRecharge.Reset();
        }

        // With three rows or fewer the scroll view is disabled, so a short list cannot be dragged.
        if (VIPRecharge.maxNum <= 3)
        {
            this.VIPRecharge.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            this.VIPRecharge.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitItemDataMain(GameObject item, int index)
    {
        // 判断是否是正常做大
        List<bool> tIsBop = new List<bool>();
        // Each row prefab has one base cell named Item. The extra columns are siblings named
        // Item0, Item1 and so on under the same parent.
        GameObject tItem = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject,"Item").gameObject;
        List<GameObject> tGOS = new List<GameObject>();

        // One flag for each extra column beside the base cell. A flag turns true once that sibling
        // is found or created.
        for (int i = 0; i < EachTypeNum - 1; i++)
        {
            tIsBop.Add(false);
        }


        Transform tTran = tItem.transform.parent;

        // Existing siblings are reused, so rows that the wrap list recycles do not get duplicate
        // clones.
        for (int i = 0; i < tTran.childCount; i++)
        {
            GameObject t_GO = tTran.GetChild(i).gameObject;

            for (int j = 0; j < EachTypeNum; j++)
            {
                if (t_GO.name == "Item" + j)
                {
                    tIsBop[j] = true;
                    tGOS.Add(t_GO);
                }
            }
        }

        for (int i = 0; i < tIsBop.Count; i++)
        {
            if (!tIsBop[i])
            {
                GameObject tColumnItem = Instantiate(tItem) as GameObject;
                tColumnItem.transform.parent = tItem.transform.parent;
                // Each clone is offset to the right of the base cell: column i sits (i + 1) *
                // EachTypeSpacing along x, keeping the base cell's y and z.
                tColumnItem.transform.localPosition = new Vector3(tItem.transform.localPosition.x + (i + 1) * EachTypeSpacing,
                                                                        tItem.transform.localPosition.y,
                                                                        tItem.transform.localPosition.z);
                tColumnItem.transform.localScale = new Vector3(1, 1, 1);
                // The clone gets the name Item + i so the scan above finds it the next time this
                // row is recycled.
                tColumnItem.name = "Item" + i;

                tIsBop[i] = true;

                tGOS.Add(tColumnItem);

                // Clones are created after Start's binding pass, so their colliders need click
                // handlers bound here.
                BoxCollider[] tBoxs = tColumnItem.gameObject.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider tBox in tBoxs)
                {
                    UIEventListener tListener = UIEventListener.Get(tBox.gameObject);
                    tListener.onClick = DealClickUIButton;
                }
            }
        }
        // Converts the row index into the pay index of the base cell. For example, with 3 per row,
        // row 2 starts at pay 6, and the extra columns show 7 and 8.
        index = index * EachTypeNum;
        InitItemData(tItem, index);
        for (int i = 0; i < tGOS.Count; i++)
        {
            // A column is hidden once its pay index reaches num1. With 8 entries, row 2's column
            // for index 8 is hidden.
            if ((index + i + 1) >= num1)
            {
                tGOS[i].SetActive(false);
            }
            else
            {
                tGOS[i].SetActive(true);
                InitItemData(tGOS[i], index + i + 1);
            }
        }

    }
    private void InitItemData(GameObject item, int index)
    {
        // Stores the mPayList index in the cell's own label. The BuyRecharge click parses its
        // parent's label text to find this pay entry again.
        item.GetComponent<UILabel>().text = index.ToString();

        Pay tData = mPayList[index];

        UISprite tChargeCoinSprite = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon1");
        UILabel tTextLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "LabelText");
        UILabel tTipLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Labtip");
        UILabel tNeedValue = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "LabelSprice");
        UILabel tObtainValue = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "LabelObtain");
        tChargeCoinSprite.spriteName = string.Format(tData.ItemIcon);
        tChargeCoinSprite.MakePixelPerfect();
        VIPProxy tVProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
        if (tVProxy == null)
        {
            Debug.LogWarning("未获取proxy");
            return;
        }

        string tFreeCoin_str = null;

        // Having no PayStatusDic entry selects the first-purchase wording. Having an entry selects
        // the wording that uses status values such as left.
        if (!tVProxy.PayStatusDic.ContainsKey((uint)tData.ID))
        {
            // Type 2 and Type 3 entries are matched first, so for them the FirstGain and GiveGain
            // bonuses are never checked.
            if (tData.Type == 2)
            {
                tTextLabel.text = string.Format(Game.GetLanguageByKey("PayDes100004"), tData.BuyDay, tData.Return);

                // The table marks an absent tag with the literal text "null", not with an empty
                // value.
                if (tData.MarkIcon != "null")
                {
                    // The spaces are put in front of the obtained-amount text below whenever the
                    // tip label is shown, so the two texts do not overlap.
                    tFreeCoin_str = "         ";
                    tTipLabel.gameObject.SetActive(true);
                    tTipLabel.text = Game.GetLanguageByKey(tData.MarkIcon);
                }
                else
                {
                    tTipLabel.gameObject.SetActive(false);
                }
            }
            else if (tData.Type == 3)
            {
                tTextLabel.text = string.Format(Game.GetLanguageByKey("PayDes100006"), tData.Return);

                if (tData.MarkIcon != "null")
                {
                    tFreeCoin_str = "         ";
                    tTipLabel.gameObject.SetActive(true);
                    tTipLabel.text = Game.GetLanguageByKey(tData.MarkIcon);
                }
                else
                {
                    tTipLabel.gameObject.SetActive(false);
                }
            }
            else if (tData.FirstGain > 0)
            {
                tTextLabel.text = string.Format(Game.GetLanguageByKey("PayDes100002"), Game.GetLanguageByKey("PayUnit100001"), tData.FirstGain, tData.Paynull, tData.Gain);

                if (tData.FirstMark != "null")
                {
                    tFreeCoin_str = "         ";
                    tTipLabel.gameObject.SetActive(true);
                    tTipLabel.text = Game.GetLanguageByKey(tData.FirstMark);
                }
                else
                {
                    tTipLabel.gameObject.SetActive(false);
                }
            }
            else if (tData.GiveGain > 0)
            {
                tTextLabel.text = string.Format(Game.GetLanguageByKey("PayDes100003"), Game.GetLanguageByKey("PayUnit100001"), tData.GiveGain, tData.Paynull, tData.Gain);

                if (tData.MarkIcon != "null")
                {
                    tFreeCoin_str = "         ";
                    tTipLabel.gameObject.SetActive(true);
                    tTipLabel.text = Game.GetLanguageByKey(tData.MarkIcon);
                }
                else
                {
                    tTipLabel.gameObject.SetActive(false);
                }
            }
            else
            {
                tTextLabel.text = string.Format(Game.GetLanguageByKey("PayDes100001"), Game.GetLanguageByKey("PayUnit100001"), tData.Paynull, tData.Gain);
                tFreeCoin_str = null;
                tTipLabel.gameObject.SetActive(false);
            }
        }
        else
        {
            if (tData.Type == 2)
            {
                // Shows the server-reported left value for this entry, not the configured BuyDay.
                tTextLabel.text = string.Format(Game.GetLanguageByKey("PayDes100005"), tVProxy.PayStatusDic[(uint)tData.ID].left, tData.Return);

                if (tData.MarkIcon != "null")
                {
                    tFreeCoin_str = "         ";
                    tTipLabel.gameObject.SetActive(true);
                    tTipLabel.text = Game.GetLanguageByKey(tData.MarkIcon);
                }
                else
                {
                    tTipLabel.gameObject.SetActive(false);
                }
            }
            else if (tData.Type == 3)
            {
                tTextLabel.text = string.Format(Game.GetLanguageByKey("PayDes100007"), tData.Return);

                if (tData.MarkIcon != "null")
                {
                    tFreeCoin_str = "         ";
                    tTipLabel.gameObject.SetActive(true);
                    tTipLabel.text = Game.GetLanguageByKey(tData.MarkIcon);
                }
                else
                {
                    tTipLabel.gameObject.SetActive(false);
                }
            }
            else if (tData.GiveGain > 0)
            {
                tTextLabel.text = string.Format(Game.GetLanguageByKey("PayDes100003"), Game.GetLanguageByKey("PayUnit100001"), tData.GiveGain, tData.Paynull, tData.Gain);

                if (tData.MarkIcon != "null")
                {
                    tFreeCoin_str = "         ";
                    tTipLabel.gameObject.SetActive(true);
                    tTipLabel.text = Game.GetLanguageByKey(tData.MarkIcon);
                }
                else
                {
                    tTipLabel.gameObject.SetActive(false);
                }
            }
            else
            {
                tTextLabel.text = string.Format(Game.GetLanguageByKey("PayDes100001"), Game.GetLanguageByKey("PayUnit100001"), tData.Paynull, tData.Gain);
                tFreeCoin_str = null;
                tTipLabel.gameObject.SetActive(false);
            }
        }
         
        // Uses the price string reported by the SDK for this ItemID when one exists. Otherwise it
        // formats the configured Paynull and strips the bracketed tag from the localized template.
        if (Game.GetSDKProxy().payItemInfoDic.ContainsKey(tData.ItemID))
        {
            tNeedValue.text = string.Format("[b]{0}",Game.GetSDKProxy().payItemInfoDic[tData.ItemID]);
        }
        else
        {
            tNeedValue.text = string.Format(Game.GetLanguageByKey("VipUI00000003"), tData.Paynull).Replace("[ddba7f]", string.Empty);
        }
        
        // Default obtained text. Type 2 and Type 3 overwrite it below with a wrapper template and
        // a fixed icon sprite.
        tObtainValue.text = tFreeCoin_str + string.Format(Game.GetLanguageByKey("VipUI00000004"), tData.Gain);

        if (tData.Type == 2)
        {
            // The inner template receives the gain with colour tags in front, and the result is
            // then inserted into the Type 2 wrapper.
            tObtainValue.text = tFreeCoin_str + string.Format(Game.GetLanguageByKey("LingKai1015030"), string.Format(Game.GetLanguageByKey("VipUI00000004"), "[-][bbfd5b]" + tData.Gain));
            tChargeCoinSprite.spriteName = string.Format("SG_UI_BRecharge_8");
            tChargeCoinSprite.MakePixelPerfect();
        }
        else if (tData.Type == 3)
        {
            tObtainValue.text = tFreeCoin_str + string.Format(Game.GetLanguageByKey("LingKai1015031"), string.Format(Game.GetLanguageByKey("VipUI00000004"), "[-][bbfd5b]" + tData.Gain));
            tChargeCoinSprite.spriteName = string.Format("SG_UI_BRecharge_7");
            tChargeCoinSprite.MakePixelPerfect();
        }
    }

    /// <summary>
    /// Ascending by Level, so the index in mVIPXMLList follows the level order.
    /// </summary>
    private int CompareList(Vip a, Vip b)
    {
        return a.Level.CompareTo(b.Level);
    }

    /// <summary>
    /// Fills the header and points VIPShow at a start index. If it is 0 or less, the list starts at
    /// the player's own level; otherwise it starts at index it. When bol is passed, it goes to
    /// VIPShow.Reset.
    /// </summary>
    public void InitPropsList(bool bol,int it)
    {
        PlayerProxy tProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo tBaseInfo = tProxy.playerBaseInfo;

        // Writes the player's level into the static PlayerVIPWnd.mVIPType. InitItemDataShow and
        // the button states read it from there.
        PlayerVIPWnd.mVIPType = tBaseInfo.vipLevel;
        this.mLabelTip1.text = string.Format("[b]Z{0}", PlayerVIPWnd.mVIPType);
        if (PlayerVIPWnd.mVIPType == 0)
        {
            // Level 0 shows the bare prefix without a number.
            this.mLabelTip1.text = string.Format("[b]Z");
        }
        int tLastVIPValue = 0;
        int tNowVIPValue = tBaseInfo.vipExp;

        int tNextvipGold = 0;
        // Level 15 and above count as the top level: no next level is looked up, the bar is drawn
        // at its full 310 width and only the current exp is shown.
        if (PlayerVIPWnd.mVIPType >= 15)
        {
            this.mLabelTip21.text = string.Format(Game.GetLanguageByKey("VipUI00000005"));
            this.mLabelTip22.text = null;

            UISprite tUSprite = PublicFunction.GetComponentByLocalPath<UISprite>(this.mLabelTip21.gameObject, "Day");

            tUSprite.enabled = false;

            this.mLabelTip3.text = string.Format("[b]{0}", tNowVIPValue);
            this.mLabelTip4.SetDimensions(310, 36);
            this.mLabelTip4.enabled = true;
        }
        else
        {
            // Pay of the next level's row is the exp threshold. For example, with 500 exp and a
            // threshold of 2000, the hint shows 1500 remaining and the text reads 500/2000.
            tNextvipGold = DBStore.instance.getVip(PlayerVIPWnd.mVIPType + 1).Pay;

            tLastVIPValue = tNextvipGold - tNowVIPValue;
            this.mLabelTip21.text = string.Format(Game.GetLanguageByKey("AdditionalWord34"), tLastVIPValue);
            this.mLabelTip22.text = string.Format(Game.GetLanguageByKey("AdditionalWord35"), (PlayerVIPWnd.mVIPType + 1));

            UISprite tUSprite = PublicFunction.GetComponentByLocalPath<UISprite>(this.mLabelTip21.gameObject, "Day");

            tUSprite.enabled = true;

            this.mLabelTip3.text = string.Format("[b]{0}/{1}", tNowVIPValue, tNextvipGold);

            float Base_width = 0;
            Base_width = (float)tNowVIPValue / (float)tNextvipGold;
            // A ratio of zero or less is raised to 0.001 so the width stays positive.
            if (Base_width <= 0)
            {
                Base_width = .001f;
            }
            // Converts the ratio to pixels on a 310-wide bar. 500/2000 gives 77.5, drawn as 77,
            // while 50/2000 gives 7.75, which falls under the 16-pixel minimum and hides the bar.
            Base_width = 310 * Base_width;
            if (Base_width <= 16)
            {
                this.mLabelTip4.SetDimensions(16, 36);
                this.mLabelTip4.enabled = false;
            }
            else
            {
                this.mLabelTip4.enabled = true;
                this.mLabelTip4.SetDimensions((int)Base_width, 36);
            }
        }

        // Without the includeInactive flag, only active colliders are rebound here.
        BoxCollider[] tBoxs = this.gameObject.GetComponentsInChildren<BoxCollider>();
        foreach (BoxCollider tBox in tBoxs)
        {
            UIEventListener tListener = UIEventListener.Get(tBox.gameObject);
            tListener.onClick = DealClickUIButton;
        }
        this.num = mVIPXMLList.Count;

        this.ChooseVIP = PlayerVIPWnd.mVIPType;

        if (ChooseVIP <= 0)
        {
            ChooseVIP = 0;
        }

        // One wrap cell per VIP row, so maxNum equals the number of levels.
        VIPShow.maxNum = this.num;

        if (it <= 0)
        {
            this.VIPShow.first = PlayerVIPWnd.mVIPType;
        }
        else
        {
            this.VIPShow.first = it;
        }

        if (this.VIPShow.first <= 0)
        {
            this.VIPShow.first = 0;
        }

        this.VIPShow.updateItemCallback = this.InitItemDataShow;
        this.VIPShow.clickCallback = this.DealClickUIButton;

        this.VIPShow.centerCallback = WhenDragFinish1;

        // While the recharge panel is showing, the reset is postponed, and oncebol records that
        // BtnGoToVIP must perform it.
        if (!VIPProxy.mPanelRechargeSign)
        {//不是充值页面才更新
            this.VIPShow.Reset(bol);
        }
        else
        {
            oncebol = true;
        }
        // The arrows hide at the ends of the list: the left one at index 0, the right one at the
        // last VIP row.
        if (this.VIPShow.first == 0)
        {
            this.CaseMove1.enabled = false;
        }
        else
        {
            this.CaseMove1.enabled = true;
        }
        if (this.VIPShow.first == (this.mVIPXMLList.Count - 1))
        {
            this.CaseMove2.enabled = false;
        }
        else
        {
            this.CaseMove2.enabled = true;
        }

    }

    /// <summary>
    /// Runs when the wrap list centres a cell. The cell's index becomes the selection, and the
    /// arrows are updated for that index.
    /// </summary>
    private void WhenDragFinish1(GameObject obj)
    {
        int tID = VIPShow.GetIndex(obj);
        ChooseVIP = tID;
        // Passing false means the list is not sprung again, because it is already centred.
        InitDataSoHard(tID, false);
        if (tID == 0)
        {
            this.CaseMove1.enabled = false;
        }
        else
        {
            this.CaseMove1.enabled = true;
        }
        if (tID == (this.mVIPXMLList.Count - 1))
        {
            this.CaseMove2.enabled = false;
        }
        else
        {
            this.CaseMove2.enabled = true;
        }

        // Sets the clipping softness to 0 horizontally and 20 vertically after each centring.
        this.VIPShow.transform.parent.GetComponent<UIPanel>().clipSoftness = new Vector2(0,20);

    }

    /// <summary>
    /// 刷新界面,设置领取后按钮变色
    /// </summary>
    public void InitDataRefreshList(int type)
    {
        VIPProxy tVProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
        if (tVProxy != null)
        {
            ErrorCodeWnd.ItemCoinCollect tItemCollect = new ErrorCodeWnd.ItemCoinCollect();
            tItemCollect.collects = new List<ErrorCodeWnd.ItemCoinCollectInfo>();
            tItemCollect.useItemPos = true;
            tItemCollect.playItemScale = false;
            tItemCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
            // When the animation ends, InitDataRefreshList1 redraws the VIP cells so the button
            // states match the new reward status.
            tItemCollect.playEndCallBack = InitDataRefreshList1;
            
            int tCfgID = 0;

            if (type == 1)
            {
                tCfgID = tVProxy.mSendGetVIPDatas;
                for (int i = 0; i < DBStore.instance.DropboxDic()[mVIPGiftDic[tCfgID].FreeGiftID].Items.Count; i++)
                {
                    ErrorCodeWnd.ItemCoinCollectInfo tInfo = new ErrorCodeWnd.ItemCoinCollectInfo();
                    tInfo.type = 0;
                    tInfo.tid = (uint)DBStore.instance.DropboxDic()[mVIPGiftDic[tCfgID].FreeGiftID].Items[i].id;
                    tInfo.count = DBStore.instance.DropboxDic()[mVIPGiftDic[tCfgID].FreeGiftID].Items[i].count;
                    // Each flying item starts at the matching Icon1, Icon2 and so on under the
                    // clicked cell object that the proxy stored when the request was sent.
                    tInfo.pos = PublicFunction.GetComponentByLocalPath<UILabel>(tVProxy.mSendGetVIPObj, "Icon" + (i + 1)).transform.position;
                    UIIconManager tIconManager = PublicFunction.GetComponentByLocalPath<UIIconManager>(tVProxy.mSendGetVIPObj, "Icon" + (i + 1) + "/BtnIcon");
                    tItemCollect.collects.Add(tInfo);
                }
            }
            else if (type == 2)
            {
                tCfgID = tVProxy.mSendGetVIPDatas;
                List<Shopitem> tShopitems = new List<Shopitem>();
                tShopitems.Clear();

                Dictionary<int, Shopitem> tShopitemsDict = DBStore.instance.ShopitemDic();

                foreach (Shopitem tItem in tShopitemsDict.Values)
                {
                    // Finds the shop row whose ID equals this level's ShopID and uses that row's
                    // ShopItemID dropbox. The search stops at the first match.
                    if (mVIPGiftDic[tCfgID].ShopID == tItem.ID)
                    {
                        for (int i = 0; i < DBStore.instance.DropboxDic()[tItem.ShopItemID].Items.Count; i++)
                        {
                            ErrorCodeWnd.ItemCoinCollectInfo tInfo = new ErrorCodeWnd.ItemCoinCollectInfo();
                            tInfo.type = 0;
                            tInfo.tid = (uint)DBStore.instance.DropboxDic()[tItem.ShopItemID].Items[i].id;
                            tInfo.count = DBStore.instance.DropboxDic()[tItem.ShopItemID].Items[i].count;
                            tInfo.pos = PublicFunction.GetComponentByLocalPath<UILabel>(tVProxy.mSendGetVIPObj, "Icon" + (i + 1)).transform.position;
                            UIIconManager tIconManager = PublicFunction.GetComponentByLocalPath<UIIconManager>(tVProxy.mSendGetVIPObj, "Icon" + (i + 1) + "/BtnIcon");

                            tItemCollect.collects.Add(tInfo);
                        }
                        break;
                    }
                }
            }
            else if (type == 3)
            {
                tCfgID = tVProxy.mSendGetVIPDatas;
                for (int i = 0; i < DBStore.instance.DropboxDic()[mVIPGiftDic[tCfgID].DailyGiftID].Items.Count; i++)
                {
                    ErrorCodeWnd.ItemCoinCollectInfo tInfo = new ErrorCodeWnd.ItemCoinCollectInfo();
                    tInfo.type = 0;
                    tInfo.tid = (uint)DBStore.instance.DropboxDic()[mVIPGiftDic[tCfgID].DailyGiftID].Items[i].id;
                    tInfo.count = DBStore.instance.DropboxDic()[mVIPGiftDic[tCfgID].DailyGiftID].Items[i].count;
                    tInfo.pos = PublicFunction.GetComponentByLocalPath<UILabel>(tVProxy.mSendGetVIPObj, "Icon" + (i + 1)).transform.position;
                    UIIconManager tIconManager = PublicFunction.GetComponentByLocalPath<UIIconManager>(tVProxy.mSendGetVIPObj, "Icon" + (i + 1) + "/BtnIcon");
                    tItemCollect.collects.Add(tInfo);
                }
            }
            // The proxy plays the collection. If type is not 1, 2 or 3, it receives an empty list.
            tVProxy.SetFlyGift(tItemCollect);
        }
        
    }
    /// <summary>
    /// The redraw is skipped while the recharge panel is in front. The VIP list is reset anyway
    /// when the player switches back.
    /// </summary>
    public void InitDataRefreshList1()
    {
        if (!VIPProxy.mPanelRechargeSign)
        {
            VIPShow.RefreshList();
        }
    }
    /// <summary>
    /// Removes drag forwarding from the cell's children and shows the BuyAn marker only on the cell
    /// whose level equals ChooseVIP.
    /// </summary>
    private void InitItemDataType(GameObject item, int index)
    {
        UIDragScrollView[] tDrags = item.gameObject.GetComponentsInChildren<UIDragScrollView>(true);
        foreach (UIDragScrollView drag in tDrags)
        {
            if (drag != null)
            {
                Destroy(drag);
            }
        }
        Vip tVip = mVIPXMLList[index];
        GameObject vipBuyAn = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "BuyAn").gameObject;
        if (ChooseVIP == tVip.Level)
        {
            vipBuyAn.SetActive(true);
        }
        else
        {
            vipBuyAn.SetActive(false);
        }

    }
    /// <summary>
    /// Fills one VIP level cell from its row at index. Side1 shows daily gift icons, Side3 shows
    /// privilege text, Side4 shows free gift icons with a claim button, and Side2 shows the limited
    /// shop offer with a buy button.
    /// </summary>
    private void InitItemDataShow(GameObject item, int index)
    {
        //初始化VIP
        int nowLevel = PlayerVIPWnd.mVIPType;
        // Reward status of this level from the proxy's server data. It stays 0 when the level has
        // no entry or the proxy is missing.
        int mDayGift = 0;
        Vip tVip = mVIPXMLList[index];
        VIPProxy tVproxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
        if (tVproxy != null)
        {
            for (int i = 0; i < tVproxy.mVIPDataList.Count; i++)
            {
                if (tVproxy.mVIPDataList[i].level == tVip.Level)
                {
                    mDayGift = tVproxy.mVIPDataList[i].status;
                    break;
                }
            }
        }

        UILabel tTextLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side3/TextTip");
        // Removes the literal VIP text from the localized level caption.
        tTextLabel.text = string.Format(Game.GetLanguageByKey("VipUI00000006"), tVip.Level).Replace("VIP", string.Empty);
        
        UILabel tIconLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side2/TipLab");
        UILabel tIconLabe2 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side2/TiP");
        UILabel tIconLabe3 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side2/TiP1");


        UILabel tIconLabel1 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side2/Text1");
        UISprite tIconLabel1Side = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Side2/Text1/Side");
        UILabel tIconLabel2 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side2/Text2");
        UISprite tIconLabel2Side = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Side2/Text2/Side");
        UILabel tIconLabel3 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side2/Text");
        UILabel tButtonLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side2/Buy1/Label");
       
        GameObject TipBuyAnDayZhe = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Side2/Buy1").gameObject;
        GameObject TipBuyAnDay = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Side2/Buy1An").gameObject;
        GameObject TipBuyAnYet = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Side2/Buy1An1").gameObject;

        GameObject TipBuyAnDayMaxZhe = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Side4/Buy1An").gameObject;
        GameObject TipBuyAnDayMax = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Side4/Buy1An1").gameObject;

        UILabel tButtonTipLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side2/Buy1An1/Label");

        UILabel tButtonMaxLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side4/Buy1An1/Label");
        UILabel tButtonMaxLabel2 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side4/Buy1/Label");
        GameObject tButtonMaxDown = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Side4/Buy1").gameObject;


        //vip特权图标7
        List<UILabel> tTeQuanList = new List<UILabel>();
        // All four Side1 slots are turned on first, so a recycled cell that earlier had slots
        // hidden shows them again before the trimming below.
        for (int i = 1; i < 5; i++)
        {
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side1/Icon" + i).gameObject.SetActive(true);
            tTeQuanList.Add(PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side1/Icon" + i));
        }

        //限购店7
        List<UILabel> tXianGouDianList = new List<UILabel>();
        for (int i = 1; i < 5; i++)
        {
            tXianGouDianList.Add(PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side2/Icon" + i));
        }

        //每日奖励17
        List<UILabel> tDayGiftList = new List<UILabel>();
        for (int i = 1; i < 5; i++)
        {
            tDayGiftList.Add(PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side4/Icon" + i));
        }

        // Slot count follows the daily gift dropbox size: 3 items hide slot 4, and 2 items hide
        // slots 3 and 4. Any other size keeps all four slots, so the dropbox needs at least four
        // items.
        if (DBStore.instance.DropboxDic()[mVIPGiftDic[tVip.Level].DailyGiftID].Items.Count == 3)
        {
            tTeQuanList.Remove(PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side1/Icon4"));
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side1/Icon4").gameObject.SetActive(false);
        }
        if (DBStore.instance.DropboxDic()[mVIPGiftDic[tVip.Level].DailyGiftID].Items.Count == 2)
        {
            tTeQuanList.Remove(PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side1/Icon3"));
            tTeQuanList.Remove(PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side1/Icon4"));
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side1/Icon3").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side1/Icon4").gameObject.SetActive(false);
        }

        //每日奖励->赋值
        for (int i = 0; i < tTeQuanList.Count; i++)
        {
            // Slot i shows the dropbox item at the same position i.
            int tItem_id = DBStore.instance.DropboxDic()[mVIPGiftDic[tVip.Level].DailyGiftID].Items[i].id;
            int tItem_count = DBStore.instance.DropboxDic()[mVIPGiftDic[tVip.Level].DailyGiftID].Items[i].count;
            bool tisGetIcon = false;
            GameObject tIcon = null;

            Transform t_IconTra = tTeQuanList[i].transform;
            // An existing BtnIcon child is handed to the resource manager to be reused, so
            // recycled cells do not stack new icons.
            for (int j = 0; j < t_IconTra.childCount; j++)
            {
                GameObject t_GO = t_IconTra.GetChild(j).gameObject;
                if (t_GO.name == "BtnIcon")
                {
                    //特权之物品
                    if (DBStore.instance.ItemDic()[tItem_id].ItemType == 5)
                    {

                        tIcon = Game.GetResourceManager().GetIconByKey(t_GO, tItem_id, IconType.GemIcon, 8, IconSize.Fine);
                    }
                    else
                    {
                        tIcon = Game.GetResourceManager().GetIconByKey(t_GO, tItem_id, IconType.ItemIcon, 8, IconSize.Fine);
                    }

                    tisGetIcon = true;
                }
            }

            if (!tisGetIcon)
            {
                if (DBStore.instance.ItemDic()[tItem_id].ItemType == 5)
                {
                    // No icon child exists yet, so tIcon is still null here and the resource
                    // manager is asked for a new icon.
                    tIcon = Game.GetResourceManager().GetIconByKey(tIcon, tItem_id, IconType.GemIcon, 8, IconSize.Fine);
                }
                else
                {
                    tIcon = Game.GetResourceManager().GetIconByKey(tIcon, tItem_id, IconType.ItemIcon, 8, IconSize.Fine);
                }
            }


            tIcon.transform.parent = tTeQuanList[i].transform;
            tIcon.transform.localPosition = Vector3.zero;
            tIcon.transform.localScale = new Vector3(0.85f, 0.85f, 1);
            tIcon.name = "BtnIcon";
            // Stores the item id in the slot's label and disables the label, so the id stays
            // hidden. A BtnIcon click reads it back from the icon's parent label to open the item
            // tip.
            tTeQuanList[i].text = tItem_id.ToString();
            tTeQuanList[i].enabled = false;
            // The quantity badge appears only for stacks larger than one.
            if (tItem_count > 1)
            {
                tIcon.GetComponent<UIIconManager>().quantity.text = "[b]" + tItem_count.ToString();
                tIcon.GetComponent<UIIconManager>().quantity.gameObject.SetActive(true);
            }
            else
            {
                tIcon.GetComponent<UIIconManager>().quantity.gameObject.SetActive(false);
            }

            UIDragScrollView mDrag = null;
                    // Gives the icon a UIDragScrollView pointing at the list's scroll view, so a
                    // drag that starts on an icon still scrolls the level list.
                    mDrag = tIcon.GetComponent<UIDragScrollView>();
                    if (mDrag == null)
                    {
                        mDrag = tIcon.AddComponent<UIDragScrollView>();
                    }
                    mDrag.scrollView = this.VIPShow.transform.parent.GetComponent<UIScrollView>();
            // Icons are created at runtime, after Start's binding pass, so their colliders are
            // bound here.
            BoxCollider[] tBoxes = tIcon.gameObject.GetComponentsInChildren<BoxCollider>(true);
            foreach (BoxCollider tBox in tBoxes)
            {
                UIEventListener tListener = UIEventListener.Get(tBox.gameObject);
                tListener.onClick = DealClickUIButton;
            }
            
        }

        //标签
        UILabel tBuyLimitLabel7 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side3/Text1/Text1");
        // Starts with the bold tag only. Privilege lines and extra show lines are appended to it.
        tBuyLimitLabel7.text = "[b]";

        //大段Text
        for (int i = 0; i < mVIPXMLDic[tVip.Level].Privilege.Count; i++)
        {
            // A privilege is listed only when this level grants a positive count and its
            // definition has Reveal equal to 1. Its language template is formatted with that
            // count.
            if (mVIPXMLDic[tVip.Level].Privilege[i].count > 0 && mVIPBaseDic[mVIPXMLDic[tVip.Level].Privilege[i].id].Reveal == 1)
            {
                tBuyLimitLabel7.text = tBuyLimitLabel7.text + string.Format(Game.GetLanguageByKey(mVIPBaseDic[mVIPXMLDic[tVip.Level].Privilege[i].id].Value) + "", mVIPXMLDic[tVip.Level].Privilege[i].count);
                
            }
        }
        List<VipShow> TipTWO2 = new List<VipShow>(DBStore.instance.VipShowDic().Values);
        // Also appends every VipShow entry configured for this level, in dictionary order.
        for (int i = 0; i < TipTWO2.Count; i++)
        {
            if (TipTWO2[i].Level == tVip.Level)
            {
                tBuyLimitLabel7.text = tBuyLimitLabel7.text + string.Format(Game.GetLanguageByKey(TipTWO2[i].Language));
            }

        }

        // Level 0 shows a localized caption in the second label instead of a level number.
        if (tVip.Level > 0)
        {
            tIconLabe2.text = string.Format("[b]Z{0}", tVip.Level);
            tIconLabe3.text = null;
        }
        else
        {
            tIconLabe2.text = null;
            tIconLabe3.text = Game.GetLanguageByKey("VipUI00000017");
        }

        //每日奖励->赋值
        for (int i = 0; i < tDayGiftList.Count; i++)
        {
            int tItem_id = DBStore.instance.DropboxDic()[mVIPGiftDic[tVip.Level].FreeGiftID].Items[i].id;
            int tItem_count = DBStore.instance.DropboxDic()[mVIPGiftDic[tVip.Level].FreeGiftID].Items[i].count;
            bool tisGetIcon = false;
            GameObject tIcon = null;

            Transform t_IconTra = tDayGiftList[i].transform;
            for (int j = 0; j < t_IconTra.childCount; j++)
            {
                GameObject t_GO = t_IconTra.GetChild(j).gameObject;
                if (t_GO.name == "BtnIcon")
                {
                    tIcon = Game.GetResourceManager().GetIconByKey(t_GO, tItem_id, IconType.ItemIcon, 8, IconSize.Fine);
                    tisGetIcon = true;
                }
            }

            if (!tisGetIcon)
            {
                tIcon = Game.GetResourceManager().GetIconByKey(tIcon, tItem_id, IconType.ItemIcon, 8, IconSize.Fine);
            }

            tIcon.transform.parent = tDayGiftList[i].transform;
            tIcon.transform.localPosition = Vector3.zero;
            tIcon.transform.localScale = new Vector3(0.85f, 0.85f, 1);
            tIcon.name = "BtnIcon";
            tDayGiftList[i].text = tItem_id.ToString();
            tDayGiftList[i].enabled = false;
            if (tItem_count > 1)
            {
                tIcon.GetComponent<UIIconManager>().quantity.text = "[b]" + tItem_count.ToString();
                tIcon.GetComponent<UIIconManager>().quantity.gameObject.SetActive(true);
            }
            else
            {
                tIcon.GetComponent<UIIconManager>().quantity.gameObject.SetActive(false);
            }

            UIDragScrollView mDrag = null;
                    mDrag = tIcon.GetComponent<UIDragScrollView>();
                    if (mDrag == null)
                    {
                        mDrag = tIcon.AddComponent<UIDragScrollView>();
                    }
                    mDrag.scrollView = this.VIPShow.transform.parent.GetComponent<UIScrollView>();
            BoxCollider[] tBoxes = tIcon.gameObject.GetComponentsInChildren<BoxCollider>(true);
            foreach (BoxCollider tBox in tBoxes)
            {
                UIEventListener tListener = UIEventListener.Get(tBox.gameObject);
                tListener.onClick = DealClickUIButton;
            }
            
        }

        //点击按钮
        tIconLabel.text = string.Format(Game.GetLanguageByKey("VipUI00000009"));





        Dictionary<int, Shopitem> tShopitemsDict = DBStore.instance.ShopitemDic();
        List<Shopitem> tShopitems = new List<Shopitem>();
        tShopitems.Clear();

        List<VipGift> tSuperGifts = new List<VipGift>();
        // Collects shop rows from shop 1 that some VipGift row points to through its ShopID. Each
        // gift adds at most one row.
        foreach (VipGift tGift in DBStore.instance.VipGiftDic().Values)
        {
            tSuperGifts.Add(tGift);
        }

        for (int i = 0; i < tSuperGifts.Count; i++)
        {            
            foreach (Shopitem tItem in tShopitemsDict.Values)
            {
                if (tItem.ShopID == 1 && tSuperGifts[i].ShopID == tItem.ID)
                {
                    tShopitems.Add(tItem);
                    break;
                }
            }
        }

        int tShopItemID = 0;
        for (int i = 0; i < tShopitems.Count; i++)
        {
            // Limit[1] holds the VIP level the offer belongs to. When several rows match, the last
            // one wins.
            if (tShopitems[i].Limit[1] == tVip.Level)
            {
                tShopItemID = tShopitems[i].ShopItemID;
                tIconLabel1.text = string.Format("[b][c90000]{0}", tShopitems[i].PayValue[1]);
                // The text width scales with the price digits: below 1000 uses 3.7, 10000 and
                // above uses 5, and otherwise 4.5. For example, a price of 2500 gives 4.5.
                if (tShopitems[i].PayValue[1] < 1000)
                {
                    tIconLabel3.transform.localScale = new Vector3(3.7f, tIconLabel3.transform.localScale.y, tIconLabel3.transform.localScale.z);
                }
                else if (tShopitems[i].PayValue[1] >= 10000)
                {
                    tIconLabel3.transform.localScale = new Vector3(5, tIconLabel3.transform.localScale.y, tIconLabel3.transform.localScale.z);
                }
                else
                {
                    tIconLabel3.transform.localScale = new Vector3(4.5f, tIconLabel3.transform.localScale.y, tIconLabel3.transform.localScale.z);
                }

                tIconLabel2.text = string.Format("[b][3f8000]{0}", tShopitems[i].CostValue[1]);

                // Places each trailing sprite 2 pixels past the right edge of its rendered number,
                // so it follows the text width.
                tIconLabel1Side.transform.localPosition = new Vector3(tIconLabel1.drawingDimensions.z + 2, 0, 0);
                tIconLabel2Side.transform.localPosition = new Vector3(tIconLabel2.drawingDimensions.z + 2, 0, 0);
            }
        }


        //Price ControL
        if (tShopItemID == 0)
        {
            Debug.LogWarning("没有找到该物品");
            return;
        }
        UILabel ttIconLabel1 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side2/Icon1/aa");
        UILabel ttIconLabel2 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side2/Icon2/aa");
        UILabel ttIconLabel3 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side2/Icon3/aa");
        UILabel ttIconLabel4 = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Side2/Icon4/aa");
        
        for (int i = 0; i < tXianGouDianList.Count; i++)
        {
            UILabel tItemTextName = PublicFunction.GetComponentByLocalPath<UILabel>(tXianGouDianList[i].gameObject, "aa");
            // Side2 always fills four offer slots from the offer's dropbox, which therefore needs
            // at least four items.
            int tItem_id = DBStore.instance.DropboxDic()[tShopItemID].Items[i].id;
            int tItem_count = DBStore.instance.DropboxDic()[tShopItemID].Items[i].count;
            tItemTextName.text = string.Format("[b]{0}", Game.GetLanguageByKey(DBStore.instance.ItemDic()[tItem_id].ItemName));
            //添加颜色
            PlayerShopWnd.AddColourWithLabel(tItemTextName,tItem_id);

            bool tisGetIcon = false;
            GameObject tIcon = null;

            Transform t_IconTra = tXianGouDianList[i].transform;
            for (int j = 0; j < t_IconTra.childCount; j++)
            {
                GameObject t_GO = t_IconTra.GetChild(j).gameObject;
                if (t_GO.name == "BtnIcon")
                {
                    tIcon = Game.GetResourceManager().GetIconByKey(t_GO, tItem_id, IconType.ItemIcon, 8, IconSize.Fine);
                    tisGetIcon = true;
                }
            }

            if (!tisGetIcon)
            {
                tIcon = Game.GetResourceManager().GetIconByKey(tIcon, tItem_id, IconType.ItemIcon, 8, IconSize.Fine);
            }

            tIcon.transform.parent = tXianGouDianList[i].transform;
            tIcon.transform.localPosition = Vector3.zero;
            tIcon.transform.localScale = new Vector3(0.85f, 0.85f, 1);
            tIcon.name = "BtnIcon";
            tXianGouDianList[i].text = tItem_id.ToString();
            tXianGouDianList[i].enabled = false;
            if (tItem_count > 1)
            {
                tIcon.GetComponent<UIIconManager>().quantity.text = "[b]" + tItem_count.ToString();
                tIcon.GetComponent<UIIconManager>().quantity.gameObject.SetActive(true);
            }
            else
            {
                tIcon.GetComponent<UIIconManager>().quantity.gameObject.SetActive(false);
            }

            UIDragScrollView mDrag = null;
                    mDrag = tIcon.GetComponent<UIDragScrollView>();
                    if (mDrag == null)
                    {
                        mDrag = tIcon.AddComponent<UIDragScrollView>();
                    }
                    mDrag.scrollView = this.VIPShow.transform.parent.GetComponent<UIScrollView>();
            BoxCollider[] tBoxes = tIcon.gameObject.GetComponentsInChildren<BoxCollider>(true);
            foreach (BoxCollider tBox in tBoxes)
            {
                UIEventListener tListener = UIEventListener.Get(tBox.gameObject);
                tListener.onClick = DealClickUIButton;
            }
        }

        // Status 0 with the level reached shows the Side4 Buy1 claim button. Below that level, its
        // Buy1An placeholder is shown instead.
        if (mDayGift == 0)
        {

            if (nowLevel >= tVip.Level)
            {
                // The Buy1 click handler compares this label text with the same language key to
                // choose claim instead of purchase, so the two must stay equal.
                tButtonMaxLabel2.text = Game.GetLanguageByKey("VipUI00000013");
                tButtonMaxDown.SetActive(true);
                TipBuyAnDayMaxZhe.SetActive(false);
            }
            else
            {
                tButtonMaxLabel2.text = Game.GetLanguageByKey("VipUI00000013");
                tButtonMaxDown.SetActive(false);
                TipBuyAnDayMaxZhe.SetActive(true);
            }
            tButtonLabel.text = Game.GetLanguageByKey("VipUI00000011");
            TipBuyAnDay.SetActive(false);
            TipBuyAnDayZhe.SetActive(true);
            TipBuyAnDayMax.SetActive(false);
        }
        else
        {

            // Any non-zero status shows Side4's Buy1An1 in place of both claim controls. Status 3
            // then brings back the claim button or its placeholder depending on level.
            tButtonMaxLabel2.text = Game.GetLanguageByKey("VipUI00000014");
            tButtonMaxLabel.text = string.Format("[148500]{0}", Game.GetLanguageByKey("VipUI00000014"));

            tButtonMaxDown.SetActive(false);
            TipBuyAnDayMaxZhe.SetActive(false);
            TipBuyAnDayMax.SetActive(true);


            if (mDayGift == 1)
            {
                tButtonLabel.text = Game.GetLanguageByKey("VipUI00000011");
                TipBuyAnDay.SetActive(false);
                TipBuyAnDayZhe.SetActive(true);
            }
            else if (mDayGift == 2)
            {
                // Status 2 and status 3 show Side2's Buy1An and hide both the buy button and the
                // Buy1An1 lock.
                tButtonLabel.text = Game.GetLanguageByKey("VipUI00000012");
                TipBuyAnDay.SetActive(true);
                TipBuyAnYet.SetActive(false);
                TipBuyAnDayZhe.SetActive(false);
            }
            else if (mDayGift == 3)
            {
                if (nowLevel >= tVip.Level)
                {
                    tButtonMaxLabel2.text = Game.GetLanguageByKey("VipUI00000013");
                    tButtonMaxDown.SetActive(true);
                    TipBuyAnDayMaxZhe.SetActive(false);
                }
                else
                {
                    tButtonMaxLabel2.text = Game.GetLanguageByKey("VipUI00000013");
                    tButtonMaxDown.SetActive(false);
                    TipBuyAnDayMaxZhe.SetActive(true);
                }
                TipBuyAnDayMax.SetActive(false);
                tButtonLabel.text = Game.GetLanguageByKey("VipUI00000012");
                TipBuyAnDay.SetActive(true);
                TipBuyAnYet.SetActive(false);
                TipBuyAnDayZhe.SetActive(false);
            }
        }
        // Runs last and overrides Side2: for levels above the player's own, only the Buy1An1 lock
        // is left visible.
        if (tVip.Level <= PlayerVIPWnd.mVIPType)
        {
            TipBuyAnYet.SetActive(false);
        }
        else
        {
            TipBuyAnYet.SetActive(true);
            TipBuyAnDay.SetActive(false);
            TipBuyAnDayZhe.SetActive(false);
        }


        //明日按钮
        tButtonTipLabel.text = string.Format(Game.GetLanguageByKey("VipUI00000016"), tVip.Level);
    }

    /// <summary>
    /// Springs the list to id only when iss is true. The drag-finish path passes false because the
    /// list is already centred.
    /// </summary>
    private void InitDataSoHard(int id, bool iss)
    {
        if (iss)
        {
            VIPShow.SpringList(id);
        }
    }

    /// <summary>
    /// Back-key close, with the same steps as the CloseBtn click: pop the back handler, play a
    /// sound, close the window and check pending pay bills.
    /// </summary>
    private void DealClickUIButtonAndr()
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(PlayerVIPWnd.NAME);

        VIPProxy.VerificationPayBill();
    }

    /// <summary>
    /// Adds an inspector context-menu entry that runs the close path while in the editor.
    /// </summary>
    [ContextMenu("tq")]
    private void tq()
    {
        DealClickUIButtonAndr();
    }

    /// <summary>
    /// 事件回调
    /// </summary>
    /// <param name="clickBtn"></param>
    private void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseBtn"))
        {

            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(700007);
            Game.GetUIManager().CloseWnd(PlayerVIPWnd.NAME);

            VIPProxy.VerificationPayBill();
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {
            int tId = 0;
            // The icon's parent label holds the item id written when the icon was placed. If the
            // text does not parse, tId stays 0.
            int.TryParse(clickBtn.transform.parent.GetComponent<UILabel>().text, out tId);

            VIPProxy tPonyProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            if (tPonyProxy != null)
            {

                Game.GetAudioManager().PlayUIAudio(1001); ;

                tPonyProxy.OpenTipById(tId);
            }
        }
        else if (clickBtn.name.Equals("Buy"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            int tID = 0;
            // The parent's name is parsed as the VIP list index to spring to.
            int.TryParse((clickBtn.transform.parent).name, out tID);
            ChooseVIP = tID;
            InitDataSoHard(ChooseVIP, true);
        }
        else if (clickBtn.name.Equals("BtnGoToCharge"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // Recharge opens when VIPProxy reports pay as open or when OpenCharge is set in the
            // inspector. Otherwise a localized notice is posted.
            if (VIPProxy.IsOpenPay || OpenCharge)
            {
                // The flag is set before InitDataRecharge, because that method resets the recharge
                // list only while the flag is true.
                VIPProxy.mPanelRechargeSign = true;
                PanelRecharge.SetActive(true);
                InitDataRecharge();
            }
            else
            {
                Facade.Instance.SendNotification(ErrorCodeNoticeId, Game.GetLanguageByKey("ErrorTestcode000001"));
            }
        }
        else if (clickBtn.name.Equals("BuyRecharge"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);

            // Ignores clicks while the cooldown runs. Setting the timer to 1 starts the roughly
            // two-second lockout that Update counts down.
            if (LatterTime > 0)
            {
                return;
            }
            LatterTime = 1;
            int tID = 0;
            // The parent label holds the mPayList index written by InitItemData, and it selects
            // the pay entry being bought.
            int.TryParse(clickBtn.transform.parent.GetComponent<UILabel>().text, out tID);

            Pay tData = mPayList[tID];

            PlayerProxy tPonyProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo tBaseInfo = tPonyProxy.playerBaseInfo;

            VIPProxy tVProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;

            if (tData.Type == 2)
            {
                if (tVProxy.PayStatusDic.ContainsKey((uint)tData.ID))
                {
                    // A Type 2 purchase is refused while more than 30 remain on its existing
                    // status entry. With 30 or fewer left, or no entry, it goes ahead.
                    if (tVProxy.PayStatusDic[(uint)tData.ID].left > 30)
                    {
                        Facade.Instance.SendNotification(ErrorCodeNoticeId, Game.GetLanguageByKey("PayCodeDes100001"));
                        return;
                    }
                }
            }
            else if (tData.Type == 3)
            {
                // A Type 3 entry can be bought only once: any existing status entry refuses it.
                if (tVProxy.PayStatusDic.ContainsKey((uint)tData.ID))
                {
                    Facade.Instance.SendNotification(ErrorCodeNoticeId, Game.GetLanguageByKey("PayCodeDes100002"));
                    return;
                }
            }

            WWWForm tWWWForm = new WWWForm();
            tWWWForm.AddField("account", Game.GetSDKProxy().userID);
            tWWWForm.AddField("serverid", LoginWnd.selectedServer);
            tWWWForm.AddField("itemid", tData.ID);
            tWWWForm.AddField("channel", SDKProxy.GetSDKChannel());
            VIPProxy tVipProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            if (tVipProxy != null)
            {
                // The display name and item id are kept on the proxy for use once the payment
                // completes.
                tVipProxy.PayBillIdSuccessName = Game.GetLanguageByKey(tData.NameID);
                tVipProxy.PayBillIdSuccessId = tData.ItemID;
            }

            // Posts the order form to the configured pay address. The two numbers are the message
            // ids the net manager uses for the reply.
            Game.GetNetManager().ReqPostHttpURL(ClientConfig.instance.payNoIDAddress, tWWWForm.data, 2097159, 2097160);
        }
        else if (clickBtn.name.Equals("BtnGoToVIP"))
        {
            VIPProxy.mPanelRechargeSign = false;
            Game.GetAudioManager().PlayUIAudio(1001);
            PanelRecharge.SetActive(false);
            // Performs the VIPShow reset that InitPropsList postponed while the recharge panel was
            // in front.
            if (oncebol)
            {
                VIPShow.Reset(false);
            }
            oncebol = false;
        }
        else if (clickBtn.name.Equals("Sprite1"))
        {
            // Steps one level back from the current selection. WhenDragFinish1 then updates
            // ChooseVIP and the arrows once the list centres.
            VIPShow.SpringList(this.ChooseVIP - 1);
        }
        else if (clickBtn.name.Equals("Sprite2"))
        {
            VIPShow.SpringList(this.ChooseVIP + 1);
        }
        else if (clickBtn.name.Equals("GetDayGift"))
        {
            int tID = 0;
            // The cell object's name, two levels up from the button, is parsed as the VIP level.
            // The button's parent is passed along so the reward animation can find its icons.
            int.TryParse(clickBtn.transform.parent.parent.name, out tID);
            VIPProxy tVProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;

            if (tVProxy != null)
            {
                Game.GetAudioManager().PlayUIAudio(1001); ;

                tVProxy.SendGetDayVIPDatas(tID, clickBtn.transform.parent.gameObject);
            }
        }
        else if (clickBtn.name.Equals("Buy1"))
        {
            int tID = 0;
            int.TryParse(clickBtn.transform.parent.parent.name, out tID);
            UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "Label");
            // Both Side2 and Side4 buttons are named Buy1. Only the Side4 label can hold this
            // claim text, so any other text leads to the shop purchase.
            if (label.text == Game.GetLanguageByKey("VipUI00000013"))
            {
                VIPProxy tVProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;

                if (tVProxy != null)
                {
                    Game.GetAudioManager().PlayUIAudio(1001); ;

                    tVProxy.SendGetVIPDatas(tID, clickBtn.transform.parent.gameObject);
                }
            }
            else
            {
                Dictionary<int, Shopitem> tShopitemsDict = DBStore.instance.ShopitemDic();
                List<Shopitem> tShopitems = new List<Shopitem>();
                tShopitems.Clear();

                List<VipGift> tSuperGifts = new List<VipGift>();
                foreach (VipGift tGift in DBStore.instance.VipGiftDic().Values)
                {
                    tSuperGifts.Add(tGift);
                }




                // Builds the same set of shop-1 offers as InitItemDataShow, looping the other way
                // round.
                foreach (Shopitem tItem in tShopitemsDict.Values)
                {
                    for (int i = 0; i < tSuperGifts.Count; i++)
                    {
                        if (tItem.ShopID == 1 && tSuperGifts[i].ShopID == tItem.ID)
                        {
                            tShopitems.Add(tItem);
                            break;
                        }
                    }
                }



                for (int i = 0; i < tShopitems.Count; i++)
                {
                    // Only offers for this level priced in diamonds are checked. If the player
                    // lacks the diamonds, nothing is sent.
                    if (tShopitems[i].Limit[1] == tID && tShopitems[i].CostValue[0] == DiamondCostType)
                    {
                        if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, tShopitems[i].CostValue[1],false))
                        {
                            return;
                        }

                        PlayerProxy tPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

                        // Records the diamond spend for one VIP gift purchase at the offer's
                        // price.
                        tPlayerProxy.SetDiamondUse(PlayerProxy.DiamondUse.BUY_VIPGIFT, 1,
                            tShopitems[i].CostValue[1]);
                    }
                }

                VIPProxy tVProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;

                if (tVProxy != null)
                {
                    Game.GetAudioManager().PlayUIAudio(1001); ;

                    // The purchase request is sent even when no diamond-priced offer matched this
                    // level.
                    tVProxy.SendShopingFrag(tID, clickBtn.transform.parent.gameObject);
                }
            }

        }
    }

    void SendWWWPay()
    {
        // Builds a fixed order URL with all parameters written into the string, so nothing from
        // the current player or pay entry is used.
        string tUrl = string.Format("http://pay.example/?m=paycenter&c=index&a=createOrder&account=testaccount&serverid=1&channel=xy&itemid=100001");
        Game.GetNetManager().ReqHttpURL(tUrl);
    }

    void SendPay(string price, string billNo, string billTitle, string roleId, string zoneId)
    {
        PlayerProxy tPlayer = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo mBaseInfo = tPlayer.playerBaseInfo;

        // Passes the player's userID and LoginWnd.selectedServer to the SDK, with empty strings
        // for the last two arguments.
        Game.GetSDKProxy().PayWithAmount(price, billNo, billTitle, mBaseInfo.userID.ToString(), LoginWnd.selectedServer.ToString(), string.Empty, string.Empty);
    }

    /// <summary>
    /// 生成文件的md5校验值
    /// </summary>
    public static string GenerateFileMD5Upper(string url)
    {
        // A missing file gives an empty string, so callers can tell it apart from a real digest,
        // which always has 32 characters.
        if (!File.Exists(url))
        {
            return string.Empty;
        }
           byte[] bt = File.ReadAllBytes(url);

        if (bt == null)
        {
            return string.Empty;
        }
               
               // MD5 yields 16 bytes, which become 32 uppercase hex characters.
               byte[] md5Bytes =  new MD5CryptoServiceProvider().ComputeHash( bt );
                return byteArrayToString(md5Bytes);
    }
    /// <summary>
    /// Writes each byte as two uppercase hex digits, so for example the byte 10 becomes 0A.
    /// </summary>
    private static string byteArrayToString(byte[] arrInput)
    {
        StringBuilder sb = new StringBuilder(arrInput.Length);
        for (int i = 0; i < arrInput.Length; i++)
        {
            sb.Append(arrInput[i].ToString("X2"));
        }
        return sb.ToString();
    }

    /// <summary>
    /// Returns a 32-character lowercase hex MD5 of the text. Bytes come from Encoding.Default, so
    /// non-ASCII text hashes the same only when both sides use the same default encoding.
    /// </summary>
    public static string MD5Encrypt(string CryptText)
    {
        MD5 md5 = new MD5CryptoServiceProvider();
        byte[] dataSalt = Encoding.Default.GetBytes(CryptText);
        dataSalt = md5.ComputeHash(dataSalt);
        StringBuilder Md5data = new StringBuilder();
        foreach (var item in dataSalt)
        {
            // The x2 format gives lowercase hex with a leading zero, unlike the uppercase X2 used
            // by byteArrayToString.
            Md5data.AppendFormat("{0:x2}", item);
        }
        return Md5data.ToString();
    }

}
