/*
 * Runs a four-tab recycling window. Tabs 1 to 3 list recyclable entries from RecyclingProxy in a
 * PUIWrapContent grid, let the player pick up to six of them into numbered slots, and send that
 * pick to the server; tab 4 hands the panel over to HRSceneFuseWndComponent1. Clicks from the
 * panels, grid cells and icons all go to DealClickUIButton, which dispatches on the clicked
 * object's name and edits one of three selection lists chosen by RecyclingType. After a selection
 * list changes, ChooseInitDatas redraws the six slots and the yield total and refreshes the grid,
 * whose row callback InitItemDataMain fills cells through InitItemData. While a request is pending
 * mBigBlackBand is shown; the public result handlers then count the currency label up with iTween,
 * subtract the recycled amounts from the list, shake the central icon and, through the fade in
 * Update, pass itemCoinCollect to RecyclingProxy for the reward animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;
using UnityEngine;


public class HRSceneRecyclingWndComponent:MonoBehaviour  
{
    public bool DebugSign = true;
    /// <summary>
    /// Timer for the post-recycle fade in Update. It starts at 1 and drops by 2 per second while
    /// RecyclingOverSign is set, so a fade lasts about half a second, and it is put back to 1 when
    /// it runs out.
    /// </summary>
    private float tat = 1f;
    /// <summary>
    /// Overlay turned on when a recycle request is sent (OpenSendSlcik, OpenSendSlcik1,
    /// OpenSendSlcik2 and the inline sends in BtnRefinery) and turned off again in the
    /// parameterless OnClickRecyclingBack once the result has been applied.
    /// </summary>
    public GameObject mBigBlackBand;
    /// <summary>
    /// Per-tab lists fetched in Start from RecyclingProxy for types 1, 2 and 3. mListRecycling2 is
    /// also merged with fresh data whenever the BtnType2 tab is clicked.
    /// </summary>
    private List<Shopitem> mListRecycling1 = new List<Shopitem>();
    private List<Shopitem> mListRecycling2 = new List<Shopitem>();
    private List<Shopitem> mListRecycling3 = new List<Shopitem>();
    /// <summary>
    /// The list the grid currently shows. It is replaced when the tab changes or RefreshGolds runs,
    /// and the grid index stored in each cell's label points into it. Being static, it is shared by
    /// all instances and outlives the window, which is why Start clears it before loading.
    /// </summary>
    public static List<Shopitem> mListRecycling = new List<Shopitem>();
    /// <summary>
    /// Active tab: 1, 2 and 3 are the three recycle lists and 4 shows the fuse panel. Nearly every
    /// branch in the class switches on this value, so it must be set before InitPropsList or
    /// ChooseInitDatas runs.
    /// </summary>
    protected int RecyclingType = 1;
    /// <summary>
    /// Current pick for tab 2; mListChooseRecycling1 below holds tab 3 and mListChooseRecycling99
    /// tab 1. In each entry, Show is the slot index 0 to 5 it occupies and Count is the amount to
    /// recycle. The Buy and auto-add paths only add while a list holds fewer than six entries.
    /// </summary>
    private List<Shopitem> mListChooseRecycling = new List<Shopitem>();
    private List<Shopitem> mListChooseRecycling1 = new List<Shopitem>();
    private List<Shopitem> mListChooseRecycling99 = new List<Shopitem>();

    /// <summary>
    /// Item and hero tables from DBStore, keyed by table id. They are filled in Start before any
    /// drawing, because names, icons, atlases and the ItemColor check before sending are all read
    /// from them.
    /// </summary>
    private Dictionary<int, Item> mShopXml = new Dictionary<int, Item>();
    private Dictionary<int, Hero> mHeroXml = new Dictionary<int, Hero>();
    /// <summary>
    /// Reward fly description. OpenSendSlcik appends entries to it, OnClickRecyclingBack(int) and
    /// AckEquipRecycle set up its position, scale and end callback, and OnClickRecyclingBack1 hands
    /// it to RecyclingProxy.SetFlyGift and then empties its collects.
    /// </summary>
    private ErrorCodeWnd.ItemCoinCollect itemCoinCollect = new ErrorCodeWnd.ItemCoinCollect();
    /// <summary>
    /// Sprites and labels dimmed by Update during the fade (alpha tat minus 0.2) and set back to
    /// full alpha by the result handlers; the objects in Icon22 are deactivated during the fade.
    /// </summary>
    public List<UISprite> Icon00;
    public List<UILabel> Icon11;
    public List<GameObject> Icon22;
    /// <summary>
    /// Background whose TweenRotation is switched on while the central icon shakes and switched off
    /// when the shake completes.
    /// </summary>
    public UISprite BigBGR;
    public UIScrollBar mScrollBar;
    private UILabel mLabelGold;
    private UILabel mLabelText;
    /// <summary>
    /// Fuse panel found under PlayerFuseWnd. It is hidden on tabs 1 to 3, shown and initialised on
    /// tab 4, and also refreshed by RefreshGolds and OnClickRecyclingBack2.
    /// </summary>
    private HRSceneFuseWndComponent1 mHRSceneFuseWndComponent1;
    /// <summary>
    /// Ready effect under the gift button. ChooseInitDatas shows it while the current tab's
    /// selection is non-empty and hides it otherwise, and also when the list has no entries.
    /// </summary>
    private GameObject lizi;
    /// <summary>
    /// Set by OnFinishRecyclingShake and OnFinishRecyclingShake1; while it is true, Update runs the
    /// fade each frame until tat reaches zero and then clears it.
    /// </summary>
    private bool RecyclingOverSign = false;
    /// <summary>
    /// Light sprite that grows and fades out during the Update fade; OnClickRecyclingBack1 resets
    /// it to scale 0 and full alpha so the next fade starts from the same state.
    /// </summary>
    public UISprite UISpriteLight;
    public UISprite UISpriteGiftMain;
    /// <summary>
    /// Grid wrapper. InitPropsList sets its row count, first row and callbacks, and later calls to
    /// RefreshList or Reset make it fill rows through InitItemDataMain.
    /// </summary>
    public PUIWrapContent wrap;
    public static int NowHeroId = 0;
    /// <summary>
    /// Total yield of the current tab 2 or 3 selection: the sum of ShopID times Count over the
    /// selected entries. ChooseInitDatas sets it to 0 before summing so each redraw gives a fresh
    /// total.
    /// </summary>
    private int numdet = 0;
    /// <summary>
    /// Sprite of the central BtnIconNoD icon built by InitPropsList. It is tinted black as a
    /// silhouette, turned white when a shake finishes, kept white during the fade, and is the
    /// object the shake moves.
    /// </summary>
    protected UISprite mSprBtnIconNoD;
    /// <summary>
    /// Scroll position in rows, taken at the start of every click from the panel's clip offset. The
    /// parameterless OnClickRecyclingBack uses it to put the grid back at the same row after
    /// entries are removed.
    /// </summary>
    public float mNowTipes;
    /// <summary>
    /// Entry count of mListRecycling. It sizes the grid, hides cells past the end of the list and
    /// is lowered by one each time a recycled entry is removed.
    /// </summary>
    public int num;
    /// <summary>
    /// Cells per grid row and horizontal spacing between cells, copied from wrap in InitPropsList.
    /// InitItemDataMain uses both to clone and place cells, and the row-count sums divide by
    /// EachTypeNum.
    /// </summary>
    protected int EachTypeNum;
    protected int EachTypeSpacing;
    /// <summary>
    /// Marker moved onto the clicked tab button to show which tab is active.
    /// </summary>
    public GameObject BtnTypeCase;
    /// <summary>
    /// Yield figure and currency sprite beside the central icon. On tab 1 the label holds a fixed
    /// text from Code1000015 instead of a number and the sprite is hidden.
    /// </summary>
    public UILabel LabelHunyu;
    public UISprite SpriteHunyu;
    /// <summary>
    /// Parent of the six selection slots BtnGift0 to BtnGift5; each slot has a LabelNum and an Ad
    /// child with the same number.
    /// </summary>
    public GameObject ChooseObj;
    List<int> itemlist;

    /// <summary>
    /// Amount dialog for a tab 2 or 3 slot. It is shown by moving it to the origin and put away by
    /// moving it to y 5000.
    /// </summary>
    public GameObject mObjRecyclingFly;
    /// <summary>
    /// Pending amount in the dialog and its cap (the owned count) for tab 2; the ...1 pair is the
    /// same for tab 3. The pending amount only reaches the slot's entry when Yes is clicked.
    /// </summary>
    private int ChooseUseNum;
    private int ChooseUseNumMax;
    private int ChooseUseNum1;
    private int ChooseUseNumMax1;
    /// <summary>
    /// Slot index 0 to 5 whose dialog is open; read by Yes and by the +/- buttons through addvo.
    /// </summary>
    private int chooseSize;
    /// <summary>
    /// Last currency totals seen: oldGolds is the player's jade and oldGolds1 the count of bag item
    /// tid 40000023. The parameterless OnClickRecyclingBack subtracts these from the new totals to
    /// get the amount to count up.
    /// </summary>
    private int oldGolds = 0;
    private int oldGolds1 = 0;
    /// <summary>
    /// Values the currency label counts up from: FightMove adds the tween value to them, and
    /// ModifyFight stores the final total when the tween ends.
    /// </summary>
    private int fight = 0;
    private int fight1 = 0;
    /// <summary>
    /// Index into mListRecycling that SendRecyclingWithTest copies into the tab 1 selection.
    /// </summary>
    private int SendRecyclingWithTestSign = 0;

    private void Start()
    {
        // Registers the device back key so it closes the window through DealClickUIButtonAndr.
        // Both that handler and the CloseBtn branch pop the callback again when the window closes.
        Game.Instance().PushKeyPressedCallBack(() =>
            {
                DealClickUIButtonAndr();
            });
        DebugSign = false;

        // Routes every collider under the three panels, inactive ones included, to
        // DealClickUIButton, which tells buttons apart by GameObject name. InitPropsList repeats
        // this; since assigning onClick replaces the delegate instead of adding to it, repeated
        // wiring does not make one click fire twice.
        foreach (BoxCollider collider in PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg").gameObject.GetComponentsInChildren<BoxCollider>(true))
        {
            UIEventListener clickListener = UIEventListener.Get(collider.gameObject);
            clickListener.onClick = DealClickUIButton;
        }

        foreach (BoxCollider collider in PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy").gameObject.GetComponentsInChildren<BoxCollider>(true))
        {
            UIEventListener clickListener = UIEventListener.Get(collider.gameObject);
            clickListener.onClick = DealClickUIButton;
        }
        foreach (BoxCollider collider in PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelShow").gameObject.GetComponentsInChildren<BoxCollider>(true))
        {
            UIEventListener clickListener = UIEventListener.Get(collider.gameObject);
            clickListener.onClick = DealClickUIButton;
        }

        // Tables are fetched before any list is drawn because InitItemData and ChooseInitDatas
        // index them.
        mShopXml = DBStore.instance.ItemDic();
        mHeroXml = DBStore.instance.HeroDic();

        num = 20;
        NowHeroId = -1;
        // The static list can still hold entries from an earlier window, so it is emptied before
        // anything is loaded.
        mListRecycling.Clear();

        PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo mPlayerBaseInfo = mPlayerProxy.playerBaseInfo;

        // UI references are looked up by fixed child paths; renaming those children in the prefab
        // breaks these lookups.
        mLabelGold = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/Gold/Gold");
        mLabelText = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/Text");
        mHRSceneFuseWndComponent1 = PublicFunction.GetComponentByLocalPath<HRSceneFuseWndComponent1>(gameObject, "PlayerFuseWnd");
        lizi = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/GiftNoClick/ReadyAnim").gameObject;

        // Seeds the label and both tab 1/2 baselines from the current jade, so the first count-up
        // after a recycle starts from this figure.
        mLabelGold.text = string.Format("[b]{0}", mPlayerBaseInfo.jade.ToString());
        oldGolds = mPlayerBaseInfo.jade;
        fight = oldGolds;
        PlayerBagProxy playerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        // Reads the owned count of bag item tid 40000023 as the baseline for tab 3's currency; it
        // stays 0 when the bag has no such item.
        foreach (PlayerBagProxy.PackItem packItem in playerBagProxy.packItems.Values)
        {
            if (packItem.serverInfo.tid == 40000023)
            {
              
                oldGolds1 = (int)packItem.serverInfo.count;
                break;
            }
        }
        fight1 = oldGolds1;

        RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
        // Loads all three tab lists now; the window opens on tab 1, so mListRecycling is set to
        // the first of them.
        mListRecycling1 = mRecyclingProxy.GetRecyclingListData(1);
        mListRecycling2 = mRecyclingProxy.GetRecyclingListData(2);
        mListRecycling3 = mRecyclingProxy.GetRecyclingListData(3);
        mListRecycling = mListRecycling1;


        RecyclingType = 1;
        // When RecyclingProxy.JumpBagSign is set the window opens straight on tab 4 by passing the
        // BtnType4 object to the normal click handler; otherwise tab 1's grid is built, passing
        // true to the grid reset. The flag stays set until CloseBtn clears it.
        if (RecyclingProxy.JumpBagSign)
        {
            
            DealClickUIButton(PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/BtnType4").gameObject);
        }
        else
        {
            InitPropsList(true);
        }
    }

    private void Update()
    {
        // Post-recycle fade. With tat falling by 2 per second from 1 it lasts about half a second;
        // at 30 frames per second each frame lowers tat by about 0.067, grows the light by about
        // 0.117 in scale and takes about 0.05 off its alpha.
        if (RecyclingOverSign)
        {
            if (tat > 0)
            {
                for (int i = 0; i < Icon00.Count; i++)
                {
                    // Alpha follows tat minus 0.2, so the sprites start at 0.8 and are almost
                    // invisible by the last frames.
                    Icon00[i].color = new Color(1, 1, 1, tat - 0.2f);
                }
                for (int i = 0; i < Icon11.Count; i++)
                {
                    Icon11[i].color = new Color(1, 1, 1, tat - 0.2f);
                }
                for (int i = 0; i < Icon22.Count; i++)
                {
                    Icon22[i].SetActive(false);
                }
                // Keeps the central icon white while the fade runs, since it is otherwise shown as
                // a black silhouette.
                mSprBtnIconNoD.color = new Color(1, 1, 1);
                tat -= 2 * Time.deltaTime;
                UISpriteLight.transform.localScale += new Vector3(3.5f, 3.5f, 0) * Time.deltaTime;
                UISprite tttt = UISpriteLight;
                // Lowers only the light's alpha channel, by 1.5 per second.
                tttt.color -= new Color(0, 0, 0, 1.5f) * Time.deltaTime;
            }
            else
            {
                // When tat is spent it is reset for the next run and the flag cleared so Update
                // stops fading, then the reward animation is started.
                tat = 1;
                RecyclingOverSign = false;
                OnClickRecyclingBack1();
            }
        }
    }
    /// <summary>
    /// Public refresh: updates the jade label on tabs 1 and 2, lets the fuse panel refresh its own
    /// figures, reloads the current tab's list from RecyclingProxy and rebuilds the page with false
    /// passed to the grid reset.
    /// </summary>
    public void RefreshGolds()
    {
        PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo mPlayerBaseInfo = mPlayerProxy.playerBaseInfo;
        // Tab 3's label shows a bag count rather than jade, so only tabs 1 and 2 refresh it here.
        if (RecyclingType == 1 || RecyclingType == 2)
        {
            mLabelGold.text = string.Format("[b]{0}", mPlayerBaseInfo.jade.ToString());
        }
        mHRSceneFuseWndComponent1.RefreshGolds();
        RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
        mListRecycling = mRecyclingProxy.GetRecyclingListData(RecyclingType);
        InitPropsList(false);
    }
    /// <summary>
    /// Rebuilds the page for the current RecyclingType: rewires clicks, builds the central
    /// BtnIconNoD icon and currency labels for the tab, sizes the grid from mListRecycling and ends
    /// by redrawing the six slots through ChooseInitDatas. bol is passed to wrap.Reset and is true
    /// only from Start.
    /// </summary>
    private void InitPropsList(bool bol)
    {
        // Hides the scroll bar by zero alpha.
        mScrollBar.alpha = 0;
        foreach (BoxCollider collider in PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg").gameObject.GetComponentsInChildren<BoxCollider>(true))
        {
            UIEventListener clickListener = UIEventListener.Get(collider.gameObject);
            clickListener.onClick = DealClickUIButton;
        }

        foreach (BoxCollider collider in PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBuy").gameObject.GetComponentsInChildren<BoxCollider>(true))
        {
            UIEventListener clickListener = UIEventListener.Get(collider.gameObject);
            clickListener.onClick = DealClickUIButton;
        }
        foreach (BoxCollider collider in PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelShow").gameObject.GetComponentsInChildren<BoxCollider>(true))
        {
            UIEventListener clickListener = UIEventListener.Get(collider.gameObject);
            clickListener.onClick = DealClickUIButton;
        }

        // The two sprites showing the current tab's currency.
        UISprite mPicBtnMallGoods = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg1/Pic");
        UISprite mPicBtnMallJade = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/Gold");

        PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo mPlayerBaseInfo = mPlayerProxy.playerBaseInfo;

        // Tabs 2 and 3 share the central-icon build and differ only in the icon key, description
        // text and currency sprite.
        if (RecyclingType == 2 || RecyclingType == 3)
        {
            bool sign = false;
            GameObject oi = null;
            var tempTransform = (Transform)UISpriteGiftMain.transform;
            // Looks for an existing child named BtnIconNoD and passes it to GetIconByKey; with no
            // such child, null is passed instead. The object returned is named BtnIconNoD below,
            // so the next rebuild finds it again.
            for (int i = 0; i < tempTransform.childCount; i++)
            {
                GameObject temp = tempTransform.GetChild(i).gameObject;
                if (temp.name == "BtnIconNoD")
                {
                    if (RecyclingType == 3)
                    {
                        oi = Game.GetResourceManager().GetIconByKey(temp, 40000023, IconType.GemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                    }
                    else
                    {
                        oi = Game.GetResourceManager().GetIconByKey(temp, 40000090, IconType.GemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                    }
                    sign = true;
                }
            }
            if (!sign)
            {
                if (RecyclingType == 3)
                {
              
                    oi = Game.GetResourceManager().GetIconByKey(oi, 40000023, IconType.GemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                }
                else
                {
                    oi = Game.GetResourceManager().GetIconByKey(oi, 40000090, IconType.GemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                }
            }
            // Parents the icon under the gift sprite and centres it; the Vector3.one scale is
            // overwritten by 0.8 two lines later.
            oi.transform.parent = UISpriteGiftMain.transform;
            oi.transform.localPosition = Vector3.zero;
            oi.transform.localScale = Vector3.one;
            oi.name = "BtnIconNoD";
            oi.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            mSprBtnIconNoD = oi.GetComponent<UIIconManager>().icon;
            // Black tint shows the icon as a silhouette until a recycle shake finishes and turns
            // it white.
            mSprBtnIconNoD.color = new Color(0.0f, 0.0f, 0.0f);
            // The gift sprite is hidden since the icon now draws in its place.
            UISpriteGiftMain.enabled = false;

            // The icon keeps the name BtnIconNoD, so a click on it reaches the BtnIconNoD branch
            // of DealClickUIButton.
            UIEventListener clickListener = UIEventListener.Get(oi);
            clickListener.onClick = DealClickUIButton;


            if (RecyclingType == 2)
            {
                mLabelText.text = Game.GetLanguageByKey("ItemRecycle0000023");
                mPicBtnMallGoods.spriteName = "Icon_8";
                mPicBtnMallJade.spriteName = "Icon_8";
                // Tab 2 shows jade beside the Icon_8 sprite.
                mLabelGold.text = string.Format("[b]{0}", mPlayerBaseInfo.jade.ToString());
            }
            else if (RecyclingType == 3)
            {
                mLabelText.text = Game.GetLanguageByKey("ItemRecycle0000024");
                mPicBtnMallGoods.spriteName = "Icon_14";
                mPicBtnMallJade.spriteName = "Icon_14";
                // Tab 3 shows the count of bag item tid 40000023, with 0 when the bag holds none.
                mLabelGold.text = string.Format("[b]{0}", 0.ToString());

                PlayerBagProxy playerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
                foreach (PlayerBagProxy.PackItem packItem in playerBagProxy.packItems.Values)
                {
                    if (packItem.serverInfo.tid == 40000023)
                    {
                        mLabelGold.text = string.Format("[b]{0}", packItem.serverInfo.count.ToString());
                        break;
                    }
                }


            }


            // Both currency sprites are made visible on tabs 2 and 3.
            mPicBtnMallGoods.enabled = true;
            mPicBtnMallJade.enabled = true;

        }
        else if (RecyclingType == 1)
        {
            // Tab 1 uses the same jade currency as tab 2 but its own central icon key and
            // description text.
            mPicBtnMallGoods.spriteName = "Icon_8";
            mLabelGold.text = string.Format("[b]{0}", mPlayerBaseInfo.jade.ToString());
            mPicBtnMallJade.spriteName = "Icon_8";
            bool sign = false;
            GameObject oi = null;
            var tempTransform = (Transform)UISpriteGiftMain.transform;
            for (int i = 0; i < tempTransform.childCount; i++)
            {
                GameObject temp = tempTransform.GetChild(i).gameObject;
                if (temp.name == "BtnIconNoD")
                {
                    oi = Game.GetResourceManager().GetIconByKey(temp, 40000087, IconType.GemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                    sign = true;
                }
            }
            if (!sign)
            {
                oi = Game.GetResourceManager().GetIconByKey(oi, 40000087, IconType.GemIcon, UILayerConst.LAYER_8, IconSize.Thick);
            }
            oi.transform.parent = UISpriteGiftMain.transform;
            oi.transform.localPosition = Vector3.zero;
            oi.transform.localScale = Vector3.one;
            oi.name = "BtnIconNoD";
            oi.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            mSprBtnIconNoD = oi.GetComponent<UIIconManager>().icon;
            mSprBtnIconNoD.color = new Color(0.0f, 0.0f, 0.0f);
            UISpriteGiftMain.enabled = false;
            UIEventListener clickListener = UIEventListener.Get(oi);
            clickListener.onClick = DealClickUIButton;
            mLabelText.text = Game.GetLanguageByKey("ItemRecycle0000022");
        }

        // With entries to list, the gift button and yield label are only made visible here; the
        // slot drawing is left to ChooseInitDatas at the end.
        if (mListRecycling.Count > 0)
        {
            UISpriteGiftMain.gameObject.SetActive(true);
            LabelHunyu.gameObject.SetActive(true);
        }
        else
        {
            // Empty list: tab 1 shows a fixed text in the yield label, while tabs 2 and 3 draw
            // their selected entries into the slots and total their yield here.
            if (RecyclingType == 1)//武将
            {
                LabelHunyu.text = string.Format(string.Format("[b]{0}", Game.GetLanguageByKey("Code1000015")));
                UISpriteGiftMain.gameObject.SetActive(true);
            }
            else
            {
                UISpriteGiftMain.gameObject.SetActive(true);

                UISprite Pic = null;
                if (RecyclingType == 2)//神将碎片
                {
                    // Each selected tab 2 entry adds ShopID times Count to numdet and fills the
                    // slot named BtnGift plus its list position with the item icon and the amount
                    // label.
                    for (int i = 0; i < mListChooseRecycling.Count; i++)
                    {
                        Shopitem tempShopitem = mListChooseRecycling[i];
                        numdet += tempShopitem.ShopID * tempShopitem.Count;

                        var tempTransform1 = (Transform)ChooseObj.transform;
                        for (int k = 0; k < tempTransform1.childCount; k++)
                        {
                            GameObject tempObj = tempTransform1.GetChild(k).gameObject;

                            for (int j = 0; j < EachTypeNum; j++)
                            {
                                if (tempObj.name == "BtnGift" + i)
                                {
                                    Pic = tempObj.GetComponent<UIButton>().tweenTarget.transform.GetChild(0).GetComponent<UISprite>();
                                    Pic.gameObject.SetActive(true);
                                    bool sign = false;
                                    GameObject oi = null;
                                    var tempTransform = (Transform)Pic.transform;
                                    for (int s = 0; s < tempTransform.childCount; s++)
                                    {
                                        GameObject temp = tempTransform.GetChild(s).gameObject;
                                        if (temp.name == "BtnIcon")
                                        {
                                            oi = Game.GetResourceManager().GetIconByKey(temp, tempShopitem.ShopItemID, IconType.ItemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                                            sign = true;
                                        }
                                    }
                                    if (!sign)
                                    {

                                        oi = Game.GetResourceManager().GetIconByKey(oi, tempShopitem.ShopItemID, IconType.ItemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                                    }
                                    oi.transform.parent = Pic.transform;
                                    oi.transform.localPosition = Vector3.zero;
                                    oi.transform.localScale = Vector3.one;
                                    oi.name = "BtnIcon";
                                    oi.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                                    oi.GetComponent<BoxCollider>().enabled = false;
                                    Pic.enabled = false;
                                    UIEventListener clickListener = UIEventListener.Get(oi);
                                    clickListener.onClick = DealClickUIButton;
                                    // The item's atlas is swapped in only when the resource
                                    // manager has one for its icon name; the sprite name is set
                                    // either way.
                                    if (Game.GetResourceManager().GetIconAtlasByKey(mShopXml[tempShopitem.ShopItemID].ItemIcon) != null)
                                    {
                                        Pic.atlas = Game.GetResourceManager().GetIconAtlasByKey(mShopXml[tempShopitem.ShopItemID].ItemIcon);
                                    }
                                    Pic.spriteName = mShopXml[tempShopitem.ShopItemID].ItemIcon;

                                    continue;
                                }
                                if (tempObj.name == "LabelNum" + i)
                                {
                                    tempObj.GetComponent<UILabel>().text = string.Format("[b]{0}", tempShopitem.Count.ToString());
                                }
                            }
                        }
                    }
                }
                else if (RecyclingType == 3)//神将装备
                {
                    // Same slot drawing as the tab 2 loop above, taken from the tab 3 selection.
                    for (int i = 0; i < mListChooseRecycling1.Count; i++)
                    {
                        Shopitem tempShopitem = mListChooseRecycling1[i];
                        numdet += tempShopitem.ShopID * tempShopitem.Count;

                        var tempTransform1 = (Transform)ChooseObj.transform;
                        for (int k = 0; k < tempTransform1.childCount; k++)
                        {
                            GameObject tempObj = tempTransform1.GetChild(k).gameObject;

                            for (int j = 0; j < EachTypeNum; j++)
                            {
                                if (tempObj.name == "BtnGift" + i)
                                {
                                    Pic = tempObj.GetComponent<UIButton>().tweenTarget.transform.GetChild(0).GetComponent<UISprite>();
                                    Pic.gameObject.SetActive(true);
                                    bool sign = false;
                                    GameObject oi = null;
                                    var tempTransform = (Transform)Pic.transform;
                                    for (int s = 0; s < tempTransform.childCount; s++)
                                    {
                                        GameObject temp = tempTransform.GetChild(s).gameObject;
                                        if (temp.name == "BtnIcon")
                                        {
                                            oi = Game.GetResourceManager().GetIconByKey(temp, tempShopitem.ShopItemID, IconType.ItemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                                            sign = true;
                                        }
                                    }
                                    if (!sign)
                                    {
                                        oi = Game.GetResourceManager().GetIconByKey(oi, tempShopitem.ShopItemID, IconType.ItemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                                    }
                                    oi.transform.parent = Pic.transform;
                                    oi.transform.localPosition = Vector3.zero;
                                    oi.transform.localScale = Vector3.one;
                                    oi.name = "BtnIcon";
                                    oi.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                                    oi.GetComponent<BoxCollider>().enabled = false;
                                    Pic.enabled = false;
                                    UIEventListener clickListener = UIEventListener.Get(oi);
                                    clickListener.onClick = DealClickUIButton;
                                    if (Game.GetResourceManager().GetIconAtlasByKey(mShopXml[tempShopitem.ShopItemID].ItemIcon) != null)
                                    {
                                        Pic.atlas = Game.GetResourceManager().GetIconAtlasByKey(mShopXml[tempShopitem.ShopItemID].ItemIcon);
                                    }
                                    Pic.spriteName = mShopXml[tempShopitem.ShopItemID].ItemIcon;

                                    continue;
                                }
                                if (tempObj.name == "LabelNum" + i)
                                {
                                    tempObj.GetComponent<UILabel>().text = string.Format("[b]{0}", tempShopitem.Count.ToString());
                                }
                            }
                        }
                    }
                }
                // A positive total shows the number and the currency sprite, moved right by
                // MovemIcon as the number gets longer; a zero total hides both.
                if (numdet > 0)
                {
                    LabelHunyu.text = string.Format(string.Format("[b][FFF9C5]{0}", numdet));
                    SpriteHunyu.enabled = true;
                    MovemIcon(numdet, SpriteHunyu.gameObject, 7, 30);
                }
                else
                {
                    SpriteHunyu.enabled = false;
                    LabelHunyu.text = null;
                }

                // The gift sprite is set back to normal scale.
                UISpriteGiftMain.transform.localScale = new Vector3(1, 1, 1);
            }


        }

        // Row count is the ceiling of num divided by EachTypeNum. With 10 entries at 4 per row, 10
        // % 4 = 2 so maxNum = (10 + 2) / 4 = 3; 8 entries give 2 and 0 entries give 0. EachTypeNum
        // must be non-zero, as it is a divisor.
        num = mListRecycling.Count;
        EachTypeNum = wrap.EachPageNum;
        EachTypeSpacing = wrap.EachPageSpacing;
        if (num % EachTypeNum == 0)
        {
            wrap.maxNum = num / EachTypeNum;
        }
        else
        {
            wrap.maxNum = (num + (EachTypeNum - num % EachTypeNum)) / EachTypeNum;
        }
        // Any non-empty list that fits in one row gets exactly one row.
        if (num <= EachTypeNum && num > 0)
        {
            wrap.maxNum = 1;
        }
        // Starts from the first row and installs the row builder and the shared click handler on
        // the wrapper.
        wrap.first = 0;
        wrap.updateItemCallback = InitItemDataMain;
        wrap.clickCallback = DealClickUIButton;
        // With four rows or fewer dragging is turned off; with more, scrolling is turned on.
        if (wrap.maxNum <= 4)
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
        // After the wrapper reset, ChooseInitDatas redraws the slots against the new list.
        wrap.Reset(bol);
        ChooseInitDatas();
    }

    /// <summary>
    /// Row callback from wrap, with index as the row number. The row's Item child is the first cell
    /// and siblings named Item0, Item1 and so on are the other cells, cloned from it when missing.
    /// With EachTypeNum 4 and row 2, Item shows entry 8 and Item0 to Item2 show entries 9, 10 and
    /// 11; with num 10 the cells for 10 and 11 are hidden.
    /// </summary>
    private void InitItemDataMain(GameObject item, int index)
    {
        List<bool> bus = new List<bool>();
        GameObject tempItem = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
        List<GameObject> wrapItemList = new List<GameObject>();
        // One flag per extra cell, marking which clones already exist.
        for (int i = 0; i < EachTypeNum - 1; i++)
        {
            bus.Add(false);
        }
        // Scans the row's children for existing clones by name so that a reused row keeps its
        // clones instead of cloning again.
        var tempTransform = (Transform)tempItem.transform.parent;
        for (int i = 0; i < tempTransform.childCount; i++)
        {
            GameObject temp = tempTransform.GetChild(i).gameObject;
            for (int j = 0; j < EachTypeNum; j++)
            {
                if (temp.name == "Item" + j)
                {
                    bus[j] = true;
                    wrapItemList.Add(temp);
                    continue;
                }
            }
        }
        // Missing clones are copied from the template, placed i + 1 spacings to its right and
        // wired to DealClickUIButton through their colliders.
        for (int i = 0; i < bus.Count; i++)
        {
            if (!bus[i])
            {
                GameObject go = Instantiate(tempItem) as GameObject;
                go.transform.parent = tempItem.transform.parent;
                // With the template at x 0 and spacing 150, Item0 lands at 150 and Item1 at 300; y
                // and z follow the template.
                go.transform.localPosition = new Vector3(tempItem.transform.localPosition.x + (i + 1) * EachTypeSpacing
                    , tempItem.transform.localPosition.y, tempItem.transform.localPosition.z);
                go.transform.localScale = Vector3.one;
                go.name = "Item" + i;
                bus[i] = true;
                wrapItemList.Add(go);
                BoxCollider[] m_caChildColliders = go.gameObject.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider collider in m_caChildColliders)
                {
                    UIEventListener clickListener = UIEventListener.Get(collider.gameObject);
                    clickListener.onClick = DealClickUIButton;
                }
            }
        }
        // Row number becomes the list index of the row's first entry.
        index *= EachTypeNum;
        InitItemData(tempItem, index);
        for (int i = 0; i < wrapItemList.Count; i++)
        {
            // Cells past the end of the list are hidden; the others are shown and filled with
            // their entry.
            if (index + i + 1 >= num)
            {
                wrapItemList[i].SetActive(false);
            }
            else
            {
                wrapItemList[i].SetActive(true);
                InitItemData(wrapItemList[i], index + i + 1);
            }
        }
    }
    /// <summary>
    /// Fills one grid cell with entry index of mListRecycling: name, price line, count, icon and
    /// selection highlight, styled by RecyclingType.
    /// </summary>
    private void InitItemData(GameObject item, int index)
    {
        // The index is stored as the cell's label text; DealClickUIButton parses it back from the
        // clicked button's parent (or grandparent for the icon) to know which entry was clicked,
        // so this label must stay in that position.
        item.GetComponent<UILabel>().text = index.ToString();
        Shopitem tempShopitem = mListRecycling[index];
        
        UISprite tempBtnMallTuijian = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Shang");

        if (RecyclingType == 1)
        {

            HeroProxy mHeroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            HeroBaseInfo heroBaseInfo = mHeroProxy.getHeroBaseInfo((ulong)tempShopitem.ID);

            // Tab 1 entries with a non-empty PayValue get the SG_UI_BRecycle_Battle badge; the Buy
            // branch refuses those entries and auto-add skips them.
            if (tempShopitem.PayValue.Count > 0)
            {
                tempBtnMallTuijian.enabled = true;
                tempBtnMallTuijian.spriteName = "SG_UI_BRecycle_Battle";
                tempBtnMallTuijian.MakePixelPerfect();
            }
            else
            {
                tempBtnMallTuijian.enabled = false;
            }
        }
        else
        {
            tempBtnMallTuijian.enabled = false;
        }
        UILabel mLabelName = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Name");
        UILabel mLabelGrade = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Name/Grade");
        UILabel mLabelPrice = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Gold");
        UISprite mPicBtnIcon = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Pic");
        UILabel BtnMallGoodsNum = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Num");
        // BuyAn highlight starts hidden and is turned on below when the entry is already selected.
        GameObject GameObjectAnimDi = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "BuyAn").gameObject;
        GameObjectAnimDi.SetActive(false);
        // Tab 1: name from the hero table coloured by AddColourWithLabel, a +grade suffix when
        // grade is positive, and Count beside the Arena00000021 text; the price icon is hidden.
        if (RecyclingType == 1)
        {
            mLabelName.transform.localPosition = new Vector3(mLabelName.transform.localPosition.x, 26, mLabelName.transform.localPosition.z);
            mLabelPrice.transform.localPosition = new Vector3(mLabelName.transform.localPosition.x, -28, mLabelName.transform.localPosition.z);
            mLabelName.text = string.Format("[b]{0}", Game.GetLanguageByKey(mHeroXml[tempShopitem.ShopItemID].NameID));
            PlayerShopWnd.AddColourWithLabel(mLabelName, tempShopitem.ShopItemID);
            HeroProxy mHeroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            HeroBaseInfo heroBaseInfo = mHeroProxy.getHeroBaseInfo((ulong)tempShopitem.ID);
            if (heroBaseInfo.grade > 0)
            {
                mLabelGrade.text = string.Format("[b][ff6d85]+{0}", heroBaseInfo.grade);
                // Puts the grade label at the name's printed width so it follows right after the
                // name.
                mLabelGrade.transform.localPosition = new Vector3(mLabelName.printedSize.x, 0, 0);
            }
            else
            {
                mLabelGrade.text = string.Format(string.Format(""));
            }
            mLabelPrice.text = string.Format("[b]{1} {0}", tempShopitem.Count, Game.GetLanguageByKey("Arena00000021"));
            mLabelPrice.transform.localPosition = new Vector3(-42, mLabelPrice.transform.localPosition.y, mLabelPrice.transform.localPosition.z);
            mPicBtnIcon.spriteName = "Icon_8";
            mPicBtnIcon.SetDimensions(30, 30);
            mPicBtnIcon.enabled = false;

            BtnMallGoodsNum.text = null;
            // Highlights the cell when this hero is already in a slot; tab 1 shows no remaining
            // count.
            for (int i = 0; i < mListChooseRecycling99.Count; i++)
            {
                if (mListChooseRecycling99[i].ID == tempShopitem.ID)
                {
                    GameObjectAnimDi.SetActive(true);
                    BtnMallGoodsNum.text = null;
                }
            }
        }
        else if (RecyclingType == 2)
        {
            mLabelName.transform.localPosition = new Vector3(mLabelName.transform.localPosition.x, 30, mLabelName.transform.localPosition.z);
            mLabelPrice.transform.localPosition = new Vector3(mLabelName.transform.localPosition.x, -32, mLabelName.transform.localPosition.z);
            mLabelGrade.text = string.Format(string.Format(""));
            mLabelName.text = string.Format("[b]{0}", Game.GetLanguageByKey(mShopXml[tempShopitem.ShopItemID].ItemName));
            PlayerShopWnd.AddColourWithLabel(mLabelName, tempShopitem.ShopItemID);
            // Tab 2 price line shows ShopID, the per-unit yield that ChooseInitDatas multiplies by
            // Count.
            mLabelPrice.text = string.Format(Game.GetLanguageByKey("LingKai1015025"), tempShopitem.ShopID.ToString());
            mLabelPrice.transform.localPosition = new Vector3(-42, mLabelPrice.transform.localPosition.y, mLabelPrice.transform.localPosition.z);
            // Moves the price icon right by 11 per digit step from x -29 so it clears the number.
            MovemIcon(tempShopitem.ShopID, mPicBtnIcon.gameObject, 11, -29);
            mPicBtnIcon.spriteName = "Icon_8";
            mPicBtnIcon.SetDimensions(30, 30);
            mPicBtnIcon.enabled = true;

            // Shows the owned count or, for a selected entry, the count left after the selection;
            // 12 owned with 5 selected shows 7.
            BtnMallGoodsNum.text = string.Format(string.Format("[b]{0}", Game.GetLanguageByKey("ItemRecycle0000001")), tempShopitem.Count);
            for (int i = 0; i < mListChooseRecycling.Count; i++)
            {
                if (mListChooseRecycling[i].ID == tempShopitem.ID)
                {
                    GameObjectAnimDi.SetActive(true);
                    BtnMallGoodsNum.text = string.Format(string.Format("[b]{0}", Game.GetLanguageByKey("ItemRecycle0000002")), tempShopitem.Count - mListChooseRecycling[i].Count);
                }
            }
        }
        else if (RecyclingType == 3)
        {
            mLabelName.transform.localPosition = new Vector3(mLabelName.transform.localPosition.x, 30, mLabelName.transform.localPosition.z);
            mLabelPrice.transform.localPosition = new Vector3(mLabelName.transform.localPosition.x, -32, mLabelName.transform.localPosition.z);
            mLabelGrade.text = string.Format(string.Format(""));
            mLabelName.text = string.Format("[b]{0}", Game.GetLanguageByKey(mShopXml[tempShopitem.ShopItemID].ItemName));
            PlayerShopWnd.AddColourWithLabel(mLabelName, tempShopitem.ShopItemID);
            mLabelPrice.text = string.Format(Game.GetLanguageByKey("LingKai1015025"), tempShopitem.ShopID.ToString());
            mLabelPrice.transform.localPosition = new Vector3(-42, mLabelPrice.transform.localPosition.y, mLabelPrice.transform.localPosition.z);
            MovemIcon(tempShopitem.ShopID, mPicBtnIcon.gameObject, 11, -29);
            // Tab 3 differs from tab 2 only in its selection list and the Icon_14 currency sprite.
            mPicBtnIcon.spriteName = "Icon_14";
            mPicBtnIcon.SetDimensions(30, 30);
            mPicBtnIcon.enabled = true;

            BtnMallGoodsNum.text = string.Format(string.Format("[b]{0}", Game.GetLanguageByKey("ItemRecycle0000001")), tempShopitem.Count);
            for (int i = 0; i < mListChooseRecycling1.Count; i++)
            {
                if (mListChooseRecycling1[i].ID == tempShopitem.ID)
                {
                    GameObjectAnimDi.SetActive(true);
                    BtnMallGoodsNum.text = string.Format(string.Format("[b]{0}", Game.GetLanguageByKey("ItemRecycle0000002")), tempShopitem.Count - mListChooseRecycling1[i].Count);
                }
            }
        }


        UISprite mPicBtnMallGoods = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Icon");


        // Looks for an existing BtnIcon child and passes it to GetIconByKey, or null when none
        // exists; the icon type follows the tab: hero, hero debris or item.
        bool sign = false;
        GameObject oi = null;
        var tempTransform = (Transform)mPicBtnMallGoods.transform;
        for (int i = 0; i < tempTransform.childCount; i++)
        {
            GameObject temp = tempTransform.GetChild(i).gameObject;
            if (temp.name == "BtnIcon")
            {
                if (RecyclingType == 1)
                {
                    oi = Game.GetResourceManager().GetIconByKey(temp, tempShopitem.ShopItemID, IconType.HeroIcon, 8, IconSize.Thick);
                }
                else if (RecyclingType == 2)
                {
                    oi = Game.GetResourceManager().GetIconByKey(temp, tempShopitem.ShopItemID, IconType.HeroDebrisIcon, 8, IconSize.Thick);
                }
                else
                {
                    oi = Game.GetResourceManager().GetIconByKey(temp, tempShopitem.ShopItemID, IconType.ItemIcon, 8, IconSize.Thick);
                }
                sign = true;
                oi.GetComponent<BoxCollider>().enabled = false;
            }
        }
        if (!sign)
        {

            if (RecyclingType == 1)
            {
                oi = Game.GetResourceManager().GetIconByKey(oi, tempShopitem.ShopItemID, IconType.HeroIcon, 8, IconSize.Thick);
                oi.GetComponent<BoxCollider>().enabled = false;
            }
            else if (RecyclingType == 2)
            {
                oi = Game.GetResourceManager().GetIconByKey(oi, tempShopitem.ShopItemID, IconType.HeroDebrisIcon, 8, IconSize.Thick);
            }
            else
            {
                oi = Game.GetResourceManager().GetIconByKey(oi, tempShopitem.ShopItemID, IconType.ItemIcon, 8, IconSize.Thick);
            }
        }

        oi.transform.parent = mPicBtnMallGoods.transform;
        oi.transform.localPosition = Vector3.zero;
        oi.transform.localScale = Vector3.one;
        oi.name = "BtnIcon";
        oi.transform.localScale = new Vector3(0.8f, 0.8f, 1f);

        // Tab 1 icons also show the hero's star count.
        if (RecyclingType == 1)
        {
            HeroProxy mHeroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            HeroBaseInfo heroBaseInfo = mHeroProxy.getHeroBaseInfo((ulong)tempShopitem.ID);
            oi.GetComponent<UIIconManager>().SetStar((int)heroBaseInfo.Star);
        }
        mPicBtnMallGoods.enabled = false;
        // Because the icon is named BtnIcon, a click on it reaches the BtnIcon branch of
        // DealClickUIButton.
        UIEventListener clickListener = UIEventListener.Get(oi);
        clickListener.onClick = DealClickUIButton;
    }

    /// <summary>
    /// Redraws the six slots for the current tab: clears every slot, then fills slot BtnGift plus
    /// Show for each selected entry, totals the yield into numdet and refreshes the grid so
    /// highlights and remaining counts match. It is called after each change to a selection list.
    /// </summary>
    private void ChooseInitDatas()
    {
        var tempTransform1 = (Transform)ChooseObj.transform;
        for (int k = 0; k < tempTransform1.childCount; k++)
        {
            GameObject tempObj = tempTransform1.GetChild(k).gameObject;

            // Clearing a slot stops its colour tween, resets tint and scale, hides its icon
            // holder, empties its amount label and shows its Ad placeholder. DealClickUIButton
            // treats a slot whose icon holder is active as occupied, so this hide is what marks a
            // slot empty.
            for (int j = 0; j < 6; j++)
            {
                if (tempObj.name == "BtnGift" + j)
                {
                    tempObj.GetComponent<TweenColor>().enabled = false;
                    tempObj.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().color = new Color(1, 1, 1);
                    tempObj.transform.localScale = Vector3.one;
                    tempObj.GetComponent<UIButton>().tweenTarget.transform.GetChild(0).gameObject.SetActive(false);
                    PublicFunction.GetComponentByLocalPath<UILabel>(tempObj.gameObject, "LabelNum" + j).text = null;
                    PublicFunction.GetComponentByLocalPath<Transform>(tempObj.gameObject, "Ad" + j).gameObject.SetActive(true);
                }
            }
        }

        // The total is rebuilt from zero on each redraw.
        numdet = 0;

        if (mListRecycling.Count > 0)
        {
            UISpriteGiftMain.gameObject.SetActive(true);
            if (RecyclingType == 1)//武将
            {
                // The ready effect is visible only while something is selected on the tab.
                if (mListChooseRecycling99.Count > 0)
                {
                    lizi.SetActive(true);
                }
                else
                {
                    lizi.SetActive(false);
                }

                UISprite Pic = null;
                for (int i = 0; i < mListChooseRecycling99.Count; i++)
                {
                    Shopitem tempShopitem = mListChooseRecycling99[i];

                    var tempTransform = (Transform)ChooseObj.transform;
                    for (int k = 0; k < tempTransform.childCount; k++)
                    {
                        GameObject tempObj = tempTransform.GetChild(k).gameObject;
                        for (int j = 0; j < EachTypeNum; j++)
                        {
                            // The slot is found from the entry's Show index, not its position in
                            // the list, so removing one entry leaves the others in their slots.
                            if (tempObj.name == "BtnGift" + tempShopitem.Show)
                            {
                                HeroProxy mHeroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
                                HeroBaseInfo heroBaseInfo = mHeroProxy.getHeroBaseInfo((ulong)tempShopitem.ID);

                                Pic = tempObj.GetComponent<UIButton>().tweenTarget.transform.GetChild(0).GetComponent<UISprite>();
                                Pic.gameObject.SetActive(true);
                                bool sign = false;
                                GameObject oi = null;
                                var tempTransform2 = (Transform)Pic.transform;
                                for (int s = 0; s < tempTransform2.childCount; s++)
                                {
                                    GameObject temp = tempTransform2.GetChild(s).gameObject;
                                    if (temp.name == "BtnIcon")
                                    {
                                        // Tab 1 slots draw the hero by skinID and read its name
                                        // from the hero table row for that skinID.
                                        oi = Game.GetResourceManager().GetIconByKey(temp, (int)heroBaseInfo.skinID, IconType.HeroIcon, UILayerConst.LAYER_8, IconSize.Thick);
                                        sign = true;
                                    }
                                }
                                if (!sign)
                                {
                                    oi = Game.GetResourceManager().GetIconByKey(oi, (int)heroBaseInfo.skinID, IconType.HeroIcon, UILayerConst.LAYER_8, IconSize.Thick);
                                }
                                oi.transform.parent = Pic.transform;
                                oi.transform.localPosition = Vector3.zero;
                                oi.transform.localScale = Vector3.one;
                                oi.name = "BtnIcon";
                                oi.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                                oi.GetComponent<BoxCollider>().enabled = false;
                                Pic.enabled = false;

                                UIEventListener clickListener = UIEventListener.Get(oi);
                                clickListener.onClick = DealClickUIButton;
                            
                                // Shows the icon's name, stars and level, then forces the name
                                // colour to white after AddColourWithLabel.
                                oi.GetComponent<UIIconManager>().ActiveIconName(true);
                                oi.GetComponent<UIIconManager>().SetIconName(Game.GetLanguageByKey(DBStore.instance.HeroDic()[(int)heroBaseInfo.skinID].NameID));
                                oi.GetComponent<UIIconManager>().SetStar((int)heroBaseInfo.Star);
                                oi.GetComponent<UIIconManager>().SetNewHeroLv(heroBaseInfo.heroLevel);
                                PlayerShopWnd.AddColourWithLabel(oi.GetComponent<UIIconManager>().iconName, tempShopitem.ID);
                                oi.GetComponent<UIIconManager>().iconName.color = new Color(1f, 1f, 1f);
                                if (heroBaseInfo.grade > 0)
                                {
                                    // A positive grade is appended after the name; grade 2 shows
                                    // the name followed by +2 in pink.
                                    oi.GetComponent<UIIconManager>().iconName.text = string.Format("[b]{1}[ff6d85]+{0}", heroBaseInfo.grade, oi.GetComponent<UIIconManager>().iconName.text);
                                }
                                // Tab 1 slots show no amount.
                                PublicFunction.GetComponentByLocalPath<UILabel>(tempObj.gameObject, "LabelNum" + tempShopitem.Show).text = null;
                                continue;
                            }
                        }
                    }
                }
                // Tab 1 has no numeric yield: a fixed text and no currency sprite.
                LabelHunyu.text = string.Format(string.Format("[b]{0}", Game.GetLanguageByKey("Code1000015")));
                SpriteHunyu.enabled = false;

                UISpriteGiftMain.transform.localScale = new Vector3(1, 1, 1);
            }
            else if (RecyclingType == 2)//神将碎片
            {
              
                if (mListChooseRecycling.Count > 0)
                {

                    lizi.SetActive(true);
                }
                else
                {
                    lizi.SetActive(false);
                }

                UISprite Pic = null;
                for (int i = 0; i < mListChooseRecycling.Count; i++)
                {
                    Shopitem tempShopitem = mListChooseRecycling[i];
                    // Two entries with ShopID 5 and Count 3, and ShopID 2 and Count 10, give
                    // numdet 15 + 20 = 35.
                    numdet += tempShopitem.ShopID * tempShopitem.Count;

                    var tempTransform2 = (Transform)ChooseObj.transform;
                    for (int k = 0; k < tempTransform2.childCount; k++)
                    {
                        GameObject tempObj = tempTransform2.GetChild(k).gameObject;

                        for (int j = 0; j < EachTypeNum; j++)
                        {
                            if (tempObj.name == "BtnGift" + tempShopitem.Show)
                            {
                                Pic = tempObj.GetComponent<UIButton>().tweenTarget.transform.GetChild(0).GetComponent<UISprite>();
                                Pic.gameObject.SetActive(true);
                                bool sign = false;
                                GameObject oi = null;
                                var tempTransform = (Transform)Pic.transform;
                                for (int s = 0; s < tempTransform.childCount; s++)
                                {
                                    GameObject temp = tempTransform.GetChild(s).gameObject;
                                    if (temp.name == "BtnIcon")
                                    {
                                        // Tab 2 slots use hero debris icons and show the selected
                                        // Count below.
                                        oi = Game.GetResourceManager().GetIconByKey(temp, tempShopitem.ShopItemID, IconType.HeroDebrisIcon, UILayerConst.LAYER_8, IconSize.Thick);
                                        sign = true;
                                    }
                                }
                                if (!sign)
                                {
                                    oi = Game.GetResourceManager().GetIconByKey(oi, tempShopitem.ShopItemID, IconType.HeroDebrisIcon, UILayerConst.LAYER_8, IconSize.Thick);
                                }
                                oi.transform.parent = Pic.transform;
                                oi.transform.localPosition = Vector3.zero;
                                oi.transform.localScale = Vector3.one;
                                oi.name = "BtnIcon";
                                oi.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                                oi.GetComponent<BoxCollider>().enabled = false;
                                Pic.enabled = false;
                                UIEventListener clickListener = UIEventListener.Get(oi);
                                clickListener.onClick = DealClickUIButton;
                                oi.GetComponent<UIIconManager>().ActiveIconName(true);
                                PublicFunction.GetComponentByLocalPath<UILabel>(tempObj.gameObject, "LabelNum" + tempShopitem.Show).text = string.Format("[b]{0}", tempShopitem.Count.ToString());
                                continue;
                            }
                        }
                    }

                }
                // Shows the total; MovemIcon with step 7 from x 30 puts the sprite at 37 for a
                // two-digit total such as 35.
                if (numdet > 0)
                {
                    LabelHunyu.text = string.Format(string.Format("[b][FFF9C5]{0}", numdet));
                    SpriteHunyu.enabled = true;
                    MovemIcon(numdet, SpriteHunyu.gameObject, 7, 30);
                }
                else
                {
                    LabelHunyu.text = null;
                    SpriteHunyu.enabled = false;
                }

                UISpriteGiftMain.transform.localScale = new Vector3(1, 1, 1);
            }
            else if (RecyclingType == 3)//神将装备
            {
                if (mListChooseRecycling1.Count > 0)
                {

                    lizi.SetActive(true);
                }
                else
                {
                    lizi.SetActive(false);
                }

                UISprite Pic = null;
                for (int i = 0; i < mListChooseRecycling1.Count; i++)
                {
                    Shopitem tempShopitem = mListChooseRecycling1[i];
                    numdet += tempShopitem.ShopID * tempShopitem.Count;

                    var tempTransform2 = (Transform)ChooseObj.transform;
                    for (int k = 0; k < tempTransform2.childCount; k++)
                    {
                        GameObject tempObj = tempTransform2.GetChild(k).gameObject;

                        for (int j = 0; j < EachTypeNum; j++)
                        {
                            if (tempObj.name == "BtnGift" + tempShopitem.Show)
                            {
                                Pic = tempObj.GetComponent<UIButton>().tweenTarget.transform.GetChild(0).GetComponent<UISprite>();
                                Pic.gameObject.SetActive(true);
                                bool sign = false;
                                GameObject oi = null;
                                var tempTransform = (Transform)Pic.transform;
                                for (int s = 0; s < tempTransform.childCount; s++)
                                {
                                    GameObject temp = tempTransform.GetChild(s).gameObject;
                                    if (temp.name == "BtnIcon")
                                    {
                                        oi = Game.GetResourceManager().GetIconByKey(temp, tempShopitem.ShopItemID, IconType.ItemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                                        sign = true;
                                    }
                                }
                                if (!sign)
                                {
                                    oi = Game.GetResourceManager().GetIconByKey(oi, tempShopitem.ShopItemID, IconType.ItemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                                }
                                oi.transform.parent = Pic.transform;
                                oi.transform.localPosition = Vector3.zero;
                                oi.transform.localScale = Vector3.one;
                                oi.name = "BtnIcon";
                                oi.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                                oi.GetComponent<BoxCollider>().enabled = false;
                                Pic.enabled = false;
                                UIEventListener clickListener = UIEventListener.Get(oi);
                                clickListener.onClick = DealClickUIButton;
                                // Tab 3 slots also swap the item atlas when one is known and show
                                // the item's name on the icon.
                                if (Game.GetResourceManager().GetIconAtlasByKey(mShopXml[tempShopitem.ShopItemID].ItemIcon) != null)
                                {
                                    Pic.atlas = Game.GetResourceManager().GetIconAtlasByKey(mShopXml[tempShopitem.ShopItemID].ItemIcon);
                                }
                                Pic.spriteName = mShopXml[tempShopitem.ShopItemID].ItemIcon;
                                oi.GetComponent<UIIconManager>().ActiveIconName(true);
                                oi.GetComponent<UIIconManager>().SetIconName(Game.GetLanguageByKey(mShopXml[tempShopitem.ShopItemID].ItemName));
                                PublicFunction.GetComponentByLocalPath<UILabel>(tempObj.gameObject, "LabelNum" + tempShopitem.Show).text = string.Format("[b]{0}", tempShopitem.Count.ToString());
                                continue;
                            }
                        }
                    }

                }

                if (numdet > 0)
                {
                    LabelHunyu.text = string.Format(string.Format("[b][FFF9C5]{0}", numdet));
                    SpriteHunyu.enabled = true;
                    MovemIcon(numdet, SpriteHunyu.gameObject, 7, 30);
                }
                else
                {
                    LabelHunyu.text = null;
                    SpriteHunyu.enabled = false;
                }

                UISpriteGiftMain.transform.localScale = new Vector3(1, 1, 1);
            }


            // RefreshList makes the wrapper redraw its rows so highlights and remaining counts
            // follow the new selection; scrolling is then set again from maxNum.
            wrap.RefreshList();
            if (wrap.maxNum <= 4)
            {
                wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
            }
            else
            {
                wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
            }
        }
        else
        {
            // With nothing to list the ready effect is hidden whatever is selected.
            lizi.SetActive(false);
            if (RecyclingType == 1)//武将
            {
                LabelHunyu.text = string.Format(string.Format("[b]{0}", Game.GetLanguageByKey("Code1000015")));
                UISpriteGiftMain.gameObject.SetActive(true);
            }
            else
            {
                UISpriteGiftMain.gameObject.SetActive(true);

                UISprite Pic = null;
                if (RecyclingType == 2)//神将碎片
                {
                    // Same slot drawing as the non-empty case, but with item icons and without
                    // refreshing scroll settings.
                    for (int i = 0; i < mListChooseRecycling.Count; i++)
                    {
                        Shopitem tempShopitem = mListChooseRecycling[i];
                        numdet += tempShopitem.ShopID * tempShopitem.Count;

                        var tempTransform2 = (Transform)ChooseObj.transform;
                        for (int k = 0; k < tempTransform2.childCount; k++)
                        {
                            GameObject tempObj = tempTransform2.GetChild(k).gameObject;

                            for (int j = 0; j < EachTypeNum; j++)
                            {
                                if (tempObj.name == "BtnGift" + tempShopitem.Show)
                                {
                                    Pic = tempObj.GetComponent<UIButton>().tweenTarget.transform.GetChild(0).GetComponent<UISprite>();
                                    Pic.gameObject.SetActive(true);
                                    bool sign = false;
                                    GameObject oi = null;
                                    var tempTransform = (Transform)Pic.transform;
                                    for (int s = 0; s < tempTransform.childCount; s++)
                                    {
                                        GameObject temp = tempTransform.GetChild(s).gameObject;
                                        if (temp.name == "BtnIcon")
                                        {
                                            oi = Game.GetResourceManager().GetIconByKey(temp, tempShopitem.ShopItemID, IconType.ItemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                                            sign = true;
                                        }
                                    }
                                    if (!sign)
                                    {

                                        oi = Game.GetResourceManager().GetIconByKey(oi, tempShopitem.ShopItemID, IconType.ItemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                                    }
                                    oi.transform.parent = Pic.transform;
                                    oi.transform.localPosition = Vector3.zero;
                                    oi.transform.localScale = Vector3.one;
                                    oi.name = "BtnIcon";
                                    oi.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                                    oi.GetComponent<BoxCollider>().enabled = false;
                                    Pic.enabled = false;
                                    UIEventListener clickListener = UIEventListener.Get(oi);
                                    clickListener.onClick = DealClickUIButton;
                                    if (Game.GetResourceManager().GetIconAtlasByKey(mShopXml[tempShopitem.ShopItemID].ItemIcon) != null)
                                    {
                                        Pic.atlas = Game.GetResourceManager().GetIconAtlasByKey(mShopXml[tempShopitem.ShopItemID].ItemIcon);
                                    }

                                    Pic.spriteName = mShopXml[tempShopitem.ShopItemID].ItemIcon;
                                    PublicFunction.GetComponentByLocalPath<UILabel>(tempObj.gameObject, "LabelNum" + tempShopitem.Show).text = string.Format("[b]{0}", tempShopitem.Count.ToString());
                                    continue;
                                }
                            }
                        }

                    }
                }
                else if (RecyclingType == 3)//神将装备
                {

                    for (int i = 0; i < mListChooseRecycling1.Count; i++)
                    {
                        Shopitem tempShopitem = mListChooseRecycling1[i];
                        numdet += tempShopitem.ShopID * tempShopitem.Count;

                        var tempTransform2 = (Transform)ChooseObj.transform;
                        for (int k = 0; k < tempTransform2.childCount; k++)
                        {
                            GameObject tempObj = tempTransform2.GetChild(k).gameObject;

                            for (int j = 0; j < EachTypeNum; j++)
                            {
                                if (tempObj.name == "BtnGift" + tempShopitem.Show)
                                {
                                    Pic = tempObj.GetComponent<UIButton>().tweenTarget.transform.GetChild(0).GetComponent<UISprite>();
                                    Pic.gameObject.SetActive(true);
                                    bool sign = false;
                                    GameObject oi = null;
                                    var tempTransform = (Transform)Pic.transform;
                                    for (int s = 0; s < tempTransform.childCount; s++)
                                    {
                                        GameObject temp = tempTransform.GetChild(s).gameObject;
                                        if (temp.name == "BtnIcon")
                                        {
                                            oi = Game.GetResourceManager().GetIconByKey(temp, tempShopitem.ShopItemID, IconType.ItemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                                            sign = true;
                                        }
                                    }
                                    if (!sign)
                                    {

                                        oi = Game.GetResourceManager().GetIconByKey(oi, tempShopitem.ShopItemID, IconType.ItemIcon, UILayerConst.LAYER_8, IconSize.Thick);
                                    }
                                    oi.transform.parent = Pic.transform;
                                    oi.transform.localPosition = Vector3.zero;
                                    oi.transform.localScale = Vector3.one;
                                    oi.name = "BtnIcon";
                                    oi.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                                    oi.GetComponent<BoxCollider>().enabled = false;
                                    Pic.enabled = false;
                                    UIEventListener clickListener = UIEventListener.Get(oi);
                                    clickListener.onClick = DealClickUIButton;
                                    if (Game.GetResourceManager().GetIconAtlasByKey(mShopXml[tempShopitem.ShopItemID].ItemIcon) != null)
                                    {
                                        Pic.atlas = Game.GetResourceManager().GetIconAtlasByKey(mShopXml[tempShopitem.ShopItemID].ItemIcon);
                                    }
                                    
                                    Pic.spriteName = mShopXml[tempShopitem.ShopItemID].ItemIcon;
                                    PublicFunction.GetComponentByLocalPath<UILabel>(tempObj.gameObject, "LabelNum" + tempShopitem.Show).text = string.Format("[b]{0}", tempShopitem.Count.ToString());
                                    continue;
                                }
                            }
                        }

                    }
                }
                if (numdet > 0)
                {
                    LabelHunyu.text = string.Format(string.Format("[b][FFF9C5]{0}", numdet));
                    SpriteHunyu.enabled = true;
                    MovemIcon(numdet, SpriteHunyu.gameObject, 7, 30);
                }
                else
                {
                    LabelHunyu.text = null;
                    SpriteHunyu.enabled = false;
                }

                UISpriteGiftMain.transform.localScale = new Vector3(1, 1, 1);
            }


            wrap.RefreshList();
        }
    }

    /// <summary>
    /// Fills the amount dialog for the entry in slot key: name, owned count, pending amount, yield
    /// for the pending amount and the icon. The -/+ buttons are set from the entry's committed
    /// Count here; addvo sets them again from the pending amount.
    /// </summary>
    private void ShowChooseTem(int key)
    {
        Shopitem tempShopitem=null;
        if (RecyclingType == 2)
        {
            // The dialog exists only for tabs 2 and 3, so only their selection lists are searched.
            tempShopitem = GeyInRecyclingList(mListChooseRecycling, key);
        }
        else if (RecyclingType == 3)
        {
            tempShopitem = GeyInRecyclingList(mListChooseRecycling1, key);
        }

        // The four -/+ buttons of the dialog: App5 and App lower the amount, Add5 and Add raise
        // it, matching the click branches.
        GameObject gameObject1 = PublicFunction.GetComponentByLocalPath<Transform>(mObjRecyclingFly.gameObject, "App5").gameObject;
        GameObject gameObject2 = PublicFunction.GetComponentByLocalPath<Transform>(mObjRecyclingFly.gameObject, "App").gameObject;
        GameObject gameObject3 = PublicFunction.GetComponentByLocalPath<Transform>(mObjRecyclingFly.gameObject, "Add5").gameObject;
        GameObject gameObject4 = PublicFunction.GetComponentByLocalPath<Transform>(mObjRecyclingFly.gameObject, "Add").gameObject;

        UILabel mBuyText1 = PublicFunction.GetComponentByLocalPath<UILabel>(mObjRecyclingFly.gameObject, "mBuyText1");
        mBuyText1.text = string.Format("[b]{0}",Game.GetLanguageByKey(mShopXml[tempShopitem.ShopItemID].ItemName));
        PlayerShopWnd.AddColourWithLabel(mBuyText1, tempShopitem.ShopItemID);

        UILabel mBuyText2 = PublicFunction.GetComponentByLocalPath<UILabel>(mObjRecyclingFly.gameObject, "mBuyText2");
        // tyty becomes the owned count, read from the listed entry with the same ID, or 0 if that
        // ID is not listed.
        int tyty = 0;
        for (int i = 0; i < mListRecycling.Count; i++)
        {
            if (mListRecycling[i].ID == tempShopitem.ID)
            {
                tyty = mListRecycling[i].Count;
            }
        }

        // Decrease buttons are off when the amount is below 1, and increase buttons are off once
        // it reaches what is owned.
        if (tempShopitem.Count < 1)
        {
            RecyclingProxy.SetAddAndAppBtn(gameObject1.gameObject, false);
            RecyclingProxy.SetAddAndAppBtn(gameObject2.gameObject, false);
        }
        else
        {
            RecyclingProxy.SetAddAndAppBtn(gameObject1.gameObject, true);
            RecyclingProxy.SetAddAndAppBtn(gameObject2.gameObject, true);
        }
        if (tempShopitem.Count >= tyty)
        {
            RecyclingProxy.SetAddAndAppBtn(gameObject3.gameObject, false);
            RecyclingProxy.SetAddAndAppBtn(gameObject4.gameObject, false);
        }
        else
        {
            RecyclingProxy.SetAddAndAppBtn(gameObject3.gameObject, true);
            RecyclingProxy.SetAddAndAppBtn(gameObject4.gameObject, true);
        }

        UILabel mBuyText3 = PublicFunction.GetComponentByLocalPath<UILabel>(mObjRecyclingFly.gameObject, "mBuyText3");
        UISprite mIcon = PublicFunction.GetComponentByLocalPath<UISprite>(mObjRecyclingFly.gameObject, "mIcon");

        UILabel mBuyText = PublicFunction.GetComponentByLocalPath<UILabel>(mObjRecyclingFly.gameObject, "mBuyText");
        
        if (RecyclingType == 2)
        {
            // Yield line is ShopID times the pending amount; ShopID 4 with 6 pending shows 24, and
            // the icon is moved right by 15 per digit step from x -5.
            mBuyText3.text = string.Format(string.Format("[b]{0}", Game.GetLanguageByKey("ItemRecycle0000005")), tempShopitem.ShopID * ChooseUseNum);

            MovemIcon(tempShopitem.ShopID * ChooseUseNum, mIcon.gameObject, 15, -5);
            mIcon.spriteName = "Icon_8";
            mIcon.MakePixelPerfect();

            // Shows pending and owned counts through the ItemRecycle0000004 format, plus the plain
            // pending number.
            mBuyText2.text = string.Format(string.Format("[b]{0}", Game.GetLanguageByKey("ItemRecycle0000004")), ChooseUseNum, tyty);
            mBuyText.text = string.Format("[b]{0}", ChooseUseNum.ToString());
        }
        else if (RecyclingType == 3)
        {
            mBuyText3.text = string.Format(string.Format("[b]{0}", Game.GetLanguageByKey("ItemRecycle0000005")), tempShopitem.ShopID * ChooseUseNum1);

            MovemIcon(tempShopitem.ShopID * ChooseUseNum1, mIcon.gameObject, 15, -5);
            mIcon.spriteName = "Icon_14";
            mIcon.MakePixelPerfect();

            mBuyText2.text = string.Format(string.Format("[b]{0}", Game.GetLanguageByKey("ItemRecycle0000004")), ChooseUseNum1, tyty);
            mBuyText.text = string.Format("[b]{0}", ChooseUseNum1.ToString());
        }

        // The dialog icon is drawn on layer 25, named BtnIcon and has its collider turned off.
        UISprite uisprite = PublicFunction.GetComponentByLocalPath<UISprite>(mObjRecyclingFly.gameObject, "Icon");
        uisprite.gameObject.SetActive(true);
        bool sign = false;
        GameObject oi = null;
        var tempTransform = (Transform)uisprite.transform;
        for (int i = 0; i < tempTransform.childCount; i++)
        {
            GameObject temp = tempTransform.GetChild(i).gameObject;
            if (temp.name == "BtnIcon")
            {
                if (RecyclingType == 1)
                {
                    oi = Game.GetResourceManager().GetIconByKey(temp, tempShopitem.ShopItemID, IconType.HeroIcon, UILayerConst.LAYER_25, IconSize.Thick);
                }
                else if (RecyclingType == 2)
                {
                    oi = Game.GetResourceManager().GetIconByKey(temp, tempShopitem.ShopItemID, IconType.HeroDebrisIcon, UILayerConst.LAYER_25, IconSize.Thick);
                }
                else
                {
                    oi = Game.GetResourceManager().GetIconByKey(temp, tempShopitem.ShopItemID, IconType.ItemIcon, UILayerConst.LAYER_25, IconSize.Thick);
                }
                sign = true;

            }
        }
        if (!sign)
        {
            if (RecyclingType == 1)
            {
                oi = Game.GetResourceManager().GetIconByKey(oi, tempShopitem.ShopItemID, IconType.HeroIcon, UILayerConst.LAYER_25, IconSize.Thick);
            }
            else if (RecyclingType == 2)
            {
                oi = Game.GetResourceManager().GetIconByKey(oi, tempShopitem.ShopItemID, IconType.HeroDebrisIcon, UILayerConst.LAYER_25, IconSize.Thick);
            }
            else
            {
                oi = Game.GetResourceManager().GetIconByKey(oi, tempShopitem.ShopItemID, IconType.ItemIcon, UILayerConst.LAYER_25, IconSize.Thick);
            }
        }
        oi.transform.parent = uisprite.transform;
        oi.transform.localPosition = Vector3.zero;
        oi.transform.localScale = Vector3.one;
        oi.name = "BtnIcon";
        oi.GetComponent<BoxCollider>().enabled = false;
        uisprite.enabled = false;
        UIEventListener clickListener = UIEventListener.Get(oi);
        clickListener.onClick = DealClickUIButton;
    }

    /// <summary>
    /// Moves Pic horizontally so it clears a number drawn before it: x = Old + app × k, where k is
    /// 0 for one digit, 1 for two, 2 for three, 3 for four, 4 for five, 6 for six and 7 for seven
    /// digits; y and z are kept. num 250 with app 7 and Old 30 gives x 44. A number of 10,000,000
    /// or more leaves the position unchanged.
    /// </summary>
    private void MovemIcon(int num, GameObject Pic, int app, int Old)
    {
        if (num < 10)
        {
            Pic.transform.localPosition = new Vector3(Old + app * 0, Pic.transform.localPosition.y, Pic.transform.localPosition.z);
        }
        else if (num < 100)
        {
            Pic.transform.localPosition = new Vector3(Old + app * 1, Pic.transform.localPosition.y, Pic.transform.localPosition.z);
        }
        else if (num < 1000)
        {
            Pic.transform.localPosition = new Vector3(Old + app * 2, Pic.transform.localPosition.y, Pic.transform.localPosition.z);
        }
        else if (num < 10000)
        {
            Pic.transform.localPosition = new Vector3(Old + app * 3, Pic.transform.localPosition.y, Pic.transform.localPosition.z);
        }
        else if (num < 100000)
        {
            Pic.transform.localPosition = new Vector3(Old + app * 4, Pic.transform.localPosition.y, Pic.transform.localPosition.z);
        }
        else if (num < 1000000)
        {
            Pic.transform.localPosition = new Vector3(Old + app * 6, Pic.transform.localPosition.y, Pic.transform.localPosition.z);
        }
        else if (num < 10000000)
        {
            Pic.transform.localPosition = new Vector3(Old + app * 7, Pic.transform.localPosition.y, Pic.transform.localPosition.z);
        }
    }

    /// <summary>
    /// End of the Update fade: turns the central icon back into a black silhouette, resets the
    /// light for the next fade and passes the collected rewards to RecyclingProxy.SetFlyGift;
    /// collects is then emptied so the next recycle starts from nothing.
    /// </summary>
    private void OnClickRecyclingBack1()
    {
        mSprBtnIconNoD.color = new Color(0.0f, 0.0f, 0.0f);
        UISpriteLight.color = new Color(1, 1, 1, 1);
        UISpriteLight.transform.localScale = new Vector3(0, 0, 1);
        RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
        if (mRecyclingProxy != null)
        {
            mRecyclingProxy.SetFlyGift(itemCoinCollect);
        }
        itemCoinCollect.collects.Clear(); 
    }

    /// <summary>
    /// Public result handler: shows the success hint, replaces the reward entries with one entry
    /// (tid 17, type 1) placed at the gift button with OnClickRecyclingBack2 as the end callback,
    /// then shakes the central icon. iTween calls OnFinishRecyclingShake1 on this object by name
    /// when the shake ends.
    /// </summary>
    public void AckEquipRecycle()
    {
        Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, Game.GetLanguageByKey("ItemRecycle0000006"));
        ErrorCodeWnd.ItemCoinCollectInfo tempItemCoinCollectInfo = new ErrorCodeWnd.ItemCoinCollectInfo();
        itemCoinCollect.collects.Clear(); 
        tempItemCoinCollectInfo.tid = 17;
        tempItemCoinCollectInfo.type = 1;
        tempItemCoinCollectInfo.pos = UISpriteGiftMain.transform.position;
        tempItemCoinCollectInfo.localScale = new Vector3(0.8f, 0.8f, 1f);
        tempItemCoinCollectInfo.count = 0;
        itemCoinCollect.collects.Add(tempItemCoinCollectInfo);
        itemCoinCollect.useItemPos = true;
        itemCoinCollect.playItemScale = false;
        itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
        itemCoinCollect.playEndCallBack = OnClickRecyclingBack2;

        // Shake: 5 units on x and y in local space for 0.8 seconds after a 0.1 second delay,
        // played once.
        Hashtable ht = new Hashtable();
        ht.Add("amount", new Vector3(5, 5, 0));
        ht.Add("time", 0.8f);
        ht.Add("delay", .1f);
        ht.Add("islocal", true);
        ht.Add("oncomplete", "OnFinishRecyclingShake1");
        ht.Add("oncompletetarget", gameObject);
        if (mSprBtnIconNoD != null)
        {
            // The icon's parent is passed as the completion parameter, matching the GameObject
            // argument of OnFinishRecyclingShake1; each use of mSprBtnIconNoD here is behind a
            // null check.
            ht.Add("oncompleteparams", mSprBtnIconNoD.transform.parent.gameObject);
        }
        ht.Add("looptype", iTween.LoopType.none);
        if (mSprBtnIconNoD != null)
        {
            iTween.ShakePosition(mSprBtnIconNoD.transform.gameObject, ht);
        }
        if (mSprBtnIconNoD != null)
        {
            mSprBtnIconNoD.color = new Color(0.0f, 0.0f, 0.0f);
        }
        // The background spins while the icon shakes.
        BigBGR.GetComponent<TweenRotation>().enabled = true;
    }

    /// <summary>
    /// Shake end for AckEquipRecycle: stops the spin, turns the icon white and sets the flag that
    /// starts the Update fade.
    /// </summary>
    private void OnFinishRecyclingShake1(GameObject go)
    {
        BigBGR.GetComponent<TweenRotation>().enabled = false;
        if (mSprBtnIconNoD != null)
        {
            mSprBtnIconNoD.color = new Color(1.0f, 1.0f, 1.0f);
        }
        RecyclingOverSign = true;
    }

    /// <summary>
    /// Fly-animation end callback set by AckEquipRecycle: starts the fuse panel with
    /// InitDataStart(0), opens the gift window with the ids and counts in
    /// RecyclingProxy.equipRecycle when it has any, and restores full alpha to the faded icons.
    /// </summary>
    private void OnClickRecyclingBack2()
    {
        mHRSceneFuseWndComponent1.InitDataStart(0);
        PlayerBagProxy mPlayerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;

        List<IdCount> idCounts = new List<IdCount>();
        // Converts each returned record into an IdCount for the gift window.
        for (int i = 0; i < mRecyclingProxy.equipRecycle.vecItemRecycle.Count; i++)
        {
            IdCount temp = new IdCount();
            temp.id = mRecyclingProxy.equipRecycle.vecItemRecycle[i].dwId;
            temp.count = (uint)mRecyclingProxy.equipRecycle.vecItemRecycle[i].dwCount;
            idCounts.Add(temp);
        }
        if (idCounts.Count > 0)
        {
            mPlayerBagProxy.OpenShowGiftWnd(idCounts, false, false, null, null, Game.GetLanguageByKey("Artifact00071"), null);
        }
        else
        {
            Debug.Log("炼化成功，没有返回消耗品");
        }
        for (int i = 0; i < Icon00.Count; i++)
        {
            Icon00[i].color = new Color(1, 1, 1, 1);
        }
        for (int i = 0; i < Icon11.Count; i++)
        {
            Icon11[i].color = new Color(1, 1, 1, 1);
        }
    }

    /// <summary>
    /// Public result handler for tabs 1 to 3. With id 1 the reward entries collected by
    /// OpenSendSlcik are kept and flown with useItemPos off; any other id replaces them with one
    /// entry at the gift button, tid 40000023 type 0 on tab 3 or tid 8 type 1 otherwise. Both paths
    /// then shake the central icon and restore the icon alpha.
    /// </summary>
    public void OnClickRecyclingBack(int id)
    {
        Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, Game.GetLanguageByKey("ItemRecycle0000006"));
        if (id == 1)
        {
            itemCoinCollect.useItemPos = false;
            itemCoinCollect.playItemScale = true;
            itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
            // playEndCallBack takes no arguments, so this binds the parameterless
            // OnClickRecyclingBack overload, not this method.
            itemCoinCollect.playEndCallBack = OnClickRecyclingBack;
        }
        else
        {
            ErrorCodeWnd.ItemCoinCollectInfo tempItemCoinCollectInfo = new ErrorCodeWnd.ItemCoinCollectInfo();
            itemCoinCollect.collects.Clear(); 
            if (RecyclingType == 3)
            {
                tempItemCoinCollectInfo.tid = 40000023;
                tempItemCoinCollectInfo.type = 0;
            }
            else
            {
                tempItemCoinCollectInfo.tid = 8;
                tempItemCoinCollectInfo.type = 1;
            }
            tempItemCoinCollectInfo.pos = UISpriteGiftMain.transform.position;
            tempItemCoinCollectInfo.localScale = new Vector3(0.8f, 0.8f, 1f);
            tempItemCoinCollectInfo.count = 0;
            itemCoinCollect.collects.Add(tempItemCoinCollectInfo);
            itemCoinCollect.useItemPos = true;
            itemCoinCollect.playItemScale = false;
            itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
            itemCoinCollect.playEndCallBack = OnClickRecyclingBack;
        }


        Hashtable ht = new Hashtable();
        ht.Add("amount", new Vector3(5, 5, 0));
        ht.Add("time", 0.8f);
        ht.Add("delay", .1f);
        ht.Add("islocal", true);
        // iTween calls OnFinishRecyclingShake on this GameObject by name, so renaming that method
        // breaks the chain without a compile error.
        ht.Add("oncomplete", "OnFinishRecyclingShake");
        ht.Add("oncompletetarget", gameObject);
        ht.Add("oncompleteparams", mSprBtnIconNoD.transform.parent.gameObject);
        ht.Add("looptype", iTween.LoopType.none);
        iTween.ShakePosition(mSprBtnIconNoD.transform.gameObject, ht);
        mSprBtnIconNoD.color = new Color(0.0f, 0.0f, 0.0f);
        BigBGR.GetComponent<TweenRotation>().enabled = true;
        for (int i = 0; i < Icon00.Count; i++)
        {
            Icon00[i].color = new Color(1, 1, 1, 1);
        }
        for (int i = 0; i < Icon11.Count; i++)
        {
            Icon11[i].color = new Color(1, 1, 1, 1);
        }
    }

    /// <summary>
    /// Shake end for OnClickRecyclingBack(int): stops the spin, turns the icon white and starts the
    /// Update fade.
    /// </summary>
    private void OnFinishRecyclingShake(GameObject go)
    {
        BigBGR.GetComponent<TweenRotation>().enabled = false;
        mSprBtnIconNoD.color = new Color(1.0f, 1.0f, 1.0f);
        RecyclingOverSign = true;
    }

    /// <summary>
    /// Appends one fly entry per returned item to itemCoinCollect, copying tid and count. The type
    /// is swapped: a RecycleItem of type 0 becomes collect type 1, any other type becomes 0.
    /// </summary>
    private void RecyclingListRef(List<HeroBaseInfo.RecycleItem> recycleSoulList)
    {
        for (int i = 0; i < recycleSoulList.Count; i++)
        {
            ErrorCodeWnd.ItemCoinCollectInfo tempItemCoinCollectInfo = new ErrorCodeWnd.ItemCoinCollectInfo();
            tempItemCoinCollectInfo.tid = (uint)recycleSoulList[i].tid;
            if (recycleSoulList[i].type == 0)
            {
                tempItemCoinCollectInfo.type = 1;
            }
            else
            {
                tempItemCoinCollectInfo.type = 0;
            }
            tempItemCoinCollectInfo.count = recycleSoulList[i].count;
            itemCoinCollect.collects.Add(tempItemCoinCollectInfo);
        }
    }

    /// <summary>
    /// Copies returned items into RecyclingProxy.mRecyclingGoodsList for the tips window; items of
    /// type 0 are listed under tid 40000085 instead of their own tid. New RecycleItem objects are
    /// made, so the hero's own lists keep their tids.
    /// </summary>
    private void RemoveAndAddRecyclingList(List<HeroBaseInfo.RecycleItem> recycleList)
    {
        RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
        for (int i = 0; i < recycleList.Count; i++)
        {
            HeroBaseInfo.RecycleItem tempRecycleItem = new HeroBaseInfo.RecycleItem();
            tempRecycleItem.tid = recycleList[i].tid;
            tempRecycleItem.count = recycleList[i].count;
            tempRecycleItem.type = recycleList[i].type;
            if (tempRecycleItem.type == 0)
            {
                tempRecycleItem.tid = 40000085;
            }
            mRecyclingProxy.mRecyclingGoodsList.Add(tempRecycleItem);
        }
    }

    /// <summary>
    /// onupdate target of the count-up tween: shows the baseline plus the tweened delta cut to an
    /// int. With baseline 1000 and a tween from 0 to 250, the label runs from 1000 to 1250.
    /// </summary>
    private void FightMove(float value)
    {
        if (RecyclingType == 3)
        {
            mLabelGold.text = string.Format("[b]{0}", fight1 + (int)value);
        }
        else
        {
            mLabelGold.text = string.Format("[b]{0}", fight + (int)value);
        }
    }

    /// <summary>
    /// oncomplete target: stores the final total as the new baseline. The total arrives as a boxed
    /// oncompleteparams object, hence Convert.ToInt32.
    /// </summary>
    private void ModifyFight(object value)
    {
        if (RecyclingType == 3)
        {
            fight1 = Convert.ToInt32(value);
        }
        else
        {
            fight = Convert.ToInt32(value);
        }

    }

    /// <summary>
    /// Public handler that applies a recycle result: counts the currency label up to the new total,
    /// hides the overlay, subtracts each selected amount from the listed entry with the same ID,
    /// drops entries that reach zero while shrinking the grid, clears the selection and puts the
    /// grid back at the saved scroll row.
    /// </summary>
    public void OnClickRecyclingBack()
    {
        PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo mPlayerBaseInfo = mPlayerProxy.playerBaseInfo;
        if (RecyclingType == 3)
        {
            int tempInt = 0;
            PlayerBagProxy playerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
            foreach (PlayerBagProxy.PackItem packItem in playerBagProxy.packItems.Values)
            {
                if (packItem.serverInfo.tid == 40000023)
                {
                    tempInt = (int)packItem.serverInfo.count;
                    break;
                }
            }
            // Delta since the last baseline drives a 0.5 second tween; with 300 owned before and
            // 340 now it tweens 0 to 40, and the baseline becomes 340 at once while the label
            // catches up.
            int t3 = tempInt - oldGolds1;
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", t3, "time", 0.5f, "onupdate", "FightMove", "oncomplete", "ModifyFight", "oncompleteparams", tempInt));
            oldGolds1 = tempInt;
        }
        else
        {
            int t3 = mPlayerBaseInfo.jade - oldGolds;
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", t3, "time", 0.5f, "onupdate", "FightMove", "oncomplete", "ModifyFight", "oncompleteparams", mPlayerBaseInfo.jade));
            oldGolds = mPlayerBaseInfo.jade;
        }

        // The result has arrived, so the overlay shown at send time is removed.
        mBigBlackBand.SetActive(false);
        if (RecyclingType == 1)
        {
            if (mListChooseRecycling99.Count >= 1)
            {
                for (int i = 0; i < mListChooseRecycling99.Count; i++)
                {
                    // Walks the list backwards so removing an entry does not skip the one after
                    // it.
                    for (int j = mListRecycling.Count - 1; j >= 0; j--)
                    {
                        if (mListRecycling[j].ID == mListChooseRecycling99[i].ID)
                        {
                            mListRecycling[j].Count -= mListChooseRecycling99[i].Count;
                            if (mListRecycling[j].Count <= 0)
                            {
                                mListRecycling.Remove(mListRecycling[j]);
                                num--;
                                // After each removal the row count is recomputed as the ceiling of
                                // num / EachTypeNum; if it shrank, the end marker's y is raised by
                                // one item height per lost row.
                                int temp = wrap.maxNum;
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
                                if (temp > wrap.maxNum)
                                {
                                    wrap.spriteEnd.transform.localPosition += new Vector3(0, wrap.itemSize.y * (temp - wrap.maxNum), 0);
                                }

                                // With five or fewer entries left, SpringList(0) is called on the
                                // wrapper.
                                if (num <= 5)
                                {
                                    wrap.SpringList(0);
                                }

                            }
                        }
                    }
                }
                //清空buy的数量
                mListChooseRecycling99.Clear();
                // Clearing the selection before ChooseInitDatas empties all slots and removes
                // every highlight.
                ChooseInitDatas();

                // Restores the saved scroll row, capped at maxNum - 4; maxNum 6 with mNowTipes 3.5
                // gives first 2, while mNowTipes 1 stays 1.
                if (wrap.maxNum - 4 < mNowTipes)
                {
                    wrap.first = (wrap.maxNum - 4);
                }
                else
                {
                    wrap.first = mNowTipes;
                }
                wrap.Reset(false);
            }
        }
        else if (RecyclingType == 2)
        {
            // Tabs 2 and 3 return the central icon to black; with an empty selection they show the
            // ItemRecycle0000008 hint instead of updating the list.
            mSprBtnIconNoD.color = new Color(0.0f, 0.0f, 0.0f);
            if (mListChooseRecycling.Count >= 1)
            {
                for (int i = 0; i < mListChooseRecycling.Count; i++)
                {
                    for (int j = mListRecycling.Count - 1; j >= 0; j--)
                    {
                        if (mListRecycling[j].ID == mListChooseRecycling[i].ID)
                        {
                            mListRecycling[j].Count -= mListChooseRecycling[i].Count;
                            if (mListRecycling[j].Count <= 0)
                            {
                                mListRecycling.Remove(mListRecycling[j]);
                                num--;
                                int temp = wrap.maxNum;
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
                                if (temp > wrap.maxNum)
                                {
                                    wrap.spriteEnd.transform.localPosition += new Vector3(0, wrap.itemSize.y * (temp - wrap.maxNum), 0);
                                }

                                if (num <= 5)
                                {
                                    wrap.SpringList(0);
                                }
                            }
                        }
                    }
                }
                //清空buy的数量
                mListChooseRecycling.Clear();
                ChooseInitDatas();
                if (wrap.maxNum - 4 < mNowTipes)
                {
                    wrap.first = (wrap.maxNum - 4);
                }
                else
                {
                    wrap.first = mNowTipes;
                }
                wrap.Reset(false);
            }
            else
            {
                Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, Game.GetLanguageByKey("ItemRecycle0000008"));
            }
        }
        else if (RecyclingType == 3)
        {
            mSprBtnIconNoD.color = new Color(0.0f, 0.0f, 0.0f);
            if (mListChooseRecycling1.Count >= 1)
            {
                for (int i = 0; i < mListChooseRecycling1.Count; i++)
                {
                    for (int j = mListRecycling.Count - 1; j >= 0; j--)
                    {
                        if (mListRecycling[j].ID == mListChooseRecycling1[i].ID)
                        {
                            mListRecycling[j].Count -= mListChooseRecycling1[i].Count;
                            if (mListRecycling[j].Count <= 0)
                            {
                                mListRecycling.Remove(mListRecycling[j]);
                                num--;
                                int temp = wrap.maxNum;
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
                                if (temp > wrap.maxNum)
                                {
                                    wrap.spriteEnd.transform.localPosition += new Vector3(0, wrap.itemSize.y * (temp - wrap.maxNum), 0);
                                }

                                if (num <= 5)
                                {
                                    wrap.SpringList(0);
                                }
                            }
                        }
                    }
                }
                //清空buy的数量
                mListChooseRecycling1.Clear();
                ChooseInitDatas();
                if (wrap.maxNum - 4 < mNowTipes)
                {
                    wrap.first = (wrap.maxNum - 4);
                }
                else
                {
                    wrap.first = mNowTipes;
                }
                wrap.Reset(false);
            }
            else
            {
                Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, Game.GetLanguageByKey("ItemRecycle0000008"));
            }
        }


        // Icons dimmed by the fade are set back to full alpha.
        for (int i = 0; i < Icon00.Count; i++)
        {
            Icon00[i].color = new Color(1, 1, 1, 1);
        }
        for (int i = 0; i < Icon11.Count; i++)
        {
            Icon11[i].color = new Color(1, 1, 1, 1);
        }
    }

    /// <summary>
    /// Sends the tab 1 selection. If a selected hero has mainState set it shows the
    /// ItemRecycle0000010 hint and returns; otherwise it adds each hero's returned items to the fly
    /// animation, builds one request row per hero from ID and Count, sends through
    /// RecyclingProxy.SendRecyclingDatas and shows the overlay. BtnRefinery calls it directly or as
    /// the confirmation callback.
    /// </summary>
    private void OpenSendSlcik()
    {
        for (int i = 0; i < mListChooseRecycling99.Count; i++)
        {
            HeroProxy mHeroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            HeroBaseInfo heroBaseInfo = mHeroProxy.getHeroBaseInfo((ulong)mListChooseRecycling99[i].ID);
            if (heroBaseInfo.mainState)
            {
                Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, Game.GetLanguageByKey("ItemRecycle0000010"));
                return;
            }
            // Returned items are appended in soul, quench, hero, equip and gem order.
            RecyclingListRef(heroBaseInfo.recycleSoulList);
            RecyclingListRef(heroBaseInfo.recycleQuenchList);
            RecyclingListRef(heroBaseInfo.recycleHeroList);
            RecyclingListRef(heroBaseInfo.recycleEquipList);
            RecyclingListRef(heroBaseInfo.recycleGemList);
        }

        // Request rows reuse NGAckShopItems: unItemID carries the entry ID and nBuyCount the
        // amount.
        List<NGAckShopItems> lis = new List<NGAckShopItems>();
        for (int i = 0; i < mListChooseRecycling99.Count; i++)
        {
            NGAckShopItems tempNGAckShopItems = new NGAckShopItems();

            tempNGAckShopItems.unItemID = (uint)mListChooseRecycling99[i].ID;
            tempNGAckShopItems.nBuyCount = (uint)mListChooseRecycling99[i].Count;
            lis.Add(tempNGAckShopItems);
        }


        RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
        if (mRecyclingProxy != null)
        {
            Game.GetAudioManager().PlayUIAudio(1008);
            mRecyclingProxy.SendRecyclingDatas(lis);
            mBigBlackBand.SetActive(true);
        }
    }

    /// <summary>
    /// Confirmation callback for tab 2: sends ID and Count of each selected entry through
    /// SendGetDayRecyclingDatas and shows the overlay.
    /// </summary>
    private void OpenSendSlcik1()
    {
        List<NGAckShopItems> lis = new List<NGAckShopItems>();
        for (int i = 0; i < mListChooseRecycling.Count; i++)
        {
            NGAckShopItems tempNGAckShopItems = new NGAckShopItems();

            tempNGAckShopItems.unItemID = (uint)mListChooseRecycling[i].ID;
            tempNGAckShopItems.nBuyCount = (uint)mListChooseRecycling[i].Count;
            lis.Add(tempNGAckShopItems);
        }


        RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
        if (mRecyclingProxy != null)
        {
            mRecyclingProxy.SendGetDayRecyclingDatas(lis);
            mBigBlackBand.SetActive(true);
        }
    }


    /// <summary>
    /// Confirmation callback for tab 3, the same as OpenSendSlcik1 but reading
    /// mListChooseRecycling1.
    /// </summary>
    private void OpenSendSlcik2()
    {
        List<NGAckShopItems> lis = new List<NGAckShopItems>();
        for (int i = 0; i < mListChooseRecycling1.Count; i++)
        {
            NGAckShopItems tempNGAckShopItems = new NGAckShopItems();

            tempNGAckShopItems.unItemID = (uint)mListChooseRecycling1[i].ID;
            tempNGAckShopItems.nBuyCount = (uint)mListChooseRecycling1[i].Count;
            lis.Add(tempNGAckShopItems);
        }


        RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
        if (mRecyclingProxy != null)
        {
            mRecyclingProxy.SendGetDayRecyclingDatas(lis);
            mBigBlackBand.SetActive(true);
        }
    }


    /// <summary>
    /// Refreshes the dialog after a +/- click. ShowChooseTem sets the buttons from the committed
    /// Count, so they are set again here from indd, the pending amount, against tyty, the owned
    /// count: 10 owned and 10 pending turn off Add and Add5, 0 pending turns off App and App5. lis
    /// is the tab's selection list.
    /// </summary>
    private void addvo(List<Shopitem> lis, int indd)
    {
        ShowChooseTem(chooseSize);

        GameObject gameObject1 = PublicFunction.GetComponentByLocalPath<Transform>(mObjRecyclingFly.gameObject, "App5").gameObject;
        GameObject gameObject2 = PublicFunction.GetComponentByLocalPath<Transform>(mObjRecyclingFly.gameObject, "App").gameObject;
        GameObject gameObject3 = PublicFunction.GetComponentByLocalPath<Transform>(mObjRecyclingFly.gameObject, "Add5").gameObject;
        GameObject gameObject4 = PublicFunction.GetComponentByLocalPath<Transform>(mObjRecyclingFly.gameObject, "Add").gameObject;

        Shopitem tempShopitem = null;
        tempShopitem = GeyInRecyclingList(lis, chooseSize);
        int tyty = 0;
        for (int i = 0; i < mListRecycling.Count; i++)
        {

            if (mListRecycling[i].ID == tempShopitem.ID)
            {
                tyty = mListRecycling[i].Count;
            }



        }
        if (indd < 1)
        {
            RecyclingProxy.SetAddAndAppBtn(gameObject1.gameObject, false);
            RecyclingProxy.SetAddAndAppBtn(gameObject2.gameObject, false);
        }
        else
        {
            RecyclingProxy.SetAddAndAppBtn(gameObject1.gameObject, true);
            RecyclingProxy.SetAddAndAppBtn(gameObject2.gameObject, true);
        }

        if (indd >= tyty)
        {
            RecyclingProxy.SetAddAndAppBtn(gameObject3.gameObject, false);
            RecyclingProxy.SetAddAndAppBtn(gameObject4.gameObject, false);
        }
        else
        {
            RecyclingProxy.SetAddAndAppBtn(gameObject3.gameObject, true);
            RecyclingProxy.SetAddAndAppBtn(gameObject4.gameObject, true);
        }
    }

    /// <summary>
    /// Returns the last entry whose Show equals id. When nothing matches, a new blank Shopitem is
    /// returned rather than null, so callers can read and write it, but writes to that blank object
    /// reach no list.
    /// </summary>
    private Shopitem GeyInRecyclingList(List<Shopitem> list, int id)
    {
        Shopitem tempShopitem = new Shopitem();

        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Show == id)
            {
                tempShopitem = list[i];
            }
        }


        return tempShopitem;
    }

    /// <summary>
    /// Removes the first entry whose Show equals id and stops; nothing changes when none matches.
    /// The list is edited in place.
    /// </summary>
    private void ReMoveInRecyclingList(ref List<Shopitem> list, int id)
    {

        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Show == id)
            {
                list.Remove(list[i]);
                break;
            }
        }
    }

    /// <summary>
    /// Returns the lowest slot index 0 to 5 not used by any entry's Show, so a slot freed by a
    /// removal is filled again first; Show values 0, 1 and 3 give 2. With all six in use it returns
    /// 0; Buy and auto-add call it only while fewer than six entries are held.
    /// </summary>
    private int AddInRecyclingList(List<Shopitem> list)
    {
        int tempy = 0;
        bool sign0 = false;
        bool sign1 = false;
        bool sign2 = false;
        bool sign3 = false;
        bool sign4 = false;
        bool sign5 = false;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Show == 0)
            {
                sign0 = true;
            }
            if (list[i].Show == 1)
            {
                sign1 = true;
            }
            if (list[i].Show == 2)
            {
                sign2 = true;
            }
            if (list[i].Show == 3)
            {
                sign3 = true;
            }
            if (list[i].Show == 4)
            {
                sign4 = true;
            }
            if (list[i].Show == 5)
            {
                sign5 = true;
            }
        }

        if (!sign0)
        {
            tempy = 0;
        }
        else if (!sign1)
        {
            tempy = 1;
        }
        else if (!sign2)
        {
            tempy = 2;
        }
        else if (!sign3)
        {
            tempy = 3;
        }
        else if (!sign4)
        {
            tempy = 4;
        }
        else if (!sign5)
        {
            tempy = 5;
        }

        return tempy;
    }

    /// <summary>
    /// Adds a copy of entry SendRecyclingWithTestSign to the tab 1 selection in the first free slot
    /// and redraws the slots.
    /// </summary>
    private void SendRecyclingWithTest()
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        Shopitem tempShopitem = new Shopitem();
        tempShopitem.ID = mListRecycling[SendRecyclingWithTestSign].ID;
        tempShopitem.ShopID = mListRecycling[SendRecyclingWithTestSign].ShopID;
        tempShopitem.ShopItemID = mListRecycling[SendRecyclingWithTestSign].ShopItemID;
        tempShopitem.Count = mListRecycling[SendRecyclingWithTestSign].Count;
        tempShopitem.Show = AddInRecyclingList(mListChooseRecycling99);
        mListChooseRecycling99.Add(tempShopitem);
        ChooseInitDatas();
    }

    /// <summary>
    /// Back-key handler: pops the registered callback, plays the close sound and closes the window.
    /// </summary>
    private void DealClickUIButtonAndr()
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(PlayerRecyclingWnd.NAME);
    }

    /// <summary>
    /// Single click handler for the whole window; it dispatches on the clicked GameObject's name,
    /// so renaming an object in the prefab disconnects its button. After the named branches, the
    /// loop at the end handles the six slot buttons BtnGift0 to BtnGift5.
    /// </summary>
    private void DealClickUIButton(GameObject clickBtn)
    {
        // Saves the scroll row before any branch changes the grid; a clip offset y of -250 with
        // item height 100 gives row 2.5.
        mNowTipes = -(wrap.transform.parent.GetComponent<UIPanel>().clipOffset.y / wrap.itemSize.y);
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.Instance().PopKeyPressedCallBack();
            // When the window was opened from the bag, closing it clears the flag and reopens the
            // bag on its ARTIFACT_ITEMS tab.
            if (RecyclingProxy.JumpBagSign)
            {
                RecyclingProxy.JumpBagSign = false;
                PackageWndComponent.buttonState = PackageWndComponent.ButtonState.ARTIFACT_ITEMS;
                Game.GetUIManager().OpenWnd(PlayerBagWnd.NAME);
            }
            Game.GetAudioManager().PlayUIAudio(700007);
            Game.GetUIManager().CloseWnd(PlayerRecyclingWnd.NAME);
        }
        else if (clickBtn.name.Equals("BtnIcon"))//查看
        {
            int gg = 0;
            int.TryParse(clickBtn.transform.parent.parent.GetComponent<UILabel>().text, out gg);
            VIPProxy mVIPProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            if (RecyclingType == 1)
            {
                int ab = 0;
                for (int i = 0; i <= itemlist.Count; i++)
                {
                    if (i == 0)
                    {
                        ab = mHeroXml[mListRecycling[NowHeroId].ShopItemID].Frag;
                    }
                    else
                    {
                        switch (itemlist[i])
                        {
                            case 1:
                                ab = 10001;
                                break;
                            case 2:
                                ab = 10002;
                                break;
                            case 3:
                                ab = 10003;
                                break;
                            case 4:
                                ab = 10004;
                                break;
                            case 5:
                                ab = 10005;
                                break;
                            default:
                                break;
                        }
                    }
                }
                if (mVIPProxy != null)
                {
                    Game.GetAudioManager().PlayUIAudio(1001);
                    mVIPProxy.OpenTipById(ab);
                }
            }


        }
        else if (clickBtn.name.Equals("Buy"))
        {
            // Buy sits directly under the cell whose label holds the entry index written by
            // InitItemData.
            int gg = 0;
            int.TryParse(clickBtn.transform.parent.GetComponent<UILabel>().text, out gg);
            if (RecyclingType == 1)
            {
                HeroProxy mHeroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
                HeroBaseInfo heroBaseInfo = mHeroProxy.getHeroBaseInfo((ulong)mListRecycling[gg].ID);
                // Tab 1 adds a copy of the hero entry unless six slots are full or the entry has a
                // PayValue; the copy takes the full Count and the first free slot.
                if (mListChooseRecycling99.Count < 6)
                {
                    if (mListRecycling[gg].PayValue.Count > 0)
                    {
                        Game.GetAudioManager().PlayUIAudio(1002);
                        Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, Game.GetLanguageByKey("ItemRecycle0000010"));
                    }
                    else
                    {
                        Game.GetAudioManager().PlayUIAudio(1001);
                        Shopitem tempShopitem = new Shopitem();
                        tempShopitem.ID = mListRecycling[gg].ID;
                        tempShopitem.ShopID = mListRecycling[gg].ShopID;
                        tempShopitem.ShopItemID = mListRecycling[gg].ShopItemID;
                        tempShopitem.Count = mListRecycling[gg].Count;
                        tempShopitem.Show = AddInRecyclingList(mListChooseRecycling99);
                        mListChooseRecycling99.Add(tempShopitem);
                        ChooseInitDatas();
                    }
                }
                else
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, Game.GetLanguageByKey("ItemRecycle0000009"));
                }
            }
            else if (RecyclingType == 2)
            {
             
                // Tabs 2 and 3 add the entry with its whole owned Count; the amount can then be
                // changed from the slot's dialog.
                if (mListChooseRecycling.Count < 6)
                {
                    Game.GetAudioManager().PlayUIAudio(1001);
                    Shopitem tempShopitem = new Shopitem();
                    tempShopitem.ID = mListRecycling[gg].ID;
                    tempShopitem.ShopID = mListRecycling[gg].ShopID;
                    tempShopitem.ShopItemID = mListRecycling[gg].ShopItemID;
                    tempShopitem.Count = mListRecycling[gg].Count;
                    tempShopitem.Show = AddInRecyclingList(mListChooseRecycling);
                    mListChooseRecycling.Add(tempShopitem);
                    ChooseInitDatas();
                }
                else
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, Game.GetLanguageByKey("ItemRecycle0000009"));
                }
            }
            else if (RecyclingType == 3)
            {
                if (mListChooseRecycling1.Count < 6)
                {
                    Game.GetAudioManager().PlayUIAudio(1001);
                    Shopitem tempShopitem = new Shopitem();
                    tempShopitem.ID = mListRecycling[gg].ID;
                    tempShopitem.ShopID = mListRecycling[gg].ShopID;
                    tempShopitem.ShopItemID = mListRecycling[gg].ShopItemID;
                    tempShopitem.Count = mListRecycling[gg].Count;
                    tempShopitem.Show = AddInRecyclingList(mListChooseRecycling1);
                    mListChooseRecycling1.Add(tempShopitem);
                    ChooseInitDatas();
                }
                else
                {
                    Game.GetAudioManager().PlayUIAudio(1002);
                    Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, Game.GetLanguageByKey("ItemRecycle0000009"));
                }
            }
        }
        else if (clickBtn.name.Equals("No"))
        {
            Game.GetAudioManager().PlayUIAudio(700007);
            // No puts the dialog away without writing the pending amount back.
            mObjRecyclingFly.transform.localPosition = new Vector3(0, 5000, 0);
        }
        else if (clickBtn.name.Equals("Yes"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            mObjRecyclingFly.transform.localPosition = new Vector3(0, 5000, 0);

            // Yes writes the pending amount into the slot's entry and removes the entry when that
            // amount is zero or less, then redraws the slots.
            if (RecyclingType == 2)
            {
                GeyInRecyclingList(mListChooseRecycling, chooseSize).Count = ChooseUseNum;
                if (GeyInRecyclingList(mListChooseRecycling, chooseSize).Count <= 0)
                {
                    ReMoveInRecyclingList(ref mListChooseRecycling, chooseSize);
                }
            }
            else if (RecyclingType == 3)
            {
                GeyInRecyclingList(mListChooseRecycling1, chooseSize).Count = ChooseUseNum1;
                if (GeyInRecyclingList(mListChooseRecycling1, chooseSize).Count <= 0)
                {
                    ReMoveInRecyclingList(ref mListChooseRecycling1, chooseSize);
                }
            }
            ChooseInitDatas();
        }
        else if (clickBtn.name.Equals("Add"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // Add raises the pending amount by one, capped at the owned count, then refreshes the
            // dialog through addvo.
            if (RecyclingType == 2)
            {
                int tatatataata = ChooseUseNumMax;
                ChooseUseNum += 1;
                if (ChooseUseNum >= tatatataata)
                {
                    ChooseUseNum = tatatataata;
                }

                UILabel mBuyText = PublicFunction.GetComponentByLocalPath<UILabel>(mObjRecyclingFly.gameObject, "mBuyText");
                mBuyText.text = string.Format("[b]{0}", ChooseUseNum.ToString());
                addvo(mListChooseRecycling, ChooseUseNum);
            }
            else if (RecyclingType == 3)
            {
                int tatatataata = ChooseUseNumMax1;
                ChooseUseNum1 += 1;
                if (ChooseUseNum1 >= tatatataata)
                {
                    ChooseUseNum1 = tatatataata;
                }

                UILabel mBuyText = PublicFunction.GetComponentByLocalPath<UILabel>(mObjRecyclingFly.gameObject, "mBuyText");
                mBuyText.text = string.Format("[b]{0}", ChooseUseNum1.ToString());
                addvo(mListChooseRecycling1, ChooseUseNum1);
            }

        }
        else if (clickBtn.name.Equals("Add5"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // Add5 ends with the pending amount equal to the owned count.
            if (RecyclingType == 2)
            {
                int tatatataata = ChooseUseNumMax;
                ChooseUseNum += 5;
                ChooseUseNum = tatatataata;
                if (ChooseUseNum >= tatatataata)
                {
                    ChooseUseNum = tatatataata;
                }
                UILabel mBuyText = PublicFunction.GetComponentByLocalPath<UILabel>(mObjRecyclingFly.gameObject, "mBuyText");
                mBuyText.text = string.Format("[b]{0}", ChooseUseNum.ToString());
                addvo(mListChooseRecycling, ChooseUseNum);
            }
            else if (RecyclingType == 3)
            {
                int tatatataata = ChooseUseNumMax1;
                ChooseUseNum1 += 5;
                ChooseUseNum1 = tatatataata;
                if (ChooseUseNum1 >= tatatataata)
                {
                    ChooseUseNum1 = tatatataata;
                }
                UILabel mBuyText = PublicFunction.GetComponentByLocalPath<UILabel>(mObjRecyclingFly.gameObject, "mBuyText");
                mBuyText.text = string.Format("[b]{0}", ChooseUseNum1.ToString());
                addvo(mListChooseRecycling1, ChooseUseNum1);
            }
        }
        else if (clickBtn.name.Equals("App"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // App lowers the pending amount by one with a floor of zero.
            if (RecyclingType == 2)
            {
                ChooseUseNum -= 1;
                if (ChooseUseNum <= 0)
                {
                    ChooseUseNum = 0;
                }
                UILabel mBuyText = PublicFunction.GetComponentByLocalPath<UILabel>(mObjRecyclingFly.gameObject, "mBuyText");
                mBuyText.text = string.Format("[b]{0}", ChooseUseNum.ToString());
                addvo(mListChooseRecycling, ChooseUseNum);
            }
            else if (RecyclingType == 3)
            {
                ChooseUseNum1 -= 1;
                if (ChooseUseNum1 <= 0)
                {
                    ChooseUseNum1 = 0;
                }
                UILabel mBuyText = PublicFunction.GetComponentByLocalPath<UILabel>(mObjRecyclingFly.gameObject, "mBuyText");
                mBuyText.text = string.Format("[b]{0}", ChooseUseNum1.ToString());
                addvo(mListChooseRecycling1, ChooseUseNum1);
            }
        }
        else if (clickBtn.name.Equals("App5"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // App5 ends with the pending amount at zero.
            if (RecyclingType == 2)
            {
                ChooseUseNum -= 5;
                ChooseUseNum = 0;
                if (ChooseUseNum <= 0)
                {
                    ChooseUseNum = 0;
                }
                UILabel mBuyText = PublicFunction.GetComponentByLocalPath<UILabel>(mObjRecyclingFly.gameObject, "mBuyText");
                mBuyText.text = string.Format("[b]{0}", ChooseUseNum.ToString());
                addvo(mListChooseRecycling, ChooseUseNum);
            }
            else if (RecyclingType == 3)
            {
                ChooseUseNum1 -= 5;
                ChooseUseNum1 = 0;
                if (ChooseUseNum1 <= 0)
                {
                    ChooseUseNum1 = 0;
                }
                UILabel mBuyText = PublicFunction.GetComponentByLocalPath<UILabel>(mObjRecyclingFly.gameObject, "mBuyText");
                mBuyText.text = string.Format("[b]{0}", ChooseUseNum1.ToString());
                addvo(mListChooseRecycling1, ChooseUseNum1);
            }
        }
        else if (clickBtn.name.Equals("BtnGotoShop"))
        {
            // Opens the shop window and asks MallProxy for its item data with
            // PlayerShopWnd.mTypeSign set to 2.
            Game.GetAudioManager().PlayUIAudio(1001);
            Game.GetUIManager().OpenWnd(PlayerShopWnd.NAME);

            MallProxy mMallProxy = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
            if (mMallProxy != null)
            {
                mMallProxy.isRecvData = false;
                PlayerShopWnd.mTypeSign = 2;
                mMallProxy.SendShopDatasItems();
            }
        }
        else if (clickBtn.name.Equals("BtnIconNoD"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // On tab 1 with a selection, refills RecyclingProxy.mRecyclingGoodsList with every
            // selected hero's returned items, sets the tips text and opens the recycling tips
            // window; on other tabs the click only plays the sound.
            if (RecyclingType == 1 && mListChooseRecycling99.Count > 0)
            {
                RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
                mRecyclingProxy.mRecyclingGoodsList.Clear();
                mRecyclingProxy.mRecyclingGoodsTips = Game.GetLanguageByKey("Code1000016");
                for (int i = 0; i < mListChooseRecycling99.Count; i++)
                {
                    HeroProxy mHeroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
                    HeroBaseInfo heroBaseInfo = mHeroProxy.getHeroBaseInfo((ulong)mListChooseRecycling99[i].ID);
                    RemoveAndAddRecyclingList(heroBaseInfo.recycleHeroList);
                    RemoveAndAddRecyclingList(heroBaseInfo.recycleEquipList);
                    RemoveAndAddRecyclingList(heroBaseInfo.recycleSoulList);
                    RemoveAndAddRecyclingList(heroBaseInfo.recycleGemList);
                    RemoveAndAddRecyclingList(heroBaseInfo.recycleQuenchList);
                }
                Game.GetUIManager().OpenWnd(PlayerRecyclingTIPWnd.NAME);
            }
        }
        else if (clickBtn.name.Equals("BtnType1"))
        {
            // Clicking the active tab does nothing. Otherwise the fuse panel is hidden, all four
            // tab sprites are reset to white and the clicked one tinted, the marker moves and the
            // grid is rebuilt for the new list.
            if (RecyclingType == 1)
            {
                return;
            }
            mHRSceneFuseWndComponent1.gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType1/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType2/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType3/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType4/spr").color = new Color(1, 1, 1);
            // Tint is RGB 79, 57, 44 out of 255.
            PublicFunction.GetComponentByLocalPath<UISprite>(clickBtn.gameObject, "spr").color = new Color(79 / 255f, 57 / 255f, 44 / 255f);
            Game.GetAudioManager().PlayUIAudio(1001);
            RecyclingType = 1;
            BtnTypeCase.transform.localPosition = clickBtn.transform.localPosition;
            RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
            mListRecycling = mRecyclingProxy.GetRecyclingListData(1);
            InitPropsList(false);
            // RecyclingType is 1 here, so the condition is true and all six slot buttons are
            // shown; tab 4 hides them.
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift0").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift1").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift2").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift3").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift4").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift5").gameObject.SetActive(RecyclingType != 4);
        }
        else if (clickBtn.name.Equals("BtnType2"))
        {
            if (RecyclingType == 2)
            {
                return;
            }
            mHRSceneFuseWndComponent1.gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType1/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType2/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType3/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType4/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(clickBtn.gameObject, "spr").color = new Color(79 / 255f, 57 / 255f, 44 / 255f);
            Game.GetAudioManager().PlayUIAudio(1001);
            RecyclingType = 2;
            BtnTypeCase.transform.localPosition = clickBtn.transform.localPosition;
            RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
            // Merges fresh tab 2 data into mListRecycling2: an entry with a matching ID takes the
            // fresh Count (old + (new - old) = new) and is dropped from the fresh list, and
            // whatever remains is appended. The grid itself uses a separate fresh fetch.
            List<Shopitem> t12 = mRecyclingProxy.GetRecyclingListData(2);
            for (int i = t12.Count - 1; i >= 0; i--)
            {
                for (int j = 0; j < mListRecycling2.Count; j++)
                {
                    if (mListRecycling2[j].ID == t12[i].ID)
                    {
                        mListRecycling2[j].Count += (t12[i].Count - mListRecycling2[j].Count);
                        t12.Remove(t12[i]);
                        break;
                    }
                }
            }
            for (int i = t12.Count - 1; i >= 0; i--)
            {
                mListRecycling2.Add(t12[i]);
            }
            mListRecycling = mRecyclingProxy.GetRecyclingListData(2);
            InitPropsList(false);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift0").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift1").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift2").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift3").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift4").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift5").gameObject.SetActive(RecyclingType != 4);
        }

        else if (clickBtn.name.Equals("BtnType3"))
        {
            if (RecyclingType == 3)
            {
                return;
            }
            mHRSceneFuseWndComponent1.gameObject.SetActive(false);
            PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo mPlayerBaseInfo = mPlayerProxy.playerBaseInfo;
            // Tab 3 is gated: when the value of role base row 151, parsed as an int, exceeds the
            // player's level, a hint naming that value is shown and the tab stays as it was.
            if (int.Parse(DBStore.instance.getRoleBase(151).Value) > mPlayerBaseInfo.level)
            {
                Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, string.Format(Game.GetLanguageByKey("ItemRecycle0000026"), DBStore.instance.getRoleBase(151).Value));
                return;
            }

            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType1/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType2/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType3/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType4/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(clickBtn.gameObject, "spr").color = new Color(79 / 255f, 57 / 255f, 44 / 255f);

            Game.GetAudioManager().PlayUIAudio(1001);
            RecyclingType = 3;
            BtnTypeCase.transform.localPosition = clickBtn.transform.localPosition;
            RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
            mListRecycling = mRecyclingProxy.GetRecyclingListData(3);
            InitPropsList(false);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift0").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift1").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift2").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift3").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift4").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift5").gameObject.SetActive(RecyclingType != 4);
        }
        else if (clickBtn.name.Equals("BtnType4"))
        {
            if (RecyclingType == 4)
            {
                return;
            }
            // These labels are cleared before the level check, so they stay cleared even if the
            // check refuses the switch.
            mLabelText.text = null;
            LabelHunyu.text = null;
            SpriteHunyu.enabled = false;

            PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo mPlayerBaseInfo = mPlayerProxy.playerBaseInfo;
            if (int.Parse(DBStore.instance.getRoleBase(151).Value) > mPlayerBaseInfo.level)
            {
                Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, string.Format(Game.GetLanguageByKey("ItemRecycle0000026"), DBStore.instance.getRoleBase(151).Value));
                return;
            }
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType1/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType2/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType3/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/BtnType4/spr").color = new Color(1, 1, 1);
            PublicFunction.GetComponentByLocalPath<UISprite>(clickBtn.gameObject, "spr").color = new Color(79 / 255f, 57 / 255f, 44 / 255f);
            Game.GetAudioManager().PlayUIAudio(1001);
            RecyclingType = 4;
            BtnTypeCase.transform.localPosition = clickBtn.transform.localPosition;
            // Tab 4 shows the fuse panel and lets it start itself; the recycle grid is not
            // rebuilt.
            mHRSceneFuseWndComponent1.gameObject.SetActive(true);
            mHRSceneFuseWndComponent1.InitDataStart();
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift0").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift1").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift2").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift3").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift4").gameObject.SetActive(RecyclingType != 4);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg1/BtnGift5").gameObject.SetActive(RecyclingType != 4);
        }
        else if (clickBtn.name.Equals("BtnRefineryAdd"))
        {
            // Auto-fill: walks the list in order and adds each entry not already selected until
            // six are held; tab 1 also skips entries with a PayValue. Show is worked out for every
            // candidate but only kept when the entry is added.
            if (mListRecycling.Count > 0)
            {
                if (RecyclingType == 1)
                {
                    for (int i = 0; i < mListRecycling.Count; i++)
                    {
                        if (mListChooseRecycling99.Count < 6)
                        {
                            HeroProxy mHeroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
                            HeroBaseInfo heroBaseInfo = mHeroProxy.getHeroBaseInfo((ulong)mListRecycling[i].ID);
                            if (mListRecycling[i].PayValue.Count <= 0)
                            {
                                Shopitem tempShopitem = new Shopitem();
                                tempShopitem.ID = mListRecycling[i].ID;
                                tempShopitem.ShopID = mListRecycling[i].ShopID;
                                tempShopitem.ShopItemID = mListRecycling[i].ShopItemID;
                                tempShopitem.Count = mListRecycling[i].Count;
                                bool sigb = false;
                                for (int j = 0; j < mListChooseRecycling99.Count; j++)
                                {
                                    if (mListChooseRecycling99[j].ID == mListRecycling[i].ID)
                                    {
                                        sigb = true;
                                    }
                                }
                                tempShopitem.Show = AddInRecyclingList(mListChooseRecycling99);
                                if (!sigb)
                                {
                                    mListChooseRecycling99.Add(tempShopitem);
                                }


                            }
                        }
                    }
                    // On tab 1, an empty selection after the walk shows the ItemRecycle0000025
                    // hint and plays the error sound.
                    if (mListChooseRecycling99.Count <= 0)
                    {
                        Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, Game.GetLanguageByKey("ItemRecycle0000025"));
                        Game.GetAudioManager().PlayUIAudio(1002);
                    }
                    else
                    {
                        Game.GetAudioManager().PlayUIAudio(1001);
                    }
                   
                }
                else if (RecyclingType == 2)
                {
                    for (int i = 0; i < mListRecycling.Count; i++)
                    {
                        if (mListChooseRecycling.Count < 6)
                        {
                            Shopitem tempShopitem = new Shopitem();
                            tempShopitem.ID = mListRecycling[i].ID;
                            tempShopitem.ShopID = mListRecycling[i].ShopID;
                            tempShopitem.ShopItemID = mListRecycling[i].ShopItemID;
                            tempShopitem.Count = mListRecycling[i].Count;
                            bool sigb = false;
                            for (int j = 0; j < mListChooseRecycling.Count; j++)
                            {
                                if (mListChooseRecycling[j].ID == mListRecycling[i].ID)
                                {
                                    sigb = true;
                                }
                            }
                            tempShopitem.Show = AddInRecyclingList(mListChooseRecycling);
                            if (!sigb)
                            {
                                mListChooseRecycling.Add(tempShopitem);
                            }

                        }
                    }
                    if (mListChooseRecycling.Count <= 0)
                    {
                        Game.GetAudioManager().PlayUIAudio(1002);
                    }
                    else
                    {
                        Game.GetAudioManager().PlayUIAudio(1001);
                    }
                }
                else if (RecyclingType == 3)
                {
                    for (int i = 0; i < mListRecycling.Count; i++)
                    {
                        if (mListChooseRecycling1.Count < 6)
                        {
                            Shopitem tempShopitem = new Shopitem();
                            tempShopitem.ID = mListRecycling[i].ID;
                            tempShopitem.ShopID = mListRecycling[i].ShopID;
                            tempShopitem.ShopItemID = mListRecycling[i].ShopItemID;
                            tempShopitem.Count = mListRecycling[i].Count;
                            bool sigb = false;
                            for (int j = 0; j < mListChooseRecycling1.Count; j++)
                            {
                                if (mListChooseRecycling1[j].ID == mListRecycling[i].ID)
                                {
                                    sigb = true;
                                }
                            }
                            tempShopitem.Show = AddInRecyclingList(mListChooseRecycling1);
                            if (!sigb)
                            {
                                mListChooseRecycling1.Add(tempShopitem);
                            }

                        }
                    }
                    if (mListChooseRecycling1.Count <= 0)
                    {
                         Game.GetAudioManager().PlayUIAudio(1002);
                    }
                    else
                    {
                        Game.GetAudioManager().PlayUIAudio(1001);
                    }
                }

                // One redraw after the whole fill shows all new slots at once.
                ChooseInitDatas();
            }
        }
        else if (clickBtn.name.Equals("BtnRefinery"))
        {
          
            // Recycle on tab 1: when any selected entry's hero table row has ItemColor 3 or more,
            // a confirmation opens with OpenSendSlcik as its callback and nothing is sent yet;
            // otherwise the selection is sent at once. An empty selection shows the
            // ItemRecycle0000021 hint.
            if (RecyclingType == 1)
            {
                if (mListChooseRecycling99.Count >= 1)
                {
                    for (int i = 0; i < mListChooseRecycling99.Count; i++)
                    {
                        if (mHeroXml[mListChooseRecycling99[i].ID].ItemColor >= 3)
                        {
                            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("ItemRecycle0000018"), OpenSendSlcik);
                            return;
                        }
                    }
                    OpenSendSlcik();
                    Game.GetAudioManager().PlayUIAudio(1008);
                }
                else
                {
                    Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, Game.GetLanguageByKey("ItemRecycle0000021"));
                    Game.GetAudioManager().PlayUIAudio(1002);
                }

            }
            else if (RecyclingType == 2)
            {
                // Tab 2 uses the item table for the same ItemColor check, with OpenSendSlcik1 as
                // the confirmation callback; without a confirmation it builds and sends the same
                // rows inline and shows the overlay.
                if (mListChooseRecycling.Count >= 1)
                {
                    for (int i = 0; i < mListChooseRecycling.Count; i++)
                    {
                        if (mShopXml[mListChooseRecycling[i].ID].ItemColor >= 3)
                        {
                            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("ItemRecycle0000019"), OpenSendSlcik1);
                            return;
                        }
                    }

                    List<NGAckShopItems> lis = new List<NGAckShopItems>();
                    for (int i = 0; i < mListChooseRecycling.Count; i++)
                    {
                        NGAckShopItems tempNGAckShopItems = new NGAckShopItems();

                        tempNGAckShopItems.unItemID = (uint)mListChooseRecycling[i].ID;
                        tempNGAckShopItems.nBuyCount = (uint)mListChooseRecycling[i].Count;
                        lis.Add(tempNGAckShopItems);
                    }


                    RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
                    if (mRecyclingProxy != null)
                    {
                        mRecyclingProxy.SendGetDayRecyclingDatas(lis);
                        mBigBlackBand.SetActive(true);
                    }

                    Game.GetAudioManager().PlayUIAudio(1008);
                }
                else
                {
                    Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, Game.GetLanguageByKey("ItemRecycle0000008"));
                    Game.GetAudioManager().PlayUIAudio(1002);
                }

            }
            else if (RecyclingType == 3)
            {
                // Tab 3 follows the tab 2 path with its own selection list, hint text and
                // OpenSendSlcik2 as the callback.
                if (mListChooseRecycling1.Count >= 1)
                {
                    for (int i = 0; i < mListChooseRecycling1.Count; i++)
                    {
                        if (mShopXml[mListChooseRecycling1[i].ID].ItemColor >= 3)
                        {
                            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("ItemRecycle0000020"), OpenSendSlcik2);
                            return;
                        }
                    }

                    List<NGAckShopItems> lis = new List<NGAckShopItems>();
                    for (int i = 0; i < mListChooseRecycling1.Count; i++)
                    {
                        NGAckShopItems tempNGAckShopItems = new NGAckShopItems();

                        tempNGAckShopItems.unItemID = (uint)mListChooseRecycling1[i].ID;
                        tempNGAckShopItems.nBuyCount = (uint)mListChooseRecycling1[i].Count;
                        lis.Add(tempNGAckShopItems);
                    }


                    RecyclingProxy mRecyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
                    if (mRecyclingProxy != null)
                    {
                        mRecyclingProxy.SendGetDayRecyclingDatas(lis);
                        mBigBlackBand.SetActive(true);
                    }

                    Game.GetAudioManager().PlayUIAudio(1008);
                }
                else
                {
                    Facade.Instance.SendNotification(NotificationName.MSG_ERRORCODE_HINT, Game.GetLanguageByKey("ItemRecycle0000008"));
                    Game.GetAudioManager().PlayUIAudio(1002);
                }

            }

        }
        // Slot buttons are checked after the named branches because their names carry the slot
        // number.
        for (int i = 0; i < 6; i++)
        {
            if (clickBtn.name.Equals("BtnGift" + i))
            {
                Game.GetAudioManager().PlayUIAudio(1001);
                if (RecyclingType == 1)
                {
                    // A slot counts as filled when its icon holder is active, which
                    // ChooseInitDatas hides on clear. Tab 1 removes that hero from the selection
                    // and redraws.
                    if (clickBtn.GetComponent<UIButton>().tweenTarget.transform.GetChild(0).gameObject.activeSelf)
                    {
                        ReMoveInRecyclingList(ref mListChooseRecycling99, i);
                        ChooseInitDatas();
                    }
                }
                else if (RecyclingType == 2)
                {
                    // Tabs 2 and 3 open the amount dialog for the slot: the cap becomes the owned
                    // count of the listed entry with the same ID, and the pending amount starts at
                    // the slot's current Count.
                    if (clickBtn.GetComponent<UIButton>().tweenTarget.transform.GetChild(0).gameObject.activeSelf)
                    {
                        mObjRecyclingFly.transform.localPosition = Vector3.zero;
                        chooseSize = i;

                        for (int j = 0; j < mListRecycling.Count; j++)
                        {
                            if (mListRecycling[j].ID == GeyInRecyclingList(mListChooseRecycling, chooseSize).ID)
                            {
                                ChooseUseNumMax = mListRecycling[j].Count;
                            }
                        }
                        ChooseUseNum = GeyInRecyclingList(mListChooseRecycling, chooseSize).Count;
                        ShowChooseTem(chooseSize);

                    }
                }
                else if (RecyclingType == 3)
                {
                    if (clickBtn.GetComponent<UIButton>().tweenTarget.transform.GetChild(0).gameObject.activeSelf)
                    {
                        mObjRecyclingFly.transform.localPosition = Vector3.zero;
                        chooseSize = i;

                        for (int j = 0; j < mListRecycling.Count; j++)
                        {
                            if (mListRecycling[j].ID == GeyInRecyclingList(mListChooseRecycling1, chooseSize).ID)
                            {
                                ChooseUseNumMax1 = mListRecycling[j].Count;
                            }
                        }
                        ChooseUseNum1 = GeyInRecyclingList(mListChooseRecycling1, chooseSize).Count;
                        ShowChooseTem(chooseSize);

                    }
                }
            }
        }
    }
}
