/*
 * Login window registered under NAME whose notification handling and open handling only defer to
 * BaseWnd.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using SanGuo.Protocol;

/// <summary>
/// 应用宝登录界面
/// </summary>
public class YYBLoginWnd : BaseWnd
{
    public static string NAME = "YYBLoginWnd";

    public YYBLoginWnd()
        : base(NAME)
    {
    }

     
    //不放到datacenter, 省得退出了还要重置
    private List<int> mListNotification = new List<int>();
    /// <summary>
    /// Returns the same instance-owned list, which starts empty, so the window lists no message IDs
    /// of interest.
    /// </summary>
    public override IList<int> ListNotificationInterests()
    {
        return this.mListNotification;
    }


    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
    }

}
