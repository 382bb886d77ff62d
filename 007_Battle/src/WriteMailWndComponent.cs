/*
 * Compose popup. ShowWithID writes a receiver id into its label. Send checks that the receiver,
 * theme and content labels are non-empty, then builds an NGReqSendMail with one recipient, passes
 * it to MailProxy and hides the popup. Cancel and close only hide the popup and leave the label
 * texts as they are.
 */
using UnityEngine;
using CALNEREN.Patterns;

public class WriteMailWndComponent : MonoBehaviour
{
    public UIButton closeBtn;
    public UIButton cancleBtn;
    public UIButton sendBtn;
    public UILabel receiver;
    public UILabel theme;
    public UILabel content;
    public UIToggle nametog;
    public UIToggle accounttog;

    void Start()
    {
        UIEventListener.Get(cancleBtn.gameObject).onClick += OnClickCancleBtn;
        UIEventListener.Get(sendBtn.gameObject).onClick += OnClickSendBtn;
        UIEventListener.Get(closeBtn.gameObject).onClick += OnClickCloseBtn;
    }

    void Update()
    {

    }

    public void ShowWithID(ulong recveID)
    {
        receiver.text = recveID.ToString();
    }

    public void OnClickCancleBtn(GameObject obj)
    {
        Debug.Log("OnClickCancleBtn...");
        NGUITools.SetActive(gameObject, false);
    }

    public void OnClickSendBtn(GameObject obj)
    {
        Debug.Log("OnClickSendBtn...");
        // Any empty field returns without a message and leaves the popup open.
        if (receiver.text.Length <= 0)
        {
            return;
        }
        if (theme.text.Length <= 0)
        {
            return;
        }
        if (content.text.Length <= 0)
        {
            return;
        }
        SanGuo.Protocol.NGReqSendMail sendMail = new SanGuo.Protocol.NGReqSendMail();
        sendMail.title = theme.text;
        sendMail.detail = content.text;
        // ulong.Parse throws on text that is not a non-negative integer, and then nothing is sent
        // and the popup stays open.
        ulong recvID = ulong.Parse(receiver.text);
        // recversID is a list on the request; only this one id is added to it.
        sendMail.recversID.Add(recvID);
        MailProxy mProxy = Facade.Instance.RetrieveProxy(MailProxy.NAME) as MailProxy;
        mProxy.SendReqSendMail(sendMail);
        NGUITools.SetActive(gameObject, false);
    }

    public void OnClickCloseBtn(GameObject obj)
    {
        Debug.Log("OnClickCloseBtn...");
        NGUITools.SetActive(gameObject, false);
    }
}
