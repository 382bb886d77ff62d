/*
 * Builds a scrolling icon picker with two sections: office icons first, then the player's hero
 * head icons. ShowIconList gathers the data, filling officeNames and mListData1 in step and
 * leaving the main role out of mListData2. TestsWrapVod then sizes the wrap content in rows and
 * hooks InitItemDataMainTest as its row callback. Each row covers a run of flat cell indices:
 * indices below Long1 are office cells and the rest are hero cells. InitItemDataT shifts hero rows
 * down and records the shift in the row's Item label text, so a reused row can undo it before each
 * cell is handed to a ChangeIconItem.
 */
using System.Collections.Generic;
using CALNEREN.Event;
using CALNEREN.Patterns;
using SanGuo.DB;
using UnityEngine;
using Battle;
using SanGuo.Audio;
using System;
using CALNEREN.Interfaces;
using System.Security.Cryptography;

[AddComponentMenu("UI_Components/ChangeIconWnd")]
public class ChangeIconWndComponent : MonoBehaviour
{
    /// <summary>
    /// Assigned in ShowIconList before GetOfficeIcon runs, because GetOfficeIcon reads mainRoleID
    /// from it.
    /// </summary>
    PlayerProxy playerProxy;
	
    public int num;
    public float line;
    public PUIWrapContent wrap;
    /// <summary>
    /// Holds either no names or six, one per office right entry 1 through 6; its count becomes
    /// Long1.
    /// </summary>
    private List<string> officeNames = new List<string>();
    private List<GameObject> itemList = new List<GameObject>();

    #region
    private int officeNum;
    private int heroNum;
    /// <summary>
    /// Holds one copy of the main role ID per office name, so mListData1[i] pairs with
    /// officeNames[i] in InitListOnBranch2.
    /// </summary>
    protected List<ulong> mListData1 = new List<ulong>();
    /// <summary>
    /// Hero head icon IDs without the main role, sorted by descending StartStar and indexed by
    /// hero-local cell index.
    /// </summary>
    protected List<ulong> mListData2 = new List<ulong>();
    protected int EachTypeNum = 0;  //返回列表每行几个
    protected int EachTypeSpacing = 0; //最左和最右相差距离
    #endregion

    #region
    /// <summary>
    /// Office cell count; flat cell indices 0 to Long1 - 1 are office cells and indices from Long1
    /// on are hero cells.
    /// </summary>
    public int Long1;
    /// <summary>
    /// Hero cell count, equal to the size of mListData2.
    /// </summary>
    public int Long2;
    #endregion

    #region
    /// <summary>
    /// Vertical gap between the office section and the hero rows, subtracted from the y of each
    /// hero row.
    /// </summary>
    public float TipsT;
    /// <summary>
    /// Extra downward shift per hero-local index, applied at the first cell of each hero row, so
    /// hero row r of width N moves by r * N * EachTipsT.
    /// </summary>
    public int EachTipsT;
    #endregion

    #region
    protected int EachTypeNumT = 0;  //返回列表每行几个
    protected int EachTypeSpacingT = 0; //最左和最右相差距离
    #endregion
    public PUIWrapContent TestsWrap;
    public void ShowIconList()
    {
        mListData1.Clear();
        mListData2.Clear();
        playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        GameObject blackbg = PublicFunction.FindChildByNameInTager(this.gameObject, "blackBg");
        if (blackbg != null)
        {
            UIEventListener.Get(blackbg).onClick = OnClickWnd;
            // OnClickWnd pops the callback pushed here, so each opening pairs with one close
            // through OnClickWnd.
            Game.Instance().PushKeyPressedCallBack(() => { OnClickWnd(null); });
        }

        HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        GetOfficeIcon();


        Long1 = officeNames.Count;

        // The main role is left out because it already fills every office cell through mListData1.
        foreach (ulong ID in heroProxy.PlayerHeadIcon)
        {
            if (ID.Equals(playerProxy.playerBaseInfo.mainRoleID))
                continue;
            else
            {
                mListData2.Add(ID);
            }
        }
        mListData2.Sort(SortHero);

        Long2 = mListData2.Count;

        for (int i = 0; i < officeNames.Count; i++)
        {
            // Every entry is the same ID, so inserting at the front still yields exactly Long1
            // copies.
            mListData1.Insert(0, playerProxy.playerBaseInfo.mainRoleID);
        }

        // Runs last because the row count depends on Long1 and Long2.
        TestsWrapVod();
    }

