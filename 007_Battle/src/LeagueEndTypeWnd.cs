/*
 * Shows the league battle end screen. On open it closes the main scene, guild lobby, league city,
 * legion city battle, guild war record and rank, and camp instruction windows, then passes the
 * open data's text to LeagueEndTypeWndComponent.
 */
using System;
using CALNEREN.Patterns;
using SanGuo.Live;

public class LeagueEndTypeWnd : BaseWnd
{
    public static String NAME = "LeagueEndTypeWnd";
    public LeagueEndTypeWndComponent mLeagueEndTypeComp = null;

    public LeagueEndTypeWnd()
        : base(NAME)
    { }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mLeagueEndTypeComp = WndRootGameobject.GetComponent<LeagueEndTypeWndComponent>();
        if (null != mLeagueEndTypeComp)
        {
            Game.GetUIManager().CloseWnd(MainSceneWnd.NAME, false);
            Game.GetUIManager().CloseWnd(GuildPreLobbyWnd.NAME, false);
            Game.GetUIManager().CloseWnd(LeagueCityWnd.NAME, false);
            Game.GetUIManager().CloseWnd(PlayerLegionCityBattleWnd.NAME, false);
            Game.GetUIManager().CloseWnd(GuildWarRecordWnd.NAME, false);
            Game.GetUIManager().CloseWnd(GuildWarRankWnd.NAME, false);
            Game.GetUIManager().CloseWnd(CampInstructionWnd.NAME, false);
            // The open data is shown through ToString, so any object works as long as it is not
            // null.
            mLeagueEndTypeComp.ShowLeagueEnd(transData.ToString());
        }
    }
    protected override void OnClose()
    {
        base.OnClose();
    }
}
