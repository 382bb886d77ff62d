using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Job 18, mounts: from the mount building, star-up shows the next star's cost and the upgrade window; grade-up with the slots closed is refused.</summary>
[Collection("client")]
public class MountJobTests : IClassFixture<LoggedInClientFixture>
{
    private static UI_MountRightWnd OpenMount()
    {
        BackToCity();
        Tap("procedure_need_mount");
        Assert.True(Until(() => Shown<UI_MountRightWnd>() != null && Shown<UI_MountRightWnd>().maxGrowLb.text == "[b]10/5"));
        return Shown<UI_MountRightWnd>();
    }

    [Fact]
    public void StarUpShowsTheNextStarAndTheUpgradeWindow()
    {
        UI_MountRightWnd right = OpenMount();

        ClickBound("MSGUpgradeStar");

        Assert.True(Until(() => Shown<UI_UpgradeWnd>() != null));
        Assert.Equal("[b]10/10", right.maxGrowLb.text);
        Assert.Equal(Game.GetLanguageByKey("Global00042"), Shown<UI_UpgradeWnd>().title.text);
    }

    [Fact]
    public void GradeUpWithClosedSlotsIsRefusedWithItsMessage()
    {
        OpenMount();

        using (NotificationsHeard tips = new NotificationsHeard(NotifyCommand.ShowFlyWord))
        {
            ClickBound("MSGUpgradeGrade");
            Player.Run(10);

            Assert.Equal(Game.GetLanguageByKey("MountLackingEquip"), tips.Last(NotifyCommand.ShowFlyWord).Body);
        }
        Assert.Null(Shown<UI_UpgradeWnd>());
    }
}
