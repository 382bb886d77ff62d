/*
 * Relays a fixed set of notifications to the HRSceneLegionCityBattleWndComponent found on the
 * window's root object. ListNotificationInterests returns the ID list, and HandleNotification
 * branches on each ID to refresh chat, the main scene, boss info, gold or HP on that component.
 * OnOpen looks the component up, so it is null before the window opens. Every branch checks it for
 * null first, so a notification that arrives earlier is ignored.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.Protocol;
using SanGuo.Battle;
using SanGuo.DB;

namespace SanGuo.Live
{
    /// <summary>
    /// Window registered under NAME that receives legion city battle notifications; the component
    /// it drives is looked up on the root object in OnOpen.
    /// </summary>
    public class PlayerLegionCityBattleWnd : BaseWnd
    {
        public static string NAME = "PlayerLegionCityBattleWnd";

        public bool mLogSign;

        /// <summary>
        /// Assigned in OnOpen from WndRootGameobject. Every notification branch tests it for null,
        /// so notifications that arrive before the window has opened do nothing.
        /// </summary>
        private HRSceneLegionCityBattleWndComponent mMainSceneWndComp;

        /// <summary>
        /// Returned as-is by ListNotificationInterests. HandleNotification has a branch for each of
        /// these IDs, so a new branch also needs its ID added to this list.
        /// </summary>
        private List<int> mListNotification = new List<int>()
    {
        NotifyID.TEAM_GAME_CHAT_MSG,
        NotifyID.TEAM_GAME_CHAT_HISTORY,
        NotifyID.TEAM_GAME_FINAL_LIST,
        NotifyID.TEAM_GAME_SELF_UPDATE,
        NotifyID.TEAM_GAME_CLEAR_CHATMSG,
        NotifyID.SEND_COMMAND,
        NotifyID.LIVE_ALIVE_ACTIVITY,
        NotifyID.LIVE_FORWARD_BETTING_REFRESH,
        NotifyID.LIVE_CLOSE_REWARD,
        NotifyID.LIVE_REALIVEDESC,
        NotifyID.UPDATE_GQJ_INFO,
        NotifyID.TEAM_GAME_NEWS_BRADCAST,
        NotifyID.USER_GOLD_UPDATE,
        NotifyID.USER_HP_UPDATE
    };

        public override IList<int> ListNotificationInterests()
        {
            return mListNotification;
        }
        public override void HandleNotification(INotification notification)
        {
            // Runs the base handling before the window-specific branches.
            base.HandleNotification(notification);

            if (notification.ID == NotifyID.TEAM_GAME_CHAT_MSG)
            {
            }
            else if (notification.ID == NotifyID.TEAM_GAME_CHAT_HISTORY)
            {
                if (mMainSceneWndComp != null)
                {
                    // A chat history reset runs ClearAllData10 and then ClearAllData(false), in
                    // that order.
                    mMainSceneWndComp.mUILegionWarCommonPart.ChatWndComponent.ClearAllData10();
                    mMainSceneWndComp.mUILegionWarCommonPart.ChatWndComponent.ClearAllData(false);
                }
            }
            else if (notification.ID == NotifyID.TEAM_GAME_FINAL_LIST)
            {
                if (mMainSceneWndComp != null)
                {
                    // The chat proxy's GunMain3 flag picks which list clear runs.
                    // ClearAllData(false) follows in both cases, so the final refresh always runs
                    // after the chosen clear.
                    ChatProxy chatProxy = Facade.RetrieveProxy(ChatProxy.NAME) as ChatProxy;
                    if (chatProxy.GunMain3)
                    {
                        mMainSceneWndComp.mUILegionWarCommonPart.ChatWndComponent.ClearAllData10();
                    }
                    else
                    {
                        mMainSceneWndComp.mUILegionWarCommonPart.ChatWndComponent.ClearAllData11();
                    }

                    mMainSceneWndComp.mUILegionWarCommonPart.ChatWndComponent.ClearAllData(false);
                }
            }
            else if (notification.ID == NotifyID.TEAM_GAME_SELF_UPDATE)
            {
                if (mMainSceneWndComp != null)
                {
                    // A self update only re-initialises the chat component's RPG data and leaves
                    // the chat lists as they are.
                    mMainSceneWndComp.mUILegionWarCommonPart.ChatWndComponent.InitRPGData();
                }
            }
            else if (notification.ID == NotifyID.TEAM_GAME_CLEAR_CHATMSG)
            {
                if (mMainSceneWndComp != null)
                {
                    // Clearing chat messages calls ClearAllData1 with true. The history and final
                    // list branches above call ClearAllData with false.
                    mMainSceneWndComp.mUILegionWarCommonPart.ChatWndComponent.ClearAllData1(true);

                }
            }
            else if (notification.ID == NotifyID.SEND_COMMAND)//排行榜发送消息
            {
                if (mMainSceneWndComp != null)
                {
                    // The trailing comment marks this as the ranking send-message path; it asks
                    // the chat component to show role info.
                    mMainSceneWndComp.mUILegionWarCommonPart.ChatWndComponent.AckRolesShowInfo();

                }
            }
            else if (notification.ID == NotifyID.LIVE_ALIVE_ACTIVITY)//活动刷新
            {
                if (mMainSceneWndComp != null)
                {
                    // Activity refresh and the betting refresh below both end in the same
                    // InitDataMainScene(false) call.
                    mMainSceneWndComp.InitDataMainScene(false);

                }
            }
            else if (notification.ID == NotifyID.LIVE_FORWARD_BETTING_REFRESH)//竞猜版块刷新
            {
                if (mMainSceneWndComp != null)
                {
                    mMainSceneWndComp.InitDataMainScene(false);
                }
            }
            else if (notification.ID == NotifyID.LIVE_CLOSE_REWARD)
            {
                if (mMainSceneWndComp != null)
                {
                    // Closing the reward hands off to the component's CloseInvoke.
                    mMainSceneWndComp.CloseInvoke();
                }
            }
            else if (notification.ID == NotifyID.LIVE_REALIVEDESC)
            {
                if (mMainSceneWndComp != null)
                {
                    mMainSceneWndComp.UserAlive();
                }
            }
            else if (notification.ID == NotifyID.UPDATE_GQJ_INFO)
            {
                if (mMainSceneWndComp != null)
                {
                    // A GQJ info update reloads only the component's InitData1 part.
                    mMainSceneWndComp.InitData1();
                }
            }
            else if (notification.ID == NotifyID.TEAM_GAME_NEWS_BRADCAST)
            {
                if (mMainSceneWndComp != null)
                {
                    // A news broadcast re-runs the shared common part's InitDataMainScene, not the
                    // component's own InitDataMainScene.
                    mMainSceneWndComp.mUILegionWarCommonPart.InitDataMainScene();
                }
            }
            else if (notification.ID == NotifyID.USER_GOLD_UPDATE)
            {
                // These two branches check the component for null, like the ones above.
                if (mMainSceneWndComp != null)
                {
                    mMainSceneWndComp.mUILegionWarCommonPart.RefreshGolds();
                }
            }
            else if (notification.ID == NotifyID.USER_HP_UPDATE)
            {
                if (mMainSceneWndComp != null)
                {
                    mMainSceneWndComp.mUILegionWarCommonPart.RefreshSelfInfo();
                }
            }
        }


        protected override void OnOpen(object transData)
        {
            base.OnOpen(transData);
            // The component must be on the root object itself, because GetComponent searches only
            // that object. If it is missing, the field stays null and every notification is
            // skipped.
            mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneLegionCityBattleWndComponent>();

        }
        protected override void OnClose()
        {
            // Closing defers entirely to the base window.
            base.OnClose();
        }
        private void AddEventListener()
        {
        }
    }
}
