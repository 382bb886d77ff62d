/*
 * Sets up one gift button from the SkillGift record whose id is the GameObject's name, or id 0 if
 * the name is not a number: below the record's open level the icon and background are half
 * transparent and the name is blank, and isClick picks the background sprite and text colour.
 */
using UnityEngine;
using SanGuo.DB;

public class SkillGiftBtnItem : MonoBehaviour {

	public UISprite m_icon;
	public UISprite m_labbackground;
	public UILabel m_name;

	public SkillGiftBtnItem()
	{
	}

	public void Init( int playerlevel , bool isClick )
	{
        int Gift = 0;
        int.TryParse(name, out Gift);
        SkillGift	sG = DBStore.instance.getSkillGift( Gift );
		
		m_icon.spriteName = sG.Icon;

		if( playerlevel < sG.GiftOpenLv )
		{
			m_icon.alpha = 0.5f;
			m_labbackground.alpha = 0.5f;
			m_name.text = string.Empty;
		}
		else
		{
			m_icon.alpha = 1f;
			m_labbackground.alpha = 1f;
			m_name.text = Game.GetLanguageByKey( sG.Name );
		}

		if( isClick )
		{
			m_name.color = new Color(1f,1f,1f);
			m_labbackground.spriteName = "SG_UI_BSkill_ButtonO";
		}
		else
		{
			m_name.color = new Color(0.95f,0.82f,0.58f);
			m_labbackground.spriteName = "SG_UI_BSkill_ButtonC";
		}
	}
}
