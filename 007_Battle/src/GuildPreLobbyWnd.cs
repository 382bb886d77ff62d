/*
 * Window controller for the guild pre-lobby. It subscribes to a fixed list of guild and player
 * notifications. Once OnOpen has found the lobby component, it sends each notification to the
 * matching component method, mostly passing data already stored on the guild proxy. Some
 * notifications carry their data in the body instead: a page key for member lists, an operation
 * type for member changes, an operation record, or a four-number flag string that becomes a flag
 * change request. An approval operation closes this window, opens the GuildPreWnd window and
 * requests the guild list.
 */
using System.Collections.Generic;
using UnityEngine;

using CALNEREN.Interfaces;		// Notification, for using INotification.
using CALNEREN.Patterns;   // Facade, for using Facade functions.

using SanGuo.DB;
using SanGuo.Protocol;

public class GuildPreLobbyWnd : BaseWnd
{
    public NewGuildPreLobbyComponent mGuildPreLobbyComp;
    /// <summary>
    /// These are the ids that ListNotificationInterests reports for this window.
    /// </summary>
    public List<int> mListNotification = new List<int>()
    {
        NotificationID.NC_ResGuildSimpleInfo,
        NotificationID.NC_ResGuildApplyRecord,
        NotificationID.NC_ResGuildMemList,
        NotificationID.NC_ResGuildNotification,
        NotificationID.NC_RES_GUILD_DONATE,
        NotificationID.NC_RES_GUILD_MEMBER,
        NotificationID.NC_RES_GUILD_LOG,
        NotificationID.NC_RES_GUILD_OPERATION,
        NotificationID.NC_RES_GUILD_MODIFYFLAG,
        NotificationID.NC_RESPlayerInfo,
        NotificationID.NC_ResGuildModifyFlag,
        NotificationID.NC_ResGuildModifyName,
        NotificationID.NC_ResGuildModifyBroadcast,
        NotificationID.NC_ResGuildMemberData
    };



