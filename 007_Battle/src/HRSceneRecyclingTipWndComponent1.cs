/*
 * Shows the recycling proxy's goods one per row in a scrolling list; each row has an icon, its
 * count and name, and a label whose text depends on whether the entry is a gem. Start registers a
 * back-key handler, runs InitData and starts a three-second countdown that Update runs down.
 * InitData takes the proxy list as it is, sets one wrap row per entry and hands the wrap
 * InitItemDataMain, which fills the row's Item child through InitItemData. Icons here take no
 * clicks; only CloseBtn and the back key close the window.
 */
using UnityEngine;
using ProtoBuf;
using System.Collections.Generic;
using static Protocol;
using System;

public class HRSceneRecyclingTipWndComponent1 : MonoBehaviour {

    /// <summary>
    /// Seconds left on a countdown that Start sets to 3 and Update lowers by frame time.
    /// </summary>
    float mlesstime;
    public PUIWrapContent wrap;
    public int numm;
    protected int EachTypeNum = 0;
    protected int EachTypeSpacing = 0;


    /// <summary>
    /// Once InitData runs this is the proxy's own list, with no merging or sorting, so entries that
    /// repeat a tid each get their own row.
    /// </summary>
    List<HeroBaseInfo.RecycleItem> mListData = new List<HeroBaseInfo.RecycleItem>();

    void Start()
    {
        Game.Instance().PushKeyPressedCallBack(() => {
            //窗口打开时安卓返回键的点击实现
            DealClickUIButtonAndr();
        });
        InitData();
        // Set after InitData, so the countdown starts once the list is built.
        mlesstime = 3;
    }

	// Update is called once per frame
	void Update () {
        if (mlesstime > 0)
        {
            // Once the value reaches zero or below, the outer check stops any further decrease.
            mlesstime -= Time.deltaTime;
            if (mlesstime <= 0)
            {
            }
        }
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
        if (items[a.tid] != null)
        {
            Acolor = items[a.tid].ItemColor;
        }
        else if (heros[a.tid] != null)
        {
            Acolor = heros[a.tid].ItemColor;
        }

        if (items[b.tid] != null)
        {
            Bcolor = items[b.tid].ItemColor;
        }
        else if (heros[b.tid] != null)
        {
            Bcolor = heros[b.tid].ItemColor;
        }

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
        mListData = proxy.mRecyclingGoodsList;
        Tips.text = proxy.mRecyclingGoodsTips;
        numm = mListData.Count;
        EachTypeNum = wrap.EachPageNum;
        EachTypeSpacing = wrap.EachPageSpacing;

        // The zero check keeps the modulo and division from throwing; with no per-row count the
        // row count falls back to the entry count.
        if (EachTypeNum != 0)
        {
            //如果是按4整除退必须的页面
            if (numm % EachTypeNum == 0)
            {
                wrap.maxNum = numm / EachTypeNum;
            }
            //如果是不能整除需要多退一页
            else
            {
                int x = EachTypeNum - (numm % EachTypeNum);

                wrap.maxNum = (numm + (x)) / EachTypeNum;
            }
        }
        else
        {
            wrap.maxNum = numm;
        }
        Debug.Log("maxNum =" + wrap.maxNum);


        if (numm <= EachTypeNum && numm > 0)
        {
            wrap.maxNum = 1;
        }


        // Each row shows one entry, so the wrap needs one row per entry.
        wrap.maxNum = numm;

        wrap.first = 0;
        wrap.updateItemCallback = InitItemDataMain;
        wrap.clickCallback = DealClickUIButton;
        wrap.Reset();

        //如果wrap的页数不超过1的时候就停止滑动
        if (wrap.maxNum <= 1)
        {
            // maxNum equals numm by now, so a list of zero or one entry cannot scroll.
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }


        //给界面的挂件上按钮
        BoxCollider[] BoxColliders = gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider item2 in BoxColliders)
        {
            UIEventListener tListenerButton = UIEventListener.Get(item2.gameObject);
            tListenerButton.onClick = DealClickUIButton;
        }
    }

    /// <summary>
    /// Each row holds one entry in its Item child, so the wrap's row index is used directly as the
    /// entry index.
    /// </summary>
    private void InitItemDataMain(GameObject item, int index)
    {
        List<bool> ls = new List<bool>();
        GameObject item2 = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;


        InitItemData(item2, index);
    }


    /// <summary>
    ///  实例化内容
    /// </summary>
    /// <param name="item"></param>
    /// <param name="index"></param>
    private void InitItemData(GameObject item, int index)
    {


        item.GetComponent<UILabel>().text = index.ToString();
        HeroBaseInfo.RecycleItem reterintelmsg = mListData[index];
        Int32 Sid = reterintelmsg.tid;
        GameObject iconspr = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Icon").gameObject;
        UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text");
        // Gem entries get one localized string and every other type gets the other.
        if (reterintelmsg.type == HeroBaseInfo.RecycleItemType.Gem)
            label.text = Game.GetLanguageByKey("Code1000021");
        else
            label.text = Game.GetLanguageByKey("Code1000022");
        bool icon1 = false;
        GameObject icon = null;
        Transform icontran = iconspr.transform;
        // An icon left under Icon by an earlier fill is found by its BtnIcon name and reused;
        // otherwise null is passed to GetIconByKey.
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

            //禁用boxcollider
        }
        // With the collider off the icon takes no taps, and DealClickUIButton in this class has no
        // icon branch.
        icon.GetComponent<BoxCollider>().enabled = false;

        icon.transform.parent = iconspr.transform;
        icon.transform.localPosition = Vector3.zero;
        icon.transform.localScale = Vector3.one;
        icon.name = "BtnIcon";

        // The count is set for every entry, zero included.
        icon.GetComponent<UIIconManager>().SetIconCount(reterintelmsg.count);
        icon.GetComponent<UIIconManager>().ActiveIconName(true);
        // The tid must be in the item table: indexing ItemDic directly throws KeyNotFoundException
        // for a missing tid, such as one found only in the hero table.
        icon.GetComponent<UIIconManager>().SetIconName(Game.GetLanguageByKey(SanGuo.DB.DBStore.instance.ItemDic()[reterintelmsg.tid].ItemName));
    }



    /// <summary>
    /// 安卓后退键处理
    /// </summary>
    private void DealClickUIButtonAndr()
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007, 0);
        Game.GetUIManager().CloseWnd(PlayerRecyclingTIPWnd1.NAME, false);
    }
	

	/// <summary>
	/// 按钮点击事件
	/// </summary>
	/// <param name="clickBtn"></param>
	private void DealClickUIButton(GameObject clickBtn)
	{
		// Only CloseBtn is handled; clicks on any other collider do nothing.
		if (clickBtn.name.Equals ("CloseBtn"))
		{
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(700007, 0);
            Game.GetUIManager().CloseWnd(PlayerRecyclingTIPWnd1.NAME, false);
		}

    }

}
