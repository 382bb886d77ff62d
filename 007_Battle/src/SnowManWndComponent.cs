/*
 * Runs the snowman quiz main panel. Init turns the saved quiz state in proxy into a question
 * index, a timer value and tip text, so it must run before any button is pressed. Answering loops
 * over proxy.SnowBaseInfo.ques: onClickAnswer sends a start request for status 1 or reopens the
 * question for status 3, and StarQues shows the question window. ShowResult adds the score and
 * sets status 2, and onCloseQues or onClickNext then move to the next index. curAnsQuesIndex is
 * zero-based, while the shown question number is the index plus one.
 */
using System;
using System.Linq;
using UnityEngine;
using SanGuo.DB;
 
public class SnowManWndComponent : MonoBehaviour {
 
    public GameObject m_instructions; // op: 规则
    public GameObject m_rank;         // op: 排名
    public GameObject m_library;      // op: 题库
    public GameObject m_close;

    public UILabel m_tips;
    public GameObject m_answerQ;      // op: 开始第*题/继续答题
    public GameObject m_mainWnd;
    public GameObject m_questionWnd;
    public SnowManQuestionWndComponent snowQueComp;
    public GameObject m_bookWnd;


    SnowManProxy proxy;

    /// <summary>
    /// Zero-based position in SnowBaseInfo.ques of the question being worked on; it is displayed
    /// and passed to InitQuestion as this value plus one.
    /// </summary>
    uint curAnsQuesIndex;
    /// <summary>
    /// Per-question time limit read in Init; it is written into curremaintime whenever a new
    /// question begins.
    /// </summary>
    int ansLimitTime = 0;
    /// <summary>
    /// Set by StarQues and cleared by onClickNext, so the next button acts only once for each
    /// question shown.
    /// </summary>
    bool isAckStarQus;// 是否收到下一个题目

    void Start()
    {
        UIEventListener.Get(m_instructions).onClick = onClickInstruction;
        UIEventListener.Get(m_rank).onClick = onClickRank;
        UIEventListener.Get(m_library).onClick = onClickLibrary;
        UIEventListener.Get(m_answerQ).onClick = onClickAnswer;
    }

    public void Init(SnowManProxy snowproxy)
    {
        // The limit is stored as text; if it fails to parse, int.TryParse leaves ansLimitTime at
        // 0.
        SnowmanBase oBase = DBStore.instance.getSnowmanBase(7);
        int.TryParse(oBase.Value, out ansLimitTime);
        //显示剩余时间
        proxy = snowproxy;
        // Turns the incoming curremaintime into the limit minus that value, e.g. a limit of 30 and
        // a value of 10 give 20; any value above the limit gives 0. The uint subtraction runs only
        // when the value is at most the limit, so it cannot wrap.
        if (proxy.SnowBaseInfo.curremaintime > ansLimitTime)
            proxy.SnowBaseInfo.curremaintime = 0;
        else
        {
            uint laveTime = proxy.SnowBaseInfo.curremaintime;
            proxy.SnowBaseInfo.curremaintime = (uint)ansLimitTime - laveTime;
        }
        // A current question id of 0 means no question has started: begin at index 0 with a full
        // timer and status 1, so the answer button sends a start request.
        if (proxy.SnowBaseInfo.curquestid == 0)
        {
            curAnsQuesIndex = 0;
            proxy.SnowBaseInfo.curremaintime = (uint)ansLimitTime;
            proxy.SnowBaseInfo.curquesstatus = 1;
            m_tips.text = Game.GetLanguageByKey("Snowman10000001");
        }
        else
        {
            // Finds the saved question's position; if the id is not in ques, curAnsQuesIndex keeps
            // its earlier value.
            for (int i = 0; i < proxy.SnowBaseInfo.ques.Count; i++)
            {
                if (proxy.SnowBaseInfo.curquestid == proxy.SnowBaseInfo.ques[i])
                {
                    curAnsQuesIndex = (uint)i;
                    break;
                }
            }
            // The last question is already answered (status 2), so the quiz is over: show the
            // finished tip and hide the answer button.
            if (curAnsQuesIndex + 1 == proxy.SnowBaseInfo.ques.Count && proxy.SnowBaseInfo.curquesstatus == 2)
            {
                m_tips.text = Game.GetLanguageByKey("Snowman10000003");
                m_answerQ.SetActive(false);
            }
            else
            {
                // Otherwise the saved question resumes with the time converted above.
                if (proxy.SnowBaseInfo.curquesstatus == 2)// 如果上一题答过了
                {
                    curAnsQuesIndex++;
                    proxy.SnowBaseInfo.curquesstatus = 1;
                    proxy.SnowBaseInfo.curremaintime = (uint)ansLimitTime;
                }
                m_tips.text = string.Format(Game.GetLanguageByKey("Snowman10000002"), curAnsQuesIndex + 1);
            }
        }
    }
    
