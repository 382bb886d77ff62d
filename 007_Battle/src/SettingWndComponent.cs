/*
 * Settings panel whose buttons raise or lower Unity's quality level. Closing happens from the
 * close button or the pushed key-press callback. Start pushes that callback, and Close pops it, so
 * each close removes the callback this panel added.
 */
using UnityEngine;

public class SettingWndComponent : MonoBehaviour
{
    public UIButton addBtn;
    public UIButton minusBtn;
    public UIButton closeBtn;

    void Start()
    {
        // Assigning with = replaces any handlers already on these buttons, so running Start again
        // would not stack them.
        UIEventListener.Get(addBtn.gameObject).onClick = new UIEventListener.VoidDelegate(Add);
        UIEventListener.Get(minusBtn.gameObject).onClick = new UIEventListener.VoidDelegate(Minus);
        UIEventListener.Get(closeBtn.gameObject).onClick = new UIEventListener.VoidDelegate(Close);
        // Lets the game's key-press handling close this panel through the same path as the close
        // button.
        Game.Instance().PushKeyPressedCallBack(() => { this.Close(null); });
    }

    public void Close(GameObject go)
    {
        // Pops before closing, so the callback pushed in Start is removed whichever way the panel
        // closes.
        Game.Instance().PopKeyPressedCallBack();
        Game.GetUIManager().CloseWnd(SettingWnd.NAME);
    }

    public void Add(GameObject go)
    {
        QualitySettings.IncreaseLevel();
    }

    public void Minus(GameObject go)
    {
        QualitySettings.DecreaseLevel();
    }

    void Update()
    { }
}
