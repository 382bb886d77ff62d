/*
 * Shows one hero portrait in an equipment hero list. SetHeroData copies a display record into the
 * sprites and labels, exposes the hero id in uid and clears the checked mark. The star value, 1 to
 * 5, chooses the frame sprite, frame tint, job frame and background through three switch helpers.
 * ChangeBg toggles the checked mark.
 */
using UnityEngine;
using SanGuo.DB;

public class UI_EquipHeroItem : MonoBehaviour {
	//英雄头像
	public UISprite icon;
	//英雄头像边框
	public UISprite iconFrame;
//	职业大图标
	public UISprite job;
//	职业素质
	public UISprite jobFrame;
//	头像背景
	public UISprite iconBg;
//	出战中
	public UISprite ifBattle;
//	英雄等级
	public UILabel Lv;

	public UISprite checkedSp;

	[HideInInspector]
	public ulong uid;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void SetHeroData(EquipHeroData data)
	{
		
		// The atlas is replaced only when one is found for the icon key. The sprite name is set
		// either way, so on a miss the previous atlas stays.
		if(Game.GetResourceManager().GetIconAtlasByKey(data.icon)!=null){
			this.icon.atlas = Game.GetResourceManager().GetIconAtlasByKey(data.icon);
		}
		this.icon.spriteName = data.icon;
		// Star 2 gets its own frame sprite, and every other value shares the default one.
		if(data.star == 2)
		{
			iconFrame.spriteName = "SG_UI_BGeneral_EquipBar)BAI";
		}
		else
		{
			iconFrame.spriteName = "SG_UI_BGeneral_EquipBar";
		}
		
		uid = data.uid;
		this.iconFrame.color = IconFrameName(data.star);
		this.job.spriteName = data.job;
		this.jobFrame.spriteName = JobFrame(data.star);
		this.iconBg.spriteName = HeroBg(data.star);
		this.ifBattle.gameObject.SetActive(data.ifBattle);
		this.Lv.text = "Lv." + data.lv.ToString();
		this.checkedSp.gameObject.SetActive(false);
		
	}
	//头像背景
	
	string HeroBg(int star)
	{
		string str = string.Empty;
		// Star 1 and any value outside 2–5 return an empty string, so the background sprite name
		// is left empty.
		switch(star)
		{
		case 1:
			break;
		case 2:
			str = "SG_UI_BGeneral_HeadD_bai";
			break;
		case 3:
			str = "SG_UI_BGeneral_HeadD_lv";
			break;
		case 4:
			str = "SG_UI_BGeneral_HeadD_lan";
			break;
		case 5:
			str = "SG_UI_BGeneral_HeadD_zi";
			break;
		}
		return str;
	}
	//职业框
	string JobFrame(int star)
	{
		// Same mapping as HeroBg: star 1 or an unknown value gives an empty job frame name.
		string str = string.Empty;
		switch(star)
		{
		case 1:
			str = string.Empty;
			break;
		case 2:
			str = "SG_UI_Bfight_Job_w";
			break;
		case 3:
			str = "SG_UI_Bfight_Job_g";
			break;
		case 4:
			str = "SG_UI_Bfight_Job_b";
			break;
		case 5:
			str = "SG_UI_Bfight_Job_v";
			break;
		}
		return str;
	}
	
	Color32 IconFrameName(int star)
	{
		// Stars 1 and 2 both give opaque white. Values outside 1–5 return the default Color32,
		// with every channel zero including alpha, so the frame is fully transparent.
		Color32 color = new Color32();
		switch(star)
		{
		case 1:
			color = new Color32(255,255,255,255);
			break;
		case 2:
			color = new Color32(255,255,255,255);
			break;
		case 3:
			color = new Color32(114,255,0,255);
			break;
		case 4:
			color = new Color32(0,181,255,255);
			break;
		case 5:
			color = new Color32(255,0,255,255);
			break;
		}
		return color;
		
	}
	//管理头像框选中控制
	public void ChangeBg( bool bl)
	{
		// bl directly sets whether the checked mark is shown.
		checkedSp.gameObject.SetActive(bl?true:false);
	}
}
