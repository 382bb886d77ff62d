/*
 * Runs a combine window for two kinds of bag items, gems and mount equipment. It lists the owned
 * items of the same family as the chosen one, shows the chosen item as material beside the item it
 * combines into, and lets the player pick how many combinations to request. ShowGemCompoundData
 * fills gemList or mountList from PlayerBagProxy, sorts it by level, sets tid and binds the list
 * to the PUIWrapContent, whose callbacks build each page of icons. Clicking an icon changes tid
 * and redraws the panels, and the add, subtract and max buttons move quantity and consumeNum
 * together in steps of price. MSGCompound sends tid, quantity and price to PlayerBagProxy, and
 * RefreshGemData plays a fly-out effect and rebuilds everything from the bag.
 */
using System;
using System.Collections;
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using System.Collections.Generic;

public class UI_GemCompoundWndComponent : MonoBehaviour
{
    public enum Compound
    {
        None,
        Gem,
        MountEquip,
    }

    /// <summary>
    /// ItemType values from the item table that send a tid down the gem branch or the mount
    /// equipment branch; any other ItemType makes ShowGemCompoundData and RefreshGemData do
    /// nothing.
    /// </summary>
    private const int ItemTypeGem = 5;
    private const int ItemTypeMountEquip = 6;
    private const int IconPosition = 10;
    /// <summary>
    /// Page count at or below which NewShowGemItem turns off the list's parent UIScrollView; only
    /// longer gem lists can scroll.
    /// </summary>
    private const int MaxStaticPages = 8;
    /// <summary>
    /// Notification id sent through the Facade with a localized message when the player asks to
    /// combine while quantity is 0.
    /// </summary>
    private const int UpdateBagProxyMsg = 1114117;

    public Transform movePar;

    public Transform gemMaterial;

    /// <summary>
    /// Icon in the material slot, used for both gems and mount equipment. It is passed back into
    /// GetIconByKey on each redraw, and the quantity buttons update its count.
    /// </summary>
    private GameObject gemMaterialObj;

    public Transform gemFinished;

    /// <summary>
    /// Icon of the combine result. MoveItem clones it for the fly-out effect, and the quantity
    /// buttons set its count to the number of combinations.
    /// </summary>
    private GameObject gemFinishedObj;

    public UILabel gemMaterialName;

    public UILabel gemMaterialLv;

    public UILabel gemMaterialPName;
    public UILabel gemMaterialPValue;

    public UILabel mountMaterialPName;
    public UILabel mountMaterialPValue;

    public UILabel gemFinishedName;

    public UILabel gemFinishedLv;

    public UILabel gemFinishedPName;
    public UILabel gemFinishedPValue;

    public UILabel mountFinishedPName;
    public UILabel mountFinishedPValue;

    public GameObject subtractBtn;
    public GameObject addBtn;
    public GameObject maxBtn;
    public GameObject compoundBtn;

    public UIGrid gemGrid;

    public GameObject close;

    public UILabel number;

    public UILabel tip;

    public UILabel name;

    public UISpriteAnimation eff1;

    public GameObject openUI;
    public GameObject closeUI;

    /// <summary>
    /// Icon of a top-tier item drawn by ShowCloseUI under maxObjPar, passed back into GetIconByKey
    /// on later calls.
    /// </summary>
    private GameObject maxObj;

    public Transform maxObjPar;

    public UILabel maxItemName;

    public UILabel maxItemLv;

    public UILabel maxItemPName1;
    public UILabel maxItemPValue1;

    public UILabel maxItemPName2;
    public UILabel maxItemPValue2;

    public UILabel maxTipe;

    public GameObject tipsBeyondWnd;
    public GameObject tipsClose;
    public GameObject tipsBg;
    public GameObject tipsConfirm;
    public UI_CompoudItemWnd tipsWnd;


    /// <summary>
    /// Owned gems that share the selected gem's PropID, sorted highest Level first. The wrap
    /// callbacks index into it, so it must be filled before wrap.Reset runs.
    /// </summary>
    private List<GemItemData> gemList = new List<GemItemData>();

    /// <summary>
    /// Pairs a gem table row with the count the bag reports for it. A default value, whose gem is
    /// null, is how the select methods mark that no match was found.
    /// </summary>
    struct GemItemData
    {
        public Gem gem;
        public int sum;
    }

    /// <summary>
    /// Owned mount equipment in the same slot as the selected piece, sorted highest Level first
    /// like gemList.
    /// </summary>
    private List<MountEquipData> mountList = new List<MountEquipData>();

    struct MountEquipData
    {
        public MountsEquip equip;

        public int sum;
    }

    public PUIWrapContent wrap;

    /// <summary>
    /// Entry count of the list currently bound to the wrap; the page callbacks hide any slot whose
    /// entry index reaches it.
    /// </summary>
    public int num = 0;
    /// <summary>
    /// Icons per wrap page and the horizontal gap between them, copied from the wrap each time a
    /// list is bound.
    /// </summary>
    protected int EachTypeNum;

    protected int EachTypeSpacing;

    /// <summary>
    /// Combine request state. quantity is the number of combinations and maxQuantity how many the
    /// owned count allows. price is the material count for one combination (the item's
    /// CombineCount), and consumeNum is the material count shown, which add, subtract and max
    /// change in steps of price. tid is the selected item id, which MSGCompound sends.
    /// </summary>
    private int quantity;
    private int maxQuantity;
    private int consumeNum;
    private int price;
    private int tid;
    private bool ifMax;

    private Compound type = Compound.None;


    /// <summary>
    /// Attaches the handlers for the fixed buttons once; icon handlers are attached later, as pages
    /// and panels are built.
    /// </summary>
    void Start()
    {
        AddEvent();
    }

    void Update()
    {

    }

