/*
 * Hosts the artifact panel UI_ArtifactWnd. OnOpen finds the panel on the window root and parses an
 * artifact ID and a wash index from the comma-separated transData. It then shows the root and
 * calls the panel's Init. After that, the four notification IDs it registers are routed to
 * intensify, star or wash refreshes on the panel. OnRefresh reloads the hero list through
 * HeroProxy and redraws the artifact only in the main scene. The notification handler calls the
 * panel without a null check, so it relies on OnOpen having found the component.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroArtifactWnd : BaseWnd
{
    public UI_ArtifactWnd mAtrifacrWnd;
	public static string NAME = "HeroArtifactWnd";
    /// <summary>
    /// A notification reaches HandleNotification only if its ID is in this list, so each case in
    /// the switch needs a matching entry here.
    /// </summary>
    private List<int> mListNotification = new List<int> { 56582, 56584, 56588, 56599 };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(CALNEREN.Interfaces.INotification notification)
    {
        base.HandleNotification(notification);
        switch (notification.ID)
        {
            case 56582:
                mAtrifacrWnd.RefreshIntensify();
                break;
            case 56584:
                mAtrifacrWnd.RefreshStar();
                break;
            case 56588:
                mAtrifacrWnd.RefreshWash();
                break;
            case 56599:
                mAtrifacrWnd.RefreshWash();
                break;
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mAtrifacrWnd = WndRootGameobject.GetComponent<UI_ArtifactWnd>();
        if (mAtrifacrWnd != null && transData != null)
        {
            string[] infos = transData.ToString().Split(new char[] { ',' });
            int artifactid = 0;
            // Both values default to 0 when missing or unparsable. This differs from the save
            // window, where a missing wash index becomes 1.
            int washindex = 0;

            if (infos.Length > 0)
            {
                int.TryParse(infos[0], out artifactid);
                if (infos.Length > 1)
                {
                    int.TryParse(infos[1], out washindex);
                }
            }
            // The root is shown before Init, so the panel is already active while it fills itself.
            WndRootGameobject.SetActive(true);
            mAtrifacrWnd.Init(artifactid, washindex);
        }
    }

    public override void OnRefresh()
    {
        base.OnRefresh();
        HeroProxy h = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        h.RefreshHeroList();
        if (WndRootGameobject != null)
        {
            WndRootGameobject.SetActive(true);
            if (mAtrifacrWnd != null)
            {
                // The hero list is reloaded in every scene, but the artifact view is redrawn only
                // when the current scene is the main scene.
                if (Game.GetScenesManager().CurrentScene.SceneName == MainScene.NAME)
                {
                    mAtrifacrWnd.RefreshArtifact();
                }
            }
        }
    }
}
