/*
 * Shows one mount equipment's details: icon, owned count, property rows, level requirement,
 * description, and one action button chosen from its state. SetMountEquip stores the data and
 * fills everything in, and SeverEquipCompound reruns it with the stored data after a craft. The
 * compose button opens the linked UI_EquipCompose for this item with a need of 1, the equip button
 * sends a mount request, and the pathway button shows where to obtain the item. The button
 * handlers and SeverEquipCompound need SetMountEquip to have run first.
 */
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;

public class UI_EquipProperty : MonoBehaviour {
	public Transform  iconPar;
	public UILabel name;
	public UILabel num;
	public UILabel[] propertyNameS;
	public UILabel[] propertyValueS;
	public UILabel depict;
	public UILabel lvPrompt;
	public GameObject equipBtn;
	public GameObject composeBtn;
	public GameObject pathwayBtn;
	public GameObject confirmBtn;
	public UI_EquipCompose equipCompose;

	GameObject go;
	MountBaseInfo.MountEquipData mdata;
	int tid = 0;
	// Use this for initialization
	void Start () {

		UIEventListener.Get(composeBtn).onClick = MSGCompose;
		UIEventListener.Get(equipBtn).onClick = MSGEquip;
		UIEventListener.Get(pathwayBtn).onClick = MSGPathway;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void SetMountEquip(MountBaseInfo.MountEquipData data)
	{
		mdata = data;
		PlayerBagProxy playerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		// Exactly one action button ends up shown. Confirm is shown when openBl is set; otherwise
		// equip is shown if the bag holds any, pathway for an item with no recipe, and compose in
		// every other case.
		if(data.openBl)
		{
			equipBtn.gameObject.SetActive(false);
			composeBtn.gameObject.SetActive(false);
			pathwayBtn.gameObject.SetActive(false);
			confirmBtn.SetActive(true);
		}
		else
		{
			if(playerBagProxy.GetItemCountByID(data.equip.ItemID) > 0)
			{
				equipBtn.gameObject.SetActive(true);
				composeBtn.gameObject.SetActive(false);
				pathwayBtn.gameObject.SetActive(false);
				confirmBtn.SetActive(false);
			}
			else
			{
				if(DBStore.instance.getItem(data.equip.ItemID).CombineRequire.Count == 0)
				{
					equipBtn.gameObject.SetActive(false);
					composeBtn.gameObject.SetActive(false);
					pathwayBtn.gameObject.SetActive(true);
					confirmBtn.SetActive(false);
				}
				else
				{
					equipBtn.gameObject.SetActive(false);
					composeBtn.gameObject.SetActive(true);
					pathwayBtn.gameObject.SetActive(false);
					confirmBtn.SetActive(false);
				}
			}

		}

		tid = data.equip.ItemID;
		ShowMountEquip (data.equip);
		ShowMountEquipProperty (data.equip);
		ShowMountEquipLevel (data.lvBl,data.openLv);
		ShowMountEquipDepict (data.equip.ItemID);
	}
	void ShowMountEquip(MountsEquipment equip)
	{
		if(equip!=null)
		{
			PlayerBagProxy playerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
			// Passes the icon from the previous call back into GetIconByKey, then parents the
			// result under iconPar at 0.9 scale.
			go  = Game.GetResourceManager().GetIconByKey(go, equip.ItemID, IconType.ItemIcon, 10, IconSize.Thick);
			go.transform.parent = iconPar;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one * 0.9f;
			name.text  = Game.GetLanguageByKey(DBStore.instance.getItem(equip.ItemID).ItemName);
			num.text = string.Format ("{0} {1}", Game.GetLanguageByKey("BagUIName00000013"), playerBagProxy.GetItemCountByID (equip.ItemID));
		}
	}
	void ShowMountEquipProperty(MountsEquipment equip)
	{
		if(equip != null)
		{
			// One row per property, with rows beyond equip.Prop hidden. propertyValueS must be at
			// least as long as propertyNameS.
			for(int i = 0; i < propertyNameS.Length; i++)
			{
				if(i < equip.Prop.Count)
				{
					propertyNameS[i].text = Game.GetLanguageByKey(CommonDefine.PropertyType(equip.Prop[i].id).name);
					propertyValueS[i].text = string.Format("[b]+{0}",equip.Prop[i].count);
					propertyValueS[i].gameObject.SetActive(true);
					propertyNameS[i].gameObject.SetActive(true);
				}
				else
				{
					propertyValueS[i].gameObject.SetActive(false);
					propertyNameS[i].gameObject.SetActive(false);
				}
			}
		}
	}
	void ShowMountEquipLevel(bool lvOpen,int openLv)
	{
		// While the level is not reached, the prompt shows the required openLv in red.
		if(lvOpen)
		{
			lvPrompt.gameObject.SetActive(false);
		}
		else
		{
			lvPrompt.text = string.Format("[FF2020]{0}",Game.GetLanguageByKey("Mount100008",openLv));
			lvPrompt.gameObject.SetActive(true);
		}
	}
	void ShowMountEquipDepict(int tid)
	{
		if(DBStore.instance.getItem(tid) != null)
		{
			depict.text = Game.GetLanguageByKey(DBStore.instance.getItem(tid).ItemDes);
		}
	}
	void MSGCompose(GameObject go)
	{
		equipCompose.SetComposeItem(tid,mdata,1);
		equipCompose.gameObject.SetActive(true);
		// Enables both panels' TweenPosition so that they start moving.
		equipCompose.GetComponent<TweenPosition>().enabled = true;
		GetComponent<TweenPosition>().enabled = true;
	}
	public void SeverEquipCompound()
	{
		SetMountEquip (mdata);
	}
	public void MSGEquip(GameObject go)
	{
		// Sends only when lvBl is set. The slot byte is equipType minus 1; for example, equipType
		// 1 sends 0.
		if(mdata.lvBl)
		{
			MountProxy.SendReqUpMount((byte)((int)mdata.equipType-1),mdata.equip.MountsEquipmentId);
		}
	}

	private void MSGPathway(GameObject go)
	{
		ErrorCodeWnd.ShowItemGetTips(mdata.equip.ItemID);
	}
}
