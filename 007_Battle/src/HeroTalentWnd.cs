/*
 * Opens a hero's talent panel. OnOpen fetches HeroTalentWndComponent from the root object and
 * initialises it with a hero id and talent type taken from the open data. Talent-property and halo
 * notifications, like OnRefresh, make the component redraw its talents.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;

public class HeroTalentWnd : BaseWnd {
    public HeroTalentWndComponent mHeroTalentWndComp;

    public static String NAME = "HeroTalentWnd";

    List<int> mListNotification = new List<int> {
        NotificationID.MSG_HERO_TALENT_PROPERTY,
        NotificationID.MSG_HERO_HALO,
    };

    public override IList<int> ListNotificationInterests () {
        return mListNotification;
    }

    public override void HandleNotification (CALNEREN.Interfaces.INotification notification) {
        base.HandleNotification (notification);
        int id = notification.ID;

        switch (id) {
            case NotificationID.MSG_HERO_TALENT_PROPERTY:
                mHeroTalentWndComp.RefreshTalent();
                break;
            case NotificationID.MSG_HERO_HALO:
                mHeroTalentWndComp.RefreshTalent();
                break;
        }
    }

    protected override void OnOpen (object transData) {
        base.OnOpen (transData);
        
        mHeroTalentWndComp = this.WndRootGameobject.GetComponent<HeroTalentWndComponent> ();

        if (mHeroTalentWndComp != null && transData != null) {
            // The open data must read "heroId_talentType". For example, "1001_2" gives hero 1001
            // and talent type 2, cast to TalentType. int.Parse throws on non-numeric parts, and
            // text without an underscore has no strs[1].
            string[] strs = transData.ToString().Split('_');
            int talentType = int.Parse(strs[1]);
            int heroID = int.Parse(strs[0]);

            mHeroTalentWndComp.Init(heroID, (HeroTalentWndComponent.TalentType)talentType);
        }
    }

    public override void OnRefresh(){
        base.OnRefresh();
        // Redraws only once the root object and the component both exist, so a refresh before
        // OnOpen does nothing.
        if((WndRootGameobject != null) && (mHeroTalentWndComp != null))
        mHeroTalentWndComp.RefreshTalent();
    }
}
