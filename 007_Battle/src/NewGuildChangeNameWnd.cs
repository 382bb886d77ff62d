/*
 * Dialog for renaming the guild for a diamond price. ShowChangeName shows it with the current name
 * and the price from guild base row 42, and pushes a back-key handler. While typing, a tip turns
 * red when the name exceeds the length limit from row 44. Confirming checks for an empty name,
 * blocked words, length and diamonds before recording the spend and sending the new name through
 * GuildProxy. The first three refusals play an error sound and post a notification.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.DB;

public class NewGuildChangeNameWnd : MonoBehaviour 
{
    public UIInput name;
    public GameObject cancleBtn;
    public GameObject sureBtn;
    public UILabel pay;
    public UILabel tips;
    private string rawName;
    private int price;

	// Use this for initialization
    void Start()
    {
        UIEventListener.Get(cancleBtn).onClick = MSGCancle;
        UIEventListener.Get(sureBtn).onClick = MSGSure;
        if (name != null)
        {
            name.keyboardType = UIInput.KeyboardType.Default;
            // A new list replaces any onChange handlers already set on the input, leaving only
            // OnChange, which EventDelegate finds by method name on this component.
            name.onChange = new List<EventDelegate>();
            EventDelegate e = new EventDelegate();
            e.target = this;
            e.methodName = "OnChange";
            name.onChange.Add(e);
        }
        tips.text = Game.GetLanguageByKey("RoleInformCode0008");
    }

	// Update is called once per frame
	void Update () {
	
	}

    public void ShowChangeName(GuildLobbyData data)
    {
        gameObject.SetActive(true);
        rawName = data.serverInfo.name;
        string value = DBStore.instance.getGuildBase(42).Value;
        int.TryParse(value, out price);
        pay.text = Game.GetLanguageByKey("IngameUI0038", price);
        name.value = data.serverInfo.name;
        // Pushes a key-press handler that closes the dialog; the cancel pops it, and so does a sent
        // rename, whose reply closes the dialog.
        Game.Instance().PushKeyPressedCallBack(() =>
        {
            MSGCancle(null);
        });
    }

    private void OnChange()
    {
        int maxLen = 0;
        int.TryParse(DBStore.instance.getGuildBase(44).Value, out maxLen);
        // The tip is only updated while the input has focus, so a change made while the field is
        // not focused leaves the tip as it is.
        if (name.isSelected)
        {
            int curLen = CommonFunc.GetSubString(name.value, name.value.Length);
            if (curLen > maxLen)
            {
                // Shows a red warning when the measured length is over the limit; a length equal
                // to the limit still gets the default brown tip.
                tips.color = new Color(236 / 255.0f, 0 / 255.0f, 0 / 255.0f);
                tips.text = Game.GetLanguageByKey("RoleInform0010");
            }
            else
            {
                tips.color = new Color(79 / 255.0f, 57 / 255.0f, 44 / 255.0f);
                tips.text = Game.GetLanguageByKey("RoleInformCode0008");
            }
        }
    }

    // 关闭按钮
    private void MSGCancle(UnityEngine.GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0);
        gameObject.SetActive(false);
        // go is never read, which lets the pushed key handler call this method with null.
        Game.Instance().PopKeyPressedCallBack();
    }

    // 确定按钮
    private void MSGSure(UnityEngine.GameObject go)
    {
        int maxLen = 0;
        int.TryParse(DBStore.instance.getGuildBase(44).Value, out maxLen);
        if (!string.IsNullOrEmpty(name.value))
        {
            if (PublicFunction.IsShieldWord(name.value))
            {
                Game.GetAudioManager().PlayUIAudio(1002, 0);
                Facade.Instance.SendNotification(1114117, string.Format(Game.GetLanguageByKey("RoleInformCode0004")));
            }
            else if (CommonFunc.GetMixStringLength(name.value) > maxLen)
            {
                Game.GetAudioManager().PlayUIAudio(1002, 0);
                Facade.Instance.SendNotification(1114117, string.Format(Game.GetLanguageByKey("RoleInformCode0002"), maxLen));
            }
            else
            {
                int pay = 0;
                // The price is read again from row 42 here rather than taken from the price field
                // set when the dialog opened.
                int.TryParse(DBStore.instance.getGuildBase(42).Value, out pay);
                // When diamonds are short, nothing further happens in this method, so the dialog
                // and its key handler stay.
                bool enough = ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, pay, false);
                if (enough)
                {
                    PlayerProxy pp = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    pp.SetDiamondUse(PlayerProxy.DiamondUse.ARMY_CHANGENAME, 1, pay);
                    Game.GetAudioManager().PlayUIAudio(1001, 0);
                    GuildProxy gp = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
                    gp.SendReqChangeLeagueName(name.value);
                    // The reply closes the dialog (NewGuildPreLobbyComponent.ServerGuildName), so its
                    // key handler goes now. A name refused above keeps the dialog and its handler.
                    Game.Instance().PopKeyPressedCallBack();
                }
            }
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(1002, 0);
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xB117"));
        }
    }
}
