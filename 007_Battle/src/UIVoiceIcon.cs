/*
 * Animates a voice indicator while Play is set, bouncing the sprite's width between Min and Max in
 * 2-pixel steps every 0.05 seconds. When Play is off, the width snaps to Min.
 */
using UnityEngine;

public class UIVoiceIcon : MonoBehaviour
{
    public bool Play;
    public int Min, Max;

    UISprite spr;
    bool add;

	// Use this for initialization
	void Start ()
	{
	    spr = GetComponent<UISprite>();
	    add = true;
	    // The repeating call finds its method by the string "fiveSecondRun". With Min 10 and Max
	    // 20, the width reaches 20 after five ticks, and the next tick only flips direction.
	    InvokeRepeating("fiveSecondRun", 0f, 0.05f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void fiveSecondRun()
    {
        if (Play)
        {
            if (add)
            {
                if (spr.width < Max)
                {
                    spr.SetDimensions(spr.width + 2, spr.height);
                }
                else
                {
                    add = false;
                }
            }
            else
            {
                if (spr.width > Min)
                {
                    spr.SetDimensions(spr.width - 2, spr.height);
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
