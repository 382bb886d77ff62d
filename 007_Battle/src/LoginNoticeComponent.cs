/*
 * Login notice popup. ShowNotice copies the notice text from ServerListProxy and clears its loaded
 * flag, so LoginWnd's LOGIN_ACCOUNT_OK handler does not open the notice again. The confirm button
 * closes this window through the UI manager.
 */
using UnityEngine;

public class LoginNoticeComponent : MonoBehaviour
{

	public UIButton sureBtn;
	public UILabel noticeContent;
	public UIScrollView scrollView;
	// Use this for initialization
	void Start ()
	{
		if (sureBtn != null)
		{
			UIEventListener.Get (sureBtn.gameObject).onClick = OnClickSureBtn; 
		}

		if ( scrollView != null)
		{
            // Scrolls back to the top so long notice text starts at its first line.
            scrollView.ResetPosition();
		}
	}

	public void ShowNotice()
	{
		ServerListProxy serverList = CALNEREN.Patterns.Facade.Instance.RetrieveProxy (ServerListProxy.NAME) as ServerListProxy;
		if(serverList != null)
		{
			noticeContent.text = serverList.loginNoticeStr;
			serverList.loginNoticeLoaded = false;
		}
		
		if ( scrollView != null)
		{
            scrollView.ResetPosition();
		}
	}
	

	public void OnClickSureBtn(GameObject go)
	{
		Game.GetUIManager ().CloseWnd (LoginNoticeWnd.NAME , true);
	}
	
	public void OnClose()
	{

	}

	public void Update()
	{

	}
}
