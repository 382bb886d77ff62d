using SanGuo.Protocol;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The camp, from its building: the chooser suggests the emptiest camp, another one is chosen and
/// confirmed, and the camp main window shows the camp's name and its activity cards, none locked, and
/// the officials tab the player's own office, the camp's officials and the week scores.</summary>
[Collection("client")]
public class CampJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public CampJobTests(LoggedInClientFixture client) { this.client = client; }

    /// <summary>From the camp building: the chooser (its suggestion once the role counts are in), the camp chosen and
    /// confirmed; the camp main window once its activity cards are filled.</summary>
    internal static HRSceneCampMainWndComponent JoinFromTheBuilding(int camp, int suggested = 2)
    {
        Tap("procedure_need_team");
        HRSceneCampWndComponent chooser = null;
        Assert.True(Until(() => (chooser = Shown<HRSceneCampWndComponent>()) != null && chooser.mChooseCampSign == suggested), "the chooser gets the camps' role counts");
        Click(chooser.transform.Find(camp + "/Choose1").gameObject);
        HRSceneTipConfirmationWndComponent confirm = null;
        Assert.True(Until(() => (confirm = Shown<HRSceneTipConfirmationWndComponent>()) != null));
        Click(confirm.transform.Find("Btn1").gameObject);
        HRSceneCampMainWndComponent main = null;
        Assert.True(Until(() => (main = Shown<HRSceneCampMainWndComponent>()) != null && main.CampShow.maxNum == 5), "the join moves on to the camp main window with the camp's activities");
        return main;
    }

    [Fact]
    public void ChosenCampIsJoinedAndItsMainWindowShowsTheActivities()
    {
        HRSceneCampMainWndComponent main = JoinFromTheBuilding(3);
        Assert.Contains("0xC403 -> 0xC404 NGAckCampJoin", client.ServerLog());
        Assert.Equal(3, Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).playerBaseInfo.campID);
        Assert.Equal(Game.GetLanguageByKey("CampMineUI00000021") + "-" + Game.GetLanguageByKey("CountryName3"), main.transform.Find("Tips").GetComponent<UILabel>().text);
        Transform cards = main.CampShow.transform;
        Assert.Equal(Game.GetLanguageByKey("CampChooseUI00000009"), cards.Find("0/SpriteBG1/Label1").GetComponent<UILabel>().text);
        Assert.Equal("[b]" + Game.GetLanguageByKey("CampTurntableUI00000001"), cards.Find("3/SpriteBG1/Label1").GetComponent<UILabel>().text);
        Assert.False(cards.Find("3/An").gameObject.activeSelf);
        Assert.False(cards.Find("4/An").gameObject.activeSelf, "the through card is open too");

        CampProxy camp = Game.GetProxy<CampProxy>(CampProxy.NAME);
        Assert.True(Until(() => camp.mWeekDicInfo1.ContainsKey(20001) && camp.mWeekDicInfo2.ContainsKey(20002)), "the officials and scores asked for at the window's opening come with their roles");
        Click(main.transform.Find("Btn1").gameObject);
        Assert.True(main.transform.Find("Rank").gameObject.activeSelf, "the officials tab opens");
        Assert.Equal(string.Format("[b][8D7871]{1}：[-][513B2D]{0}", Game.GetLanguageByKey("CampOffice1"), Game.GetLanguageByKey("CampUI00000021")), main.transform.Find("Rank/LabelText1").GetComponent<UILabel>().text);
        Transform rows = main.transform.Find("Rank/PanelShow/Items");
        Assert.Equal("[b][513B2D]Cao Cao", rows.Find("Row0/Label2").GetComponent<UILabel>().text);
        Click(main.transform.Find("Rank/ChBtn2").gameObject);
        Assert.Equal("[b][513B2D]Sun Quan", rows.Find("1/Label2").GetComponent<UILabel>().text);
        Assert.Equal("[b]200", rows.Find("1/Label3").GetComponent<UILabel>().text);
        Click(main.transform.Find("Rank/No").gameObject);
        Assert.False(main.transform.Find("Rank").gameObject.activeSelf, "the officials tab's close hides it");
        Click(main.transform.Find("CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneCampMainWndComponent>() == null && Shown<MainSceneWndComponent>() != null), "the close leaves the camp for the main city");
        BackToCity();
    }
}

/// <summary>The camp main window, with the player's contribution updated while it is open (the server's push after the
/// camp counts that the window asks for): the office label shows the new contribution.</summary>
[Collection("client")]
public class CampContributionJobTests : IClassFixture<CampContributionJobTests.ContributionUpdated>
{
    public class ContributionUpdated : LoggedInClientFixture { public ContributionUpdated() : base("push NGAckCampRolesNum 0x621E NGNtyUpdateRoleInfo {\"type\":34,\"value\":150}") { } }

    [Fact]
    public void OfficeLabelShowsTheUpdatedContribution()
    {
        UILabel office = CampJobTests.JoinFromTheBuilding(3).transform.Find("Text2").GetComponent<UILabel>();
        string name = Game.GetLanguageByKey("CampOffice1");
        Assert.True(Until(() => office.text == string.Format("[b][448300]{0}[-]\n[4f392c]150[-] \n[00618a]{0}[-]", name)), "the update shows in the office label");
        BackToCity();
    }
}

