/*
 * Fills a mount equipment panel from the item and mount-equipment tables and handles its two
 * buttons. SetUpgradeData picks one of two layouts. OpenUI is used when the item has a combine
 * result and compares the current equipment with the one it combines into. CloseUI is used when
 * there is no combine result and shows only the current stats. Both layouts record mountTid and
 * equipTid and set maxBl, and OpenUI also sets upgradeBl and levelBl, so a layout call must run
 * before any click. The upgrade click checks those flags in turn and sends the upgrade request
 * only when all of them pass.
 */
using UnityEngine;
using SanGuo.DB;
using SanGuo.Common;
public class UI_MountEquipUpgrade : MonoBehaviour {
    public Transform iconPar;
    public UILabel sum;
    public UILabel lv;
    public UILabel upgradeLv;
    public UILabel propertyName;
    public UILabel propertyValue;
    public UILabel propertyAddValue;

    public UILabel mountEquipName;
    public UILabel mountEquipValue;
    public UILabel mountEquipAddValue;

    public GameObject upgradeBtn;
    public GameObject compoundBtn;

    public UILabel name;
    public UILabel tip;
    public GameObject close;

    /// <summary>
    /// Icon instance kept between calls: it is passed back into GetIconByKey and re-parented under
    /// iconPar each time a layout is filled.
    /// </summary>
    GameObject icon;

    public GameObject openUI;
    public GameObject closeUI;
    public UILabel closePropertyName1;
    public UILabel closePropertyValue1;
    public UILabel closePropertyName2;
    public UILabel closePropertyValue2;
    public UILabel closeLv;
    
    /// <summary>
    /// Ids recorded by the last OpenUI or CloseUI call; the button handlers read equipTid from
    /// here.
    /// </summary>
    int equipTid;
    int mountTid;
    /// <summary>
    /// upgradeBl means enough copies are owned to combine, levelBl means the mount's MaxLevel is
    /// not below the combined equipment's level, and maxBl is true while the CloseUI layout is
    /// showing, which blocks the upgrade.
    /// </summary>
    bool upgradeBl;
    bool levelBl;
    bool compoundBl;
    bool maxBl;
    void Start() {
        UIEventListener.Get(close).onClick = ClickClose;
        UIEventListener.Get(upgradeBtn).onClick = MSGMountEquipUpgrade;
        UIEventListener.Get(compoundBtn).onClick = MSGMountEquipCompound;
    }

    void Update() {

    }
    

