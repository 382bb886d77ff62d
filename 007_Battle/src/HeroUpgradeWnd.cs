/*
 * Shows the hero upgrade panel. OnOpen hands the component an index parsed from the open data, and
 * an equip acknowledgement refreshes the panel and then plays the level-up animation.
 */
using System;
using System.Collections.Generic;
using CALNEREN.Interfaces;

public class HeroUpgradeWnd : BaseWnd
{
    public UI_HeroUpgradeWnd mHeroUpgrade;

    public static String NAME = "HeroUpgradeWnd";
    private List<int> mListNotification = new List<int>()
    {
        GameCommandList.ACK_ROLE_EQUIP_TRUE
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        if (notification.ID == GameCommandList.ACK_ROLE_EQUIP_TRUE)
        {
            mHeroUpgrade.Refresh();
            mHeroUpgrade.ShowLevelUpAnim();
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mHeroUpgrade = WndRootGameobject.GetComponent<UI_HeroUpgradeWnd>();
        if ((null != mHeroUpgrade) && (null != transData))
        {
            int index = 0;
            // transData is read through its string form. If it does not parse, TryParse leaves
            // index at 0, so Init(0) runs.
            int.TryParse(transData.ToString(), out index);
            mHeroUpgrade.Init(index);
        }
    }
}