/// <summary>The camp, once the forced guide is done (windows push back-key handlers only then): the chooser that
/// the join closes takes its back-key handler with it.</summary>
[Collection("client")]
public class CampJoinBackKeyTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void JoinAndCloseLeaveNoBackKeyHandlerBehind()
    {
        System.Collections.ICollection handlers = BackKeyHandlersWithoutTheGuide();
        int before = handlers.Count;
        HRSceneCampMainWndComponent main = CampJobTests.JoinFromTheBuilding(1);
        Click(main.transform.Find("CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneCampMainWndComponent>() == null && Shown<MainSceneWndComponent>() != null), "the close leaves the camp for the main city");
        Assert.Equal(before, handlers.Count);
        BackToCity();
    }
}

/// <summary>The camp mines, from the camp main window's card: the mines show, the one above the role's VIP level
/// locked (its gate tells the level that opens it), a free mine is occupied and its info shows its output, the defence
/// records list who raided the mines and a record's rematch shows its attacker's mines, the rob search shows the rival's mine with what it holds to take, and its raid the defender's lineup and then
/// its fight (which stops in the engine scene); past the fight's scene the raid's result shows its rewards and the
/// leader's health.</summary>
[Collection("client")]
public class CampMinesJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public CampMinesJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void FreeMineIsOccupied()
    {
        Click(CampJobTests.JoinFromTheBuilding(1).CampShow.transform.Find("2/Choose1").gameObject);
        HRSceneCampResWndComponent mines = null;
        UILabel vipGate = null;
        Assert.True(Until(() => (mines = Shown<HRSceneCampResWndComponent>()) != null && (vipGate = mines.transform.Find("CampResMain/Mine/3/BtnErrorVip/Text").GetComponent<UILabel>()).text != ""), "the mines card opens the mines with their info");
        Transform mine = mines.transform.Find("CampResMain/Mine");
        Assert.Equal(string.Format(Game.GetLanguageByKey("CampMineTitle00027"), 1), vipGate.text);
        Assert.Contains("0xDA01 -> 0xDA02 GSTAckMineInfo", client.ServerLog());
        Assert.True(mine.Find("3/BtnErrorVip").gameObject.activeSelf);
        using (NotificationsHeard notice = new NotificationsHeard(NotificationEnum.kShowMotdWnd))
        {
            Click(mine.Find("3/BtnErrorVip").gameObject);
            Assert.Equal(Game.GetLanguageByKey("OpenLevel10001", "VIP 1"), notice.Last(NotificationEnum.kShowMotdWnd).Body);
        }
        Assert.True(mine.Find("1/BtnCollect").gameObject.activeSelf);

        Click(mine.Find("1/BtnCollect").gameObject);
        Assert.True(Until(() => mine.Find("1/BtnInfo").gameObject.activeSelf), "the occupied mine shows its info button");
        Assert.False(mine.Find("1/BtnCollect").gameObject.activeSelf);
        Assert.Contains("0xDA03 -> 0xDA04 GSTAckUnlockMine", client.ServerLog());
        Press(mine.Find("1/BtnInfo").gameObject); // its info: the output, and its close
        Assert.Equal(string.Format(Game.GetLanguageByKey("LingKai1015082"), 200), mine.Find("1/Name").GetComponent<UILabel>().text);
        Press(mine.Find("1/Name/CloseInfo").gameObject);
        Assert.False(mine.Find("1/Name").gameObject.activeSelf, "the info's close hides it");

        Click(mines.transform.Find("CampResMain/BottomLeft/RefleshButton").gameObject); // the defence records, newest first
        Assert.True(Until(() => mines.mCampResRecord.gameObject.activeInHierarchy)); // shown once the list is filled
        Transform rows = mines.mCampResRecord.mWrap.transform;
        Assert.Equal(Game.GetLanguageByKey("CampMineTitle00016", "Sun Quan", "<Wu>"), rows.Find("0/Name").GetComponent<UILabel>().text);
        Assert.Equal(Game.GetLanguageByKey("CampMineTitle00016", "Cao Cao", ""), rows.Find("1/Name").GetComponent<UILabel>().text);
        Click(mines.mCampResRecord.transform.Find("CloseRecord").gameObject);
        Assert.False(mines.mCampResRecord.gameObject.activeSelf, "the records' close hides them");
        Press(mines.transform.Find("CampResMain/BottomLeft/RefleshButton").gameObject); // a record's rematch: its attacker's mines
        Assert.True(Until(() => mines.mCampResRecord.gameObject.activeInHierarchy));
        Press(rows.Find("1/Btn").gameObject);
        Assert.True(Until(() => mines.transform.Find("CampResMain/Top/Title/Label").GetComponent<UILabel>().text == Game.GetLanguageByKey("CampMineTitle00024", "Cao Cao")), "the rematch shows Cao Cao's mines");
        Assert.Equal("[b]×500", mines.transform.Find("CampResMain/Other/1/Info/Text").GetComponent<UILabel>().text);
        Press(mines.transform.Find("CampResMain/Other/BtnReturnMine").gameObject);
        Assert.True(Until(() => mine.gameObject.activeSelf), "the return shows the own mines again");

        Click(mines.transform.Find("CampResMain/BottomRight/BtnGoBattle").gameObject); // the rob search
        Transform rival = mines.transform.Find("CampResMain/Other");
        Assert.True(Until(() => rival.gameObject.activeSelf), "the search's rival shows in place of the own mines");
        Assert.Contains("0xDA0D -> 0xDA0E GSTAckMatchMineCampRes", client.ServerLog());
        Assert.False(mine.gameObject.activeSelf);
        Assert.Equal(Game.GetLanguageByKey("CampMineTitle00024", "Sun Quan"), mines.transform.Find("CampResMain/Top/Title/Label").GetComponent<UILabel>().text);
        Assert.Equal("[b]×300", rival.Find("1/Info/Text").GetComponent<UILabel>().text);
        Click(rival.Find("1/BtnOtherCollect").gameObject); // the raid's lineup: the mine's defender
        Assert.True(Until(() => mines.mEnemyInfoWnd.enemyName.text == "[b]Sun Quan"), "the raid shows the defender");
        Assert.Equal("[b]40000", mines.mEnemyInfoWnd.enemyfight.text);
        Click(mines.mEnemyInfoWnd.combatBtn);
        Assert.True(Until(() => Application.loadedLevelName == "scene1_fight", 600), "the raid's fight gets its ground and loads its scene");
        Assert.Contains("0xDA0F -> 0xDA10 GSTAckBattleCampRes", client.ServerLog());

        // The fight scene's fight end (the scene is not written): the raid's commit, then the result window.
        PVEUIResultWndComponent result = FightEnds(battle => battle.SendCampMineBattleSubmit(true));
        Assert.True(Until(() => result.leaderAttachObj.GetComponentInChildren<BattleHeroExpProgress>().progressBar.value == 1), "the leader's health bar once the lineup's state comes");
        BackToCity();
    }
}