    /// <summary>
    /// Layout for equipment with no combine result: it fills the closed panel with the level and
    /// one or two properties, hides the comparison panel, and sets maxBl so an upgrade click shows
    /// the third message.
    /// </summary>
    void CloseUI(int mountTid,int equipTid)
    {
        maxBl = true;
        this.equipTid = equipTid;
        this.mountTid = mountTid;
        tip.text = Game.GetLanguageByKeyValue("MountsUI00000012",SanGuo.DB.DBStore.instance.getMounts(mountTid).MaxLevel);
        icon = Game.GetResourceManager().GetIconByKey( icon, equipTid, IconType.MountEquipIcon, 15, IconSize.Thick);
        icon.transform.parent = this.iconPar;
        icon.GetComponent<BoxCollider>().enabled = false;
        icon.transform.localPosition = Vector3.zero;
        icon.transform.localScale = Vector3.one; 
        PlayerBagProxy bag = (CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy);
        foreach (var item in bag.packItems)
        {
            if (item.Value.clientInfo.ItemID == equipTid)
            {
                // The count shown is one more than the bag stack. If several bag entries share the
                // id, the last one iterated wins; if none match, the label keeps its previous
                // text.
                sum.text = string.Format("[b]{0}[-]",item.Value.serverInfo.count + 1);
            }
        }
        Item item1 = SanGuo.DB.DBStore.instance.getItem(equipTid);       
        MountsEquip mountEquip = SanGuo.DB.DBStore.instance.getMountsEquip(equipTid);
        
        name.text = CommonDefine.NameColor(item1.ItemColor,Game.GetLanguageByKey(item1.ItemName));
        closePropertyName1.text = string.Format("[b]{0}[-]", Game.GetLanguageByKey(CommonDefine.PropertyType(mountEquip.Prop[0].id).name));
        closePropertyValue1.text = string.Format("[b]{0}[-]", mountEquip.Prop[0].count);
        // The second property row appears only when the equipment has more than one property;
        // Prop[0] is read unconditionally, so Prop must hold at least one entry.
        if(mountEquip.Prop.Count !=1)
        {
            closePropertyName2.text = string.Format("[b]{0}[-]", Game.GetLanguageByKey(CommonDefine.PropertyType(mountEquip.Prop[1].id).name));
            closePropertyValue2.text = string.Format("[b]{0}[-]", mountEquip.Prop[1].count);
            closePropertyName2.gameObject.SetActive(true);
            closePropertyValue2.gameObject.SetActive(true);
        }
        else
        {
            closePropertyName2.gameObject.SetActive(false);
            closePropertyValue2.gameObject.SetActive(false);
        }

        closeLv.text = string.Format("[b]Lv.{0}[-]",mountEquip.Level);


        openUI.gameObject.SetActive(false);
        closeUI.gameObject.SetActive(true);
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Comparison layout: the current level and properties go on the left, and those of the
    /// equipment named by CombineResult go in the Add labels.
    /// </summary>
    void OpenUI(int mountTid, int equipTid)
    {
        maxBl = false;
        this.equipTid = equipTid;
        this.mountTid = mountTid;
        // sumValue starts at zero, so a missing bag entry still yields 1 after the increment
        // below.
        int sumValue = 0;
        int tempValue = 0;
        tip.text = Game.GetLanguageByKeyValue("MountsUI00000012", SanGuo.DB.DBStore.instance.getMounts(mountTid).MaxLevel);
        icon = Game.GetResourceManager().GetIconByKey(icon, equipTid, IconType.MountEquipIcon, 15, IconSize.Thick);
        icon.transform.parent = this.iconPar;
        icon.GetComponent<BoxCollider>().enabled = false;
        icon.transform.localPosition = Vector3.zero;
        icon.transform.localScale = Vector3.one; 
        PlayerBagProxy bag = (CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy);
        foreach (var item in bag.packItems)
        {
            if (item.Value.clientInfo.ItemID == equipTid)
            {
                sumValue = (int)item.Value.serverInfo.count;
            }
        }
        Item item1 = SanGuo.DB.DBStore.instance.getItem(equipTid);
        MountsEquip mountEquip = SanGuo.DB.DBStore.instance.getMountsEquip(equipTid);
        MountsEquip upgradeMountEquip = SanGuo.DB.DBStore.instance.getMountsEquip(item1.CombineResult);
        sumValue += 1;
        tempValue = item1.CombineCount;
        // Example: a bag count of 2 gives sumValue 3. With CombineCount 3 the label reads 3/3 in
        // the first colour and upgradeBl is true; with CombineCount 4 it reads 3/4 in the second
        // colour and the click is refused.
        if(tempValue <= sumValue)
        {
            sum.text = string.Format("[fed100]{0}/{1}[-]", sumValue,tempValue);
            upgradeBl = true;
        }
        else
        {
            sum.text = string.Format("[ff0300]{0}/{1}[-]",sumValue,tempValue);
            upgradeBl = false;
        }

        // Example: MaxLevel 30 with a combined level of 40 clears levelBl; equal levels keep it
        // true.
        if (SanGuo.DB.DBStore.instance.getMounts(mountTid).MaxLevel < upgradeMountEquip.Level)
        {
            levelBl = false;
        }
        else
        {
            levelBl = true;
        }
        
        name.text = Game.GetLanguageByKey(item1.ItemName);
        propertyName.text = Game.GetLanguageByKey(CommonDefine.PropertyType(mountEquip.Prop[0].id).name);

        lv.text = "Lv."+mountEquip.Level;
        upgradeLv.text = "Lv."+upgradeMountEquip.Level;
        propertyAddValue.text = upgradeMountEquip.Prop[0].count.ToString();
        propertyValue.text = mountEquip.Prop[0].count.ToString();

        // The second row follows the combined equipment. If it gains a property the current one
        // lacks, the current value shows as 0; if the combined one has a single property, the row
        // is hidden.
        if(upgradeMountEquip.Prop.Count !=1)
        {
            if(mountEquip.Prop.Count !=1)
            {
                mountEquipName.text =Game.GetLanguageByKey( CommonDefine.PropertyType(mountEquip.Prop[1].id).name);
                mountEquipValue.text = mountEquip.Prop[1].count.ToString();
                mountEquipAddValue.text = upgradeMountEquip.Prop[1].count.ToString();
            }
            else
            {
                mountEquipName.text = Game.GetLanguageByKey(CommonDefine.PropertyType(upgradeMountEquip.Prop[1].id).name);
                mountEquipValue.text = "0";
                mountEquipAddValue.text = upgradeMountEquip.Prop[1].count.ToString();
            }
            mountEquipName.gameObject.SetActive(true);
            mountEquipValue.gameObject.SetActive(true);
            mountEquipAddValue.gameObject.SetActive(true);
        }
        else
        {
            mountEquipName.gameObject.SetActive(false);
            mountEquipValue.gameObject.SetActive(false);
            mountEquipAddValue.gameObject.SetActive(false);
        }
        
        openUI.gameObject.SetActive(true);
        closeUI.gameObject.SetActive(false);
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Entry point; when the item id is not in the table nothing changes, including the panel's
    /// visibility.
    /// </summary>
    public void SetUpgradeData(int mountTid, int equipTid)
    {
        Item item1 = SanGuo.DB.DBStore.instance.getItem(equipTid);
        if(item1 != null)
        {
            if(item1.CombineResult !=0)
            {
                OpenUI(mountTid,equipTid);
            }
            else
            {
                CloseUI(mountTid,equipTid);
            }
        }
    }
    void ClickClose(GameObject go)
    {
        this.gameObject.SetActive(false);
    }
    //合成
    void MSGMountEquipUpgrade(GameObject go)
    {
        // The checks run in a fixed order: the count message takes priority over the level
        // message, which takes priority over the max message. Only when all three pass is the
        // request sent with equipTid.
        if(!upgradeBl)
        {
            (CALNEREN.Patterns.Facade.Instance as CALNEREN.Interfaces.INotifier).SendNotification(1114117, Game.GetLanguageByKeyValue("MountsCode00000002",Game.GetLanguageByKey(DBStore.instance.getItem(equipTid).ItemName)));
            return;
        }
        if (!levelBl)
        {
            (CALNEREN.Patterns.Facade.Instance as CALNEREN.Interfaces.INotifier).SendNotification(1114117, Game.GetLanguageByKey("MountsCode00000001"));
            return;
        }
        if(maxBl)
        {

            (CALNEREN.Patterns.Facade.Instance as CALNEREN.Interfaces.INotifier).SendNotification(1114117, Game.GetLanguageByKey("EquipUI000041"));
            return;
        }
        MountProxy.SendReqUpMountEquip(equipTid);
    }

    void MSGMountEquipCompound(GameObject go)
    {
        // Opens the compound window, passing the recorded equipment id as its argument.
        Game.GetUIManager().OpenWnd(GemCompoundWnd.NAME, true, true, equipTid);
    }
}
