/*
 * Main body of the activity shop. Init copies the entry list and countdown from ActiveShopProxy,
 * shows diamonds and remaining time, and configures a wrap content whose rows are filled by a
 * coroutine. Each row holds up to EachPageNum cells: the template child Item plus clones named
 * Item0, Item1 and so on. Clicking a cell opens the buy window for that entry. BuySucceed then
 * plays a collection animation from the clicked icon, and its end callback updates the bought and
 * stock counts and redraws the cell. When the countdown runs out, the window closes.
 */
using UnityEngine;
using System.Collections;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;
using System.Collections.Generic;
public class ActiveShopWndComponent : MonoBehaviour
{
    public GameObject m_close;
	public UILabel m_diamLabel;
	public UILabel m_timeLabel;
    public GameObject m_activeShopBuyWnd;
	
	private List<GameObject> itemList = new List<GameObject>();
	/// <summary>
	/// Copied from the proxy in the same order, so an entry index is valid for both this list and
	/// proxy.mShopInfo.itemList.
	/// </summary>
	protected List<NGTActiveShop> mListData = new List<NGTActiveShop>();
	
	/// <summary>
	/// Entry count, set in InitPropsList; cells whose data index is at or beyond it stay hidden.
	/// </summary>
	public int num = 0;
	
	public float line;
	
	public PUIWrapContent wrap;
	
	protected int EachTypeNum;
	protected int EachTypeSpacing;
	
	private float mCountDown = 0;
    private GameObject clickItem;
    private int clickIndex = 0;
    /// <summary>
    /// Keeps Update idle until Init has loaded the countdown.
    /// </summary>
    private bool isInfoGet = false;

    public int buyCount = 1;


	
	// Update is called once per frame
	void Update () {
		// The countdown runs in seconds, and the label shows the truncated value, so 59.7 displays
		// as 59. At zero or below, the PointWheel promotion is marked closed if present, a
		// notification is sent, and the window closes.
		if (isInfoGet)
		{
			if (mCountDown > 0)
			{
				mCountDown -= Time.deltaTime;
				
				m_timeLabel.text = string.Format(Game.GetLanguageByKey("LingKai1015022"), 
				                                 PublicFunction.TransTimeSecondIntToString((int)mCountDown) + " ");
			}
			else
			{
				PromotionsProxy proxy = Facade.Instance.RetrieveProxy(PromotionsProxy.NAME) as PromotionsProxy;

                if (proxy.PromotionISOpenDic.ContainsKey(PromotionType.PointWheel))
                {
                    proxy.PromotionISOpenDic[PromotionType.PointWheel] = false;
                }

                Facade.Instance.SendNotification(2097185);

                Game.GetUIManager().CloseWnd(ActiveShopWnd.NAME, false);
			}
		}
	}

    public void Init()
	{
    
        mListData.Clear();
		ActiveShopProxy proxy = Facade.Instance.RetrieveProxy(ActiveShopProxy.NAME) as ActiveShopProxy;

		// Truncated to whole seconds before the countdown starts.
		mCountDown = (int)proxy.mShopInfo.timeOutSeconds;

        mListData.AddRange(proxy.mShopInfo.itemList);

		isInfoGet = true;
		
		RefreshDiam();

		m_timeLabel.text = string.Format(Game.GetLanguageByKey("LingKai1015022"), 
		                                 PublicFunction.TransTimeSecondIntToString((int)mCountDown) + " ");

            InitPropsList();
	}
	
	private void InitItemDataMain(GameObject item, int index)
	{
		StartCoroutine(InitItemDataMaintest(item, index));
	}
	
	
	/// <summary>
	/// Fills one wrap row. Existing children named Item0 and onward are hidden and collected.
	/// Missing ones are cloned from the template and placed (c + 1) * EachTypeSpacing to its right.
	/// The row index is then turned into a data index: with three cells per row, row 2 starts at
	/// entry 6, so the template shows entry 6 and the clones show entries 7 and 8. A clone stays
	/// hidden when its entry is past the end, so with 7 entries, row 2 shows only the template.
	/// </summary>
	private IEnumerator InitItemDataMaintest(GameObject item, int index)
	{
		List<bool> intlist = new List<bool>();
		GameObject items = item.gameObject.GetComponentByLocalPath<Transform>("Item").gameObject;
		List<GameObject> objlist = new List<GameObject>();
		
		for (int i = 0; i < EachTypeNum - 1; i++)
		{
			intlist.Add (false);
		}
		
		Transform tran = items.transform.parent;
		for (int a = 0; a < tran.childCount; a++)
		{
			GameObject obj = tran.GetChild(a).gameObject;
			
			for (int ci = 0; ci < EachTypeNum; ci ++)
			{
				if (obj.name == "Item" + ci)
				{
					obj.SetActive(false);
					intlist[ci] = true;
					objlist.Add (obj);
				}
			}
		}
		
		// Yielding a plain value waits one frame before the clones are created.
		yield return 0.0001f;
		
		for (int c = 0; c < intlist.Count; c++)
		{
			if (intlist[c] == false)
			{
				GameObject clone = GameObject.Instantiate(items) as GameObject;
				clone.transform.parent = items.transform.parent;
				clone.transform.localPosition = new Vector3(items.transform.localPosition.x + (c + 1) * EachTypeSpacing,
                     items.transform.localPosition.y, items.transform.localPosition.z);
				clone.transform.localScale = Vector3.one;
				clone.name = "Item" + c;
				
				intlist[c] = true;
				objlist.Add (clone);
			}
		}
	
        index = index * EachTypeNum;
		InitItemData(items, index);
		
		// The template is toggled off for a frame and back on. Each visible clone is likewise
		// re-enabled a frame later, just before it is filled.
		items.SetActive(false);
		
		yield return 0.0001f;
		
		items.SetActive(true);
		
		for (int d = 0; d < objlist.Count; d++)
		{
			if (((index + d + 1) >= num))
			{
				objlist[d].SetActive(false);
			}
			else
			{
				objlist[d].SetActive(false);
				yield return 1;
				objlist[d].SetActive(true);
				InitItemData(objlist[d], index + d + 1);
			}
		}
	}
	
	
	
