/*
 * Drives the scene-loading window's progress bar from notifications. The window subscribes only to
 * the progress-change event. When that event arrives, it writes the float body to the slider, but
 * only when the value lies between 0 and 1. The slider component is fetched in OnOpen, so progress
 * events that arrive before the window opens find no component and are dropped.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;

public class SceneLoadWnd : BaseWnd
{
    private SceneLoadWndComponent mSceneLoadWndComp = null;
    public static string NAME = "SceneLoadWnd";

    private List<int> mListNotification = new List<int>()
    {
        GameEvent.Event_Change_Progressbar
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        if (notification.ID == GameEvent.Event_Change_Progressbar)
        {
            if (mSceneLoadWndComp != null && notification != null && notification.Body != null)
            {
                // The body must be a boxed float. Unboxing a boxed int or double with this cast
                // throws InvalidCastException.
                float value = (float)notification.Body;
                // Values outside 0 to 1 are ignored rather than clamped, so a value of 1.2 leaves
                // the bar where it was.
                if (value >= 0f && value <= 1f)
                {
                    if (mSceneLoadWndComp.slider != null)
                    {
                        mSceneLoadWndComp.slider.value = value;
                    }
                }
            }
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mSceneLoadWndComp = WndRootGameobject.GetComponent<SceneLoadWndComponent>();
    }

    /// <summary>
    /// This expects OnOpen to have already stored the component.
    /// </summary>
    public void SetSliderActive(bool active)
    {
        mSceneLoadWndComp.slider.gameObject.SetActive(active);
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
