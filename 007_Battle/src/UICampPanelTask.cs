/*
 * Drives a camp battle task panel that shows either the camp-wide task or the player's personal
 * task. OpenTask and OpenSelfTask hide Gou and the give-up button, clear the labels, empty the
 * reward grid, record the mode in isSelfTask and send a request through PlayerCampNewBattleProxy.
 * The matching InitData overload takes the reply, looks the task up in DBStore, and fills the
 * title, description, reward buttons and reward grid. The grid callbacks and SendGetReward read
 * the reply and task row cached by InitData, so the order is Open, then InitData, then item
 * building or claiming.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SanGuo.Protocol;
using SanGuo.DB;

public class UICampPanelTask : MonoBehaviour 
{
    /// <summary>
    /// Set from outside. InitData passes its DealClickUIButton to the reward grid, and
    /// SendGetReward writes the reward fly-in data into its itemCoinCollect before each claim
    /// request.
    /// </summary>
    public HRSceneCampNewBattleWndComponent mHRSceneCampNewBattleWndComponent;
    /// <summary>
    /// Reward grid. Most methods fetch it again by path, but OverMove uses the cached value, so one
    /// of those methods must have run first.
    /// </summary>
    private PUIWrapContent wrap1;
    /// <summary>
    /// Slide tween of the reward panel, cached only by OpenTask and OpenSelfTask. InitData for the
    /// personal task uses it without looking it up.
    /// </summary>
    TweenPosition tweenpos;
    public void OpenTask()
    { 
        isSelfTask = false;
        tweenpos = PublicFunction.GetComponentByLocalPath<TweenPosition>(this.gameObject, "PanelReward/Reward");
        wrap1  = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(this.gameObject, "PanelReward/Reward/PanelShow/Items");
        PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "BtnGiveUpTask").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Gou").gameObject.SetActive(false);
        this.gameObject.SetActive(true);
        // Rewinding before PlayForward makes the panel slide in from its start position on every
        // open, even if the previous slide had finished.
        tweenpos.ResetToBeginning();
        tweenpos.PlayForward();
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "Tips").text = null;
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "text").text= null;
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelReward/Reward/text1").text = null;
        // The third argument is the item count. Zero empties the grid until InitData resizes it to
        // the reward count.
        PublicFunction.SetPUIWrapContent(wrap1, false,0,2, null, InitDataItem, 0);
        PlayerCampNewBattleProxy.SendReqCampNewBattleNationalTask();
    }
    /// <summary>
    /// Last national reply and its CampBattleTask row. SendGetReward checks both, and InitDataItem
    /// reads the row's Reward list.
    /// </summary>
    NGAckCampNewBattleNationalTask mNGAckCampNewBattleNationalTask;
    CampBattleTask mCampBattleTask;
    public void InitData(NGAckCampNewBattleNationalTask dat)
    {
        mNGAckCampNewBattleNationalTask = dat; 
        UILabel Tips = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "Tips");
        UILabel text = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "text");
        // Fixed at y 170 here. The personal-task path moves it to 195 when the give-up button is
        // shown.
        text.transform.localPosition = new Vector3(0,170,0);
        GameObject btnGetReward = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelReward/Reward/BtnGetReward").gameObject;
        GameObject BtnGetRewardAn = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelReward/Reward/BtnGetRewardAn").gameObject;
        wrap1  = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(this.gameObject, "PanelReward/Reward/PanelShow/Items");
        // Entry 223 is split into integers. The loop below treats them as seconds within a day and
        // compares them with serverRemainTime() modulo 86400.
        String list = DBStore.instance.getCampBase(223).Value;
        List<int> TimeShowList = new List<int>();
        CommonFunc.StringSplitListValue<int>(list,TimeShowList);
        // Unknown task id. The panel shows the CampBattle00018 title, a time from entry 222 picked
        // by the rule below, and the alternate button. It then returns before mCampBattleTask is
        // replaced or the grid is refilled, so the grid stays as OpenTask emptied it.
        if (!DBStore.instance.CampBattleTaskDic().ContainsKey((int)dat.id))
        {
            Debug.LogWarning("CampBattleTask 异常，没有任务id = " + dat.id);
            String time = DBStore.instance.getCampBase(222).Value;
            List<int> times = new List<int>();
            CommonFunc.StringSplitListValue<int>(time,times);
            Tips.text = Game.GetLanguageByKey("CampBattle00018");
            for (int i = 0; i < times.Count; i++)
            {
                // Picks the first entry greater than the current second of the day. For example,
                // entries 36000 and 72000 at second 50000 give 72000. If no entry is greater, the
                // label keeps its text.
                if (Game.GetTimeManager().serverRemainTime()%86400 < times[i] )
                {
                    text.text = string.Format(Game.GetLanguageByKey("CampTaskDes00054"), PublicFunction.TransTimeSecondIntToString(times[i]));
                    break;
                }
            }



            btnGetReward.gameObject.SetActive(false);
            BtnGetRewardAn.gameObject.SetActive(true);
            PublicFunction.GetComponentByLocalPath<UILabel>(BtnGetRewardAn, "Text").text = Game.GetLanguageByKey("CampThroughUI00000020");
            return;
        }
        mCampBattleTask = DBStore.instance.CampBattleTaskDic()[(int)dat.id];
      
        Tips.text = Game.GetLanguageByKey(mCampBattleTask.TaskName);
        // NT_NORMAL shows the first threshold still ahead. Any other status shows the one before
        // it (index i-1, clamped to 0). For example, thresholds 36000, 50400 and 72000 at second
        // 60000 stop at i=2: normal shows 72000 and the others show 50400. At second 10000 both
        // show 36000.
        for (int i = 0; i < TimeShowList.Count; i++)
        {
            if (dat.status == NationalTaskStatus.NT_NORMAL)
            {
                if (Game.GetTimeManager().serverRemainTime() % 86400 < TimeShowList[i])
                {
                    text.text = string.Format(Game.GetLanguageByKey(mCampBattleTask.TaskDes), PublicFunction.TransTimeSecondIntToString(TimeShowList[i]));
                    break;
                }
            } 
            else
            {
                int id = i - 1;
                if (id <= 0)
                {
                    id = 0;
                }

                if (Game.GetTimeManager().serverRemainTime() % 86400 < TimeShowList[i])
                {
                    text.text = string.Format(Game.GetLanguageByKey(mCampBattleTask.TaskDes),PublicFunction.TransTimeSecondIntToString(TimeShowList[id]));
                    break;
                } 
            }
        }
        // Maps the reward status to the two buttons. Only NT_STAUES_CANACCEPT shows BtnGetReward.
        // Unaccepted and accepted both show BtnGetRewardAn, each with a different label. Any other
        // value hides both and logs a warning.
        switch (dat.rewardStatus)
        {
            case NationalTaskSelfStatus.NT_STAUES_UNACCEPT:
                btnGetReward.gameObject.SetActive(false);
                BtnGetRewardAn.gameObject.SetActive(true);
                PublicFunction.GetComponentByLocalPath<UILabel>(BtnGetRewardAn, "Text").text = Game.GetLanguageByKey("CampThroughUI00000020");
                break;
            case NationalTaskSelfStatus.NT_STAUES_CANACCEPT:
                btnGetReward.gameObject.SetActive(true);
                BtnGetRewardAn.gameObject.SetActive(false);
                break;
            case NationalTaskSelfStatus.NT_STAUES_ACCEPTED:
                btnGetReward.gameObject.SetActive(false);
                BtnGetRewardAn.gameObject.SetActive(true);
                PublicFunction.GetComponentByLocalPath<UILabel>(BtnGetRewardAn, "Text").text = Game.GetLanguageByKey("CustomsPointUI00000016");
                break;
            default:
                btnGetReward.gameObject.SetActive(false);
                BtnGetRewardAn.gameObject.SetActive(false);
                Debug.LogWarning("dat.rewardStatus Error = " + dat.rewardStatus);
                break;
        }
        // The item count comes from the task's Reward list, clicks go to the scene component, and
        // InitDataItem fills each cell.
        PublicFunction.SetPUIWrapContent(wrap1, false, mCampBattleTask.Reward.Count, 2, mHRSceneCampNewBattleWndComponent.DealClickUIButton, InitDataItem, 0);
      
    }
    /// <summary>
    /// Builds one reward cell from mCampBattleTask.Reward[index]. It is only valid after InitData
    /// has set the row, and only for an index below that row's Reward count.
    /// </summary>
    void InitDataItem(GameObject item, int index)
    {
        GameObject obj = PublicFunction.SetPic(PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Icon").gameObject, mCampBattleTask.Reward[index].id, 15, mCampBattleTask.Reward[index].count,0,IconType.ItemIcon);
        obj.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        // Turning the icon off and on again makes Unity run its OnDisable and OnEnable handlers
        // once more.
        obj.gameObject.SetActive(false);
        obj.gameObject.SetActive(true);
    } 
    
    /// <summary>
    /// Personal-task variant of OpenTask. Instead of playing the slide, it snaps the panel to the
    /// tween's start position; InitData plays the slide only when a task is actually shown.
    /// </summary>
    public void OpenSelfTask()
    { 
        isSelfTask = true;
        tweenpos = PublicFunction.GetComponentByLocalPath<TweenPosition>(this.gameObject, "PanelReward/Reward");
        wrap1  = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(this.gameObject, "PanelReward/Reward/PanelShow/Items");
        PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Gou").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "BtnGiveUpTask").gameObject.SetActive(false);
        this.gameObject.SetActive(true);
        tweenpos.transform.localPosition = tweenpos.from;
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "Tips").text = null;
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "text").text = null;
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelReward/Reward/text1").text = null;
        PublicFunction.SetPUIWrapContent(wrap1, false, 0, 2, null, InitDataItemSelf);
        // Request for the player's own task. The reply is the NGAckCampNewBattleSelfTaskData taken
        // by the second InitData overload.
        PlayerCampNewBattleProxy.SendReqCampNewBattleSelfTaskData();
    }
    /// <summary>
    /// Last personal reply and its table row. InitData may change the reply's status in place, and
    /// SendGetReward reads that changed status.
    /// </summary>
    NGAckCampNewBattleSelfTaskData mNGAckCampNewBattleSelfTaskData;
    CampBattlePersonalTask mCampBattlePersonalTask;
    public void InitData(NGAckCampNewBattleSelfTaskData dat)
    {
        mNGAckCampNewBattleSelfTaskData = dat;
        UILabel Tips = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "Tips");
        UILabel text = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "text");
        GameObject btnGetReward = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelReward/Reward/BtnGetReward").gameObject;
        GameObject BtnGetRewardAn = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelReward/Reward/BtnGetRewardAn").gameObject;
        wrap1 = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(this.gameObject, "PanelReward/Reward/PanelShow/Items");
        // The title key is fixed for personal tasks. The task's own name goes into the description
        // label further down.
        Tips.text = Game.GetLanguageByKey("CampBattle00019");


        // Unknown personal task id. Entry 225 is parsed only so that an empty result can be
        // logged. The alternate button is then shown, and the method returns before the row, text
        // or grid change.
        if (!DBStore.instance.CampBattlePersonalTaskDic().ContainsKey((int)dat.taskid))
        {
            Debug.LogWarning("CampBattlePersonalTask 异常，没有任务id = " + dat.taskid);
            String time = DBStore.instance.getCampBase(225).Value;
            List<int> times = new List<int>();
            CommonFunc.StringSplitListValue<int>(time, times);
            if (times.Count > 0)
            {
            }
            else
            {
                Debug.LogWarning("个人任务开启时间异常"+time);
            }
            btnGetReward.gameObject.SetActive(false);
            BtnGetRewardAn.gameObject.SetActive(true);
            PublicFunction.GetComponentByLocalPath<UILabel>(BtnGetRewardAn, "Text").text = Game.GetLanguageByKey("CampThroughUI00000020");
            return;
        }
        mCampBattlePersonalTask = DBStore.instance.CampBattlePersonalTaskDic()[(int)dat.taskid];
        Debug.Log("当前个人任务的状态" + dat.status + "//index = " + dat.index);
        // Promotes NT_STAUES_UNACCEPT to NT_STAUES_CANACCEPT on the client when both progress
        // values reach their targets, for example value1 5 of Value1 5 and value2 3 of Value2 2.
        // Because dat is the cached reply object, SendGetReward also sees the promoted status.
        if (mNGAckCampNewBattleSelfTaskData.value1 >= mCampBattlePersonalTask.Value1
            && mNGAckCampNewBattleSelfTaskData.value2 >= mCampBattlePersonalTask.Value2
            && dat.status ==  NationalTaskSelfStatus.NT_STAUES_UNACCEPT)
        {
            dat.status = NationalTaskSelfStatus.NT_STAUES_CANACCEPT;
        }


        // Entry 236 must parse as a uint or uint.Parse throws. If the task is accepted at that
        // index, or the index has gone past it, the panel shows CampTaskDes00074, hides Gou and
        // the give-up button, and parks at its start. It then returns, leaving the buttons and
        // grid as they were.
        if (dat.index == uint.Parse(DBStore.instance.getCampBase(236).Value)
            && dat.status == NationalTaskSelfStatus.NT_STAUES_ACCEPTED)
        {
            text.text = Game.GetLanguageByKey("CampTaskDes00074");


            PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Gou").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "BtnGiveUpTask").gameObject.SetActive(false);
            tweenpos.transform.localPosition = tweenpos.from;
            return;
        }
        if (dat.index >  uint.Parse(DBStore.instance.getCampBase(236).Value))
        {
            text.text = Game.GetLanguageByKey("CampTaskDes00074");


            PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Gou").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "BtnGiveUpTask").gameObject.SetActive(false);
            tweenpos.transform.localPosition = tweenpos.from;
            return;
        }
        tweenpos.ResetToBeginning();
        tweenpos.PlayForward();
        // N1 and N2 become the current progress, and X1 and X2 the targets. For example, the
        // template "N1/X1" with value1 3 and Value1 10 reads "3/10".
        text.text = Game.GetLanguageByKey(mCampBattlePersonalTask.TaskName).Replace("N1", mNGAckCampNewBattleSelfTaskData.value1.ToString()).Replace("N2", mNGAckCampNewBattleSelfTaskData.value2.ToString()).Replace("X1", mCampBattlePersonalTask.Value1.ToString()).Replace("X2", mCampBattlePersonalTask.Value2.ToString());
       
        // Tasks left, counting the current one: entry 236 minus index plus 1, for example 10 - 8 +
        // 1 = 3. An int minus a uint is computed as a long, so it cannot wrap.
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelReward/Reward/text1").text
            = string.Format("{0}", string.Format(Game.GetLanguageByKey("CampTaskDes00072"), int.Parse(DBStore.instance.getCampBase(236).Value) - dat.index + 1));


        // The give-up button appears only while the task is neither accepted nor ready to claim.
        PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "BtnGiveUpTask").gameObject.SetActive(dat.status != NationalTaskSelfStatus.NT_STAUES_ACCEPTED && dat.status != NationalTaskSelfStatus.NT_STAUES_CANACCEPT);
        switch (dat.status)
        {
            case NationalTaskSelfStatus.NT_STAUES_UNACCEPT:
                btnGetReward.gameObject.SetActive(false);
                BtnGetRewardAn.gameObject.SetActive(true);
                PublicFunction.GetComponentByLocalPath<UILabel>(BtnGetRewardAn, "Text").text = Game.GetLanguageByKey("CampThroughUI00000020");
                break;
            case NationalTaskSelfStatus.NT_STAUES_CANACCEPT:
                btnGetReward.gameObject.SetActive(true);
                BtnGetRewardAn.gameObject.SetActive(false);
                break;
            case NationalTaskSelfStatus.NT_STAUES_ACCEPTED:
                btnGetReward.gameObject.SetActive(false);
                BtnGetRewardAn.gameObject.SetActive(true);
                PublicFunction.GetComponentByLocalPath<UILabel>(BtnGetRewardAn, "Text").text = Game.GetLanguageByKey("CustomsPointUI00000016");
                break;
            default:
                btnGetReward.gameObject.SetActive(false);
                BtnGetRewardAn.gameObject.SetActive(false);
                Debug.LogWarning("dat.rewardStatus Error = " + dat.status);
                break;
        }
        // The description label sits at y 195 when the give-up button is visible and at 170
        // otherwise.
        if (PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "BtnGiveUpTask").gameObject.activeSelf)
        {
            text.transform.localPosition = new Vector3(0, 195, 0);
        }
        else
        { 
            text.transform.localPosition = new Vector3(0, 170, 0);
        }
        PublicFunction.SetPUIWrapContent(wrap1, false, mCampBattlePersonalTask.Reward.Count, 2, mHRSceneCampNewBattleWndComponent.DealClickUIButton, InitDataItemSelf);
        
    }
    /// <summary>
    /// Same as InitDataItem but reads the personal task row, so the second InitData must have run.
    /// </summary>
    void InitDataItemSelf(GameObject item, int index)
    {
        GameObject obj = PublicFunction.SetPic(PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Icon").gameObject, mCampBattlePersonalTask.Reward[index].id, 15, mCampBattlePersonalTask.Reward[index].count, 0, IconType.ItemIcon);
        obj.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        obj.gameObject.SetActive(false);
        obj.gameObject.SetActive(true);
    }

    /// <summary>
    /// Claims the reward of whichever task isSelfTask selects, but only when the cached reply is
    /// ready to claim and its table row is known; otherwise nothing happens. Before sending, it
    /// rebuilds itemCoinCollect on the scene component with one entry (type 0, id, count) per
    /// reward.
    /// </summary>
    public void SendGetReward()
    {
        wrap1  = PublicFunction.GetComponentByLocalPath<PUIWrapContent>(this.gameObject, "PanelReward/Reward/PanelShow/Items");
        if (!isSelfTask)
        {   
            if (mNGAckCampNewBattleNationalTask != null)
            {
                // The national path checks rewardStatus. The personal path below checks status,
                // which InitData may have promoted.
                if (mNGAckCampNewBattleNationalTask.rewardStatus== NationalTaskSelfStatus.NT_STAUES_CANACCEPT)
                {
                    if (mCampBattleTask != null)
                    {
                        mHRSceneCampNewBattleWndComponent.itemCoinCollect = new ErrorCodeWnd.ItemCoinCollect();
                        mHRSceneCampNewBattleWndComponent.itemCoinCollect.collects = new List<ErrorCodeWnd.ItemCoinCollectInfo>();
                        mHRSceneCampNewBattleWndComponent.itemCoinCollect.useItemPos = false;
                        mHRSceneCampNewBattleWndComponent.itemCoinCollect.playItemScale = false;
                        mHRSceneCampNewBattleWndComponent.itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
                        mCampBattleTask.Reward.ForEach(x =>
                        {
                            ErrorCodeWnd.ItemCoinCollectInfo info = new ErrorCodeWnd.ItemCoinCollectInfo();
                            info.type = 0;
                            info.tid = (uint)x.id;
                            info.count = x.count;
                            mHRSceneCampNewBattleWndComponent.itemCoinCollect.collects.Add(info);
                        });
                        PlayerCampNewBattleProxy.SendReqCampNewBattleNationalTaskGetGift();
                    }
                }
            }
        }
        else
        {
           
            if (mNGAckCampNewBattleSelfTaskData != null)
            {
                if (mNGAckCampNewBattleSelfTaskData.status == NationalTaskSelfStatus.NT_STAUES_CANACCEPT)
                {
                    if (mCampBattlePersonalTask != null)
                    {
                        mHRSceneCampNewBattleWndComponent.itemCoinCollect = new ErrorCodeWnd.ItemCoinCollect();
                        mHRSceneCampNewBattleWndComponent.itemCoinCollect.collects = new List<ErrorCodeWnd.ItemCoinCollectInfo>();
                        mHRSceneCampNewBattleWndComponent.itemCoinCollect.useItemPos = false;
                        mHRSceneCampNewBattleWndComponent.itemCoinCollect.playItemScale = false;
                        mHRSceneCampNewBattleWndComponent.itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
                        mCampBattlePersonalTask.Reward.ForEach(x =>
                        {
                            ErrorCodeWnd.ItemCoinCollectInfo info = new ErrorCodeWnd.ItemCoinCollectInfo();
                            info.type = 0;
                            info.tid = (uint)x.id;
                            info.count = x.count;
                            mHRSceneCampNewBattleWndComponent.itemCoinCollect.collects.Add(info);
                        });
                        PlayerCampNewBattleProxy.SendReqCampNewBattleSelfTaskGetGift();
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Set false by OpenTask and true by OpenSelfTask, and read only by SendGetReward.
    /// </summary>
    public bool isSelfTask;
    void Start()
    { 
       
    } 
    
    void Update()
    { 
        
    }

    /// <summary>
    /// Only hides the panel. Cached replies and task rows remain for the next open.
    /// </summary>
    public void CloseTask()
    {
        this.gameObject.SetActive(false);
    }
    /// <summary>
    /// Shows Gou and toggles the reward grid off and on, so Unity reruns its enable handlers. wrap1
    /// must already be cached by an earlier call.
    /// </summary>
    public void OverMove()
    {
        PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Gou").gameObject.SetActive(true);
        wrap1.gameObject.SetActive(false);
        wrap1.gameObject.SetActive(true);
    }
}
