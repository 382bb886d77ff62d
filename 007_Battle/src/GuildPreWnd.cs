/*
 * Guild selection window that reacts to a fixed set of notifications and forwards their data to
 * GuildPreWndComponent. Opening it shows the component and requests the guild list; the answer
 * arrives as 51988 and is drawn from GuildProxy. Notifications that put the player into a guild
 * close this window and open GuildPreLobbyWnd, and 1179652 carries the flag string built by
 * GuildFlagCreateComponent. All handling is skipped while the window is inactive.
 */
using System.Collections.Generic;
using SanGuo.Protocol;

public class GuildPreWnd : BaseWnd
{
    public GuildPreWndComponent mGuildPreWndComp;
    /// <summary>
    /// Only these IDs are delivered to HandleNotification, so a new ID handled below must also be
    /// added here.
    /// </summary>
    private List<int> mListNotification = new List<int>() { 51970, 58114, 1179653, 51972, 51988, 51974, 51976, 1179652, 51990, 52039, 51993 };

    public static string NAME = "GuildPreWnd";
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
    public override void HandleNotification(CALNEREN.Interfaces.INotification notification)
    {
        if (IsActive())
        {

            GuildProxy guildProxy = Facade.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            // The checks are separate ifs rather than else-ifs, but the IDs differ, so one
            // notification runs at most one branch.
            if (notification.ID == 51970)
            {
            }
            if (notification.ID == 58114)
            {
                mGuildPreWndComp.ReturnAckRankList();
            }
            if (notification.ID == 1179653)
            {
                mGuildPreWndComp.InitData();
            }
            if (notification.ID == 51972)
            {
                SendNotification(1114117, Game.GetLanguageByKey("GuildCreateUI0028"));
                Game.GetUIManager().CloseWnd(NAME, false);
                Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true, null, EUILayer.MaxLayer);
            }

            if (notification.ID == 51988)
            {
                mGuildPreWndComp.ShowProGuildList(guildProxy.proGuildList);
            }
            if (notification.ID == 51974)
            {

            }
            if (notification.ID == 51976)
            {
                NGAckFindLeague msg = notification.Body as NGAckFindLeague;
                mGuildPreWndComp.ShowGuildFind(msg);
            }
            if (notification.ID == 1179652)
            {
                // The body is cast directly to string, and a null or empty string is ignored. For
                // example, "2,0,5,1" updates the icon with those four indices.
                string str = (string)notification.Body;
                if (!string.IsNullOrEmpty(str))
                {
                    List<int> intlist = new List<int>();
                    CommonFunc.StringSplitListValue(str, intlist, ',');
                    if (intlist.Count == 4)
                        mGuildPreWndComp.UpdateCreateFlagIcon(intlist[0], intlist[1], intlist[2], intlist[3]);
                }
            }
            if (notification.ID == 51990)
            {
                NGAckLeagueMemberOP msg = (NGAckLeagueMemberOP)notification.Body;

                // Operation 1 with state 2 moves the player into the guild lobby. Any other state
                // for operation 1 shows the GuildCreateUI0026 message, and other operations are
                // ignored.
                if (msg.operation == 1)
                {
                    if (msg.state == 2u)
                    {
                        Game.GetUIManager().CloseWnd(NAME, false);
                        Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        Facade.SendNotification(1114117, Game.GetLanguageByKey("GuildHallUI0056"));
                    }
                    else
                    {
                        Facade.SendNotification(1114117, Game.GetLanguageByKey("GuildCreateUI0026"));
                    }
                }
            }
            if (notification.ID == 52039)
            {
                Game.GetUIManager().CloseWnd(NAME, false);
                Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true, null, EUILayer.MaxLayer);
                Facade.SendNotification(1114117, Game.GetLanguageByKey("GuildHallUI0056"));
            }

            if (notification.ID == 51993)
            {
                // Shows a confirmation; on accepting, it requests a fade-in with
                // ErrorBattleFadeInSceneLoadingEnd as the callback run when the fade ends.
                ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("LeagueMovedOut"), delegate()
                {
                    Facade.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(ErrorBattleFadeInSceneLoadingEnd));
                }, false);
            }
        }
    }

    /// <summary>
    /// Closes every window and reopens the guild screen that fits the player. A nonzero leagueID
    /// opens the lobby; otherwise this window opens again and the guild list is requested.
    /// </summary>
    private void ErrorBattleFadeInSceneLoadingEnd()
    {
        Game.GetUIManager().CloseAllWnd();
        GuildProxy guildProxy = Facade.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (playerProxy.playerBaseInfo.leagueID != 0)
        {
            Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true, null, EUILayer.MaxLayer);
        }
        else
        {
            Game.GetUIManager().OpenWnd(GuildPreWnd.NAME, true, false, null, EUILayer.MaxLayer);
            guildProxy.SendReqProGuildList();

        }
    }
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mGuildPreWndComp = WndRootGameobject.GetComponent<GuildPreWndComponent>();
        mGuildPreWndComp.Show();

        GuildProxy guildProxy = Facade.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        guildProxy.SendReqProGuildList();
    }

    protected override void OnClose()
    {
        base.OnClose();

    }
}
