/*
 * Gift-display window that, on open, fetches the HRSceneShowGetGiftAllWndComponent from its root
 * object. On each notification it runs the base handling and then retries that lookup if the
 * stored reference is still null.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using CALNEREN.Interfaces;
using ProtoBuf;

public class PlayerShowGetGiftAllWnd : BaseWnd
{
	public static string NAME = "PlayerShowGetGiftAllWnd";
	public bool mLogSign = false;

	HRSceneShowGetGiftAllWndComponent mMainSceneWndComp;

	/// <summary>
	/// Pairs a server-side pack item with its client-side shop table entry.
	/// </summary>
	public class ShopDatas
	{
		public SanGuo.Protocol.TPackItem serverInfo;
		public SanGuo.DB.Shopitem clientInfo;
	}

	List<int> mListNotification;

	public override IList<int> ListNotificationInterests()
	{
		return mListNotification;
	}

	public override void HandleNotification(INotification notification)
	{
		base.HandleNotification(notification);

		// 重新查找一次
		if (mMainSceneWndComp == null)
		{
			Debug.LogWarning("没有找到HRSceneShowGetGiftAllWndComponent物体，正在尝试重新查找");
			mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneShowGetGiftAllWndComponent>();
		}
	}

	protected override void OnOpen(object transData)
	{
		base.OnOpen(transData);

		mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneShowGetGiftAllWndComponent>();
	}

	protected override void OnClose()
	{
		base.OnClose();
	}

	void AddEventListener()
	{
	
	}
}