    /// <summary>
    /// Starts eff1 only when it is not already playing, so a second combine does not restart it
    /// partway through.
    /// </summary>
    void PlayerEff()
    {
        if (!eff1.isPlaying)
        {
            eff1.PlayUIEff();
        }
    }

    /// <summary>
    /// Picks the branch from the item's ItemType, sets the title and tip text for that family and
    /// builds the list around tid.
    /// </summary>
    public void ShowGemCompoundData(int tid)
    {
        switch (DBStore.instance.getItem(tid).ItemType)
        {
            case ItemTypeGem:
                SelectGemTypeEqual(tid);
                name.text = Game.GetLanguageByKey("GemUI0000007");
                tip.text = Game.GetLanguageByKey("GemUI0000009");
                break;
            case ItemTypeMountEquip:
                name.text = Game.GetLanguageByKey("MountsUI00000008");
                tip.text = Game.GetLanguageByKey("MountsUI00000009");
                SelectMountEquipType(tid);
                break;
        }
    }

    /// <summary>
    /// Fills the panel for an item whose CombineResult is 0: its icon, coloured name, properties
    /// and a tip text. It also sets this.tid, so MSGCompound and the checked frame follow this
    /// item.
    /// </summary>
    private void ShowCloseUI(int tid)
    {
        Item item = DBStore.instance.getItem(tid);
        this.tid = tid;

        switch (DBStore.instance.getItem(tid).ItemType)
        {
            case ItemTypeGem:
                Gem gem = DBStore.instance.getGem(tid);
                maxObj = Game.GetResourceManager().GetIconByKey(maxObj, tid, IconType.GemIcon, IconPosition, IconSize.Fine);
                maxObj.transform.parent = maxObjPar;
                maxObj.transform.localPosition = Vector3.zero;
                maxObj.transform.localScale = Vector3.one;
                // Clicking the icon opens the item tip; MSGItemTips reads the id from the icon's
                // UIIconManager.
                UIEventListener.Get(maxObj).onClick = MSGItemTips;
                maxItemName.text = CommonDefine.NameColor(item.ItemColor, Game.GetLanguageByKey(item.ItemName));

                maxItemPName1.text = string.Format("[b]{0}[-]", Game.GetLanguageByKey(CommonDefine.PropertyType(gem.PropID).name));
                maxItemPValue1.text = string.Format("[b]{0}[-]", gem.PropValue);
                // A gem has a single property, so the second property row is hidden.
                maxItemPName2.gameObject.SetActive(false);
                maxItemPValue2.gameObject.SetActive(false);
                maxTipe.text = Game.GetLanguageByKey("EquipUI000040");
                break;
            case ItemTypeMountEquip:
                MountsEquip mountsEquip = DBStore.instance.getMountsEquip(tid);
                maxObj = Game.GetResourceManager().GetIconByKey(maxObj, tid, IconType.MountEquipIcon, IconPosition, IconSize.Fine);
                maxObj.transform.parent = maxObjPar;
                maxObj.transform.localPosition = Vector3.zero;
                maxObj.transform.localScale = Vector3.one;
                UIEventListener.Get(maxObj).onClick = MSGItemTips;
                maxItemName.text = CommonDefine.NameColor(item.ItemColor, Game.GetLanguageByKey(item.ItemName));

                maxItemPName1.text = string.Format("[b]{0}[-]", Game.GetLanguageByKey(CommonDefine.PropertyType(mountsEquip.Prop[0].id).name));
                maxItemPValue1.text = string.Format("[b]{0}[-]", mountsEquip.Prop[0].count);
                // The second property row is filled and shown only when Prop does not hold exactly
                // one entry; with one entry it is hidden.
                if (mountsEquip.Prop.Count != 1)
                {
                    maxItemPName2.text = string.Format("[b]{0}[-]", Game.GetLanguageByKey(CommonDefine.PropertyType(mountsEquip.Prop[1].id).name));
                    maxItemPValue2.text = string.Format("[b]{0}[-]", mountsEquip.Prop[1].count);
                    maxItemPName2.gameObject.SetActive(true);
                    maxItemPValue2.gameObject.SetActive(true);
                }
                else
                {
                    maxItemPName2.gameObject.SetActive(false);
                    maxItemPValue2.gameObject.SetActive(false);
                }
                maxTipe.text = Game.GetLanguageByKey("EquipUI000041");
                break;

        }
    }

    /// <summary>
    /// Rebuilds the window for tid and keeps the selection on tid when the bag still holds it.
    /// MoveItem runs before the reselect so that the clone is taken from the result icon as it was
    /// shown. A tid missing from the item table is ignored.
    /// </summary>
    public void RefreshGemData(int tid)
    {
        if (DBStore.instance.getItem(tid) != null)
        {
            switch (DBStore.instance.getItem(tid).ItemType)
            {
                case ItemTypeGem:
                    MoveItem();
                    SelectGemTypeEqual(tid, true);
                    break;
                case ItemTypeMountEquip:
                    MoveItem();
                    SelectMountEquipType(tid, true);
                    break;
    
            }
        }

    }

