/*
 * Shows a skill icon for a hero. Start draws skillData's icon and hooks a press handler. Holding
 * the button fills and shows the shared UI_SkillTip, and releasing it hides the tip.
 */
using UnityEngine;
using SanGuo.DB;
public class HeroItemSkill : MonoBehaviour {
    public UISprite icon;
    public GameObject btn;
    public UI_SkillTip  tipUI;
    /// <summary>
    /// Must be set before Start, because Start draws it and OnPressBtn reads it without a null
    /// check.
    /// </summary>
    public Skill skillData;
    // Use this for initialization
    void Start () {   
        ShowSkillData(skillData);
        UIEventListener.Get(btn.gameObject).onPress = this.OnPressBtn;
    }
    void OnPressBtn(GameObject go,bool isPressed)
    {
        SkillTip tip;
        tip = new SkillTip();
        if (isPressed)
        {
            tip.icon = skillData.Icon;
            tip.name = CommonDefine.SkillColor(skillData.SkillColor, Game.GetLanguageByKey(skillData.NameID));
            // The tip gets the description id as text, not the localised string.
            tip.tip = skillData.DescID.ToString();
            tip.tid = skillData.ID;
            // Cost text is added only when TouchValue is nonzero.
            if (skillData.TouchValue != 0)
            {
                tip.consume = Game.GetLanguageByKey("HeroUI000021") + skillData.TouchValue.ToString(); 
            }
            tip.type =  Game.GetLanguageByKey( skillData.DescType);
            tipUI.SetTipData(tip);
            tipUI.gameObject.SetActive(true);
        }
        else
        {
            tipUI.gameObject.SetActive(false);
        }

    }
    void Update () {
	
	}
    public void ShowSkillData(SanGuo.DB.Skill skill)
    {
        if (skill != null)
        {
            icon.spriteName = skill.Icon;
        }
    }
}
