/*
 * Binds the new camp-battle screen to its battle, task, gift, ghost, rank and chat notifications.
 * HandleNotification either calls the screen component directly, often passing a typed reply cast
 * from notification.Body, or, for chat and scene events, reaches through the component's
 * ChatWndComponent. The battle cases use the component without checking it, while the chat and
 * scene cases first test it for null. The component is looked up on the window root in OnOpen
 * after the base open runs.
 */
using CALNEREN.Core;
using CALNEREN.Interfaces;
using System.Collections.Generic;
using System;

using SanGuo.Protocol;

public class PlayerCampNewBattleWnd : BaseWnd
{
    public static string NAME = "PlayerCampNewBattleWnd";
    public bool mLogSign;

    //MonoBehaviour的类
    HRSceneCampNewBattleWndComponent mMainSceneWndComp;

    //通知的序列
    private List<int> mListNotification = new List<int>()
    {
        NotificationDefine.NQ_ACK_CampNewBattleInfo,
        NotificationDefine.NQ_ACK_CampNewBattleSelfGroupInfo,
        NotificationDefine.NQ_ACK_CampNewBattleOnePointData,
        NotificationDefine.NQ_ACK_CampNewBattleNationalTask,
        NotificationDefine.NQ_ACK_CampNewBattleLuckGift,
        NotificationDefine.NQ_ActRank,
        NotificationDefine.NQ_ACK_CampNewBattleSelfTaskData,
        NotificationDefine.NQ_ACK_CampNewBattleSelfLuckGift,
        NotificationDefine.CampNewBattleHitRespone,
        NotificationDefine.NQ_ACK_CampNewBattleHit,

        NotificationDefine.NA_ACK_CampNewBattleGhostInfo,
        NotificationDefine.CampNewBattleDeleteGhosttRespone,

        NotificationDefine.LCYXJieMianChangeRsp,

        NotificationDefine.NC_Camp_New_Btl_Hit,
        NotificationDefine.NC_RPG_Result_Response,
        NotificationDefine.NA_NC_Role_LeaveScene,

        NotificationDefine.NC_RegreatMessage,
        NotificationDefine.NC_CleanMessage,

        NotificationDefine.NQ_CloseTitlePanel,

    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        // NC_Camp_New_Btl_Hit and NC_RPG_Result_Response are subscribed without a case, so only
        // the base handler acts on them.
        switch (notification.ID)
        {
            case NotificationDefine.NQ_ACK_CampNewBattleInfo:
                mMainSceneWndComp.InitActRankData();
                break;
            case NotificationDefine.NQ_ACK_CampNewBattleSelfGroupInfo:
                // Convert.ToUInt32 accepts any convertible Body: a boxed int 7 becomes 7u, a null
                // Body becomes 0, and a negative or too large value throws OverflowException.
                mMainSceneWndComp.InitSelfGroupData(System.Convert.ToUInt32(notification.Body));
                break;
            case NotificationDefine.NQ_ACK_CampNewBattleHit:
                // The explicit casts here and below need Body to be the named reply type or null;
                // any other type throws InvalidCastException.
                mMainSceneWndComp.StartBattle((NGAckCampNewBattleHit)notification.Body);
                break;
            case NotificationDefine.NQ_ACK_CampNewBattleOnePointData://显示占领兵符
                mMainSceneWndComp.OpenPointPanel((NGAckCampNewBattleOnePointData)notification.Body);
                break;
            case NotificationDefine.NQ_ACK_CampNewBattleNationalTask:
                // SetCampTask is overloaded, and the cast type decides which version runs:
                // national task data here, self task data in the case below.
                mMainSceneWndComp.SetCampTask((NGAckCampNewBattleNationalTask)notification.Body);
                break;
            case NotificationDefine.NQ_ACK_CampNewBattleLuckGift:
                // Both gift acknowledgments, the shared one and the self one, end in the same
                // GetGift call with no payload.
                mMainSceneWndComp.GetGift();
                break;
            case NotificationDefine.NQ_ACK_CampNewBattleSelfTaskData:
                mMainSceneWndComp.SetCampTask((NGAckCampNewBattleSelfTaskData)notification.Body);
                break;
            case NotificationDefine.NQ_ACK_CampNewBattleSelfLuckGift:
                mMainSceneWndComp.GetGift();
                break;
            case NotificationDefine.CampNewBattleHitRespone:
                // This hit response carries raw bytes, so the byte[] overload of StartBattle runs
                // instead of the typed one used for NQ_ACK_CampNewBattleHit.
                mMainSceneWndComp.StartBattle((byte[])notification.Body);
                break;
            case NotificationDefine.NQ_ActRank:
                mMainSceneWndComp.OpenRank();
                break;
            case NotificationDefine.NA_ACK_CampNewBattleGhostInfo:
                mMainSceneWndComp.RetrunAckCampNewBattleGhostInfo();
                break;
            case NotificationDefine.CampNewBattleDeleteGhosttRespone:
                mMainSceneWndComp.RetrunAckCampNewBattleDeleteGhost();
                break;

            case NotificationDefine.NC_RegreatMessage:

                if (mMainSceneWndComp != null)
                {
                    // Always clears with ClearAllData10 before the general ClearAllData(false),
                    // unlike the clean-message case, which picks between two variants.
                    mMainSceneWndComp.ChatWndComponent.ClearAllData10();
                    mMainSceneWndComp.ChatWndComponent.ClearAllData(false);
                }
                break;
            case NotificationDefine.NC_CleanMessage:
                if (mMainSceneWndComp != null)
                {
                    ChatProxy chatProxy = Facade.RetrieveProxy(ChatProxy.NAME) as ChatProxy;
                    // GunMain3 on the chat proxy picks ClearAllData10 when true and ClearAllData11
                    // when false; either way ClearAllData(false) follows.
                    if (chatProxy.GunMain3)
                    {
                        mMainSceneWndComp.ChatWndComponent.ClearAllData10();
                    }
                    else
                    {
                        mMainSceneWndComp.ChatWndComponent.ClearAllData11();
                    }
                    mMainSceneWndComp.ChatWndComponent.ClearAllData(false);
                }
                break;

            case NotificationDefine.LCYXJieMianChangeRsp:
                if (mMainSceneWndComp != null)
                {
                    mMainSceneWndComp.ChatWndComponent.InitRPGData();
                }
                break;

            case NotificationDefine.NQ_CloseTitlePanel:
                {
                    if (mMainSceneWndComp != null)
                    {
                        mMainSceneWndComp.ChatWndComponent.ClearAllData1(true);
                    }
                }
                break;
            case NotificationDefine.NA_NC_Role_LeaveScene:
                {
                    if (mMainSceneWndComp != null)
                    {
                        // A role leaving the scene refreshes the shown role info through the chat
                        // component.
                        mMainSceneWndComp.ChatWndComponent.AckRolesShowInfo();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 加载预设文件完成DoSomething
    /// </summary>
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneCampNewBattleWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    void AddEventListener()
    {

    }
}
