/*
 * Runs the seven-day task window: a row of day tabs, a row of title tabs for the selected day, and
 * a countdown of days and hours left. Init must be called first. It reads the remaining time and
 * today's day from TaskProxy, groups the table's titles by day, and draws the tabs. A day's last
 * title tab shows the SevenTaskShopComp panel, and every other title tab shows the TaskComponent
 * list; the proxy learns each new task selection through ChangeTaskDayOrTitle. curDay caps which
 * days can be chosen, while curClickDayID and curClickTitleID hold the selection that every
 * refresh method reads.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.DB;

public class SevenTaskWndComponent : MonoBehaviour
{
    /// <summary>
    /// Titles of one day in table ID order; titles[i - 1] labels title tab i.
    /// </summary>
    public struct TaskState
    {
        public int day;
        public List<string> titles;
    }

    public const int DAYCOUNT = 5;

   
    /// <summary>
    /// Number of the title tab that opens the shop. RefreshTitle sets it to 3 on day 4 and to 4 on
    /// other days.
    /// </summary>
    public int TITLECOUNT = 4;

    public GameObject m_closeX;
    public GameObject m_close;
    public TaskComponent taskComp;
    public UILabel m_day;
    public UILabel m_hours;
    public GameObject m_dayList;
    public GameObject m_titleList;
    public GameObject m_hotDotList;
    public SevenTaskShopComp shopComp;

    private TaskProxy taskProxy;
    private int showDay ;
    /// <summary>
    /// Stays false until Init has set the countdown, so Update does nothing before then.
    /// </summary>
    private bool startTime;
    private int curDay = 1;
    private Dictionary<int, TaskState> taskData = new Dictionary<int, TaskState>();
    /// <summary>
    /// Seconds left in the current day of the countdown; it goes negative when that day runs out.
    /// </summary>
    private float countDown = -1;
    private int curClickDayID = 1;
    private int curClickTitleID = 1;

    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(m_close).onClick = onClickClose;
        UIEventListener.Get(m_closeX).onClick = onClickClose;
    }

    // Update is called once per frame
    void Update()
    {
        // When the hour countdown runs out with days still left, one day is taken off and a full
        // day of 86400 seconds starts again. With no days left, the window posts TASK_NOT_OPEN and
        // closes.
        if (startTime)
        {
            if (countDown < 0 && showDay == 0)
            {
                Facade.Instance.SendNotification(NOTIFICATION.TASK_NOT_OPEN);
                onClickClose(null);
            }
            else if (countDown < 0 && showDay > 0)
            {
                showDay -= 1;
                countDown = 1 * 24 * 60 * 60;
                m_day.text = "[b]" + showDay;
                m_hours.text = "[b]" + PublicFunction.TransTimeSecondIntToString((int)countDown);
                refreshDayData();
            }
            else
            {
                countDown -= Time.deltaTime;
                m_hours.text = "[b]" + PublicFunction.TransTimeSecondIntToString((int)countDown);
            }
        }
    }

    public void Init(TaskProxy taskproxy)
    {
        taskProxy = taskproxy;
        // Splits the remaining seconds into whole days and the rest: left_time 200000 gives
        // showDay 2 and countDown 200000 - 172800 = 27200.
        showDay = (int)taskProxy.sevenBaseInfo.left_time / 24 / 60 / 60;
        countDown = (int)taskProxy.sevenBaseInfo.left_time % (24 * 60 * 60);
        startTime = true;
        m_day.text = "[b]" + showDay;
        m_hours.text = "[b]" + PublicFunction.TransTimeSecondIntToString((int)countDown);
        curDay = (int)taskproxy.sevenBaseInfo.today;
        // handleTaskData must run before refreshDayData, because RefreshTitle reads the grouped
        // titles.
        handleTaskData();
        refreshDayData();
        RefreshHotDot();

    }

    void handleTaskData()
    {
        taskData.Clear();
        Dictionary<int, SanGuo.DB.SevenDayTask> taskDic = DBStore.instance.SevenDayTaskDic();
        // Walks keys 1 to Count, so table IDs must run without gaps from 1, or a missing key
        // throws KeyNotFoundException. TaskState is a struct, but its titles list is shared, so
        // adding through the dictionary value updates the stored entry.
        for (int i = 1; i <= taskDic.Count; i++)
        {
            if (taskData.ContainsKey(taskDic[i].Day))
            {
                taskData[taskDic[i].Day].titles.Add(taskDic[i].Title);
            }
            else
            {
                TaskState state = new TaskState();
                state.day = taskDic[i].Day;
                state.titles = new List<string>();
                state.titles.Add(taskDic[i].Title);
                taskData[taskDic[i].Day] = state;
            }
        }
    }

    void refreshDayData()
    {
        for (int i = 1; i <= DAYCOUNT; i++)
        {
            GameObject dayObj = PublicFunction.FindChildByNameInTager(m_dayList, i.ToString());
            if (dayObj != null)
            {
                GameObject label = PublicFunction.FindChildByNameInTager(dayObj, "label");
                label.GetComponent<UILabel>().text = string.Format(Game.GetLanguageByKey("SevenDay1000003"), i);
                // Days up to today get the white label and unlocked sprite, and later days get the
                // pale label and locked sprite. The selected day then gets the highlighted sprite
                // on top.
                if (i <= curDay)
                {
                    label.GetComponent<UILabel>().text = "[b][ffffff]" + string.Format(Game.GetLanguageByKey("SevenDay1000003"), i);
                    dayObj.GetComponent<UISprite>().spriteName = "SG_UI_SevenDay_btn2";
                }
                else
                {
                    label.GetComponent<UILabel>().text = "[b][d9e8ff]" + string.Format(Game.GetLanguageByKey("SevenDay1000003"), i);
                    dayObj.GetComponent<UISprite>().spriteName = "SG_UI_SevenDay_btn3";
                }
                UIEventListener.Get(dayObj).onClick = onClickDay;
                if (i == curClickDayID)
                {
                    dayObj.GetComponent<UISprite>().spriteName = "SG_UI_SevenDay_btn";
                }
            }
        }

        // RefreshTitle must run first, because it may change TITLECOUNT and clamp curClickTitleID,
        // and both are compared right after.
        RefreshTitle();
		
        if (curClickTitleID != TITLECOUNT)
        {
            taskComp.gameObject.SetActive(true);
            shopComp.gameObject.SetActive(false);
            taskComp.ResetTaskList();
        }
        else
        {
            // A day counts as bought when its haveBuyDay entry, matched by taskID to the day, has
            // count 1. With no matching entry, it counts as unbought.
            bool isget = false;
            taskComp.gameObject.SetActive(false);
            shopComp.gameObject.SetActive(true);
            foreach (SanGuo.Protocol.NGTBuyDay day in taskProxy.sevenBaseInfo.haveBuyDay)
            {
                if ((int)day.taskID == curClickDayID)
                {
                    if (day.count == 1) isget = true;
                    break;
                }
            }
            shopComp.Init(curClickDayID, isget,this);
        }
    }

    private void RefreshTitle()
    {
		Debug.Log("showDay = " + showDay);
		Debug.Log("curClickDayID = " + curClickDayID);
		
		// Day 4 hides the fourth title, so its shop moves to tab 3. A selected title above 3 then
		// moves to the shop tab.
		PublicFunction.GetComponentByLocalPath<Transform>(
			        gameObject, 
			        "Background/titleList/4").gameObject.SetActive(curClickDayID != 4);
			
			if(curClickDayID == 4)
			{
				TITLECOUNT = 3;
				if (curClickTitleID > TITLECOUNT)
				{
					curClickTitleID = TITLECOUNT;
				}
			}
			else {
				TITLECOUNT = 4;
			}
			
			Debug.Log("curClickDayID = " + curClickDayID);
			Debug.Log("TITLECOUNT = " + TITLECOUNT);

        // With TITLECOUNT 4, tabs 1 to 3 show titles[0] to titles[2] and tab 4 shows the shop
        // label, so the selected day needs at least TITLECOUNT - 1 titles. After leaving day 4
        // with the shop selected, curClickTitleID stays 3, which is then a task tab.
        for (int i = 1; i <= TITLECOUNT; i++)
        {
            GameObject titleObj = PublicFunction.FindChildByNameInTager(m_titleList, i.ToString());
            if (titleObj != null)
            {
				string taskName = string.Empty;
                if (i != TITLECOUNT)
                {
					taskName = Game.GetLanguageByKey(taskData[curClickDayID].titles[i - 1]);
                    titleObj.GetComponentInChildren<UILabel>().text = Game.GetLanguageByKey(taskData[curClickDayID].titles[i - 1]);

                }
                else
                {
					taskName = Game.GetLanguageByKey("SevenDay1000002");
                    titleObj.GetComponentInChildren<UILabel>().text = Game.GetLanguageByKey("SevenDay1000002");
                }
                if (i == curClickTitleID)
                {
                    titleObj.GetComponent<UISprite>().spriteName = "SG_UI_SevenDay_btn";
                    titleObj.GetComponentInChildren<UILabel>().text = "[b][ffffff]" + taskName;
                }
                else
                {
                    titleObj.GetComponent<UISprite>().spriteName = "SG_UI_SevenDay_btn2";
                    titleObj.GetComponentInChildren<UILabel>().text = "[b][eebd4a]" + taskName;
                }
                UIEventListener.Get(titleObj).onClick = onClickTitle;
            }
        }
    }

    public void RefreshShopState()
    {
        // Called when the buy animation ends; it redraws only while the shop panel is showing.
        if (shopComp.gameObject.activeInHierarchy)
        {
            bool isget = false;
            foreach (SanGuo.Protocol.NGTBuyDay day in taskProxy.sevenBaseInfo.haveBuyDay)
            {
                if ((int)day.taskID == curClickDayID)
                {
                    if (day.count == 1) isget = true;
                    break;
                }
            }
            shopComp.Init(curClickDayID, isget,this);
        }
    }

    public void ShowBagAni()
    {
        if (shopComp.gameObject.activeInHierarchy)
        {
            shopComp.showGetReward();
        }
    }

    public void RefreshHotDot()
    {
        // Dots are children named 1 upward. Dots 1 to 5 each sum three consecutive hot-dot IDs for
        // one day, so dot 2 reads IDs 4, 5 and 6. Later dots follow the selected day's titles: on
        // day 2, dot 6 reads ID 4 and dot 7 reads ID 5.
        for (int i = 1; i <= m_hotDotList.transform.childCount; i++)
        {
            GameObject dotObj = PublicFunction.FindChildByNameInTager(m_hotDotList, i.ToString());
            if (dotObj != null)
            {
                int point = 0;
                if (i < 6)
                {
                    point += taskProxy.GetHotDot(false, (i - 1) * 3 + 1);
                    point += taskProxy.GetHotDot(false, (i - 1) * 3 + 2);
                    point += taskProxy.GetHotDot(false, (i - 1) * 3 + 3);
                }
                else
                {
                    point += taskProxy.GetHotDot(false, (curClickDayID - 1) * 3 + i - 5);
                }

                if (point > 0)
                {
                    dotObj.SetActive(true);
                }
                else
                {
                    dotObj.SetActive(false);
                }
            }
        }
    }

    void onClickTitle(GameObject obj)
    {
        int titleID = 0;
        // Tabs are named by number; a name that does not parse leaves titleID at 0.
        int.TryParse(obj.name, out titleID);
        if (titleID != curClickTitleID)
        {
            curClickTitleID = titleID;
            RefreshTitle();

            if (titleID == TITLECOUNT)
            {
                bool isget = false;
                taskComp.gameObject.SetActive(false);
                shopComp.gameObject.SetActive(true);
                foreach (SanGuo.Protocol.NGTBuyDay day in taskProxy.sevenBaseInfo.haveBuyDay)
                {
                    if ((int)day.taskID == curClickDayID)
                    {
                        if (day.count == 1) isget = true;
                        break;
                    }
                }
                shopComp.Init(curClickDayID, isget,this);
            }
            else
            {
                // The proxy is given the new day and title before ResetTaskList runs.
                taskProxy.ChangeTaskDayOrTitle(curClickDayID, curClickTitleID);
                taskComp.gameObject.SetActive(true);
                shopComp.gameObject.SetActive(false);
                taskComp.ResetTaskList();
            }
        }
    }

    void onClickDay(GameObject obj)
    {
        int dayID = 0;
        int.TryParse(obj.name, out dayID);
        if (dayID != curClickDayID)
        {
            // Days after today are refused with a message, and the current selection is kept.
            if (dayID <= curDay)
            {
                curClickDayID = dayID;
                taskProxy.ChangeTaskDayOrTitle(curClickDayID, curClickTitleID);
                refreshDayData();
                // Hot dots are refreshed too, because dots after the fifth follow the selected
                // day.
                RefreshHotDot();
            }
            else
            {
                Facade.Instance.SendNotification(NOTIFICATION.SERVER_SNED_RETURN_ERROR_MSG, Game.GetLanguageByKey("SevenDay1000004"));
            }
        }
    }

    void onClickClose(GameObject obj)
    {
        // Clears the proxy's received flag, then closes the window and unloads assets that are no
        // longer referenced.
        taskProxy.isRecvSevenData = false;
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(SevenTaskWnd.NAME);
        Resources.UnloadUnusedAssets();
    }
}
