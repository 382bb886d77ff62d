using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Job 6, the line-up, from the bottom bar's line-up button in a logged-in client.</summary>
[Collection("client")]
public class EmbattleJobTests : IClassFixture<LoggedInClientFixture>
{
    private readonly LoggedInClientFixture client;
    public EmbattleJobTests(LoggedInClientFixture client) { this.client = client; }

    [Fact]
    public void AHeroPlacedInTheLineUpIsSavedWhenTheWindowCloses()
    {
        BackToCity();
        ClickBound("ShowEmbattleWnd");
        Until(() => ((EmbattleSceneWnd)Game.GetUIManager().GetWnd(EmbattleSceneWnd.NAME))?.mEmbattleSceneWndCom != null);
        NEWEmbattleWndComponent lineUp = ((EmbattleSceneWnd)Game.GetUIManager().GetWnd(EmbattleSceneWnd.NAME)).mEmbattleSceneWndCom;
        Assert.Equal("2/6", lineUp.sumLab.text); // the leader and 1003 stand in the server's line-up

        Click(lineUp.wrap.transform.Find("Row/Item0").gameObject); // 1002, the one hero not in it
        Player.Run(5);
        Assert.Equal("3/6", lineUp.sumLab.text);

        ClickBound("MSGCloseWnd");
        Assert.True(Until(() => client.ServerLog().Contains("0xB107 -> 0xB108")));
    }
}
