using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The bag: from the bottom bar's bag button the list shows the items with the first selected; using it shows what it gave
/// and one fewer; an artifact is sold from its tab and leaves it.</summary>
[Collection("client")]
public class BagJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void UsingTheSelectedItemShowsWhatItGave()
    {
        BackToCity();
        ClickBound("ShowBagWnd");
        Assert.True(Until(() => Shown<PackLeftWndComponent>() != null && Shown<PackLeftWndComponent>().itemName.text.Length > 0)); // the first item is selected

        ClickBound("OnClickCountUseBtn");

        Assert.True(Until(() => Shown<HRSceneRecyclingTipWndComponent>() != null));
        string[] shown = Shown<HRSceneRecyclingTipWndComponent>().GetComponentsInChildren<UILabel>().Select(l => l.text).ToArray();
        Assert.Contains("[b]1000[-]", shown);
        Assert.Contains(Game.GetLanguageByKey("CampWar00000010"), shown);
        Assert.EndsWith(" [4f392b]4", Shown<PackLeftWndComponent>().itemCount.text); // 5 sweep tickets less the one used

        Click(Shown<HRSceneRecyclingTipWndComponent>().transform.Find("CloseBtn").gameObject);
        Assert.True(Until(() => Shown<HRSceneRecyclingTipWndComponent>() == null), "the gain window closes");
        Assert.NotNull(Shown<PackageWndComponent>()); // the bag shows again
    }

    [Fact]
    public void SellingAnArtifactFromItsTabIsConfirmed()
    {
        BackToCity();
        ClickBound("ShowBagWnd");
        Assert.True(Until(() => Shown<PackageWndComponent>() != null));
        Click(Shown<PackageWndComponent>().ArtifactBtn.gameObject);
        Assert.True(Until(() => Shown<PackageWndComponent>().GetComponentsInChildren<UILabel>().Any(l => l.text == "[b]5000"))); // artifact 70001's price (Item.xml RecycleItem)

        using (NotificationsHeard tips = new NotificationsHeard(1114117))
        {
            Click(GameObject.Find("BtnSell"));
            Assert.True(Until(() => GameObject.Find("Btn1") != null));
            Click(GameObject.Find("Btn1")); // yes to selling a coloured artifact

            Assert.True(Until(() => tips.Saw(1114117)));
            Assert.Equal(Game.GetLanguageByKey("[b]出售成功"), tips.Last(1114117).Body);
        }
        Assert.DoesNotContain(Shown<PackageWndComponent>().GetComponentsInChildren<UILabel>(), l => l.text == "[b]5000"); // 70001 is gone
        ClickBound("OnClickReturnBtn"); // closing the bag sets the next one back to its first tab
    }
}
