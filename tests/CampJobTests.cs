using System.Collections.Generic;
using CALNEREN.Custom;
using SanGuo.Protocol;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Job 27, the camp, from its building: the chooser suggests the emptiest camp, another one is chosen and
/// confirmed, and the camp main window shows the camp's name and its activity cards, the closed one locked.</summary>
[Collection("client")]
public class CampJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public CampJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void ChosenCampIsJoinedAndItsMainWindowShowsTheActivities()
    {
        Tap("procedure_need_team");
        HRSceneCampWndComponent chooser = null;
        Assert.True(Until(() => (chooser = Shown<HRSceneCampWndComponent>()) != null && chooser.mChooseCampSign == 2), "the chooser gets the camps' role counts");
        Click(chooser.transform.Find("3/Choose1").gameObject);
        HRSceneTipConfirmationWndComponent confirm = null;
        Assert.True(Until(() => (confirm = Shown<HRSceneTipConfirmationWndComponent>()) != null));
        Click(confirm.transform.Find("Btn1").gameObject);

        HRSceneCampMainWndComponent main = null;
        Assert.True(Until(() => (main = Shown<HRSceneCampMainWndComponent>()) != null && main.CampShow.maxNum == 5), "the join moves on to the camp main window with the camp's activities");
        Assert.Contains("0xC403 -> 0xC404 NGAckCampJoin", client.ServerLog());
        Assert.Equal(3, (int)Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).playerBaseInfo.campID);
        Assert.Equal(Game.GetLanguageByKey("CampMineUI00000021") + "-" + Game.GetLanguageByKey("CountryName3"), main.transform.Find("Tips").GetComponent<UILabel>().text);
        Transform cards = main.CampShow.transform;
        Assert.Equal(Game.GetLanguageByKey("CampChooseUI00000009"), cards.Find("0/SpriteBG1/Label1").GetComponent<UILabel>().text);
        Assert.Equal("[b]" + Game.GetLanguageByKey("CampUI00000003"), cards.Find("3/SpriteBG1/Label1").GetComponent<UILabel>().text);
        Assert.False(cards.Find("3/An").gameObject.activeSelf);
        Assert.True(cards.Find("4/An").gameObject.activeSelf, "the closed wheel is locked");
        BackToCity();
    }
}

/// <summary>Jobs 28-31: camp mines, grain escort, camp "through" and the new camp battle, each reply delivered as the socket would.</summary>
[Collection("client")]
public class CampReplyTests : ClientProxyTestBase
{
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
