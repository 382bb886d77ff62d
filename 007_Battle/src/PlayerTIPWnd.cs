/*
 * Plain tip window, registered under NAME, with no notification interests; opening it caches the
 * HRSceneTipWndComponent from its root object.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using CALNEREN.Interfaces;

public class PlayerTIPWnd : BaseWnd
{
	public static string NAME = "PlayerTIPWnd";
	public bool mLogSign = false;

	HRSceneTipWndComponent mMainSceneWndComp;

	/// <summary>
	/// Empty, so no notification IDs are requested for this window.
	/// </summary>
	List<int> mListNotification = new List<int>();

	public PlayerTIPWnd():
		base(NAME)
	{

	}

	public override IList<int> ListNotificationInterests()
	{
		return mListNotification;
	}

	public override void HandleNotification(INotification notification)
	{
		base.HandleNotification(notification);
	}

	protected override void OnOpen(object transData)
	{
		base.OnOpen(transData);

		// Cached after base.OnOpen so later code can reach the tip component without another
		// lookup.
		mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneTipWndComponent>();
	}

	protected override void OnClose()
	{
		base.OnClose();
	}

	void AddEventListener()
	{

	}
}
