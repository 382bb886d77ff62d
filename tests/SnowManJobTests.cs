/*
 * Runs the snowman quiz and the experience shop in a logged-in client, waiting on label texts and
 * panel states after each click. The quiz test goes from the main panel to the question panel,
 * with its answer slots, result marks and score, and back again. The shop test opens from the role
 * window, tries goods costing more than the experience left, and then buys the cheaper goods.
 * SnowManBackKeyTests counts the back-key handlers before and after a question round to show that
 * none is left behind.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>The snowman quiz: from its building, its main panel opens and a start shows a question in its
/// place, a wrong answer is judged wrong and scores nothing, the next question's right answer scores, a close brings
/// back the main panel alone and the next start shows the third question;
/// the experience (exchange) shop, from the role window, sells one of its goods.</summary>
[Collection("client")]
public class SnowManJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void WrongAnswerIsJudgedWrongAndTheRightOneScores()
    {
        Tap("procedure_need_Snowman");
        SnowManWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<SnowManWndComponent>()) != null && wnd.m_tips.text == Game.GetLanguageByKey("Snowman10000001")), "the quiz opens at its first question");
        // Before a start, only the main panel shows.
        Assert.False(wnd.m_questionWnd.activeSelf);

        Click(wnd.m_answerQ);
        // The question panel belongs to the quiz window, so this same object is read after every
        // click.
        SnowManQuestionWndComponent question = wnd.snowQueComp;
        Assert.True(Until(() => question.m_question.text == "[b]一年有几个季节？"), "the first question of the server's list shows");
        // Exactly four answer slots must be active and carry text, with the main panel hidden.
        Assert.True(question.gameObject.activeInHierarchy && !wnd.m_mainWnd.activeSelf && question.m_answerList.Count(a => a.activeInHierarchy && a.GetComponentInChildren<UILabel>().text != "") == 4);
        Click(question.m_answerList.First(a => a.GetComponentInChildren<UILabel>().text == "[b]两个"));
        Assert.True(Until(() => question.m_resultObj.activeSelf), "the wrong answer's result shows");
        Assert.Equal("", question.m_result.text);
        Assert.Equal("[b]0", question.m_score.text);
        // Result sprites are numbered from 1, so the answer in slot index i is marked on
        // Sprite(i+1).
        int right = question.m_answerList.FindIndex(a => a.GetComponentInChildren<UILabel>().text == "[b]四个");
        Assert.Equal("SG_UI_BSnowman_dui", question.m_resultObj.transform.Find("Sprite" + (right + 1)).GetComponent<UISprite>().spriteName); // the right answer's slot is marked

        Click(question.m_nextBtn);
        Assert.True(Until(() => question.m_question.text == "[b]雪是什么颜色？"), "the second question shows");
        Click(question.m_answerList.First(a => a.GetComponentInChildren<UILabel>().text == "[b]白色"));
        Assert.True(Until(() => question.m_result.text != ""), "the right answer's result shows");
        Assert.Equal(Game.GetLanguageByKey("Lottery1000007"), question.m_result.text);
        Assert.Equal("[b]10", question.m_score.text);

        Click(question.m_closeBtn);
        // This is checked at once without a wait: the close restores the main panel and its tip,
        // Snowman10000002 formatted with 3.
        Assert.True(wnd.m_mainWnd.activeSelf && !wnd.m_questionWnd.activeSelf && wnd.m_tips.text == string.Format(Game.GetLanguageByKey("Snowman10000002"), 3));
        Click(wnd.m_answerQ);
        Assert.True(Until(() => question.m_question.text == "[b]一天有几个小时？" && question.gameObject.activeSelf && !question.m_result.gameObject.activeInHierarchy), "the next start shows the third question, without the last answer's result");
        BackToCity();
    }

    [Fact]
    public void ExperienceShopSellsOneAndRefusesWhatCostsMoreThanTheExperienceLeft()
    {
        ClickBound("OnClickRoleInfoBtn");
        PlayerInfoWndComponent info = null;
        // SnowManProxy.ExpShopInfo must be filled before the shop button is clicked.
        Assert.True(Until(() => (info = Shown<PlayerInfoWndComponent>()) != null && Game.GetProxy<SnowManProxy>(SnowManProxy.NAME).ExpShopInfo != null), "the role window gets the experience shop");
        Click(info.roleInfocomp.expShopBtn);
        ExpChangeWndComponent wnd = null;
        ExpChangeItem[] goods = null;
        // Two goods cells, the second priced 800, show that the list has been drawn.
        Assert.True(Until(() => (wnd = Shown<ExpChangeWndComponent>()) != null && (goods = wnd.wrap.GetComponentsInChildren<ExpChangeItem>()).Length == 2 && goods[1].m_cost.text == "[b]800"), "the experience shop's goods show");
        ExpChangeBuyWnd buy = wnd.m_expChangeBuyWnd.GetComponent<ExpChangeBuyWnd>();

        // The 800 goods is tried first, and its refusal must arrive as the Exchange003 error tip.
        using (NotificationsHeard tips = new NotificationsHeard(GameCommand.SHOW_ERRORCODESTRINGTIPS))
        {
            Click(goods[1].gameObject);
            // A short run lets the buy panel open before its confirm button is clicked.
            Player.Run(5);
            Click(buy.m_sureBuy);
            Assert.Equal(Game.GetLanguageByKey("Exchange003"), tips.Last(GameCommand.SHOW_ERRORCODESTRINGTIPS).Body);
        }
        Click(goods[0].gameObject);
        Player.Run(5);
        Click(buy.m_sureBuy);
        Assert.True(Until(() => wnd.m_expLabel.text == "[b]450" && goods[0].m_count.text.EndsWith("3")), "the bought goods and the experience left show");
        BackToCity();
    }
}

/// <summary>The snowman quiz, once the forced guide is done (windows push back-key handlers only then): the next
/// question keeps one back-key handler for the question panel, which its close takes away.</summary>
[Collection("client")]
public class SnowManBackKeyTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void NextQuestionAndCloseLeaveNoBackKeyHandlerBehind()
    {
        // The same collection is read before and after the round, so its Count reflects handlers
        // added and removed in between.
        System.Collections.ICollection handlers = BackKeyHandlersWithoutTheGuide();
        Tap("procedure_need_Snowman");
        SnowManWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<SnowManWndComponent>()) != null && wnd.m_tips.text != ""), "the quiz opens");
        // Counted after the quiz window is open, so only the question round's handlers can change
        // the count.
        int before = handlers.Count;
        Click(wnd.m_answerQ);
        SnowManQuestionWndComponent question = wnd.snowQueComp;
        Assert.True(Until(() => question.m_question.text == "[b]一年有几个季节？"), "the first question shows");
        Click(question.m_answerList.First(a => a.GetComponentInChildren<UILabel>().text == "[b]四个"));
        Assert.True(Until(() => question.m_resultObj.activeSelf), "the answer's result shows");
        Click(question.m_nextBtn);
        Assert.True(Until(() => question.m_question.text == "[b]雪是什么颜色？"), "the second question shows");
        Click(question.m_closeBtn);
        Assert.True(wnd.m_mainWnd.activeSelf && !wnd.m_questionWnd.activeSelf);
        // Next keeps a single handler for the question panel, and the close takes it away.
        Assert.Equal(before, handlers.Count);
        BackToCity();
    }
}
