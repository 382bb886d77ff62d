/*
 * Equipment evolution panel with an open view and a close view. SetEquipGodCastData fills the open
 * view from a GodCastData record: the current and next-tier equipment, the fight value, property
 * rows, material slots and silver cost. It also records whether the level and material
 * requirements are met. SetCloseCasetData fills the close view with only the current item's stats
 * and cost. Equipment whose Part is 5 or more shows several gem property rows instead of a single
 * property line. MSGGodCast, bound to the button in Start, either reports a failed check or sends
 * the upgrade request.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;

public class UI_EquipGodCast : MonoBehaviour {
	/// <summary>
	/// Part values from this number upward are handled as gem equipment, which lists several
	/// properties.
	/// </summary>
	private const int GEM_PART_START = 5;
	/// <summary>
	/// Notification id sent through the facade, with the message text, when a cast check fails.
	/// </summary>
	private const int ON_ERROR_CODE = 1114117;

	public UI_GodCastEquipItem item;

	public UI_GodCastEquipItem itemOver;

	public UILabel fighting;


	public UILabel addFighting;

	public UILabel property;

	public UILabel value;

	public UILabel addValue;

	public UISprite spr;

	public UILabel lv;
	//材料
	public UI_GodCastMaterialItem[] materialItem;
	//进化按钮
	public GameObject godCastBtn;
	//界面关闭  所选装备信息
	public UI_GodCastEquipItem closeEquipItem;
	//界面关闭 所选装备 战斗力
	public UILabel closeFighting;
	//界面关闭 属性名
	public UILabel closeValueName;
	//界面关闭 属性 数值
	public UILabel closeValue;
	//钱图标 +数量
	public GameObject copper;
	//宝石属性
	public GameObject[] gemPropertyS;

	public GameObject gemPropertyObj;

	public GameObject equipPropertyObj;

	//开始特效
	public UISpriteAnimation eff1 ;
	//战斗力特效
	public UISpriteAnimation eff2 ;
	//属性数值特效
	public UISpriteAnimation eff3 ;

	public GameObject openUI;

	public GameObject closeUI;

	/// <summary>
	/// Fight value stored when the last request was sent. When it is non-zero, the next open-view
	/// refresh rolls the fight label up from this base instead of setting it directly.
	/// </summary>
	[HideInInspector]
	public float originalFight;
	private  ulong heroid;
	private int part;

	/// <summary>
	/// Copied from GodCastData.btnBl. When true, the button skips the local checks and sends the
	/// request.
	/// </summary>
	private bool castBl = false;
	private float fight;

	/// <summary>
	/// Both flags are reset to true on each open-view refresh, then cleared when the level or the
	/// bag materials fall short.
	/// </summary>
	private bool lvBl = true;
	private bool itemBl = true;

	/// <summary>
	/// Count of the first Cost entry, passed to the check in MSGGodCast. It keeps its last value
	/// when the equipment has no cost.
	/// </summary>
	private int costSum;

	/// <summary>
	/// One gem property row: the property id, its value at the current tier and its value after
	/// evolution.
	/// </summary>
	public struct EquipGod
	{
		public int property;
		public int value;
		public int addvalue;
	}
	void Start () {
		UIEventListener.Get(godCastBtn).onClick = MSGGodCast;
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void SetCloseCasetData( int tid, int lv,bool refreshBl=false)
	{
		Equip curEquip = DBStore.instance.getEquip(tid);
		PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		// Effects play only for a refresh while the panel is visible.
		if(refreshBl && this.gameObject.activeSelf)
			PlayerEff();
		// Non-gem equipment shows the first property name and its first LevelValue, with the arrow
		// and added value hidden.
		if(curEquip.Part < GEM_PART_START)
		{
			gemPropertyObj.gameObject.SetActive(false);
			equipPropertyObj.gameObject.SetActive(true);

			property.text = string.Format("[b]{0}[-]",Game.GetLanguageByKey(CommonDefine.PropertyType(curEquip.PropID[0]).equipName));
			value.text = string.Format("[b]{0}[-]",curEquip.LevelValue[0]);
			addValue.gameObject.SetActive(false);
			spr.gameObject.SetActive(false);
		}
		else
		{
			gemPropertyObj.gameObject.SetActive(true);
			equipPropertyObj.gameObject.SetActive(false);
			GemEquipGodCloseCast(tid,lv);
		}
		item.SetEquipItem(tid,lv);

		// The cost is shown in green when the player's silver covers it and in red otherwise. An
		// empty Cost list hides the coin row.
		GameObject num = PublicFunction.GetComponentByLocalPath<Transform>(copper, "Num").gameObject;
		if(curEquip.Cost.Count >0)
		{
			num.GetComponent<UILabel>().text = string.Format("[b]{0}",curEquip.Cost[0].count);
			copper.SetActive(true);
			costSum = curEquip.Cost[0].count;
			if(proxy.silver < curEquip.Cost[0].count)
			{
				num.GetComponent<UILabel>().color = Color.red;
			}
			else
			{
				num.GetComponent<UILabel>().color = new Color32(59,218,60,255);
			}
		}
		else
		{
			copper.SetActive(false);
		}

		closeUI.gameObject.SetActive(true);
		openUI.gameObject.SetActive(false);
	}

	void PlayerEff()
	{
		// The effects restart only when none of the three is still playing, so quick repeated
		// refreshes do not cut them off.
		if(eff1.isPlaying==false && eff2.isPlaying == false && eff3.isPlaying == false)
		{
			eff1.PlayUIEff();
			eff2.PlayUIEff();
			eff3.PlayUIEff();
		}
	}

	public void SetEquipGodCastData(GodCastData castData, bool refreshBl=false)
	{
		if(refreshBl && this.gameObject.activeSelf)
			PlayerEff();

		lvBl = true;
		itemBl = true;

		fight = castData.fighting;
		heroid = castData.heroID;
		part = castData.part;
		EquipmentProxy proxy= Facade.Instance.RetrieveProxy(EquipmentProxy.NAME) as EquipmentProxy;
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		
		Equip curEquip = DBStore.instance.getEquip(castData.tid);
		// PlateNewID gives the equipment after evolution; itemOver shows it at the same level.
		Equip over = DBStore.instance.getEquip(curEquip.PlateNewID);

		item.SetEquipItem(castData.tid,castData.lv);
		itemOver.SetEquipItem(over.ID, castData.lv);
		HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		HeroBaseInfo info = heroProxy.getHeroBaseInfo(castData.heroID);
		GameObject num = PublicFunction.GetComponentByLocalPath<Transform>(copper, "Num").gameObject;
		if(curEquip.Cost.Count >0)
		{
			num.GetComponent<UILabel>().text = string.Format("[b]{0}",curEquip.Cost[0].count);
			copper.SetActive(true);
			costSum = curEquip.Cost[0].count;
			if(playerProxy.silver < curEquip.Cost[0].count)
			{
				num.GetComponent<UILabel>().color = Color.red;
			}
			else
			{
				num.GetComponent<UILabel>().color = new Color32(59,218,60,255);
			}
		}
		else
		{
			copper.SetActive(false);
		}

		if(originalFight !=0)
		{
			// Example: originalFight 1200 and new fighting 1350 tween from 0 to 150 over 0.5 s,
			// and MoveFightValue prints 1200 up to 1350.
			int sum = (int)(castData.fighting-originalFight);
			iTween.ValueTo(gameObject, iTween.Hash("from",0,"to",sum,"time",0.5,"onupdate","MoveFightValue"));
		}
		else
		{
			fighting.text = string.Format("[b]{0}[-]",castData.fighting);
		}
		addFighting.text = string.Format("[b]+{0}[-]",castData.addFighting);




		// Non-gem equipment compares castData.lv with PlateOpenLevel, while gem equipment compares
		// the hero's level.
		if(curEquip.Part < GEM_PART_START)
		{
			if(castData.lv < curEquip.PlateOpenLevel )
			{
				lvBl  = false;
			}
			property.text = string.Format("[b]{0}[-]",Game.GetLanguageByKey(castData.property));
			value.text = string.Format("[b]{0}[-]",castData.value);
			addValue.text = string.Format("[b]{0}[-]",castData.addValue);
			gemPropertyObj.gameObject.SetActive(false);
			equipPropertyObj.gameObject.SetActive(true);
			// This requirement text is also sent as the error message by MSGGodCast when lvBl is
			// false.
			lv.text = Game.GetLanguageByKeyValue("EquipUI000024", new object[] {curEquip.PlateOpenLevel, "+"+(curEquip.Star+1).ToString()});
			addValue.gameObject.SetActive(true);
			spr.gameObject.SetActive(true);
		}
		else
		{
			if(info.heroLevel< curEquip.PlateOpenLevel )
			{
				lvBl  = false;
			}
			GemEquipGodCast(castData.tid,castData.lv);
			gemPropertyObj.gameObject.SetActive(true);
			equipPropertyObj.gameObject.SetActive(false);
			lv.text = Game.GetLanguageByKeyValue("EquipUI000075", new object[] {curEquip.PlateOpenLevel, "+"+(curEquip.Star+1).ToString()});
		}

		PlayerBagProxy bagProxy =  Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;

		// itemBl becomes false when a cost item id is not a key in packItems, or when a bag entry
		// with that ItemID holds fewer than needed. The first failure ends both loops.
		foreach(var v in bagProxy.packItems)
		{
			for(int i=0;i<curEquip.PlateCostItems.Count;i++)
			{
				if(bagProxy.packItems.ContainsKey((uint)curEquip.PlateCostItems[i].id))
				{
					if(v.Value.clientInfo.ItemID==curEquip.PlateCostItems[i].id && v.Value.serverInfo.count<curEquip.PlateCostItems[i].count)
					{
						itemBl = false;
						break;
					}
				}
				else
				{
					itemBl = false;
					break;
				}
			}
			if(!itemBl)
			{
				break;
			}
		}
		castBl = castData.btnBl;

		// Slots past the number of cost items are hidden. SetItemPos then lays out the used ones.
		for (int i=0; i<materialItem.Length; i++)
		{
			if(i < curEquip.PlateCostItems.Count)
			{
				materialItem[i].SetGCMItemData(MaterialItem(curEquip.PlateCostItems[i]));
			}
			else
			{
				materialItem[i].gameObject.SetActive(false);
			}
		}

		SetItemPos(curEquip.PlateCostItems.Count);

		closeUI.gameObject.SetActive(false);
		openUI.gameObject.SetActive(true);

	}

	/// <summary>
	/// Fixed x positions for one to three slots, 110 apart at y -110. Any other count keeps the
	/// current positions.
	/// </summary>
	private void SetItemPos(int num)
	{
		switch(num)
		{
		case 1:
			materialItem[0].transform.localPosition = new Vector3(231,-110,0);
			break;
		case 2:
			materialItem[0].transform.localPosition = new Vector3(170,-110,0);
			materialItem[1].transform.localPosition = new Vector3(280,-110,0);
			break;
		case 3:
			materialItem[0].transform.localPosition = new Vector3(122,-110,0);
			materialItem[1].transform.localPosition = new Vector3(232,-110,0);
			materialItem[2].transform.localPosition = new Vector3(342,-110,0);
			break;

		}
	}

	//宝石装备进化用
	private void GemEquipGodCast(int tid,int lv)
	{
		// Each next-tier property is paired with the same id in the current equipment. The value
		// is PropValue + LevelValue × lv, so base 20, step 3 and lv 5 give 35. A property found in
		// only one of the two is left out.
		Equip cur = DBStore.instance.getEquip(tid);
		Equip over = DBStore.instance.getEquip(cur.PlateNewID);
		List<EquipGod> list = new List<EquipGod>();
		for(int i=0;i<over.PropID.Count ;i++)
		{
			for(int j=0;j<cur.PropID.Count;j++)
			{
				if(cur.PropID[j] == over.PropID[i])
				{
					EquipGod godJson = new EquipGod();
					godJson.property = over.PropID[i];
					godJson.value = cur.PropValue[j] + cur.LevelValue[j]*lv;
					godJson.addvalue = over.PropValue[i] + over.LevelValue[i]*lv;
					list.Add(godJson);
				}
			}
		}
		// Rows past the matched count are hidden. Each shown row turns on its arrow sprite and
		// added value.
		for(int i=0;i<gemPropertyS.Length;i++)
		{
			if(i < list.Count)
			{
				GameObject value = PublicFunction.GetComponentByLocalPath<Transform>(gemPropertyS[i], "Value").gameObject;
				GameObject property = PublicFunction.GetComponentByLocalPath<Transform>(gemPropertyS[i], "Property").gameObject;
				GameObject addValue = PublicFunction.GetComponentByLocalPath<Transform>(gemPropertyS[i], "AddValue").gameObject;
				GameObject spr = PublicFunction.GetComponentByLocalPath<Transform>(gemPropertyS[i], "Sprite").gameObject;
				addValue.SetActive(true);
				spr.SetActive(true);

				property.GetComponent<UILabel>().text = Game.GetLanguageByKey(CommonDefine.PropertyType(list[i].property).name);
				value.GetComponent<UILabel>().text = string.Format("[b]{0}",list[i].value);
				addValue.GetComponent<UILabel>().text = string.Format("[b]{0}",list[i].addvalue);
				gemPropertyS[i].gameObject.SetActive(true);
			}
			else
			{
				gemPropertyS[i].gameObject.SetActive(false);
			}
		}
		
	}
	//宝石装备关闭界面
	private void GemEquipGodCloseCast(int tid,int lv)
	{
		Equip cur = DBStore.instance.getEquip(tid);
		// Lists the current equipment's properties at PropValue + LevelValue × lv, with the arrow
		// and added value hidden.
		for(int i=0;i<gemPropertyS.Length;i++)
		{
			
			if(i<cur.PropID.Count)
			{
				GameObject value = PublicFunction.GetComponentByLocalPath<Transform>(gemPropertyS[i], "Value").gameObject;
				GameObject property = PublicFunction.GetComponentByLocalPath<Transform>(gemPropertyS[i], "Property").gameObject;
				GameObject addValue = PublicFunction.GetComponentByLocalPath<Transform>(gemPropertyS[i], "AddValue").gameObject;
				GameObject spr = PublicFunction.GetComponentByLocalPath<Transform>(gemPropertyS[i], "Sprite").gameObject;
				addValue.SetActive(false);
				spr.SetActive(false);
				
				property.GetComponent<UILabel>().text = Game.GetLanguageByKey(CommonDefine.PropertyType(cur.PropID[i]).name);
				value.GetComponent<UILabel>().text = string.Format("[b]{0}",(cur.PropValue[i]+ cur.LevelValue[i]*lv));
				gemPropertyS[i].gameObject.SetActive(true);
			}
			else
			{
				gemPropertyS[i].gameObject.SetActive(false);
			}
		}
	}
	//滚动战斗力
	void MoveFightValue(float a)
	{
		// iTween calls this on each update with the tweened value, which is truncated and added to
		// originalFight.
		int i = (int)a;
		fighting.text = (originalFight+i).ToString();
	}
	//装备显示数据
	GodCastEquipData EquipShow(Equip equip,int level)
	{
		GodCastEquipData data = new GodCastEquipData();
		data.icon = equip.Icon;
		data.star = equip.Star;
		data.lv = level;
		data.name = equip.NameID;
		return  data;
	}
	//材料数据
	GodCastMaterialData MaterialItem(IDCount info)
	{
		GodCastMaterialData data = new GodCastMaterialData();
		Item item = DBStore.instance.getItem(info.id);
		PlayerBagProxy bagProxy =  Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;

		foreach(var v in bagProxy.packItems)
		{
			if(v.Value.clientInfo.ItemID==info.id)
			{
				data.maxValue = (int)v.Value.serverInfo.count;
			}
		}

		data.value = info.count;
		data.icon = item.ItemIcon;
		data.star = item.ItemColor;
		data.tid = info.id;
		return  data;
	}
	//进化请求
	public void MSGGodCast(GameObject go)
	{
		// With castBl false, the click only reports. The level message, then the materials
		// message, are sent only after PlayerInfoCheck passes for costSum, and the first failure
		// wins.
		if(castBl == false)
		{
			Game.GetAudioManager().PlayUIAudio(1002);
			if(ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD,costSum,false))
			{
				if(lvBl == false)
				{
					Facade.Instance.SendNotification(ON_ERROR_CODE,lv.text);
					return;
				}
				if(itemBl == false)
				{
					Facade.Instance.SendNotification(ON_ERROR_CODE,Game.GetLanguageByKey("EquipUI000025"));
					return;
				}
			}
		}
		else
		{
			// Saving the current fight before the request gives the next refresh its animation
			// base.
			originalFight = fight;
			Game.GetAudioManager().PlayUIAudio(1007);
			EquipmentProxy.SendEquipUpGrade(heroid,part);
		}
	}
}
