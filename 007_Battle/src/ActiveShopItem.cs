/*
 * One cell in the activity shop list. Init shows the item's name, current and former price,
 * remaining server stock and icon. It then picks a single tag text from stock, VIP requirement,
 * personal limit and the hot flag, and hides the tag when none applies. The stored itemIndex lets
 * the list component map a clicked cell back to its data entry. Clicking the icon opens the item's
 * tip through the VIP proxy.
 */
using UnityEngine;
using SanGuo.Protocol;
using SanGuo.DB;
using CALNEREN.Patterns;
public class ActiveShopItem : MonoBehaviour 
{
	public UILabel m_tag;
	public UILabel m_name;
    public UILabel m_costNow;
    public UILabel m_costFormal;
	public UILabel m_leftCount;
	public GameObject m_icon;
	/// <summary>
	/// Index into the owning list's data; set by Init and read back when the cell is clicked.
	/// </summary>
	public int itemIndex = 0;
	public void Init(int index,NGTActiveShop data)
	{
		itemIndex = index;
		Item e = DBStore.instance.getItem((int)data.itemID);
        if (e != null)
        {
            m_name.text = "[b]" + Game.GetLanguageByKey(e.ItemName);
            m_name.color = IconManager.IconTypeBack(e.ItemColor).hue;
            m_costNow.text = "[b]" + data.pricenow;
            m_costFormal.text = "[b]" + data.priceformal;
            m_leftCount.text = Game.GetLanguageByKey("ActivityShop00010") + " " + data.servernum;
            // With serverstore 0, the remaining-stock label is blanked.
            if (data.serverstore == 0)
            {
                m_leftCount.text = string.Empty;
            }
            ShowIcon(m_icon, (int)data.itemID, IconType.ItemIcon);
        }

        // Re-shown and cleared on every Init, because cells are reused and an earlier call may
        // have hidden the tag.
        m_tag.gameObject.SetActive(true);
        m_tag.text = string.Empty;
        // The first matching rule wins: stock exhausted, VIP below viplimit, then a personal
        // limit, then hot equal to 1. A personal limit shows the remaining count, or the
        // ActivityShop00011 text once personhadbuy equals perlimitnum.
        if (data.serverstore != 0 && data.servernum <= 0)
        {
            m_tag.text = Game.GetLanguageByKey("ActivityShop00004");
        }
        else
        {
            PlayerProxy playerProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            if (playerProxy.vipLevel < data.viplimit)
            {
                m_tag.text = string.Format(Game.GetLanguageByKey("ActivityShop00002"), data.viplimit);
            }
            else if (data.perlimitnum != 0)
            {
                m_tag.text = string.Format(Game.GetLanguageByKey("ActivityShop00009"), data.perlimitnum - data.personhadbuy);
                if (data.personhadbuy == data.perlimitnum)
                {
                    m_tag.text = Game.GetLanguageByKey("ActivityShop00011");
                }
            }
            else if ( data.hot == 1)
            {
                m_tag.text = Game.GetLanguageByKey("ActivityShop00003");
            }
			else
			{
				m_tag.gameObject.SetActive(false);
			}
        }
        
	}

    /// <summary>
    /// Same reuse-or-create icon logic as the buy window. This version scales the icon to 0.87 and
    /// attaches a click handler to it.
    /// </summary>
    private void ShowIcon(GameObject iconPar, int heroId, IconType iconType)
    {
        GameObject go = null;
        Transform transPar = iconPar.transform;

        bool existPrefab = false;
        for (int i = 0; i < transPar.childCount; i++)
        {
            GameObject obj = transPar.GetChild(i).gameObject;
            if (obj.name == "IconPrefab(Clone)")
            {
                go = Game.GetResourceManager().GetIconByKey(obj, heroId, iconType, 10, IconSize.Fine);
                existPrefab = true;
            }
        }

        if (!existPrefab)
        {
            go = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 10, IconSize.Fine);

        }

        if (go != null)
        {
            BoxCollider boxCollider = go.GetComponent<BoxCollider>();
            if (boxCollider != null)
            {
                boxCollider.enabled = true;
            }
            Transform iconPrefab = go.transform;
            iconPrefab.parent = iconPar.transform;
            iconPrefab.localPosition = Vector3.zero;
            iconPrefab.localRotation = Quaternion.identity;
            iconPrefab.localScale = new Vector3(0.87f, 0.87f, 0.87f);
            // Icon clicks go to OnClickRewardIcon, separate from the cell click that the list
            // component assigns.
            UIEventListener.Get(go).onClick = OnClickRewardIcon;
            go.name = "IconPrefab(Clone)";
        }
    }

    private void OnClickRewardIcon(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // With no UIIconManager, or a tid of 0, only the click sound plays and no tip opens.
        if (go.GetComponent<UIIconManager>() == null)
            return;
        if (go.GetComponent<UIIconManager>().tid == 0)
            return;

        int tid = go.GetComponent<UIIconManager>().tid;
        VIPProxy tVIPProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
        if (tVIPProxy != null)
        {
            tVIPProxy.OpenTipById(tid); 
        }
    }
}
