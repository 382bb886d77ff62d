using System.Linq;
using SanGuo.Protocol;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Job 14, the bag: from the bottom bar's bag button the list shows the items with the first selected; using it shows what it gave.</summary>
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
    }
}

/// <summary>Job 14, the bag: the replies the bag window waits for.</summary>
[Collection("client")]
public class BagReplyTests : ClientProxyTestBase
{
    [Fact]
    public void RefusedEquipSellIsNotAnnounced()
    {
        using (NotificationsHeard heard = new NotificationsHeard((int)NetMsgEnum.Client_Public_EquipSell))
        {
            Deliver((int)NET_ID_DEFINE.ID.AckEquipSell, null, 1);

            Assert.Empty(heard.Heard);
        }
    }
}