    /// <summary>
    /// Plays eff1 and sends a copy of the result icon flying. The clone is parented under movePar
    /// at the result icon's world position, fades every UIWidget in it to alpha 0 and shrinks to
    /// 0.8 over 0.3 seconds while iTween moves it.
    /// </summary>
    private void MoveItem()
    {
        PlayerEff();
        GameObject go = Instantiate(gemFinishedObj) as GameObject;
        go.transform.parent = movePar.transform;
        go.transform.position = gemFinishedObj.transform.position;
        go.transform.localScale = Vector3.one;

        Transform[] tran = go.GetComponentsInChildren<Transform>();
        for (int i = 0; i < tran.Length; i++)
        {
            if (tran[i].GetComponent<UIWidget>() != null)
            {
                TweenAlpha.Begin(tran[i].gameObject, 0.3f, 0);
            }
        }

        TweenScale.Begin(go, 0.3f, new Vector3(0.8f, 0.8f, 0.8f));

        Hashtable _tween = new Hashtable();
        // The target keeps the result icon's world x, sets y and z to 0 and is converted into this
        // component's local space. iTween finds the completion callback by its method name, so
        // renaming MoveOverItemOver would leave the clones undestroyed.
        _tween.Add("position", base.transform.InverseTransformPoint(new Vector3(gemFinishedObj.transform.position.x, 0, 0)));
        _tween.Add("time", 0.3f);
        _tween.Add("islocal", true);
        _tween.Add("oncomplete", "MoveOverItemOver");
        _tween.Add("oncompletetarget", base.gameObject);
        _tween.Add("oncompleteparams", go);
        iTween.MoveTo(go, _tween);
    }

    private void MoveOverItemOver(GameObject go)
    {
        Destroy(go);
    }

    /// <summary>
    /// Gathers every bag entry whose client ItemType equals tid's and whose gem row has the same
    /// PropID, taking the bag's serverInfo count as sum. It also records the entry whose ID is tid
    /// itself.
    /// </summary>
    private void SelectGemTypeEqual(int tid,bool bl = false)
    {
        gemList.Clear();

        GemItemData gem = new GemItemData();

        PlayerBagProxy pbp = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        Gem g = DBStore.instance.getGem(tid);
        Item item = DBStore.instance.getItem(tid);

        foreach (KeyValuePair<uint, PlayerBagProxy.PackItem> item1 in pbp.packItems)
        {
            if (item1.Value.clientInfo.ItemType == item.ItemType)
            {
                Gem g1 = DBStore.instance.getGem(item1.Value.clientInfo.ItemID);
                if (g1 != null && g1.PropID == g.PropID)
                {
                    GemItemData newGemData = new GemItemData();
                    newGemData.gem = g1;
                    newGemData.sum = (int)item1.Value.serverInfo.count;
                    gemList.Add(newGemData);
                    if (g1.ID == tid)
                    {
                        gem = newGemData;
                    }
                }
            }
        }

        // When the bag has no key equal to tid, the first gathered entry is picked instead. This
        // happens before sorting, so that entry comes from the dictionary's enumeration order.
        if (!pbp.packItems.ContainsKey((uint)tid))
        {
            if(gemList.Count != 0)
            {
                gem = gemList[0];
            }
        }

        if (gemList.Count > 1)
        {
            // SortGem orders by Level, highest first: comparing level 5 with level 3 gives 3 - 5 =
            // -2, so the level 5 gem comes first.
            gemList.Sort(SortGem); 
        }
        // If nothing matched, gem stays default and neither the list nor the panels change.
        if (gem.gem != null)
        {
            // tid is set before the list is bound so the page callbacks can draw the checked frame
            // on this item.
            this.tid = gem.gem.ID;
            NewShowGemItem(gemList, gem.gem.ID,bl);
          
            // A nonzero CombineResult means the item can still be combined, so the material and
            // result panel is shown; otherwise the top-tier panel is shown.
            if ((DBStore.instance.getItem(gem.gem.ID).CombineResult != 0))
            {
                ifMax = false;
                ShowGemCurrentItem(gem);
                openUI.SetActive(true);
                closeUI.gameObject.SetActive(false);
            }
            else
            {
                ifMax = true;
                ShowCloseUI(gem.gem.ID);
                openUI.SetActive(false);
                closeUI.gameObject.SetActive(true);
            }
        }
    }

    private int SortGem(GemItemData a, GemItemData b)
    {
        return (b.gem.Level - a.gem.Level);
    }

