/*
 * Shows one row of a selectable list: an icon plus name and property text for either a gem or a
 * piece of mount equipment. SetInlayItemData looks up the item type and sends type 5 to the gem
 * setter and type 6 to the mount equipment setter; any other type leaves the row as it was. Both
 * setters store the id in tid so a click handler can tell which item the row shows. Both hide the
 * separator sprite when bl is true.
 */
using UnityEngine;
using SanGuo.DB;

public class UI_GemInlayItem : MonoBehaviour {
    public Transform icon;
    public UILabel name;
    public UILabel lv;
    public UILabel propertyName;
    public UILabel propertyValue;
    public UILabel mountEquipName;
    public UILabel mountEquipValue;
    public UISprite interval;
    [HideInInspector]
    public int tid;
    GameObject obj;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetInlayItemData(int id,bool bl=false)
    {
        DBStore DBS = DBStore.instance;
        Item item = DBS.getItem(id);
        switch(item.ItemType)
        {
            case 5:
                SetGemInlayItemData(id, bl);
                break;
            case 6:
                SetMountEquipInlayItemData(id, bl);
                break;

        }
    }
    public void SetGemInlayItemData(int tid, bool bl = false)
    {
        this.tid = tid;
        // The previous icon is passed in and the result is stored back in obj. The icon is then
        // parented under icon at 0.8 scale with its collider off, so the icon itself takes no
        // clicks.
        obj = Game.GetResourceManager().GetIconByKey(obj, tid, IconType.GemIcon, 10, IconSize.Thick);
        obj.transform.parent = icon;
        obj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        obj.GetComponent<BoxCollider>().enabled = false;
        obj.transform.localPosition = Vector3.zero;

        DBStore DBS = DBStore.instance;
        Gem gem = DBS.getGem(tid);
        Item item = DBS.getItem(tid);
        name.text = CommonDefine.NameColor(item.ItemColor, Game.GetLanguageByKey(item.ItemName));
        propertyName.text = Game.GetLanguageByKey(CommonDefine.PropertyType(gem.PropID).name );
        propertyValue.text = string.Format("[b]+{0}[-]", gem.PropValue);
        // mountEquipName may be left unassigned on gem-only rows, so the secondary labels are
        // hidden only when they are present.
        if(mountEquipName!=null)
        {
            mountEquipName.gameObject.SetActive(false);
            mountEquipValue.gameObject.SetActive(false);
        }
        if (bl)
        {
            interval.gameObject.SetActive(false);
        }
        else
        {
            interval.gameObject.SetActive(true);
        }
    }

    public void SetMountEquipInlayItemData(int tid, bool bl = false)
    {
        this.tid = tid;
        // The row's icon is reused here too, as in SetGemInlayItemData.
        obj = Game.GetResourceManager().GetIconByKey(obj, tid, IconType.MountEquipIcon, 10, IconSize.Thick);
        obj.transform.parent = icon;
        obj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        obj.GetComponent<BoxCollider>().enabled = false;
        obj.transform.localPosition = Vector3.zero;

        DBStore DBS = DBStore.instance;
        MountsEquip me= DBS.getMountsEquip(tid);
        Item item = DBS.getItem(tid);
        name.text = Game.GetLanguageByKey(item.ItemName);
        propertyName.text = Game.GetLanguageByKey(CommonDefine.PropertyType(me.Prop[0].id).name);
        propertyValue.text = string.Format("[b]+{0}[-]", me.Prop[0].count);
        // Prop[0] fills the main labels; a second entry fills the secondary ones, whose value is
        // shown without the plus sign. Unlike the gem setter, this path needs mountEquipName
        // assigned.
        if (me.Prop.Count != 1)
        {
            mountEquipName.text = Game.GetLanguageByKey(CommonDefine.PropertyType(me.Prop[1].id).name);
            mountEquipValue.text = string.Format("[b]{0}[-]",me.Prop[1].count);
            mountEquipName.gameObject.SetActive(true);
            mountEquipValue.gameObject.SetActive(true);
        }
        else
        {
            mountEquipName.gameObject.SetActive(false);
            mountEquipValue.gameObject.SetActive(false);
        }
        if (bl)
        {
            interval.gameObject.SetActive(false);
        }
        else
        {
            interval.gameObject.SetActive(true);
        }
    }
}
