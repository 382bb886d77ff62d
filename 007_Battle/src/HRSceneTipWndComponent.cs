/*
 * Fills a tip panel for the item whose ID is held in VIPProxy.mMainShowId, and for a few fixed IDs
 * it also lists what the hero selected in HRSceneRecyclingWndComponent yields on recycling.
 * InitData runs once from Start. It walks this transform's direct children by name to fill the
 * title, count, description and icon, then picks one of the hero's recycle lists into mListData
 * and sizes the PUIWrapContent pager. The pager calls InitItemDataMain for each row, which clones
 * slots and passes each one a list index through InitItemData. Closing, by back key or CloseBtn,
 * pops the key callback pushed in Start and zeroes the VIPProxy selection.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;

//只有这一个主场景 英雄 回收 碎片
public class HRSceneTipWndComponent : MonoBehaviour
{

    /// <summary>
    /// Pager that shows mListData in rows of EachPageNum entries; InitData sets its maxNum and
    /// callbacks, and calls Reset for IDs 10003 to 10005.
    /// </summary>
    public PUIWrapContent wrap;
    /// <summary>
    /// Number of entries in mListData, set only for IDs 10003 to 10005; InitItemDataMain hides row
    /// slots whose entry index reaches it.
    /// </summary>
    public int numm;
    /// <summary>
    /// Entries per pager row, copied from wrap.EachPageNum; the template slot takes one of them and
    /// cloned slots take the rest.
    /// </summary>
    protected int EachTypeNum;
    /// <summary>
    /// Horizontal distance between slots in a row, copied from wrap.EachPageSpacing and used to
    /// place clones.
    /// </summary>
    protected int EachTypeSpacing;
    /// <summary>
    /// Recycle entries of the selected hero that InitItemData reads by index; InitData replaces it
    /// with one of the hero's lists.
    /// </summary>
    private List<HeroBaseInfo.RecycleItem> mListData = new List<HeroBaseInfo.RecycleItem>();

    void Start()
    {
        // The back-key callback is pushed before InitData runs; both close paths pop it again, so
        // each open is matched by one pop.
        Game.Instance().PushKeyPressedCallBack(()=> {
            DealClickUIButtonAndr();   
        });
        InitData();
    }

    void Update()
    {
    }
    //显示说明
    public void InitData()
    {
        // The ID and count to show come from VIPProxy; both are set back to 0 when this window
        // closes.
        VIPProxy vipProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
        int ItemID = vipProxy.mMainShowId;
        int num = vipProxy.mMainShowIdNum;
        // For 10001 and 10002 the shown count becomes the count of the first entry in the hero's
        // soul or quench recycle list; an empty list keeps the VIPProxy count.
        if (ItemID == 10001)
        {
            var heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            // NowHeroId is used as an index into mListRecycling, and that entry's ID looks up the
            // hero's base info.
            var baseHeroInfo = heroProxy.getHeroBaseInfo((ulong)HRSceneRecyclingWndComponent.mListRecycling[HRSceneRecyclingWndComponent.NowHeroId].ID);
            if (baseHeroInfo.recycleSoulList.Count > 0)
            {
                num = baseHeroInfo.recycleSoulList[0].count;
            }
        }
        else if (ItemID == 10002)
        {
            var heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            var baseHeroInfo = heroProxy.getHeroBaseInfo((ulong)HRSceneRecyclingWndComponent.mListRecycling[HRSceneRecyclingWndComponent.NowHeroId].ID);
            if (baseHeroInfo.recycleQuenchList.Count > 0)
            {
                num = baseHeroInfo.recycleQuenchList[0].count;
            }
        }


        // Item table keyed by item ID; the title, count and description each check it before
        // falling back to the coin table.
        var items = DBStore.instance.ItemDic();
        Transform allPanel = transform;
        // Only direct children are visited, and each is recognised by its exact name, so a child
        // not named Name, NumLabel, Text or Icon is left untouched.
        for (int i = 0; i < allPanel.childCount; i++)
        {
            GameObject obj = allPanel.GetChild(i).gameObject;
            if (obj.name == "Name")
            {
                // The five fixed IDs show the name of a fixed item instead of their own, e.g.
                // 10003 shows item 40000087's name; other IDs use the item name, else the coin
                // name, and are passed to PlayerShopWnd.AddColourWithLabel.
                switch (ItemID)
                {
                    case 10001:
                        obj.GetComponent<UILabel>().text = string.Format("[b]{0}", Game.GetLanguageByKey(items[40000085].ItemName));
                        break;
                    case 10002:
                        obj.GetComponent<UILabel>().text = string.Format("[b]{0}", Game.GetLanguageByKey(items[40000023].ItemName));
                        break;
                    case 10003:
                        obj.GetComponent<UILabel>().text = string.Format("[b]{0}", Game.GetLanguageByKey(items[40000087].ItemName));
                        break;
                    case 10004:
                        obj.GetComponent<UILabel>().text = string.Format("[b]{0}", Game.GetLanguageByKey(items[40000024].ItemName));
                        break;
                    case 10005:
                        obj.GetComponent<UILabel>().text = string.Format("[b]{0}", Game.GetLanguageByKey(items[40000089].ItemName));
                        break;
                    default:
                        if (items.ContainsKey(ItemID))
                        {
                            obj.GetComponent<UILabel>().text = string.Format("[b]{0}", Game.GetLanguageByKey(items[ItemID].ItemName));
                        }
                        else if (DBStore.instance.CoinDic().ContainsKey(ItemID))
                        {
                            obj.GetComponent<UILabel>().text = string.Format("[b]{0}", Game.GetLanguageByKey(DBStore.instance.CoinDic()[ItemID].CoinName));
                        }
                        PlayerShopWnd.AddColourWithLabel(obj.GetComponent<UILabel>(), ItemID);
                        break;
                }
            }
            else if (obj.name == "NumLabel")
            {
                // Count line: coins show nothing, a positive num uses the ItemRecycle0000017
                // format, and otherwise the count held in the bag is shown.
                if (DBStore.instance.CoinDic().ContainsKey(ItemID))
                {
                    obj.GetComponent<UILabel>().text = string.Format(string.Empty);
                }
                else if (num > 0)
                {
                    obj.GetComponent<UILabel>().text = string.Format("[4f392b]" + Game.GetLanguageByKey("ItemRecycle0000017"), num);
                }
                else
                {
                    uint itemNum = 0;
                    PlayerBagProxy playerBag = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
                    // Normal items are searched first, then hero fragments; a match in the
                    // fragment loop overwrites the first, and no match leaves 0.
                    foreach (PlayerBagProxy.PackItem item in playerBag.packItems.Values)
                    {
                        if (item.serverInfo.tid == ItemID)
                        {
                            itemNum = item.serverInfo.count;
                            break;
                        }
                    }
                    foreach (PlayerBagProxy.HeroPackItem itemHero in playerBag.heroFragmentItems.Values)
                    {
                        if (itemHero.serverInfo.tid == ItemID)
                        {
                            itemNum = itemHero.serverInfo.count;
                            break;
                        }
                    }
                    if (items.ContainsKey(ItemID))
                    {
                        // Only items whose Prop is 0 show the bag count; any other Prop clears the
                        // label.
                        if (items[ItemID].Prop == 0)
                        {
                            obj.GetComponent<UILabel>().text = string.Format("[4f392b]{0} {1}", Game.GetLanguageByKey("BagUIName00000013"), itemNum);
                        }
                        else
                        {
                            obj.GetComponent<UILabel>().text = null;
                        }
                    }
                }
                // Items of ItemType 11 end with no count text, whatever was set above.
                if (DBStore.instance.ItemDic().ContainsKey(ItemID) && DBStore.instance.ItemDic()[ItemID].ItemType == 11)
                {
                    obj.GetComponent<UILabel>().text = null;
                }
                // Swaps the dark colour tag for the light one, e.g. "[4f392b]x 5" becomes
                // "[F8F3CB]x 5".
                obj.GetComponent<UILabel>().text = obj.GetComponent<UILabel>().text.Replace("[4f392b]", "[F8F3CB]");
            }
            else if (obj.name == "Text")
            {
                // Description by item type: 4 fills the combine count and the resulting hero's
                // name, 5 the gem's property and value, 6 the first property of the mount
                // equipment, and any other type ItemEffectValue; coins use their own description.
                if (items.ContainsKey(ItemID))
                {
                    if (items[ItemID].ItemType == 4)
                    {
                        obj.GetComponent<UILabel>().text = string.Format("[b]" + Game.GetLanguageByKey("BagUIName00000018"), DBStore.instance.getItem(ItemID).CombineCount, Game.GetLanguageByKey(DBStore.instance.getHero(DBStore.instance.getItem(ItemID).CombineResult).NameID));
                    }
                    else if (items[ItemID].ItemType == 5)
                    {
                        SanGuo.DB.Gem gem = DBStore.instance.getGem(items[ItemID].ItemID);
                        if (gem != null)
                        {
                            string Text = (CommonDefine.PropertyType(gem.PropID)).name;
                            obj.GetComponent<UILabel>().text = string.Format(Game.GetLanguageByKey(items[ItemID].ItemDes), Game.GetLanguageByKey(Text) + " +" + gem.PropValue);
                        }
                        // A nested label named Text is placed 20 units below this label's printed
                        // height, e.g. a label printed 60 high puts it at y = -80, and shows
                        // ItemDes1.
                        UILabel itemDese = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Text");
                        itemDese.transform.localPosition = new Vector3(0, -obj.GetComponent<UILabel>().printedSize.y - 20.0f, 0);
                        itemDese.text = Game.GetLanguageByKey(items[ItemID].ItemDes1);
                    }
                    else if (items[ItemID].ItemType == 6)
                    {
                        // With no mount equipment record, or one with no properties, the main
                        // label keeps its prefab text, but the nested line is still placed and
                        // filled.
                        var data = DBStore.instance.getMountsEquip(items[ItemID].ItemID);
                        if (data != null)
                        {
                            SanGuo.DB.MountsEquip equipitem = DBStore.instance.getMountsEquip(items[ItemID].ItemID);
                            if (equipitem != null && equipitem.Prop.Count > 0)
                            {
                                string Text = (CommonDefine.PropertyType(equipitem.Prop[0].id)).name;
                                obj.GetComponent<UILabel>().text = string.Format(Game.GetLanguageByKey(items[ItemID].ItemDes), Game.GetLanguageByKey(Text) + " +" + equipitem.Prop[0].count);

                            }
                        }
                        UILabel itemDese = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Text");
                        itemDese.transform.localPosition = new Vector3(0, -obj.GetComponent<UILabel>().printedSize.y - 20.0f, 0);
                        itemDese.text = Game.GetLanguageByKey(items[ItemID].ItemDes1);
                    }
                    else
                    {
                        obj.GetComponent<UILabel>().text = string.Format("[b]" + Game.GetLanguageByKey(items[ItemID].ItemDes), items[ItemID].ItemEffectValue);
                        UILabel itemDese = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Text");
                        itemDese.transform.localPosition = new Vector3(0, -obj.GetComponent<UILabel>().printedSize.y - 20.0f, 0);
                        itemDese.text = Game.GetLanguageByKey(items[ItemID].ItemDes1);
                    }
                }
                else if (DBStore.instance.CoinDic().ContainsKey(ItemID))
                {
                    obj.GetComponent<UILabel>().text = string.Format("[b]" + Game.GetLanguageByKey(DBStore.instance.CoinDic()[ItemID].ItemDes));
                }
                obj.GetComponent<UILabel>().text = obj.GetComponent<UILabel>().text.Replace("[4f392b]", "[F8F3CB]");

            }
            else if (obj.name == "Icon")
            {
                // A child already named BtnIcon is passed to GetIconByKey as the target; without
                // one, null is passed and the result is attached below.
                bool isHas = false;
                GameObject Icon = null;
                Transform panelItem = obj.transform;
                int tid = ItemID;
                for (int j = 0; j < panelItem.childCount; j++)
                {
                    GameObject itemObj = panelItem.GetChild(j).gameObject;
                    if (itemObj.name == "BtnIcon")
                    {
                        if (items.ContainsKey(ItemID))
                        {
                            Icon = Game.GetResourceManager().GetIconByKey(itemObj, tid, IconType.ItemIcon, 10, IconSize.Thick);
                        }
                        else if (DBStore.instance.CoinDic().ContainsKey(ItemID))
                        {
                            Icon = Game.GetResourceManager().GetIconByKey(itemObj, tid, IconType.CoinIcon, 10, IconSize.Thick);
                        }
                        isHas = true;
                    }
                }
                if (!isHas)
                {
                    if (items.ContainsKey(ItemID))
                    {
                        Icon = Game.GetResourceManager().GetIconByKey(Icon, tid, IconType.ItemIcon, 10, IconSize.Thick);
                    }
                    else if (DBStore.instance.CoinDic().ContainsKey(ItemID))
                    {
                        Icon = Game.GetResourceManager().GetIconByKey(Icon, tid, IconType.CoinIcon, 10, IconSize.Thick);
                    }
                }
                // The returned icon is put under Icon, centred and renamed BtnIcon so the next
                // pass finds it, and its collider is turned off so it takes no clicks.
                if (Icon != null)
                {
                    Icon.transform.parent = obj.transform;
                    Icon.transform.localPosition = Vector3.zero;
                    Icon.transform.localScale = Vector3.one;
                    Icon.name = "BtnIcon";
                    Icon.GetComponent<BoxCollider>().enabled = false;
                }
            }
        }

        // Picks which of the hero's recycle lists feeds the pager. 10001 and 10002 only store the
        // list and set maxNum to 0; 10004 also sets maxNum to 0 but still installs the callbacks
        // and calls Reset.
        if (ItemID == 10001)
        {
            var heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            var baseHeroInfo = heroProxy.getHeroBaseInfo((ulong)HRSceneRecyclingWndComponent.mListRecycling[HRSceneRecyclingWndComponent.NowHeroId].ID);
            mListData = baseHeroInfo.recycleSoulList;
            wrap.maxNum = 0;
        }
        else if (ItemID == 10002)
        {
            var heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            var baseHeroInfo = heroProxy.getHeroBaseInfo((ulong)HRSceneRecyclingWndComponent.mListRecycling[HRSceneRecyclingWndComponent.NowHeroId].ID);
            mListData = baseHeroInfo.recycleQuenchList;
            wrap.maxNum = 0;
        }
        else if (ItemID == 10003)
        {
            var heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            var baseHeroInfo = heroProxy.getHeroBaseInfo((ulong)HRSceneRecyclingWndComponent.mListRecycling[HRSceneRecyclingWndComponent.NowHeroId].ID);
            mListData = baseHeroInfo.recycleEquipList;

            numm = mListData.Count;
            EachTypeNum = wrap.EachPageNum;
            EachTypeSpacing = wrap.EachPageSpacing;
            // Rounds up to whole rows: 7 entries at 3 per row give (7 + 2) / 3 = 3 rows, 6 entries
            // give 6 / 3 = 2, and 0 entries give 0.
            if (numm % EachTypeNum == 0)
            {
                wrap.maxNum = numm / EachTypeNum;
            }
            else
            {
                wrap.maxNum = (numm + (EachTypeNum - (numm % EachTypeNum))) / EachTypeNum;
            }
            // Any count from 1 to EachTypeNum makes exactly one row.
            if (numm <= EachTypeNum && numm > 0)
            {
                wrap.maxNum = 1;
            }
            wrap.first = 0;
            wrap.updateItemCallback = InitItemDataMain;
            wrap.clickCallback = DealClickUIButton;
            wrap.Reset();
        }
        else if (ItemID == 10004)
        {
            var heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            var baseHeroInfo = heroProxy.getHeroBaseInfo((ulong)HRSceneRecyclingWndComponent.mListRecycling[HRSceneRecyclingWndComponent.NowHeroId].ID);
            mListData = baseHeroInfo.recycleHeroList;
            numm = mListData.Count;
            EachTypeNum = wrap.EachPageNum;
            EachTypeSpacing = wrap.EachPageSpacing;
            wrap.maxNum = 0;
            wrap.first = 0;
            wrap.updateItemCallback = InitItemDataMain;
            wrap.clickCallback = DealClickUIButton;
            wrap.Reset();
        }
        else if (ItemID == 10005)
        {
            var heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            var baseHeroInfo = heroProxy.getHeroBaseInfo((ulong)HRSceneRecyclingWndComponent.mListRecycling[HRSceneRecyclingWndComponent.NowHeroId].ID);
            mListData = baseHeroInfo.recycleGemList;

            numm = mListData.Count;
            EachTypeNum = wrap.EachPageNum;
            EachTypeSpacing = wrap.EachPageSpacing;
            // Same round-up as for 10003, e.g. 5 entries at 4 per row give (5 + 3) / 4 = 2 rows.
            if (numm % EachTypeNum == 0)
            {
                wrap.maxNum = numm / EachTypeNum;
            }
            else
            {
                wrap.maxNum = (numm + (EachTypeNum - (numm % EachTypeNum))) / EachTypeNum;
            }
            Debug.Log("maxNum =" + wrap.maxNum);
            if (numm <= EachTypeNum && numm > 0)
            {
                wrap.maxNum = 1;
            }
            wrap.first = 0;
            wrap.updateItemCallback = InitItemDataMain;
            wrap.clickCallback = DealClickUIButton;
            wrap.Reset();
        }
        else
        {

        }

        // With at most one row the scroll view is disabled and its grandparent sits at y -72; with
        // more rows it scrolls and sits at y -55.
        if (wrap.maxNum <= 1)
        {

            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
            wrap.transform.parent.parent.localPosition = new Vector3(0, -72, 0);
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
            wrap.transform.parent.parent.localPosition = new Vector3(0, -55, 0);
        }


        // Every BoxCollider under this window, inactive ones included, sends clicks to
        // DealClickUIButton, which acts only on the one named CloseBtn.
        BoxCollider[] boxColliders = gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider box in boxColliders)
        {
            UIEventListener listener = UIEventListener.Get(box.gameObject);
            listener.onClick = DealClickUIButton;
        }
    }

    /// <summary>
    /// Fills one pager row. index is the row number; the row's first entry goes to the template
    /// child Item, and the next entries go to sibling slots named Item0, Item1 and so on, which are
    /// cloned on first use.
    /// </summary>
    void InitItemDataMain(GameObject item, int index)
    {

        List<bool> hasItem = new List<bool>();

        GameObject objItem = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;

        List<GameObject> mItems = new List<GameObject>();
        // hasItem tracks which clone slots already exist; the template takes one entry of the row,
        // so EachTypeNum - 1 clones are wanted.
        for (int i = 0; i < (EachTypeNum - 1); i++)
        {
            hasItem.Add(false);
        }
        Transform itempanel = objItem.transform.parent;
        for (int i = 0; i < itempanel.childCount; i++)
        {
            GameObject obj = itempanel.GetChild(i).gameObject;
            // Found slots join mItems in sibling order, and entries are handed out by position in
            // mItems, so that order decides which entry each slot shows, not the number in its
            // name.
            for (int j = 0; j < EachTypeNum; j++)
            {
                if (obj.name == "Item" + j)
                {
                    hasItem[j] = true;
                    mItems.Add(obj);
                }
            }
        }

        for (int i = 0; i < hasItem.Count; i++)
        {
            if (!hasItem[i])
            {
                GameObject newItem = Instantiate(objItem) as GameObject;
                newItem.transform.parent = objItem.transform.parent;

                // Clone i sits (i + 1) spacings to the right of the template, e.g. with spacing
                // 120 clone 0 is at +120 and clone 1 at +240.
                newItem.transform.localPosition = new Vector3(objItem.transform.localPosition.x + (i + 1) * EachTypeSpacing, objItem.transform.localPosition.y, objItem.transform.localPosition.z);
                newItem.transform.localScale = Vector3.one;
                newItem.name = "Item" + i;
                hasItem[i] = true;
                mItems.Add(newItem);
                // Clones need the click handler here because the listeners set in InitData reached
                // only the colliders present then.
                BoxCollider[] boxColliders = newItem.gameObject.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider box in boxColliders)
                {
                    UIEventListener listener = UIEventListener.Get(box.gameObject);
                    listener.onClick = DealClickUIButton;
                }
            }
        }
        // Row number becomes entry index: with 4 per row, row 2 starts at entry 8, the template
        // shows 8 and the slots show 9, 10 and 11; slots whose entry is at or past numm are
        // hidden.
        index = index * EachTypeNum;
        InitItemData(objItem, index);
        for (int i = 0; i < mItems.Count; i++)
        {
            if ((index + i + 1) >= numm)
            {
                mItems[i].SetActive(false);
            }
            else
            {
                mItems[i].SetActive(true);
                InitItemData(mItems[i], (index + i + 1));
            }
        }
    }

    /// <summary>
    /// Shows one recycle entry: its count in the Num child and its item icon under the Icon child,
    /// reusing an existing BtnIcon the same way InitData does.
    /// </summary>
    void InitItemData(GameObject item, int index)
    {
        // The slot's own label is set to the entry index.
        item.GetComponent<UILabel>().text = index.ToString();

        HeroBaseInfo.RecycleItem itemData = mListData[index];

        UILabel labNum = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Num");
        labNum.text = itemData.count.ToString();
        int tid = itemData.tid;
        VIPProxy vipProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
        // Only 10001 replaces the entry's tid with item 40000085 for the icon; the other fixed IDs
        // keep the entry's own tid.
        int ItemID = vipProxy.mMainShowId;
        if (ItemID == 10001)
        {
            tid = 40000085;
        }
        else if (ItemID == 10002)
        {
            tid = itemData.tid;
        }
        else if (ItemID == 10003)
        {
            tid = itemData.tid;
        }
        else if (ItemID == 10004)
        {
            tid = itemData.tid;
        }
        else if (ItemID == 10005)
        {
            tid = itemData.tid;
        }
        GameObject objNameIcon = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Icon").gameObject;
        bool isHas = false;
        GameObject Icon = null;
        Transform panelItem = objNameIcon.transform;
        for (int j = 0; j < panelItem.childCount; j++)
        {
            GameObject itemObj = panelItem.GetChild(j).gameObject;
            if (itemObj.name == "BtnIcon")
            {
                Icon = Game.GetResourceManager().GetIconByKey(itemObj, tid, IconType.ItemIcon, 8, IconSize.Thick);
                isHas = true;
            }
        }
        if (!isHas)
        {
            Icon = Game.GetResourceManager().GetIconByKey(Icon, tid, IconType.ItemIcon, 8, IconSize.Thick);
        }
        // The icon's collider is turned off, and it is attached under Icon, centred and renamed
        // BtnIcon so the next refresh of this slot reuses it.
        Icon.GetComponent<BoxCollider>().enabled = false;
        Icon.transform.parent = objNameIcon.transform;
        Icon.transform.localPosition = Vector3.zero;
        Icon.transform.localScale = Vector3.one;
        Icon.name = "BtnIcon";
    }

    /// <summary>
    /// Back-key handler pushed in Start: it pops itself, plays a UI sound, closes PlayerTIPWnd and
    /// zeroes the VIPProxy ID and count that InitData reads.
    /// </summary>
    void DealClickUIButtonAndr()
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(PlayerTIPWnd.NAME, false);
        VIPProxy vipProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
        vipProxy.mMainShowId = 0;
        vipProxy.mMainShowIdNum = 0;
    }

    /// <summary>
    /// Click handler for every collider in the window; only CloseBtn does anything, with the same
    /// steps as the back key.
    /// </summary>
    void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(700007);
            Game.GetUIManager().CloseWnd(PlayerTIPWnd.NAME, false);
            VIPProxy vipProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            vipProxy.mMainShowId = 0;
            vipProxy.mMainShowIdNum = 0;
        }
    }


}
