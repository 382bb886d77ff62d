/*
 * Passes star-list, star-gift-list and sweep-reply notifications to the scene component that the
 * window looks up on open; each case does nothing while that component is null.
 */
using CALNEREN.Interfaces;
using System.Collections.Generic;
using UnityEngine;
public class PlayerGetStarWnd : BaseWnd
{
    private HRSceneGetStarWndComponent mMainSceneWndComp;

    public bool mLogSign = false;
    public static string NAME = "PlayerGetStarWnd";
    /// <summary>
    /// ListNotificationInterests returns this list, and each ID has a matching case in
    /// HandleNotification, so a new ID needs a case there too.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        Protocol.Get_Star_List_Sback,
        Protocol.Get_Star_Gift_List_Sback,
        GSHeadCode.NAC_ACK_GET_STAR_SWEET
    };
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        // The base handler runs for every ID, even while the component is null.
        base.HandleNotification(notification);

       

        switch (notification.ID)
        {
             case Protocol.Get_Star_List_Sback:
                if(mMainSceneWndComp!=null)
                   mMainSceneWndComp.InitGetStarData();
                break;
            case Protocol.Get_Star_Gift_List_Sback:
                if (mMainSceneWndComp != null)
                    mMainSceneWndComp.InitGetStarGift();
                break;
            // The sweep's reply plays the sweep, which then opens its rewards.
            case GSHeadCode.NAC_ACK_GET_STAR_SWEET:
                if (mMainSceneWndComp != null)
                    mMainSceneWndComp.SendAckGetStarSweetBack();
                break;
        }
    }



    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        // Unity's GetComponent returns null if the root lacks the component, so the switch cases
        // then skip their calls.
        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneGetStarWndComponent>();
    }
    protected override void OnClose()
    {
        // The component reference is not cleared here.
        base.OnClose();
    }
    private void AddEventListener()
    {
    }
}
