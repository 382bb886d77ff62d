/*
 * Window wrapper for the recycling panel: it subscribes to five notification ids and forwards each
 * one to a method of the HRSceneRecyclingWndComponent. HandleNotification relies on that
 * component, which OnOpen caches from the window's root object.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;
using SanGuo.DB;
using SanGuo.Protocol;
using UnityEngine;
using System.Collections;


public class PlayerRecyclingWnd : BaseWnd
{
    public static string NAME = "PlayerRecyclingWnd";
    public bool mLogSign = false;

    HRSceneRecyclingWndComponent mMainSceneWndComp;
    /// <summary>
    /// The ids returned by ListNotificationInterests; each one has a branch in HandleNotification.
    /// </summary>
    List<int> mListNotification = new List<int>
	{
        49922, 49924, 56603, 48386, 51210
	};

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        // Two ids call OnClickRecyclingBack, with argument 2 or 1; the other three trigger the
        // equip recycle answer, a gold refresh and the hiding of mBigBlackBand.
        if (notification.ID == 49922)
        {
            mMainSceneWndComp.OnClickRecyclingBack(2);
        }
        else if (notification.ID == 49924)
        {
            mMainSceneWndComp.OnClickRecyclingBack(1);
        }
        else if (notification.ID == 56603)
        {
            mMainSceneWndComp.AckEquipRecycle();
        }
        else if (notification.ID == 48386)
        {
            mMainSceneWndComp.RefreshGolds();
        }
        else if (notification.ID == 51210)
        {
            mMainSceneWndComp.mBigBlackBand.SetActive(false);
        }
    }
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneRecyclingWndComponent>();

    }

    protected override void OnClose()
    {
        base.OnClose();
    }


    void AddEventListener()
    {
    }

}
