/*
 * Subscribes to mount-related notifications and forwards each one to MountSceneWndComponent. Mount
 * state is read from MountProxy.mountBaseInfo rather than from the notification body, except for
 * the feed result flag and bag changes. OnOpen fills the component only once the proxy reports
 * hasInit; otherwise the first fill comes from RESPONSE_MOUNT_LIST. Every branch checks
 * WndRootGameobject and the component for null before forwarding. The two upgrade responses open
 * UpgradeWnd even when those checks fail.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;

public class MountWnd:BaseWnd
{
	public static string NAME = "MountWnd";
	
	public MountSceneWndComponent mMountWndComp;

	/// <summary>
	/// The IDs returned by ListNotificationInterests; HandleNotification tests these same IDs.
	/// </summary>
	private List<int> mListNotification = new List<int>()
    {
        NotifySubject.RESPONSE_MOUNT_LIST,
        NotifySubject.RESPONSE_MOUNT_UPGRADE,
        NotifySubject.RESPONSE_MOUNT_EQUIP_GETOFF,
        NotifySubject.RESPONSE_MOUNT_EQUIP_MOUNT,
        NotifySubject.RESPONSE_MOUNT_EQUIP_UPGRADE,
        NotifySubject.UI_REFRESH_PACKAGE_ITEMCHANGE,
        NotifySubject.RESPONSE_CHANGE_MOUNT,
        NotifySubject.RESPONSE_MOUNT_UPGRADE_CHESS,
        NotifySubject.RESPONSE_MOUNT_UPGRADE_STAR
    };
	
	override public IList<int> ListNotificationInterests()
	{
		return mListNotification;
	}
	
	override public void HandleNotification(INotification notification)
	{
		base.HandleNotification (notification);
		// The ifs are independent rather than else-if, but a notification carries one ID, so at
		// most one branch runs.
		if (notification.ID == NotifySubject.RESPONSE_MOUNT_LIST) {	//坐骑列表返回
			MountProxy mountListProxy = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;
			if( WndRootGameobject != null ) {
				if(mMountWndComp != null) {
					mMountWndComp.SetMountData(mountListProxy.mountBaseInfo);
				}
				WndRootGameobject.SetActive( true );
		    }
		}
		
		if (notification.ID == NotifySubject.RESPONSE_MOUNT_UPGRADE) {	//坐骑喂食返回
			MountProxy mountUpgradeProxy = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;

			if(WndRootGameobject != null) {
				WndRootGameobject.SetActive(true);
				if(mMountWndComp != null) {
					// A true body marks a level-up from feeding, so the upgrade window opens with
					// the mount tid before the feed refresh. Both paths refresh the feed view.
					if(Convert.ToBoolean(notification.Body)) {
						Game.GetUIManager().OpenWnd(MountUpgradeWnd.Name, true, false, mountUpgradeProxy.mountBaseInfo.tid);
						mMountWndComp.RefreshMountFeed(mountUpgradeProxy.mountBaseInfo);
					} else {
						mMountWndComp.RefreshMountFeed(mountUpgradeProxy.mountBaseInfo);
					}
				}
			}
		}
		
		// The unequip and equip responses share the same refresh.
		if (notification.ID == NotifySubject.RESPONSE_MOUNT_EQUIP_GETOFF) {
			MountProxy mountGetOffEquipProxy = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;
			
			if(WndRootGameobject != null) {
				WndRootGameobject.SetActive(true);
				if(mMountWndComp != null) {
					mMountWndComp.RefreshMountEquip(mountGetOffEquipProxy.mountBaseInfo);
				}
			}
			
		}
		
		if (notification.ID == NotifySubject.RESPONSE_MOUNT_EQUIP_MOUNT) {
			MountProxy mountGetOffEquipProxy = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;
			
			if(WndRootGameobject != null) {
				WndRootGameobject.SetActive(true);
				if(mMountWndComp != null) {
					mMountWndComp.RefreshMountEquip(mountGetOffEquipProxy.mountBaseInfo);
				}
			}
		}
		
		if (notification.ID == NotifySubject.RESPONSE_MOUNT_EQUIP_UPGRADE) {
			MountProxy mountGetOffEquipProxy = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;
			
			if(WndRootGameobject != null) {
				WndRootGameobject.SetActive(true);
				if(mMountWndComp != null) {
					mMountWndComp.RefreshMountEquipUpgrade(mountGetOffEquipProxy.mountBaseInfo);
				}
			}
		}
		
		if( notification.ID == NotifySubject.UI_REFRESH_PACKAGE_ITEMCHANGE ) {		//背包物品数据添加

			MountProxy mountGetOffEquipProxy = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;

			PlayerBagProxy.PackItemChange mPackItemChangeData = new PlayerBagProxy.PackItemChange();
			mPackItemChangeData = (PlayerBagProxy.PackItemChange)notification.Body;
			if( mPackItemChangeData != null )
			{
				// Only the first changed item that is mount equipment triggers a refresh; the
				// break keeps it to one inlay refresh per notification. Items missing from the
				// item table are skipped.
				for( int i=0; i<mPackItemChangeData.changeList.Count; i++ ) {
					if( DBStore.instance.getItem((int)mPackItemChangeData.changeList[i]) != null && DBStore.instance.getItem((int)mPackItemChangeData.changeList[i]).ItemType == ConstDefine.PackItemType.MountEquip ) {
						if(WndRootGameobject != null) {
							WndRootGameobject.SetActive(true);
							if(mMountWndComp != null) {
								mMountWndComp.RefreshMountEquipInlay(mountGetOffEquipProxy.mountBaseInfo);
							}
						}
						break;
					}
				}
			}
		}
		
		if( notification.ID == NotifySubject.RESPONSE_CHANGE_MOUNT ) {				//坐骑皮肤变化
			if(WndRootGameobject != null) {
				WndRootGameobject.SetActive(true);
				if(mMountWndComp != null) {
					mMountWndComp.ChangeSkin();
				}
			}
		}
		
		if (notification.ID == NotifySubject.RESPONSE_MOUNT_UPGRADE_CHESS) {	//坐骑升级棋盘
			MountProxy mountUpgradeProxy = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;
			
			if(WndRootGameobject != null) {
				if(mMountWndComp != null) {
					mMountWndComp.RefreshMount(mountUpgradeProxy.mountBaseInfo);
				}
				WndRootGameobject.SetActive(true);
			}

			// Passes the promote type, formatted as a string, to UpgradeWnd.
			string str=string.Format("{0}",PromoteType.MountSharp);
			Game.GetUIManager().OpenWnd(UpgradeWnd.NAME,true,false,str); //打开保级界面
		}
		
		if (notification.ID == NotifySubject.RESPONSE_MOUNT_UPGRADE_STAR) {	//坐骑升星
			MountProxy mountUpgradeProxy = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;
			
			if( WndRootGameobject != null ) {
				if(mMountWndComp != null) {
					mMountWndComp.RefreshMount(mountUpgradeProxy.mountBaseInfo);
				}
				WndRootGameobject.SetActive( true );
		    }
		    string str=string.Format("{0}",PromoteType.MountStar);
		    Game.GetUIManager().OpenWnd(UpgradeWnd.NAME,true,false,str); //打开升阶界面
		}
	}

	protected override void OnOpen(object transData)
	{
		base.OnOpen(transData);
		
		mMountWndComp = WndRootGameobject.GetComponent<MountSceneWndComponent> ();
		MountProxy mountListProxy = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;

		// Before the proxy reports hasInit, the component is left empty until RESPONSE_MOUNT_LIST
		// fills it.
		if (mMountWndComp != null && mountListProxy.mountBaseInfo.hasInit == true) {
			mMountWndComp.SetMountData(mountListProxy.mountBaseInfo);
		}
	}
	
	protected override void OnClose()
	{
		base.OnClose();
	}
	
	public override void OnRefresh()
	{
		base.OnRefresh ();
		// Runs only in the main scene. It clears feedBl on the shared proxy info, then redraws
		// both panels.
		if (WndRootGameobject != null && mMountWndComp != null &&
		    Game.GetScenesManager ().CurrentScene.SceneName == MainScene.NAME) {
				MountProxy mountListProxy = Facade.RetrieveProxy (MountProxy.NAME) as MountProxy;
				mountListProxy.mountBaseInfo.feedBl = false;
				mMountWndComp.RefreshMount (mountListProxy.mountBaseInfo);
		}
	}
}