/// <summary>The camp mines, with mine 1 held since before its last reward period: its collect asks for the
/// reward and shows the prize list; the rankings button opens the camp rankings with their rows and the player's own
/// row, and camp 2's tab asks for camp 2's.</summary>
[Collection("client")]
public class CampMineCollectJobTests : IClassFixture<CampMineCollectJobTests.HoldsAMine>
{
    public class HoldsAMine : LoggedInClientFixture { public HoldsAMine() : base("GSTAckMineInfo {\"mines\":[{\"mid\":1,\"id\":1,\"type\":1}]}") { } }
    private readonly LoggedInClientFixture client;
    public CampMineCollectJobTests(HoldsAMine client) { this.client = client; }

    [Fact]
    public void HeldMineIsCollectedAndTheRankingsShow()
    {
        Click(CampJobTests.JoinFromTheBuilding(1).CampShow.transform.Find("2/Choose1").gameObject);
        HRSceneCampResWndComponent mines = null;
        Assert.True(Until(() => (mines = Shown<HRSceneCampResWndComponent>()) != null && mines.transform.Find("CampResMain/Mine/1/Get").gameObject.activeSelf), "the held mine shows its collect");
        Click(mines.transform.Find("CampResMain/Mine/1/Get").gameObject);
        Assert.True(Until(() => Shown<HRSceneBagTipWndComponent>() != null), "the collect's prizes show");
        Assert.Contains("0xDA05 -> 0xDA06 GSTAckMineReward", client.ServerLog());
        Assert.Equal(50001, Game.GetProxy<RecyclingProxy>(RecyclingProxy.NAME).mRecyclingGoodsList[0].tid);
        Click(Shown<HRSceneBagTipWndComponent>().transform.Find("PanelShow/CloseBtn").gameObject);

        Click(mines.transform.Find("RankingButton").gameObject);
        CampRankWndComp rank = null;
        Assert.True(Until(() => (rank = Shown<CampRankWndComp>()) != null && rank.m_puiwrap.GetComponentInChildren<CampRankItem>().m_name.text == "[b]Cao Cao"), "the rankings show their rows");
        Assert.Equal("[b]" + Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).playerBaseInfo.name, rank.m_mine.GetComponent<CampRankItem>().m_name.text);
        Click(rank.m_shubtn);
        Assert.True(Until(() => !rank.m_mine.activeSelf), "camp 2's tab shows camp 2's rankings, without the player's own row");
        Assert.Equal(2, Game.GetProxy<CampProxy>(CampProxy.NAME).mRoleRankDataList(3, 2).Count);
        Click(rank.m_close);
        Click(mines.transform.Find("CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneCampResWndComponent>() == null && Shown<HRSceneCampMainWndComponent>() != null), "the close leaves the mines for the camp main window");
        BackToCity();
    }
}

/// <summary>The grain escort, from the camp main window's card: the escort's info comes, the transport button
/// shows the carts' costs and a silver cart is started (a start is refused from hour 20 of the server's time on: the
/// server's clock at noon); a rival's cart is robbed and the rob's reply kept. The road with the carts is the engine
/// scene's (scene1_camp: its camera and lines), which is not part of the project.</summary>
[Collection("client")]
public class CampGrainJobTests : IClassFixture<BunMealJobTests.AtNoon>
{
    private readonly LoggedInClientFixture client;
    public CampGrainJobTests(BunMealJobTests.AtNoon client) { this.client = client; }

