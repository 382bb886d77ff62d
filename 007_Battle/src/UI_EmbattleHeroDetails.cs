/*
 * Fills a hero detail panel from an EBHeroDate. It writes the stat labels, builds tip data for
 * each skill slot, places the hero icon with its job and level, and shows one star sprite per
 * star. The icon and job sprite-name helpers map a star count to sprite names.
 */
using UnityEngine;
using SanGuo.DB;

public class UI_EmbattleHeroDetails : MonoBehaviour
{
	/// <summary>
	/// 标题
	/// </summary>
	public	UILabel	name;
	/// <summary>
	/// 等级
	/// </summary>
	public	UILabel	grade;
	/// <summary>
	/// 战力
	/// </summary>
	public	UILabel	fighting;
	/// <summary>
	/// 智力值
	/// </summary>
	public	UILabel	IQ;
	/// <summary>
	/// 统率值
	/// </summary>
	public	UILabel	command;
	/// <summary>
	/// 武力值
	/// </summary>
	public	UILabel	power;
	/// <summary>
	/// 生命
	/// </summary>
	public	UILabel	hp;
	/// <summary>
	/// 物理攻击
	/// </summary>
	public	UILabel	atk;
	/// <summary>
	/// 法术攻击
	/// </summary>
	public	UILabel	matk;
	/// <summary>
	/// 物理防御
	/// </summary>
	public	UILabel	def;
	/// <summary>
	/// 法术防御
	/// </summary>
	public	UILabel	mdef;
	/// <summary>
	/// 英雄星级
	/// </summary>
	public	UISprite[] star;
	/// <summary>
	/// 技能技能
	/// </summary>
	public	UI_EmbattleSkill[] skill;
	/// <summary>
	/// 英雄图标
	/// </summary>
	public	Transform	icon;
	/// <summary>
	/// 关闭按键
	/// </summary>
	public	GameObject	close;

	/// <summary>
	/// Holds the hero icon instance. It is passed back into GetIconByKey on each call.
	/// </summary>
	GameObject	go;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public	void	SetEmbattleHeroData(EBHeroDate data)
	{
		name.text = data.name;

		// Shows the grade as a plus value, for example 3 becomes "+3".
		grade.text = "+" + data.grade.ToString();

		fighting.text = data.fighting.ToString();

		IQ.text = data.iq.ToString();

		command.text = data.command.ToString();

		power.text = data.power.ToString();

		hp.text = data.hp.ToString();

		atk.text = data.atk.ToString();

		matk.text = data.matk.ToString();

		def.text = data.def.ToString();

		mdef.text = data.mdef.ToString();

		// The number of skill slots drives this loop, so data.skill needs at least skill.Length
		// entries.
		for (int i = 0; i < skill.Length; i++)
		{
			skill[i].SetEmbattleInfo(SkillTips(data.skill[i]));
		}

		Hero hero = DBStore.instance.getHero(data.tid);

		// Icon level 10 and the Thick size are passed as they stand. Job and level are then set on
		// the icon's UIIconManager.
		go = Game.GetResourceManager().GetIconByKey(go, data.tid, IconType.HeroIcon, 10, IconSize.Thick);

		go.transform.parent = icon.transform;

		go.transform.localScale = Vector3.one;

		go.transform.localPosition = Vector3.zero;

		go.GetComponent<UIIconManager>().SetIconJob(hero.Job);

		go.GetComponent<UIIconManager>().SetItemIconLv(data.lv.ToString());

		SetHeroStar(data.stars);
	}

	/// <summary>
	/// 英雄星级
	/// </summary>
	void	SetHeroStar(int sum)
	{
		// With five star sprites and sum 3, indices 0 to 2 are shown and 3 to 4 are hidden.
		for (int i = 0; i < star.Length; i++)
		{
			if (i < sum)
			{
				star[i].gameObject.SetActive(true);
			}
			else
			{
				star[i].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Returns only the icon sprite name of the skill table entry.
	/// </summary>
	string	SetSkill(int id)
	{
		string iconName;

		iconName = DBStore.instance.getSkill(id).Icon;

		return	iconName;
	}

	/// <summary>
	/// 技能tip提示
	/// </summary>
	private	ShowSkillData	SkillTips(int id)
	{
		ShowSkillData skillTips;

		skillTips = new ShowSkillData();

		Skill	sk = DBStore.instance.getSkill(id);

		skillTips.icon = sk.Icon;

		skillTips.name = sk.NameID;

		skillTips.tips = sk.DescType;

		skillTips.tid = id;

		// The consume text is set only when TouchValue is nonzero. It is the localized prefix
		// followed by the value, for example prefix + "30".
		if (sk.TouchValue != 0)
		{
			skillTips.consume = Game.GetLanguageByKey("HeroUI000021") + sk.TouchValue.ToString();
		}

		skillTips.tipsValue = sk.DescID;

		return	skillTips;
	}

	#region 图标
	/// <summary>
	/// Headicon背景
	/// </summary>
	string	IconBG(int star)
	{
		string	spriteName = string.Empty;

		// Star counts 1 and 2 share one background, and any value outside 1 to 5 returns an empty
		// string.
		switch (star)
		{
		case 1:
			spriteName = "SG_UI_BGeneral_HeadD_bai";
			break;
		case 2:
			spriteName = "SG_UI_BGeneral_HeadD_bai";
			break;
		case 3:
			spriteName = "SG_UI_BGeneral_HeadD_lv";
			break;
		case 4:
			spriteName = "SG_UI_BGeneral_HeadD_lan";
			break;
		case 5:
			spriteName = "SG_UI_BGeneral_HeadD_zi";
			break;
		}

		return	spriteName;
	}

	/// <summary>
	/// 职业图片
	/// </summary>
	string	JobBG(int star)
	{
		string	spriteName = string.Empty;

		// Star count 1 and any value outside 1 to 5 give an empty sprite name.
		switch (star)
		{
		case 1:
			spriteName = string.Empty;
			break;
		case 2:
			spriteName = "SG_UI_Bfight_Job_w";
			break;
		case 3:
			spriteName = "SG_UI_Bfight_Job_g";
			break;
		case 4:
			spriteName = "SG_UI_Bfight_Job_b";
			break;
		case 5:
			spriteName = "SG_UI_Bfight_Job_v";
			break;
		}

		return	spriteName;
	}
	#endregion

	/// <summary>
	/// Takes a GameObject so it fits a click handler, and hides the whole panel.
	/// </summary>
	private	void	MSGCloseDetails(GameObject go)
	{
		this.gameObject.SetActive(false);
	}
}
