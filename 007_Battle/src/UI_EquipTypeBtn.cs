/*
 * Sets up one tab button. SetTypeBtnData stores the type, picks the label sprite and shows or
 * hides the tag, and SetTypeBtn switches between the selected and normal look.
 */
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;

public class UI_EquipTypeBtn : MonoBehaviour {
	public UISprite bg;
	public UISprite text;
	public UISprite tag;
	[HideInInspector]
	public int type;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// 类型button初始化
	/// </summary>
	public void SetTypeBtn(bool bl)
	{
		if(bl)
		{
			bg.spriteName="SG_UI_BARMY_Tab1";
			text.color=new Color32(79, 57, 44, 255);
			bg.depth=3;
		}
		else
		{
			bg.spriteName="SG_UI_BARMY_Tab2";
			text.color=new Color32(255, 255, 255, 255);
			bg.depth=3;
		}
	}

	/// <summary>
	/// Types 1 to 4 each map to a label sprite, and any other value keeps the previous sprite;
	/// MakePixelPerfect then resizes the label to fit it.
	/// </summary>
	public void SetTypeBtnData(int i,bool bl)
	{
		type=i;
        tag.gameObject.SetActive(bl);
		switch(i)
		{
		case 1:
			text.spriteName="SG_UI_BEquip_QH1";
			break;
		case 2:
			text.spriteName="SG_UI_BEquip_DZ1";
			break;
		case 3:
			text.spriteName="SG_UI_BEquip_CH1";
			break;
		case 4:
			text.spriteName="SG_UI_BEquip_XQ1";
			break;
		}
		text.MakePixelPerfect ();
	}


}
