/*
 * Window wrapper that finds the HRSceneRPGWndComponent on its root when opened, and calls its
 * InitRPGData whenever notification 53509 arrives.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;

public class PlayerRPGWnd : BaseWnd
{
	#region var

	public static string NAME = "PlayerRPGWnd";
	public bool mLogSign;
	/// <summary>
	/// Null until OnOpen runs; HandleNotification checks for this, so a 53509 notification received
	/// before open is ignored.
	/// </summary>
	HRSceneRPGWndComponent mMainSceneWndComp;
	private List<int> mListNotification = new List<int>()
    {
        53509
    };
	#endregion

	#region Override Parent
	public override IList<int> ListNotificationInterests()
	{
		return mListNotification;
	}

	public override void HandleNotification(INotification notification)
	{
		base.HandleNotification(notification);
		if (notification.ID == 53509) {
			if (mMainSceneWndComp != null) {
				mMainSceneWndComp.InitRPGData ();
			}
		}
	}
	#endregion

	#region Operations
	protected override void OnOpen(object param)
	{
		base.OnOpen(param);
		mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneRPGWndComponent>();
	}

	protected override void OnClose()
	{
		base.OnClose();
	}

	void AddEventListener(){

	}
	#endregion
}
