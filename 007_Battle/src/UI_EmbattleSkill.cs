/*
 * One skill slot on the detail panel. SetEmbattleInfo places the skill icon and stores its tip
 * data, and pressing the icon fills and shows the shared tip UI until release.
 */
using UnityEngine;

public class UI_EmbattleSkill : MonoBehaviour
{
	public	GameObject	btn;

	public	UI_SkillTip tipUI;

	private	ShowSkillData	skillData;
	
	GameObject	go;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	private	void ClockOnPress(GameObject go, bool isPressed)
	{
		SkillTip skill = new SkillTip();

		// A press copies the stored data into the tip and shows it, and a release hides it.
		if(isPressed)
		{
            skill.icon = skillData.icon;

            skill.name = skillData.name;

            skill.tip = skillData.tipsValue;

            skill.tid = skillData.tid;

            skill.type = Game.GetLanguageByKey(skillData.tips);

            skill.consume = skillData.consume;

			tipUI.SetTipData(skill);

			tipUI.gameObject.SetActive(true);
		}
		else
		{
			tipUI.gameObject.SetActive(false);
		}
	}

	public	void	SetEmbattleInfo(ShowSkillData data)
	{
        go = Game.GetResourceManager().GetIconByKey(go, data.tid, IconType.HeroSkillIcon, 10, IconSize.Thick);

		go.transform.parent = transform;

		go.transform.localPosition = Vector3.zero;

		go.transform.localScale = Vector3.one;

		skillData = data;

		// Adds the handler on every call, so the stored skillData is what later presses read.
		UIEventListener.Get(go).onPress += ClockOnPress;
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
