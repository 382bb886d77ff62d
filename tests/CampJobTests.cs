using System.Collections.Generic;
using CALNEREN.Custom;
using SanGuo.Protocol;
using Xunit;

/// <summary>Jobs 27-31: camp join, camp mines, grain escort, camp "through" and the new camp battle, each reply delivered as the socket would.</summary>
[Collection("client")]
public class CampJobTests : ClientProxyTestBase
{
    [Fact]
    public void CampJoinReplySetsThePlayersCamp()
    {
        // The join comes after the login data (0x6221), which gives the player's base info.
        PlayerBaseInfo me = new PlayerBaseInfo(new NGNtyLoginInitInfo { userID = 1, level = 30, stRecoverTime = new TGameAPStaminaTime() });
        typeof(PlayerProxy).GetField("mPlayerBaseInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(Game.GetProxy<PlayerProxy>(PlayerProxy.NAME), me);

        Deliver((int)NET_ID_DEFINE.ID.AckCampJoin, new NGAckCampJoin { campId = 2 });

        Assert.Equal(2, (int)me.campID);
    }

    [Fact]
    public void MineInfoReplyFillsTheMineMap()
    {
        GSTAckMineInfo ack = new GSTAckMineInfo { be_rob_time = 600 };
        ack.mines.Add(new STMineDetail { id = 7 });

        Deliver((int)NET_ID_DEFINE.ID.AckMineInfo, ack);

        CampResProxy res = Game.GetProxy<CampResProxy>(CampResProxy.NAME);
        Assert.True(res.mMineInfoDic.ContainsKey(7));
        Assert.Equal(600, res.mProtectionTime);
    }

    [Fact]
    public void GrainInfoReplyStoresTheEscortCounters()
    {
        Deliver((int)NET_ID_DEFINE.ID.AckCampGrainInfo, new NGAckCampGrainInfo { robCount = 3, status = 1, refleshCount = 2 });

        CampGrainInfo info = Game.GetProxy<CampGrainProxy>(CampGrainProxy.NAME).PropCampGrainInfo;
        Assert.Equal(3u, info.robCount);
        Assert.Equal(1u, info.status);
    }

    [Fact]
    public void ThroughInfoReplyWithClearanceTwoStartsAFreshRun()
    {
        NGAckCampThroughInfo ack = new NGAckCampThroughInfo { curTollgateID = 5, isClearance = 2 };
        ack.records.Add(new NGTRunalotteryRecord { pos = 1, type = 5 });

        Deliver((int)NET_ID_DEFINE.ID.AckCampThroughInfo, ack);

        NGAckCampThroughInfo info = Game.GetProxy<CampThroughProxy>(CampThroughProxy.NAME).campThroughInfo;
        Assert.Equal((uint)CampThroughProxy.startThroughID, info.curTollgateID);
        Assert.Equal(0, (int)info.isClearance);
        Assert.Empty(info.records);
    }

    [Fact]
    public void NewBattleInitReplyFillsTeamsAndCities()
    {
        NGAckCampNewBattleInitData ack = new NGAckCampNewBattleInitData();
        ack.team.Add(new Teamstatus { formid = 1 });
        ack.city.Add(new CityStatus { id = 12 });

        Deliver((int)NET_ID_DEFINE.ID.AckCampNewBattleInitData, ack);

        PlayerCampNewBattleProxy battle = Game.GetProxy<PlayerCampNewBattleProxy>(PlayerCampNewBattleProxy.NAME);
        Assert.True(battle.mTeamstatusDic.ContainsKey(1));
        Assert.True(battle.mMapPoinDic.ContainsKey(12));
    }
}
