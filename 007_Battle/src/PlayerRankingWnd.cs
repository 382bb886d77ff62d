/*
 * Window wrapper that finds the HRSceneRankingWndComponent on its root when opened and maps four
 * notification ids to refreshes: 45574 and 1179653 call InitData, while 58114 and 48652 call
 * StarInitData.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;

public class PlayerRankingWnd : BaseWnd
{
	#region var

	public static string NAME = "PlayerRankingWnd";
	public bool mLogSign;
	HRSceneRankingWndComponent mMainSceneWndComp;
	private List<int> mListNotification = new List<int>()
    {
        45574,
        58114,
        48652,
        1179653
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
		if (notification.ID == 45574) {
			// There is no null check here, so every listed notification relies on OnOpen having
			// already set mMainSceneWndComp.
			mMainSceneWndComp.InitData ();
		}
		// This if stands apart from the first one, but each id matches only one branch, so exactly
		// one refresh runs per notification.
		if (notification.ID == 58114) {
			mMainSceneWndComp.StarInitData ();
		}else if(notification.ID == 48652){
			mMainSceneWndComp.StarInitData ();
		}else if (notification.ID == 1179653) {
			mMainSceneWndComp.InitData ();
		}
	}
	#endregion

	protected override void OnOpen(object param)
	{
		base.OnOpen(param);
		mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneRankingWndComponent>();
	}

	protected override void OnClose()
	{
		base.OnClose();
	}

	void AddEventListener(){

	}
}
