/*
 * A window mediator for the activity panel. It lists three push-message IDs as its interests, but
 * only OPEN_ACTIVITY_WND does any work. On that message it shows the root, asks
 * UI_ActivityWndComponent to open, binds the close button and pushes a back-key callback. UIClose
 * later pops that callback. OnOpen caches the component, and OnRefresh passes refreshes to the
 * fight sub-window only while it is visible.
 */
using UnityEngine;
using CALNEREN.Interfaces;
using System.Collections.Generic;

/// <summary>
/// 活动面板
/// </summary>
public class ActivityWnd : BaseWnd
{
    public static string NAME = "ActivityWnd";
    private UI_ActivityWndComponent mActivityWndComp;
    /// <summary>
    /// Returned as-is by ListNotificationInterests, so these are the IDs this window is told about.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        PushMessageID.OPEN_ACTIVITY_WND,
        PushMessageID.ON_ACTIVITY_UPDATE,
        PushMessageID.ON_GOTO_ACTIVITY_WND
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
            case PushMessageID.OPEN_ACTIVITY_WND:
                if (WndRootGameobject != null)
                {
                    WndRootGameobject.SetActive(true);
                    if (mActivityWndComp != null)
                    {
                        mActivityWndComp.OpenActivityWnd();
                        // Assigning onClick replaces any earlier handler, so repeated opens don't
                        // stack close handlers.
                        UIEventListener.Get(mActivityWndComp.close).onClick = UIClose;

                        // Each open pushes one back-key callback. UIClose pops one, so an open
                        // must be paired with a close to keep the stack balanced.
                        Game.Instance().PushKeyPressedCallBack(() =>
                        {
                            UIClose(null);
                        });
                    }
                }
                else 
                {
                    Debug.LogError("Null");
                }
                break;
            case PushMessageID.ON_ACTIVITY_UPDATE:
                break;
            case PushMessageID.ON_GOTO_ACTIVITY_WND:
                break;
            default:
                break;
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mActivityWndComp = WndRootGameobject.GetComponent<UI_ActivityWndComponent>();
        if (mActivityWndComp != null)
        {
            WndRootGameobject.SetActive(true);
        }
        else
        { 
            // Without a UI_ActivityWndComponent the root stays hidden, and later opens skip the
            // component calls.
            WndRootGameobject.SetActive(false);        
        }
    }

    public override void OnRefresh()
    {
        base.OnRefresh();
        // Refreshes the fight sub-window only while it is visible.
        if (mActivityWndComp != null && mActivityWndComp.fightWnd.gameObject.activeSelf)
        {
            mActivityWndComp.fightWnd.OnRefresh();        
        }
    }

    private void UIClose(GameObject go)
    {
        // Plays the close sound, closes this window by NAME and removes the back-key callback
        // pushed on open.
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(NAME);
        Game.Instance().PopKeyPressedCallBack();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
