/*
 * A single equipment slot. SetEquipItemInfo turns the slot on: it enables the collider, hides the
 * lock sprite and fetches the icon for itemData.tid, passing in the current icon object. It
 * parents the icon under icon, shows the sign when itemData.add is true and stores equipId. LockSp
 * turns the slot into a locked one.
 */
using UnityEngine;
using SanGuo.DB;

public class UI_EquipItem : MonoBehaviour {

    public UISprite equipSign;
    public UISprite bg;
    public UISprite loclSp;
    public Transform icon;
    [HideInInspector]
    public int equipId;
    GameObject equipIcon;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetEquipItemInfo(EquipItemData itemData) 
    {
        GetComponent<BoxCollider>().enabled = true;

        loclSp.gameObject.SetActive(false);

        equipIcon = Game.GetResourceManager().GetIconByKey(equipIcon, itemData.tid, IconType.EquipIcon, 10, IconSize.Thick);
        // The icon's own collider is switched off so clicks reach the slot's collider.
        equipIcon.GetComponent<BoxCollider>().enabled = false;
        equipIcon.transform.parent = icon.transform;
        equipIcon.transform.localScale = Vector3.one;
        equipIcon.transform.localPosition = Vector3.zero;
        equipIcon.GetComponent<UIIconManager>().icon.gameObject.SetActive(true);

        icon.gameObject.SetActive(true);

        equipSign.gameObject.SetActive(itemData.add);
		equipId = itemData.equipId;
    }

    void SetSign(EquipItemSign type)
    {
        switch (type)
        {
            case EquipItemSign.none:
                break;
            case EquipItemSign.higherUp:
                break;
            case EquipItemSign.higherEquip:
                break;
            case EquipItemSign.lift:
                break;
        }
        

       
    }

    public void LockSp()
    {
        equipSign.gameObject.SetActive(false);
        // equipIcon is only set in SetEquipItemInfo, so LockSp needs that call first.
        equipIcon.gameObject.SetActive(false);
        loclSp.gameObject.SetActive(true);
        // With its collider off, the locked slot takes no clicks.
        GetComponent<BoxCollider>().enabled = false;
    }
}
