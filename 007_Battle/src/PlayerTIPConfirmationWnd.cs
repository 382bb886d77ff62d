/*
 * Confirmation tip window, registered under NAME, that asks for no notifications and, when opened,
 * caches the HRSceneTipConfirmationWndComponent found on its root object.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using CALNEREN.Interfaces;

public class PlayerTIPConfirmationWnd : BaseWnd
{
	public static string NAME = "PlayerTIPConfirmationWnd";
	public bool mLogSign = false;

	HRSceneTipConfirmationWndComponent mMainSceneWndComp;

	/// <summary>
	/// Left empty, so this window subscribes to no notification IDs.
	/// </summary>
	List<int> mListNotification = new List<int>();

	public PlayerTIPConfirmationWnd():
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

		// Read after base.OnOpen and held while the window is open; Unity's GetComponent gives
		// null if the root lacks this component.
		mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneTipConfirmationWndComponent>();
	}

	protected override void OnClose()
	{
		base.OnClose();
	}

	void AddEventListener()
	{

	}
}
