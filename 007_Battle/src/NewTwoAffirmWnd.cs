/*
 * Confirmation dialog for guild member actions. SetAffirm stores the action type and target uid
 * and shows the dialog. Confirm sends the request that matches the type and then hides the dialog;
 * cancel hides it without sending anything.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;

public class NewTwoAffirmWnd : MonoBehaviour
{
    public GameObject confirmBtn;
    public GameObject cancelBtn;
    public UILabel contentLabel;
    private int type;
    private int uid;

    private void Start()
    {
        UIEventListener.Get(confirmBtn).onClick = MSGConfirm;
        UIEventListener.Get(cancelBtn).onClick = MSGCancel;
    }

    private void Update()
    {
    }

    public void SetAffirm(int type,string content,int uid)
    {
        gameObject.SetActive(true);
        this.uid = uid;
        this.type = type;
        contentLabel.text = content;
    }

    private void MSGConfirm(GameObject go)
    {
        // Type 1 kicks the member and type 2 sends the MOP_APPLYLIST member operation. Type 5
        // transfers leadership. Any other type only closes the dialog.
        if (type == 1)
        {
            GuildProxy gp = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            gp.SenReqGuildLeaderOP((uint)uid, NGLeaderOP.LOP_KICKMEMBER);
        }
        else if (type == 2)
        {
            GuildProxy gp = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            gp.SenReqGuildMemberOP((uint)uid,NGMemberOP.MOP_APPLYLIST);
        }

        if (type == 5)
        {
            GuildProxy gp = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            gp.SenReqGuildLeaderOP((uint)uid, NGLeaderOP.LOP_TRANSFERLEADER);
        }
        gameObject.SetActive(false);
    }

    private void MSGCancel(GameObject go)
    {
        // Closes without any request; the stored type and uid stay until the next SetAffirm.
        gameObject.SetActive(false); 
    }
}
