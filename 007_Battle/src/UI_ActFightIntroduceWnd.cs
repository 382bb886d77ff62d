/*
 * Shows the details of one activity fight. SetFightIntroduceData looks up the Activity and
 * ActivityFight records, then fills the name, descriptions, icon, spirit cost, drop icons,
 * expected rewards and stars. It also pushes a back-key callback. The embattle and close buttons
 * both pop that callback and then hand control back to actWndCom.
 */
using UnityEngine;
using SanGuo.DB;

public class UI_ActFightIntroduceWnd : MonoBehaviour
{
    #region 字段
    //名字
    public UILabel name;
    //描述1
    public UILabel desc1;
    //描述2
    public UILabel desc2;
    //消耗精力
    public UILabel spiritExpend;
    /// <summary>
    /// 掉落金币
    /// </summary>
    public UILabel coinLabel;
    //掉落经验
    public UILabel roleExpLabel;
    //掉落将魂
    public UILabel heroExpLabel;
    //掉落装备
    public Transform[] itemList;
    /// <summary>
    /// 通关星星
    /// </summary>
    public UISprite[] star;
    //图片
    public UISprite icon;
    //布局按钮
    public GameObject embattleBtn;
    //返回按钮
    public GameObject closeBtn;

    /// <summary>
    /// Kept from SetFightIntroduceData for UpdateExp and the embattle button.
    /// </summary>
    private int activityFightID;
    private int activityID;

    public UI_ActivityWndComponent actWndCom;

    /// <summary>
    /// Spirit cost of one fight. SetSpiritExpend overwrites it, and UpdateExp multiplies the
    /// per-spirit experience by it.
    /// </summary>
    [HideInInspector]
    public int ONE_FIGHT_POWER_COST = 1;

    #endregion
    #region 方法

    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(embattleBtn).onClick = MSGActivityEmbattle;
        UIEventListener.Get(closeBtn).onClick = (go) => { MSGClose(null); };
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 设置战斗数据
    /// </summary>
    /// <param name="activityID">活动ID</param>
    /// <param name="fightID">战斗ID</param>
    /// <param name="star">关卡星数</param>
    public void SetFightIntroduceData(int activityID, int fightID, int star = 0)
    {
        this.activityFightID = fightID;
        this.activityID = activityID;

        SanGuo.DB.Activity activity = DBStore.instance.getActivity(activityID);
        SanGuo.DB.ActivityFight activityFight = DBStore.instance.getActivityFight(fightID);

        ShowIcon(activityFight.MonsterIcon);
        Name(Game.GetLanguageByKey(activityFight.Name));
        SetDesc1(Game.GetLanguageByKey(activity.Desc1ID));
        SetDesc2(Game.GetLanguageByKey(activity.Desc2ID));
        SetSpiritExpend(activity.SpiritExpend);
        DropItem(fightID);
        // Must come after SetSpiritExpend, because it uses the cost set there.
        UpdateExp();
        Star(star);

        // One push per call. MSGClose and MSGActivityEmbattle each pop it.
        Game.Instance().PushKeyPressedCallBack(() =>
        {
            MSGClose(null);
        });
    }

    /// <summary>
    /// 显示星星
    /// </summary>
    /// <param name="star"></param>
    private void Star(int star)
    {
        for(int i=0;i<this.star.Length;i++)
        {
            // The first `star` sprites are filled and the rest empty. For example, star=2 with
            // three sprites gives filled, filled, empty.
            if (i < star)
            {
                this.star[i].spriteName = "SG_UI_ACustomsPass_Star";
            }
            else
            {
                this.star[i].spriteName = "SG_UI_ACustomsPass_StarK";
            }
        }
    }

    /// <summary>
    /// 名字
    /// </summary>
    /// <param name="value"></param>
   private void Name(string value)
    {
        name.text = value;
    }

    /// <summary>
    /// 描述1
    /// </summary>
    /// <param name="value"></param>
   private void SetDesc1(string value)
    {
        desc1.text = value;
    }

    /// <summary>
    /// 描述2
    /// </summary>
    /// <param name="value"></param>
    private void SetDesc2(string value)
    {
        desc2.text = value;
    }

