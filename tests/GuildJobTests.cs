using System.Collections.Generic;
using System.Linq;
using CALNEREN.Custom;
using SanGuo.Live;
using SanGuo.Protocol;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The guild, from its building: an empty name is refused with its tip; the created guild's lobby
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

/// <summary>The guild's leader renames it from the lobby's settings: the price shows, the reply's name is the lobby's;
/// the settings' return closes them.</summary>
[Collection("client")]
public class GuildRenameTests : IClassFixture<GuildMemberClient>
{
    [Fact]
    public void LeaderRenamesTheGuild()
    {
        Tap("procedure_need_armyGroup");
        NewGuildPreLobbyComponent lobby = null;
        Assert.True(Until(() => (lobby = Shown<NewGuildPreLobbyComponent>()) != null && lobby.guildName.text == "[b]Shu[-]"), "the lobby gets its guild");
        ClickBound("MSGGuildSetting");
        ClickBound("ShowChangeName");
        Assert.Equal("改名需要100钻石。", lobby.guildSetting.changeName.pay.text);
        lobby.guildSetting.changeName.name.value = "Han";
        ClickBound("MSGSure");
        Assert.True(Until(() => lobby.guildName.text == "Han"), "the lobby shows the new name");
        Click(lobby.guildSetting.returnBtn);
        Assert.False(lobby.guildSetting.gameObject.activeSelf, "the settings close on their return");
        BackToCity();
    }

    /// <summary>Once the forced guide is done (windows push back-key handlers only then): an empty name is refused and
    /// the dialog keeps its back-key handler, which the cancel takes away, leaving the settings' own.</summary>
    [Fact]
    public void RefusedNameKeepsTheDialogsBackKeyHandlerUntilItsCancel()
    {
        System.Collections.ICollection handlers = BackKeyHandlersWithoutTheGuide();
        Tap("procedure_need_armyGroup");
        NewGuildPreLobbyComponent lobby = null;
        Assert.True(Until(() => (lobby = Shown<NewGuildPreLobbyComponent>()) != null && lobby.guildName.text == "[b]Shu[-]"), "the lobby gets its guild");
        ClickBound("MSGGuildSetting");
        int withSettings = handlers.Count;
        ClickBound("ShowChangeName");
        lobby.guildSetting.changeName.name.value = "";
        ClickBound("MSGSure");
        Assert.True(lobby.guildSetting.changeName.gameObject.activeSelf, "the refused name leaves the dialog open");
        Assert.Equal(withSettings + 1, handlers.Count);
        ClickBound("MSGCancle");
        Assert.Equal(withSettings, handlers.Count);
        BackToCity();
    }
}

/// <summary>The guild's storage, from the lobby's storage button: the empty store's reply shows its tip.</summary>
[Collection("client")]
public class GuildStorageTests : IClassFixture<GuildMemberClient>
{
    [Fact]
    public void EmptyStoreShowsItsTip()
    {
        Tap("procedure_need_armyGroup");
        Assert.True(Until(() => Shown<NewGuildPreLobbyComponent>() != null));
        ClickBound("MSGLeagueStorage");
        GuildStorageWndComponent storage = null;
        Assert.True(Until(() => (storage = Shown<GuildStorageWndComponent>()) != null && storage.m_nullTips.text == "军团仓库暂无物品"), "the store's reply reaches the window");
        BackToCity();
    }
}

/// <summary>A client whose role is in guild 7 (its building opens the lobby).</summary>
public class GuildMemberClient : LoggedInClientFixture
{
    public GuildMemberClient() : base("NGNtyLoginInitInfo {\"leagueID\":7}") { }
    protected GuildMemberClient(params string[] more) : base(new[] { "NGNtyLoginInitInfo {\"leagueID\":7}" }.Concat(more).ToArray()) { }
}

