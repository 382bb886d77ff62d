using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Job 12, equipment: from the bottom bar's equipment button, intensify the leader's helmet; the sword's dearer level is refused for silver.</summary>
[Collection("client")]
public class EquipmentJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public EquipmentJobTests(LoggedInClientFixture client) { this.client = client; }

    private static UI_EquipIntensify OpenEquipment()
    {
        BackToCity();
        ClickBound("ShowEquipWnd");
        Assert.True(Until(() => Shown<UI_EquipIntensify>() != null && Shown<UI_EquipIntensify>().name.text.Contains(Game.GetLanguageByKey("EquipName30001"))));
        return Shown<UI_EquipIntensify>();
    }

    [Fact]
    public void IntensifyShowsTheNextLevelsAttack()
    {
        UI_EquipIntensify intensify = OpenEquipment();
        string attack = intensify.value.text;

        ClickBound("Intensify");

        Assert.True(Until(() => intensify.value.text != attack)); // +5 attack a level (Equip.xml LevelValue)
    }

    [Fact]
    public void IntensifyWithoutEnoughSilverIsRefused()
    {
        OpenEquipment();
        Click(Shown<EquipmentSceneWndComponent>().equipmentItemS[3].gameObject); // the sword, on the dear silver formula
        Player.Run(10);
        int requests = client.ServerLog().Split("0xB501").Length;

        using (NotificationsHeard tips = new NotificationsHeard(1114116))
        {
            ClickBound("Intensify");
            Player.Run(10);

            Assert.Equal(2, tips.Last(1114116).Body); // the coin-buy tip for silver
        }
        Assert.Equal(requests, client.ServerLog().Split("0xB501").Length);
    }
}
