/*
 * Fills one skill tooltip body. SetHeroSkillInfo draws a row from the Skill table and
 * SetHeroGiftProp a gift property, each setting the icon, name, level, type and description.
 * ShowBG then sizes the BG child sprite to the printed description and records the height in high
 * for callers.
 */
using UnityEngine;
using SanGuo.DB;


public class UI_HeroSkill : MonoBehaviour {

	public UILabel name;
	public UILabel lv;
	public UILabel skillType;
	public UILabel details;
	public UILabel consume;
	
	private ShowSkillData skillData;

	public UISprite skillIcon;
	public UISprite lockSp;
	/// <summary>
	/// Background height from the last ShowBG call: the description height plus 50, or 115 when the
	/// description is 50 or shorter.
	/// </summary>
	[HideInInspector]
	public int high;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// A tid of 0 leaves every widget as it was. A non-zero TouchValue is fed into the description
	/// text, and the skill's color picks the background sprite.
	/// </summary>
	public void SetHeroSkillInfo(int tid)
	{
		if(tid != 0)
		{
			SanGuo.DB.Skill skill = DBStore.instance.getSkill(tid);
			
			string _nameId = string.Format("{0} {1}",CommonDefine.SkillColor(skill.SkillColor,Game.GetLanguageByKey(skill.NameID)),Game.GetLanguageByKey(skill.DescType));
			
			UISprite bg = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject,"BG");
			if(Game.GetResourceManager().GetIconAtlasByKey(skill.Icon) != null)
			{
				skillIcon.atlas = Game.GetResourceManager().GetIconAtlasByKey(skill.Icon);
				skillIcon.spriteName = skill.Icon;
			}
			
			name.text = CommonDefine.SkillColor(skill.SkillColor,Game.GetLanguageByKey(skill.NameID));
			
			if(skill.SkillLevel != 0)
			{
				lv.text =  string.Format("[b]{0}{1}[-]",Game.GetLanguageByKey("GuildChangeUI0003"),skill.SkillLevel);
				
				
				lv.gameObject.SetActive(true);
			}
			else
			{
				lv.gameObject.SetActive(false);
			}
			
			skillType.text = Game.GetLanguageByKey(skill.DescType);
			
			
			if(skill.TouchValue != 0)
			{
				details.text = Game.GetLanguageByKeyValue(skill.DescID,skill.TouchValue);
			}
			else
			{
				details.text = Game.GetLanguageByKey(skill.DescID);
			}
			
			
			if(bg != null)
			{
				bg.spriteName = CommonDefine.SkillSpr(skill.SkillColor);
				ShowBG();
			}
		}
	}

	/// <summary>
	/// Compares gride with GiftLv. At or above it, the icon is full color with the plain
	/// description; below it, the icon turns black and the HeroUI000077 text with GiftLv is put in
	/// front. Color index 4 is used for the name and the background.
	/// </summary>
	public void SetHeroGiftProp(int id,int gride)
	{
		if(id != 0)
		{
			HeroGiftProp heroGiftProp = DBStore.instance.getHeroGiftProp(id);
			
			if(heroGiftProp != null)
			{
				if(Game.GetResourceManager().GetIconAtlasByKey(heroGiftProp.Icon) != null)
				{
					skillIcon.atlas = Game.GetResourceManager().GetIconAtlasByKey(heroGiftProp.Icon);
					skillIcon.spriteName = heroGiftProp.Icon;
				}
				
				name.text = CommonDefine.SkillColor(4,Game.GetLanguageByKey(heroGiftProp.NameID));
				if(heroGiftProp.GiftLv <= gride)
				{
					skillIcon.color=new Color(1,1,1);
					details.text = Game.GetLanguageByKey(heroGiftProp.DesID);
				}
				else
				{
					skillIcon.color=new Color(0,0,0);
					details.text =string.Format("{0}{1}" ,Game.GetLanguageByKey("HeroUI000077",heroGiftProp.GiftLv),Game.GetLanguageByKey(heroGiftProp.DesID));
				}

				if(heroGiftProp.GiftPropLv != 0)
				{
					lv.text =  string.Format("[b]{0}{1}[-]",Game.GetLanguageByKey("GuildChangeUI0003"),heroGiftProp.GiftPropLv);
					
					
					lv.gameObject.SetActive(true);
				}
				else
				{
					lv.gameObject.SetActive(false);
				}
				
				UISprite bg = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "BG");
				if(bg !=null)
				{
					bg.spriteName = CommonDefine.SkillSpr(4);
					ShowBG();
				}

			}
			// Set whenever id is non-zero, even when no gift prop row was found.
			skillType.text = Game.GetLanguageByKey("SkillType000003");
		}
	}
	
	/// <summary>
	/// A description 90 units tall gives a 408 by 140 background and high 140; one 40 units tall
	/// gives the fixed 408 by 116.
	/// </summary>
	void ShowBG()
	{
		UISprite bg = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject,"BG");
		
		if(bg != null)
		{
			if(details.printedSize.y > 50)
			{
				
				
				high = (int)details.printedSize.y+50; 
				
				bg.SetDimensions(408,(int)details.printedSize.y+50);
			}
			
			else
			{
				high = 115; 
				
				bg.SetDimensions(408,116);
			}
			
		}
	}

	public void LockSp(bool bl)
	{
		lockSp.gameObject.SetActive(bl);
	}

}
