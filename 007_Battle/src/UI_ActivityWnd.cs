/*
 * Lays out the activity list and the row of sub-stage slots that slides out beside a clicked
 * activity. SetActivityData binds each ActivityBaseInfo to an UI_ActivityItem and sends clicks to
 * MSGActivity. Clicking the activity already shown closes its row; clicking another open activity
 * with fights left rebuilds the row and requests its star list. ShowFightItem resets the layout,
 * disables colliders, sorts and fills the slots, and tweens the later activities right and the
 * slots out of the clicked item. After time seconds it springs the scroll view to that item, and
 * colliders come back when the spring finishes.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;
using System;
using System.Collections.Generic;

public class UI_ActivityWnd : MonoBehaviour
{
    public UI_ActivityItem[] activityItem;
    //显示详细信息控制
    public UI_ActivityWndComponent actWndCom;
    //小副本
    public UI_FightItem[] fightS1;
    public UIScrollView scrollView;
    public GameObject moveBG;

    private ActivityBaseInfo currentInfo;
    /// <summary>
    /// Horizontal spacing between neighbouring items; slots and shifted activities are placed at
    /// multiples of it.
    /// </summary>
    private int mpos = 285;
    /// <summary>
    /// Scroll offset per item index; SetActivityItem aims at mMove * index, so index 2 gives (-570,
    /// 0).
    /// </summary>
    private Vector3 mMove = new Vector3(-285, 0);
    //小副本展示时间
    private float time = 0.2f;
    private int activity;

    /// <summary>
    /// Index of the activity whose row is shown, or 0 after a close; SetActivityItem scrolls by it.
    /// </summary>
    private int index;

    /// <summary>
    /// Keeps each sub-stage ID together with its unlocked flag, so the sort moves both as one.
    /// </summary>
    private struct FightData
    {
        public int fightID;
        public bool openBl;
    }
    private List<FightData> fightDataList = new List<FightData>();
    private float startTime = 0.2f;
    // Use this for initialization
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="baseDic"></param>
    public void SetActivityData(List<ActivityBaseInfo> baseDic)
    {
        // Scrolling stays off until a row is shown in SetActivityItem; CloseFight turns it off
        // again.
        scrollView.enabled = false;
        //循环展示活动列表
        for (int i = 0; i < baseDic.Count; i++)
        {
            activityItem[i].index = i;
            activityItem[i].SetActivityItemData(baseDic[i]);
            UIEventListener.Get(activityItem[i].gameObject).onClick = MSGActivity;
        }
    }

    /// <summary>
    /// 点击活动
    /// </summary>
    /// <param name="go"></param>
    private void MSGActivity(GameObject go)
    {
        //是否开启
        if (go.GetComponent<UI_ActivityItem>().mInfo.openBl)
        {
            // An open activity with fightNum 0 only shows a tip and resets index; a row already
            // open stays as it is, and currentInfo is not changed.
            if(go.GetComponent<UI_ActivityItem>().mInfo.fightNum == 0)
            {
                index = 0;
                Facade.Instance.SendNotification(WndMsgID.WND_MAIN_MESSAGE_TIPS, Game.GetLanguageByKey("Activity0000002"));
                return;
            }
            //判断现有主副本是否已打开
            if (currentInfo != null)
            {
                //已打开且点击同一副本
                if (go.GetComponent<UI_ActivityItem>().mInfo.tollgateID == currentInfo.tollgateID)
                {
                    // With currentInfo cleared, the next click on any activity goes through the
                    // fresh-open branch below.
                    currentInfo = null;

                    CloseFight();

                    index = 0;
                }
                else
                {
                    currentInfo = go.GetComponent<UI_ActivityItem>().mInfo;
                    // ShowFightItem gets the index as an argument before the field is updated;
                    // SetActivityItem, invoked later, reads the field after it has been set.
                    ShowFightItem(currentInfo, go.GetComponent<UI_ActivityItem>().index);
                    index = go.GetComponent<UI_ActivityItem>().index;

                    // Each time a row opens, its activity's star list is requested through
                    // ActivityProxy.
                    ActivityProxy.SendReqFightStarList((uint)currentInfo.tollgateID);
                }
            }
            else
            {
                currentInfo = go.GetComponent<UI_ActivityItem>().mInfo;
                ShowFightItem(currentInfo, go.GetComponent<UI_ActivityItem>().index);
                index = go.GetComponent<UI_ActivityItem>().index;

                ActivityProxy.SendReqFightStarList((uint)currentInfo.tollgateID);
            }
        }
        else
        {
            // For a locked activity, the table's Desc3ID text is shown as a tip.
            Activity activityInfo = DBStore.instance.getActivity(go.GetComponent<UI_ActivityItem>().mInfo.tollgateID);
            Facade.Instance.SendNotification(WndMsgID.WND_MAIN_MESSAGE_TIPS, Game.GetLanguageByKey(activityInfo.Desc3ID));
        }
    }

    /// <summary>
    /// 控制item位置
    /// </summary>
    private void SetActivityItem()
    {
        // Reuses or adds a SpringPanel aimed at mMove * index; its onFinished runs
        // OpenBoxCollider, which turns back on the clicks that ShowFightItem disabled.
        if (scrollView.GetComponent<SpringPanel>() != null)
        {
            scrollView.GetComponent<SpringPanel>().target = mMove * index;
            scrollView.GetComponent<SpringPanel>().onFinished = OpenBoxCollider;
            scrollView.GetComponent<SpringPanel>().enabled = true;
        }
        else
        {
            scrollView.gameObject.AddComponent<SpringPanel>().target = mMove * index;
            scrollView.GetComponent<SpringPanel>().onFinished = OpenBoxCollider;
            scrollView.GetComponent<SpringPanel>().enabled = true;
        }

        scrollView.enabled = true;
     
    }

    /// <summary>
    /// 展示小副本
    /// </summary>
    private void ShowFightItem(ActivityBaseInfo info, int index)
    {
        // CloseFight first returns every item to its home position and hides all slots, so the
        // tweens below start from a known layout.
        CloseFight();
        CloseBoxCollider();
        int fightSum = 0;
        // littleTollgateBl must have at least as many entries as littleTollgate, because the fill
        // loop below reads both at each i.
        for (int i = 0; i < info.littleTollgateBl.Count; i++)
        {
            if(info.littleTollgateBl[i])
            {
                fightSum++;
            }
        }

        // When some sub-stages are still locked, one extra locked slot is shown as a preview, or
        // up to two when none are unlocked; e.g. 3 unlocked of 5 shows 4.
        if (fightSum != info.littleTollgate.Count)
        {
            if(fightSum == 0)
            {
                fightSum = Math.Min(2, info.littleTollgate.Count);
            }
            else
            {
                fightSum++;
            }
        }

        fightDataList.Clear();
        for (int i = 0; i < info.littleTollgate.Count; i++)
        {
            FightData fightData;
            fightData= new FightData();
            fightData.fightID = info.littleTollgate[i];
            fightData.openBl = info.littleTollgateBl[i];
            fightDataList.Add(fightData);
        }

        // After sorting, unlocked stages come first in descending ID order, then locked ones in
        // ascending order; open 3 and 7 with locked 9 and 8 become 7, 3, 8, 9.
        fightDataList.Sort(SortTollgate);

        for (int i = 0; i < fightS1.Length; i++)
        {

            // Only the first fightSum sorted stages get slots; the remaining slots are hidden and
            // lose their click handler.
            if (i < fightSum)
            {
                SetFightItem(info.tollgateID,fightDataList[i].fightID, i, fightDataList[i].openBl);
            }
            else
            {
                fightS1[i].gameObject.SetActive(false);
                UIEventListener.Get(fightS1[i].gameObject).onClick = null;
            }
        }

        // ShowFight measures from the home positions that CloseFight set above.
        ShowFight(index, fightSum);
        // Invoke finds SetActivityItem by its name string, so renaming that method breaks this
        // call without a compile error and leaves the colliders disabled.
        Invoke("SetActivityItem", time);

    }

    int SortTollgate(FightData a, FightData b)
    {
        ActivityFight lastAFA = DBStore.instance.getActivityFight(a.fightID);
        ActivityFight lastAFB = DBStore.instance.getActivityFight(b.fightID);

        if (a.openBl && b.openBl)
        {
            return b.fightID - a.fightID;
        }
        else if (a.openBl)
        {
            return -1;
        }
        else if (b.openBl)
        {
            return 1;
        }
        return a.fightID - b.fightID;
    }

    /// <summary>
    /// 显示activityfight
    /// </summary>
    /// <param name="index"></param>
    private void ShowFight(int index, int sum)
    {

        // For index 0, items 1 and 2 move past the slots: with sum 3, item 1 goes to 3*285+30 =
        // 885 and item 2 to 4*285+30 = 1170. For index 1 only item 2 moves, to (sum+1)*285+60; any
        // other index moves no activity. This needs activityItem to hold at least three entries.
        if (index == 0)
        {
            activityItem[1].GetComponent<TweenPosition>().ResetToBeginning();
            activityItem[1].GetComponent<TweenPosition>().delay =0;
            activityItem[1].GetComponent<TweenPosition>().to = new Vector3(sum * mpos + 30, 0);
            activityItem[1].GetComponent<TweenPosition>().duration = time;
            activityItem[1].GetComponent<TweenPosition>().PlayForward();

            activityItem[2].GetComponent<TweenPosition>().ResetToBeginning();
            activityItem[2].GetComponent<TweenPosition>().delay = 0;
            activityItem[2].GetComponent<TweenPosition>().to = new Vector3((sum + 1) * mpos + 30, 0);
            activityItem[2].GetComponent<TweenPosition>().duration = time;
            activityItem[2].GetComponent<TweenPosition>().PlayForward();
        }
        else if (index == 1)
        {
            activityItem[2].GetComponent<TweenPosition>().ResetToBeginning();
            activityItem[2].GetComponent<TweenPosition>().delay = 0;
            activityItem[2].GetComponent<TweenPosition>().to = new Vector3((sum + 1) * mpos + 60, 0);
            activityItem[2].GetComponent<TweenPosition>().duration = time;
            activityItem[2].GetComponent<TweenPosition>().PlayForward();
        }
   
        // Each slot i starts 30 below the clicked item and slides (i + 1) * mpos to its right;
        // from item 0 at (-285, 0), slot 0 ends at (0, -30) and slot 1 at (285, -30). Setting
        // localPosition as well as from puts the slot at its start before the tween's first
        // update.
        for (int i = sum - 1; i >= 0; i--)
        {
            fightS1[i].GetComponent<TweenPosition>().ResetToBeginning();
            fightS1[i].transform.localPosition = activityItem[index].transform.localPosition + new Vector3(0, -30);
            fightS1[i].GetComponent<TweenPosition>().delay = 0;
            fightS1[i].GetComponent<TweenPosition>().from = activityItem[index].transform.localPosition+ new Vector3(0,-30);
            fightS1[i].GetComponent<TweenPosition>().to = activityItem[index].transform.localPosition + new Vector3((i + 1)*mpos, -30);
            fightS1[i].GetComponent<TweenPosition>().duration = time;
             fightS1[i].GetComponent<TweenPosition>().PlayForward();

        }
    }

    /// <summary>
    /// Turns off the colliders of every slot, activity and the background, so clicks are ignored
    /// until OpenBoxCollider runs at the end of the spring.
    /// </summary>
    private void CloseBoxCollider()
    {
        for (int i = 0; i < fightS1.Length; i++)
        {
            fightS1[i].GetComponent<BoxCollider>().enabled = false;
        }
        for (int i = 0; i < activityItem.Length; i++)
        {
            activityItem[i].GetComponent<BoxCollider>().enabled = false;
        }
        moveBG.GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// Runs as the SpringPanel's onFinished and turns the colliders off in CloseBoxCollider back
    /// on.
    /// </summary>
    private void OpenBoxCollider()
    {
        for (int i = 0; i < fightS1.Length; i++)
        {
            fightS1[i].GetComponent<BoxCollider>().enabled = true;
        }
        for (int i = 0; i < activityItem.Length; i++)
        {
            activityItem[i].GetComponent<BoxCollider>().enabled = true;
        }
        moveBG.GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// 关闭小副本
    /// </summary>
    private void CloseFight()
    {
        scrollView.ResetPosition();
        for (int i = 0; i < fightS1.Length; i++)
        {
            fightS1[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < activityItem.Length; i++)
        {
            // Home positions are 285 apart from -285, so items 0, 1 and 2 sit at -285, 0 and 285;
            // this spacing matches mpos, which ShowFight uses.
            activityItem[i].transform.localPosition = new Vector3(-285 + i * 285, 0);
        }

        scrollView.enabled = false;
    }

    /// <summary>
    /// 设置单个小副本
    /// </summary>
    private void SetFightItem(int activityID, int fightID, int i, bool bl)
    {
        // Unlocked slots are named with their stage ID so MSGActivityFight can parse it back from
        // go.name; locked slots keep their old name and get no click handler.
        if (bl)
        {
            ActivityFight lastAF = DBStore.instance.getActivityFight(fightID);
            fightS1[i].SetActivate(true, string.Empty, Game.GetLanguageByKey(lastAF.Name), lastAF.Icon);
            fightS1[i].gameObject.SetActive(true);
            fightS1[i].gameObject.name = fightID.ToString();
            UIEventListener.Get(fightS1[i].gameObject).onClick = MSGActivityFight;
        }
        else
        {
            ActivityFight lastAF = DBStore.instance.getActivityFight(fightID); 
            // The count comes from the activity row's FightID at slot position i, which is the
            // position after sorting.
            fightS1[i].SetActivate(false, Game.GetLanguageByKey("Activity0000001",
                DBStore.instance.getActivity(activityID).FightID[i].count), Game.GetLanguageByKey(lastAF.Name), lastAF.Icon);
            fightS1[i].gameObject.SetActive(true);
            UIEventListener.Get(fightS1[i].gameObject).onClick = null;
        }
    }

    /// <summary>
    /// 点击小副本
    /// </summary>
    /// <param name="go"></param>
    private void MSGActivityFight(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        int fightID = 0;
        // The name was set to the stage ID in SetFightItem; if it does not parse, TryParse leaves
        // 0.
        int.TryParse(go.name, out fightID);
        // The intro opens only when PlayerInfoCheck accepts the activity's SpiritExpend for RA_AP;
        // otherwise the click only plays audio.
        if(ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_AP,
                DBStore.instance.getActivity(currentInfo.tollgateID).SpiritExpend))
        {
            actWndCom.OpenFightIntroduceWnd(currentInfo.tollgateID, fightID);
        }
    }

    /// <summary>
    /// 点击不开放的小副本
    /// </summary>
    /// <param name="go"></param>
    private void MSGNoActivityFight(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        int score1t = 0;
        int.TryParse(go.name, out score1t);
        Activity activityInfo = DBStore.instance.getActivity(activity);
        Facade.Instance.SendNotification(WndMsgID.WND_MAIN_MESSAGE_TIPS,
            Game.GetLanguageByKey("Activity0000001", activityInfo.FightID[score1t].count));
    }

    /// <summary>
    /// 关闭活动小副本
    /// </summary>
    private void CloseFightItem()
    {
    }
}
