/*
 * Switches among the activity list, the stage intro and the embattle panels, and keeps a
 * once-a-second countdown for the current activities. OpenActivityWnd fills the list from
 * ActivityProxy, sets the title by nActType and starts ActivityCountdown. Once the countdown
 * reaches zero, it asks ActivityProxy for a new activity list on every tick. OpenFightIntroduceWnd
 * stores the chosen stage's star count in star, and OpenActivityEmbattle passes that value on, so
 * the intro has to be opened first for the embattle panel to get the right stars.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Patterns;

public class UI_ActivityWndComponent : MonoBehaviour {
    public UI_ActivityEmbattleWnd activityEmbattleWnd;
    public UI_FightWnd fightWnd;
    public UI_ActivityWnd activityWnd;
    public UI_ActFightIntroduceWnd actFightWnd;

    public GameObject fightMainWnd;
    public GameObject close;
    /// <summary>
    /// Activity kind taken in OpenActivityWnd; the countdown asks for a new list of this kind.
    /// </summary>
    private ActivityProxy.ActType actType;
    public UILabel name;


    /// <summary>
    /// Seconds left; ActivityCountdown lowers it by one per tick.
    /// </summary>
    private int mtime = 0;
    /// <summary>
    /// Star count of the stage last opened in OpenFightIntroduceWnd, 0 when no entry matched.
    /// </summary>
    private int star = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// 打开活动列表
    /// </summary>
    public void OpenActivityWnd()
    {
        fightMainWnd.gameObject.SetActive(true);
        activityEmbattleWnd.gameObject.SetActive(false);
        actFightWnd.gameObject.SetActive(false);
        ActivityProxy proxy = Facade.Instance.RetrieveProxy(ActivityProxy.NAME) as ActivityProxy;
        activityWnd.SetActivityData(proxy.ActivityCurrentBaseDic);
        // The countdown takes the first stage's closeTime; an empty list counts as zero, and zero
        // closes the window.
        mtime = proxy.ActivityCurrentBaseDic.Count > 0 ? proxy.ActivityCurrentBaseDic[0].closeTime : 0;
        if(mtime == 0)
        {
            // Closes the whole activity window, but the code below still runs and starts the
            // countdown.
            Game.GetUIManager().CloseWnd(ActivityWnd.NAME);
        }

        actType = proxy.nActType;
        if(actType == ActivityProxy.ActType._ACTIVITY)
        {
            name.text = Game.GetLanguageByKey("IngameUI0040");
        }
        else
        {
            name.text = Game.GetLanguageByKey("IngameUI0041");
        }
        // Cancelling first keeps a second repeating countdown from stacking up when the list is
        // opened again.
        CancelInvoke("ActivityCountdown");
        // The first tick runs at once and later ticks every second.
        InvokeRepeating("ActivityCountdown", 0,1f);
    }

    /// <summary>
    /// 打开活动副本界面
    /// </summary>
    /// <param name="fightNum"></param>
    /// <param name="activityID"></param>
    /// <param name="fight"></param>
    public void OpenActivityFightWnd(int fightNum, int activityID, List<int> fight, List<bool> fightBl)
    {
        // All three panels are hidden and the fight list is filled; fightWnd's own active state is
        // not changed here.
        fightMainWnd.gameObject.SetActive(false);
        activityEmbattleWnd.gameObject.SetActive(false);
        actFightWnd.gameObject.SetActive(false);
        fightWnd.ShowFightItem(fightNum, activityID, fight,fightBl);
    }

    /// <summary>
    /// 打开副本
    /// </summary>
    /// <param name="fightID"></param>
    public void OpenFightIntroduceWnd(int activityID, int fightID)
    {
        fightMainWnd.gameObject.SetActive(false);
        activityEmbattleWnd.gameObject.SetActive(false);
        actFightWnd.gameObject.SetActive(true);
        star = 0;
        ActivityProxy proxy = Facade.Instance.RetrieveProxy(ActivityProxy.NAME) as ActivityProxy;
        // Checks every activity and every star entry; if the same stage ID matches more than once
        // the last match wins, and no match leaves star at 0.
        for (int i = 0; i < proxy.ActivityCurrentBaseDic.Count; i++)
        {
            if (proxy.ActivityCurrentBaseDic[i].tollgateID == activityID)
            {
                for (int j = 0; j < proxy.ActivityCurrentBaseDic[i].fightStartList.fightStar.Count; j++)
                {
                    if ((int)proxy.ActivityCurrentBaseDic[i].fightStartList.fightStar[j].unFightID == fightID)
                    {
                        star = proxy.ActivityCurrentBaseDic[i].fightStartList.fightStar[j].nStart;
                    }
                }
            }
        }
        actFightWnd.SetFightIntroduceData(activityID, fightID, star);
    }

    /// <summary>
    /// 打开阵容
    /// </summary>
    /// <param name="activityID"></param>
    public void OpenActivityEmbattle(int activityID, int fightID)
    {
        fightMainWnd.gameObject.SetActive(false);
        activityEmbattleWnd.gameObject.SetActive(true);
        actFightWnd.gameObject.SetActive(false);
        activityEmbattleWnd.GainHeroEmbattle(activityID, fightID, star);
    }

    /// <summary>
    /// 显示小副本
    /// </summary>
    public void ShowActivityFightWnd()
    {
        fightMainWnd.gameObject.SetActive(true);
        activityEmbattleWnd.gameObject.SetActive(false);
        actFightWnd.gameObject.SetActive(false);
    }

    /// <summary>
    /// 倒计时
    /// </summary>
    private void ActivityCountdown()
    {
        // At 0, every later tick sends SendReqActivityList again until OpenActivityWnd sets a new
        // time.
        if (mtime > 0)
        {
            mtime--;
        }
        else
        {
            ActivityProxy.SendReqActivityList(actType);
        }
    }
}
