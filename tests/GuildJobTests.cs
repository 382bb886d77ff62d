using System.Collections.Generic;
using CALNEREN.Custom;
using SanGuo.Protocol;
using Xunit;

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
    public void CreateLeagueReplyReachesTheGuildWindow()
    {
        List<int> heard = HeardBy<GuildPreWnd>(() => Deliver((int)NET_ID_DEFINE.ID.AckCreateLeague, null));

        Assert.Contains((int)NET_ID_DEFINE.ID.AckCreateLeague, heard);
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
