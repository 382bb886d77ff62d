/*
 * Fills one equipment row for the god-cast screen. SetEquipItem places the equip icon under the
 * icon transform, writes the level text, and builds a coloured name from the equip table.
 */
using UnityEngine;
using SanGuo.DB;

public class UI_GodCastEquipItem : MonoBehaviour 
{
	public UILabel star;
	public Transform icon;
	public UILabel equipName;
	private GameObject go;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// 设置装备每项数据
	/// </summary>
	public void SetEquipItem(int tid,int lv)
	{
		go = Game.GetResourceManager().GetIconByKey(go,tid,IconType.EquipIcon,10,IconSize.Fine);
		go.transform.parent = icon.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;

		SanGuo.DB.Equip equip = DBStore.instance.getEquip(tid);
		// The level is passed into the localized EquipUI000053 text.
		star.text = Game.GetLanguageByKeyValue("EquipUI000053",lv);
		// A non-zero Star adds a "+Star" suffix after the coloured name, e.g. Star 3 gives "Name
		// +3".
		if (equip.Star != 0) 
		{
			equipName.text = string.Format("[b]{0} [ff6d85]+{1}[-][-]", 
			                               CommonDefine.NameColor(equip.Colour, Game.GetLanguageByKey(equip.NameID)), 
			                               equip.Star);
		} 
		else 
		{
			equipName.text = string.Format("[b]{0}[-]", CommonDefine.NameColor(equip.Colour, 
			                                                               Game.GetLanguageByKey(equip.NameID)));
		}
	}

	public void SetEquipItemData(GodCastEquipData equipData)
	{
		
	}

	// 装备icon框颜色显示

	private Color32 IconFrameName(int star)
	{
		Color32 color;
		color = new Color32 ();
		// Star values 0 to 9 map to a colour, with several values sharing one; any other value
		// falls through and returns default(Color32), which is all zeros and fully transparent.
		switch (star)
		{
		case 0:
		case 1:
			case 2:
			color = new Color32(255,255,255, 255);
			break;
		case 3:
		case 4:
			color = new Color32(255 ,255,255,255);
			break;
		case 5:
		case 6:
			color = new Color32(114, 255, 0, 255);
			break;
		case 7:
		case 8:
			color = new Color32(0,181,255,255);
			break;
		case 9:
			color = new Color32(255,0,255,255);
			break;
		}
		return color;
	}
}
