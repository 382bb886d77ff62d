/*
 * Shows an activity's sub-stages in a scrolling PUIWrapContent list. ShowFightItem copies the
 * stage IDs and unlock flags, shows the run count and spirit cost, and chooses the first visible
 * entry and the entry count. It then resets the wrap content with InitHeroData as the per-item
 * callback. A click parses the item's list index from its name and either shows a tip for a locked
 * stage or checks the cost and opens the stage intro through UI_ActivityWndComponent. The close
 * button rebuilds the activity list.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;

public class UI_FightWnd : MonoBehaviour
{
    public UILabel fightNum;
    public UILabel spiritExpend;
    public UISprite leftSp;
    public UISprite rightSp;

    //PreItem wrapContent item赋值
    public PUIWrapContent wrapContent;

    public GameObject closeBtn;
    public UI_ActivityWndComponent actWndCom;

    [HideInInspector]
    public int index = 0;

    /// <summary>
    /// Table rows in the same order as fight and openBL, indexed by the wrap-content item index.
    /// </summary>
    private List<ActivityFight> activityFightList = new List<ActivityFight>();
    /// <summary>
    /// openBL and fight are copies made in ShowFightItem, so later changes to the caller's lists do
    /// not reach them.
    /// </summary>
    private List<bool> openBL;
    private List<int> fight;
    private int activity;
   
    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(closeBtn).onClick = MSGClose;
    }
    // Update is called once per frame
    void Update()
    {

    }

    public void OnRefresh()
    {
        PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (spiritExpend !=null)
        {
            spiritExpend.text = string.Format("{0}", DBStore.instance.getActivity(activity).SpiritExpend);
            // The cost turns red when the player's power is below SpiritExpend and black
            // otherwise.
            if (proxy.power < DBStore.instance.getActivity(activity).SpiritExpend)
            {
                spiritExpend.color = new Color(1, 0, 0);
            }
            else
            {
                spiritExpend.color = new Color(0, 0, 0);
            }
        }
    }
    /// <summary>
    /// 展示小副本
    /// </summary>
    public void ShowFightItem(int fightNum, int activityID, List<int> fight,List<bool> fightBl)
    {
        int fightSum = 0;
        activity = activityID;
        openBL = new List<bool>(fightBl);
        this.fight = new List<int>(fight);
        this.fightNum.text = fightNum.ToString();

        PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (spiritExpend != null)
        {
            spiritExpend.text = string.Format("{0}", DBStore.instance.getActivity(activity).SpiritExpend);
            if (proxy.power < DBStore.instance.getActivity(activity).SpiritExpend)
            {
                spiritExpend.color = new Color(1,0,0);
            }
            else
            {
                spiritExpend.color = new Color(0, 0, 0);
            }
        }
      
        for (int i = 0; i < fightBl.Count; i++)
        {
            if(fightBl[i])
            {
                fightSum++;
            }
        }
        // first puts the last unlocked stages in view: of 5 stages, 4 unlocked gives 4-2 = 2 and
        // all 5 unlocked gives 5-3 = 2; fewer than 3 unlocked starts at 0.
        if(fightSum < 3)
        {
            wrapContent.first = 0;
            index = 0;
        }
        else if(fightSum == fight.Count)
        {
            wrapContent.first = fightSum - 3;
            index = fightSum - 3;
        }
        else
        {
            wrapContent.first = fightSum - 2;
            index = fightSum - 2;
        }


        activityFightList.Clear();
        for (int i = 0; i < fight.Count; i++)
        {
            activityFightList.Add(DBStore.instance.getActivityFight(fight[i]));
        }
        // As in the main list, locked stages beyond the unlocked ones add one preview slot, at
        // least three in total when any is locked, but never more than there are stages.
        if (fightSum != fight.Count)
        {
            if (fightSum == 0)
            {
                fightSum += 2;
            }
            if (fightSum == 1)
            {
                fightSum += 1;
            }
   
            wrapContent.maxNum = Mathf.Min(fightSum + 1, fight.Count);
        }
        else
        {
            wrapContent.maxNum = fightSum;
        }

        wrapContent.updateItemCallback = InitHeroData;
        wrapContent.Reset(false);
    }

    private void InitHeroData(GameObject item, int index)
    {
        // The item is renamed to its list index, which MSGActivityFight parses back.
        item.name = index.ToString();
        Transform tr = item.GetComponent<Transform>();

        GameObject icon = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item/Icon").gameObject;
        GameObject name = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item/Name").gameObject;
        icon.GetComponent<UISprite>().spriteName = activityFightList[index].Icon;
        // Locked stages still show their icon, but the name is replaced by the Activity1000 text.
        if (openBL[index])
        {
            name.GetComponent<UILabel>().text = Game.GetLanguageByKey(activityFightList[index].Name);
        }
        else
        {
            name.GetComponent<UILabel>().text = Game.GetLanguageByKey("Activity1000");
        }
        UIEventListener.Get(item).onClick = MSGActivityFight;
    }

    private void MSGActivityFight(GameObject go)
    {
        int fightID = 0;
        int.TryParse(go.name, out fightID);
        // The parsed value is a list index, not a stage ID; it picks the flag here and the table
        // count below, and fight[fightID] gives the stage ID passed on.
        if (!openBL[fightID])
        {
            Activity activityInfo = DBStore.instance.getActivity(activity);
            Facade.Instance.SendNotification(WndMsgID.WND_MAIN_MESSAGE_TIPS,
                Game.GetLanguageByKey("Activity0000001", activityInfo.FightID[fightID ].count));
            return;
        }
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_AP,
                DBStore.instance.getActivity(activity).SpiritExpend))
        {
            actWndCom.OpenFightIntroduceWnd(activity, fight[fightID]);
        }
               
    }

    private void MSGClose(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007, 0f);
        // Returns to the activity list by rebuilding it with OpenActivityWnd, which also restarts
        // the countdown.
        actWndCom.OpenActivityWnd();
    }
}
