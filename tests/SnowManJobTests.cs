using System.Linq;
using UnityEngine;
using Xunit;
using static LoggedInClientFixture;

/// <summary>Job 42, the snowman quiz: from its building, a question shows, the right answer is given and its result shows.</summary>
[Collection("client")]
public class SnowManJobTests : IClassFixture<LoggedInClientFixture>
{
    [Fact]
    public void QuestionIsAnsweredAndItsResultShows()
    {
        Tap("procedure_need_Snowman");
        SnowManWndComponent wnd = null;
        Assert.True(Until(() => (wnd = Shown<SnowManWndComponent>()) != null && wnd.m_tips.text == Game.GetLanguageByKey("Snowman10000001")), "the quiz opens at its first question");

        Click(wnd.m_answerQ);
        SnowManQuestionWndComponent question = wnd.snowQueComp;
        Assert.True(Until(() => question.m_question.text == "[b]一年有几个季节？"), "the first question of the server's list shows");
        Click(question.m_answerList.First(a => a.GetComponentInChildren<UILabel>().text == "[b]四个"));

        Assert.True(Until(() => question.m_resultObj.activeSelf), "the answer's result shows");
        Assert.Equal(Game.GetLanguageByKey("Lottery1000007"), question.m_result.text);
        Assert.Equal("[b]10", question.m_score.text);
        BackToCity();
    }
}
