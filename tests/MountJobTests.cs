using SanGuo.Protocol;
using Xunit;

/// <summary>Job 18, mounts: the mount info reply and a skin change.</summary>
[Collection("client")]
public class MountJobTests : ClientProxyTestBase
{
    /// <summary>The mount replies come after the login data (0x6221), which gives the player's base info.</summary>
    private static void LoggedIn()
    {
        PlayerBaseInfo me = new PlayerBaseInfo(new NGNtyLoginInitInfo { userID = 1, level = 30, stRecoverTime = new TGameAPStaminaTime() });
        typeof(PlayerProxy).GetField("mPlayerBaseInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(Game.GetProxy<PlayerProxy>(PlayerProxy.NAME), me);
    }

    [Fact]
    public void MountInfoWithoutSkinTakesTheDefaultSkinAndIsAnnounced()
    {
        LoggedIn();
        using (NotificationsHeard heard = new NotificationsHeard(GameCommand.NGAckGetMountInfo))
        {
            Deliver(GameCommand.NGAckGetMountInfo, new NGAckGetMountInfo { nskin = 0, vecEquips = new byte[0] });

            MountProxy mount = Game.GetProxy<MountProxy>(MountProxy.NAME);
            Assert.True(mount.mountBaseInfo.hasInit);
            Assert.Equal(1, mount.GetCurMountID()); // RoleBase 101, the starting mount's skin
            Assert.False(mount.mountBaseInfo.UpgradeGrade); // no slot open yet: no grade hint
            Assert.Equal(0, mount.MountOperation);
            Assert.Single(heard.Heard);
        }
    }

    [Fact]
    public void SkinChangeReplySwapsTheShownMount()
    {
        LoggedIn();
        MountProxy mount = Game.GetProxy<MountProxy>(MountProxy.NAME);
        Deliver(GameCommand.NGAckGetMountInfo, new NGAckGetMountInfo { nskin = 1, vecEquips = new byte[0] });

        Deliver(GameCommand.NGAckChangeSkin, new NGAckChangeSkin { nskin = 7 });

        Assert.Equal(7, mount.GetCurMountID());
    }

    [Fact]
    public void RefusedSkinChangeKeepsTheMount()
    {
        LoggedIn();
        MountProxy mount = Game.GetProxy<MountProxy>(MountProxy.NAME);
        Deliver(GameCommand.NGAckGetMountInfo, new NGAckGetMountInfo { nskin = 1, vecEquips = new byte[0] });

        Deliver(GameCommand.NGAckChangeSkin, new NGAckChangeSkin { nskin = 7 }, 5);

        Assert.Equal(1, mount.GetCurMountID());
    }
}
