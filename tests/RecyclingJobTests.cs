using System.Collections.Generic;
using CALNEREN.Custom;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Job 15: recycling; the equipment-recycle reply and a refused sale.</summary>
[Collection("client")]
public class RecyclingJobTests : ClientProxyTestBase
{
    [Fact]
    public void EquipRecycleReplyIsKeptAndAnnounced()
    {
        int done = MessageTypeDefine.EVENT_PROTOCOL + OPERATION.NG_ACK_EQUIP_RECYCLE;
        NGAckEquipRecycle ack = new NGAckEquipRecycle();
        ack.vecItemRecycle.Add(new StEquipIdCount { dwId = 10201, dwCount = 5 });
        using (NotificationsHeard notes = new NotificationsHeard(done))
        {
            Deliver(0xDD1B, ack);

            RecyclingProxy proxy = Game.GetProxy<RecyclingProxy>(RecyclingProxy.NAME);
            Assert.Equal(5u, proxy.equipRecycle.vecItemRecycle[0].dwCount);
            Assert.True(notes.Saw(done));
        }
    }

    [Fact]
    public void RefusedHeroSaleTellsTheNpcInsteadOfTheWindow()
    {
        using (NotificationsHeard notes = new NotificationsHeard(OPERATION.OP_ACK_SELL_HERO, OPERATION.OP_NOTIFY_NPC))
        {
            Deliver(0xC304, null, 7);

            Assert.True(notes.Saw(OPERATION.OP_NOTIFY_NPC));
            Assert.False(notes.Saw(OPERATION.OP_ACK_SELL_HERO));
        }
    }
}

/// <summary>Job 15, recycling: the building's window lists the heroes that can be recycled (not the leader); a chosen hero's return shows and, once recycled, it leaves the list; recycling with none chosen is refused; the item tab recycles the bag's gems.</summary>
[Collection("client")]
public class RecyclingWindowTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public RecyclingWindowTests(LoggedInClientFixture client) { this.client = client; }

    private static string[] Labels<T>() where T : Component { return Shown<T>().GetComponentsInChildren<UILabel>().Select(l => l.text).ToArray(); }

    [Fact]
    public void RecyclingAHeroShowsItsReturnThenTakesItOffTheList()
    {
        BackToCity();
        Tap("procedure_need_refiningAndChemicals");
        string hero = Game.GetLanguageByKey("HeroName1002");
        Assert.True(Until(() => Shown<HRSceneRecyclingWndComponent>() != null && Labels<HRSceneRecyclingWndComponent>().Any(l => l.Contains(hero))));
        Click(Shown<HRSceneRecyclingWndComponent>().GetComponentsInChildren<UnityEngine.BoxCollider>().First(c => c.name == "Buy").gameObject); // the first cell: hero 1002

        Click(GameObject.Find("BtnIconNoD"));
        Assert.True(Until(() => Shown<HRSceneRecyclingTipWndComponent>() != null));
        Assert.Contains("[b]10[-]", Labels<HRSceneRecyclingTipWndComponent>()); // its fragments (HeroStarRecycle star 1, quality 3)

        using (NotificationsHeard tips = new NotificationsHeard(NotificationName.MSG_ERRORCODE_HINT))
        {
            Click(GameObject.Find("BtnRefinery"));
            Assert.True(Until(() => GameObject.Find("Btn1") != null));
            Click(GameObject.Find("Btn1")); // yes to the high-quality hero's question

            Assert.True(Until(() => !Labels<HRSceneRecyclingWndComponent>().Any(l => l.Contains(hero))));
            Assert.Equal(Game.GetLanguageByKey("ItemRecycle0000006"), tips.Last(NotificationName.MSG_ERRORCODE_HINT).Body);
        }
        Assert.Contains("0xC303 -> 0xC304", client.ServerLog());

        Click(Shown<HRSceneRecyclingTipWndComponent>().transform.Find("CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneRecyclingTipWndComponent>() == null), "the preview closes");
        Assert.NotNull(Shown<HRSceneRecyclingWndComponent>()); // the recycling window shows again
    }

    [Fact]
    public void RecyclingWithNoHeroChosenIsRefusedWithItsMessage()
    {
        BackToCity();
        Tap("procedure_need_refiningAndChemicals");
        Assert.True(Until(() => Shown<HRSceneRecyclingWndComponent>() != null
            && Shown<HRSceneRecyclingWndComponent>().GetComponentsInChildren<UILabel>().Any(l => l.text.Contains(Game.GetLanguageByKey("HeroName1003")))));

        using (NotificationsHeard tips = new NotificationsHeard(NotificationName.MSG_ERRORCODE_HINT))
        {
            Click(GameObject.Find("BtnRefinery"));

            Assert.Equal(Game.GetLanguageByKey("ItemRecycle0000021"), tips.Last(NotificationName.MSG_ERRORCODE_HINT).Body);
        }
    }

    [Fact]
    public void RecyclingAnItemFromTheItemTabTakesItOffTheList()
    {
        BackToCity();
        Tap("procedure_need_refiningAndChemicals");
        Assert.True(Until(() => Shown<HRSceneRecyclingWndComponent>() != null));
        Click(Shown<HRSceneRecyclingWndComponent>().transform.Find("PanelBg/WindegetBg/BtnType3").gameObject);
        string gem = Game.GetLanguageByKey("ItemName60001");
        Assert.True(Until(() => Labels<HRSceneRecyclingWndComponent>().Any(l => l.Contains(gem)))); // the bag's six gems, 100 tokens each
        Click(Shown<HRSceneRecyclingWndComponent>().GetComponentsInChildren<UnityEngine.BoxCollider>().First(c => c.name == "Buy").gameObject);
        Assert.Contains("[b][FFF9C5]600", Labels<HRSceneRecyclingWndComponent>());

        Click(GameObject.Find("BtnRefinery"));

        Assert.True(Until(() => !Labels<HRSceneRecyclingWndComponent>().Any(l => l.Contains(gem))));
        Assert.Contains("0xC301 -> 0xC302", client.ServerLog());
    }
}