    public void StarQues()
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        m_mainWnd.SetActive(false);
        bool wasQuesOpen = m_questionWnd.activeSelf;
        m_questionWnd.gameObject.SetActive(true);
        snowQueComp.InitQuestion(proxy.SnowBaseInfo, curAnsQuesIndex+1);
        UIEventListener.Get(snowQueComp.m_closeBtn).onClick = onCloseQues;
        // Pushes the back-key callback only when the window was hidden before, so repeated calls
        // while it shows still leave one entry for onCloseQues to pop.
        if (!wasQuesOpen)
            Game.Instance().PushKeyPressedCallBack(delegate { onCloseQues(null); });
        isAckStarQus = true;
        UIEventListener.Get(snowQueComp.m_nextBtn).onClick = onClickNext;
    }
    public void ShowResult()
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        m_mainWnd.SetActive(false);
        m_questionWnd.gameObject.SetActive(true);

        bool canNext = false;
        // canNext is true only on the last question, e.g. with 5 questions when curAnsQuesIndex is
        // 4.
        if (curAnsQuesIndex + 1 == proxy.SnowBaseInfo.ques.Count)
        {
            canNext = true;
        }
        // Adds the reply's score to the running total and marks the question answered (status 2);
        // Init and onCloseQues read that status to advance or to end the quiz.
        proxy.SnowBaseInfo.curscore += proxy.CurAnsResult.score;
        proxy.SnowBaseInfo.curquesstatus = 2;
        snowQueComp.InitResult(proxy.CurAnsResult, canNext, proxy.SnowBaseInfo.curscore);
    }
    #region Button_onclick

    private void onClickAnswer(GameObject obj)
    {
        // Status 1 records the id in proxy.curAnsQuesID and asks the server to start the question
        // at curAnsQuesIndex. Status 3 (closed without sending an answer) reopens it locally. Any
        // other status does nothing.
        if (proxy.SnowBaseInfo.curquesstatus == 1)
        {
            proxy.curAnsQuesID = proxy.SnowBaseInfo.ques[(int)curAnsQuesIndex];
            SnowManProxy.SendReqSnowStartQuestion(proxy.SnowBaseInfo.ques[(int)curAnsQuesIndex]);
        }
        else if (proxy.SnowBaseInfo.curquesstatus == 3)
        {
            StarQues();
        }
    }
    private void onClickInstruction(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        Game.GetUIManager().OpenWnd(CampInstructionWnd.NAME, false, true, CampSys.SnowMan);
    }
    private void onClickRank(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        Game.GetUIManager().OpenWnd(GuildWarRankWnd.NAME, false, true);
        SnowManProxy.SendReqSnowRank(0);
    }
    private void onClickLibrary(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        m_mainWnd.SetActive(false);
        m_bookWnd.SetActive(true);
        m_bookWnd.GetComponent<SnowManBookWndComponent>().Init(1, true);
        UIEventListener.Get(m_bookWnd.GetComponent<SnowManBookWndComponent>().m_closeBtn).onClick = onCloseBook;
        // Paired with the PopKeyPressedCallBack in onCloseBook.
        Game.Instance().PushKeyPressedCallBack(delegate { onCloseBook(null); });
    }
    private void onCloseQues(GameObject obj)
    {
        // Removes the entry pushed when the question window opened.
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        if (snowQueComp.m_resultObj.activeInHierarchy)// 如果当前在显示正确答案
        {
            // Past a result, closing moves on with a fresh timer unless this was the last
            // question; that case keeps status 2, so the check below ends the quiz.
            if (curAnsQuesIndex + 1 < proxy.SnowBaseInfo.ques.Count)
            {
                curAnsQuesIndex++;
                proxy.SnowBaseInfo.curremaintime = (uint)ansLimitTime;
                proxy.SnowBaseInfo.curquesstatus = 1;
            }
        }
        m_questionWnd.SetActive(false);
        m_mainWnd.SetActive(true);
        if (curAnsQuesIndex + 1 == proxy.SnowBaseInfo.ques.Count && proxy.SnowBaseInfo.curquesstatus == 2)
        {
            m_tips.text = Game.GetLanguageByKey("Snowman10000003");
            m_answerQ.SetActive(false);
        }
        else
        {
            m_tips.text = string.Format(Game.GetLanguageByKey("Snowman10000002"), curAnsQuesIndex + 1);
        }
        // If no answer was sent, status 3 makes the next answer click reopen this question through
        // StarQues instead of requesting it again.
        if (!snowQueComp.haveSendAns)
        {
            proxy.SnowBaseInfo.curquesstatus = 3;
        }
    }
    private void onCloseBook(GameObject obj)
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        m_bookWnd.SetActive(false);
        m_mainWnd.SetActive(true);
    }
    private void onClickNext(GameObject obj)
    {
        if (!isAckStarQus)
        {
            return;
        }
        isAckStarQus = false;
        // Advances the index and resets the timer, then reuses onClickAnswer's status-1 path to
        // request the next question while the question window stays open.
        curAnsQuesIndex++;
        proxy.SnowBaseInfo.curremaintime = (uint)ansLimitTime;
        proxy.SnowBaseInfo.curquesstatus = 1;
        onClickAnswer(obj);
    }

    #endregion Button_onclick
}
