using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Artifacts: from the hero window's artifact tab, the bag's artifact is put on the leader's first slot,
/// then strengthened (the window shows level 2), starred (the star-up window shows the new star's attack), washed (the wash's new line shows)
/// and auto-washed (the window's first open shows its count and cost with its start off until a line is locked; a start shows its rounds);
/// from the bag's artifact tab, a book's icon opens its tip, three books are fused (one alone is refused) and the failed fusion's returns show until their Close.</summary>
[Collection("client")]
public class ArtifactJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public ArtifactJobTests(LoggedInClientFixture client) { this.client = client; }

    /// <summary>The player's way from the main city to the artifact window of the leader's first slot, putting the bag's artifact on it.</summary>
    internal static ArtifactMainWnd WearAndOpenArtifact()
    {
        BackToCity();
        UI_AllHeroWnd list = OpenHeroList();
        Call(list, "MSGClickHeroIcon", list.TestsWrap.GetComponentsInChildren<UI_FragmentHeroItem>(true).First(h => h.gameObject.activeInHierarchy && h.heroIcon && h.hData.tid == 1001).gameObject);
        Assert.True(Until(() => ((HeroSceneWnd)Game.GetUIManager().GetWnd(HeroSceneWnd.NAME))?.mHeroSceneWndComp != null));
        ClickBound("Artifact");
        UI_HeroArtifactWnd slots = ((HeroSceneWnd)Game.GetUIManager().GetWnd(HeroSceneWnd.NAME)).mHeroSceneWndComp.heroArtifactWnd;

        Click(slots.itemS[0]);
        Assert.True(Until(() => Shown<ArtifactSelectWnd>() != null && Shown<ArtifactSelectWnd>().GetComponentsInChildren<UILabel>().Any(l => l.text.Contains(Game.GetLanguageByKey("ItemName70001")))));
        Click(Shown<ArtifactSelectWnd>().wrapContent.transform.Find("0/BG").gameObject);
        Assert.True(Until(() => slots.itemS[0].transform.Find("IconPar/BtnIcon") != null)); // the slot shows the artifact
        Assert.Equal(1001u, Game.GetProxy<ArtifactProxy>(ArtifactProxy.NAME).HeroArtifactDic[1].ServerEquipInfo.dwHeroId);

        Click(slots.itemS[0]);
        Assert.True(Until(() => Shown<ArtifactMainWnd>() != null));
        return Shown<ArtifactMainWnd>();
    }

    /// <summary>The auto-wash window opened from the wash panel, once it shows its count.</summary>
    internal static ArtifactAutoWashWndComp OpenAutoWash()
    {
        ClickBound("AutoMSGWash");
        ArtifactAutoWashWndComp auto = null;
        Assert.True(Until(() => (auto = Shown<ArtifactAutoWashWndComp>()) != null && auto.autoNum.text != ""));
        return auto;
    }

    [Fact]
    public void EquipStrengthenStarAndWashAnArtifact()
    {
        ArtifactMainWnd main = WearAndOpenArtifact();
        ClickBound("MSGIntensifyWnd");
        ClickBound("MSGIntensify");
        Assert.True(Until(() => main.level.text == Game.GetLanguageByKey("EquipUI000053", 2))); // the window's level: 1 -> 2

        ClickBound("MSGStarWnd");
        ClickBound("MSGUpgradeStar");
        Assert.True(Until(() => Shown<UI_UpgradeWnd>() != null));
        Assert.Equal(Game.GetLanguageByKey("Artifact00025"), Shown<UI_UpgradeWnd>().title.text);
        Assert.Equal("[b]+110", Shown<UI_UpgradeWnd>().artifactProperty[0].transform.Find("AddValue").GetComponent<UILabel>().text); // attack 90 at star 0 -> 110 at star 1
        Game.GetUIManager().CloseWnd(UpgradeWnd.NAME);
        ClickBound("MSGWashWnd");
        ClickBound("MSGWash");

        Assert.True(Until(() => Game.GetUIManager().GetWnd(HeroArtifactSaveWashWnd.NAME)?.WndRootGameobject?.GetComponentsInChildren<UILabel>().Any(l => l.text.StartsWith("[b][b]9(+[b]4)")) == true)); // attack 5 washed to 9

        ArtifactAutoWashWndComp auto = OpenAutoWash();
        Assert.Equal("[b]5", auto.autoNum.text); // RoleBase 189's first count
        Assert.Equal("[b][4f392c]500000/2500", auto.coinIcon.GetComponent<UILabel>().text); // 500 silver a wash
        Assert.False(auto.starBtn.GetComponent<BoxCollider>().enabled); // no line locked yet
        Click(auto.propertyS[0].gameObject);
        Click(auto.starBtn);
        string attack = "[b][4f392c]" + Game.GetLanguageByKey(CommonDefine.PropertyType(6).name) + " ";
        string[][] rows = null;
        Assert.True(Until(() => auto.resultWnd.activeInHierarchy && (rows = auto.puiWarp.transform.Cast<Transform>()
            .Select(r => r.GetComponentsInChildren<UILabel>().Select(l => l.text).ToArray()).Where(r => r.Length == 5).ToArray()).Length == 3), "the three rounds show");
        Assert.Equal(new[] { attack + "3", attack + "8", attack + "6" }, rows.Select(r => r[1].Substring(0, attack.Length + 1)));
        Assert.Equal(" [1b8b1a]" + Game.GetLanguageByKey("Artifact00027"), rows[1][4]); // the second round is kept
    }

    [Fact]
    public void FuseArtifactsFromTheBag()
    {
        BackToCity();
        ClickBound("ShowBagWnd");
        Assert.True(Until(() => Shown<PackageWndComponent>() != null));
        ClickBound("OnClickArtifactBtn");
        Assert.True(Until(() => GameObject.Find("BtnMerge") != null));
        Click(GameObject.Find("BtnMerge"));
        Assert.True(Until(() => Shown<HRSceneFuseWndComponent>()?.GetComponentsInChildren<BoxCollider>().Any(c => c.name == "Buy") == true));
        HRSceneFuseWndComponent fuse = Shown<HRSceneFuseWndComponent>();
        Click(fuse.wrap.GetComponentsInChildren<BoxCollider>().First(c => c.name == "BtnIcon").gameObject); // a book's icon opens its tip
        Assert.True(Until(() => Shown<HRSceneTipWndComponent>()?.GetComponentsInChildren<UILabel>().Any(l => l.text.Contains(Game.GetLanguageByKey("ItemName70002"))) == true));
        Game.GetUIManager().CloseWnd(PlayerTIPWnd.NAME);
        Click(fuse.GetComponentsInChildren<BoxCollider>().First(c => c.name == "Buy").gameObject); // one book 70002 chosen
        Assert.Equal("10000", fuse.transform.Find("PanelBg/Cost").GetComponent<UILabel>().text); // ArtifactUpgrade colour 1
        Assert.Equal(string.Format(Game.GetLanguageByKey("Artifact00057"), 50), fuse.transform.Find("PanelBg/probability").GetComponent<UILabel>().text);

        using (NotificationsHeard tips = new NotificationsHeard(1114117))
        {
            Click(fuse.transform.Find("PanelBg/BtnRefinery").gameObject);
            Assert.True(Until(() => tips.Saw(1114117)));
            Assert.Equal(string.Format(Game.GetLanguageByKey("Artifact00134"), 3), tips.Last(1114117).Body); // one of three is refused
        }
        Click(fuse.transform.Find("PanelBg/BtnRefineryAdd").gameObject);
        Click(fuse.transform.Find("PanelBg/BtnRefinery").gameObject);

        Assert.True(Until(() => Shown<HRSceneShowGetGiftAllWndComponent>()?.transform.Find("SaveGift/Tip2")?.GetComponent<UILabel>().text == Game.GetLanguageByKey("Artifact00069"))); // the fusion failed
        Assert.Equal(4, Shown<HRSceneShowGetGiftAllWndComponent>().GetComponentsInChildren<UIIconManager>().Length); // the stone and the three books back
        Click(Shown<HRSceneShowGetGiftAllWndComponent>().transform.Find("SaveGift/Close").gameObject);
        Assert.True(Until(() => Shown<HRSceneShowGetGiftAllWndComponent>() == null), "its Close closes the gifts");
    }
}

