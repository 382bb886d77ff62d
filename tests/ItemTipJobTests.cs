using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>An item's tip from a window's icon shows that item, off the ids the recycling's returns keep
/// (the camp wheel's talent book 10204, whose tip once threw reading item row 40000024).</summary>
[Collection("client")]
public class ItemTipJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void WheelPrizeTipShowsTheItemsOwnName()
    {
        Click(CampJobTests.JoinFromTheBuilding(3).CampShow.transform.Find("3/Choose1").gameObject);
        HRSceneCampTurntableWndComponent wheel = null;
        Assert.True(Until(() => (wheel = Shown<HRSceneCampTurntableWndComponent>()) != null && wheel.transform.Find("BtnShow/Goods3/Tips").GetComponent<UILabel>().text != ""));
        Press(wheel.transform.Find("BtnShow/Goods3/Icon/BtnIcon").gameObject);
        HRSceneTipWndComponent tip = null;
        Assert.True(Until(() => (tip = Shown<HRSceneTipWndComponent>()) != null));
        Assert.Equal("[009eff][b]" + Game.GetLanguageByKey("ItemName10204") + "[-]", tip.transform.Find("Name").GetComponent<UILabel>().text);
        BackToCity();
    }
}
