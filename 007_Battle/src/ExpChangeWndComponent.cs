/*
 * Runs the exp exchange shop list. Init copies the current exp and the shop entries from
 * SnowManProxy, then InitPropsList sizes a PUIWrapContent in rows of EachTypeNum cells and hands
 * it InitPropsList's row callback; each row is filled by a coroutine that creates missing cells
 * and turns them on over several frames. Clicking a cell opens ExpChangeBuyWnd for that entry.
 * After a purchase, BuySucceed starts a collect animation and PlayEndCallBack deducts exp and
 * stock in both this list and the proxy. clickItem, clickIndex and buyCount carry the purchase
 * between these steps.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;

public class ExpChangeWndComponent : MonoBehaviour
{

    public GameObject m_close;
    public UILabel m_expLabel;
    public PUIWrapContent m_puiWrap;
    public GameObject m_expChangeBuyWnd;

    /// <summary>
    /// Local copy of the player's exp. The buy window reads it for the affordability check, and
    /// PlayEndCallBack lowers it.
    /// </summary>
    public int myExpCount;
    GameObject clickItem;
    int clickIndex;
    /// <summary>
    /// Written by ExpChangeBuyWnd.onClickBuy before the request is sent, and read again when the
    /// purchase completes.
    /// </summary>
    public int buyCount;

    /// <summary>
    /// Total entry count; cells whose entry index reaches it are kept hidden.
    /// </summary>
    public int num;
    public float line;
    public PUIWrapContent wrap;
    protected int EachTypeNum;
    protected int EachTypeSpacing;
    List<GameObject> itemList = new List<GameObject>();
    protected List<Exchange> mListData = new List<Exchange>();
    /// <summary>
    /// Latest fill coroutine for each row object. A row recycled by the wrap content stops its
    /// earlier fill before a new one starts, so two fills never write the same cells.
    /// </summary>
    private Dictionary<GameObject, IEnumerator> mRowRoutines = new Dictionary<GameObject, IEnumerator>();

    // Use this for initialization
    void Start()
    {
    }

    public void Init()
    {
        mListData.Clear();
        SnowManProxy proxy = Facade.Instance.RetrieveProxy(SnowManProxy.NAME) as SnowManProxy;
        myExpCount = (int)proxy.ExpShopInfo.curExp;
        ExchangeBase expbase = DBStore.instance.getExchangeBase(2);
        // Entries are copied in the proxy's order, so an index here also addresses
        // proxy.m_expShopList in PlayEndCallBack.
        mListData.AddRange(proxy.m_expShopList);
        m_expLabel.text = "[b]" + myExpCount;
        InitPropsList();
    }

    private void InitItemDataMain(GameObject item, Int32 index)
    {
        IEnumerator running;
        if (mRowRoutines.TryGetValue(item, out running) && running != null)
        {
            StopCoroutine(running);
        }
        IEnumerator routine = InitItemDataMaintest(item, index);
        mRowRoutines[item] = routine;
        StartCoroutine(routine);
    }

    /// <summary>
    /// Fills a row from a template child "Item" and siblings "Item0", "Item1" and so on. For
    /// example, with EachTypeNum 3 and row 2, the template shows entry 6 and the siblings show
    /// entries 7 and 8; if num is 8, the cell for entry 8 stays hidden.
    /// </summary>
    private IEnumerator InitItemDataMaintest(GameObject item, Int32 index)
    {
        List<bool> intlist = new List<bool>();
        GameObject items;
        items = item.gameObject.GetComponentByLocalPath<Transform>("Item").gameObject;
        List<GameObject> objlist = new List<GameObject>();
        // intlist has one slot per extra sibling (EachTypeNum − 1); the template has no slot. Slot
        // j records whether sibling "Item"+j exists yet.
        for (int s = 0; s < EachTypeNum - 1; s++)
        {
            intlist.Add(false);
        }
        Transform tran = items.transform.parent;
        for (int i = 0; i < tran.childCount; i++)
        {
            GameObject obj = tran.GetChild(i).gameObject;
            for (int j = 0; j < EachTypeNum; j++)
            {
                if (obj.name == "Item" + j)
                {
                    obj.SetActive(false);
                    intlist[j] = true;
                    objlist.Add(obj);
                }
            }
        }
        // In a Unity coroutine, yielding a plain value such as this float waits one frame.
        yield return 0.0001f;

        for (int i = 0; i < intlist.Count; i++)
        {
            if (!intlist[i])
            {
                GameObject clone;
                clone = Instantiate(items) as GameObject;
                clone.transform.parent = items.transform.parent;
                // Sibling i is placed (i + 1) × EachTypeSpacing to the right of the template.
                clone.transform.localPosition = new Vector3(items.transform.localPosition.x + ((i + 1) * EachTypeSpacing),
                    items.transform.localPosition.y, items.transform.localPosition.z);
                clone.transform.localScale = Vector3.one;
                clone.name = "Item" + i;
                intlist[i] = true;
                objlist.Add(clone);
            }
        }

        // Converts the row index into the index of the row's first entry.
        index = index * EachTypeNum;
        InitItemData(items, index);
        // The template is turned off and back on across one frame after its data is set.
        items.SetActive(false);
        yield return 0.0001f;
        items.SetActive(true);

        for (int i = 0; i < objlist.Count; i++)
        {
            // Sibling i shows entry index + i + 1.
            if (index + i + 1 >= num)
            {
                objlist[i].SetActive(false);
            }
            else
            {
                objlist[i].SetActive(false);
                // Each visible sibling is turned on one frame after the previous one, which
                // spreads the work over frames.
                yield return 1;
                objlist[i].SetActive(true);
                InitItemData(objlist[i], index + i + 1);
            }
        }
    }

    private void InitPropsList()
    {
        itemList.Clear();
        num = mListData.Count;
		
        EachTypeNum = wrap.EachPageNum;

        EachTypeSpacing = wrap.EachPageSpacing;
        // The row count is num ÷ EachTypeNum rounded up. For example, 10 entries with 4 per row
        // give (10 + 2) / 4 = 3 rows; no entries give 0 rows.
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
        // The row callback is assigned before wrap.Reset(false) is called.
        wrap.updateItemCallback = InitItemDataMain;
        wrap.Reset(false);
        // Scrolling is disabled when there are two rows or fewer.
        if (wrap.maxNum <= 2)
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    private void InitItemData(GameObject item, Int32 index)
    {
        itemList.Add(item);
        Exchange data = mListData[index];

        item.GetComponent<ExpChangeItem>().Init(index, data);
        // UIEventListener.Get returns the cell's existing listener, so this assignment replaces
        // any earlier handler.
        UIEventListener.Get(item).onClick = onClickItem;
    }
    void onClickItem(GameObject obj)
    {
        // Kept for BuySucceed and PlayEndCallBack, which act on this cell and its entry after the
        // server confirms the purchase.
        clickItem = obj;
        clickIndex = obj.GetComponent<ExpChangeItem>().itemIndex;
        m_expChangeBuyWnd.SetActive(true);
        m_expChangeBuyWnd.GetComponent<ExpChangeBuyWnd>().Init(mListData[obj.GetComponent<ExpChangeItem>().itemIndex], this);
    }

    /// <summary>
    /// Hides the buy window and requests a collect animation for the bought item, starting from the
    /// clicked cell's icon. Exp and stock are deducted only in PlayEndCallBack, when the animation
    /// ends.
    /// </summary>
    public void BuySucceed()
    {
		Game.GetAudioManager().PlayUIAudio(1003);
		
		m_expChangeBuyWnd.SetActive(false);
        ErrorCodeWnd.ItemCoinCollect itemCollect = new ErrorCodeWnd.ItemCoinCollect();
        itemCollect.collects = new List<ErrorCodeWnd.ItemCoinCollectInfo>();
        itemCollect.useItemPos = true;
        itemCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
        itemCollect.playEndCallBack = PlayEndCallBack;
        ErrorCodeWnd.ItemCoinCollectInfo itemCollectInfo = new ErrorCodeWnd.ItemCoinCollectInfo();
        itemCollectInfo.type = 0;
        itemCollectInfo.tid = (uint)mListData[clickIndex].ShopItemID;
        itemCollectInfo.count = buyCount;
        itemCollectInfo.localScale = new Vector3(0.87f, 0.87f, 0.87f);
        itemCollectInfo.pos = clickItem.GetComponent<ExpChangeItem>().m_icon.transform.position;
        itemCollect.collects.Add(itemCollectInfo);
        Facade.Instance.SendNotification(NotifyTypes.ITEM_COIN_COLLECT, itemCollect);
    }

    void PlayEndCallBack()
    {
        SnowManProxy proxy = Facade.Instance.RetrieveProxy(SnowManProxy.NAME) as SnowManProxy;
        // The cost is subtracted as CostValue × buyCount; for example, 50 × 3 removes 150. The new
        // total is written back to the proxy as a uint.
        myExpCount -= (mListData[clickIndex].CostValue * buyCount);
        proxy.ExpShopInfo.curExp = (uint)myExpCount;
        int itemCount = mListData[clickIndex].Count;
        // Stock is reduced in both the local list and the proxy list at the same index, and the
        // cell is redrawn; it shows the sold-out marker once the count reaches 0.
        mListData[clickIndex].Count = itemCount - buyCount;
        proxy.m_expShopList[clickIndex].Count = itemCount - buyCount;
        clickItem.GetComponent<ExpChangeItem>().Init(clickIndex, mListData[clickIndex]);
        m_expLabel.text = "[b]" + myExpCount;
    }
}
