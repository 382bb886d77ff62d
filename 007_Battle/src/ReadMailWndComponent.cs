/*
 * Popup for a read mail. ShowReadMail only stores the mail and the parent mail window component
 * and sets no labels. The delete button shows the confirmation object, and the revert and close
 * buttons hide this popup.
 */
using UnityEngine;
using SanGuo.Protocol;

public class ReadMailWndComponent : MonoBehaviour
{
    public UILabel senderName;
    public UILabel theme;
    public UILabel content;
    public UIButton delateBtn;
    public UIButton revertBtn;
    public UIButton closeBtn;
    public GameObject delateWnd;
    public PlayerMailWndComponent playerMailWndComponent;
    public NGTMailEntity mailInfo;

    void Start()
    {
        UIEventListener.Get(delateBtn.gameObject).onClick += OnClickDelateBtn;
        UIEventListener.Get(revertBtn.gameObject).onClick += OnClickRevertBtn;
        UIEventListener.Get(closeBtn.gameObject).onClick += OnClickCloseBtn;
    }

    void Update()
    {

    }

    public void ShowReadMail(NGTMailEntity mailInfo, PlayerMailWndComponent playerMailWndComponent)
    {
        this.mailInfo = mailInfo;
        this.playerMailWndComponent = playerMailWndComponent;
    }

    public void OnClickDelateBtn(GameObject obj)
    {
        Debug.Log("OnClickDelateBtn...");
        // Only shows delateWnd; this popup stays open beneath it.
        NGUITools.SetActive(delateWnd, true);
    }

    /// <summary>
    /// Revert does the same as close: it only hides the popup.
    /// </summary>
    public void OnClickRevertBtn(GameObject obj)
    {
        Debug.Log("OnClickRevertBtn...");
        NGUITools.SetActive(gameObject, false);
    }

    public void OnClickCloseBtn(GameObject obj)
    {
        Debug.Log("OnClickCloseBtn...");
        NGUITools.SetActive(gameObject, false);
    }
}