    [Fact]
    public void SilverCartIsStartedAndARivalsCartRobbed()
    {
        Click(CampJobTests.JoinFromTheBuilding(4).CampShow.transform.Find("1/Choose1").gameObject);
        CampGrainWndComponent grain = null;
        Assert.True(Until(() => (grain = Shown<CampGrainWndComponent>()) != null && Game.GetProxy<CampGrainProxy>(CampGrainProxy.NAME).PropCampGrainInfo.status == 1), "the grain card opens the escort with its info");

        Click(grain.transform.Find("TransBtn").gameObject);
        Assert.True(grain.m_trans.gameObject.activeInHierarchy);
        Assert.Equal("[b][4E3922]1000", grain.m_trans.m_needMoney_1.text);
        Assert.Equal("[b]100", grain.m_trans.m_needMoney_4.text);

        Click(grain.transform.Find("Trans/Start").gameObject);
        Assert.True(Until(() => Game.GetProxy<CampGrainProxy>(CampGrainProxy.NAME).PropCampGrainStart.carId == 1), "the start is answered");
        Assert.Contains("0xC605 -> 0xC606 NGAckCampGrainStart", client.ServerLog());
        Assert.False(grain.m_trans.gameObject.activeInHierarchy);

        grain.ClickRob(new NGTCampGrainCar { roleId = 20002, campId = 1 }); // a rival's cart (its click, CampGrainOtherCar's, is the road's)
        CampGrainProxy proxy = Game.GetProxy<CampGrainProxy>(CampGrainProxy.NAME);
        Assert.True(Until(() => proxy.PropCampGrainRob != null && proxy.PropCampGrainRob.roleId == 20002), "the rob's reply is kept for its fight");
        BackToCity();
    }
}

/// <summary>The camp through, from the camp main window's card: its scene loads, its info is asked for and
/// answered, and its window opens. The window stays hidden until the scene's card table (CampThroughSceneComp, an object
/// of the engine scene scene3_camp, which is not part of the project) hands itself over; then its reset button answers
/// by the flips left and the diamonds.</summary>
public abstract class CampThroughJobTests<TData> : IClassFixture<TData> where TData : LoggedInClientFixture
{
    protected readonly TData client;
    protected CampThroughJobTests(TData client) { this.client = client; }

    /// <summary>Opens the window from its card, hands it a card table as the scene does, clicks the reset button and
    /// gives the tip it shows (null if none).</summary>
    protected string ClickReset()
    {
        Click(CampJobTests.JoinFromTheBuilding(2).CampShow.transform.Find("4/Choose1").gameObject);
        NewCampThroughWnd wnd = null;
        Assert.True(Until(() => (wnd = Game.GetUIManager().GetWnd(NewCampThroughWnd.NAME) as NewCampThroughWnd) != null && wnd.mCampThroughWndComp != null && Game.GetProxy<CampThroughProxy>(CampThroughProxy.NAME).campThroughInfo != null), "the through card loads its scene, asks for its info and opens its window");
        Assert.Equal(CampThroughScene.NAME, Application.loadedLevelName);
        wnd.ShowCampThrough(new GameObject("CampThroughSceneComp").AddComponent<CampThroughSceneComp>()); // the scene's hand-over (CampThroughSceneComp.ShowCampThrough)
        Assert.True(Until(() => wnd.mCampThroughWndComp.gameObject.activeInHierarchy));
        using (NotificationsHeard tips = new NotificationsHeard(NotifyCommand.ShowFlyWord))
        {
            Click(wnd.mCampThroughWndComp.resetBtn.gameObject);
            Until(() => tips.Heard.Count > 0 || Shown<HRSceneTipConfirmationWndComponent>() != null, 300);
            return tips.Heard.Count > 0 ? (string)tips.Last(NotifyCommand.ShowFlyWord).Body : null;
        }
    }
}

/// <summary>The camp through with the shipped day's flip left: the reset is refused with its tip.</summary>
[Collection("client")]
public class CampThroughJobTests : CampThroughJobTests<LoggedInClientFixture>
{
    public CampThroughJobTests(LoggedInClientFixture client) : base(client) { }

    [Fact]
    public void ResetWithFlipsLeftIsRefused()
    {
        Assert.Equal(Game.GetLanguageByKey("CampThroughUI00000025"), ClickReset());
        Assert.DoesNotContain("0xC807", client.ServerLog());
        BackToCity();
    }
}

/// <summary>The camp through with no flips left: the reset is asked for and answered.</summary>
[Collection("client")]
public class CampThroughResetJobTests : CampThroughJobTests<CampThroughResetJobTests.NoFlipLeft>
{
    public class NoFlipLeft : LoggedInClientFixture { public NoFlipLeft() : base("NGAckCampThroughInfo {\"remainTimeofNums\":0}") { } }
    public CampThroughResetJobTests(NoFlipLeft client) : base(client) { }

