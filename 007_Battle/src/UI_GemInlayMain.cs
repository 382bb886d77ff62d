/*
 * Drives the large detail panel for the item currently in a slot. SetGemInlayMain takes a tid: 0
 * shows the add placeholder and hides the labels and the icon holder. Otherwise the item type
 * picks a gem view (type 5) or a mount equipment view (type 6); a nonzero tid of any other type
 * changes nothing. Each view fills the name, main property and level, turns the labels and icon
 * holder on and the placeholder off, and ShowGemInlayMainFalse reverses these toggles.
 */
using UnityEngine;
using SanGuo.DB;

public class UI_GemInlayMain : MonoBehaviour {
    public Transform iconpar;
    /// <summary>
    /// The spawned icon; it is passed back into GetIconByKey on each show and replaced by the
    /// result.
    /// </summary>
    GameObject icon;
    //宝石或者装备
    public UILabel name;
    //宝石等级
    public UILabel lv;
    //主属性名
    public UILabel propertyName;
    //主属性值
    public UILabel propertyValue;
    //副属性名
    public UILabel mountEquipName;
    //副属性值
    public UILabel mountEquipValue;
    public GameObject add;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetGemInlayMain(int tid)
    {
        if (tid != 0)
        {
            Item item = DBStore.instance.getItem(tid);
            switch(item.ItemType)
            {
                case 5:
                    ShowGemInlayMainTrue(tid);
                    break;
                case 6:
                    ShowMountEquipInlayMainTrue(tid);
                    break;
        }
        }
        else
        {
            ShowGemInlayMainFalse();
        }
    }


    void ShowGemInlayMainTrue(int tid)
    {
        icon = Game.GetResourceManager().GetIconByKey(icon, tid, IconType.GemIcon, 15, IconSize.Thick);
        icon.transform.parent = iconpar;
        icon.transform.localPosition = Vector3.zero;
        icon.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

        DBStore DBS = DBStore.instance;
        Gem gem = DBS.getGem(tid);
        Item item = DBS.getItem(tid);
        name.text = Game.GetLanguageByKey(item.ItemName );
        propertyName.text = Game.GetLanguageByKey(CommonDefine.PropertyType(gem.PropID).name );
        // Values here are plain numbers and the level gets a Lv. prefix, while the list rows use
        // bold +value markup instead.
        propertyValue.text = gem.PropValue.ToString();
        lv.text = "Lv."+gem.Level;
        // Gems have no secondary property, so both secondary labels are hidden; the null check
        // lets the panel work without them.
        if (mountEquipName != null)
        {
            mountEquipName.gameObject.SetActive(false);
            mountEquipValue.gameObject.SetActive(false);
        }
        lv.gameObject.SetActive(true);
        name.gameObject.SetActive(true);
        propertyValue.gameObject.SetActive(true);
        propertyName.gameObject.SetActive(true);
        add.gameObject.SetActive(false);
        iconpar.gameObject.SetActive(true);
    }

    void ShowMountEquipInlayMainTrue(int tid)
    {
        icon = Game.GetResourceManager().GetIconByKey(icon, tid, IconType.MountEquipIcon, 15, IconSize.Thick);
        icon.transform.parent = iconpar;
        icon.transform.localPosition = Vector3.zero;
        icon.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

        DBStore DBS = DBStore.instance;
        MountsEquip me = DBS.getMountsEquip(tid);
        Item item = DBS.getItem(tid);
        name.text = Game.GetLanguageByKey(item.ItemName);
        propertyName.text = Game.GetLanguageByKey(CommonDefine.PropertyType(me.Prop[0].id).name);
        propertyValue.text = me.Prop[0].count.ToString();
        // A second Prop entry fills the secondary labels, otherwise they are hidden. This path
        // uses mountEquipName without a null check, so it must be assigned when mount equipment is
        // shown.
        if (me.Prop.Count != 1)
        {
            mountEquipName.text = Game.GetLanguageByKey(CommonDefine.PropertyType(me.Prop[1].id).name);
            mountEquipValue.text = me.Prop[1].count.ToString();
            mountEquipName.gameObject.SetActive(true);
            mountEquipValue.gameObject.SetActive(true);
        }
        else
        {
            mountEquipName.gameObject.SetActive(false);
            mountEquipValue.gameObject.SetActive(false);
        }
        // Here the level comes from the mount equipment record rather than from a gem.
        lv.text = "Lv." + me.Level;
        lv.gameObject.SetActive(true);
        name.gameObject.SetActive(true);
        propertyValue.gameObject.SetActive(true);
        propertyName.gameObject.SetActive(true);
        add.gameObject.SetActive(false);
        iconpar.gameObject.SetActive(true);
    }
    /// <summary>
    /// Empty-slot state: of these widgets, only the add placeholder stays visible.
    /// </summary>
    void ShowGemInlayMainFalse()
    {
        add.gameObject.SetActive(true);
        iconpar.gameObject.SetActive(false);
        if(mountEquipName!=null)
        {
            mountEquipName.gameObject.SetActive(false);
            mountEquipValue.gameObject.SetActive(false);
        }
        name.gameObject.SetActive(false);
        propertyValue.gameObject.SetActive(false);
        propertyName.gameObject.SetActive(false);
        lv.gameObject.SetActive(false);
    }
}
