/*
 * Drives a logged-in client's mount panel as a player would. Each test reaches the panel through
 * OpenMount, presses buttons by the name of their bound click handler with ClickBound, and waits
 * frame by frame with Until for the window or label it expects. One client is shared by all tests
 * of the class through IClassFixture; the field keeps it only to read the server's log.
 */
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Mounts: from the mount building, star-up shows the next star's cost and the upgrade window; the six pieces put on open the grade-up; another skin is ridden from the preview; grade-up with the slots closed is refused.</summary>
[Collection("client")]
public class MountJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public MountJobTests(LoggedInClientFixture client) { this.client = client; }

    /// <summary>
    /// Starts from the main city each time, so it works whatever window the previous test left
    /// open. The wait needs the growth label to hold its loaded value, not just the window to
    /// exist, before any test reads the panel.
    /// </summary>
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
        // Star-up raises the label's right-hand number from 5 to 10, read on the panel that
        // OpenMount returned.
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
            // A refusal opens no window to wait on, so ten frames are stepped for the fly word to
            // be sent.
            Player.Run(10);

            Assert.Equal(Game.GetLanguageByKey("MountLackingEquip"), tips.Last(NotifyCommand.ShowFlyWord).Body);
        }
        Assert.Null(Shown<UI_UpgradeWnd>());
    }

    [Fact]
    public void PiecesInAllSixSlotsLetTheGradeGoUp()
    {
        UI_MountRightWnd right = OpenMount();
        UI_MountCentreWnd centre = Shown<UI_MountCentreWnd>();
        foreach (UI_MountEquipItem slot in new[] { centre.equip_1, centre.equip_2, centre.equip_3, centre.equip_4, centre.equip_5, centre.equip_6 })
        {
            // Taken afresh for each slot, so the wait below sees this piece's change and not an
            // earlier one's.
            string fight = centre.fight.text;
            Click(slot.gameObject);
            Assert.True(Until(() => Shown<UI_EquipCompoundWndComponent>() != null));
            ClickBound("MSGEquip"); // the bag's piece for this slot (45001-45006)
            Assert.True(Until(() => centre.fight.text != fight)); // +100 life a piece
            Click(Shown<UI_EquipCompoundWndComponent>().transform.Find("BG").gameObject);
            Player.Run(5);
        }

        ClickBound("MSGUpgradeGrade");

        Assert.True(Until(() => Shown<UI_UpgradeWnd>() != null));
        Assert.Equal(Game.GetLanguageByKey("Global00045"), Shown<UI_UpgradeWnd>().title.text);
        Assert.Equal("[b]+2", right.gradeLab.text);
    }

    [Fact]
    public void ASlotPickerRowFilledAgainKeepsOneIcon()
    {
        OpenMount();
        UI_GemInlayItem row = Shown<MountSceneWndComponent>().inlayWnd.inlayItem;

        row.SetMountEquipInlayItemData(45001);
        // A second fill of the same row must replace the icon, not add to it, so exactly one child
        // remains.
        row.SetMountEquipInlayItemData(45001); // the picker shown again (UI_MountEquipInlayWnd.InitHeroData)

        Assert.Equal(1, row.icon.childCount);
    }

    [Fact]
    public void RidingAnotherSkinFromThePreviewShowsIt()
    {
        UI_MountRightWnd right = OpenMount();
        ClickBound("MSGPreview");
        // Five frames let the preview window show before Shown reads it.
        Player.Run(5);
        Click(Shown<UI_MountPreviewWnd>().wrapCont.transform.GetChild(0).gameObject); // skin 2, the first after the own one

        ClickBound("MSGReturn");

        Assert.True(Until(() => right.name.text.Contains(Game.GetLanguageByKey("SkinName2"))));
        // The server's log must hold this exact request and reply text; the test only compares the
        // strings.
        Assert.Contains("0xB70B -> 0xB70C", client.ServerLog());
    }
}
