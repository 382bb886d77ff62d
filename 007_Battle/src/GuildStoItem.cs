/*
 * Shows one storage item as an icon tile. It keeps the item ID, count and index, and exposes ID
 * and count through read-only properties.
 */
using UnityEngine;

public class GuildStoItem : MonoBehaviour
{
    public GameObject m_icon;

    private uint m_itemID;
    private uint m_count;
    public int m_index;

    public uint ItemID
    {
        get { return m_itemID; }
    }

    public uint Count
    {
        get { return m_count; }
    }

    /// <summary>
    /// The scale and showCount arguments go straight into ShowIcon; their defaults give a full-size
    /// icon with a count.
    /// </summary>
    public void Init(uint id, uint count, int index, float scale = 1, bool showCount = true)
    {
        m_index = index;
        m_itemID = id;
        m_count = count;

        ShowIcon(m_icon, (int)id, IconType.ItemIcon, (int)count, scale, showCount);
    }

    //图标
    private void ShowIcon(GameObject iconPar, int heroId, IconType iconType, int count, float scale = 1, bool showCount = true)
    {
        GameObject icon = null;
        Transform tf = iconPar.transform;
        bool hasInit = false;
        // The first child named IconPrefab(Clone) is reused and every other child is destroyed, so
        // repeated Init calls do not pile up icons.
        for (int i = 0; i < tf.childCount; i++)
        {
            GameObject t = tf.GetChild(i).gameObject;
            if (t.name == "IconPrefab(Clone)")
            {
                icon = Game.GetResourceManager().GetIconByKey(t, heroId, iconType, UIMessageDef.UI_MESSAGE_GOODS_TIP, IconSize.Fine);
                hasInit = true;
            }
            else
            {
                NGUITools.Destroy(t);
            }
        }

        if (!hasInit)
        {
            icon = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, UIMessageDef.UI_MESSAGE_GOODS_TIP, IconSize.Fine);
        }

        if (icon != null)
        {
            BoxCollider coll = icon.GetComponent<BoxCollider>();
            if (coll != null)
            {
                // The icon's own collider is turned off, so the icon itself does not take clicks.
                coll.enabled = false;
            }

            Transform itemTran = icon.transform;
            itemTran.parent = iconPar.transform;
            itemTran.localPosition = Vector3.zero;
            itemTran.localRotation = Quaternion.identity;
            // The scale is applied equally on all three axes; for example, a scale of 0.8 gives an
            // icon at 80% size.
            itemTran.localScale = new Vector3(scale, scale, scale);
            icon.name = "IconPrefab(Clone)";

            if (showCount)
            {
                ((GameObject)itemTran.gameObject).GetComponent<UIIconManager>().SetIconCount(count);
            }
        }
    }
}
