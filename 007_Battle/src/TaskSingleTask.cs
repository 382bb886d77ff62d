/*
 * Fills one recycled row of the task list from an NGTTaskItem and its database Task: icon, name,
 * description, which buttons show, and the reward widgets. Reward widgets are spawned under
 * m_table and tracked in m_rewardList, which is cleared at the start of each reward build so a
 * reused row does not pile up old widgets. Both buttons report to TaskListMgrComp.ClickGogoTask;
 * after a claim, showGetReward builds a collect payload for the reward animation, and its end
 * callback asks the manager to rebuild the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.Protocol;
using SanGuo.DB;
using CALNEREN.Patterns;

public class TaskSingleTask : MonoBehaviour
{
    //task icon
    public UISprite m_taskIcon;
    //task name
    public UILabel m_taskName;
    //task describe
    public UILabel m_taskDescribe;
    //go to btn
    public GameObject m_goBtn;
    //get reward btn
    public GameObject m_getRewardBtn;
    //已完成，标签
    public UILabel m_finishStateLabel;
    public UITable m_table;
    public UIPanel m_rewardPanel;

    public GameObject m_labelItem;
    public GameObject m_iconItem;
    public GameObject m_divided;

    /// <summary>
    /// Set by each Init; ClickGoto does nothing while it is null.
    /// </summary>
    private TaskListMgrComp m_mgr;
    private NGTTaskItem m_task;

    /// <summary>
    /// Every widget added by showReward, showSevenReward and ShowIcon, kept so
    /// CommonDefine.ClearList can clear them at the next build.
    /// </summary>
    private List<GameObject> m_rewardList = new List<GameObject>();


    public void Init(TaskListMgrComp mgr, NGTTaskItem theTask, UIScrollView sv)
    {
        m_mgr = mgr;
        m_task = theTask;
        // First pass at the buttons: only status 0 shows the go button and finish label, only
        // status 1 shows the reward button, and any other status hides all three. Status 0 rows
        // are refined below once the description is known.
        m_goBtn.SetActive(theTask.status == 0);
        // activeInHierarchy is also false when a parent is inactive, in which case the default
        // label text is not set here.
        if (m_goBtn.activeInHierarchy)
        {
            PublicFunction.FindChildByNameInTager(m_goBtn, "Label").GetComponent<UILabel>().text = Game.GetLanguageByKey("TaskDes002");
        }
        m_finishStateLabel.gameObject.SetActive(theTask.status == 0);
        m_getRewardBtn.SetActive(theTask.status == 1);
        // Cleared so a reused row does not keep the previous task's text when the description is
        // empty or the database row is missing.
        m_taskDescribe.text = string.Empty;
        SanGuo.DB.Task task = DBStore.instance.getTask((int)m_task.taskID);
        // Without a database row the icon, name, rewards and click handlers stay as the row's
        // previous use set them.
        if (task != null)
        {
            UIAtlas taskIconAtlas = Game.GetResourceManager().GetIconAtlasByKey(task.TaskIcon);
            if (taskIconAtlas != null)
            {
                m_taskIcon.atlas = taskIconAtlas;
                m_taskIcon.spriteName = task.TaskIcon;
            }
            m_taskName.text = Game.GetLanguageByKey(task.TaskName);
            string des = AnalysisTaskType.AnalysicToDescribe(theTask);
			if (!string.IsNullOrEmpty(des))
            {
                // Text before the first '=' becomes the description and text after it the
                // finish-state label for status 0; for example "Win 3 battles=1/3" shows "Win 3
                // battles" and "1/3". Anything after a second '=' is dropped.
                string[] vDes = des.Split('=');
                m_taskDescribe.text = string.Format("[b]{0}", vDes[0]);
                if (theTask.status == 0)
                {
                    m_finishStateLabel.gameObject.SetActive(vDes.Length > 1);
                    if (vDes.Length > 1)
                    {
                        m_finishStateLabel.text = string.Format("[b]{0}", vDes[1]);
                    }

                    // A JumpUI of 0 hides the go button; any other value shows it, overriding the
                    // setting made at the top of Init.
                    if (task.JumpUI == 0)
                    {
                        m_goBtn.SetActive(false);
                    }
                    else
                    {
                        m_goBtn.SetActive(true);
                    }
                    // Two tasks are handled by id: 401002 loses the button when its count is over
                    // 30 and otherwise gets a different label, and 402002 never shows it.
                    if (theTask.taskID == 401002)
                    {
                        if (theTask.count > 30)
                        {
                            m_goBtn.SetActive(false);
                        }
                        else
                        {
                            PublicFunction.FindChildByNameInTager(m_goBtn, "Label").GetComponent<UILabel>().text = Game.GetLanguageByKey("TaskDes00006");
                        }
                    }
                    if (theTask.taskID == 402002)
                    {
                        m_goBtn.SetActive(false);
                    }
                }
            }
            // One depth above the scroll view's panel so the rewards draw on top of it; the scroll
            // view object must carry a UIPanel.
            m_rewardPanel.depth = sv.gameObject.GetComponent<UIPanel>().depth + 1;
            // Seven-day tasks (subType 2) show full item icons; other tasks show count label, icon
            // and divider triples.
            if (theTask.subType == 2)
            {
                showSevenReward(task.RewardNum, task.RewardItem);
            }
            else
            {
                showReward(task.RewardNum, task.RewardItem);
            }

            if (m_getRewardBtn.activeInHierarchy)
            {
                // Assigning onClick replaces the earlier delegate, so reusing the row does not
                // stack handlers.
                UIEventListener.Get(m_getRewardBtn).onClick = ClickGoto;
            }
            if (m_goBtn.activeInHierarchy)
            {
                UIEventListener.Get(m_goBtn).onClick = ClickGoto;
            }
        }
    }

    private void showReward(List<IDCount> moneys, List<IDCount> items)
    {
        // Each money entry adds three children in order, a count label, an icon and a divider;
        // items add the same three, and a single Reposition lays them all out at the end.
        CommonDefine.ClearList(m_rewardList);
        //moneys
        if (moneys != null)
        {
            for (int i = 0; i < moneys.Count; i++)
            {
                GameObject labelObj = NGUITools.AddChild(m_table.gameObject, m_labelItem);
                labelObj.SetActive(true);
                UILabel countLabel = labelObj.GetComponent<UILabel>();
                if (moneys[i].id.Equals((int)PlayerProxy.CoinType.GOLD))
                {
                    PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    SanGuo.DB.RoleExp info = DBStore.instance.getRoleExp(playerProxy.level);
                    // Gold and exp rewards scale with the player's level. Example: a count of 10
                    // with a GoldGetTask of 2 shows "20x".
                    float num = info.GoldGetTask * moneys[i].count;
                    countLabel.text = string.Format("[b]{0}x", num);
                }
                else if (moneys[i].id.Equals((int)PlayerProxy.CoinType.MAINHEROEXP))
                {
                    PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    SanGuo.DB.RoleExp info = DBStore.instance.getRoleExp(playerProxy.level);
                    float num = info.ExpGetTask * moneys[i].count;
                    countLabel.text = string.Format("[b]{0}x", num);
                }
                else
                {
                    countLabel.text = string.Format("[b]{0}x", moneys[i].count);
                }
                m_rewardList.Add(labelObj);
                GameObject iconObj = NGUITools.AddChild(m_table.gameObject, m_iconItem);
                iconObj.SetActive(true);
                UISprite sprite = iconObj.GetComponent<UISprite>();
                // Only the sprite name is set, so coin icons come from the atlas already on
                // m_iconItem; item icons below also set the atlas.
                sprite.spriteName = DBStore.instance.getCoin(moneys[i].id).CoinIcon;
                if (moneys[i].id.Equals((int)PlayerProxy.CoinType.MAINHEROEXP))
                {
                    // The exp icon is forced to 45 by 45.
                    sprite.SetRect(0, 0, 45, 45);
                }
                m_rewardList.Add(iconObj);
                GameObject sp = NGUITools.AddChild(m_table.gameObject, m_divided);
                sp.SetActive(true);
                m_rewardList.Add(sp);
            }
        }
        //items
        if (items != null)
        {
            for (int i = 0; i < items.Count; i++)
            {
                Item item = DBStore.instance.getItem(items[i].id);
                GameObject labelObj = NGUITools.AddChild(m_table.gameObject, m_labelItem);
                labelObj.SetActive(true);
                UILabel countLabel = labelObj.GetComponent<UILabel>();
                // Item counts are shown as stored, with no level scaling.
                countLabel.text = string.Format("[b]{0}x", items[i].count);
                m_rewardList.Add(labelObj);

                GameObject iconObj = NGUITools.AddChild(m_table.gameObject, m_iconItem);
                iconObj.SetActive(true);
                UISprite sprite = iconObj.GetComponent<UISprite>();
                sprite.atlas = Game.GetResourceManager().GetIconAtlasByKey(item.ItemIcon);
                sprite.spriteName = item.ItemIcon;
                m_rewardList.Add(iconObj);
                GameObject sp = NGUITools.AddChild(m_table.gameObject, m_divided);
                sp.SetActive(true);
                m_rewardList.Add(sp);
            }
        }
        m_table.Reposition();
    }

    private void showSevenReward(List<IDCount> moneys, List<IDCount> items)
    {
        // Coins are shown through their OneCoinItemID so they use the same item icon as items.
        // Gold and exp use the integer product with the level factor, for example count 5 with
        // GoldGetTask 3 shows 15.
        CommonDefine.ClearList(m_rewardList);
        //moneys
        if (moneys != null)
        {
            for (int i = 0; i < moneys.Count; i++)
            {
                // Unscaled count, kept for any coin other than gold and exp.
                int num = moneys[i].count;
                if (moneys[i].id.Equals((int)PlayerProxy.CoinType.GOLD))
                {
                    PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    SanGuo.DB.RoleExp info = DBStore.instance.getRoleExp(playerProxy.level);
                    num = info.GoldGetTask * moneys[i].count;
                }
                else if (moneys[i].id.Equals((int)PlayerProxy.CoinType.MAINHEROEXP))
                {
                    PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    SanGuo.DB.RoleExp info = DBStore.instance.getRoleExp(playerProxy.level);
                    num = info.ExpGetTask * moneys[i].count;
                }
                ShowIcon(m_table.gameObject, DBStore.instance.getCoin(moneys[i].id).OneCoinItemID, IconType.ItemIcon, num);
            }
        }
        //items
        if (items != null)
        {
            for (int i = 0; i < items.Count; i++)
            {
                ShowIcon(m_table.gameObject, items[i].id, IconType.ItemIcon, items[i].count);
            }
        }
        m_table.Reposition();
    }

    /// <summary>
    /// Builds one icon from the resource manager for the given id, which both callers pass as an
    /// item id, disables its BoxCollider so it takes no clicks, parents it at 0.6 scale under
    /// iconPar and records it in m_rewardList. If no icon comes back nothing is added.
    /// </summary>
    private void ShowIcon(GameObject iconPar, int heroId, IconType iconType, int count)
    {
        GameObject iconPrefab = null;
        Transform parent = iconPar.transform;
        iconPrefab = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 10, IconSize.Fine);
        if (iconPrefab != null)
        {
            BoxCollider boxCollider = (BoxCollider)iconPrefab.GetComponent(typeof(BoxCollider));
            if (boxCollider != null)
            {
                boxCollider.enabled = false;
            }

            Transform trans = iconPrefab.transform;
            trans.parent = iconPar.transform;
            // Local position and rotation are reset after re-parenting so the table's Reposition
            // decides where the icon sits.
            trans.localPosition = Vector3.zero;
            trans.localRotation = Quaternion.identity;
            trans.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            iconPrefab.name = "IconPrefab(Clone)";
            UIIconManager tempIconManager = iconPrefab.GetComponent<UIIconManager>();
            if (tempIconManager != null)
            {
                tempIconManager.SetIconCount(count);
            }
            m_rewardList.Add(iconPrefab);
        }
    }

    public void ClickGoto(GameObject obj)
    {
        // Shared by both buttons; the manager decides from the task's status whether this jumps or
        // claims.
        if (m_mgr != null)
        {
            m_mgr.ClickGogoTask(m_task, this);
        }
    }

    public void showGetReward(bool isTaskReset)
    {
        // Plays only for status 1 tasks, or for tasks 401002 and 402002 whatever their status;
        // m_task is the task from the last Init.
        if (m_task.status == 1)
        {
            SanGuo.DB.Task task = DBStore.instance.getTask((int)m_task.taskID);
            if (task != null)
            {
                showGetReward(task.RewardNum, task.RewardItem, isTaskReset);
            }
        }
        else if (m_task.taskID == 401002 || m_task.taskID == 402002)
        {
            SanGuo.DB.Task task = DBStore.instance.getTask((int)m_task.taskID);
            if (task != null)
            {
                showGetReward(task.RewardNum, task.RewardItem, isTaskReset);
            }
        }
    }

    private void showGetReward(List<IDCount> moneys, List<IDCount> items, bool isTaskReset)
    {
        ErrorCodeWnd.ItemCoinCollect collect = new ErrorCodeWnd.ItemCoinCollect();
        collect.collects = new List<ErrorCodeWnd.ItemCoinCollectInfo>();
        collect.useItemPos = false;
        collect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
        // Order matters: isTaskReset is checked second, so its rebuild-only callback replaces the
        // daily one. A seven-day call with false gets no callback, so the list is not rebuilt from
        // here.
        if (TaskWnd.s_taskType == TaskProxy.TaskType.DailyTask)
        {
            collect.playEndCallBack = PlayEndCallBack;
        }
        if (isTaskReset)
        {
            collect.playEndCallBack = PlayEndCallBackForTask;
        }
        //moneys
        if (moneys != null)
        {
            for (int i = 0; i < moneys.Count; i++)
            {
                Coin cointemp = DBStore.instance.getCoin(moneys[i].id);
                // Coins without a database row are left out; coins are tagged type 1 and items
                // below type 0.
                if (cointemp != null)
                {
                    ErrorCodeWnd.ItemCoinCollectInfo info = new ErrorCodeWnd.ItemCoinCollectInfo();
                    info.type = 1;
                    info.tid = (uint)moneys[i].id;
                    PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    SanGuo.DB.RoleExp levelInfo = DBStore.instance.getRoleExp(playerProxy.level);
                    // Gold and exp are scaled by the player's current level row, matching the
                    // counts shown on the row.
                    if (moneys[i].id.Equals((int)PlayerProxy.CoinType.GOLD))
                    {
                        // Example: 7 times 2 gives 14.
                        info.count = moneys[i].count * levelInfo.GoldGetTask;
                    }
                    else if (moneys[i].id.Equals((int)PlayerProxy.CoinType.MAINHEROEXP))
                    {
                        info.count = moneys[i].count * levelInfo.ExpGetTask;
                    }
                    else
                    {
                        info.count = moneys[i].count;
                    }
                    collect.collects.Add(info);
                }
            }
        }
        //items
        if (items != null)
        {
            for (int i = 0; i < items.Count; i++)
            {
                Item itemtemp = DBStore.instance.getItem(items[i].id);
                if (itemtemp != null)
                {
                    ErrorCodeWnd.ItemCoinCollectInfo info = new ErrorCodeWnd.ItemCoinCollectInfo();
                    info.type = 0;
                    info.tid = (uint)items[i].id;
                    info.count = items[i].count;
                    collect.collects.Add(info);
                }
            }
        }
        // The payload, including the callback chosen above, is handed over by notification to
        // whatever handles this id.
        Facade.Instance.SendNotification(1114119, collect);
    }

    private void PlayEndCallBack()
    {
        // Opens the level-up window once when TaskWnd.s_levelUpdate is set, clearing the flag so
        // it does not reopen, then rebuilds the list.
        if (TaskWnd.s_levelUpdate)
        {
            Game.GetUIManager().OpenWnd(PlayerLvUpWnd.NAME, true, false, true, EUILayer.MaxLayer);
            TaskWnd.s_levelUpdate = false;
        }
        if (m_mgr != null)
        {
            m_mgr.ResetTaskList();
        }
    }

    private void PlayEndCallBackForTask()
    {
        if (m_mgr != null)
        {
            m_mgr.ResetTaskList();
        }
    }
}