	private void InitPropsList()
	{
		itemList.Clear();
		
		num = mListData.Count;

		EachTypeNum = wrap.EachPageNum;

		EachTypeSpacing = wrap.EachPageSpacing;

		// The row count is the ceiling of entries over cells per row. For example, 7 entries with
		// 3 per row gives (7 + 2) / 3 = 3 rows, 6 entries give 2, and 0 entries give 0.
		if (num % EachTypeNum == 0)
			wrap.maxNum = num / EachTypeNum;
		else
			wrap.maxNum = (num + (EachTypeNum - num % EachTypeNum)) / EachTypeNum;

        if (num <= EachTypeNum && num > 0)
            wrap.maxNum = 1;
		
		wrap.first = 0;
		wrap.updateItemCallback = InitItemDataMain;
		wrap.Reset(true);
		
		// Scrolling is turned off when there are two rows or fewer.
		if (wrap.maxNum <= 2)
		{
			wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
		}
		else
		{
			wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
		}
	}
	
	
	
	private void InitItemData(GameObject item, int index)
	{
		itemList.Add(item);
		
		// index must be below mListData.Count.
		NGTActiveShop data = mListData[index];

		item.GetComponent<ActiveShopItem>().Init(index, data);

		// Rebound on every fill, because cells are reused for different entries.
		UIEventListener.Get(item).onClick = onClickItem;
	}

    private void onClickItem(GameObject obj)
    {
        clickItem = obj;
        // Remembered for BuySucceed and PlayEndCallBack, which both work on the last clicked cell.
        clickIndex = obj.GetComponent<ActiveShopItem>().itemIndex;
        m_activeShopBuyWnd.SetActive(true);
        m_activeShopBuyWnd.GetComponent<ActiveShopBuyWnd>().Init(mListData[obj.GetComponent<ActiveShopItem>().itemIndex]);
    }
    /// <summary>
    /// 购买成功
    /// </summary>
    public void BuySucceed()
    {
        Game.GetAudioManager().PlayUIAudio(1003);
        m_activeShopBuyWnd.SetActive(false);

        ErrorCodeWnd.ItemCoinCollect batchCollect = new ErrorCodeWnd.ItemCoinCollect();
        batchCollect.collects = new List<ErrorCodeWnd.ItemCoinCollectInfo>();
        batchCollect.useItemPos = true;
        batchCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;

        batchCollect.playEndCallBack = PlayEndCallBack;

        ErrorCodeWnd.ItemCoinCollectInfo coinCollect = new ErrorCodeWnd.ItemCoinCollectInfo();
        coinCollect.type = 0;
        coinCollect.tid = mListData[clickIndex].itemID;
        // buyCount is the amount animated and later added to the counts.
        coinCollect.count = buyCount;
        coinCollect.localScale = new Vector3(0.87f, 0.87f, 0.87f);
        // Starts the animation from the clicked cell's icon, so a cell must have been clicked
        // before this runs.
        coinCollect.pos = clickItem.GetComponent<ActiveShopItem>().m_icon.transform.position;
        batchCollect.collects.Add(coinCollect);
        Facade.Instance.SendNotification(1114119, batchCollect);
    }

    /// <summary>
    /// Registered as the animation's end callback in BuySucceed. The bought count rises only for
    /// entries with a personal limit, while stock drops by buyCount for every entry. Both copies
    /// are written from the value read out of mListData; for example, servernum 5 with buyCount 1
    /// stores 4.
    /// </summary>
    private void PlayEndCallBack()
    {
        ActiveShopProxy proxy = Facade.Instance.RetrieveProxy(ActiveShopProxy.NAME) as ActiveShopProxy;
            if (mListData[clickIndex].perlimitnum != 0)
            {
                uint temp = mListData[clickIndex].personhadbuy;
                mListData[clickIndex].personhadbuy = (uint)(temp + buyCount);
                proxy.mShopInfo.itemList[clickIndex].personhadbuy = (uint)(temp + buyCount);
            }

            uint temp1 = mListData[clickIndex].servernum;
            mListData[clickIndex].servernum = (uint)(temp1 - buyCount);
            proxy.mShopInfo.itemList[clickIndex].servernum = (uint)(temp1 - buyCount);

            clickItem.GetComponent<ActiveShopItem>().Init(clickIndex, mListData[clickIndex]);

        RefreshDiam();
        
    }

    /// <summary>
    /// 刷新钻石
    /// </summary>
    private void RefreshDiam()
    {
        PlayerProxy playerProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        m_diamLabel.text = "[b]" + playerProxy.playerBaseInfo.diamond;  
    }
}
