using System.Collections.Generic;
using System.Linq;
using CALNEREN.Custom;
using SanGuo.Protocol;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Job 32, the guild, from its building: an empty name is refused with its tip; the created guild's lobby
/// shows the guild, its members and its log, and a donation its result.</summary>
[Collection("client")]
public class GuildLobbyTests : IClassFixture<LoggedInClientFixture>
{
    internal static string[] Labels(Component under, string name)
    {
        return under.GetComponentsInChildren<UILabel>().Where(l => l.name == name).Select(l => l.text).ToArray();
    }

    [Fact]
    public void CreatedGuildsLobbyShowsMembersLogAndDonation()
    {
        Tap("procedure_need_armyGroup");
        GuildPreWndComponent pre = null;
        Assert.True(Until(() => (pre = Shown<GuildPreWndComponent>()) != null));
        ClickBound("OnClickCreateGuildMenuBtn");
        pre.createGuildWnd.guildName.value = " ";
        ClickBound("OnClickCreateGuild");
        TextTipsComponent tip = null;
        Assert.True(Until(() => (tip = Shown<TextTipsComponent>()) != null), "the empty name is refused with a tip");
        Assert.Equal("主公团名字不能为空", tip.contentLabel.text);

        pre.createGuildWnd.guildName.value = "Shu";
        ClickBound("OnClickCreateGuild");
        NewGuildPreLobbyComponent lobby = null;
        Assert.True(Until(() => (lobby = Shown<NewGuildPreLobbyComponent>()) != null && Labels(lobby.wrapContent, "nameLable").Length == 2), "the lobby shows the members");
        Assert.Equal(7, Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).playerBaseInfo.leagueID);
        Assert.Equal("[b]Shu[-]", lobby.guildName.text);
        Assert.Equal("[b]2/20[-]", lobby.guildSum.text);
        Assert.Equal(new[] { "Liu Bei", "Zhang Fei" }, Labels(lobby.wrapContent, "nameLable"));

        ClickBound("MSGGuildLog");
        Assert.True(Until(() => Labels(lobby.logWnd, "Content").Contains("创建了主公团")), "the log shows");

        ClickBound("MSGGuildBuild");
        ClickBound("MSGMoneyDonate");
        Assert.True(Until(() => lobby.guildMoney.text == "[b]1100[-]"), "the donation raises the guild's funds");
        Assert.Equal("[b]主公团资金 +100", lobby.donateWnd.corpsMoney.text);
        BackToCity();
    }
}

/// <summary>Jobs 32-35: guild create, guild beast, guild dungeon and guild war, each reply delivered as the socket would.</summary>
[Collection("client")]
public class GuildJobTests : ClientProxyTestBase
{
    /// <summary>Registers the job's window closed, as CustomView queues for it, and returns the ids it was sent.</summary>
    internal static List<int> HeardBy<T>(System.Action deliver) where T : BaseWnd, new()
    {
        T wnd = new T();
        string name = typeof(T).Name;
        wnd.Init(name);
        wnd.SetMediatorName(name);
        CustomFacade.Instance.RegisterMediator(wnd);
        try { deliver(); }
        finally { CustomFacade.Instance.RemoveMediator(name); }
        return wnd.notDealNotifications.ConvertAll(n => n.ID);
    }

    [Fact]
    public void RefusedCreateLeagueTellsTheWindowNothing()
    {
        List<int> heard = HeardBy<GuildPreWnd>(() => Deliver((int)NET_ID_DEFINE.ID.AckCreateLeague, null, 7));

        Assert.DoesNotContain((int)NET_ID_DEFINE.ID.AckCreateLeague, heard);
    }

    [Fact]
    public void BeastReplyIsCached()
    {
        GuildBeastProxy beast = Game.GetProxy<GuildBeastProxy>(GuildBeastProxy.NAME);
        Deliver((int)NET_ID_DEFINE.ID.AckLeagueBossMonster, new NGAckLeagueBossMonster { nEnergy = 40, ncurrHp = 900, nTotalHp = 1000 });

        Assert.Equal(900u, beast.PropCommon.ncurrHp);
        Assert.Equal(40u, beast.PropCommon.nEnergy);
    }

    [Fact]
    public void DungeonBaseInfoOfUnknownLevelLeavesNoSpots()
    {
        NGAckPvebossBaseInfo ack = new NGAckPvebossBaseInfo { pvebosslv = 99 };

        Deliver(ProtocolDef.GCACK_PVEBOSS_BASE_INFO, ack);

        LegionCheckpointProxy dungeon = Game.GetProxy<LegionCheckpointProxy>(LegionCheckpointProxy.NAME);
        Assert.Equal(99u, dungeon.GetNGAckPvebossBaseInfo().pvebosslv);
        Assert.Empty(dungeon.GetTPVEBossSpotList());
    }

    [Fact]
    public void GuildWarSelfInfoReplySortsCitiesFromHighest()
    {
        NGAckSelfInfo ack = new NGAckSelfInfo { dwCountDown = 30 };
        ack.wCity.Add(new STCityInfo { byCityId = 2 });
        ack.wCity.Add(new STCityInfo { byCityId = 5 });

        Deliver((int)NET_ID_DEFINE.ID.LFAckSelfInfo, ack);

        LeagueFightProxy fight = Game.GetProxy<LeagueFightProxy>(LeagueFightProxy.NAME);
        Assert.False(fight.IsBattle);
        Assert.Equal(5, (int)fight.selfInfo.wCity[0].byCityId);
    }
}
