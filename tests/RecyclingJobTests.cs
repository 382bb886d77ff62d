/*
 * Exercises recycling at two levels. RecyclingJobTests hands protocol replies straight to the
 * client through Deliver and checks what RecyclingProxy keeps and which notifications follow; it
 * also checks the recycle totals a hero computes in memory. RecyclingWindowTests drives a
 * logged-in client through the recycling building's window. Each of its tests starts with
 * BackToCity, taps or presses objects, and waits with Until for the window to settle. It then
 * checks labels, the last hint notification and the request-to-reply codes in the server log. The
 * window tests of one class share a single LoggedInClientFixture, so one test's recycling can
 * change what the next one finds.
 */
using System.Collections.Generic;
using CALNEREN.Custom;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Recycling; the equipment-recycle reply and a refused sale.</summary>
[Collection("client")]
public class RecyclingJobTests : ClientProxyTestBase
{
    [Fact]
    public void EquipRecycleReplyIsKeptAndAnnounced()
    {
        // The notification is raised under the operation code offset by EVENT_PROTOCOL, so the
        // test listens for that sum and not for the bare operation.
        int done = MessageTypeDefine.EVENT_PROTOCOL + OPERATION.NG_ACK_EQUIP_RECYCLE;
        NGAckEquipRecycle ack = new NGAckEquipRecycle();
        ack.vecItemRecycle.Add(new StEquipIdCount { dwId = 10201, dwCount = 5 });
        // The listener must exist before Deliver, or the notification raised while the reply is
        // handled would be missed.
        using (NotificationsHeard notes = new NotificationsHeard(done))
        {
            Deliver(0xDD1B, ack);

            RecyclingProxy proxy = Game.GetProxy<RecyclingProxy>(RecyclingProxy.NAME);
            // The proxy keeps the whole reply, so the single row added above, with count 5, must
            // be readable from equipRecycle.
            Assert.Equal(5u, proxy.equipRecycle.vecItemRecycle[0].dwCount);
            Assert.True(notes.Saw(done));
        }
    }

    [Fact]
    public void RefusedHeroSaleTellsTheNpcInsteadOfTheWindow()
    {
        // Both names are recorded, so the test can prove that one was raised and the other was
        // not.
        using (NotificationsHeard notes = new NotificationsHeard(OPERATION.OP_ACK_SELL_HERO, OPERATION.OP_NOTIFY_NPC))
        {
            // The reply has no body and 7 as its third argument, which this test treats as the
            // refusal.
            Deliver(0xC304, null, 7);

            Assert.True(notes.Saw(OPERATION.OP_NOTIFY_NPC));
            Assert.False(notes.Saw(OPERATION.OP_ACK_SELL_HERO));
        }
    }

    [Fact]
    public void TwoPiecesHoldingOneGemCountItTwiceInTheTotalsNotThrice()
    {
        HeroBaseInfo hero = new HeroBaseInfo { serverInfo = new THeroCard { uuid = 1003, tid = 1003, level = 15 }, tid = 1003, heroData = SanGuo.DB.DBStore.instance.getHero(1003) };
        // Each pass adds one piece holding one gem 60001, so two pieces give two gems in all.
        for (int i = 0; i < 2; i++) { EquipmentBaseInfo piece = new EquipmentBaseInfo(); piece.gem.Add(60001); hero.equipBaseInfo.Add(piece); }

        // The hero is passed as its own argument, and the lists it fills are then read back from
        // it.
        hero.CalculateRecycle(hero);

        Assert.Equal(2, hero.recycleGemList.Single().count);
        // The counts are summed over every row with tid 60001, so the total stays 2 even if the
        // gems are split over several rows; counting a gem once more would show 3.
        Assert.Equal(2, hero.recycleItemList.Where(r => r.tid == 60001).Sum(r => r.count));
    }
}

/// <summary>Recycling: the building's window lists the heroes that can be recycled (not the leader); a chosen hero's return shows and, once recycled, it leaves the list; recycling with none chosen is refused; the item tab recycles part of the bag's gems, its count set in a pick's popup; the artifact tab recycles a chosen artifact.</summary>
[Collection("client")]
public class RecyclingWindowTests : IClassFixture<LoggedInClientFixture>
{
    /// <summary>
    /// Kept only for its ServerLog, which records the request and reply codes the client exchanged.
    /// </summary>
    private readonly LoggedInClientFixture client;
    public RecyclingWindowTests(LoggedInClientFixture client) { this.client = client; }

