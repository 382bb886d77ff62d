/*
 * Window mediator for the login notice. It listens for no notifications, calls ShowNotice on the
 * LoginNoticeComponent of its root when opened, and calls that component's OnClose before the base
 * close.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoginNoticeWnd : BaseWnd
{
    public static string NAME = "LoginNoticeWnd";
    private LoginNoticeComponent mLoginNoticeComp;
    private List<int> mListNotification = new List<int>();

    public LoginNoticeWnd()
        : base(NAME)
    { }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(CALNEREN.Interfaces.INotification notification)
    {
        base.HandleNotification(notification);
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mLoginNoticeComp = WndRootGameobject.GetComponent<LoginNoticeComponent>();
        mLoginNoticeComp.ShowNotice();
    }

    protected override void OnClose()
    {
        if (mLoginNoticeComp != null)
        {
            mLoginNoticeComp.OnClose();
        }

        base.OnClose();
    }
}
