/*
 * Shows an upgrade panel for one socketed gem. SetUpgradeData looks up the gem item by tid and
 * fills either the upgrade view (OpenUI) or the max-level view (CloseUI). Each of those stores the
 * hero, equip, gem and tid ids in fields, places the gem icon under iconPar, reads the gem's count
 * from the player bag and shows one of the two child panels. The button handlers then use those
 * stored fields: upgrade checks the upgradeBl and maxLv flags before sending the request, and
 * compound opens the compound window for the stored tid.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;

public class UI_GemUpgrade : MonoBehaviour
{

	public Transform iconPar;
	public UILabel sum;//宝石数量
	public UILabel lv;//等级
	public UILabel upgradeLv;//升级后的等级
	public UILabel propertyName;//属性名称
	public UILabel propertyValue;//属性值
	public UILabel propertyAddValue;//升级后增加的属性值

	public GameObject upgradeBtn;
	public GameObject compoundBtn;
	public UILabel name;
	public GameObject close;
	private GameObject icon;


	//打开
	public GameObject openUI;
	//关闭
	public GameObject closeUI;

	public UILabel closePropertyName;
	public UILabel closePropertyValue;
	public UILabel closeLv;
	private ulong heroid;
	private int equipId;
	private int gemId;
	private int tid;
	/// <summary>
	/// Set only by OpenUI, when the owned count reaches the item's CombineCount; CloseUI leaves it
	/// unchanged.
	/// </summary>
	private bool upgradeBl;//是否满足升级条件
	private bool compoundBl;//是否满足合成条件
	/// <summary>
	/// True after CloseUI and false after OpenUI, so it reflects whichever view was filled last.
	/// </summary>
	private bool maxLv;//是否满级

	void Start()
	{
		// Handlers are bound once in Start and read the ids stored by the last SetUpgradeData
		// call.
		UIEventListener.Get(close).onClick = ClickClose;
		UIEventListener.Get(upgradeBtn).onClick = MSGGemUpgrade;
		UIEventListener.Get(compoundBtn).onClick = MSGGemCompound;
	}
	// Update is called once per frame
	void Update()
	{

	}
	/// <summary>
    /// 关闭打开界面
    /// </summary>
	void CloseUI(int tid, ulong heroId, int equipId, int gemId){
		maxLv=true;
		this.heroid=heroId;
		this.equipId=equipId;
		this.gemId=gemId;
		this.tid=tid;
    icon = Game.GetResourceManager().GetIconByKey(icon, tid,IconType.GemIcon, 15, IconSize.Thick);
    icon.transform.parent = iconPar;
    icon.transform.localPosition = Vector3.zero;
    icon.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);

    PlayerBagProxy bag = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        // If several bag entries share the ItemID, the last match wins; with no match, sum keeps
        // its previous text.
        foreach (KeyValuePair<uint, PlayerBagProxy.PackItem> item in bag.packItems)
        {
            if(item.Value.clientInfo.ItemID==tid){
            	// Shows the bag count plus one, e.g. a bag count of 4 displays 5.
            	sum.text=string.Format("[b]{0}[-]",item.Value.serverInfo.count+1);
            }
        }
    //背包中拥有的宝石
        SanGuo.DB.Item itemDrop = DBStore.instance.getItem(tid);
    SanGuo.DB.Gem gemDrop= DBStore.instance.getGem(tid);
    name.text=CommonDefine.NameColor(itemDrop.ItemColor,Game.GetLanguageByKey(itemDrop.ItemName));
    closePropertyName.text=Game.GetLanguageByKey(CommonDefine.PropertyType(gemDrop.PropID).name);
    closePropertyValue.text=string.Format("[b]{0}[-]",gemDrop.PropValue);
    closeLv.text=	string.Format("[b]Lv.{0}[-]",gemDrop.Level);
    // The max-level view shows the closeUI panel and hides openUI, the reverse of OpenUI.
    openUI.gameObject.SetActive(false);
    closeUI.gameObject.SetActive(true);
     gameObject.SetActive(true);
    }
     /// <summary>
    /// 打开界面
    /// </summary>
	void OpenUI(int tid, ulong heroId, int equipId, int gemId){
		maxLv=false;
		this.heroid=heroId;
	this.equipId=equipId;
	this.gemId=gemId;
		this.tid=tid;
		int num=0;//已有的宝石材料数量
		int upgradenum=0;//升级所需的宝石数量
	icon = Game.GetResourceManager().GetIconByKey(icon, tid,IconType.GemIcon, 15, IconSize.Thick);
	icon.transform.parent = iconPar;
	// Only the upgrade view turns off the icon's BoxCollider.
	icon.GetComponent<BoxCollider>().enabled = false;
	icon.transform.localPosition = Vector3.zero;
    icon.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
    PlayerBagProxy bag = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        foreach (KeyValuePair<uint, PlayerBagProxy.PackItem> item in bag.packItems)
        {
            if(item.Value.clientInfo.ItemID==tid){
            	// With no matching bag entry, num stays 0.
            	num= (int)item.Value.serverInfo.count;
            }
        }
    //背包中拥有的宝石
    SanGuo.DB.Item curItem = DBStore.instance.getItem(tid);
    // CombineResult is the next-tier item id; SetUpgradeData calls OpenUI only when it is
    // non-zero, so these lookups have a target.
    SanGuo.DB.Item upgradeItem = DBStore.instance.getItem(curItem.CombineResult);
    SanGuo.DB.Gem curGem= DBStore.instance.getGem(tid);
    SanGuo.DB.Gem upgradeGem= DBStore.instance.getGem(curItem.CombineResult);
      	// One is added to the bag count before the comparison, e.g. a bag count of 2 gives 3, and
      	// a CombineCount of 3 passes since 3 <= 3.
      	num++;
      	upgradenum=curItem.CombineCount;
	    if( upgradenum<=num){
		// The two branches differ only in their colour tag and in the flag they set.
		sum.text=string.Format("[b][fed100]{0}/{1}[-][-]",num,upgradenum);
		upgradeBl=true;
		}else{
			sum.text=string.Format("[b][ff0300]{0}/{1}[-][-]",num,upgradenum);
			upgradeBl=false;
		}
    name.text=CommonDefine.NameColor(curItem.ItemColor,Game.GetLanguageByKey(curItem.ItemName));
    propertyName.text=Game.GetLanguageByKey(CommonDefine.PropertyType(curGem.PropID).name);
	lv.text="Lv."+curGem.Level;
	upgradeLv.text="Lv."+upgradeGem.Level;
	// Shows the next tier's full property value, not the difference from the current one.
	propertyAddValue.text=upgradeGem.PropValue.ToString();
	propertyValue.text=curGem.PropValue.ToString();
    openUI.gameObject.SetActive(true);
    closeUI.gameObject.SetActive(false);
     gameObject.SetActive(true);
	}
	public void SetUpgradeData(int tid, ulong heroId, int equipId, int gemId){
      // If the item is not in the table, neither view is filled and the panel stays as it was.
      if( DBStore.instance.getItem(tid)!=null){
      	SanGuo.DB.Item itemDrop = DBStore.instance.getItem(tid);
      	if(itemDrop.CombineResult!=0){
	// 可继续升级时打开升级界面，否则显示满级界面
	OpenUI(tid,heroId,equipId,gemId);
	}else{
		CloseUI(tid,heroId,equipId,gemId);
		}
	}
	}

	//点击关闭按钮
	void ClickClose(GameObject go)
	{
		gameObject.SetActive(false);
	}
	/// <summary>
    /// 升级按钮
    /// </summary>
	void MSGGemUpgrade(GameObject go){
		// Checked before maxLv, so the not-enough-gems message takes priority.
		if(!upgradeBl){
			Facade.Instance.SendNotification(1114117,Game.GetLanguageByKey("MountsCode00000002",Game.GetLanguageByKey(DBStore.instance.getItem(tid).ItemName)));
			return;
		}
		if(maxLv){
			Facade.Instance.SendNotification(1114117,Game.GetLanguageByKey("EquipUI000040"));
			return;
		}
		EquipmentProxy proxy = Facade.Instance.RetrieveProxy(EquipmentProxy.NAME) as EquipmentProxy;
		SanGuo.DB.Item itemDrop = DBStore.instance.getItem(tid);
		// The request carries only the stored hero, equip and gem ids; the panel is not refreshed
		// here.
		EquipmentProxy.SendEquipGemUpgrade(heroid,equipId,gemId);
	}
	/// <summary>
    /// 合成按钮
    /// </summary>
		void MSGGemCompound(GameObject go){
		EUILayer layer = EUILayer.MaxLayer;
		
		// Opens the compound window on the max layer, passing the stored tid.
		Game.GetUIManager().OpenWnd (GemCompoundWnd.NAME, true, true, tid, layer);
	}
}