/// <summary>The guild beast, while it is fed: the lobby's beast button only tells it is locked; the chat's
/// beast link opens it (its action, the chat's rows being art) without its rankings; a coin and a gold feed are answered with their gains, the feeds left show, and the feed ranking shows its rows until a tap on its background.</summary>
[Collection("client")]
public class GuildBeastFeedTests : IClassFixture<GuildMemberClient>
{
    /// <summary>From the building's lobby, the beast button; then what the chat's beast link (type 998) does.</summary>
    internal static GuildBeastComponent OpenBeast()
    {
        Tap("procedure_need_armyGroup");
        Assert.True(Until(() => Shown<NewGuildPreLobbyComponent>() != null));
        ClickBound("MSGGuildBoss");
        TextTipsComponent tip = null;
        Assert.True(Until(() => (tip = Shown<TextTipsComponent>()) != null));
        Assert.Equal("主公团神兽暂未开放", tip.contentLabel.text);
        Game.GetUIManager().OpenWnd(GuildBeastWnd.NAME, true, true, null, EUILayer.MaxLayer);
        Game.GetProxy<GuildProxy>(GuildProxy.NAME).SendReqHasAward();
        Game.GetProxy<GuildProxy>(GuildProxy.NAME).SendReqMainGuildInfo();
        Game.GetProxy<GuildBeastProxy>(GuildBeastProxy.NAME).SendReqLeagueBossMonster();
        GuildBeastComponent beast = null;
        Assert.True(Until(() => (beast = Shown<GuildBeastComponent>()) != null));
        return beast;
    }

    [Fact]
    public void FeedIsAnsweredAndTheRankingsShow()
    {
        GuildBeastComponent beast = OpenBeast();
        Assert.True(Until(() => beast.m_feed.m_vitality.text == "[b]60/100"), "the fed beast shows its energy");
        Assert.False(beast.m_feedRanking.gameObject.activeSelf || beast.m_challengeRanking.gameObject.activeSelf, "the window opens without rankings");

        Click(beast.transform.Find("m_feed/BtnFeed").gameObject);
        Click(beast.transform.Find("m_feedMore/BtnCoin").gameObject);
        Assert.True(Until(() => beast.m_feedMore.m_rewardTipVitality.text == "活力 +10"), "the coin feed's gain shows after its reply");
        Assert.Equal("[b]5/5", beast.m_feedMore.m_coinFeedCount.text);
        Click(beast.transform.Find("m_feedMore/BtnGold").gameObject);
        Assert.True(Until(() => beast.m_feedMore.m_rewardTipVitality.text == "活力 +20"), "the gold feed's gain shows after its reply");

        Click(beast.transform.Find("m_feed/BtnRanking").gameObject);
        Assert.True(Until(() => GuildLobbyTests.Labels(beast.m_feedRanking, "Name").Length == 2));
        Assert.Equal(new[] { "[b]Zhang Fei[-]", "[b]Liu Bei[-]" }, GuildLobbyTests.Labels(beast.m_feedRanking, "Name"));
        Click(beast.m_feedRanking.GetComponentsInChildren<BoxCollider>().Single(c => c.name == "BackgroundShader").gameObject);
        Assert.False(beast.m_feedRanking.gameObject.activeSelf, "a tap on its background closes it");
        BackToCity();
    }
}

/// <summary>A client in guild 7 whose beast is out to be fought (state 2).</summary>
public class BeastOutClient : GuildMemberClient
{
    public BeastOutClient() : base("NGAckLeagueBossMonster {\"nState\":2}") { }
}

/// <summary>The beast out: the challenge ranking shows its rows; a challenge is answered with its report, which the battle replays (up to the battle scene).</summary>
[Collection("client")]
public class GuildBeastFightTests : IClassFixture<BeastOutClient>
{
    internal static bool BattleHasItsSource()
    {
        return typeof(BattleScene).GetField("mBattleSource", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Game.GetScenesManager().GetBattleScene()) != null;
    }

    [Fact]
    public void ChallengeIsAnsweredWithTheReportTheBattleReplays()
    {
        GuildBeastComponent beast = GuildBeastFeedTests.OpenBeast();
        Assert.True(Until(() => beast.m_challenge.m_challengeHp.text == "[b]800/1000"));

        Click(beast.transform.Find("m_challenge/BtnRanking").gameObject);
        Assert.True(Until(() => GuildLobbyTests.Labels(beast.m_challengeRanking, "Harm").Length == 2));
        Assert.Equal("[b]5000[-]", GuildLobbyTests.Labels(beast.m_challengeRanking, "Harm")[0]);

        Click(beast.transform.Find("m_challenge/BtnFight").gameObject);
        Click(beast.transform.Find("m_challenge/m_guildBeastPreFight/BtnFight").gameObject);
        Assert.True(Until(BattleHasItsSource, 600), "the report reaches the battle");
        Assert.Equal(SERVER_MODULE_ID.ID_MODULE_LEAGUE_BEAST, Game.GetProxy<PVEProxy>(PVEProxy.NAME).openFightModule);
    }
}

