/*
 * Fills a soul skill tooltip from DBStore. The skill name and its current effect always show,
 * while the next level's effect shows only when the level is above 0 and a next level exists.
 * Label heights set the background size, so the layout step runs through Invoke a moment after the
 * text is set.
 */
using UnityEngine;
using SanGuo.DB;


public class HeroSoulSkillWnd : MonoBehaviour {

    public UILabel name;
    public UILabel currentSkill;
    public UILabel nextSkill;
    public UISprite bg;
    Vector3 pos = new Vector3(-400,70,0);
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void InitSkill(int heroID, int skill, int level)
    {
        SoulSkill skillMessage;
        HeroSoul heroSoul = DBStore.instance.getHeroSoul(skill);
        // Level 0 previews level 1's data. Example: at level 0 only level 1's effect is shown as
        // current, while at level 2 the current text uses level 2 and the next uses level 3.
        if (level == 0)
        {
            skillMessage = DBStore.instance.getSoulSkillbySkillIDAndSkillLv(skill, level + 1);
        }
        else
        {
            skillMessage = DBStore.instance.getSoulSkillbySkillIDAndSkillLv(skill, level);
        }

        SoulSkill nextskillMessage = DBStore.instance.getSoulSkillbySkillIDAndSkillLv(skill, level + 1);

        // Nothing is changed when there is no data for the chosen level.
        if (skillMessage == null)
        {
            return;
        }
        if (level == 0)
        {
            name.text = Game.GetLanguageByKey(heroSoul.SkillName);
        }
        else
        {
            // Skills above level 0 append a level label to the name.
            name.text = string.Format("[b]{0} {1}", Game.GetLanguageByKey(heroSoul.SkillName),  Game.GetLanguageByKey("EquipUI000053",skillMessage.SkillLv));
        }

        currentSkill.text = Game.GetLanguageByKey(heroSoul.SkillDesc, skillMessage.effect);
        currentSkill.SetDirty();     
        if (level == 0)
        {
            nextSkill.gameObject.SetActive(false);
            Invoke("ShowCurrLabel", 0.01f);
        }
        else
        {
            if (nextskillMessage != null)
            {
                nextSkill.text = Game.GetLanguageByKey(heroSoul.Desc, nextskillMessage.effect);
                nextSkill.SetDirty();
                Invoke("ShowNextlabel", 0.01f);

            }
            else
            {
                nextSkill.gameObject.SetActive(false);
                Invoke("ShowCurrLabel", 0.01f);
            }
        }

    }

    /// <summary>
    /// Places the next text under the current one and sizes the background to both heights plus 80.
    /// Example: heights of 100 and 60 give 240.
    /// </summary>
    void ShowNextlabel()
    {
        nextSkill.gameObject.SetActive(true);
        int totleHei =  nextSkill.height + currentSkill.height + 80;
        nextSkill.transform.localPosition = pos - new Vector3(0,currentSkill.height);
        bg.SetDimensions(450,totleHei);

    }
    /// <summary>
    /// Only the current text is shown, so the background is its height plus 70.
    /// </summary>
    void ShowCurrLabel()
    {
        bg.SetDimensions(450,currentSkill.height + 70);
    }
}
