/*
 * Builds the reward summary for tower floors already cleared. ShowIconListGetStar works out the
 * cleared floor count, sums each floor's win rewards into a top list and, for players at or above
 * the VIP threshold, its VIP rewards into a bottom list. TestsWrapVod then sizes a PUIWrapContent
 * in rows. As rows are laid out, InitItemDataMainTest maps each row to a run of combined indices
 * (top items first, then bottom ones, with the top part padded to full rows), and InitItemDataT
 * offsets the row and passes each slot to ShowIcon. Row vertical offsets are kept in UILabel text
 * so that recycled rows can be reset.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SanGuo.DB;

public class GetStarSweepWndComponent : MonoBehaviour
{
    public GameObject m_close;
	public UILabel m_layer;
    public int num;
    public float line;
    public PUIWrapContent wrap;
    private int officeNum;
    private int heroNum;

    protected List<IDCount> mListData1 = new List<IDCount>();
    protected List<IDCount> mListData2 = new List<IDCount>();
    /// <summary>
    /// These hold per-item-id totals while floors are summed, and their values become mListData1
    /// (top) and mListData2 (bottom).
    /// </summary>
    private Dictionary<int, IDCount> topDic = new Dictionary<int, IDCount>();
    private Dictionary<int, IDCount> bottomDic = new Dictionary<int, IDCount>();
    private List<GameObject> itemList = new List<GameObject>();
    protected int EachTypeNum;
    protected int EachTypeSpacing;
    /// <summary>
    /// Long1 and Long2 are the sizes of the top and bottom lists; combined indices below Long1
    /// address mListData1, and the rest address mListData2 after Long1 is subtracted.
    /// </summary>
    public int Long1;
    public int Long2;
    /// <summary>
    /// TipsT is the extra downward offset applied to bottom rows and to the wrap container, and
    /// EachTipsT adds more per bottom index.
    /// </summary>
    public float TipsT;
    public int EachTipsT;

    /// <summary>
    /// Items per row (N) and horizontal slot spacing, both copied from the wrap content in
    /// TestsWrapVod.
    /// </summary>
    protected int EachTypeNumT;
    protected int EachTypeSpacingT;
    public PUIWrapContent TestsWrap;

    public void ShowIconListGetStar()
    {
        GetStarProxy proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GetStarProxy.NAME) as GetStarProxy;


        bool Vip = false;
        // Role base 154 is parsed as the minimum vipLevel for VIP rewards; if its text does not
        // parse, vipV stays 0 and every level qualifies.
        RoleBase RB = DBStore.instance.getRoleBase(154);
        int vipV = 0;
        
        int.TryParse(RB.Value,out vipV);
        PlayerProxy mp = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (mp.playerBaseInfo.vipLevel >= vipV)
            Vip = true;

        // Everything is cleared so that repeated calls rebuild the totals from scratch instead of
        // adding onto earlier ones.
        mListData1.Clear();
        mListData2.Clear();
        topDic.Clear();
        bottomDic.Clear();
        // Below the threshold floor, only the floors before the current one count as cleared.
        int clearedFloors = proxy.mGetStarNowFloor - 1;
        // From the floor given by role base 155 upward (int.Parse throws on a non-number), the
        // current floor also counts, but only if every monster on it has status 2. For example,
        // with current floor 30 and threshold 30, all monsters at 2 gives 30 cleared, while any
        // other status gives 29. An empty monster list leaves isWin true.
        if (proxy.mGetStarNowFloor >= (int.Parse(DBStore.instance.getRoleBase(155).Value)))
        {
            clearedFloors = proxy.mGetStarNowFloor;
            bool isWin = true;
            for (int i = 0; i < proxy.mGetStarBaseInfo.vecMonster.Count; i++)
            {
                if (proxy.mGetStarBaseInfo.vecMonster[i].unMosterStatus != 2)
                {
                    isWin = false;
                }
            }
            if (!isWin)
            {
                clearedFloors = proxy.mGetStarNowFloor - 1;
            }
        }

		// The cleared count is inserted into the localized TowerTitle00015 format with colour tags
		// around it.
		m_layer.text = "[b][eac754]"+string.Format(Game.GetLanguageByKey("TowerTitle00015"), "[acd871] "+ clearedFloors + " [-]");

        // Floors are numbered from 1, and a floor without a TowerNormalAward row is skipped.
        for (int j = 1; j <= clearedFloors; j++)
        {
            TowerNormalAward normal = DBStore.instance.getTowerNormalAward(j);
            if (normal != null)
            {
                if (normal.WinAward != null)
                {
                    foreach (IDCount idCount in normal.WinAward)
                    {
                        if (topDic.ContainsKey(idCount.id))
                        {
                            topDic[idCount.id].count += idCount.count;
                        }
                        else
                        {
                            // The first entry for an id is a new IDCount, so later additions
                            // change this running total and not the award entry from DBStore.
                            IDCount temp = new IDCount();
                            temp.id = idCount.id;
                            temp.count = idCount.count;
                            topDic[temp.id] = temp;
                        }
                    }
                }
                // VIP rewards are summed only when the threshold check passed, so other players
                // get an empty bottom list.
                if(Vip)
                {
                    if (normal.VipAward != null)
                    {
                        foreach (IDCount idCount in normal.VipAward)
                        {
                            if (bottomDic.ContainsKey(idCount.id))
                            {
                                bottomDic[idCount.id].count += idCount.count;
                            }
                            else
                            {
                                IDCount temp = new IDCount();
                                temp.id = idCount.id;
                                temp.count = idCount.count;
                                bottomDic[temp.id] = temp;
                            }
                        }
                    }
                }
            }
        }

        
        // For example, floors 1 and 2 each giving 100 of id 5, plus 1 of id 9 on floor 2, produce
        // top entries (5, 200) and (9, 1), so Long1 is 2.
        mListData1 = new List<IDCount>(topDic.Values);
        mListData2 = new List<IDCount>(bottomDic.Values);
        Long1 = mListData1.Count;
        Long2 = mListData2.Count;
        TestsWrapVod();
    }

    private void TestsWrapVod()
    {
        TestsWrap = wrap;
        // EachPageNum is the number of items per row, and it must be above 0 because it is used as
        // a divisor below.
        EachTypeNumT = TestsWrap.EachPageNum;
        EachTypeSpacingT = TestsWrap.EachPageSpacing;

        int MaxCountT = 0;
        // The top list takes ceil(Long1 / N) rows. With N = 5, Long1 3 gives 1, Long1 10 gives 2,
        // and Long1 7 gives (7 + 3) / 5 = 2.
        if (Long1 <= EachTypeNumT && Long1 > 0)
        {
            MaxCountT += 1;
        }
        else if (Long1 % EachTypeNumT == 0)
        {
            MaxCountT += Long1 / EachTypeNumT;
        }
        else
        {
            MaxCountT += (int)(Long1 + (EachTypeNumT - Long1 % EachTypeNumT)) / EachTypeNumT;
        }
        // An empty top list still reserves one row, which InitItemDataMainTest uses to show only
        // the section header.
        if (MaxCountT == 0)
            MaxCountT += 1;

        // Bottom rows use the same rounding but with no minimum, so Long2 0 adds nothing; with N =
        // 5, Long1 7 and Long2 3 give 3 rows in total.
        if (Long2 <= EachTypeNumT && Long2 > 0)
        {
            MaxCountT += 1;
        }
        else if (Long2 % EachTypeNumT == 0)
        {
            MaxCountT += Long2 / EachTypeNumT;
        }
        else
        {
            MaxCountT += (int)(Long2 + (EachTypeNumT - Long2 % EachTypeNumT)) / EachTypeNumT;
        }
        TestsWrap.maxNum = MaxCountT;
        TestsWrap.first = 0.4f;
        TestsWrap.updateItemCallback = InitItemDataMainTest;
        TestsWrap.Reset(false);
        // With two rows or fewer, the parent scroll view is disabled so the list cannot be
        // dragged.
        if (TestsWrap.maxNum <= 2)
        {
            TestsWrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            TestsWrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    /// <summary>
    /// This is the wrap content's update callback for one row. index arrives as a row number and
    /// becomes the combined index of the row's first slot. Slot 0 is Item/Icon, and the other N - 1
    /// slots are clones under Item named Item0, Item1 and so on.
    /// </summary>
    private void InitItemDataMainTest(GameObject item, int index)
    {
        item.name = index.ToString();
        // One flag per extra slot, N - 1 in all, set when a clone with that name already exists.
        List<bool> tempx = new List<bool>();
        GameObject itemOld = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item/Icon").gameObject;
        GameObject itemT = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
        GameObject Background = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Background").gameObject;

        List<GameObject> itemList1 = new List<GameObject>();
        for (int i = 0; i < EachTypeNumT - 1; i++)
        {
            tempx.Add(false);
        }
        Transform tempTra = itemOld.transform.parent;
        // Clones made by earlier calls on this recycled row are found by name and reused instead
        // of being created again.
        for (int i = 0; i < tempTra.childCount; i++)
        {
            GameObject item1 = tempTra.GetChild(i).gameObject;
            for (int j = 0; j < EachTypeNumT; j++)
            {
                if (item1.name == "Item" + j)
                {
                    tempx[j] = true;
                    itemList1.Add(item1);
                }
            }
        }
        for (int i = 0; i < tempx.Count; i++)
        {
            if (!tempx[i])
            {
                GameObject tempObj = UnityEngine.Object.Instantiate(itemOld) as GameObject;

                tempObj.transform.parent = itemOld.transform.parent;
                // Clone i sits (i + 1) spacings to the right of the first slot; with a spacing of
                // 120, Item0 is at +120 and Item1 at +240.
                tempObj.transform.localPosition = new Vector3(itemOld.transform.localPosition.x + (i + 1) * EachTypeSpacingT, itemOld.transform.localPosition.y, itemOld.transform.localPosition.z);
                tempObj.transform.localScale = Vector3.one;

                tempObj.name = "Item" + i;
                tempx[i] = true;
                itemList1.Add(tempObj);

                BoxCollider[] boxs = tempObj.gameObject.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider box in boxs)
                {
                    UIEventListener listen = UIEventListener.Get(box.gameObject);
                }
            }
        }

        // This is the combined index of the row's first slot; row 2 with N = 5 starts at 10.
        index = index * EachTypeNumT;
        int hight = 0;
        int.TryParse(item.GetComponent<UILabel>().text, out hight);
        // The condition holds when that index is below Long1, meaning the row lies inside the top
        // section.
        if (index - Long1 + 1 <= 0)
        {
            if (Long1 == 0)
            {
                if (index == 0)
                {
                    Background.SetActive(true);
                }
                PublicFunction.FindChildByNameInTager(Background, "LabelTOP").SetActive(true);
                itemT.transform.GetComponent<UILabel>().text = (-TestsWrap.itemSize.y).ToString();
                itemT.SetActive(false);
                itemT.transform.localPosition = new Vector3(-330, TestsWrap.itemSize.y, 0);
                Background.transform.localPosition = new Vector3(0, -100 + TestsWrap.itemSize.y, 0);
            }
            else
            {
                itemT.SetActive(true);
                InitItemDataT(itemOld, index);
                // Top rows show only top items. With N = 5 and Long1 = 7, row 1 shows indices 5
                // and 6 and hides its last three slots, which pads the top section to full rows.
                for (int i = 0; i < itemList1.Count; i++)
                {
                    if (index + i + 1 >= Long1)
                    {
                        itemList1[i].SetActive(false);
                        continue;
                    }
                    itemList1[i].SetActive(true);
                    InitItemDataT(itemList1[i], index + i + 1);
                }
            }
        }
        else if (index == 0 && Long1 == 0)
        {
            // This branch handles row 0 when the top list is empty. It is the row TestsWrapVod
            // reserved, and it shows only the header, with the bottom label visible only if there
            // are bottom items.
            Background.SetActive(true);
            if (Long2 == 0)
            {
                PublicFunction.FindChildByNameInTager(Background, "LabelBOTTOM").SetActive(false);
            }
            else
                PublicFunction.FindChildByNameInTager(Background, "LabelBOTTOM").SetActive(true);
            // The Item label stores the opposite of the vertical offset applied just below, and
            // InitItemDataT later adds it back to undo that offset.
            itemT.transform.GetComponent<UILabel>().text = (-TestsWrap.itemSize.y).ToString();
            itemT.SetActive(false);
            itemT.transform.localPosition = new Vector3(-330, TestsWrap.itemSize.y, 0);
            Background.transform.localPosition = new Vector3(0, -100 + TestsWrap.itemSize.y, 0);
        }
        else
        {
            // With no top items, the reserved row uses up one row's worth of indices, so they are
            // removed and row 1 starts at combined index 0.
            if (Long1 == 0)
                index -= EachTypeNumT;
            // The top section was padded to full rows, so the padding N - Long1 % N is subtracted.
            // For example, with N = 5 and Long1 = 7, row 2 has index 10 and padding 3, so its
            // first slot gets combined index 7, the first bottom item.
            if (Long1 % EachTypeNumT != 0)
            {
                itemT.SetActive(true);
                InitItemDataT(itemOld, index - (EachTypeNumT - Long1 % EachTypeNumT));
                for (int i = 0; i < itemList1.Count; i++)
                {
                    // Slots past the last combined index, Long1 + Long2 - 1, are hidden.
                    if (index -(EachTypeNumT - Long1 % EachTypeNumT) + i + 1 >= Long2 +Long1)
                    {
                        itemList1[i].SetActive(false);
                        continue;
                    }
                    itemList1[i].SetActive(true);
                    InitItemDataT(itemList1[i], index - (EachTypeNumT - Long1 % EachTypeNumT) + i + 1);
                }
            }
            else
            {
                // When Long1 fills whole rows there is no padding; with N = 5 and Long1 = 5, row 1
                // starts at bottom item 0.
                itemT.SetActive(true);
                InitItemDataT(itemOld, index);
                for (int i = 0; i < itemList1.Count; i++)
                {
                    if (index + i + 1 >= Long2 + Long1)
                    {
                        itemList1[i].SetActive(false);
                        continue;
                    }
                    itemList1[i].SetActive(true);
                    InitItemDataT(itemList1[i], index + i + 1);
                }
            }
        }
        // With no bottom items, the header between the sections is never shown.
        if (Long2 == 0)
        {
            Background.SetActive(false);
        }
        item.transform.parent.localPosition = new Vector3(0, -TipsT, 0);
    }


    /// <summary>
    /// Fills one slot for a combined index. It toggles the row's section header, resets or applies
    /// the row's vertical offset on the row's first slot, and shows the top or bottom icon. Last,
    /// it stores the index in the slot's label, which for bottom items is the bottom-local index.
    /// </summary>
    private void InitItemDataT(GameObject item, int index)
    {
        // item is a slot under Item, so going two parents up reaches the row that owns the header
        // Background.
        GameObject Background = PublicFunction.GetComponentByLocalPath<Transform>(item.transform.parent.parent.gameObject, "Background").gameObject;
        // Only the slot holding the last top item shows the header. Every other filled slot hides
        // it, and slots skipped by the caller leave it as it is.
        if (index == Long1 - 1)
        {
            Background.gameObject.SetActive(true);
            GameObject go = PublicFunction.FindChildByNameInTager( Background,"LabelTOP");
            if (go != null)
            {
                // LabelTOP's height follows the number of top rows counted in fives, spacing ×
                // ceil(Long1 / 5) + 40 - 180; with a spacing of 120 and Long1 = 7, that is 120 × 2
                // - 140 = 100.
                if (Long1 % 5 == 0)
                    go.transform.localPosition = new Vector3(-290, EachTypeSpacingT * (Long1 / 5) + 40 - 180, 0);
                else go.transform.localPosition = new Vector3(-290, EachTypeSpacingT * (1 + Long1 / 5) + 40 - 180, 0);
               
            }
        }
        else
        {
            Background.gameObject.SetActive(false);
        }
        // For bottom items, index becomes the position within mListData2.
        if (index >= Long1)
        {
            index -= Long1;
            // The offset is applied once per row, on the row's first slot.
            if (index % EachTypeNumT == 0)
            {
                int temp = 0;
                // The Item label holds the amount that undoes the offset left by this row's
                // previous use. Adding it back returns Item and Background to their base positions
                // before the new offset is applied.
                int.TryParse(item.transform.parent.GetComponent<UILabel>().text, out temp);
                item.transform.parent.localPosition += new Vector3(0, temp, 0);
                Background.transform.localPosition += new Vector3(0, temp, 0);
                item.transform.parent.GetComponent<UILabel>().text = "0";
                // piece collects the opposite of the new offset so the next reuse can undo it. For
                // example, with TipsT 60, EachTipsT 2, bottom index 5 and Long1 above 0, both
                // objects move down by 70 and the label becomes 70.
                int piece = 0;
                // With no top items, the row is also shifted by one item height (itemSize.y),
                // matching the reserved header row.
                if (Long1 == 0)
                {
                    item.transform.parent.localPosition += new Vector3(0, TestsWrap.itemSize.y, 0);
                    Background.transform.localPosition += new Vector3(0, TestsWrap.itemSize.y, 0);
                    piece -= (int)TestsWrap.itemSize.y;
                }
                item.transform.parent.localPosition += new Vector3(0, -TipsT, 0);
                Background.transform.localPosition += new Vector3(0, -TipsT, 0);
                piece += (int)TipsT;
                item.transform.parent.localPosition += new Vector3(0, -index * EachTipsT, 0);
                Background.transform.localPosition += new Vector3(0, -index * EachTipsT, 0);
                piece += index * EachTipsT;
                item.transform.parent.GetComponent<UILabel>().text = piece.ToString();
            }
            InitListOnBranch1(item, index);
        }
        else
        {
            // Top rows carry no offset, so the previous one is undone and the label is reset to 0.
            if (index % EachTypeNumT == 0)
            {
                int temp = 0;
                int.TryParse(item.transform.parent.GetComponent<UILabel>().text, out temp);
                item.transform.parent.localPosition += new Vector3(0, temp, 0);
                Background.transform.localPosition += new Vector3(0, temp, 0);
                item.transform.parent.GetComponent<UILabel>().text = "0";
            }
            InitListOnBranch2(item, index);
        }
        // The slot's label keeps the index after any Long1 subtraction.
        item.GetComponent<UILabel>().text = index.ToString();
    }

    /// <summary>
    /// Shows mListData2 (bottom) entry index in the slot's Icon child, using an index that
    /// InitItemDataT has already made bottom-local.
    /// </summary>
    private void InitListOnBranch1(GameObject item, int index)
    {
        GameObject icon = PublicFunction.GetComponentByLocalPath<Transform>(item, "Icon").gameObject; 
        ShowIcon(icon, mListData2[index].id, IconType.ItemIcon,mListData2[index].count);
    }

    /// <summary>
    /// Shows mListData1 (top) entry index, and top indices are used as they are because they start
    /// at 0.
    /// </summary>
    private void InitListOnBranch2(GameObject item, int index)
    {
        GameObject icon = PublicFunction.GetComponentByLocalPath<Transform>(item, "Icon").gameObject; 
        ShowIcon(icon, mListData1[index].id, IconType.ItemIcon,mListData1[index].count);
    }

    /// <summary>
    /// Puts one item icon with its count under iconPar, and heroId here receives an item id. A
    /// child named IconPrefab(Clone) is passed to GetIconByKey for reuse, any other child is
    /// destroyed, and a fresh icon is requested only when none was found.
    /// </summary>
    private void ShowIcon(GameObject iconPar, int heroId, IconType iconType, int count)
    {
        GameObject Icon = null;
        Transform t = iconPar.transform;
        bool have = false;
        for (int i = 0; i < t.childCount; i++)
        {
            GameObject tempObj = t.GetChild(i).gameObject;
            if (tempObj.name == "IconPrefab(Clone)")
            {
                Icon = Game.GetResourceManager().GetIconByKey(tempObj, heroId, iconType, 10, IconSize.Fine);
                have = true;
            }
            else
            {
                NGUITools.Destroy(tempObj);
            }
        }
        if (!have)
        {
            Icon = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 10, IconSize.Fine);
        }
        if (Icon != null)
        {
            BoxCollider temp = Icon.GetComponent<BoxCollider>();
            if (temp != null)
            {
                temp.enabled = true;
            }

            // The icon is parented under iconPar, centred, scaled to 0.95 and renamed
            // IconPrefab(Clone) so that the next call on this slot finds and reuses it.
            Transform tran = Icon.transform;
            tran.parent = iconPar.transform;
            tran.localPosition = Vector3.zero;
            tran.localRotation = Quaternion.identity;
            tran.localScale = new Vector3(0.95f, 0.95f, 0.95f);
            Icon.name = "IconPrefab(Clone)";
            Icon.GetComponent<UIIconManager>().SetIconCount(count);
        }
    }


}
