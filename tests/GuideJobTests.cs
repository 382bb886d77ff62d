using System.IO;
using SanGuo.Protocol;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The guide: a new role's main window shows the first forced step, and a click on it moves the guide on, to the skill tree and its third slot.</summary>
[Collection("client")]
public class GuideJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void NewRoleSeesTheFirstForcedStepAndItsClickShowsTheHand()
    {
        GuideProxy guide = Game.GetProxy<GuideProxy>(GuideProxy.NAME);
        BackToCity();
        Game.GetUIManager().CloseWnd(MainSceneWnd.NAME); // the main window opening again raises the guide, as the city's scene does
        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME);
        Player.Run(10);

        UI_GuideBottomTips tips = Shown<UI_GuideBottomTips>();
        Assert.Equal(Game.GetLanguageByKey("GuideTips11"), tips.tipContent.text);
        Click(tips.bgSprite.gameObject);
        Player.Run(10);

        Assert.Equal(12, guide.topForceGuideStep.curSubGuideID);
        Assert.Equal(Game.GetLanguageByKey("GuideTips12"), Shown<UI_GuideHandTips>().tipsLabel.text);

        // Step 12's hand opens the skill tree; step 13's picks the tree's third slot and shows its skill.
        Click(Shown<UI_GuideHandTips>().clickBoxCollider.gameObject);
        Assert.True(Until(() => guide.topForceGuideStep.curSubGuideID == 13 && Shown<SkillTreeWndComponent>() != null));
        Click(Shown<UI_GuideHandTips>().clickBoxCollider.gameObject);
        Player.Run(10);
        Assert.Equal(14, guide.topForceGuideStep.curSubGuideID);
        Assert.True(Shown<SkillInfoWndComponent>() != null, "the third slot's skill shows");
    }
}

/// <summary>The guide: the saved-progress reply picks the forced guide to run next.</summary>
[Collection("client")]
public class GuideProgressTests : ClientProxyTestBase
{
    /// <summary>The guide data is asked for after the login data (0x6221), which gives the player's base info.</summary>
    private static GuideProxy LoggedIn(int level)
    {
        PlayerBaseInfo me = new PlayerBaseInfo(new NGNtyLoginInitInfo { userID = 4801, level = (byte)level, stRecoverTime = new TGameAPStaminaTime() });
        typeof(PlayerProxy).GetField("mPlayerBaseInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(Game.GetProxy<PlayerProxy>(PlayerProxy.NAME), me);
        return Game.GetProxy<GuideProxy>(GuideProxy.NAME);
    }

    private static NGAckKeyBuff Saved(NGTGuideData data)
    {
        MemoryStream body = new MemoryStream();
        if (data != null) new ProtocolSerializer().Serialize(body, data);
        return new NGAckKeyBuff { key = 10000, buff = body.ToArray() };
    }

    [Fact]
    public void ServerProgressSkipsTheGuidesAlreadyDone()
    {
        GuideProxy guide = LoggedIn(60);

        Deliver((int)Protocol.Type.NEWBIE_ACK_GUIDE_BUFF, Saved(new NGTGuideData { forceID = 101101 }));

        Assert.Equal(101102, guide.topForceGuideStep.guideID);
    }

    [Fact]
    public void PlayersAboveTheForcedLevelHaveTheForcedGuideEnded()
    {
        GuideProxy guide = LoggedIn(63);

        Deliver((int)Protocol.Type.NEWBIE_ACK_GUIDE_BUFF, Saved(null));

        Assert.True(guide.IsForeceEnd());
        Assert.Null(guide.topForceGuideStep);
    }
}
