/*
 * Handles a redeem code dialog. Start wires the cancel button and the proxy, and Init wires the
 * confirm button and a back key callback that runs the same confirm. A code is sent only when it
 * is non-empty, differs from the placeholder text and contains no spaces. Cancel clears the input
 * and hides the dialog.
 */
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Event;
using System;
using SanGuo.Audio;
using CALNEREN.Interfaces;
public class RedeemCodeWndComponent : MonoBehaviour {

    public UIInput code;
    public UIButton cancleBtn;
    public UIButton sureBtn;
    private PlayerProxy proxy;
	void Start () 
	{
        UIEventListener.Get(cancleBtn.gameObject).onClick = OnClickCancleBtn;
        proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        code.keyboardType = UIInput.KeyboardType.ASCIICapable;
	}

    public void Init()
    {
        UIEventListener.Get(sureBtn.gameObject).onClick = OnClickSureBtn;

        Game.Instance().PushKeyPressedCallBack(() => { OnClickSureBtn(null); });
    }


    private void OnClickSureBtn(GameObject obj)
    {
        // Text equal to the RoleInform0008 string counts as no input and only plays a click.
        if (!string.IsNullOrEmpty(code.value) && code.value != Game.GetLanguageByKey("RoleInform0008"))
        {
            if (code.value.Contains(" "))
            {
                Game.GetAudioManager().PlayUIAudio(EAudioUIType.Click);
                // A code containing a space is refused with a message, and the dialog stays open.
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("RoleInformCode0007"));
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(EAudioUIType.Confirm);
                // The window closes once the request is sent, whatever the server replies; the
                // back key callback is popped here.
                proxy.ReqActCode(code.value);
                Game.Instance().PopKeyPressedCallBack();
                this.gameObject.SetActive(false);
            }
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(EAudioUIType.Click);
        }
    }
    private void OnClickCancleBtn(GameObject obj)
    {
        // Pops the back key callback pushed by Init.
        Game.Instance().PopKeyPressedCallBack();

        Game.GetAudioManager().PlayUIAudio(EAudioUIType.Cancel);
        code.value = string.Empty;
        this.gameObject.SetActive(false);
    }
}