/// <summary>The guild dungeon, from the lobby's dungeon button: the map shows its spots with their stars and its
/// close shows the lobby again; a spot's fight goes from its panel through the line-up to the fight's request and ground
/// (up to the battle scene), and after its end the map offers to save its stars, which are saved. The rule shows the
/// rewards of the three difficulties; the leader's reset, confirmed, sends the guild back to the lobby.</summary>
[Collection("client")]
public class GuildDungeonTests : IClassFixture<GuildMemberClient>
{
    private readonly GuildMemberClient client;
    public GuildDungeonTests(GuildMemberClient client) { this.client = client; }

    /// <summary>From the building's lobby, the dungeon button, until the map shows its spots.</summary>
    internal static UILegionCheckpointMain OpenMap()
    {
        OpenDungeon();
        UILegionCheckpointMain map = null;
        Assert.True(Until(() => (map = Shown<UILegionCheckpointMain>()) != null && GuildLobbyTests.Labels(map, "Label2").Length == 3 && GuildLobbyTests.Labels(map, "Label2")[0] != ""), "the map shows its spots");
        return map;
    }

    [Fact]
    public void MapShowsItsSpotsAndASpotIsFought()
    {
        UILegionCheckpointMain map = OpenMap();
        Assert.Equal(new[] { "城门", "城墙", "内城" }, GuildLobbyTests.Labels(map, "Label2"));
        Assert.Equal("[b]4/200", GuildLobbyTests.Labels(map, "Tips")[0]);
        Click(map.transform.Find("CloseMain").gameObject);
        Assert.True(Until(() => Shown<UILegionCheckpointMain>() == null && Shown<NewGuildPreLobbyComponent>() != null), "the map's close shows the lobby again");

        map = OpenMap();

        Click(map.transform.Find("MapScrollView/nineState/0/StateSprite1").gameObject);
        UILegionCheckpointBattleReadyPanel spot = Shown<UILegionCheckpointBattleReadyPanel>();
        Assert.Equal("[b]城门", GuildLobbyTests.Labels(spot, "Tips")[0]);
        Click(spot.transform.Find("battleBtn").gameObject);
        NEWEmbattleWndComponent lineUp = null;
        Assert.True(Until(() => (lineUp = Shown<NEWEmbattleWndComponent>()) != null));
        Click(lineUp.combatBtn);
        Assert.True(Until(GuildBeastFightTests.BattleHasItsSource, 600), "the spot's ground reaches the battle");
        Assert.Contains("0xF205 -> 0xF206", client.ServerLog());

        // The fight scene's fight end; "next" leaves for the main city (the level-60 role's guide waits there).
        FightEnds(b => b.SendLegionCommBattleSubmit(true));
        ClickBound("OnClickNextCoustomBtn");
        Assert.True(Until(() => Application.loadedLevelName.StartsWith("MainScene") && Shown<MainSceneWndComponent>() != null, 600));
        UILegionCheckpointSavePanel save = OpenMap().transform.parent.Find("SavePanel").GetComponent<UILegionCheckpointSavePanel>();
        Assert.True(Until(() => save.gameObject.activeSelf), "the map offers to save the fight's stars");
        Assert.Equal("是否保存本次在城门获得的星数？", GuildLobbyTests.Labels(save, "Tip1")[0]);
        Press(save, "BtnSaveYes");
        Assert.True(Until(() => !save.gameObject.activeSelf && client.ServerLog().Contains("0xF209 -> 0xF20A NGAckSaveSpotStars")), "the save is answered");
        BackToCity();
    }

    internal static void OpenDungeon()
    {
        Tap("procedure_need_armyGroup");
        Assert.True(Until(() => Shown<NewGuildPreLobbyComponent>() != null));
        ClickBound("MSGGuildTollgate");
    }

    /// <summary>A person's press (LoggedInClientFixture.Press) on an object under this one, by its path.</summary>
    internal static void Press(Component under, string path) { LoggedInClientFixture.Press(under.transform.Find(path).gameObject); }

