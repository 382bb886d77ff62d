/*
 * Fills a reward info panel for an item id. It destroys any previous icon, looks up the item, and
 * clones an icon under this object: a hero debris icon for item type 4, otherwise an item icon. It
 * then sets the name and description labels from the item's language keys.
 */
using UnityEngine;
using SanGuo.DB;

public class SceneRewardInfoWndCpmponent : MonoBehaviour {

    public UILabel itemName;
    public UILabel itemDesc;
    public GameObject iconObj;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ShowSceneRewardInfo(int i)
    {
        Item item = DBStore.instance.getItem(i);
        if ( iconObj != null)
        {
            GameObject.Destroy(iconObj);
            iconObj = null;
        }
        
        if ( item != null)
        {

            GameObject objIcon = null;
            if ( item.ItemType != 4 )
            {
                objIcon = IconManager.GetInstance().GetIconByKey(null, i, IconType.ItemIcon, 20, IconSize.Thick);    
            }
            else
            {
                objIcon = IconManager.GetInstance().GetIconByKey(null, i, IconType.HeroDebrisIcon, 20, IconSize.Thick);    
            }

            iconObj = NGUITools.AddChild(gameObject, objIcon);
        
            GameObject.Destroy(objIcon);
        }

        // An unknown item id leaves the icon cleared and the labels showing their previous text.
        if ( item != null)
        {
            itemName.text = Game.GetLanguageByKey(item.ItemName);
            itemDesc.text = Game.GetLanguageByKey(item.ItemDes);
        }
    }
}
