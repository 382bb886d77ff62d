/*
 * Shows one gem socket in an equipment gem panel. SetGemItem stores the slot's position, id and
 * flags, then picks one of three looks. A closed slot shows a lock. An open but empty slot shows a
 * pulsing add sprite, and only when haveBl is set. A filled slot shows the gem icon, coloured name
 * and property bonus. CheckedBg toggles the selection highlight on its own.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;

public class UI_EquipGem : MonoBehaviour {
	//宝石图标
	public UISprite icon;

	public UISprite Add;

	public UISprite iconBg;

	//选中
	public UISprite selectSp;
	//宝石名字
	public UILabel name;
	//宝石升级数值
	public UILabel value;
	//位置
	[HideInInspector]
	public int pos;

	[HideInInspector]
	public int tid;

	[HideInInspector]
	public bool bl;

	[HideInInspector]
	public bool gemLock;

	private bool haveBl;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// bl chooses between the open and the locked look. upgradeBl is only kept in the public bl
	/// field and takes no part in the display.
	/// </summary>
	public void SetGemItem (int tid, int pos, bool bl, bool upgradeBl,bool haveBl = false )
	{
		this.haveBl = haveBl;
		this.pos = pos;
		this.tid = tid;
		this.bl = upgradeBl;
		if(bl)
		{
			ShowGemItemTrue(tid);
		}
		else
		{
			ShowGemItemFalse();
		}
	}
	//显示宝石
	private void ShowGemItemTrue(int tid)
	{
		// A tid of zero marks an open socket with no gem in it.
		if(tid != 0)
		{
			Item gemItem = DBStore.instance.getItem(tid);
			Gem gem = DBStore.instance.getGem(tid);
			Add.gameObject.SetActive(false);
			if(Game.GetResourceManager().GetIconAtlasByKey(gemItem.ItemIcon)!=null){
				icon.atlas = Game.GetResourceManager().GetIconAtlasByKey(gemItem.ItemIcon);
				icon.spriteName = gemItem.ItemIcon;
				if(gem!=null){
					// Gem hue and saturation become the red and green channels, scaled from 0–360
					// and 0–100 down to 0–1. For example, H 180 and S 50 give (0.5, 0.5, 0). The
					// tint is skipped when no atlas is found for the icon.
					Color col = new Color(gem.H/360.0f,gem.S/100.0f,0);
					icon.color = col;
				}
			}
			icon.gameObject.SetActive(true);

			name.text = string.Format("[b]{0}[-]",CommonDefine.NameColor(gemItem.ItemColor,Game.GetLanguageByKey(gemItem.ItemName)));
			value.text = string.Format("[b]{0} +{1}[-]",Game.GetLanguageByKey( CommonDefine.PropertyType(gem.PropID).name),gem.PropValue);
			name.gameObject.SetActive(true);
			value.gameObject.SetActive(true);

		}
		else
		{
			name.gameObject.SetActive(false);
			value.gameObject.SetActive(false);
			Add.spriteName = "SG_UI_BGEMInlay_Add";
			if(haveBl)
			{
				Add.gameObject.SetActive(true);

			}
			else
			{
				Add.gameObject.SetActive(false);

			}


			// The empty slot's add sprite pulses through its alpha tween. The locked look turns
			// this tween off and swaps in the lock sprite.
			Add.GetComponent<TweenAlpha>().enabled = true;
			icon.gameObject.SetActive(false);
		}
	}

	private void ShowGemItemFalse()
	{
		Add.spriteName = "SG_UI_BGEMUP_lock";
		Add.GetComponent<TweenAlpha>().enabled = false;
		Add.gameObject.SetActive(true);
		icon.gameObject.SetActive(false);
		name.gameObject.SetActive(false);
		value.gameObject.SetActive(false);
	}

	//管理头像框选中控制
	public void CheckedBg( bool bl)
	{
		selectSp.gameObject.SetActive(bl);
	}
}
