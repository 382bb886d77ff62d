using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The line-up, from the bottom bar's line-up button in a logged-in client.</summary>
[Collection("client")]
public class EmbattleJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public EmbattleJobTests(LoggedInClientFixture client) { this.client = client; }

    private static NEWEmbattleWndComponent Opened()
    {
        BackToCity();
        ClickBound("ShowEmbattleWnd");
        NEWEmbattleWndComponent lineUp = null;
        Assert.True(Until(() => (lineUp = ((EmbattleSceneWnd)Game.GetUIManager().GetWnd(EmbattleSceneWnd.NAME))?.mEmbattleSceneWndCom) != null && lineUp.gameObject.activeInHierarchy && lineUp.sumLab.text != ""));
        return lineUp;
    }

    [Fact]
    public void HeroesAddedToAndTakenOutOfTheLineUpStaySoWhenTheWindowOpensAgain()
    {
        NEWEmbattleWndComponent lineUp = Opened();
        Assert.Equal("2/6", lineUp.sumLab.text); // the leader and 1003 stand in the server's line-up

        Click(lineUp.wrap.transform.Find("Row/Item1").gameObject); // 1002; of the two heroes not in it, 1005 (quality 2) comes first
        Player.Run(5);
        Assert.Equal("3/6", lineUp.sumLab.text);
        Click(System.Array.Find(lineUp.efp, slot => slot.muid == 1003).gameObject); // 1003's slot takes it out
        Player.Run(5);
        Assert.Equal("2/6", lineUp.sumLab.text);

        ClickBound("MSGCloseWnd");
        Assert.True(Until(() => client.ServerLog().Contains("0xB107 -> 0xB108")));
        lineUp = Opened();
        Assert.Equal(new ulong[] { 1001, 0, 1002, 0, 0, 0 }, System.Array.ConvertAll(lineUp.efp, slot => slot.muid));
    }
}
