/*
 * Fills a skill tooltip from a SkillTip. It places the skill icon at 0.8 scale under the icon
 * sprite, shows name, type and cost as given, and localizes the tip text by key.
 */
using UnityEngine;

public class UI_SkillTip : MonoBehaviour
{

    public UISprite icon;

    public UILabel name;

    public UILabel tip;

    public UILabel type;

    public UILabel consume;

    GameObject go;

    void Start()
    {

    }

    void Update()
    {

    }

    public void SetTipData(SkillTip data)
    {
        // The icon is kept in a field and passed back on each call, so later calls hand the
        // previous icon to GetIconByKey instead of null.
        go = Game.GetResourceManager().GetIconByKey(go, data.tid, IconType.HeroSkillIcon, IconBgType.Level, IconSize.Thick);
        go.transform.parent = icon.transform;
        go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        go.transform.localPosition = Vector3.zero;
        this.name.text = data.name;
        type.text = data.type;
        tip.text = Game.GetLanguageByKey(data.tip);
        consume.text = data.consume;
    }
}
