/*
 * Switches a type button between a selected and an unselected look. One method gives the job-type
 * style, and the other gives the embattle style, which also shrinks the button to 90 percent when
 * off.
 */
using UnityEngine;

public class EmbattleHeroTypeBtn : MonoBehaviour {

    public int type;
    public UISprite bg;
    public UISprite bg1;
    public UILabel typeLb;


	void Start () {

    }
	
	
	void Update () {
	
	}



    public void TypeBtnSp(bool bl)
    {
        if (bl)
        {
            bg.spriteName = "SG_UI_BGeneral_jobbk1";
            bg1.spriteName = "SG_UI_BGeneral_jobbk1";
            bg1.gameObject.SetActive(true);
            typeLb.gameObject.SetActive(true);
        }
        else
        {
            // The off state also hides bg1 and the type label, leaving only bg visible.
            bg.spriteName = "SG_UI_BGeneral_jobbk2";
            bg1.spriteName = "SG_UI_BGeneral_jobbk2";
            bg1.gameObject.SetActive(false);
            typeLb.gameObject.SetActive(false);
        }
    }

    public void EmbattleBtnSp(bool bl)
    {
        if (bl)
        {
            bg.spriteName = "SG_UI_BEmbattle_JOBbtn_1";
            bg.transform.localScale = Vector3.one;
        }
        else
        {
            bg.spriteName = "SG_UI_BEmbattle_JOBbtn_2";
            bg.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        }
    }
}
