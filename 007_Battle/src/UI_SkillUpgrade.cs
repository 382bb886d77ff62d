/*
 * Shows one skill entry from the skill table: level label, localized type and description, and the
 * icon sprite.
 */
using UnityEngine;

public class UI_SkillUpgrade : MonoBehaviour {

    public UILabel name;

    public UISprite icon;

    public UILabel type;

    public UILabel desc;

    public UILabel lv;

    [HideInInspector]
    public int skillID;

    GameObject go;

    void Start()
    {

    }

    void Update()
    {

    }

    public void SetSkillID(int skillID)
    {
        var skill = SanGuo.DB.DBStore.instance.getSkill(skillID);
        // skillID is stored before the null check, so an unknown ID is still recorded while the
        // labels keep their old text.
        this.skillID = skillID;

        if (skill == null)
            return;
         
        // The name label is the localized "Upgrade000002" text followed directly by the skill's
        // level.
        name.text = string.Format("[b][4f392c]{0}{1}[-][-]", Game.GetLanguageByKey("Upgrade000002"), skill.SkillLevel);

        type.text = Game.GetLanguageByKey(skill.DescType);
        desc.text = Game.GetLanguageByKey(skill.DescID);

        // The sprite changes only when an atlas exists for the icon key. Otherwise the previous
        // sprite stays.
        if( Game.GetResourceManager().GetIconAtlasByKey(skill.Icon) != null )
        {
            icon.atlas = Game.GetResourceManager().GetIconAtlasByKey(skill.Icon);
            icon.spriteName = skill.Icon;
        }
    }
}
