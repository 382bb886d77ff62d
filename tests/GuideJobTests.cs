using System.IO;
using SanGuo.Protocol;
using Xunit;

/// <summary>Job 48, the guide: the saved-progress reply picks the forced guide to run next.</summary>
[Collection("client")]
public class GuideJobTests : ClientProxyTestBase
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
    public void NoSavedProgressStartsTheFirstForcedGuide()
    {
        GuideProxy guide = LoggedIn(1);
        using (NotificationsHeard notes = new NotificationsHeard((int)Protocol.Type.NEWBIE_FORCE_GUIDE_NEXT))
        {
            Deliver((int)Protocol.Type.NEWBIE_ACK_GUIDE_BUFF, Saved(null));

            Assert.Equal(101101, guide.topForceGuideStep.guideID);
            Assert.Equal(1, guide.topForceGuideStep.curSubGuideID);
            Assert.False(guide.IsForeceEnd());
            Assert.True(notes.Saw((int)Protocol.Type.NEWBIE_FORCE_GUIDE_NEXT));
        }
    }

    [Fact]
    public void ServerProgressSkipsTheGuidesAlreadyDone()
    {
        GuideProxy guide = LoggedIn(1);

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