    [Fact]
    public void RuleShowsTheRewardsAndTheLeadersResetSendsBackToTheLobby()
    {
        UILegionCheckpointMain map = OpenMap();
        Press(map, "RuleButton");
        CampInstructionWndComp rule = null;
        Assert.True(Until(() => (rule = Shown<CampInstructionWndComp>()) != null && GuildLobbyTests.Labels(rule, "m_center").Contains("[b]困难难度")), "the rule lists the third difficulty's rewards");
        Assert.Equal("军团副本说明", rule.m_title.text);
        ClickBound("close");
        Assert.True(Until(() => Shown<CampInstructionWndComp>() == null));

        Assert.Equal("剩余1次", GuildLobbyTests.Labels(map, "Less")[0]);
        Press(map, "TopRight/BtnReset");
        Confirm("重置后副本进度将清空，确定重置吗？");
        Assert.True(Until(() => Shown<UILegionCheckpointMain>() == null && Shown<NewGuildPreLobbyComponent>() != null && Shown<TextTipsComponent>()?.contentLabel.text == "团长重置了军团副本"), "the guild's reset notice sends the leader back to the lobby");
        Assert.Contains("0xF213 -> 0xF214", client.ServerLog());
        BackToCity();
    }
}

/// <summary>A client in guild 7 whose dungeon's boss (GuildDungeonBoss 1, its challenge reward ten of item 10201) is out at 600 of 1200.</summary>
public class DungeonBossOutClient : GuildMemberClient
{
    public DungeonBossOutClient() : base("NGAckPvebossBaseInfo {\"bossid\":1,\"bosshp\":600,\"oribosshp\":1200}") { }
}

/// <summary>The dungeon's boss, from the map's boss button: its panel shows the boss and its challenge reward with the reward's count.</summary>
[Collection("client")]
public class GuildDungeonBossTests : IClassFixture<DungeonBossOutClient>
{
    [Fact]
    public void BossPanelShowsTheRewardsCount()
    {
        UILegionCheckpointMain map = GuildDungeonTests.OpenMap();
        GuildDungeonTests.Press(map, "MapScrollView/Boss/StateSprite2");
        UILegionCheckpointBossPanel boss = null;
        Assert.True(Until(() => (boss = Shown<UILegionCheckpointBossPanel>()) != null));
        Assert.Equal("[b]600/1200", GuildLobbyTests.Labels(boss, "HP")[0]);

        UIIconManager reward = boss.GetComponentsInChildren<UIIconManager>().Single();
        Assert.Equal(10201, reward.tid);
        Assert.Equal("[b]10[-]", reward.quantity.text);
        Assert.True(reward.quantity.gameObject.activeSelf, "the count shows");
        BackToCity();
    }
}

/// <summary>A client in guild 7 (its leader) whose dungeon is not yet opened (level 0).</summary>
public class DungeonNotOpenedClient : GuildMemberClient
{
    public DungeonNotOpenedClient() : base("NGAckPvebossBaseInfo {\"pvebosslv\":0}") { }
}

/// <summary>The dungeon not yet opened: the leader picks the easy difficulty, confirmed, which asks to open it;
/// the panel's close goes back to the lobby.</summary>
[Collection("client")]
public class GuildDungeonDifficultyTests : IClassFixture<DungeonNotOpenedClient>
{
    private readonly DungeonNotOpenedClient client;
    public GuildDungeonDifficultyTests(DungeonNotOpenedClient client) { this.client = client; }

    [Fact]
    public void EasyDifficultyIsAskedToOpen()
    {
        GuildDungeonTests.OpenDungeon();
        UILegionCheckpointDifficultChoose choose = null;
        Assert.True(Until(() => (choose = Shown<UILegionCheckpointDifficultChoose>()) != null));
        GuildDungeonTests.Press(choose, "Difficult1/Difficult");
        Confirm("确定以简单难度开启军团副本吗？");
        Assert.True(Until(() => client.ServerLog().Contains("0xF203 -> 0xF204 NGAckOpenPveboss")));
        GuildDungeonTests.Press(choose, "CloseEnter");
        Assert.True(Until(() => Shown<UILegionCheckpointDifficultChoose>() == null && Shown<NewGuildPreLobbyComponent>() != null), "the close goes back to the lobby");
        BackToCity();
    }
}

