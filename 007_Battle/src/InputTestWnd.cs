/*
 * Registers the input test window under its name with no notification interests. Opening and
 * closing only defer to the base window; the input cycling lives in InputTestWndComponent.
 */
using System;
using System.Collections.Generic;
using CALNEREN.Interfaces;

public class InputTestWnd : BaseWnd
{
    public static String NAME = "InputTestWnd";
    private List<int> mListNotification = new List<int>();

    public InputTestWnd()
        : base(NAME)
    { }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
    public override void HandleNotification(INotification notification)
    {

    }
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
    }
    protected override void OnClose()
    {
        base.OnClose();
    }
}
