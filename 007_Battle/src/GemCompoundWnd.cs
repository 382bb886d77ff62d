/*
 * Shows gem compounding data. OnOpen finds UI_GemCompoundWndComponent on the root and shows data
 * for the gem id passed as transData, and a later Notif_UpDataAssistantData refreshes the view
 * from the static gemID instead.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Interfaces;

public class GemCompoundWnd : BaseWnd
{
    private UI_GemCompoundWndComponent mGemCompoundWndComp;
    public static string NAME = "GemCompoundWnd";
    /// <summary>
    /// This field is static and shared by every instance, and because the refresh path reads it, it
    /// has to hold the current gem before the notification arrives.
    /// </summary>
    public  static uint gemID ;
    
    List<int> mListNotification = new List<int>()
    {
        NotificationID.Notif_UpDataAssistantData
    };
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        switch (notification.ID)
        {
            case NotificationID.Notif_UpDataAssistantData:
            {
                if (WndRootGameobject != null)
                {
                    // The root is reactivated first, so the refresh also brings back a window that
                    // OnOpen hid.
                    WndRootGameobject.SetActive(true);
                    if (mGemCompoundWndComp != null)
                    {
                        mGemCompoundWndComp.RefreshGemData((int)gemID);
                    }
                }
            } break;
			default: break;
        }
    }


    protected override void OnOpen(object transData)
    { 
        base.OnOpen(transData);

        mGemCompoundWndComp = WndRootGameobject.GetComponent<UI_GemCompoundWndComponent>();
        if (mGemCompoundWndComp != null)
        {
           WndRootGameobject.SetActive(true);
           // Convert.ToInt32 turns transData into the gem id, and a null transData yields 0.
           mGemCompoundWndComp.ShowGemCompoundData(Convert.ToInt32(transData));
        }
        else
        {
            // Without the component, the window root is left hidden and the notification refresh
            // skips the data call.
            WndRootGameobject.SetActive(false);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();

    }
}
