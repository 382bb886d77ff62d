/*
 * Shows a preload window whose slider jumps to fixed positions as notifications arrive. Opening it
 * first fetches the widget component, then clears the description text and sends the hot-update
 * start notification. After that, each hot-update or atlas progress notification reveals the
 * slider and sets it to a preset share of the bar.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;

public class PreResLoadWnd : BaseWnd
{
    private const float SHADOW_LOAD_PROGRESS = 0.1f;                             // share of the bar kept for the loads after each step
    /// <summary>
    /// Worked value: 1.0 - 0.1 = 0.9 of the bar.
    /// </summary>
    private float RES_UPDATE_PROGRESS = 1.0f - SHADOW_LOAD_PROGRESS;     // 热更进度条大小
    /// <summary>
    /// Worked value: 1.0 - 0.1 * 2 = 0.8 of the bar.
    /// </summary>
    private float RES_ATLAS_PROGRESS = 1.0f - (SHADOW_LOAD_PROGRESS * 2.0f);     // 图集进度条大小
    public static string NAME = "PreResLoadWnd";                                // 窗口名
    private PreResLoadWndComponent mPreResLoadWndComp;
    private List<int> mListNotification = new List<int>()
    {
        NotificationDef.PreRes_HotUpdate_Progress,
        NotificationDef.PreRes_Altas_Progress
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    /// <summary>
    /// Only the notification ID is read, to pick the preset value, so repeated notifications leave
    /// the bar where it is. mPreResLoadWndComp must already have been set by OnOpen.
    /// </summary>
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        // 刷新更新进度
        if (notification.ID == NotificationDef.PreRes_HotUpdate_Progress)
        {
            this.SetSliderActive(true);
            float updateProgress = RES_UPDATE_PROGRESS;
            mPreResLoadWndComp.slider.value = updateProgress;
        }

        // 刷新加载进度
        if (notification.ID == NotificationDef.PreRes_Altas_Progress)
        {
            this.SetSliderActive(true);
            float loadProgress = RES_ATLAS_PROGRESS;
            mPreResLoadWndComp.slider.value = loadProgress;
        }
    }

    protected override void OnOpen(object transData)
    {
        // The component lookup has to come before the label is cleared, because SetUpdateDescLabel
        // writes through it.
        base.OnOpen(transData);

        // 获取窗口控件节点
        mPreResLoadWndComp = WndRootGameobject.GetComponent<PreResLoadWndComponent>();

        // 设置空白文本
        this.SetUpdateDescLabel(string.Empty);

        // 告知管理类已开始差分更新
        this.SendNotification(NotificationDef.PreRes_HotUpdateStart);
    }

    public void SetSliderActive(bool active)
    {
        mPreResLoadWndComp.slider.gameObject.SetActive(active);
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    public void SetUpdateDescLabel(string text)
    {
        mPreResLoadWndComp.updateDescLabel.text = text;
    }
}
