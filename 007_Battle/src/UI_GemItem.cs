/*
 * Declares the three display states of a gem slot (shown, empty and locked) and a component
 * holding the slot's icon, lock and add sprites, with a setter that switches on the state.
 */
using UnityEngine;

public enum UIGemItemType
{
    Show = 0,
    None = 1,
    Lock = 2
}


public class UI_GemItem : MonoBehaviour
{
    public UISprite icon;
    public UISprite lockSp;
    public UISprite addSp;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetGemItemData(UIGemItemType type)
    {
        switch (type)
        {
            case UIGemItemType.Show:
                break;
            case UIGemItemType.None:
                break;
            case UIGemItemType.Lock:
                break;
        }
    }


}
