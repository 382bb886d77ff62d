/*
 * Loading overlay window that turns three notifications into calls on a TopLoadingWndComponent
 * found among the root's children. SHOW_SCENE_LOADING can carry a SceneLoadingFadeInEnd callback
 * in its body, which runs once the fade-in finishes. HIDE_SCENE_LOADING starts the fade-out.
 * Notifications that arrive while the window is closed are ignored, because OnClose clears the
 * component.
 */
using UnityEngine;
using System.Collections;
using CALNEREN.Interfaces;
using System.Collections.Generic;
using CALNEREN.Patterns;

public class TopLoadingWnd : BaseWnd
{
    public static string NAME = "TopLoadingWnd";

    /// <summary>
    /// Callback type carried as the SHOW_SCENE_LOADING body; the battle result screen uses it to
    /// change scenes while the cover is up.
    /// </summary>
    public delegate void SceneLoadingFadeInEnd();

    public bool showNetLoading;

    private List<int> mListNotification = new List<int> { NotifyID.SHOW_NEW_WORK_DECTION, NotifyID.SHOW_SCENE_LOADING, NotifyID.HIDE_SCENE_LOADING };

    private TopLoadingWndComponent mTopLoadingWndComp;

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        if (notification.ID == NotifyID.SHOW_NEW_WORK_DECTION)//显示菊花
        {
            if (mTopLoadingWndComp != null)
            {
                // The network spinner can appear only when showNetLoading is set, and then the
                // body must be a bool; otherwise every such notification hides it, whatever the
                // body holds.
                if (showNetLoading)
                {
                    mTopLoadingWndComp.ShowNetLoading((bool)notification.Body);
                }
                else
                {
                    mTopLoadingWndComp.ShowNetLoading(false);
                }
            }
        }
        if (notification.ID == NotifyID.SHOW_SCENE_LOADING)//显示场景加载动画
        {
            if (mTopLoadingWndComp != null)
            {
                if (notification.Body != null)
                {
                    mTopLoadingWndComp.ShowSceneLoading((SceneLoadingFadeInEnd)notification.Body);
                }
                else
                {
                    mTopLoadingWndComp.ShowSceneLoading(null);
                }
            }
        }
        if (notification.ID == NotifyID.HIDE_SCENE_LOADING)//关闭场景加载动画
        {
            if (mTopLoadingWndComp != null)
            {
                mTopLoadingWndComp.CloseSceneLoading();
            }
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mTopLoadingWndComp = WndRootGameobject.GetComponentInChildren<TopLoadingWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
        mTopLoadingWndComp = null;
    }
}