    [Fact]
    public void ResetWithNoFlipsLeftIsDone()
    {
        Assert.Equal("重置成功！", ClickReset());
        Assert.Contains("0xC807 -> 0xC808", client.ServerLog());
        BackToCity();
    }
}

/// <summary>The camp through with no flips left and no diamonds: the reset asks to top up and sends nothing.</summary>
[Collection("client")]
public class CampThroughPoorJobTests : CampThroughJobTests<CampThroughPoorJobTests.NoDiamonds>
{
    public class NoDiamonds : LoggedInClientFixture { public NoDiamonds() : base("NGAckCampThroughInfo {\"remainTimeofNums\":0}", "NGNtyLoginInitInfo {\"diamond\":0}") { } }
    public CampThroughPoorJobTests(NoDiamonds client) : base(client) { }

    [Fact]
    public void ResetWithNoDiamondsAsksToTopUp()
    {
        Assert.Null(ClickReset());
        Assert.Equal("[F9F3C9][b]" + Game.GetLanguageByKey("RecruitCode00000011"), Shown<HRSceneTipConfirmationWndComponent>().transform.Find("Text").GetComponent<UILabel>().text);
        Assert.DoesNotContain("0xC807", client.ServerLog());
        BackToCity();
    }
}

/// <summary>The camp war, from the HUD's camp-call button: the war map shows its cities, the kills and the
/// player's squad; the squad slot above the role's VIP level is refused with its message; the squad's city shows its
/// fighters and is hit, which asks for and gets the fight (its ground stops at the battle scene, an engine scene).</summary>
[Collection("client")]
public class CampWarJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public CampWarJobTests(LoggedInClientFixture client) { this.client = client; }

    private static string Text(Component wnd, string path) { return wnd.transform.Find(path).GetComponent<UILabel>().text; }

    [Fact]
    public void SquadsCityIsHit()
    {
        CampJobTests.JoinFromTheBuilding(3);
        BackToCity();
        ClickBound("OnClickCampCall");
        HRSceneCampNewBattleWndComponent war = null;
        Assert.True(Until(() => (war = Shown<HRSceneCampNewBattleWndComponent>()) != null && Text(war, "PanelBg/TopRight/KillRank") == "[b]5"), "the war map gets its data");
        Assert.Equal("[b]120 " + Game.GetLanguageByKey("LJY1"), Text(war, "PanelBg/TopRight/Kill"));
        Assert.Equal("[b]" + Game.GetLanguageByKey("CampCity1"), Text(war, "PanelBg/Move/AStarPaths/1/Label"));
        Assert.Equal(Game.GetLanguageByKey("CampBattle00006"), Text(war, "PanelBg/BottomRight/GameObject/BtnBuild1/HasGo1/labstatus"));

        Click(war.transform.Find("PanelBg/BottomRight/GameObject/BtnBuild3").gameObject);
        Assert.Contains(string.Format(Game.GetLanguageByKey("CampTaskDes00009"), 3), Shown<ErrorCodeWndComponent>().popTexts);
        Assert.Null(Shown<NEWEmbattleWndComponent>());

        Click(war.transform.Find("PanelBg/BottomRight/GameObject/BtnBuild1/HasGo1").gameObject);
        Assert.True(Until(() => war.transform.Find("PanelPoint").gameObject.activeSelf), "the squad's city shows its fighters");
        Assert.Equal("[b]Cao Cao", Text(war, "PanelPoint/PanelShow1/Items/Row0/Name"));
        Click(war.transform.Find("PanelPoint/BtnPoint1").gameObject);
        Assert.True(Until(() => Game.GetProxy<PVEProxy>(PVEProxy.NAME).openFightModule == SERVER_MODULE_ID.ID_MODULE_CAMP_BATTLE), "the hit is answered with its fight");
        Assert.Contains("0xC91D -> 0xC91E NGAckCampNewBattleHit", client.ServerLog());
    }
}

