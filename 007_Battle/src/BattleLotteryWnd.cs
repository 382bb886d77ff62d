/*
 * Mediator for the lottery window, registered under NAME. Its interest list stays empty and
 * HandleNotification ignores anything it receives, so opening and closing behave exactly as in
 * BaseWnd.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.Protocol;
using SanGuo.DB;
using CALNEREN.Interfaces;

public class BattleLotteryWnd : BaseWnd
{
    public BattleLotteryWnd()
        : base(NAME)
    {

    }

    public static string NAME = "BattleLotteryWnd";
    List<int> mListNotification = new List<int>();

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
    }

    public override void HandleNotification(INotification notification)
    {
    }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