    /// <summary>
    /// Follows SelectGemTypeEqual step for step, but groups mount equipment by slot instead of by
    /// PropID and sorts with SortMountEquip.
    /// </summary>
    private void SelectMountEquipType(int tid,bool bl = false)
    {
        mountList.Clear();

        MountEquipData mountData = new MountEquipData();

        PlayerBagProxy pbp = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        MountsEquip g = DBStore.instance.getMountsEquip(tid);
        Item item = DBStore.instance.getItem(tid);

        foreach (KeyValuePair<uint, PlayerBagProxy.PackItem> item1 in pbp.packItems)
        {
            if (item1.Value.clientInfo.ItemType == item.ItemType)
            {
                MountsEquip g1 = DBStore.instance.getMountsEquip(item1.Value.clientInfo.ItemID);
                if (g1 != null && g1.slot == g.slot)
                {
                    MountEquipData newGemData = new MountEquipData();
                    newGemData.equip = g1;
                    newGemData.sum = (int)item1.Value.serverInfo.count;
                    mountList.Add(newGemData);
                    if (g1.ID == tid)
                    {
                        mountData = newGemData;
                    }
                }
            }
        }

        if (!pbp.packItems.ContainsKey((uint)tid))
        {
            if (mountList.Count != 0)
            {
                mountData = mountList[0];
            }
        }

        if (mountList.Count > 1)
        {
            mountList.Sort(SortMountEquip);
        }
        if (mountData.equip != null)
        {
            this.tid = mountData.equip.ID;
            NewShowMountEquipItem(mountList, mountData.equip.ID,bl);
            if ((DBStore.instance.getItem(mountData.equip.ID).CombineResult != 0))
            {
                ifMax = false;
                ShowMountEquipCurrentItem(mountData);
                openUI.SetActive(true);
                closeUI.gameObject.SetActive(false);
            }
            else
            {
                ifMax = true;
                ShowCloseUI(mountData.equip.ID);
                openUI.SetActive(false);
                closeUI.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Highest Level first, the same ordering as SortGem.
    /// </summary>
    private int SortMountEquip(MountEquipData a, MountEquipData b)
    {
        return (b.equip.Level - a.equip.Level);
    }

    /// <summary>
    /// Binds gemList to the wrap: works out the page count, starts from the first page, resets the
    /// wrap and lets the parent scroll view scroll only when there are more than MaxStaticPages
    /// pages.
    /// </summary>
    private void NewShowGemItem(List<GemItemData> gem, int index,bool bl = false)
    {
        EachTypeNum = wrap.EachPageNum;
        EachTypeSpacing = wrap.EachPageSpacing;
        num = gem.Count;

        // The page count is num divided by EachTypeNum, rounded up. With 10 items and 4 per page,
        // 10 % 4 = 2, so (10 + 2) / 4 = 3 pages; 8 items give exactly 2, and an empty list gives
        // 0.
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
        wrap.updateItemCallback = InitGemItemDataMain;
        wrap.Reset(false);
        if (wrap.maxNum <= MaxStaticPages)
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    /// <summary>
    /// Wrap callback for one page. A page holds the template child "Item" plus siblings named
    /// Item0, Item1 and so on; each missing sibling is made the first time the page is used by
    /// cloning the template and placing it EachTypeSpacing further right per slot. The template
    /// shows entry index * EachTypeNum, and the gathered siblings show the entries after it in the
    /// order they were gathered. With 4 per page, page 2 shows entries 8, 9, 10 and 11.
    /// </summary>
    private void InitGemItemDataMain(GameObject item, int index)
    {
        item.name = index.ToString();

        List<bool> listBL = new List<bool>();

        GameObject itemObj = item.gameObject.GetComponentByLocalPath<Transform>("Item").gameObject;

        List<GameObject> buttons = new List<GameObject>();

        // One flag per sibling slot. A flag is set when a child whose name contains "Item" plus
        // that slot number already exists, so later calls reuse the clones instead of making more.
        for (int i = 0; i < EachTypeNum - 1; i++)
        {
            listBL.Add(false);
        }

        Transform tran = itemObj.transform.parent;
        for (int i = 0; i < tran.childCount; i++)
        {
            GameObject go = tran.GetChild(i).gameObject;
            for (int a = 0; a < EachTypeNum; a++)
            {
                if (go.name.Contains("Item" + a))
                {
                    listBL[a] = true;
                    buttons.Add(go);
                }
            }
        }


        for (int i = 0; i < listBL.Count; i++)
        {
            if (!listBL[i])
            {
                GameObject go = Instantiate(itemObj) as GameObject;
                go.transform.parent = itemObj.transform.parent;
                go.transform.localPosition = new Vector3(itemObj.transform.localPosition.x + (i + 1) * EachTypeSpacing, itemObj.transform.localPosition.y, itemObj.transform.localPosition.z);
                go.transform.localScale = Vector3.one;
                go.name = "Item" + i;
                listBL[i] = true;
                buttons.Add(go);

                BoxCollider[] boxs = go.gameObject.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider box in boxs)
                {
                    UIEventListener.Get(box.gameObject).onClick = MSGGemItem;
                }
            }
        }

        index = index * EachTypeNum;
        InitGemItemData(itemObj, index);
        for (int i = 0; i < buttons.Count; i++)
        {
            // Sibling i shows the entry right after the template's entry plus i. Slots at or past
            // num are hidden, so the last page can show fewer icons.
            if (index + i + 1 >= num)
            {
                buttons[i].SetActive(false);
                continue;
            }
            buttons[i].SetActive(true);
            InitGemItemData(buttons[i], index + i + 1);
        }
    }

    /// <summary>
    /// Fills one slot with the icon for gemList[index]. A child already named BtnIcon is handed
    /// back to GetIconByKey so the slot's icon object is reused; otherwise null is passed. The icon
    /// shows the owned count and a checked frame when its gem is the current tid, and sends clicks
    /// to MSGGemItem.
    /// </summary>
    private void InitGemItemData(GameObject item, int index)
    {
        item.GetComponent<UILabel>().text = index.ToString();

        bool ifBL = false;
        GameObject knapsackIconObj = null;

        Transform _itemFrame = item.transform;
        GemItemData gem = gemList[index];

        for (int i = 0; i < _itemFrame.childCount; i++)
        {
            GameObject btnItem = _itemFrame.GetChild(i).gameObject;
            if (btnItem.name.Contains("BtnIcon"))
            {
                knapsackIconObj = Game.GetResourceManager().GetIconByKey(btnItem,gem.gem.ID, IconType.GemIcon, IconPosition, IconSize.Fine);
                ifBL = true;
            }
        }
        if (!ifBL)
        {
            knapsackIconObj =Game.GetResourceManager().GetIconByKey(knapsackIconObj,gem.gem.ID, IconType.GemIcon, IconPosition, IconSize.Fine);
        }
        if (tid == gem.gem.ID)
        {
            knapsackIconObj.GetComponent<UIIconManager>().ShowCheckedFrame(true);
        }
        else
        {
            knapsackIconObj.GetComponent<UIIconManager>().ShowCheckedFrame(false);
        }
        knapsackIconObj.transform.parent = item.transform;
        knapsackIconObj.transform.localPosition = Vector3.zero;
        knapsackIconObj.transform.localScale = Vector3.one;

        knapsackIconObj.GetComponent<UIIconManager>().SetIconCount(gem.sum);
      
        // The BtnIcon name is how the next fill of this slot finds this icon and reuses it.
        knapsackIconObj.name = "BtnIcon";

        UIEventListener.Get(knapsackIconObj).onClick = MSGGemItem;
    }

    /// <summary>
    /// Binds mountList to the wrap with the same page arithmetic as NewShowGemItem. It leaves the
    /// scroll view's enabled state as it is.
    /// </summary>
    private void NewShowMountEquipItem(List<MountEquipData> mount, int index,bool bl = false)
    {
        EachTypeNum = wrap.EachPageNum;
        EachTypeSpacing = wrap.EachPageSpacing;
        num = mount.Count;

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
        wrap.first = mount.Count / index;
        wrap.updateItemCallback = InitMountEquipItemDataMain;
        wrap.Reset(false);
    }

    /// <summary>
    /// Page callback for mountList, laid out the same way as InitGemItemDataMain, with
    /// MSGMountEquipItem as the click handler.
    /// </summary>
    private void InitMountEquipItemDataMain(GameObject item, int index)
    {
        List<bool> listBL = new List<bool>();

        GameObject itemObj = item.gameObject.GetComponentByLocalPath<Transform>("Item").gameObject;

        List<GameObject> buttons = new List<GameObject>();

        for (int i = 0; i < EachTypeNum - 1; i++)
        {
            listBL.Add(false);
        }

        Transform tran = itemObj.transform.parent;
        for (int i = 0; i < tran.childCount; i++)
        {
            GameObject go = tran.GetChild(i).gameObject;
            for (int a = 0; a < EachTypeNum; a++)
            {
                if (go.name.Contains("Item" + a))
                {
                    listBL[a] = true;
                    buttons.Add(go);
                }
            }
        }

        for (int i = 0; i < listBL.Count; i++)
        {
            if (!listBL[i])
            {
                GameObject go = Instantiate(itemObj) as GameObject;
                go.transform.parent = itemObj.transform.parent;
                go.transform.localPosition = new Vector3(itemObj.transform.localPosition.x + (i + 1) * EachTypeSpacing, itemObj.transform.localPosition.y, itemObj.transform.localPosition.z);
                go.transform.localScale = Vector3.one;
                go.name = "Item" + i;
                listBL[i] = true;
                buttons.Add(go);

                BoxCollider[] boxs = go.gameObject.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider box in boxs)
                {
                    UIEventListener.Get(box.gameObject).onClick = MSGMountEquipItem;
                }
            }
        }

        index = index * EachTypeNum;
        InitMountEquipItemData(itemObj, index);
        for (int i = 0; i < buttons.Count; i++)
        {
            if (index + i + 1 >= num)
            {
                buttons[i].SetActive(false);
                continue;
            }
            buttons[i].SetActive(true);
            InitMountEquipItemData(buttons[i], index + i + 1);
        }
    }

    /// <summary>
    /// Fills one slot for mountList[index], the same way InitGemItemData does for gems, with mount
    /// equipment icons.
    /// </summary>
    private void InitMountEquipItemData(GameObject item, int index)
    {
        item.GetComponent<UILabel>().text = index.ToString();

        bool ifBL = false;
        GameObject knapsackIconObj = null;

        Transform _itemFrame = item.transform;
        MountEquipData mount = mountList[index];

        for (int i = 0; i < _itemFrame.childCount; i++)
        {
            GameObject btnItem = _itemFrame.GetChild(i).gameObject;
            if (btnItem.name.Contains("BtnIcon"))
            {
                knapsackIconObj = Game.GetResourceManager().GetIconByKey(btnItem, mount.equip.ID, IconType.MountEquipIcon, IconPosition, IconSize.Fine);
                ifBL = true;
            }
        }
        if (!ifBL)
        {
            knapsackIconObj = Game.GetResourceManager().GetIconByKey(knapsackIconObj, mount.equip.ID, IconType.MountEquipIcon, IconPosition, IconSize.Fine);
        }
        if (tid == mount.equip.ID)
        {
            knapsackIconObj.GetComponent<UIIconManager>().ShowCheckedFrame(true);
        }
        else
        {
            knapsackIconObj.GetComponent<UIIconManager>().ShowCheckedFrame(false);
        }
        knapsackIconObj.transform.parent = item.transform;
        knapsackIconObj.transform.localPosition = Vector3.zero;
        knapsackIconObj.transform.localScale = Vector3.one;

        knapsackIconObj.GetComponent<UIIconManager>().SetIconCount(mount.sum);

        knapsackIconObj.name = "BtnIcon";

        UIEventListener.Get(knapsackIconObj).onClick = MSGMountEquipItem;
    }

    /// <summary>
    /// Fills the material and result panels for a gem that can be combined and sets the starting
    /// quantity. With enough material, quantity starts at 1 and the material icon shows one
    /// combination's worth. Otherwise quantity is 0, the icon shows the owned count and every
    /// quantity button is disabled.
    /// </summary>
    private void ShowGemCurrentItem(GemItemData gem)
    {
        if (gem.gem == null) return;

        Item item = DBStore.instance.getItem(gem.gem.ID);

        price = item.CombineCount;

        if (gem.sum >= item.CombineCount)
        {
            gemMaterialObj = ShowGemMainItem(gem.gem.ID, item.CombineCount, gemMaterialObj, gemMaterial);
            UIEventListener.Get(gemMaterialObj).onClick = MSGItemTips;

            consumeNum = item.CombineCount;
            quantity = 1;
            number.text = quantity.ToString();
            // Throughout this class SetButtonSp(true) is paired with a disabled collider and
            // SetButtonSp(false) with an enabled one.
            subtractBtn.GetComponent<BoxCollider>().enabled = false;
            subtractBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
        }
        else
        {
            gemMaterialObj = ShowGemMainItem(gem.gem.ID, gem.sum, gemMaterialObj, gemMaterial);
            UIEventListener.Get(gemMaterialObj).onClick = MSGItemTips;

            quantity = 0;
            number.text = quantity.ToString();
            addBtn.GetComponent<BoxCollider>().enabled = false;
            maxBtn.GetComponent<BoxCollider>().enabled = false;
            subtractBtn.GetComponent<BoxCollider>().enabled = false;

            addBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
            maxBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
            subtractBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
        }

        ShowGemMainData(gem.gem.ID, gemMaterialName, gemMaterialPValue, gemMaterialLv, gemMaterialPName);

        // The result icon is drawn with count 0, which hides its count label until a quantity
        // button sets one.
        gemFinishedObj = ShowGemMainItem(item.CombineResult, 0, gemFinishedObj, gemFinished);
        UIEventListener.Get(gemFinishedObj).onClick = MSGItemTips;
        ShowGemMainData(item.CombineResult, gemFinishedName, gemFinishedPValue, gemFinishedLv, gemFinishedPName);

        // The owned count divided by CombineCount, truncated: 7 owned at 3 per combination gives
        // 2. Add and max are enabled only when more than one combination is possible, because
        // quantity already starts at 1.
        maxQuantity = gem.sum / item.CombineCount;

        if (maxQuantity > 1)
        {
            addBtn.GetComponent<BoxCollider>().enabled = true;
            maxBtn.GetComponent<BoxCollider>().enabled = true;

            addBtn.GetComponent<UI_MountButton>().SetButtonSp(false);
            maxBtn.GetComponent<UI_MountButton>().SetButtonSp(false);
        }
        else
        {
            addBtn.GetComponent<BoxCollider>().enabled = false;
            maxBtn.GetComponent<BoxCollider>().enabled = false;

            addBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
            maxBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
        }
    }

    /// <summary>
    /// Mount equipment version of ShowGemCurrentItem. The material panel takes its owned count from
    /// the mountList entry with the same ID, and the second property row is filled by
    /// ShowMountData.
    /// </summary>
    private void ShowMountEquipCurrentItem(MountEquipData mount)
    {
        if (mount.equip == null) return;

        MountEquipData newMountEquip = mountList.Find(d => d.equip.ID == mount.equip.ID);

        Item item = DBStore.instance.getItem(mount.equip.ID);

        price = item.CombineCount;

        if (newMountEquip.sum >= item.CombineCount)
        {
            gemMaterialObj = ShowMountMainItem(mount.equip.ID, item.CombineCount, gemMaterialObj, gemMaterial);
            UIEventListener.Get(gemMaterialObj).onClick = MSGItemTips;

            consumeNum = item.CombineCount;
            quantity =1;
            number.text = quantity.ToString();
            subtractBtn.GetComponent<BoxCollider>().enabled = false;
            subtractBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
        }
        else
        {
            gemMaterialObj = ShowMountMainItem(mount.equip.ID, newMountEquip.sum, gemMaterialObj, gemMaterial);
            UIEventListener.Get(gemMaterialObj).onClick = MSGItemTips;

            quantity = 0;
            number.text = quantity.ToString();
            addBtn.GetComponent<BoxCollider>().enabled = false;
            addBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
            maxBtn.GetComponent<BoxCollider>().enabled = false;
            subtractBtn.GetComponent<BoxCollider>().enabled = false;

            maxBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
            subtractBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
        }

        ShowMountData(newMountEquip.equip.ID, gemMaterialName, gemMaterialPValue, gemMaterialLv, gemMaterialPName, mountMaterialPName, mountMaterialPValue);

        gemFinishedObj = ShowMountMainItem(item.CombineResult, 0, gemFinishedObj, gemFinished);
        UIEventListener.Get(gemFinishedObj).onClick = MSGItemTips;
        ShowMountData(item.CombineResult, gemFinishedName, gemFinishedPValue, gemFinishedLv, gemFinishedPName, mountFinishedPName, mountFinishedPValue);

        maxQuantity = mount.sum / item.CombineCount;

        if (maxQuantity > 1)
        {
            addBtn.GetComponent<BoxCollider>().enabled = true;
            maxBtn.GetComponent<BoxCollider>().enabled = true;

            maxBtn.GetComponent<UI_MountButton>().SetButtonSp(false);
            addBtn.GetComponent<UI_MountButton>().SetButtonSp(false);
        }
        else
        {
            addBtn.GetComponent<BoxCollider>().enabled = false;
            maxBtn.GetComponent<BoxCollider>().enabled = false;

            maxBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
            addBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
        }
    }

    /// <summary>
    /// Places an icon for tid under objPar, reusing obj through GetIconByKey, and returns it for
    /// the caller to store. It records tid on the icon's UIIconManager, where MSGItemTips reads it
    /// back. A sum of 0 hides the count label instead of showing 0.
    /// </summary>
    GameObject ShowGemMainItem(int tid, int sum, GameObject obj, Transform objPar)
    {
        obj = Game.GetResourceManager().GetIconByKey(obj, tid, IconType.GemIcon, IconPosition, IconSize.Fine);
        obj.transform.parent = objPar;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        obj.GetComponent<UIIconManager>().tid = tid;

        if (sum != 0)
        {
            obj.GetComponent<UIIconManager>().SetIconCount(sum);
        }
        else
        {
            obj.GetComponent<UIIconManager>().quantity.gameObject.SetActive(false);
        }
        return obj;
    }

    /// <summary>
    /// Mount equipment version of ShowGemMainItem, with the same count handling.
    /// </summary>
    GameObject ShowMountMainItem(int tid, int sum, GameObject obj, Transform objPar)
    {
        obj = Game.GetResourceManager().GetIconByKey(obj, tid, IconType.MountEquipIcon, IconPosition, IconSize.Fine);
        obj.transform.parent = objPar;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;

        if (sum != 0)
        {
            obj.GetComponent<UIIconManager>().SetIconCount(sum);
        }
        else
        {
            obj.GetComponent<UIIconManager>().quantity.gameObject.SetActive(false);
        }
        return obj;
    }

    /// <summary>
    /// Writes a gem's coloured name, its level as "Lv." plus the number, and its single property
    /// name and value into the given labels. It hides all four mount property labels, both material
    /// and result, since gems show only one property.
    /// </summary>
    private void ShowGemMainData(int tid, UILabel name, UILabel value, UILabel lv, UILabel valueName)
    {
        Gem gemData = DBStore.instance.getGem(tid);
        Item item = DBStore.instance.getItem(tid);
        valueName.text = Game.GetLanguageByKey(CommonDefine.PropertyType(gemData.PropID).name);
        lv.text = "Lv." + gemData.Level.ToString(); ;
        name.text = CommonDefine.NameColor(item.ItemColor, Game.GetLanguageByKey(item.ItemName));
        value.text = gemData.PropValue.ToString();
        mountMaterialPName.gameObject.SetActive(false);
        mountMaterialPValue.gameObject.SetActive(false);
        mountFinishedPName.gameObject.SetActive(false);
        mountFinishedPValue.gameObject.SetActive(false);
    }

    /// <summary>
    /// Writes a mount equipment piece's coloured name, level and first property into the given
    /// labels. The second property labels are filled and shown only when Prop does not hold exactly
    /// one entry.
    /// </summary>
    private void ShowMountData(int tid, UILabel name, UILabel value, UILabel lv, UILabel valueName, UILabel mountName, UILabel mountValue)
    {
        MountsEquip mount = DBStore.instance.getMountsEquip(tid);
        Item item = DBStore.instance.getItem(tid);
        name.text = CommonDefine.NameColor(item.ItemColor, Game.GetLanguageByKey(item.ItemName));
        lv.text = "Lv." + mount.Level.ToString();
        if (mount.Prop.Count == 1)
        {
            valueName.text = Game.GetLanguageByKey(CommonDefine.PropertyType(mount.Prop[0].id).name);
            mountName.gameObject.SetActive(false);
            value.text = mount.Prop[0].count.ToString();
            mountValue.gameObject.SetActive(false);
        }
        else
        {
            valueName.text = Game.GetLanguageByKey(CommonDefine.PropertyType(mount.Prop[0].id).name);
            mountName.text = Game.GetLanguageByKey(CommonDefine.PropertyType(mount.Prop[1].id).name);
            mountName.gameObject.SetActive(true);
            value.text = mount.Prop[0].count.ToString();
            mountValue.gameObject.SetActive(true);
            mountValue.text = mount.Prop[1].count.ToString();
        }
    }

    private void AddEvent()
    {
        UIEventListener.Get(close).onClick = MSGClose;

        UIEventListener.Get(subtractBtn).onClick = MSGSubtract;
        UIEventListener.Get(addBtn).onClick = MSGAdd;
        UIEventListener.Get(maxBtn).onClick = MSGMax;

        UIEventListener.Get(compoundBtn).onClick = MSGCompound;

    }

    /// <summary>
    /// Opens the item tip through VIPProxy, using the tid stored on the clicked icon's
    /// UIIconManager; nothing happens when the proxy lookup gives null.
    /// </summary>
    void MSGItemTips(GameObject go)
    {
        VIPProxy vipProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
        if (vipProxy != null)
        {
            vipProxy.OpenTipById(go.GetComponent<UIIconManager>().tid);
        }
    }

    /// <summary>
    /// Removes one combination. With price 3, going from quantity 3 to 2 drops consumeNum from 9 to
    /// 6, and both icon counts update. At quantity 1 subtract turns itself off, and because
    /// quantity is then below maxQuantity, add and max are turned back on.
    /// </summary>
    void MSGSubtract(GameObject go)
    {
        quantity--;

        consumeNum -= price;

        number.text = quantity.ToString();
        gemMaterialObj.GetComponent<UIIconManager>().SetIconCount(consumeNum);
        gemFinishedObj.GetComponent<UIIconManager>().SetIconCount(quantity);

        if (quantity <= 1)
        {
            subtractBtn.GetComponent<BoxCollider>().enabled = false;
            subtractBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
        }

        if (quantity < maxQuantity)
        {
            addBtn.GetComponent<BoxCollider>().enabled = true;
            maxBtn.GetComponent<BoxCollider>().enabled = true;

            addBtn.GetComponent<UI_MountButton>().SetButtonSp(false);
            maxBtn.GetComponent<UI_MountButton>().SetButtonSp(false);
        }
    }

    /// <summary>
    /// Adds one combination and raises consumeNum by price. Add and max turn off once quantity
    /// reaches maxQuantity, and subtract turns on once quantity is above 1.
    /// </summary>
    void MSGAdd(GameObject go)
    {
        consumeNum += price;

        quantity++;
        number.text = quantity.ToString();
        gemMaterialObj.GetComponent<UIIconManager>().SetIconCount(consumeNum);
        gemFinishedObj.GetComponent<UIIconManager>().SetIconCount(quantity);

        if (quantity >= maxQuantity)
        {
            addBtn.GetComponent<BoxCollider>().enabled = false;
            maxBtn.GetComponent<BoxCollider>().enabled = false;

            maxBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
            addBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
        }

        if (quantity > 1)
        {
            subtractBtn.GetComponent<BoxCollider>().enabled = true;
            subtractBtn.GetComponent<UI_MountButton>().SetButtonSp(false);
        }
    }

    /// <summary>
    /// Jumps straight to maxQuantity: with price 3 and maxQuantity 4, consumeNum becomes 12. Since
    /// quantity now equals maxQuantity, add and max are always disabled here.
    /// </summary>
    void MSGMax(GameObject go)
    {
        consumeNum = price * maxQuantity;

        quantity = maxQuantity;
        number.text = quantity.ToString();
        gemMaterialObj.GetComponent<UIIconManager>().SetIconCount(consumeNum);
        gemFinishedObj.GetComponent<UIIconManager>().SetIconCount(quantity);

        if (quantity >= maxQuantity)
        {
            addBtn.GetComponent<BoxCollider>().enabled = false;
            maxBtn.GetComponent<BoxCollider>().enabled = false;

            addBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
            maxBtn.GetComponent<UI_MountButton>().SetButtonSp(true);
        }

        if (quantity > 1)
        {
            subtractBtn.GetComponent<BoxCollider>().enabled = true;
            subtractBtn.GetComponent<UI_MountButton>().SetButtonSp(false);
        }
    }

    /// <summary>
    /// Sends the combine request for tid. For mount equipment it first compares the result item's
    /// Level with the MaxLevel of the mount in MountProxy.mountBaseInfo. If the result is higher,
    /// the warning window opens and the request waits for MSGTipsConfirm. A quantity of 0 sends the
    /// UpdateBagProxyMsg notification with the item's name instead of a request.
    /// </summary>
    void MSGCompound(GameObject go)
    {
        if (DBStore.instance.getItem(tid).ItemType == ItemTypeMountEquip)
        {
            MountProxy mountProxy = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;
            if (DBStore.instance.getMountsEquip(DBStore.instance.getItem(tid).CombineResult).Level > DBStore.instance.getMounts(mountProxy.mountBaseInfo.tid).MaxLevel)
            {
                tipsBeyondWnd.gameObject.SetActive(true);
                // Assigning onClick replaces the previous handler, so opening the warning again
                // does not stack calls.
                UIEventListener.Get(tipsBg).onClick = MSGTipsClose;
                UIEventListener.Get(tipsClose).onClick = MSGTipsClose;
                UIEventListener.Get(tipsConfirm).onClick = MSGTipsConfirm;
            }
            else
            {
                if (quantity != 0)
                {
                    PlayerBagProxy.SendCombineItem((uint)tid, (uint)quantity, price);

                }
                else
                {
                    Facade.Instance.SendNotification(UpdateBagProxyMsg, Game.GetLanguageByKeyValue("MountsCode00000002", Game.GetLanguageByKey(DBStore.instance.getItem(tid).ItemName)));
                }
            }
        }
        else
        {
            if (quantity != 0)
            {
                PlayerBagProxy.SendCombineItem((uint)tid, (uint)quantity, price);

            }
            else
            {
                Facade.Instance.SendNotification(UpdateBagProxyMsg, Game.GetLanguageByKeyValue("MountsCode00000002", Game.GetLanguageByKey(DBStore.instance.getItem(tid).ItemName)));
            }
        }
       

    }

    void MSGTipsClose(GameObject go)
    {
        tipsBeyondWnd.gameObject.SetActive(false);
    }

    /// <summary>
    /// Closes the warning and sends the same request MSGCompound sends when the level check passes.
    /// </summary>
    void MSGTipsConfirm(GameObject go)
    {
        tipsBeyondWnd.gameObject.SetActive(false);
        if (quantity != 0)
        {
            PlayerBagProxy.SendCombineItem((uint)tid, (uint)quantity, price);

        }
        else
        {
            Facade.Instance.SendNotification(UpdateBagProxyMsg, Game.GetLanguageByKeyValue("MountsCode00000002", Game.GetLanguageByKey(DBStore.instance.getItem(tid).ItemName)));
        }
    }

    /// <summary>
    /// Selects the gem whose id is stored on the clicked icon, stopping and hiding eff1 first. It
    /// redraws the panels for that gem, and wrap.RefreshList runs the page callbacks again so the
    /// checked frame moves to the new tid.
    /// </summary>
    private void MSGGemItem(GameObject go)
    {
        eff1.isPlaying = false;
        eff1.gameObject.SetActive(false);
        GemItemData gemData = gemList.Find(g => g.gem.ID == go.GetComponent<UIIconManager>().tid);
        tid = gemData.gem.ID;
        if ((DBStore.instance.getItem(gemData.gem.ID).CombineResult != 0))
        {
            ifMax = false;
            ShowGemCurrentItem(gemData);
            openUI.SetActive(true);
            closeUI.gameObject.SetActive(false);
        }
        else
        {
            ifMax = true;
            ShowCloseUI(gemData.gem.ID);
            openUI.SetActive(false);
            closeUI.gameObject.SetActive(true);
        }

        wrap.RefreshList();
    }

    /// <summary>
    /// Mount equipment version of MSGGemItem, looking the clicked id up in mountList.
    /// </summary>
    private void MSGMountEquipItem(GameObject go)
    {
        eff1.isPlaying = false;
        eff1.gameObject.SetActive(false);
        MountEquipData mountData = mountList.Find(g => g.equip.ID == go.GetComponent<UIIconManager>().tid);
        tid = mountData.equip.ID;
        if ((DBStore.instance.getItem(mountData.equip.ID).CombineResult != 0))
        {
            ifMax = false;
            ShowMountEquipCurrentItem(mountData);
            openUI.SetActive(true);
            closeUI.gameObject.SetActive(false);
        }
        else
        {
            ifMax = true;
            ShowCloseUI(mountData.equip.ID);
            openUI.SetActive(false);
            closeUI.gameObject.SetActive(true);
        }

        wrap.RefreshList();
    }

    /// <summary>
    /// Closes this window through the UI manager by its registered name.
    /// </summary>
    void MSGClose(GameObject go)
    {
        Game.GetUIManager().CloseWnd(GemCompoundWnd.NAME,false);
    }


}
