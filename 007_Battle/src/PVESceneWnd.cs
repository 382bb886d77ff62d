/*
 * Window that shows a chapter's scenes and keeps them current as sweep results and role info
 * updates arrive. OnOpen takes the component from the window root, initialises it with the PVE
 * proxy and shows the chapter passed in as transData. After that, HandleNotification sends each of
 * the three subscribed ids to that component. pveSceneWndComp is assigned in OnOpen, and OnRefresh
 * checks it for null before refreshing.
 */
using System.Collections.Generic;

using UnityEngine;

using CALNEREN.Interfaces;
using SanGuo.Protocol;

public class PVESceneWnd : BaseWnd
{
    private PVEProxy proxy;
	public PVESceneWndComponent pveSceneWndComp;

	/// <summary> Wnd的名称 </summary>
	public static string NAME = "PVESceneWnd";

	/// <summary>
	/// Ids returned from ListNotificationInterests; HandleNotification tests for exactly these
	/// three, using separate ifs rather than else-ifs.
	/// </summary>
	private List<int> mListNotification = new List<int>()
    {
        Game.GS.S2CMsg.S_MSG_PVESWEEP,
        Game.GS.S2CMsg.S_MSG_NOTIFYPVESWEEPAWARD,
        EventID.N2U_UPDATE_ROLE_INFO
    };
	override public IList<int> ListNotificationInterests()
	{
		return mListNotification;
	}

	override public void HandleNotification(INotification notification)
	{
        if (notification.ID == Game.GS.S2CMsg.S_MSG_PVESWEEP)
        {
            // The body is cast with as, so a body of another type reaches ShowPVESweep as null.
            pveSceneWndComp.ShowPVESweep(notification.Body as NGAckPVESweepDrop);
            pveSceneWndComp.UpdateChapterSceneWnd();
        }
        if (notification.ID == Game.GS.S2CMsg.S_MSG_NOTIFYPVESWEEPAWARD)
        {
            pveSceneWndComp.UpdateChapterSceneWnd();
            // After a sweep award the scene list is refreshed and a localized tip is queued.
            this.SendNotification(EventID.TIPS_UI_ADD, Game.GetLanguageByKey("CustomsPointUI00000023"));
        }
        if (notification.ID == EventID.N2U_UPDATE_ROLE_INFO)
        {
            PlayerProxy p = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            // Role info updates refresh the window only while the player proxy's hasPVESweep is
            // false.
            if (!p.hasPVESweep)
            {
                Debug.Log("sweep GSNtyUpdateRoleInfo");
                pveSceneWndComp.UpdateChapterSceneWnd();
            }
        }
	}


    /// <summary>
    /// 初始化组件并显示章节副本
    /// </summary>
    /// <param name="transData"></param>
    override protected void OnOpen(object transData)
    {
        base.OnOpen(transData);
        pveSceneWndComp = WndRootGameobject.GetComponent<PVESceneWndComponent>();
        proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        // If the proxy cannot be retrieved, the component is neither initialised nor shown.
        if (proxy != null)
        {
            // A transData value that is not a ChapterScene becomes null here.
            PVEProxy.ChapterScene chapterSceneData = transData as PVEProxy.ChapterScene;
            pveSceneWndComp.Init(proxy);
            pveSceneWndComp.ShowPVEChapterScenes(chapterSceneData);
        }
    }

    public override void OnRefresh()
    {
        base.OnRefresh();
        if (null != pveSceneWndComp)
        {
            pveSceneWndComp.UpdateChapterSceneWnd();
        }
    }


    protected override void OnClose()
    {
        base.OnClose();
    }
}
