/*
 * Runs the league battle main panel. It subscribes to league, chat and stone-usage commands and
 * forwards each one to UI_LeagueCityWnd, or to the chat and gold parts of its shared legion-war
 * section. Data that LeagueFightProxy already holds at open time is applied in OnOpen, and later
 * server acknowledgements arrive through HandleNotification, so the panel is filled whichever
 * comes first.
 */
using System;
using System.Collections.Generic;
using CALNEREN.Interfaces;

//群雄逐鹿主界面
//改成对抗战主面板
public class LeagueCityWnd : BaseWnd
{
    public UI_LeagueCityWnd m_league;
    private List<int> mListNotification = new List<int>()
    {
        GameCommandList.ACK_LEAGUE_CITY_INFO,
        GameCommandList.ACK_LEAGUE_CITY_USER_INFO,
        GameCommandList.ACK_LEAGUE_SCENE_USER,
        GameCommandList.LEAGUE_CITY_END,
        GameCommandList.CTS_COMMAND_LEAGUE_CITY_OPEN_MAINSCENE,
        GameCommandList.SET_CHAT_RESET,
        GameCommandList.SET_CHAT_RESET_NEW,
        GameCommandList.SET_CHAT_RPG,
        GameCommandList.ACK_ROLES_SHOWINFO,
        GameCommandList.SET_CHAT_RESET_MAGICBOX,
        GameCommandList.SYN_ROLES_USESTONES
    };

    public static String NAME = "LeagueCityWnd";

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        // League commands act only when both the root object and the component exist, since they
        // redraw window content. Chat commands only need the component.
        switch (notification.ID)
        {
            case GameCommandList.ACK_LEAGUE_CITY_INFO://取对抗战相关信息
                if (null != WndRootGameobject && null != m_league)
                {
                    m_league.Init();
                }
                break;
            case GameCommandList.ACK_LEAGUE_CITY_USER_INFO://刷新对抗战军团成员伤兵数量
                if (null != WndRootGameobject && null != m_league)
                {
                    m_league.SetUserList();
                }
                break;
            case GameCommandList.ACK_LEAGUE_SCENE_USER://刷新对抗战角色是否存活
                if (null != WndRootGameobject && null != m_league)
                {
                    m_league.UserAlive();
                }
                break;
            case GameCommandList.LEAGUE_CITY_END://对抗战结束
                if (null != WndRootGameobject && null != m_league)
                {
                    m_league.CloseInvoke();
                }
                break;
            // Opening the main scene from the league city reinitialises the shared legion-war
            // part's main-scene data, guarded like the other league commands.
            case GameCommandList.CTS_COMMAND_LEAGUE_CITY_OPEN_MAINSCENE:
                if (null != WndRootGameobject && null != m_league)
                {
                    m_league.mUILegionWarCommonPart.InitDataMainScene();
                }
                break;
            case GameCommandList.SET_CHAT_RESET:
                if (null != m_league)
                {
                    m_league.mUILegionWarCommonPart.ChatWndComponent.ClearAllData10();
                    m_league.mUILegionWarCommonPart.ChatWndComponent.ClearAllData(false);
                }
                break;
            case GameCommandList.SET_CHAT_RESET_NEW:
                if (null != m_league)
                {
                    ChatProxy pChatProxy = Facade.RetrieveProxy(ChatProxy.NAME) as ChatProxy;
                    // ChatProxy.GunMain3 decides which of the two numbered clears runs.
                    // ClearAllData(false) follows in either case, so a true flag matches the plain
                    // reset above.
                    if (pChatProxy.GunMain3)
                    {
                        m_league.mUILegionWarCommonPart.ChatWndComponent.ClearAllData10();
                    }
                    else
                    {
                        m_league.mUILegionWarCommonPart.ChatWndComponent.ClearAllData11();
                    }
                    m_league.mUILegionWarCommonPart.ChatWndComponent.ClearAllData(false);
                }
                break;
            // Chat commands are routed to the chat component inside the shared legion-war part, so
            // chat keeps updating while this panel is open.
            case GameCommandList.SET_CHAT_RPG:
                if (null != m_league)
                {
                    m_league.mUILegionWarCommonPart.ChatWndComponent.InitRPGData();
                }
                break;
            case GameCommandList.ACK_ROLES_SHOWINFO:
                if (null != m_league)
                {
                    m_league.mUILegionWarCommonPart.ChatWndComponent.AckRolesShowInfo();
                }
                break;
            case GameCommandList.SET_CHAT_RESET_MAGICBOX:
                if (null != m_league)
                {
                    m_league.mUILegionWarCommonPart.ChatWndComponent.ClearAllData1(true);
                }
                break;
            case GameCommandList.SYN_ROLES_USESTONES:
                // Refreshes the gold display in the shared part after stones are used.
                m_league.mUILegionWarCommonPart.RefreshGolds();
                break;
        }
    }
    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        m_league = WndRootGameobject.GetComponent<UI_LeagueCityWnd>();
        LeagueFightProxy pProxy = Facade.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
        if (null != WndRootGameobject && null != m_league)
        {
            // Init runs only if city info has already been received; otherwise
            // ACK_LEAGUE_CITY_INFO calls it later. Likewise, SetUserList waits for the user list
            // or for ACK_LEAGUE_CITY_USER_INFO.
            if (null != pProxy.cityInfo)
            {
                m_league.Init();
            }
            if (null != pProxy.userInfoList)
            {
                m_league.SetUserList();
            }
        }
    }
}
