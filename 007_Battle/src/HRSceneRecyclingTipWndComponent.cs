/*
 * Shows a paged, scrollable grid of the goods gathered by the recycling proxy, and lets the player
 * close it or tap an icon to see that item's tip. Start registers a back-key handler and then runs
 * InitData. InitData merges entries that share a tid, sorts them by item color, works out the row
 * count and gives the wrap content its two callbacks. The wrap calls InitItemDataMain for each row
 * it shows; that method clones slot objects as needed and fills each one through InitItemData,
 * which builds the icon. Both closing paths pop the back-key callback pushed in Start.
 */
using UnityEngine;
using ProtoBuf;
using System.Collections.Generic;
using System;

public class HRSceneRecyclingTipWndComponent : MonoBehaviour {

    /// <summary>
    /// Its EachPageNum and EachPageSpacing give the slots per row and the x step between them;
    /// InitData sets its maxNum, first and callbacks.
    /// </summary>
    public PUIWrapContent wrap;
    /// <summary>
    /// Entry count after merging; rows use it to hide slots past the end of the list.
    /// </summary>
    public int numm;
    protected int EachTypeNum = 0;
    protected int EachTypeSpacing = 0;


    /// <summary>
    /// After InitData this is the same List object as the proxy's mRecyclingGoodsList, so it holds
    /// the merged and sorted entries.
    /// </summary>
    List<HeroBaseInfo.RecycleItem> mListData = new List<HeroBaseInfo.RecycleItem>();

    void Start()
    {
        // The handler pushed here must be popped when the window closes, which
        // DealClickUIButtonAndr and the CloseBtn branch both do.
        Game.Instance().PushKeyPressedCallBack(() => {
            //窗口打开时安卓返回键的点击实现
            DealClickUIButtonAndr();
        });
        InitData();
    }

	// Update is called once per frame
	void Update () {
	}
    
    /// <summary>
    /// 重写比较方法
    /// </summary>
    /// <param name="b"></param>
    /// <param name="a"></param>
    /// <returns></returns>
    private int CompareList(HeroBaseInfo.RecycleItem b, HeroBaseInfo.RecycleItem a)
    {
        Dictionary<int, SanGuo.DB.Item> items = new Dictionary<int, SanGuo.DB.Item>();
        Dictionary<int, SanGuo.DB.Hero> heros = new Dictionary<int, SanGuo.DB.Hero>();
        items = SanGuo.DB.DBStore.instance.ItemDic();
        heros = SanGuo.DB.DBStore.instance.HeroDic();

        int Acolor = 0;
        int Bcolor = 0;
        // A tid is looked up in the item table first and in the hero table only if absent; a tid
        // found in neither keeps color 0.
        if (items.ContainsKey(a.tid) && items[a.tid] != null)
        {
            Acolor = items[a.tid].ItemColor;
        }
        else if (heros.ContainsKey(a.tid) && heros[a.tid] != null)
        {
            Acolor = heros[a.tid].ItemColor;
        }

        if (items.ContainsKey(b.tid) && items[b.tid] != null)
        {
            Bcolor = items[b.tid].ItemColor;
        }
        else if (heros.ContainsKey(b.tid) && heros[b.tid] != null)
        {
            Bcolor = heros[b.tid].ItemColor;
        }

        // The parameters arrive as (b, a) but the second is compared against the first, so
        // List.Sort puts higher ItemColor first: for colors 3 then 5, 5.CompareTo(3) is 1 and the
        // color-5 entry moves ahead.
        return Acolor.CompareTo(Bcolor);
    }


