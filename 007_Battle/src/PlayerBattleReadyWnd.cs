/*
 * Window wrapper for the battle-ready screen: it passes NAME to the base constructor, reports an
 * empty notification list, and on open looks up its HRSceneBattleReadyWndComponent on the window
 * root. With no IDs listed and HandleNotification only forwarding to the base class, this window
 * adds no handling of its own for any notification.
 */
using CALNEREN.Core;
using CALNEREN.Interfaces;
using System.Collections.Generic;

public class PlayerBattleReadyWnd : BaseWnd
{
    public static string NAME = "PlayerBattleReadyWnd";
    public PlayerBattleReadyWnd() : base(PlayerBattleReadyWnd.NAME)
    {
    }
    public bool mLogSign;

    //MonoBehaviour的类
    HRSceneBattleReadyWndComponent mMainSceneWndComp;

    //通知的序列
    private List<int> mListNotification = new List<int>();

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
    }

    /// <summary>
    /// 加载预设文件完成DoSomething
    /// </summary>
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneBattleReadyWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    void AddEventListener()
    {

    }
}
