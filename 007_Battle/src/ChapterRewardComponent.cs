/*
 * Shows one reward icon for an item id under this object. Any previous icon is destroyed first.
 * Items of type 4 get a hero debris icon and all other items get an item icon.
 */
using UnityEngine;
using SanGuo.DB;

public class ChapterRewardComponent : MonoBehaviour {
  
    public GameObject iconObj; 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ShowChapterReward(int i )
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
        
            // Only the clone is kept; the icon returned by IconManager is destroyed after copying.
            GameObject.Destroy(objIcon);
        }
    }
}