/// <summary>The artifact auto-wash with less silver than its washes cost: "yes" at the question opens the silver buy window.</summary>
[Collection("client")]
public class ArtifactAutoWashPoorTests : IClassFixture<ArtifactAutoWashPoorTests.FewSilver>
{
    public class FewSilver : LoggedInClientFixture
    {
        public FewSilver() : base("NGNtyLoginInitInfo {\"silver\":2000}") { }
    }

    [Fact]
    public void AutoWashBeyondTheSilverOpensTheSilverBuyWindow()
    {
        ArtifactJobTests.WearAndOpenArtifact();
        ClickBound("MSGWashWnd");
        ArtifactAutoWashWndComp auto = ArtifactJobTests.OpenAutoWash();
        Assert.Equal("[b][ff0000]2000/2500", auto.coinIcon.GetComponent<UILabel>().text);
        Click(auto.propertyS[0].gameObject);
        Click(auto.starBtn);
        Assert.True(Until(() => Shown<HRSceneTipConfirmationWndComponent>() != null), "the silver question shows");

        Click(Shown<HRSceneTipConfirmationWndComponent>().transform.Find("Btn1").gameObject);
        Assert.True(Until(() => Shown<CoinBuyUseTipsWndComponent>() != null), "the buy window opens");
        Assert.Equal("[b]10000", Shown<CoinBuyUseTipsWndComponent>().oneBuyCountLabel.text); // silver's buy (CoinPurchase)
        BackToCity();
    }
}