/// <summary>The camp war city panel's paid actions and a city marker's pop-up: the dart picks an enemy neighbour
/// and moves the squad there, the phantom is placed in the squad's city, and a tap on the player's other city offers a
/// look at it.</summary>
[Collection("client")]
public class CampWarCityJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public CampWarCityJobTests(LoggedInClientFixture client) { this.client = client; }

    /// <summary>The war map from the HUD (the camp joined first), and, with squad, the squad's city panel.</summary>
    internal static HRSceneCampNewBattleWndComponent OpenWar(bool squadsCity = true)
    {
        if (Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).playerBaseInfo.campID == 0)
        {
            CampJobTests.JoinFromTheBuilding(3);
            BackToCity();
        }
        ClickBound("OnClickCampCall");
        HRSceneCampNewBattleWndComponent war = null;
        Assert.True(Until(() => (war = Shown<HRSceneCampNewBattleWndComponent>()) != null && war.mNowChooseId == 60 && war.transform.Find("PanelBg/Move/AStarPaths/3/Can").gameObject.activeSelf), "the war map gets its data");
        if (squadsCity)
        {
            Click(war.transform.Find("PanelBg/BottomRight/GameObject/BtnBuild1/HasGo1").gameObject);
            Assert.True(Until(() => war.transform.Find("PanelPoint").gameObject.activeSelf), "the squad's city panel");
        }
        return war;
    }

    /// <summary>The map's own ray on a city's marker or its parts: it hits only an active object with a collider.</summary>
    internal static void TapCity(HRSceneCampNewBattleWndComponent war, string path)
    {
        GameObject go = war.transform.Find("PanelBg/Move/AStarPaths/" + path).gameObject;
        Assert.True(go.activeInHierarchy && go.GetComponent<BoxCollider>().enabled, path + " can be tapped");
        Call(war.mUICampNewBattleMove, "OnClickModelByName", go);
    }

    [Fact]
    public void SquadDartsToTheEnemyNeighbour()
    {
        HRSceneCampNewBattleWndComponent war = OpenWar();
        Click(war.transform.Find("PanelPoint/BtnPoint3").gameObject);
        Assert.True(war.transform.Find("PanelBg/Move/AStarPaths/2/Choose").gameObject.activeSelf, "the enemy neighbour is marked");
        Assert.False(war.transform.Find("PanelBg/Move/AStarPaths/3/Choose").gameObject.activeSelf);
        Assert.False(war.transform.Find("PanelPoint").gameObject.activeSelf);
        Click(war.transform.Find("PanelDartOrRetreat/BtnCloseDartOrRetreat").gameObject);
        Assert.True(war.transform.Find("PanelPoint").gameObject.activeSelf, "the pick's close restores the panel");
        Assert.False(war.transform.Find("PanelBg/Move/AStarPaths/2/Choose").gameObject.activeSelf);

        Click(war.transform.Find("PanelPoint/BtnPoint3").gameObject);
        TapCity(war, "2/Choose");
        Confirm("确定突进到长安吗？");
        Assert.True(Until(() => client.ServerLog().Contains("0xC917 -> 0xC918")), "the squad's data, then its path is sent");
        Assert.Contains("0xC919 -> 0xC91A NGAckCampNewBattleOneGroupData", client.ServerLog());
        Assert.False(war.transform.Find("PanelDartOrRetreat").gameObject.activeSelf);
        BackToCity();
    }

    [Fact]
    public void PhantomIsPlacedInTheSquadsCity()
    {
        HRSceneCampNewBattleWndComponent war = OpenWar();
        Assert.Equal("[b]20", war.transform.Find("PanelPoint/BtnPoint4/god").GetComponent<UILabel>().text);
        Click(war.transform.Find("PanelPoint/BtnPoint4").gameObject);
        Confirm("确定花费20钻石放置幻象吗？");
        Assert.True(Until(() => client.ServerLog().Contains("0xC925 -> 0xC926 NGReqCampNewBattlePutPhantom")), "the phantom is placed");
        Assert.True(war.transform.Find("PanelPoint").gameObject.activeSelf);
        BackToCity();
    }

    [Fact]
    public void MarkerOffersALookAtItsCity()
    {
        HRSceneCampNewBattleWndComponent war = OpenWar(false);
        TapCity(war, "3");
        Assert.True(war.transform.Find("PanelBg/Move/AStarPaths/3/BtnChooseLook").gameObject.activeSelf, "the pop-up shows");
        TapCity(war, "3/BtnChoose");
        Assert.False(war.transform.Find("PanelBg/Move/AStarPaths/3/BtnChooseLook").gameObject.activeSelf, "the cancel hides it");
        TapCity(war, "3");
        TapCity(war, "3/BtnChooseLook");
        Assert.True(Until(() => war.transform.Find("PanelPoint").gameObject.activeSelf), "the look opens the city's panel");
        Assert.Equal("许昌", war.transform.Find("PanelPoint/Tips").GetComponent<UILabel>().text);
        Assert.False(war.transform.Find("PanelPoint/BtnPoint3").gameObject.activeSelf, "a look offers no actions");
        BackToCity();
    }
}

/// <summary>The camp war city panel's raid: it shows the queue's last attacker against the player's squad and,
/// confirmed, gets its fight (which stops at the battle scene, an engine scene).</summary>
[Collection("client")]
public class CampWarRaidJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public CampWarRaidJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void RaidFightsTheLastAttacker()
    {
        HRSceneCampNewBattleWndComponent war = CampWarCityJobTests.OpenWar();
        Transform raid = war.transform.Find("PanelProvocation");
        Click(war.transform.Find("PanelPoint/BtnPoint5").gameObject);
        Assert.True(raid.gameObject.activeSelf, "the raid panel shows");
        Assert.Equal("[b]Dong Zhuo", raid.Find("Item1/Name").GetComponent<UILabel>().text);
        Assert.Equal("[b]" + Game.GetProxy<PlayerProxy>(PlayerProxy.NAME).playerBaseInfo.name, raid.Find("Item2/Name").GetComponent<UILabel>().text);
        Click(raid.Find("BtnCloseProvocation").gameObject);
        Assert.False(raid.gameObject.activeSelf);
        Click(war.transform.Find("PanelPoint/BtnPoint5").gameObject);
        Click(raid.Find("BtnYesProvocation").gameObject);
        Assert.True(Until(() => Application.loadedLevelName == "scene1_fight", 600), "the raid gets its fight and loads its scene");
        Assert.Contains("0x819B -> 0x8197 NGAckCampNewBattleProvocation", client.ServerLog());
        Assert.Equal(SERVER_MODULE_ID.ID_MODULE_CAMP_BATTLE, Game.GetProxy<PVEProxy>(PVEProxy.NAME).openFightModule);
    }
}