/// <summary>A client in guild 7 whose server clock reads 20:30 CST of an open day (GuildBase 53), inside the guild war's hours.</summary>
public class GuildWarHoursClient : GuildMemberClient
{
    public GuildWarHoursClient() : base("NGAckKeepAlive {\"nowTime\":1797251400}") { }
}

/// <summary>The guild war, in its hours: after a visit to the lobby, the HUD's guild-call button shows
/// the war on; its click asks for the player's war state and the reply takes the client to the war's scene, whose
/// windows the scene's own objects open (engine scene: not written), so the war map and a city's battle window open by
/// their names, as the scenes' cameras open them; the map's history, rank and shop buttons show the history's rows, the
/// players' rank (its tabs the guilds' and the guild's players' boards) and the war shop's goods; a tap on a stronghold of the city shows its defenders, and a row's challenge
/// is answered with its report, which the battle replays (up to the battle scene).</summary>
[Collection("client")]
public class GuildWarTests : IClassFixture<GuildWarHoursClient>
{
    private readonly GuildWarHoursClient client;
    public GuildWarTests(GuildWarHoursClient client) { this.client = client; }

    [Fact]
    public void GuildCallButtonAsksForTheWarStateAndGoesToTheWarScene()
    {
        Tap("procedure_need_armyGroup");
        Assert.True(Until(() => Game.GetProxy<GuildProxy>(GuildProxy.NAME).lobbyGuildInfo != null));
        BackToCity();
        MainSceneWndComponent hud = Shown<MainSceneWndComponent>();
        Assert.True(Until(() => hud.guildCallBtn.activeInHierarchy), "the guild-call button shows in the war hours");
        Assert.Equal("[b][c5f52f]主公团战进行中", hud.guildCallBtn.GetComponentInChildren<UILabel>().text);

        ClickBound("OnClickGuildCall");
        Assert.True(Until(() => Application.loadedLevelName == GuildWarMainScene.NAME), "the reply takes the client to the war scene");
        Assert.Contains("0xDB01 -> 0xDB02", client.ServerLog());
        Assert.NotNull(Game.GetProxy<LeagueFightProxy>(LeagueFightProxy.NAME).selfInfo);

        // What the war scene's camera does when it has flown in (LegionCameraMap.cs:110): the war map, by its name.
        Game.GetUIManager().OpenWnd(GuildWarMainWnd.NAME, false, false, null, EUILayer.MaxLayer);
        GuildWarMainWndComponent map = null;
        Assert.True(Until(() => (map = Shown<GuildWarMainWndComponent>()) != null), "the war map opens");
        Click(map.mUILegionWarCommonPart.transform.Find("RefleshButton").gameObject);
        GuildWarRecordWndComponent history = null;
        Assert.True(Until(() => (history = Shown<GuildWarRecordWndComponent>()) != null && GuildLobbyTests.Labels(history, "m_time").Length == 2), "the history shows its rows");
        Assert.Equal(new[] { "[b]20分钟前", "[b]1天前" }, GuildLobbyTests.Labels(history, "m_time"));
        Click(map.mUILegionWarCommonPart.transform.Find("RankingButton").gameObject);
        GuildWarRankWndComponent rank = null;
        Assert.True(Until(() => (rank = Shown<GuildWarRankWndComponent>()) != null && GuildLobbyTests.Labels(rank.m_puiWarp, "m_name").Length == 2), "the players' rank shows its rows");
        Assert.Equal(new[] { "[b]Zhang Fei", "[b]Liu Bei" }, GuildLobbyTests.Labels(rank.m_puiWarp, "m_name"));
        Assert.Equal(new[] { "[b]300", "[b]200" }, GuildLobbyTests.Labels(rank.m_puiWarp, "m_score"));
        Press(rank.transform.Find("1").gameObject); // the guilds' board
        Assert.True(Until(() => GuildLobbyTests.Labels(rank.m_puiWarp, "m_name").SequenceEqual(new[] { "[b]Shu" })), "the guilds' board shows guild 7");
        Assert.Equal(new[] { "[887467]团长: [-][513c4e]Liu Bei", "[b]500" }, new[] { GuildLobbyTests.Labels(rank.m_puiWarp, "m_guild")[0], GuildLobbyTests.Labels(rank.m_puiWarp, "m_score")[0] });
        Press(rank.transform.Find("0").gameObject); // the guild's players' board
        Assert.True(Until(() => GuildLobbyTests.Labels(rank.m_puiWarp, "m_name").SequenceEqual(new[] { "[b]Zhang Fei", "[b]Liu Bei" })), "the players' board shows again");
        Click(map.shopBtn);
        HRSceneShopLegionWndComponent shop = null;
        Assert.True(Until(() => (shop = Shown<HRSceneShopLegionWndComponent>()) != null && GuildLobbyTests.Labels(shop, "Gold").Length == 2), "the war shop shows its goods");
        Assert.Equal(new[] { "[b]50", "[b]80" }, GuildLobbyTests.Labels(shop, "Gold"));
        Click(shop.transform.Find("CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneShopLegionWndComponent>() == null && Shown<GuildWarMainWndComponent>() != null), "the war shop's close closes it over the war map");

        // A city's inner state (what the war window's city tap asks), then what the city scene's camera does when it
        // reaches the city (LegionCameraMove.cs:87): the city battle window, by its name; the scene's strongholds are
        // colliders under its Build object, which the window binds at its Start.
        LeagueFightProxy.SendReqInnerCityInfo(1);
        Assert.True(Until(() => Game.GetProxy<LeagueFightProxy>(LeagueFightProxy.NAME).innerCityInfo != null));
        GameObject granary = new GameObject("SG_Env_liangcang");
        granary.transform.parent = new GameObject("Build").transform;
        granary.AddComponent<BoxCollider>();
        Game.GetUIManager().OpenWnd(PlayerLegionCityBattleWnd.NAME, false, false, null, EUILayer.MaxLayer);
        HRSceneLegionCityBattleWndComponent battle = null;
        Assert.True(Until(() => (battle = Shown<HRSceneLegionCityBattleWndComponent>()) != null), "the city battle window opens");
        Assert.True(Until(() => battle.mGuildWarCityRank.m_title.text == "[b]" + Game.GetLanguageByKey("GuildCity1") + Game.GetLanguageByKey("GuildBattleTitle00040")), "its own ask's inner city reply fills the city's rank");
        Click(granary);
        Transform panel = battle.transform.Find("MainPanel/popPanel");
        Assert.True(Until(() => panel.gameObject.activeSelf && GuildLobbyTests.Labels(panel, "Name").Length == 2), "the stronghold's panel shows its defenders");
        Assert.Equal("2", panel.Find("BG/Label1").GetComponent<UILabel>().text);
        Assert.Equal(new[] { "[b][FF4238]Cao Cao", "[b][FF4238]Sun Quan" }, GuildLobbyTests.Labels(panel, "Name"));
        Click(panel.Find("BG/List/wrap/1/NPC/Buy").gameObject);
        Assert.True(Until(GuildBeastFightTests.BattleHasItsSource, 600), "the challenge's report reaches the battle");
        Assert.Contains("0xDB1C -> 0xDB1D", client.ServerLog());
        Assert.Equal(SERVER_MODULE_ID.ID_MODULE_LEAGUE_FIGHT, Game.GetProxy<PVEProxy>(PVEProxy.NAME).openFightModule);
    }
}

/// <summary>A refused create, a dungeon level with no table row and the war cities' order, each reply delivered as the socket would.</summary>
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
    public void LobbyPanelShowsTheGuildsRankNotItsLevel()
    {
        GuildPreLobbyLiftWnd lift = new GameObject("lift").AddComponent<GuildPreLobbyLiftWnd>();
        foreach (System.Reflection.FieldInfo f in typeof(GuildPreLobbyLiftWnd).GetFields())
            f.SetValue(lift, f.FieldType == typeof(GameObject) ? (object)new GameObject(f.Name) : new GameObject(f.Name).AddComponent(f.FieldType));

        lift.SetLiftWnd(new GuildLobbyData(new NGAckLeagueLobbyInfo { rank = 3, level = 1, exp = 200, memberCount = 2, oposition = 1, leaderName = "Liu Bei" }));

        Assert.Equal("[b]3[-]", lift.guildRank.text);
        Assert.Equal("[b]Lv.1[-]", lift.guildLv.text);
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
        Assert.Equal(5, fight.selfInfo.wCity[0].byCityId);
    }
}
