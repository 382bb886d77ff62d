using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Equipment: from the bottom bar's equipment button, intensify the leader's helmet, god-cast and quench his armour, inlay a gem in his jade; the sword's dearer level is refused for silver.</summary>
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

    [Fact]
    public void GodCastThenQuenchShowTheNewPieceAndItsRolledLines()
    {
        OpenEquipment();
        EquipmentSceneWndComponent equipment = Shown<EquipmentSceneWndComponent>();
        Click(equipment.equipmentItemS[1].gameObject); // the armour
        Click(equipment.typeBtn_2.gameObject);
        Player.Run(5);
        ClickBound("MSGGodCast");
        Assert.True(Until(() => Shown<UI_UpgradeWnd>() != null));
        Assert.Contains(Game.GetLanguageByKey("EquipName30102"), Shown<UI_UpgradeWnd>().name2.text);
        Game.GetUIManager().CloseWnd(UpgradeWnd.NAME);

        Click(equipment.typeBtn_3.gameObject);
        Player.Run(5);
        ClickBound("MSGEquipQuench");

        Assert.True(Until(() => equipment.equipQuench.quenchItems[0].propertValue.text.Contains("+50")));
        Assert.Contains("+30", equipment.equipQuench.quenchItems[1].propertValue.text);
    }

    [Fact]
    public void InlayingAGemShowsItInTheSocket()
    {
        OpenEquipment();
        EquipmentSceneWndComponent equipment = Shown<EquipmentSceneWndComponent>();
        Click(equipment.equipmentItemS[4].gameObject); // the jade, a treasure with three sockets
        Click(equipment.typeBtn_3.gameObject);
        Click(equipment.gemInlay.gem[0].gameObject);
        Player.Run(5);
        Click(equipment.gemInlay.inlayWnd.wrapContent.transform.GetChild(0).gameObject); // the bag's first gem, 60001

        Assert.True(Until(() => equipment.equipmentItemS[4].lv.text.Contains("1/3")));
        Assert.Contains(equipment.gemInlay.gemInfo[0].GetComponentsInChildren<UILabel>(), l => l.text.Contains(Game.GetLanguageByKey("ItemName60001")));
    }
}

/// <summary>A batch quench of the leader's god-cast armour: its button is off from the tap until the reply.</summary>
[Collection("client")]
public class EquipmentBatchQuenchJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public EquipmentBatchQuenchJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void ABatchQuenchTurnsItsButtonOffUntilTheReply()
    {
        BackToCity();
        ClickBound("ShowEquipWnd");
        Assert.True(Until(() => Shown<EquipmentSceneWndComponent>() != null));
        EquipmentSceneWndComponent equipment = Shown<EquipmentSceneWndComponent>();
        Click(equipment.equipmentItemS[1].gameObject); // the armour, god-cast to three quench lines
        Click(equipment.typeBtn_2.gameObject);
        Player.Run(5);
        ClickBound("MSGGodCast");
        Assert.True(Until(() => Shown<UI_UpgradeWnd>() != null));
        Game.GetUIManager().CloseWnd(UpgradeWnd.NAME);
        Click(equipment.typeBtn_3.gameObject);
        Player.Run(5);
        BoxCollider batch = equipment.equipQuench.tenQuenchBtn.GetComponent<BoxCollider>();
        int requests = client.ServerLog().Split("0xB505").Length;

        Press(batch.gameObject);

        Assert.False(batch.enabled); // a second tap before the reply finds the button off
        Assert.True(Until(() => batch.enabled)); // the reply's redraw turns it on again
        Assert.Equal(requests + 1, client.ServerLog().Split("0xB505").Length);
    }
}
