/*
 * Fills one reward slot of the artifact box: the icon through the box window's ShowIcon and the
 * item name in bold. For item colours above 2, it also shows two glow sprites tinted with that
 * colour's hue, and the name takes the same hue. When DBStore has no such item, only the icon is
 * set.
 */
using UnityEngine;
using SanGuo.DB;

public class MagicalBoxItem : MonoBehaviour {

    public UISprite m_light;
    public UISprite m_light2;
    public UILabel m_name;
    public GameObject m_icon;

    /// <summary>
    /// 初始化物品
    /// </summary>
    public void Init(MagicalBoxWndComponent magicalComp, int id,int count)
    {

        magicalComp.ShowIcon(m_icon, id, IconType.ItemIcon, 1, count);
        Item itemInfo= DBStore.instance.getItem(id);
        if(itemInfo!=null)
        {
            m_name.text =  "[b]" + Game.GetLanguageByKey(itemInfo.ItemName);//名称
            if (itemInfo.ItemColor > 2)
            {
                m_light.gameObject.SetActive(true);
                m_light2.gameObject.SetActive(true);
                m_light.color = (Color)IconManager.IconTypeBack(itemInfo.ItemColor).hue;
                m_light2.color = (Color)IconManager.IconTypeBack(itemInfo.ItemColor).hue;
            }
            m_name.color = (Color)IconManager.IconTypeBack(itemInfo.ItemColor).hue;
        }
    }

    
        
}