    private void OnClickWnd(GameObject obj)
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(SanGuo.Audio.EAudioUIType.Cancel);
        this.gameObject.SetActive(false);
    }

    void GetOfficeIcon()
    {
        officeNames.Clear();
        int type = 0;
        // Entries 41 and 42 hold role IDs as text, and int.Parse throws on a non-numeric value. A
        // main role that matches neither leaves type at 0 and officeNames empty.
        SanGuo.DB.RoleBase base2 = DBStore.instance.getRoleBase(41);
        SanGuo.DB.RoleBase base3 = DBStore.instance.getRoleBase(42);
        if (playerProxy.mainRoleID == int.Parse(base2.Value))
        {
            type = 1;
        }
        else if (playerProxy.mainRoleID == int.Parse(base3.Value))
        {
            type = 2;
        }

        for (int i = 1; i < 7; i++)
        {
            SanGuo.DB.CampOfficeRight base4 = DBStore.instance.getCampOfficeRight(i);

            string s = base4.OfficeIcon;
            // Type 1 takes the part before the colon and type 2 the part after it, so for type 2
            // each OfficeIcon needs a colon.
            string[] s2 = s.Split(':');

            if (type != 0)
            {
                if (type == 1)
                {
                    officeNames.Add(s2[0]);
                }
                else
                {
                    officeNames.Add(s2[1]);
                }
            }
        }
    }

    /// <summary>
    /// Orders heroes by descending StartStar: a with 3 stars and b with 5 gives 5 - 3 = 2, so a
    /// sorts after b. Equal stars give 0, which leaves their order unspecified under List.Sort.
    /// </summary>
    private int SortHero(ulong a, ulong b)
    {
        Hero heroa = DBStore.instance.getHero((int)a);
        Hero herob = DBStore.instance.getHero((int)b);

        int tx = herob.StartStar - heroa.StartStar;

        return tx;
    }

    #region
    private void TestsWrapVod()
    {

        TestsWrap = wrap;
        // EachPageNum is the number of cells per row and must be above zero, since it is used as a
        // divisor below.
        EachTypeNumT = TestsWrap.EachPageNum;
        EachTypeSpacingT = TestsWrap.EachPageSpacing;

        // Rows are ceil(Long1 / N) plus ceil(Long2 / N). With N = 5, Long1 = 6 and Long2 = 12, 6 %
        // 5 = 1 gives (6 + 4) / 5 = 2 rows and 12 gives (12 + 3) / 5 = 3 rows, for 5 in total.
        int nums = 0;
        if (Long1 <= EachTypeNumT && Long1 > 0)
        {
            nums += 1;
        }
        else if (Long1 % EachTypeNumT == 0)
        {
            nums += Long1 / EachTypeNumT;
        }
        else
        {
            nums += (Long1 + (EachTypeNumT - (Long1 % EachTypeNumT))) / EachTypeNumT;
        }
        // An empty office section still takes one row, which InitItemDataMainTest fills as a
        // placeholder at row 0.
        if (nums == 0)
        {
            nums += 1;
        }

        if (Long2 <= EachTypeNumT && Long2 > 0)
        {
            nums += 1;
        }
        else if (Long2 % EachTypeNumT == 0)
        {
            nums += Long2 / EachTypeNumT;
        }
        else
        {
            nums += (Long2 + (EachTypeNumT - (Long2 % EachTypeNumT))) / EachTypeNumT;
        }
        TestsWrap.maxNum = nums;
        TestsWrap.first = 0.4f;
        TestsWrap.updateItemCallback = InitItemDataMainTest;
        TestsWrap.Reset(false);

        // With two rows or fewer, scrolling on the parent UIScrollView is turned off.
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
    /// Fills one row. The row number becomes the flat index of its first cell, and each of the
    /// row's N cells (the Icon plus N - 1 clones) is shown or hidden against Long1 and Long2.
    /// </summary>
    private void InitItemDataMainTest(GameObject item, int index)
    {
        item.name = index.ToString();

        List<bool> booleans = new List<bool>();

        GameObject itemHero = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item/Icon").gameObject;

        GameObject itemSlider = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;

        GameObject background = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Background").gameObject;

        List<GameObject> heroList = new List<GameObject>();

        // One slot per clone; the Icon itself is the row's first cell, so N - 1 clones complete
        // the row.
        for (int i = 0; i < EachTypeNumT - 1; i++)
        {
            booleans.Add(false);
        }

        Transform its = itemHero.transform.parent;

        for (int i = 0; i < its.childCount; i++)
        {
            GameObject gb = its.GetChild(i).gameObject;

            for (int j = 0; j < EachTypeNumT; j++)
            {
                if (gb.name == "Item" + j)
                {
                    booleans[j] = true;
                    heroList.Add(gb);
                }
            }
        }

        // Clones are made only for slots not already found by name, so a row object builds its
        // clones once and reuses them afterwards.
        for (int i = 0; i < booleans.Count; i++)
        {
            if (!booleans[i])
            {
                GameObject gb = UnityEngine.Object.Instantiate(itemHero) as GameObject;
                gb.transform.parent = itemHero.transform.parent;
                // Clone i sits (i + 1) * EachTypeSpacingT to the right of the Icon; for example, a
                // spacing of 120 puts Item0 at +120 and Item1 at +240.
                gb.transform.localPosition = new Vector3(itemHero.transform.localPosition.x + (i + 1) * EachTypeSpacingT, itemHero.transform.localPosition.y, itemHero.transform.localPosition.z);
                gb.transform.localScale = Vector3.one;
                gb.name = "Item" + i;
                booleans[i] = true;
                heroList.Add(gb);

                BoxCollider[] bCs = gb.gameObject.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider b in bCs)
                {
                    UIEventListener ss = UIEventListener.Get(b.gameObject);
                }
            }
        }

        // Flat index of the row's first cell: with N = 5, row 3 starts at 15.
        index *= EachTypeNumT;

        int tipsGo = 0;
        int.TryParse(item.GetComponent<UILabel>().text, out tipsGo);

        // Office row, because the first cell index is below Long1.
        if (index - Long1 + 1 <= 0)
        {
            if (Long1 == 0)
            {
                if (index == 0)
                {
                    background.SetActive(true);
                }
                PublicFunction.FindChildByNameInTager(background, "LabelTOP").SetActive(true);
                itemSlider.transform.GetComponent<UILabel>().text = (-TestsWrap.itemSize.y).ToString();
                itemSlider.SetActive(false);
                itemSlider.transform.localPosition = new Vector3(-330, TestsWrap.itemSize.y, 0);
                background.transform.localPosition = new Vector3(0, (-100 + TestsWrap.itemSize.y), 0);
            }
            else
            {
                itemSlider.SetActive(true);
                InitItemDataT(itemHero, index);
                for (int i = 0; i < heroList.Count; i++)
                {
                    // Cells past the last office index are hidden. For example, with Long1 = 6 and
                    // N = 5, row 1 shows cell 5 and hides cells 6 to 9.
                    if (index + i + 1 >= Long1)
                    {
                        heroList[i].SetActive(false);
                    }
                    else
                    {
                        heroList[i].SetActive(true);
                        InitItemDataT(heroList[i], index + i + 1);
                    }
                }
            }
        }
        else
        {
            // With no office icons, row 0 is the placeholder. Its Item part is hidden, LabelBOTTOM
            // shows only when there are heroes, and -itemSize.y is left in the Item label for
            // InitItemDataT to add back on reuse.
            if ((index == 0 && Long1 == 0))
            {
                background.SetActive(true);
                if (Long2 == 0)
                {
                    PublicFunction.FindChildByNameInTager(background, "LabelBOTTOM").SetActive(false);
                }
                else
                {
                    PublicFunction.FindChildByNameInTager(background, "LabelBOTTOM").SetActive(true);
                }
                itemSlider.transform.GetComponent<UILabel>().text = (-TestsWrap.itemSize.y).ToString();

                itemSlider.SetActive(false);
                itemSlider.transform.localPosition = new Vector3(-330, TestsWrap.itemSize.y, 0);
                background.transform.localPosition = new Vector3(0, (-100 + TestsWrap.itemSize.y), 0);

            }
            else
            {
                if (Long1 == 0)
                {
                    // The placeholder takes row 0, so hero rows are shifted back by one row's
                    // worth of cells.
                    index -= EachTypeNumT;
                }

                // The last office row is padded to N cells, so the padding is subtracted to reach
                // the hero cells. With N = 5 and Long1 = 6, row 2 has index 10, and 10 - (5 - 1) =
                // 6, which InitItemDataT maps to hero 0.
                if (Long1 % EachTypeNumT != 0)
                {
                    itemSlider.SetActive(true);
                    InitItemDataT(itemHero, index - (EachTypeNumT - (Long1 % EachTypeNumT)));
                    for (int i = 0; i < heroList.Count; i++)
                    {
                        if ((index) - (EachTypeNumT - (Long1 % EachTypeNumT)) + i + 1 >= Long2 + Long1)
                        {
                            heroList[i].SetActive(false);
                        }
                        else
                        {
                            heroList[i].SetActive(true);
                            InitItemDataT(heroList[i], (index) - (EachTypeNumT - (Long1 % EachTypeNumT)) + i + 1);
                        }
                    }
                }
                else
                {
                    // The office section ends exactly on a row boundary, so flat indices already
                    // line up with Long1.
                    itemSlider.SetActive(true);
                    InitItemDataT(itemHero, index);
                    for (int i = 0; i < heroList.Count; i++)
                    {
                        if ((index) + i + 1 >= Long2 + Long1)
                        {
                            heroList[i].SetActive(false);
                        }
                        else
                        {
                            heroList[i].SetActive(true);
                            InitItemDataT(heroList[i], (index) + i + 1);
                        }
                    }
                }
            }
        }

        // With no heroes the background is hidden, whatever the branches above set.
        if (Long2 == 0)
        {
            background.SetActive(false);
        }
        // Sets the row's parent to y = -TipsT on every call.
        item.transform.parent.localPosition = new Vector3(0, -TipsT, 0);
    }

    /// <summary>
    /// Sets up one cell from its flat index. It shows the background only for the last office cell,
    /// repositions a row on its first cell, then passes a section-local index to InitListOnBranch1
    /// or InitListOnBranch2. The cell's parent is the row's Item object and its grandparent is the
    /// row.
    /// </summary>
    private void InitItemDataT(GameObject item, int index)
    {
        GameObject background = PublicFunction.GetComponentByLocalPath<Transform>(item.transform.parent.parent.gameObject, "Background").gameObject;
        // A row calls this once per visible cell, in order, so the last call decides; only the row
        // holding cell Long1 - 1 keeps the background on.
        if (index == Long1 - 1)
        {
            background.gameObject.SetActive(true);
        }
        else
        {
            background.gameObject.SetActive(false);
        }

        // Hero cell: index becomes hero-local, with 0 for the first hero.
        if (index >= Long1)
        {
            index -= Long1;
            if (index % EachTypeNumT == 0)
            {
                // The Item label holds the negated shift from the last setup, so adding it returns
                // the row to its base y before a new shift is applied. For example, with TipsT =
                // 40, EachTipsT = 2 and hero-local index 5, the row moves by -40 - 10 = -50 and
                // the label stores 50.
                int str = 0;
                int.TryParse(item.transform.parent.GetComponent<UILabel>().text, out str);
                item.transform.parent.localPosition = item.transform.parent.localPosition + new Vector3(0, str, 0);
                background.transform.localPosition = background.transform.localPosition + new Vector3(0, str, 0);
                item.transform.parent.GetComponent<UILabel>().text = "0";
                int thisNum = 0;
                if (Long1 == 0)
                {
                    // Without office icons the row is raised by itemSize.y, and this is recorded
                    // as a negative part of thisNum.
                    item.transform.parent.localPosition = item.transform.parent.localPosition + new Vector3(0, TestsWrap.itemSize.y, 0);
                    background.transform.localPosition = background.transform.localPosition + new Vector3(0, TestsWrap.itemSize.y, 0);
                    thisNum -= (int)TestsWrap.itemSize.y;
                }

                item.transform.parent.localPosition = item.transform.parent.localPosition + new Vector3(0, -TipsT, 0);
                background.transform.localPosition = background.transform.localPosition + new Vector3(0, -TipsT, 0);
                thisNum += (int)TipsT;

                item.transform.parent.localPosition = item.transform.parent.localPosition + new Vector3(0, -index * EachTipsT, 0);
                background.transform.localPosition = background.transform.localPosition + new Vector3(0, -index * EachTipsT, 0);
                thisNum += index * EachTipsT;
                item.transform.parent.GetComponent<UILabel>().text = thisNum.ToString();
            }
            InitListOnBranch1(item, index);
        }
        else
        {
            // Office rows carry no shift, so only the stored shift is undone.
            if (index % EachTypeNumT == 0)
            {
                int str = 0;
                int.TryParse(item.transform.parent.GetComponent<UILabel>().text, out str);
                item.transform.parent.localPosition = item.transform.parent.localPosition + new Vector3(0, str, 0);
                background.transform.localPosition = background.transform.localPosition + new Vector3(0, str, 0);
                item.transform.parent.GetComponent<UILabel>().text = "0";
            }
            InitListOnBranch2(item, index);
        }
        // The cell's own label keeps its section-local index.
        item.GetComponent<UILabel>().text = index.ToString();
    }

    private void InitListOnBranch1(GameObject item, int index)
    {
        // Here index is hero-local.
        UInt64 heroID = mListData2[index];

        item.GetComponent<ChangeIconItem>().InitItemData(heroID, this.gameObject, index, false, string.Empty);
    }

    private void InitListOnBranch2(GameObject item, int index)
    {
        UInt64 heroID = mListData1[index];

        // Office cells pass true and their office name; hero cells pass false and an empty name.
        item.GetComponent<ChangeIconItem>().InitItemData(heroID, this.gameObject, index, true, officeNames[index]);
    }
    #endregion
}
