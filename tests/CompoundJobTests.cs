using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Compound: from the bag's gem tab, the gem compound window shows the gem and what three of it make; compounding all six
/// sends the request, the reply plays the result's move and the window shows the two made, the top gem.</summary>
[Collection("client")]
public class CompoundJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public CompoundJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void CompoundingAGemSendsItAndTheReplyMovesTheResult()
    {
        BackToCity();
        ClickBound("ShowBagWnd");
        Assert.True(Until(() => Shown<PackageWndComponent>() != null));
        Click(Shown<PackageWndComponent>().babyBtn.gameObject); // the gem tab
        Assert.True(Until(() => Shown<PackLeftWndComponent>().itemName.text.Contains(Game.GetLanguageByKey("ItemName60001"))));

        ClickBound("ShowGemCombineWnd");
        Assert.True(Until(() => Shown<UI_GemCompoundWndComponent>() != null && Shown<UI_GemCompoundWndComponent>().gemFinishedName.text.Contains(Game.GetLanguageByKey("ItemName60002"))));
        UI_GemCompoundWndComponent compound = Shown<UI_GemCompoundWndComponent>();
        Assert.Equal("1", compound.number.text);

        ClickBound("MSGMax");
        Assert.Equal("2", compound.number.text);
        ClickBound("MSGCompound");

        Assert.True(Until(() => compound.movePar.Cast<Transform>().Any(t => t.name.StartsWith("IconPrefab"))));
        Assert.Contains("0xB405 -> 0xB406", client.ServerLog());
        Assert.Contains(Game.GetLanguageByKey("ItemName60002"), compound.maxItemName.text); // the bag's change came before the reply's redraw
        ClickBound("OnClickReturnBtn"); // closing the bag sets the next one back to its first tab
    }
}

/// <summary>Compound: a merge of the six gems that leaves three (one merge's worth) turns Add and Max off.</summary>
[Collection("client")]
public class CompoundOneMergeLeftTests : IClassFixture<CompoundOneMergeLeftTests.ThreeLeft>
{
    public class ThreeLeft : LoggedInClientFixture
    {
        public ThreeLeft() : base("before AckBagItemCombine 0xB40A NGAckBagList {\"items\":[{\"tid\":60001,\"count\":3},{\"tid\":60002,\"count\":1}]}") { }
    }

    [Fact]
    public void AfterAMergeLeavingOneMoreAddAndMaxAreOff()
    {
        BackToCity();
        ClickBound("ShowBagWnd");
        Assert.True(Until(() => Shown<PackageWndComponent>() != null));
        Click(Shown<PackageWndComponent>().babyBtn.gameObject); // the gem tab
        ClickBound("ShowGemCombineWnd");
        Assert.True(Until(() => Shown<UI_GemCompoundWndComponent>() != null && Shown<UI_GemCompoundWndComponent>().number.text == "1"));
        UI_GemCompoundWndComponent compound = Shown<UI_GemCompoundWndComponent>();
        Assert.True(compound.addBtn.GetComponent<BoxCollider>().enabled); // six make two

        ClickBound("MSGCompound"); // one merge

        Assert.True(Until(() => compound.movePar.Cast<Transform>().Any(t => t.name.StartsWith("IconPrefab")))); // the reply's redraw
        Assert.Equal(3, Game.GetProxy<PlayerBagProxy>(PlayerBagProxy.NAME).GetItemCountByID(60001));
        Assert.False(compound.addBtn.GetComponent<BoxCollider>().enabled);
        Assert.False(compound.maxBtn.GetComponent<BoxCollider>().enabled);
        ClickBound("OnClickReturnBtn");
    }
}