/// <summary>The camp war's tasks, ranking and phantoms, with the national task's reward claimable: the personal
/// task's give-up asks the price and, confirmed, is sent and the task asked for again; the national task's reward is
/// claimed; the close hides the task panel. The kill ranking shows its rows and the player's own; the phantom list shows
/// the squad's phantom and its recall, confirmed, takes it off the list.</summary>
[Collection("client")]
public class CampWarTaskJobTests : IClassFixture<CampWarTaskJobTests.RewardClaimable>
{
    public class RewardClaimable : LoggedInClientFixture { public RewardClaimable() : base("NGAckCampNewBattleNationalTask {\"rewardStatus\":2}") { } }
    private readonly LoggedInClientFixture client;
    public CampWarTaskJobTests(RewardClaimable client) { this.client = client; }

    [Fact]
    public void TasksRankingAndPhantoms()
    {
        CampJobTests.JoinFromTheBuilding(3);
        BackToCity();
        ClickBound("OnClickCampCall");
        HRSceneCampNewBattleWndComponent war = null;
        Assert.True(Until(() => (war = Shown<HRSceneCampNewBattleWndComponent>()) != null));
        Transform task = war.transform.Find("PanelTask");
        Click(war.transform.Find("PanelBg/TopLeft/BtnSelfTask").gameObject);
        Assert.True(Until(() => task.Find("BtnGiveUpTask").gameObject.activeSelf), "the unfinished personal task offers its give-up");
        Click(task.Find("BtnGiveUpTask").gameObject);
        Confirm(string.Format(Game.GetLanguageByKey("CampTaskDes00073"), 20));
        Assert.True(Until(() => System.Text.RegularExpressions.Regex.Matches(client.ServerLog(), "0xC92D -> 0xC92E").Count == 3), "the given-up task is asked for again");
        Assert.Contains("0xC92B -> 0xC92C NGAckCampNewBattleSelfTaskGet", client.ServerLog());
        Assert.True(task.gameObject.activeSelf);
        Press(war.transform.Find("PanelBg/TopLeft/BtnTask").gameObject); // the national task's reward
        Assert.True(Until(() => task.Find("PanelReward/Reward/BtnGetReward").gameObject.activeSelf), "the claimable reward offers its claim");
        int asked = System.Text.RegularExpressions.Regex.Matches(client.ServerLog(), "0xC921 -> 0xC922").Count;
        Press(task.Find("PanelReward/Reward/BtnGetReward").gameObject);
        Assert.Equal(Game.GetLanguageByKey("CustomsPointUI00000016"), task.Find("PanelReward/Reward/BtnGetRewardAn/Text").GetComponent<UILabel>().text);
        Assert.True(Until(() => System.Text.RegularExpressions.Regex.Matches(client.ServerLog(), "0xC921 -> 0xC922").Count > asked), "the claim is answered and the task asked for again");
        Assert.Contains("0xC923 -> 0xC924", client.ServerLog());
        Click(task.Find("BtnCloseTask").gameObject);
        Assert.False(task.gameObject.activeSelf);

        Transform rank = war.transform.Find("PanelCampRank");
        Press(war.transform.Find("PanelBg/TopLeft/OpenCampRank").gameObject);
        Assert.True(Until(() => rank.Find("Self/countLabel").GetComponent<UILabel>().text == "[b]120"), "the ranking shows once its rows' forms come, with the player's own row");
        Assert.Contains("0x819C -> 0xB20A NGAckRoleFormsInfo", client.ServerLog());
        Assert.Equal("[b]Cao Cao", rank.Find("ScrollView/Items/Row0/nameLabel").GetComponent<UILabel>().text);
        Press(rank.Find("CloseCampRank").gameObject);
        Assert.False(rank.gameObject.activeSelf);

        Transform ghosts = war.transform.Find("PanelGhost/GameObject/PanelShow/Items");
        Press(war.transform.Find("PanelBg/TopLeft/OpenGhost").gameObject);
        Assert.True(Until(() => ghosts.Find("0/Text").GetComponent<UILabel>().text == "[b]" + Game.GetLanguageByKey("CampCity1")), "the phantom list shows the phantom's city");
        string hero = Game.GetLanguageByKey("HeroName1001");
        Assert.Equal("[b]" + string.Format(Game.GetLanguageByKey("CampBattle00023"), hero), ghosts.Find("0/Name").GetComponent<UILabel>().text);
        Press(ghosts.Find("0/BtnDeleteGhost").gameObject);
        Confirm(Game.GetLanguageByKey("CampTaskDes00063") + hero); // the recall asks first
        Assert.True(Until(() => !ghosts.Find("0").gameObject.activeSelf), "the recalled phantom leaves the list");
        Assert.Contains("0x819E -> 0x8199 NGAckCampNewBattleDeleteGhost", client.ServerLog());
        Press(war.transform.Find("PanelGhost/CloseGhost").gameObject);
        Assert.False(war.transform.Find("PanelGhost").gameObject.activeSelf);
        Click(war.transform.Find("CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneCampNewBattleWndComponent>() == null && Shown<MainSceneWndComponent>() != null), "the close leaves the war map for the main city");
        BackToCity();
    }
}

/// <summary>The camp wheel: its card asks for the prizes and their reply opens the wheel with them; its rules
/// button shows the rules.</summary>
[Collection("client")]
public class CampWheelJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public CampWheelJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void WheelCardOpensTheWheelWithItsPrizesAndItsRules()
    {
        Click(CampJobTests.JoinFromTheBuilding(3).CampShow.transform.Find("3/Choose1").gameObject); // activity 2 sorts fourth
        HRSceneCampTurntableWndComponent wheel = null;
        Assert.True(Until(() => (wheel = Shown<HRSceneCampTurntableWndComponent>()) != null), "the prizes reply opens the wheel");
        Assert.Contains("0xC501 -> 0xC502 NGAckCampTurnItems", client.ServerLog());
        Assert.Equal("[b]3", wheel.transform.Find("BtnShow/Goods2/Tips").GetComponent<UILabel>().text);

        Click(wheel.transform.Find("BtnAsk").gameObject);
        Assert.True(Until(() => Shown<HRSceneExplanationWndComponent>() != null), "the rules show");
        Assert.Equal(Game.GetLanguageByKey("CampTurntableUI00000010"), Shown<HRSceneExplanationWndComponent>().transform.Find("PanelShow/LabelText").GetComponent<UILabel>().text);

        Click(Shown<HRSceneExplanationWndComponent>().transform.Find("Close").gameObject);
        Assert.True(Until(() => Shown<HRSceneExplanationWndComponent>() == null), "the rules close");
        Assert.NotNull(Shown<HRSceneCampTurntableWndComponent>()); // the wheel shows again
    }
}

/// <summary>The camp wheel: a spin stops on the slot the roll reply names, its prize flies to the bag, the
/// slot's count drops and the winner log is asked for again; the ranking tab lists activity 2's roles.</summary>
[Collection("client")]
public class CampWheelSpinJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public CampWheelSpinJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void SpinStopsOnTheRepliedSlot()
    {
        Click(CampJobTests.JoinFromTheBuilding(3).CampShow.transform.Find("3/Choose1").gameObject);
        HRSceneCampTurntableWndComponent wheel = null;
        Assert.True(Until(() => (wheel = Shown<HRSceneCampTurntableWndComponent>()) != null && wheel.transform.Find("SpriteBG/LabelText1").GetComponent<UILabel>().text != ""), "the wheel opens with its winner log");
        using (NotificationsHeard prize = new NotificationsHeard(GameCommand.NGReqInstanceDrop))
        {
            Click(wheel.transform.Find("BtnShowTip").gameObject);
            Assert.True(Until(() => prize.Heard.Count > 0, 600), "the roll reply's slot stops the wheel and its prize flies");
            Assert.Equal(10204u, Assert.Single(((ErrorCodeWnd.ItemCoinCollect)prize.Heard[0].Body).collects).tid);
        }
        Assert.InRange(wheel.transform.Find("BtnShow").localEulerAngles.z, 89f, 91f); // slot 3
        Assert.True(Until(() => wheel.transform.Find("BtnShow/Goods3/Tips").GetComponent<UILabel>().text == "[b]1"), "the slot's count drops once the prize has arrived");
        Assert.Contains("0xC505 -> 0xC506 NGAckCampTurnRoll", client.ServerLog());
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(client.ServerLog(), "0xC503 -> 0xC504").Count);

        Click(wheel.transform.Find("SpriteBG/Btn2").gameObject); // the ranking tab, open since the push after the items reply
        Assert.True(Until(() => wheel.CampShow.maxNum == 2), "the ranking tab asks activity 2's ranking and lists its roles");
        Assert.Contains("0xC40B -> 0xC40C NGAckCampActRoleRank", client.ServerLog());
        Assert.Equal("[b]Cao Cao", wheel.CampShow.transform.Find("Row0/Label2").GetComponent<UILabel>().text);
        Assert.Equal("[b]500", wheel.CampShow.transform.Find("Row0/Label3").GetComponent<UILabel>().text);
        Assert.Equal(Game.GetLanguageByKey("CampTurntableUI00000003") + Game.GetLanguageByKey("CampTurntableUI00000004"), wheel.transform.Find("SpriteBG/LabelText2/LabelText").GetComponent<UILabel>().text);
        BackToCity();
    }
}