    public static string NAME = "GuildPreLobbyWnd";
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        // The component is found only in OnOpen. Until then every notification just logs an error.
        if (mGuildPreLobbyComp != null)
        {
            // The proxy is fetched once per notification and read by most of the branches below.
            GuildProxy mGuildProxy = Facade.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            if (notification.ID == NotificationID.NC_ResGuildSimpleInfo)
            {
                mGuildPreLobbyComp.ServerGuildData(mGuildProxy.lobbyGuildInfo);
            }
            if (notification.ID == NotificationID.NC_ResGuildApplyRecord)
            {
                mGuildPreLobbyComp.ServerGuildApplyList(mGuildProxy.guildApplyListInfo.members);
            }
            if (notification.ID == NotificationID.NC_ResGuildMemList)
            {
                // The body is unboxed as a uint page key. A body of any other type throws, and a
                // key missing from the dictionary throws.
                mGuildPreLobbyComp.ServerGuildMemberList(mGuildProxy.guildMemberPagesDic[(uint)(notification.Body)]);
            }
            if (notification.ID == NotificationID.NC_ResGuildNotification)
            {
            }
            if (notification.ID == NotificationID.NC_RES_GUILD_DONATE)
            {
                mGuildPreLobbyComp.ServerDonate(mGuildProxy.lobbyGuildInfo);
            }
            if (notification.ID == NotificationID.NC_RES_GUILD_MEMBER)
            {
                // The body is turned into a string and parsed as a byte. Text that does not parse
                // leaves opType at 0.
                if (!string.IsNullOrEmpty(notification.Body.ToString()))
                {
                    byte opType = 0;
                    byte.TryParse(notification.Body.ToString(), out opType);
                    // Only transfer operations update the component; other member operation types
                    // are ignored.
                    if (opType == (byte)NGLeague.TYPE_TRANSFER)
                    {
                        mGuildPreLobbyComp.ServerGuildTransfer();
                    }
                }
            }
            if (notification.ID == NotificationID.NC_RES_GUILD_LOG)
            {
                mGuildPreLobbyComp.ServerGuildLog(mGuildProxy.leagueLogDic);
            }
            if (notification.ID == NotificationID.NC_RES_GUILD_OPERATION)
            {
                if (!string.IsNullOrEmpty(notification.Body.ToString()))
                {
                    // The body has to be an NGAckLeagueMemberOP; only an approve operation acts.
                    NGAckLeagueMemberOP tempData = (NGAckLeagueMemberOP)notification.Body;
                    if (tempData.operation == (byte)NGLeague.TYPE_APPROVE)
                    {
                        GuildProxy guildProxy = Facade.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
                        // This window is closed first, then the pre-guild window is opened, then
                        // the guild list is requested.
                        Game.GetUIManager().CloseWnd(NAME);
                        Game.GetUIManager().OpenWnd(GuildPreWnd.NAME);
                        guildProxy.SendReqProGuildList();
                    }
                }
            }



            if (notification.ID == NotificationID.NC_RES_GUILD_MODIFYFLAG)
            {
                // The body is "color,shape,decorate,dcolor" in that order. "3,1,2,5" sets color 3,
                // shape 1, decorate 2 and dcolor 5.
                string paraStr = (string)(notification.Body);

                if (!string.IsNullOrEmpty(paraStr))
                {
                    List<int> paraList = new List<int>();
                    CommonFunc.StringSplitListValue(paraStr, paraList, ',');
                    // A string with any other number of values sends no request.
                    if (paraList.Count == 4)
                    {
                        GuildProxy guildProxy = Facade.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
                        NGReqChangeLeagueFlag Info = new NGReqChangeLeagueFlag();
                        {
                            Info.color = (uint)paraList[0];
                            Info.shape = (uint)paraList[1];
                            Info.decorate = (uint)paraList[2];
                            Info.dcolor = (uint)paraList[3];
                        };

                        guildProxy.SendReqChangeLeagueFlag(Info);
                    }

                }


            }



            // The silver label is refreshed only while the donate window is active.
            if (notification.ID == NotificationID.NC_RESPlayerInfo && mGuildPreLobbyComp.donateWnd.gameObject.activeSelf)
            {
                PlayerProxy prop = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                {
                    mGuildPreLobbyComp.donateWnd.possessMoney.text = string.Format("[b]{0}", prop.silver);
                }
            }
            if (notification.ID == NotificationID.NC_ResGuildModifyFlag)
            {
                mGuildPreLobbyComp.ServerGuildFlag(mGuildProxy.lobbyGuildInfo);
            }
            if (notification.ID == NotificationID.NC_ResGuildModifyName)
            {
                mGuildPreLobbyComp.ServerGuildName(mGuildProxy.lobbyGuildInfo);
            }
            if (notification.ID == NotificationID.NC_ResGuildModifyBroadcast)
            {
                mGuildPreLobbyComp.ServerGuildBroad(mGuildProxy.lobbyGuildInfo);
            }
            if (notification.ID == NotificationID.NC_ResGuildMemberData)
            {
                mGuildPreLobbyComp.ServerGuildMemberData();
            }
            // Member list notifications match here as well as the branch above. The component
            // therefore receives the keyed page first and then the whole page collection.
            if (notification.ID == NotificationID.NC_ResGuildMemList)
            {
                mGuildPreLobbyComp.ServerGuildMemberList(mGuildProxy.guildMemberPages);
            }
        }
        else
        {
            // Logged when a notification arrives before OnOpen has found the component.
            Debug.LogError("Null");
        }

    }


    protected override void OnOpen(System.Object transData)
    {
        base.OnOpen(transData);

        mGuildPreLobbyComp = WndRootGameobject.GetComponent<NewGuildPreLobbyComponent>();


    }
    protected override void OnClose()
    {
        base.OnClose();
    }
}