    /// <summary>
    /// Shown gives null while the window is closed, so callers wait for the window before reading
    /// its labels.
    /// </summary>
    private static string[] Labels<T>() where T : Component { return Shown<T>().GetComponentsInChildren<UILabel>().Select(l => l.text).ToArray(); }

    [Fact]
    public void RecyclingAHeroShowsItsReturnThenTakesItOffTheList()
    {
        BackToCity();
        Tap("procedure_need_refiningAndChemicals");
        string hero = Game.GetLanguageByKey("HeroName1002");
        // The hero list fills after the window appears, so the wait also covers the hero's name
        // showing up.
        Assert.True(Until(() => Shown<HRSceneRecyclingWndComponent>() != null && Labels<HRSceneRecyclingWndComponent>().Any(l => l.Contains(hero))));
        Click(Shown<HRSceneRecyclingWndComponent>().GetComponentsInChildren<UnityEngine.BoxCollider>().First(c => c.name == "Buy").gameObject); // the first cell: hero 1002

        // Opens the preview of the chosen hero's return.
        Click(GameObject.Find("BtnIconNoD"));
        Assert.True(Until(() => Shown<HRSceneRecyclingTipWndComponent>() != null));
        Assert.Contains("[b]10[-]", Labels<HRSceneRecyclingTipWndComponent>()); // its fragments (HeroStarRecycle star 1, quality 3)

        // Listening starts before the refine press, because the success hint can come at any point
        // after the confirmation.
        using (NotificationsHeard tips = new NotificationsHeard(NotificationName.MSG_ERRORCODE_HINT))
        {
            Click(GameObject.Find("BtnRefinery"));
            Assert.True(Until(() => GameObject.Find("Btn1") != null));
            Click(GameObject.Find("Btn1")); // yes to the high-quality hero's question

            // The hero's name leaving the list is the sign that the reply has been handled.
            Assert.True(Until(() => !Labels<HRSceneRecyclingWndComponent>().Any(l => l.Contains(hero))));
            Assert.Equal(Game.GetLanguageByKey("ItemRecycle0000006"), tips.Last(NotificationName.MSG_ERRORCODE_HINT).Body);
        }
        // The log must show the request code followed by its reply code.
        Assert.Contains("0xC303 -> 0xC304", client.ServerLog());

        Click(Shown<HRSceneRecyclingTipWndComponent>().transform.Find("CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneRecyclingTipWndComponent>() == null), "the preview closes");
        // Closing the preview must bring back the recycling window beneath it.
        Assert.NotNull(Shown<HRSceneRecyclingWndComponent>()); // the recycling window shows again
    }

    [Fact]
    public void RecyclingWithNoHeroChosenIsRefusedWithItsMessage()
    {
        BackToCity();
        Tap("procedure_need_refiningAndChemicals");
        // The wait uses hero 1003 rather than 1002, which another test on the shared client may
        // already have recycled.
        Assert.True(Until(() => Shown<HRSceneRecyclingWndComponent>() != null
            && Shown<HRSceneRecyclingWndComponent>().GetComponentsInChildren<UILabel>().Any(l => l.text.Contains(Game.GetLanguageByKey("HeroName1003")))));

        using (NotificationsHeard tips = new NotificationsHeard(NotificationName.MSG_ERRORCODE_HINT))
        {
            Click(GameObject.Find("BtnRefinery"));

            // With no hero chosen, the refine press must give this refusal text as the last hint.
            Assert.Equal(Game.GetLanguageByKey("ItemRecycle0000021"), tips.Last(NotificationName.MSG_ERRORCODE_HINT).Body);
        }
    }

    /// <summary>A person's press (LoggedInClientFixture.Press) on an object of the recycling window, by its path.</summary>
    private static void Press(string path) { LoggedInClientFixture.Press(Shown<HRSceneRecyclingWndComponent>().transform.Find(path).gameObject); }
    /// <summary>
    /// Transform.Find gives null for a path that is not there, so a wrong path fails here with a
    /// null reference rather than a failed assertion.
    /// </summary>
    private static string Text(string path) { return Shown<HRSceneRecyclingWndComponent>().transform.Find(path).GetComponent<UILabel>().text; }

    [Fact]
    public void RecyclingPartOfAnItemStackFromTheItemTabLeavesTheRest()
    {
        BackToCity();
        Tap("procedure_need_refiningAndChemicals");
        Assert.True(Until(() => Shown<HRSceneRecyclingWndComponent>() != null));
        // Switches to the item tab.
        Press("PanelBg/WindegetBg/BtnType3");
        string gem = Game.GetLanguageByKey("ItemName60001");
        Assert.True(Until(() => Labels<HRSceneRecyclingWndComponent>().Any(l => l.Contains(gem)))); // the bag's six gems, 100 tokens each
        LoggedInClientFixture.Press(Shown<HRSceneRecyclingWndComponent>().GetComponentsInChildren<UnityEngine.BoxCollider>().First(c => c.name == "Buy").gameObject);
        // Six gems at 100 tokens each make the 600 shown.
        Assert.Contains("[b][FFF9C5]600", Labels<HRSceneRecyclingWndComponent>());
        Assert.Equal("[b]6", Text("PanelBg/WindegetBg1/BtnGift0/LabelNum0")); // the whole stack picked, in slot 0

        Press("PanelBg/WindegetBg1/BtnGift0"); // its quantity popup
        // The popup text is formatted with the picked count and the stack size, both 6 at first.
        Assert.Equal("[b]" + string.Format(Game.GetLanguageByKey("ItemRecycle0000004"), 6, 6), Text("PanelShow/RecyclingFly/mBuyText2"));
        // Each pair is a button and the count the popup must show after pressing it. Starting from
        // 6, the counts run 5, 6, 0, 6, 5, so 5 are left picked.
        foreach (var (button, count) in new[] { ("App", 5), ("Add", 6), ("App5", 0), ("Add5", 6), ("App", 5) })
        {
            Press("PanelShow/RecyclingFly/" + button);
            Assert.Equal("[b]" + count, Text("PanelShow/RecyclingFly/mBuyText"));
        }
        Press("PanelShow/RecyclingFly/Yes");
        // Confirming carries the popup's 5 back into slot 0.
        Assert.Equal("[b]5", Text("PanelBg/WindegetBg1/BtnGift0/LabelNum0"));

        using (NotificationsHeard tips = new NotificationsHeard(NotificationName.MSG_ERRORCODE_HINT))
        {
            Press("PanelBg/BtnRefinery");

            // Of the six gems, five are recycled, so the text is formatted with the remaining 1.
            string left = "[b]" + string.Format(Game.GetLanguageByKey("ItemRecycle0000001"), 1);
            Assert.True(Until(() => Labels<HRSceneRecyclingWndComponent>().Contains(left)), "one gem is left");
            Assert.Equal(Game.GetLanguageByKey("ItemRecycle0000006"), tips.Last(NotificationName.MSG_ERRORCODE_HINT).Body);
        }
        Assert.Contains("0xC301 -> 0xC302", client.ServerLog());
    }

    [Fact]
    public void RecyclingAnArtifactFromTheArtifactTabTakesItOffTheList()
    {
        BackToCity();
        Tap("procedure_need_refiningAndChemicals");
        Assert.True(Until(() => Shown<HRSceneRecyclingWndComponent>() != null));
        // Switches to the artifact tab, whose content is a separate HRSceneFuseWndComponent1.
        Press("PanelBg/WindegetBg/BtnType4");
        HRSceneFuseWndComponent1 tab = Shown<HRSceneFuseWndComponent1>();
        string book = Game.GetLanguageByKey("ItemName70002");
        Assert.Equal(3, Labels<HRSceneFuseWndComponent1>().Count(l => l.Contains(book))); // the bag's three books, 100 each (Item.xml Recycle)
        LoggedInClientFixture.Press(tab.GetComponentsInChildren<UnityEngine.BoxCollider>().First(c => c.name == "Buy").gameObject);
        // Picking one book shows its single value of 100.
        Assert.Equal("[b]100", tab.transform.Find("PanelBg/WindegetBg1/Text").GetComponent<UILabel>().text);

        Press("PlayerFuseWnd/PanelBg/BtnRefinery");
        // Listening starts only after the refine press, since the hint comes after the
        // confirmation below.
        using (NotificationsHeard tips = new NotificationsHeard(NotificationName.MSG_ERRORCODE_HINT))
        {
            Confirm(Game.GetLanguageByKey("Artifact00133"));

            // The count of book labels drops from three to two.
            Assert.True(Until(() => Labels<HRSceneFuseWndComponent1>().Count(l => l.Contains(book)) == 2), "the book leaves the list");
            Assert.Equal(Game.GetLanguageByKey("ItemRecycle0000006"), tips.Last(NotificationName.MSG_ERRORCODE_HINT).Body);
        }
        Assert.Contains("0xDD1A -> 0xDD1B", client.ServerLog());
    }
}
