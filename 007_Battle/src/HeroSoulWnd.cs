/*
 * Opens the soul-skill panel for one hero and keeps it current. OnOpen fetches the
 * HeroSoulWndComponent from the root object and, when open data is given, uses it as the hero id
 * to initialise the panel. Each MSG_HERO_FIGHT_SOUL_UP notification then asks that component to
 * redraw.
 */
using System.Collections;
using System.Collections.Generic;
using System;
public class HeroSoulWnd : BaseWnd
{
    //释放战魂窗口脚本
    HeroSoulWndComponent mHeroSoulWnd;
    public static String NAME = "HeroSoulWnd";
    List<int> mListNotification = new List<int>
    {
        NotificationID.MSG_HERO_FIGHT_SOUL_UP,
    };
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
    public override void HandleNotification(CALNEREN.Interfaces.INotification notification)
    {
        base.HandleNotification(notification);
        int id = notification.ID;
        switch (id)
        {
            case NotificationID.MSG_HERO_FIGHT_SOUL_UP:
                mHeroSoulWnd.RefreshHeroSoul();
                break;
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        // HandleNotification calls this reference directly, so it is assigned again on every open.
        mHeroSoulWnd = this.WndRootGameobject.GetComponent<HeroSoulWndComponent>();
        if (transData != null)
        {
            ulong nHeroID = 0;
            // If the text is not a number, TryParse leaves nHeroID at 0, and InitHeroSoul still
            // runs with hero id 0.
            ulong.TryParse(transData.ToString(), out nHeroID);
            mHeroSoulWnd.InitHeroSoul(nHeroID);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

}
