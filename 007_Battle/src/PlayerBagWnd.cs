/*
 * Drives the player bag window through notifications. OnOpen fetches PlayerBagProxy and the root's
 * PackageWndComponent. It shows items when the proxy already has data, and otherwise hides the
 * root until PlayerInPack arrives. HandleNotification maps each subscribed ID to a refresh or an
 * action on the component, which does the actual drawing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;

public class PlayerBagWnd : BaseWnd 
{
	public static string NAME = "PlayerBagWnd";
	private PlayerBagProxy proxy;
	private PackageWndComponent mPackageWndComp;
	/// <summary>
	/// ListNotificationInterests returns this list, so an ID must be added here before
	/// HandleNotification receives it.
	/// </summary>
	private List<int> mListNotification = new List<int>(){
		CommandList.PlayerInPack,
		CommandList.OpenItemPackInAckRecruit,
		CommandList.OpenBoxGetGift,
		CommandList.RmdJewelryBagInRUpdate,
		CommandList.ProNtfGoldUpdate,
		CommandList.PackDrop,
		NtyCmd.NTFUnlockSell
	};

	public override IList<int> ListNotificationInterests ()
	{
		return mListNotification;
	}

	/// <summary>
	/// Handles the notification.
	/// </summary>
	/// <param name='notification'>
	/// Notification.
	/// </param>
	public override void HandleNotification (INotification notification)
	{
		// Reveals the root that OnOpen may have hidden, then redraws. The Body must be a
		// PackItemChange, whose forceRefresh and change data are passed on.
		if (notification.ID == CommandList.PlayerInPack)
		{
			proxy = Facade.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
			NGUITools.SetActive(this.WndRootGameobject, true);
			mPackageWndComp.InitProxy(proxy);
			PlayerBagProxy.PackItemChange packChange = notification.Body as PlayerBagProxy.PackItemChange;
			mPackageWndComp.ShowItems(PackageWndComponent.ButtonState.NULL, packChange.forceRefresh, packChange);

		}
		// Only this branch checks that the component exists.
		if (notification.ID == CommandList.OpenItemPackInAckRecruit && mPackageWndComp != null)
		{
			// Coins become type-1 entries before items as type 0. There are no positions, since
			// useItemPos is false, and the entries are anchored left. For example, 2 coin drops
			// and 1 item drop give 3 entries, coins first.
			NGAckUseItem ntf = notification.Body as NGAckUseItem;
			ErrorCodeWnd.ItemCoinCollect itemCoinCollect = new ErrorCodeWnd.ItemCoinCollect();
	        itemCoinCollect.collects = new List<ErrorCodeWnd.ItemCoinCollectInfo>();
			itemCoinCollect.useItemPos = false;
            itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.LEFT;
			for (int i = 0; i < ntf.coinDrops.Count; i++)
			{
				ErrorCodeWnd.ItemCoinCollectInfo itemCoin = new ErrorCodeWnd.ItemCoinCollectInfo();
                itemCoin.type = 1;
                itemCoin.tid = ntf.coinDrops[i].tid;
                itemCoin.count = (int)ntf.coinDrops[i].count;
				itemCoinCollect.collects.Add(itemCoin);
			}
			for (int i = 0; i < ntf.itemDrops.Count; i++)
			{
				ErrorCodeWnd.ItemCoinCollectInfo itemCoin = new ErrorCodeWnd.ItemCoinCollectInfo();
				itemCoin.type = 0;
                itemCoin.tid = ntf.itemDrops[i].tid;
                itemCoin.count = (int)ntf.itemDrops[i].count;
				itemCoinCollect.collects.Add(itemCoin);
			}

			// The gift display runs only when something dropped, but the list is refreshed either
			// way.
			if(itemCoinCollect.collects.Count >0)
			{
	        	mPackageWndComp.OpenBoxGetGift(itemCoinCollect.collects);
			}
	
   	    	mPackageWndComp.RefreshList(false);
		}
		if (notification.ID == CommandList.RmdJewelryBagInRUpdate)
		{
			// The Body must be a boxed uint, because unboxing requires that exact type. It is
			// passed to HeroRecruitWnd as an int.
			uint tid = (uint)notification.Body;
			Game.GetUIManager().OpenWnd(HeroRecruitWnd.NAME, true, false, (int)tid);
			mPackageWndComp.RefreshList(false);
		}
	    else  if (notification.ID == CommandList.ProNtfGoldUpdate)
		{
			// Only the gold display is refreshed; the item list is left alone.
			mPackageWndComp.RefreshGolds();
		}
		if (notification.ID == CommandList.PackDrop)
		{
    	    mPackageWndComp.RefreshList(false);
		}
		if(notification.ID == NtyCmd.NTFUnlockSell)
		{
			mPackageWndComp.RetrunAckEquipSell();
		}
	}
	// Use this for initialization


	protected override void OnOpen (object transData)
	{
		base.OnOpen (transData);
		// The component is read from the root before the proxy is used. With no proxy, nothing is
		// shown or hidden here.
		this.mPackageWndComp = this.WndRootGameobject.GetComponent<PackageWndComponent>();
	    this.proxy = Facade.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		if (proxy != null)
		{
			mPackageWndComp.InitProxy(proxy);
			if (proxy.isRecvData)
				mPackageWndComp.ShowItems();		
			else
				NGUITools.SetActive(WndRootGameobject, false);
		}


		AddEventListener();
	}

	protected override void OnClose ()
	{
		base.OnClose ();

	}

	private void AddEventListener ()
	{




	}
}
