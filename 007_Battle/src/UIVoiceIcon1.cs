/*
 * Animates a voice indicator while Play is set, moving the sprite's height between Min and Max
 * each frame at sd pixels per second. The exact height is kept in the float fla, and its truncated
 * value is written to the sprite.
 */
using UnityEngine;

public class UIVoiceIcon1 : MonoBehaviour
{
    public float sd;
    public bool Play;
    public int Min, Max;

    UISprite spr;
    bool add;
    float fla;
	// Use this for initialization
	void Start ()
	{
	    spr = GetComponent<UISprite>();
	    add = true;
	    // fla starts at Min rather than at the sprite's own height, so the first playing frame
	    // sets the height to Min.
	    fla = Min;
	}
	
	// Update is called once per frame
	void Update () {
        if (Play)
        {
            if (add)
            {
                // The bound is checked against the current height before stepping, so the height
                // can pass Max or Min by up to one frame's step. At sd 40 and 60 frames a second,
                // that step is about 0.67.
                if (spr.height < Max)
                {

                    fla += sd * Time.deltaTime;

                }
                else
                {
                    add = false;
                }
                spr.SetDimensions(spr.width, (int)fla);
            }
            else
            {
                if (spr.height > Min)
                {
                    fla -= sd * Time.deltaTime;
                }
                else
                {
                    add = true;
                }
                spr.SetDimensions(spr.width, (int)fla);
            }
        }
        else
        {
            // When stopped, this resets the height to Min and restarts fla from Min.
            fla = Min;
            spr.SetDimensions(spr.width, Min);
        }
	}

    void fiveSecondRun()
    {
        if (Play)
        {
            if (add)
            {
                if (spr.height < Max)
                {
                    spr.SetDimensions(spr.width, spr.height + 2);
                }
                else
                {
                    add = false;
                }
            }
            else
            {
                if (spr.height > Min)
                {
                    spr.SetDimensions(spr.width, spr.height - 2);
                }
                else
                {
                    add = true;
                }
            }
        }
        else
        {
            spr.SetDimensions(Min, spr.height);
        }

    }
}