    /// <summary>
    ///  初始化内容
    /// </summary>
    public void InitData()
    {
        UILabel Tips = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Tips");
        RecyclingProxy proxy = (RecyclingProxy)(CALNEREN.Patterns.Facade.Instance.RetrieveProxy(RecyclingProxy.NAME));

        //-------------------------
        //整理下数据
        for (int i = proxy.mRecyclingGoodsList.Count - 1; i >= 0; i--)
        {
            // For each entry i, taken from the end, the first other entry with the same tid takes
            // i's count and i is removed; walking i downward means a removal never shifts the
            // indices still to visit. Example: tids 5, 7, 5 with counts 1, 2, 3 become 5 with
            // count 4 and 7 with count 2.
            for (int j = 0; j < proxy.mRecyclingGoodsList.Count; j++)
            {
                if (j != i)
                {
                    if (proxy.mRecyclingGoodsList[j].tid == proxy.mRecyclingGoodsList[i].tid)
                    {
                        proxy.mRecyclingGoodsList[j].count += proxy.mRecyclingGoodsList[i].count;
                        // The break is needed because index i no longer holds the same entry once
                        // it is removed.
                        proxy.mRecyclingGoodsList.Remove(proxy.mRecyclingGoodsList[i]);
                        break;
                    }
                }
            }
        }

        //先排序
        proxy.mRecyclingGoodsList.Sort(CompareList);

        //-------------------------
        mListData = proxy.mRecyclingGoodsList;
        Tips.text = proxy.mRecyclingGoodsTips;
        numm = mListData.Count;
        EachTypeNum = wrap.EachPageNum;
        EachTypeSpacing = wrap.EachPageSpacing;

        //如果是按4整除退必须的页面
        if (numm % EachTypeNum == 0)
        {
            wrap.maxNum = numm / EachTypeNum;
        }
        //如果是不能整除需要多退一页
        else
        {
            // Rounds the row count up: with 10 entries and 4 per row, x is 2 and maxNum is 12 / 4
            // = 3, while 8 entries give exactly 2.
            int x = EachTypeNum - (numm % EachTypeNum);

            wrap.maxNum = ( numm + (x )) / EachTypeNum;
        }      
        Debug.Log("maxNum =" + wrap.maxNum);


        // This case needs at least one entry, so an empty list leaves maxNum at 0.
        if (numm <= EachTypeNum && numm > 0)
        {
            wrap.maxNum = 1;
        }


        wrap.first = 0;
        // The wrap passes its own row index, which InitItemDataMain turns into an entry index.
        wrap.updateItemCallback = InitItemDataMain;
        wrap.clickCallback = DealClickUIButton;
        wrap.Reset();

        //如果wrap的页数不超过1的时候就停止滑动
        if (wrap.maxNum <= 1)
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }


