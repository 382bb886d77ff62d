/*
 * Draws one sub-stage slot. SetActivate always sets the name and the icon sprite, then either
 * tints the slot for an unlocked stage and hides the condition label, or blacks out background,
 * icon and effect and shows text as the condition.
 */
using UnityEngine;

public class UI_FightItem : MonoBehaviour {

    public UILabel name;
    public UISprite Bg;
    public UISprite icon;
    public UILabel condition;
    public UISprite eff;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// 设置开启状态
    /// </summary>
    /// <param name="bl"></param>
    public void SetActivate(bool bl,string text, string namet, string iconSpr)
    {
        if (bl)
        {
            name.color = new Color32(255, 234, 145, 255);
            name.text = namet;
            eff.color = new Color32(126, 18, 18, 255);
            Bg.color = new Color32(255, 255, 255, 255);
            icon.color = new Color32(255, 255, 255, 255);
            icon.spriteName = iconSpr;
            condition.gameObject.SetActive(false);
        }
        else
        {
            // In a locked slot the name stays visible in white over black sprites; text is used
            // only in this branch.
            name.color = new Color32(255, 255, 255, 255);
            name.text = namet;
            eff.color = new Color32(0, 0, 0, 255);
            Bg.color = new Color32(0, 0, 0, 255);
            icon.color = new Color32(0, 0, 0, 255);
            condition.gameObject.SetActive(true);
            icon.spriteName = iconSpr;
            condition.text = text;
        }
    }
}
