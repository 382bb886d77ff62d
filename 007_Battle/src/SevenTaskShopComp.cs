/*
 * Shows one day's purchase offer in the seven-day window: the shown and actual price with the coin
 * icon, a grid of reward icons, and a buy button that is disabled once the offer is bought.
 * SevenTaskWndComponent calls Init with the day and the purchase state, and the buy click sends a
 * request through TaskProxy. After a purchase, showGetReward posts a collect animation. When that
 * animation ends, its callback asks the window to refresh, and the window calls Init again with
 * the new state.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;

public class SevenTaskShopComp : MonoBehaviour
{
    public UIGrid m_grid;
    public UILabel m_showPrice;
    public UILabel m_price;
    public UISprite m_priceSpr1;
    public UISprite m_priceSpr2;
    public GameObject m_item;
    public GameObject m_get;

    /// <summary>
    /// The day passed to Init; showGetReward and the buy request reuse it.
    /// </summary>
    private uint mday;
    private SevenTaskWndComponent taskComp;

    public void Init(int day,bool isGet, SevenTaskWndComponent taskcomp)
    {
        taskComp = taskcomp;
        mday = (uint)day;

        SevenDayShop shopData = DBStore.instance.getSevenDayShop(day);
        if (shopData != null)
        {
            // Index 1 of ShowPrice and Price holds the amount, and Price[0] holds the coin ID
            // whose icon is shown.
            int showPrice = shopData.ShowPrice[1];
            int price = shopData.Price[1];
            m_showPrice.text = "[b]" + showPrice;
            m_price.text = "[b]" + price;

            int type = shopData.Price[0];
            Coin coinData = DBStore.instance.getCoin(type);
            if(coinData != null)
            {
                m_priceSpr1.spriteName = coinData.CoinIcon;
                m_priceSpr2.spriteName = coinData.CoinIcon;
            }
        }

        BetterList<Transform> items = m_grid.GetChildList();
        foreach (Transform t in items)
        {
            // DestroyImmediate removes the old icons at once, so Reposition below lays out only
            // the new children; Destroy would wait until the end of the frame.
            DestroyImmediate(t.gameObject);
        }

        for (int i = 0; i < shopData.Item.Count; i++)
        {
            GameObject item = Instantiate(m_item) as GameObject;
            
            item.transform.parent = m_grid.transform;
            item.transform.position = Vector3.zero;

            // Children are named by index and created in item order. showGetReward relies on this
            // when it reads the grid child at the same index as an animation start position.
            item.name = i.ToString();
            ShowIcon(item, shopData.Item[i].id, IconType.ItemIcon,isGet,shopData.Item[i].count);
        }

        m_grid.Reposition();

        // Once bought, the label changes and the button's collider and sprite are turned off so it
        // cannot be clicked. Otherwise the click handler is attached again on every Init.
        if (isGet)
        {
            m_get.GetComponentInChildren<UILabel>().text =
                Game.GetLanguageByKey("Global00048");
            m_get.GetComponent<BoxCollider>().enabled = false;
            m_get.GetComponent<UISprite>().enabled = false;
        }
        else
        {
            m_get.GetComponentInChildren<UILabel>().text =
                Game.GetLanguageByKey("VipUI00000011");
            m_get.GetComponent<BoxCollider>().enabled = true;
            m_get.GetComponent<UISprite>().enabled = true;
            UIEventListener.Get(m_get).onClick =  onClickGet;
        }

    }

    /// <summary>
    /// Reuses a child already named "IconPrefab(Clone)" by handing it to the resource manager, and
    /// destroys every other child. With no such child, a new icon is requested. The icon is then
    /// given that name so the next call finds it, and its cover shows only when the reward is
    /// already bought.
    /// </summary>
    void ShowIcon(GameObject iconPar, int heroId, IconType iconType,bool isGet,int count)
    {
        GameObject icon = null;
        Transform iconTran = iconPar.transform;
        bool hasCreated = false;
        for (int idx = 0; idx < iconTran.childCount; idx++)
        {
            GameObject objIcon = iconTran.GetChild(idx).gameObject;
            if (objIcon.name == "IconPrefab(Clone)")
            {
                icon = Game.GetResourceManager().GetIconByKey(objIcon, heroId, iconType, 10, IconSize.Fine);
                hasCreated = true;
            }
            else
            {
                NGUITools.Destroy(objIcon);
            }
        }

        if (!hasCreated)
        {
            icon = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 10, IconSize.Fine);
        }
        if (icon != null)
        {
            BoxCollider addition =icon.GetComponent<BoxCollider>();
            if(addition != null)
            {
                addition.enabled = true;
            }

            UIEventListener.Get(icon).onClick = OnClickRewardIcon;
            Transform itemTran = icon.transform;
            itemTran.parent = iconPar.transform;
            itemTran.localPosition = Vector3.zero;
            itemTran.localRotation = Quaternion.identity;
            itemTran.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            icon.name = "IconPrefab(Clone)";

            UIIconManager icomp = icon.GetComponent<UIIconManager>();
            if (icomp != null)
            {
                icomp.SetIconCount(count);
                icomp.cover.gameObject.SetActive(isGet);
            }
        }
    }

    public void showGetReward()
    {
        ErrorCodeWnd.ItemCoinCollect collectInfo = new ErrorCodeWnd.ItemCoinCollect();
        collectInfo.collects = new List<ErrorCodeWnd.ItemCoinCollectInfo>();
        collectInfo.useItemPos = true;
        collectInfo.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
        collectInfo.playEndCallBack = new ErrorCodeWnd.ItemCoinCollect.PlayEndCallBack(PlayEndCallBackForTask);

        SevenDayShop shopData = DBStore.instance.getSevenDayShop((int)mday);
        if (shopData != null)
        {
            // Items with no Item row are skipped, but idx still advances, so each position stays
            // paired with the grid child of the same index.
            for (int idx = 0; idx < shopData.Item.Count; idx++)
            {
                Item itemData = DBStore.instance.getItem(shopData.Item[idx].id);
                if (itemData != null)
                {
                    ErrorCodeWnd.ItemCoinCollectInfo itemInfo = new ErrorCodeWnd.ItemCoinCollectInfo();
                    itemInfo.type = 0;
                    itemInfo.tid = (uint)shopData.Item[idx].id;
                    itemInfo.count = shopData.Item[idx].count;
                    itemInfo.pos = m_grid.GetChild(idx).transform.position;
                    itemInfo.localScale = new Vector3(0.8f, 0.8f, 0.8f);

                    collectInfo.collects.Add(itemInfo);
                }


            }
        }

        // When the animation for this payload ends, PlayEndCallBackForTask has the window refresh
        // the shop state.
        Facade.Instance.SendNotification(NOTIFICATION.BATTLEMAIN_UPDATE_15s_BUFF_ITEM, collectInfo);
    }

    private void PlayEndCallBackForTask()
    {
        if (taskComp != null)
        {
            taskComp.RefreshShopState();
        }
    }


    private void onClickGet(GameObject obj)
    {
        TaskProxy taskProxy = Facade.Instance.RetrieveProxy("TaskProxy") as TaskProxy;

        taskProxy.SendReqBuySevenDayShop(mday);
    }

    private void OnClickRewardIcon(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // Only icons carrying a nonzero item ID open a tip; the click sound plays either way.
        if (go.GetComponent<UIIconManager>() != null && go.GetComponent<UIIconManager>().tid != 0)
        {
            VIPProxy vipProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            if (vipProxy != null)
            {
                vipProxy.OpenTipById(go.GetComponent<UIIconManager>().tid);
            }
        }
    }

}