        //给界面的挂件上按钮
        BoxCollider[] BoxColliders = gameObject.GetComponentsInChildren<BoxCollider>(true);
        // Passing true also reaches inactive children, so colliders hidden at this point still
        // send clicks to DealClickUIButton.
        foreach (BoxCollider item2 in BoxColliders)
        {
            UIEventListener tListenerButton = UIEventListener.Get(item2.gameObject);
            tListenerButton.onClick = DealClickUIButton;
        }
    }

    /// <summary>
    /// The child named Item is a template that shows the row's first entry, and siblings named
    /// Item0, Item1 and so on show the rest; they are cloned from the template the first time a row
    /// lacks them.
    /// </summary>
    private void InitItemDataMain(GameObject item, int index)
    {
        List<bool> ls = new List<bool>();
        GameObject item2 = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;


        List<GameObject> clues = new List<GameObject>();
        // One flag per extra slot, EachTypeNum - 1 in all, each set to true once a sibling with
        // that name exists.
        for (int i = 0; i < EachTypeNum - 1; i++)
            ls.Add(false);
        Transform parent = item2.transform.parent;
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject trp = parent.GetChild(i).gameObject;
            for (int j = 0; j < EachTypeNum; j++)
            {
                if (trp.name == "Item" + (j))
                {
                    ls[j] = true;
                    clues.Add(trp);
                }
            }
        }


        // A missing slot is cloned and moved right by (i + 1) times the spacing; the name it gets
        // lets later calls find and reuse it.
        for (int i = 0; i < ls.Count; i++)
        {
            if (!ls[i])
            {
                GameObject itemNew = Instantiate(item2) as GameObject;
                itemNew.transform.parent = item2.transform.parent;
                itemNew.transform.localPosition = new Vector3(item2.transform.localPosition.x
                    + (i + 1) * EachTypeSpacing, item2.transform.localPosition.y, item2.transform.localPosition.z);
                itemNew.transform.localScale = Vector3.one;
                itemNew.name = "Item" + i;
                ls[i] = true;
                clues.Add(itemNew);

                // Clones get their own listeners because the hookup in InitData only covered
                // objects that existed then.
                BoxCollider[] BoxColliders = itemNew.gameObject.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider item2New in BoxColliders)
                {
                    UIEventListener tListenerButton = UIEventListener.Get(item2New.gameObject);
                    tListenerButton.onClick = DealClickUIButton;
                }
            }
        }

        // With 4 per row, row 2 starts at entry 8, which the template shows, and the slots in
        // clues show entries 9 to 11.
        index *= EachTypeNum;
        InitItemData(item2, index);
        for (int i = 0; i < clues.Count; i++)
        {
            // Slots past the last entry are hidden: with 10 entries, row 2 shows entry 9 and hides
            // the slots for 10 and 11.
            if (index + i + 1 >= numm)
            {
                clues[i].SetActive(false);
            }
            else
            {
                clues[i].SetActive(true);
                InitItemData(clues[i], index + i + 1);
            }
        }
    }


    /// <summary>
    ///  实例化内容
    /// </summary>
    /// <param name="item"></param>
    /// <param name="index"></param>
    private void InitItemData(GameObject item, int index)
    {


        // The index must be below mListData.Count, since it is also used to read the entry.
        item.GetComponent<UILabel>().text = index.ToString();
        HeroBaseInfo.RecycleItem reterintelmsg = mListData[index];
        Int32 Sid = reterintelmsg.tid;
        

         GameObject iconspr = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Icon").gameObject;
        bool icon1 = false;
        GameObject icon = null;
        Transform icontran = iconspr.transform;
        // An icon left under Icon by an earlier fill is found by its BtnIcon name and passed to
        // GetIconByKey; otherwise null is passed.
        for (int i = 0; i < icontran.childCount; i++)
        {
            GameObject child = icontran.GetChild(i).gameObject;
            if (child.name == "BtnIcon")
            {
                //子头像
                icon = Game.GetResourceManager().GetIconByKey(child, Sid, IconType.ItemIcon, 8, IconSize.Fine);
                icon1 = true;
            }
        }
        if (!icon1)
        {
            //子头像
            icon = Game.GetResourceManager().GetIconByKey(icon, Sid, IconType.ItemIcon, 8, IconSize.Fine);
        }
            // The collider is turned on so the icon takes the taps handled by the BtnIcon branch
            // of DealClickUIButton.
            icon.GetComponent<BoxCollider>().enabled = true;

        icon.transform.parent = iconspr.transform;
        icon.transform.localPosition = Vector3.zero;
        icon.transform.localScale = Vector3.one;
        icon.name = "BtnIcon";

        // A count of 0 or less is not passed to SetIconCount.
        if (reterintelmsg.count > 0)
            icon.GetComponent<UIIconManager>().SetIconCount(reterintelmsg.count);


        UIDragScrollView dragScrollView = null;

        dragScrollView = icon.GetComponent<UIDragScrollView>();
        if (dragScrollView == null)
        {
            dragScrollView = icon.AddComponent<UIDragScrollView>();

        }
        // Pointing the drag component at the wrap's scroll view lets a drag that starts on an icon
        // still scroll the list.
        dragScrollView.scrollView = wrap.transform.parent.GetComponent<UIScrollView>();


        UIEventListener tListenerButton = UIEventListener.Get(icon.gameObject);
        tListenerButton.onClick = DealClickUIButton;
        
    }



    /// <summary>
    /// 安卓后退键处理
    /// </summary>
    private void DealClickUIButtonAndr()
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007, 0);
        Game.GetUIManager().CloseWnd(PlayerRecyclingTIPWnd.NAME, false);
    }
	

	/// <summary>
	/// 按钮点击事件
	/// </summary>
	/// <param name="clickBtn"></param>
	private void DealClickUIButton(GameObject clickBtn)
	{
		if (clickBtn.name.Equals ("CloseBtn"))
		{
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(700007, 0);
            Game.GetUIManager().CloseWnd(PlayerRecyclingTIPWnd.NAME, false);
		}
        else if (clickBtn.name.Equals("BtnIcon"))
        {
            // The tid is read from the tapped icon's UIIconManager, not from mListData; click
            // names other than these two are ignored.
            Int32 tid = clickBtn.GetComponent<UIIconManager>().tid;
            Game.GetAudioManager().PlayUIAudio(1001, 0);
            VIPProxy VIPproxy = (VIPProxy)(CALNEREN.Patterns.Facade.Instance.RetrieveProxy(VIPProxy.NAME));


            VIPproxy.OpenTipById(tid);      
       
        }

    }

}