    /// <summary>
    /// 消耗精力
    /// </summary>
    /// <param name="value"></param>
    private void SetSpiritExpend(int value)
    {
        // NGUI [b]…[-] markup shows the cost in bold.
        spiritExpend.text = string.Format("[b]{0}[-]", value);
        ONE_FIGHT_POWER_COST = value;
    }

    public void UpdateExp()
    {
        PlayerProxy player = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        int roleLvl = player.level;
        RoleExp roleExp = DBStore.instance.getRoleExp(roleLvl);
        if (roleExp != null && roleExpLabel != null)
        {
            // Experience is the per-spirit rate times the cost. For example, ExpGetPerSpirit 5
            // with cost 6 shows "[b]30".
            roleExpLabel.text = "[b]" + (roleExp.ExpGetPerSpirit * ONE_FIGHT_POWER_COST).ToString();
            heroExpLabel.text = "[b]" + (roleExp.ExpSpiritHero * ONE_FIGHT_POWER_COST).ToString();
        }
        if (coinLabel != null)
        {
            // Shows the count of the first reward entry, or 0 when the fight has no rewards.
            if (DBStore.instance.getActivityFight(activityFightID).RewardNum.Count != 0)
            {
                coinLabel.text = "[b]" + DBStore.instance.getActivityFight(activityFightID).RewardNum[0].count.ToString();
            }
            else
            {
                coinLabel.text = "[b]0";
            }
        }
    }
    /// <summary>
    /// 界面头像
    /// </summary>
    /// <param name="icon"></param>
    private void ShowIcon(string icon)
    {
        // If no atlas is found for the key, the previous icon is left unchanged.
        if (Game.GetResourceManager().GetIconAtlasByKey(icon) != null)
        {
            this.icon.atlas = Game.GetResourceManager().GetIconAtlasByKey(icon);
            this.icon.spriteName = icon;
        }
    }
    /// <summary>
    /// 设置掉落装备
    /// </summary>
    /// <param name="FightID"></param>
    private void DropItem(int FightID)
    {
        var act = DBStore.instance.getActivityFight(FightID);
        for (int i = 0; i < itemList.Length; i++)
        {
            // Clears every slot first. Going from the last child down keeps the indices valid
            // while DestroyImmediate removes children at once.
            for (int j = itemList[i].childCount - 1; j >= 0; j--)
            {
                DestroyImmediate(itemList[i].GetChild(j).gameObject);                
            }
        }

		if (act != null && act.Award.Count != 0 )
        {
			// Award i is placed in slot itemList[i].
			for (int i = 0; i < act.Award.Count; i++)
            {
				GameObject icon = IconManager.GetInstance().GetIconByKey(null, act.Award[i], IconType.ItemIcon, 10, IconSize.Fine);
                icon.transform.parent = itemList[i];
                icon.transform.localScale = Vector3.one;
                icon.transform.localPosition = Vector3.zero;
				// The award ID becomes the object name, so OnClickRewardIcon can parse it back.
				icon.name = act.Award[i].ToString();
                UIEventListener.Get(icon).onClick = OnClickRewardIcon;
            }
        }
    }

    public void OnClickRewardIcon(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        int id = 0;
        // A name that doesn't parse leaves id at 0, and only positive IDs open a tip.
        int.TryParse(go.name, out id);
        if (id > 0)
        {
            VIPProxy vipProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            if (vipProxy != null)
            {
                vipProxy.OpenTipById(id);
            }
        }
    }

    /// <summary>
    /// 调整布阵
    /// </summary>
    private void MSGActivityEmbattle(GameObject go)
    {
        // Pops the callback pushed in SetFightIntroduceData before switching to the embattle view.
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(1001);
        //触发和活动面板跳转事件
        actWndCom.OpenActivityEmbattle(activityID, activityFightID);
    }

    /// <summary>
    /// 关闭
    /// </summary>
    private void MSGClose(GameObject go)
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        // Returns the activity window to its fight list.
        actWndCom.ShowActivityFightWnd();
    }
    #endregion
}
