/*
 * Shows one cell of the exp exchange list. Init displays an Exchange entry's name, cost and
 * remaining stock, keeps its list index for the parent's click handler, and shows the sold-out
 * marker when the stock is zero or less. The cell's icon is reused or created under m_icon, and
 * clicking it opens an item tip.
 */
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;


public class ExpChangeItem : MonoBehaviour
{
    public UILabel m_name;
    public UILabel m_count;
    public UILabel m_cost;
    public GameObject m_icon;
    public GameObject m_hasNone;

    /// <summary>
    /// Index into the parent's mListData. ExpChangeWndComponent.onClickItem reads it to choose the
    /// entry for the buy window.
    /// </summary>
    public int itemIndex;

	public void Init(int index, Exchange data)
    {
        // The marker is hidden first because the same cell is later filled with other entries or
        // refreshed after a purchase.
        m_hasNone.SetActive(false);
        itemIndex = index;
        Item item = DBStore.instance.getItem(data.ShopItemID);
        if (item != null)
        {
            m_name.text = "[b]" + Game.GetLanguageByKey(item.ItemName);
            m_cost.text = "[b]" + data.CostValue;
            m_count.text = Game.GetLanguageByKey("Code1000019") +data.Count;
            ShowIcon(m_icon, data.ShopItemID, IconType.ItemIcon, data.Count);
        }
        // The sold-out check runs even when the item lookup failed.
        if (data.Count <= 0)
        {
            m_hasNone.SetActive(true);
        }
    }

    void ShowIcon(GameObject iconPar, int heroId, IconType iconType, int count)
    {
        GameObject icon = null;
        Transform parenttra = iconPar.transform;
        bool have = false;
        for (int i = 0; i < parenttra.childCount; i++)
        {
            GameObject obj = (parenttra.GetChild(i)).gameObject;
            if (obj.name == "IconPrefab(Clone)")
            {
                // Uses the same reuse-or-create lookup as the buy window, but with a different
                // size argument and the 0.87 scale set below.
                icon = Game.GetResourceManager().GetIconByKey(obj, heroId, iconType, 10, IconSize.Fine);
                have = true;
            }
        }
        if (!have)
        {
            icon = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 10, IconSize.Fine);
        }
        if (icon != null)
        {
            BoxCollider bc = icon.GetComponent<BoxCollider>();
            if (bc != null)
            {
                bc.enabled = true;
            }
            Transform gotran = icon.transform;
            gotran.parent = iconPar.transform;
            gotran.localPosition = Vector3.zero;
            gotran.localRotation = Quaternion.identity;
            // BuySucceed in the parent uses the same 0.87 scale for the collect animation's
            // starting icon.
            gotran.localScale = new Vector3(0.87f, 0.87f, 0.87f);
            UIEventListener.Get(icon).onClick = OnClickRewardIcon;
            icon.name = "IconPrefab(Clone)";
        }
    }

    void OnClickRewardIcon(GameObject go)
    {
		Game.GetAudioManager().PlayUIAudio(1001);
		
		// A tip opens only when the icon carries a UIIconManager with a non-zero tid and the VIP
		// proxy exists.
		if (go.GetComponent<UIIconManager>() != null)
        {
            if (go.GetComponent<UIIconManager>().tid != 0)
            {
                VIPProxy proxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
                if (proxy != null)
                {
                    proxy.OpenTipById(go.GetComponent<UIIconManager>().tid);
                }
            }
        }
    }
}
