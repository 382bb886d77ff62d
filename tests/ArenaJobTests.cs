using System.Linq;
using SanGuo.Protocol;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The arena: from its building, the match, record and zone tabs show their lists, and a rival's fight
/// and a record's replay load their ground (the fight plays in the battle scene), through a logged-in client on the
/// shipped data, whose records are 125 and 65 minutes old by the server's clock (a record can be replayed for a day).</summary>
[Collection("client")]
public class ArenaTabsTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public ArenaTabsTests(LoggedInClientFixture client) { this.client = client; }

    static string[] Names<T>(ArenaWndComponent wnd, System.Func<T, UILabel> name) where T : Component
    {
        return wnd.GetComponentsInChildren<T>().Select(row => name(row).text).ToArray();
    }

    [Fact]
    public void TabsShowRivalsRecordsAndZoneRanks()
    {
        Tap("procedure_need_arena");
        ArenaWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<ArenaWndComponent>()) != null && Names<ArenaSingleMatchInfo>(wnd, r => r.m_name).Length == 2), "the match tab gets its rivals");
        Assert.Equal(new[] { "[b]Cao Cao", "[b]Sun Quan" }, Names<ArenaSingleMatchInfo>(wnd, r => r.m_name));
        Assert.Equal("[b]" + Game.GetLanguageByKey("Arena0001"), wnd.m_arenaMatch.m_zoneName.text);
        Assert.Equal("[b]5/5", wnd.m_arenaMatch.m_promotedValue.text);

        Click(wnd.m_tabRecordBg);
        Assert.True(Until(() => Names<ArenaSingleResultInfo>(wnd, r => r.m_name).Contains("[b]Cao Cao")), "the record tab gets its record"); // its row shows blank until then
        string hours = Game.GetLanguageByKey("Arena00000027");
        Assert.Equal(new[] { "[b]1" + hours, "[b]2" + hours }, Names<ArenaSingleResultInfo>(wnd, r => r.m_timeTip).Distinct());

        Click(wnd.m_tabZoneBg);
        Player.Run(5);
        Click(wnd.m_arenaZone.m_zones[0]);
        Assert.True(Until(() => Names<ArenaSingleRankInfo>(wnd, r => r.m_name).Length == 2), "zone 1's ranks show");
        Assert.Equal(new[] { "[b]Cao Cao", "[b]Sun Quan" }, Names<ArenaSingleRankInfo>(wnd, r => r.m_name));
        Click(wnd.m_arenaZone.m_arenaZoneMore.transform.Find("BtnClose").gameObject);
        Assert.False(wnd.m_arenaZone.m_arenaZoneMore.gameObject.activeSelf);
        BackToCity();
    }

    [Fact]
    public void RivalFightAndRecordReplayLoadTheirGround()
    {
        Tap("procedure_need_arena");
        ArenaWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<ArenaWndComponent>()) != null && Names<ArenaSingleMatchInfo>(wnd, r => r.m_name).Length == 2), "the match tab gets its rivals");
        Click(wnd.GetComponentInChildren<ArenaSingleMatchInfo>().m_fightButton);
        Assert.True(Until(() => client.ServerLog().Contains("0xBE05 -> 0xBE06 NGAckArenaBattle") && Application.loadedLevelName == "scene1_fight"), "the fight's report is answered and its ground loads");
        BackToCity();

        Tap("procedure_need_arena");
        Assert.True(Until(() => (wnd = Shown<ArenaWndComponent>()) != null), "the arena opens again");
        Click(wnd.m_tabRecordBg);
        Assert.True(Until(() => Names<ArenaSingleResultInfo>(wnd, r => r.m_name).Contains("[b]Cao Cao")), "the record tab gets its record");
        Click(wnd.GetComponentsInChildren<ArenaSingleResultInfo>()[1].transform.Find("SeeRecord").gameObject); // the second row (a copy of the list's row): the older record
        Assert.True(Until(() => Application.loadedLevelName == "scene1_fight"), "the record's report is answered and its ground loads");
        Assert.Equal(777UL, (CALNEREN.Patterns.Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy).ArenaSingleRecordReport.reportID);
        BackToCity();
    }
}

/// <summary>A fight refused for lack of challenges, and the record list kept to its capacity.</summary>
[Collection("client")]
public class ArenaJobTests : ClientProxyTestBase
{
    [Fact]
    public void FightWithoutChallengesLeftOffersToBuyMore()
    {
        // The refusal plays a sound through the audio manager that the start makes.
        System.Reflection.FieldInfo audio = typeof(Game).GetField("mAudioMgr", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        object oldAudio = audio.GetValue(Game.Instance());
        audio.SetValue(Game.Instance(), new UnityEngine.GameObject("AudioManager").AddComponent<AudioManager>());
        try
        {
            using (NotificationsHeard notes = new NotificationsHeard(NotifyDefine.BUYPOWERDATA, NGPlayerProtocol.ACK_ARENA_BATTLE))
            {
                Deliver(NGPlayerProtocol.ACK_ARENA_BATTLE, null, NGModuleRetProtocol.ATPK_ARENA_NO_ENOUGH_CHALLENGE_COUNT);

                Assert.True(notes.Saw(NotifyDefine.BUYPOWERDATA));
                Assert.Equal(NotifyPowerBuyType.TYPE_TIMES, notes.Heard[0].Body);
                Assert.False(notes.Saw(NGPlayerProtocol.ACK_ARENA_BATTLE));
            }
        }
        finally { audio.SetValue(Game.Instance(), oldAudio); }
    }

    [Fact]
    public void NewerRecordsPastTheCapacityDropTheOldest()
    {
        // The record list keeps ArenaBase row 5's count (10): 8 records, then 5 newer ones, keep the 10 newest.
        System.Func<RoleFormInfo> role = () => new RoleFormInfo { showInfo = new RoleShowInfo { roleName = "Cao Cao", leagueName = "" } };
        NGAckArenaResult first = new NGAckArenaResult(), second = new NGAckArenaResult();
        for (ulong t = 200; t < 208; t++) first.arenaResults.Add(new NGTArenaResult { attacker = role(), defender = role(), timeStamp = t });
        for (ulong t = 300; t < 305; t++) second.arenaResults.Add(new NGTArenaResult { attacker = role(), defender = role(), timeStamp = t });
        Deliver(NGPlayerProtocol.ACK_ARENA_RESULT, first);
        Deliver(NGPlayerProtocol.ACK_ARENA_RESULT, second);

        ArenaProxy proxy = Game.GetProxy<ArenaProxy>(ArenaProxy.NAME);
        Assert.Equal(new ulong[] { 304, 303, 302, 301, 300, 207, 206, 205, 204, 203 }, proxy.arenaResultInfos.Select(r => r.timeStamp).ToArray());
    }
}
