/*
 * Confirmation dialog for deleting the mail shown in readMailWnd. Confirming sets isdelate, hides
 * this dialog and the reading window, then asks MailProxy to delete that mail by its id;
 * cancelling clears isdelate and hides only the dialog.
 */
using UnityEngine;
using CALNEREN.Mediator;
using CALNEREN.Patterns;
using SanGuo.Protocol;

public class DelateWndComponent : MonoBehaviour 
{
	public UIButton ensureBtn;
	public UIButton cancelBtn;
	public bool isdelate ;
	public GameObject readMailWnd;
	// Use this for initialization
	void Start () 
	{
		UIEventListener.Get(ensureBtn.gameObject).onClick += OnClickEnsureDelateBtn;
		UIEventListener.Get(cancelBtn.gameObject).onClick += OnClickCancelBtn;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void OnClickEnsureDelateBtn(GameObject obj)
	{
		isdelate = true;
		NGUITools.SetActive(this.gameObject,false);
		NGUITools.SetActive(readMailWnd.gameObject,false);
		MailProxy proxy = Facade.Instance.RetrieveProxy(MailProxy.NAME) as MailProxy;
		// The reading window is already hidden here, but GetComponent still finds its
		// ReadMailWndComponent on an inactive object.
		proxy.SendReqOperateMail(MailProxy.MailOperateType.kDelete, readMailWnd.GetComponent<ReadMailWndComponent>().mailInfo.id);
	}

	public void OnClickCancelBtn(GameObject obj)
	{
		isdelate = false;
		NGUITools.SetActive(this.gameObject,false);
	}
}
