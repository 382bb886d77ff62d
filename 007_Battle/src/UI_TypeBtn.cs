/*
 * Type button holding a background sprite and a label sprite. Start sizes the label sprite to its
 * source pixels.
 */
using UnityEngine;


public class UI_TypeBtn : MonoBehaviour {

    [HideInInspector]
    public bool bl;

    public UISprite bg;

    public UISprite lb;

    void Start()
    {
        lb.MakePixelPerfect();
    }
	
	void Update () {
	
	}

    public void SetArrows(bool bl)
    {
    }
}
