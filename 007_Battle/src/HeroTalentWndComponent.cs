/*
 * Runs a hero's talent and awakening window. Init finds the UI widgets by path, loads the hero's
 * TalentData from HeroProxy and calls SelectTalentType. That method shows either the talent panel
 * or the awakening panel, in a normal layout or a max-level layout depending on whether DBStore
 * has a row for the next level. On the talent panel the player picks experience items, and each
 * add or remove rebuilds a local preview (itemExp, currExp, addTalent, maxBl) by walking the level
 * table. The preview then redraws the level, properties, experience bar, skill icons and copper
 * cost; only MSGTalentUpgrade sends the picked list to the server. Holding an item or its Reduce
 * button repeats the action from Update, and Init must run first because every widget field is
 * filled there.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using Holoville.HOTween;
using ProtoBuf;
using SanGuo.DB;
using UnityEngine;

using DBStore = SanGuo.DB.DBStore;
using System;

/// <summary>
/// Child paths such as BG/Name, TalentWnd and AwakeWnd are looked up relative to this GameObject,
/// so the prefab hierarchy must keep those exact names or the lookups come back empty and later
/// calls dereference null widgets.
/// </summary>
public class HeroTalentWndComponent : MonoBehaviour 
{
    //天赋
    public enum TalentType
    {
        /// <summary>
        /// Init passes these values in and SelectTalentType switches on them. The switch has no
        /// default branch, so any other value leaves both panels as they were.
        /// </summary>
        Talent = 1,     //天赋
        Awake = 2,      //觉醒
    }

    /// <summary>
    /// Window title label. InitTalentSkill, InitHeroAwake and MAXHeroAwake rewrite it. This field
    /// hides the inherited Object.name, so inside this class a bare "name" means this label, while
    /// GameObject names are always reached through go.name.
    /// </summary>
    private UILabel name;
    /// <summary>
    /// Only one of talentBtn and awakeBtn is active at a time, because SelectTalentType shows the
    /// button for the panel that is not open. MSGCut tells the two apart only by their GameObject
    /// names.
    /// </summary>
    private UISprite talentBtn;
    private UISprite awakeBtn;
    /// <summary>
    /// SelectTalentType moves this between closePos and closePosMax, depending on whether the wide
    /// or narrow background is in use.
    /// </summary>
    private UISprite closeBtn;
    /// <summary>
    /// Resized to 895x585 for the talent panel and the normal awakening panel, and to 460x585 for
    /// the max-level awakening layout.
    /// </summary>
    private UISprite bg;
    private UISprite skillBg;
    /// <summary>
    /// Hidden only in the max-level awakening layout, where the detail column is not shown.
    /// </summary>
    private UISprite propertyBg;

    //按钮坐标
    private Vector3 btnPos = new Vector3(-378, 264);
    //关闭按钮坐标
    private Vector3 closePos = new Vector3(415, 265);
    //觉醒技能列表坐标
    private Vector3 awakeSkillPos = new Vector3(-218, -40);
    //天赋背景坐标
    private Vector3 awakeSkillBGPos = new Vector3(-218, -22);
    //按钮坐标
    private Vector3 btnPosMax = new Vector3(-164, 264);
    //关闭按钮坐标
    private Vector3 closePosMax = new Vector3(198, 265);
    //觉醒技能列表坐标
    private Vector3 awakeSkillPosMax = new Vector3(0, -40);
    //天赋背景坐标
    private Vector3 awakeSkillBGPosMax = new Vector3(0, -22);
    /****************************************天赋********************************************/
    private Transform talentWnd;                                           //天赋界面
    /// <summary>
    /// Parent for the instantiated awakening rows. Rows are placed by hand with localPosition
    /// rather than through a grid.
    /// </summary>
    private UIScrollView awakeScrollView;
    private UIScrollView talentScrollView;
    /// <summary>
    /// Template row. InitHeroAwakeList clones it for each awakening level and leaves the template
    /// itself untouched.
    /// </summary>
    private Transform awakeSkillItem;//觉耀技能条目
    private UISprite awakeSkillIcon;                                       //觉醒技能图标
    private UILabel awakeSkillName;                                        //觉醒技能名称
    private UILabel awakeSkillDesc;                                        //觉醒技能描述
    private UILabel awakeSkillCondition;                                   //觉醒技能开启条件
    /// <summary>
    /// Used as an object pool: InitAwakeItemList reuses its existing children, hides the extras and
    /// adds icons when it needs more.
    /// </summary>
    private UIGrid awakeSkillConsumePar;                                            //消耗材料
    private UISprite awakeSkillActivate;                                   //觉醒按钮
    private UILabel awakeSkillConsume;                                     //消耗铜币
    /// <summary>
    /// InitAwakeHint writes the talent-level requirement here, in red while the requirement is
    /// unmet and in green once it is met.
    /// </summary>
    private UILabel awakeSkillHint;                                        //觉醒提示
    /// <summary>
    /// Shows one of two localized texts, chosen by InitHeroAwake or MAXHeroAwake.
    /// </summary>
    private UILabel awakeSkillTips;
    /// <summary>
    /// Detail column for the next awakening. MAXHeroAwake hides it and InitHeroAwake shows it.
    /// </summary>
    private Transform awakeSkillWnd;
    private Transform awakeSkillListWnd;
    private Transform talentSkillItem;                                     //技能条目
    /// <summary>
    /// Template cloned by InitTalentProperty only when the pooled children under
    /// talentSkillPropertyPar run short.
    /// </summary>
    private Transform talentSkillPropertyItem;                             //属性条目
    private UIGrid talentSkillPropertyPar;                                          //属性父物体
    /// <summary>
    /// Value is exp divided by maxExp, so 1 means a full bar; MAXTalent forces 1/1.
    /// </summary>
    private UISlider talentSkillSlider;                                              //经验条
    /// <summary>
    /// Shows "current/max", or a localized max-level text when TalentExpLabel gets bl = true.
    /// </summary>
    private UILabel talentSkillExpLabel;
    private UILabel currTalentLv;                                          //当前天赋等级
    private UILabel nextTalentLv;                                          //下一级天赋等级
    /// <summary>
    /// Template for one consumable-item slot. ShowTalentExpList clones it only when the pool under
    /// talentConsumePar is too small.
    /// </summary>
    private Transform talentConsumeItem;                                   //天赋材料消耗条目
    private UIGrid talentConsumePar;                                                //消耗条目
    /// <summary>
    /// Displays num. InitConsumeNum colours it red when the coin check fails.
    /// </summary>
    private UILabel talentConsume;                                         //天赋消耗铜币数量Label
    private UILabel talentMaxTips;                                         //达到满级提示
    /// <summary>
    /// Hidden by MAXTalent together with the upgrade button, and shown again by InitTalent.
    /// </summary>
    private Transform talentConsumWnd;                                     //天赋消耗窗口
    private UISprite talentUpgradeBtn;                                                //升级按钮
    private UILabel talentHint;                                            //天赋提示
    private UILabel talentTips;                                            //属性增加界面中没有天赋增加属性时给出提示文本

    /// <summary>
    /// Snapshot of hero.talentBase. All preview maths uses its TalentLevel and CurrentTalentExp as
    /// the baseline, and only Init and RefreshTalent replace it.
    /// </summary>
    private TalentProxy.TalentData currTalentData;                                  //当前的天赋或者觉醒的数据
    /// <summary>
    /// InitTalent sets this to the table row for TalentLevel + 1, so its TalentExp is the
    /// experience needed to reach the next level. It is null when that row does not exist.
    /// </summary>
    private Talent currentTalent;                                          //当前等级天赋属性
    private TalentType talentType = TalentType.Talent;                               //天赋或者觉醒类型
    /// <summary>
    /// Set by AddTalentExpItem when the preview reaches the last row of the table, which stops
    /// MSGAddItem from adding new entries. SelectTalentType clears it, and ReduceTalentExpItem
    /// clears it when the preview drops below the top.
    /// </summary>
    private bool maxBl = false;                                            //最大天赋等级是否达到
    /// <summary>
    /// Set to true when an added item raises the preview; cleared together with maxBl in
    /// ReduceTalentExpItem.
    /// </summary>
    private bool addBl = false;                                            //是否天赋增加
    /// <summary>
    /// Running y coordinate shared by both list builders. It starts at 186 and drops by each row's
    /// returned height.
    /// </summary>
    private float width = 0;                                               //技能条目相对于技能列表父物体y相对位置
    /// <summary>
    /// InitTalent fills this from talent base row 10, Value1 divided by 1000. Update compares it
    /// against elapsed serverTime before the first repeat.
    /// </summary>
    private double startDifTime;                                                    //开始增加道具后稍等一会连续点击的时间
    /// <summary>
    /// From talent base row 11, Value1 divided by 1000; the interval between repeats once a long
    /// press is running.
    /// </summary>
    private double diffTime;                                                        //连续增加道具间隔时间

    /// <summary>
    /// Destroyed and rebuilt on every InitTalentSkillList call. ShowTalentSkillIcon finds rows here
    /// by their names, which hold skill ids.
    /// </summary>
    private List<GameObject> talentObjList = new List<GameObject>();               //技能条目
    private List<GameObject> awakeObjList = new List<GameObject>();                //觉醒条目
    /// <summary>
    /// Pending item picks (id, count) not yet sent to the server. InitTalent and MAXTalent clear
    /// it. An entry whose count falls to 0 stays in the list, and MSGTalentUpgrade sends the list
    /// as it is.
    /// </summary>
    private List<IDCount> talentAddItemList = new List<IDCount>();                  //天赋增加道具List
    /// <summary>
    /// Four item ids read from talent base rows 13 to 16, in display order. Each consumable slot is
    /// named after its id.
    /// </summary>
    private List<int> serverItemList = new List<int>();                             //StaticConst配置的道具List


    //时间
    private double curtime;
    /// <summary>
    /// serverTime when the current press started; Update measures the first-repeat delay from it.
    /// </summary>
    private double starTime;

    //经验
    private int currExp = -1;    //天赋当前经验
    /// <summary>
    /// Sum of TalentExp over all picked items. currExp starts as CurrentTalentExp + itemExp and is
    /// then cut down by AddExpCount to what is left over inside the reached level. Both hold -1
    /// until InitTalent runs.
    /// </summary>
    private int itemExp = -1;    //增加的道具经验

    /// <summary>
    /// Cast to ulong for HeroProxy lookups and to uint for the awakening request.
    /// </summary>
    private int heroID;                                                  //英雄ID
    /// <summary>
    /// Fetched again from HeroProxy in InitTalent, so on the talent panel it reflects the proxy at
    /// the time of the last redraw.
    /// </summary>
    private HeroBaseInfo hero = new HeroBaseInfo();                      //英雄基本信息
    /// <summary>
    /// During a preview, the level row where AddExpCount stopped walking. ReduceTalentExpItem steps
    /// it back to the highest level actually reached.
    /// </summary>
    private Talent addTalent;                                            //增加天赋下一级数据

    /// <summary>
    /// Copper cost of the current picks, worked out by InitConsumeNum and checked again by
    /// MSGTalentUpgrade before sending.
    /// </summary>
    private int num;                                                     //需要消耗的铜币数量
    /// <summary>
    /// Level shown at the previous redraw, or -1 before the first one. The row builders compare
    /// unlock levels with it to play an effect on newly opened entries, so it is updated only after
    /// the list is built.
    /// </summary>
    private int talentLevel = -1;                                        //当前天赋等级         
    private int awakeLevel = -1;                                         //当前觉醒等级

    //判断长按
    private bool isPress;
    /// <summary>
    /// True while the held widget is an item icon (add), false for a Reduce button (remove).
    /// </summary>
    private bool addOrReduce;
    /// <summary>
    /// False until the first repeat of a press has fired; after that, Update times repeats from
    /// curtime using diffTime.
    /// </summary>
    private bool isOne;
    /// <summary>
    /// Widget being held, passed to MSGAddItem or MSGReduceItem on each repeat; null once released.
    /// </summary>
    private GameObject onpressObj;
    /****************************************觉醒********************************************/
    private Transform awakeWnd;

    /// <summary>
    /// ReduceTalentExpItem resets this to 0.
    /// </summary>
    private int talentAddlevel = 0;                                      //天赋增加多少级
    /// <summary>
    /// Awakening rows for the hero's awakening ID, with the level 0 row removed, in the order the
    /// dictionary returns its values.
    /// </summary>
    private List<Awake> awakeList;                                //当前觉醒等级列表
    /// <summary>
    /// First row in awakeList above the hero's awakening level, or null when none is above it.
    /// MSGAwake reads its Coin[0] and TalentLv.
    /// </summary>
    private Awake currAwake;                                             //当前的觉醒数据

    /// <summary>
    /// Empty. All setup happens in Init, which has to be called explicitly with a hero ID.
    /// </summary>
    void Start()
    {

    }

    /// <summary>
    /// Turns a held press into repeated add or remove calls. Example: with startDifTime 0.5 and
    /// diffTime 0.1, the first repeat fires once more than 0.5 has passed since starTime, then
    /// again each time more than 0.1 has passed since the last repeat, until isPress is cleared.
    /// </summary>
    void Update()
    {
        if (isPress)
        {
            if (Game.GetTimeManager().serverTime - starTime > startDifTime)
            {
                // The first repeat also starts the diffTime clock, so the repeat interval is
                // measured from this call rather than from the press.
                if (!isOne)
                {
                    isOne = true;
                    curtime = Game.GetTimeManager().serverTime;
                    OnPressItem(); 
                }
                else
                {
                    if (Game.GetTimeManager().serverTime - curtime > diffTime)
                    {
                        curtime = Game.GetTimeManager().serverTime;
                        OnPressItem();
                    }
                }
            }
        }
    }

    /// <summary>
    /// 初始化界面元素
    /// </summary>
    private void InitObj()
    {
        // Paths are relative to this component's GameObject. A wrong path leaves the field null,
        // and SelectTalentType would then fail on it.
        name = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BG/Name");
        talentBtn = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "BG/TalentBtn");
        awakeBtn = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "BG/AwakeBtn");
        // Looked up under the child name "BG/Clase" exactly as written.
        closeBtn = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "BG/Clase");
        talentWnd = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "TalentWnd");
        awakeWnd = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "AwakeWnd");
        bg = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "BG/BG");
        skillBg = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "BG/SkillBG");
        propertyBg = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "BG/PropertyBG");

        // These run after talentWnd and awakeWnd are found, since every lookup inside them is
        // relative to those transforms. Each one does nothing if its panel was not found.
        InitAwakeObj();
        InitTalentObj();

        //关闭
        UIEventListener.Get(closeBtn.gameObject).onClick = MSGClose;
        //切换天赋和觉醒
        UIEventListener.Get(talentBtn.gameObject).onClick = MSGCut;
        UIEventListener.Get(awakeBtn.gameObject).onClick = MSGCut;
    }

    /// <summary>
    /// 初始化觉醒界面
    /// </summary>
    private void InitAwakeObj()
    {
        if (awakeWnd != null)
        {
            // Every path below is relative to awakeWnd.
            awakeScrollView = PublicFunction.GetComponentByLocalPath<UIScrollView>(awakeWnd.gameObject, "AwakeSkillList/Scroll View");
            awakeSkillItem = PublicFunction.GetComponentByLocalPath<Transform>(awakeWnd.gameObject, "AwakeSkillList/Scroll View/Item");
            awakeSkillWnd = PublicFunction.GetComponentByLocalPath<Transform>(awakeWnd.gameObject, "AwakeSkill");
            awakeSkillIcon = PublicFunction.GetComponentByLocalPath<UISprite>(awakeWnd.gameObject, "AwakeSkill/Skill");
            awakeSkillName = PublicFunction.GetComponentByLocalPath<UILabel>(awakeWnd.gameObject, "AwakeSkill/SkillName");
            awakeSkillDesc = PublicFunction.GetComponentByLocalPath<UILabel>(awakeWnd.gameObject, "AwakeSkill/Desc");
            awakeSkillCondition = PublicFunction.GetComponentByLocalPath<UILabel>(awakeWnd.gameObject, "AwakeSkill/Condition");
            awakeSkillConsumePar = PublicFunction.GetComponentByLocalPath<UIGrid>(awakeWnd.gameObject, "AwakeSkill/ConsumePar");
            awakeSkillActivate = PublicFunction.GetComponentByLocalPath<UISprite>(awakeWnd.gameObject, "AwakeSkill/AwakeBtn");
            awakeSkillConsume = PublicFunction.GetComponentByLocalPath<UILabel>(awakeWnd.gameObject, "AwakeSkill/Consume");
            awakeSkillHint = PublicFunction.GetComponentByLocalPath<UILabel>(awakeWnd.gameObject, "AwakeSkill/Condition");
            awakeSkillListWnd = PublicFunction.GetComponentByLocalPath<Transform>(awakeWnd.gameObject, "AwakeSkillList");
            awakeSkillTips = PublicFunction.GetComponentByLocalPath<UILabel>(awakeWnd.gameObject, "AwakeSkillList/Tips");

            // The activate button always goes to MSGAwake, which decides at click time whether to
            // send a request or show a message.
            UIEventListener.Get(awakeSkillActivate.gameObject).onClick = MSGAwake;
        }
    }

    /// <summary>
    /// 初始化天赋界面
    /// </summary>
    private void InitTalentObj()
    {
        if (talentWnd != null)
        {
            // Every path below is relative to talentWnd.
            talentScrollView = PublicFunction.GetComponentByLocalPath<UIScrollView>(talentWnd.gameObject, "TalentSkillList/Scroll View");
            talentSkillItem = PublicFunction.GetComponentByLocalPath<Transform>(talentWnd.gameObject, "TalentSkillList/Scroll View/Item");
            talentSkillPropertyItem = PublicFunction.GetComponentByLocalPath<Transform>(talentWnd.gameObject, "TalentSkill/TalentProperty/Item");
            talentSkillPropertyPar = PublicFunction.GetComponentByLocalPath<UIGrid>(talentWnd.gameObject, "TalentSkill/TalentProperty/PropertyPar");
            talentSkillSlider = PublicFunction.GetComponentByLocalPath<UISlider>(talentWnd.gameObject, "TalentSkill/TalentConsumeWnd/TalentExp/Slider");
            currTalentLv = PublicFunction.GetComponentByLocalPath<UILabel>(talentWnd.gameObject, "TalentSkill/TalentConsumeWnd/TalentExp/Curr");
            nextTalentLv = PublicFunction.GetComponentByLocalPath<UILabel>(talentWnd.gameObject, "TalentSkill/TalentConsumeWnd/TalentExp/Next");
            talentConsumeItem = PublicFunction.GetComponentByLocalPath<Transform>(talentWnd.gameObject, "TalentSkill/TalentConsumeWnd/Consume/Item");
            talentConsumePar = PublicFunction.GetComponentByLocalPath<UIGrid>(talentWnd.gameObject, "TalentSkill/TalentConsumeWnd/Consume/ConsumePar");
            talentConsume = PublicFunction.GetComponentByLocalPath<UILabel>(talentWnd.gameObject, "TalentSkill/TalentConsumeWnd/Consume/Consume");
            talentMaxTips = PublicFunction.GetComponentByLocalPath<UILabel>(talentWnd.gameObject, "TalentSkill/TalentConsumeWnd/MaxTips");
            talentConsumWnd = PublicFunction.GetComponentByLocalPath<Transform>(talentWnd.gameObject, "TalentSkill/TalentConsumeWnd/Consume");
            talentUpgradeBtn = PublicFunction.GetComponentByLocalPath<UISprite>(talentWnd.gameObject, "TalentSkill/TalentConsumeWnd/TalentBtn");
            talentHint = PublicFunction.GetComponentByLocalPath<UILabel>(talentWnd.gameObject, "TalentSkill/TalentConsumeWnd/Consume/Hint");
            talentTips = PublicFunction.GetComponentByLocalPath<UILabel>(talentWnd.gameObject, "TalentSkill/TalentProperty/Tips");
            // Overlay sprite on the experience slider that shows previewed gain; TalentAddExpSpr
            // sizes it.
            addTalentExpSpr = PublicFunction.GetComponentByLocalPath<UISprite>(talentWnd.gameObject, "TalentSkill/TalentConsumeWnd/TalentExp/Slider/AddExp");
            talentSkillExpLabel = PublicFunction.GetComponentByLocalPath<UILabel>(talentWnd.gameObject, "TalentSkill/TalentConsumeWnd/TalentExp/Slider/ExpLabel");

            // Upgrade button. MSGTalentUpgrade sends the picked items only when there are some and
            // the copper check passes.
            UIEventListener.Get(talentUpgradeBtn.gameObject).onClick = MSGTalentUpgrade;

        }
    }

    /// <summary>
    /// 关闭操作
    /// </summary>
    /// <param name="go"></param>
    private void MSGClose(GameObject go)
    {
        // Closes the window registered under HeroTalentWnd.NAME through the UI manager, passing
        // false as its second argument.
        Game.GetUIManager().CloseWnd(HeroTalentWnd.NAME, false);
    }

    /// <summary>
    /// 切换天赋和觉醒
    /// </summary>
    /// <param name="go"></param>
    public void MSGCut(GameObject go)
    {
        // Only the exact names "TalentBtn" and "AwakeBtn" switch panels; a click from any other
        // object does nothing.
        if (go.name == "TalentBtn")
        {
            SelectTalentType(TalentType.Talent);           //切换到天赋
        }
        else if (go.name == "AwakeBtn")
        {
            SelectTalentType(TalentType.Awake);            //切换到觉醒
        }
    }

    /// <summary>
    /// Redraws from the talentBase of the hero object already held. talentType is only assigned in
    /// Init, so this redraws the panel type that was passed to Init.
    /// </summary>
    public void RefreshTalent()
    {
        currTalentData = hero.talentBase;
        SelectTalentType(talentType);
    }

    /// <summary>
    /// 初始化窗口
    /// </summary>
    /// <param name="heroID"></param>
    /// <param name="type"></param>
    public void Init(int heroID, TalentType type)
    {
        // InitObj has to come first because SelectTalentType writes to the widgets it finds.
        InitObj();

        HeroProxy heroPorxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;

        this.heroID = heroID;
        // heroID is cast to ulong for the proxy lookup; a negative ID would wrap around to a very
        // large value.
        hero = heroPorxy.getHeroBaseInfo((ulong)heroID);
        currTalentData = hero.talentBase;
        talentType = type;
        SelectTalentType(type);
    }

    /// <summary>
    /// 设置天赋或者觉醒
    /// </summary>
    /// <param name="type"></param>
    private void SelectTalentType(TalentType type)
    {
        // Clears the max-level preview flag so each panel switch or refresh starts a new preview.
        maxBl = false;
        switch (type)
        {
            case TalentType.Awake:
                talentWnd.gameObject.SetActive(false);
                awakeWnd.gameObject.SetActive(true);
                talentBtn.gameObject.SetActive(true);
                awakeBtn.gameObject.SetActive(false);

                // No awakening row at AwakeLevel + 1 means the hero is at the top awakening level,
                // so the narrow layout is used and the detail column and property background are
                // hidden.
                if (DBStore.instance.getAwakebyAwakeIDAndAwakeLv(currTalentData.AwakeID, (currTalentData.AwakeLevel + 1)) == null)
                {
                    //满级后就显示觉醒描述 不显示未解锁
                    MAXHeroAwake(currTalentData);
                    // Narrow layout: a 460-wide background with the list, buttons and close button
                    // moved to the *Max positions.
                    bg.SetDimensions(460, 585);
                    skillBg.transform.localPosition = awakeSkillBGPosMax;
                    talentBtn.transform.localPosition = btnPosMax;
                    awakeBtn.transform.localPosition = btnPosMax;
                    closeBtn.transform.localPosition = closePosMax;
                    awakeSkillListWnd.transform.localPosition = awakeSkillPosMax;
                    propertyBg.gameObject.SetActive(false);
                }
                else
                {
                    InitHeroAwake(currTalentData);
                    // Normal awakening layout: the same wide background and positions as the
                    // talent panel.
                    bg.SetDimensions(895, 585);
                    skillBg.transform.localPosition = awakeSkillBGPos;
                    talentBtn.transform.localPosition = btnPos;
                    awakeBtn.transform.localPosition = btnPos;
                    closeBtn.transform.localPosition = closePos;
                    awakeSkillListWnd.transform.localPosition = awakeSkillPos;
                    propertyBg.gameObject.SetActive(true);
                }
                break;
            case TalentType.Talent:
                talentWnd.gameObject.SetActive(true);
                awakeWnd.gameObject.SetActive(false);
                talentBtn.gameObject.SetActive(false);
                awakeBtn.gameObject.SetActive(true);
                // The talent panel always uses the wide layout, even at max level; only its
                // consume area changes.
                bg.SetDimensions(895, 585);
                skillBg.transform.localPosition = awakeSkillBGPos;
                talentBtn.transform.localPosition = btnPos;
                awakeBtn.transform.localPosition = btnPos;
                closeBtn.transform.localPosition = closePos;
                awakeSkillListWnd.transform.localPosition = awakeSkillPos;
                propertyBg.gameObject.SetActive(true);

                // No talent row at TalentLevel + 1 means max level, so the panel is drawn without
                // experience items or the upgrade button.
                if (DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, (currTalentData.TalentLevel + 1)) == null)
                {
                    MAXTalent(currTalentData);
                }
                else
                {
                    InitTalent(currTalentData);
                }
                break;
        }
    }

    #region 天赋
    /// <summary>
    /// 初始化天赋技能
    /// </summary>
    private void InitTalentSkill(TalentProxy.TalentData data)                       //根据英雄天赋技能ID获取数据
    {
        // Level 0 shows the plain title; otherwise the level is added, e.g. level 3 gives the
        // title followed by " +3".
        if (data.TalentLevel == 0)
        {
            name.text = string.Format("[b]{0}", Game.GetLanguageByKey("TalentShow0001"));
        }
        else
        {
            name.text = string.Format("[b]{0} +{1}", Game.GetLanguageByKey("TalentShow0001"), data.TalentLevel);
        }

        InitTalentSkillList(data.TalentSkillList);
    }

    /// <summary>
    /// 初始化技能列表
    /// </summary>
    /// <param name="skillList"></param>
    private void InitTalentSkillList(List<TalentProxy.TalentData.TalentSkillData> skillList)
    {
        // Old rows are destroyed before the list is cleared, so the list never holds references to
        // destroyed objects.
        if (talentObjList.Count > 0)                          //摧毁所有的技能条目
        {
            int temp = talentObjList.Count;
            for (int i = 0; i < temp; i++)
            {
                Destroy(talentObjList[i]);
            }
        }

        talentObjList.Clear();

        // The first row sits at y = 186, and each later row is placed below the previous one by
        // that row's height.
        width = 186;
        if (skillList.Count > 0)
        {
            for (int i = 0; i < skillList.Count; i++)
            {
                GameObject temp = Instantiate(talentSkillItem.gameObject) as GameObject;
                temp.gameObject.SetActive(true);
                temp.transform.parent = talentScrollView.transform;
                temp.transform.localScale = Vector3.one;
                temp.transform.localPosition = new Vector3(0, width);
                // InitTalentSkillItem returns the height the row takes up. Example: heights 92 and
                // 120 place three rows at y = 186, 94 and -26.
                width -= InitTalentSkillItem(temp, skillList[i]);               //实例化技能条目
                talentObjList.Add(temp);
            }
        }

        // Resets the scroll view after rebuilding, so the new content starts from the view's
        // default position.
        talentScrollView.ResetPosition();
    }

    /// <summary>
    /// 对应技能条目物体
    /// </summary>
    /// <param name="go"></param>
    /// <param name="data"></param>
    private float InitTalentSkillItem(GameObject go, TalentProxy.TalentData.TalentSkillData data)                //初始化技能条目
    {
        // The row is named after the skill id, and ShowTalentSkillIcon parses this name back with
        // int.Parse to match rows to skills.
        go.name = data.skillID.ToString();

        TalentSkill skillDB = DBStore.instance.getTalentSkill(data.skillID);

        UISprite skillIcon = PublicFunction.GetComponentByLocalPath<UISprite>(go, "Skill");                  //技能图标
        UISpriteAnimation eff1 = PublicFunction.GetComponentByLocalPath<UISpriteAnimation>(go, "Eff1/Sprite");           //技能icon特效
        UILabel skillName = PublicFunction.GetComponentByLocalPath<UILabel>(go, "Name");                             //技能名称
        UILabel lockLevel = PublicFunction.GetComponentByLocalPath<UILabel>(go, "Condition");                        //解锁条件
        UISprite skillBG = PublicFunction.GetComponentByLocalPath<UISprite>(go, "BG");                               //技能背景
        UILabel skillDesc = PublicFunction.GetComponentByLocalPath<UILabel>(go, "Desc");                             //技能描述
        float height = 0f;
        if (skillDB != null)
        {
            // The localized SkillLv text is appended to the name only when SkillLv is not empty.
            if (skillDB.SkillLv.Length != 0)
            {
                skillName.text = string.Format("[b]{0}{1}", Game.GetLanguageByKey(skillDB.TalentName), Game.GetLanguageByKey(skillDB.SkillLv));
            }
            else
            {
                skillName.text = Game.GetLanguageByKey(skillDB.TalentName);
            }
        }


        // The icon is set only when the atlas lookup finds one for TalentIcon; it is then made
        // pixel perfect and scaled to 0.75.
        if (skillIcon != null && Game.GetResourceManager().GetIconAtlasByKey(skillDB.TalentIcon) != null)
        {
            skillIcon.atlas = Game.GetResourceManager().GetIconAtlasByKey(skillDB.TalentIcon);
            skillIcon.spriteName = skillDB.TalentIcon;
            skillIcon.MakePixelPerfect();
            skillIcon.transform.localScale = Vector3.one * 0.75f;
        }

        List<string> effList = new List<string>();
        // Open skill: white icon, light green background, no unlock hint, and each effect value
        // wrapped in green before it is put into the description.
        if (data.skillOpen)
        {
            skillIcon.color = Color.white;
            lockLevel.gameObject.SetActive(false);
            skillBG.color = new Color32(226, 255, 223, 255);
            if (skillDB.SkillDesEff.Count > 0)
            {
                for (int i = 0; i < skillDB.SkillDesEff.Count; i++)
                {
                    effList.Add(string.Format("[51b106]{0}[-]", skillDB.SkillDesEff[i]));     //设置技能效果绿色
                }
            }
            // Plays the icon effect only when the skill's unlock level is above the level shown at
            // the previous redraw, i.e. the skill opened since then. The -1 check keeps it from
            // playing on the first draw.
            if (data.skillOpenLevel > talentLevel && talentLevel != -1)
            {
                if (!eff1.isPlaying)
                {
                    eff1.PlayUIEff();
                }
            }
        }
        else
        {
            // Locked skill: effect values are used without colour, the icon is black, and the hint
            // shows the localized unlock text with skillOpenLevel.
            effList = new List<string>(skillDB.SkillDesEff);
            skillIcon.color = Color.black;
            skillBG.color = Color.white;
            lockLevel.gameObject.SetActive(true);
            lockLevel.text = Game.GetLanguageByKey("TalentShow0016", data.skillOpenLevel);
        }

        // The effect strings are passed as format arguments to the localized description for
        // SkillDes.
        object[] effArr = effList.ToArray();
        skillDesc.text = string.Format("[b][887467]{0}", Game.GetLanguageByKey(skillDB.SkillDes, effArr));            //设置技能描述
        // The label's printed height, after the text has been set, decides how tall the row and
        // its background are.
        height = skillDesc.printedSize.y;                                                   //影响条目大小

        // Short text gets a fixed 86-high background and a 92 step. Otherwise, e.g. printed height
        // 60 gives a background 98 high and returns 102, leaving a 4-unit gap.
        if (height < 40)
        {
            height = 92;
            skillBG.SetDimensions(418, 86);
        }
        else
        {
            skillBG.SetDimensions(418, (int)height + 38);
            height = height + 42;
        }

        return height;
    }

    /// <summary>
    /// 初始化天赋等级
    /// </summary>
    /// <param name="talentData"></param>
    private void InitTalent(TalentProxy.TalentData talentData)
    {
        // Long-press delays come from talent base rows 10 and 11 and are refreshed every time the
        // talent panel is drawn.
        startDifTime = (DBStore.instance.getTalentBase(10).Value1)/1000.0;

        diffTime = (DBStore.instance.getTalentBase(11).Value1)/1000.0;

        HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        // Resets the preview to the server state: no picked items, no item experience, and currExp
        // equal to the stored experience.
        currExp = talentData.CurrentTalentExp;
        itemExp = 0;
        talentAddItemList.Clear();

        hero = heroProxy.getHeroBaseInfo((ulong)heroID);    

        // Runs after the pick list is cleared, so the cost goes back to 0 and the hint shows the
        // empty-selection text.
        InitConsumeNum();


        // The row for the next level; its TalentExp is the bar's maximum. For example, stored
        // experience 50 against a requirement of 100 shows 50/100.
        currentTalent = DBStore.instance.getTalentbyTalentIDAndTalentLv(talentData.TalentID, (talentData.TalentLevel + 1));
        if (currentTalent != null)
        {
            TalentExp(talentData.CurrentTalentExp, currentTalent.TalentExp);
        }
        else
        {
            TalentExp(talentData.CurrentTalentExp, 0);
        }

        InitLevel(talentData.TalentLevel);
        InitTalentProperty(talentData.TalentDB);

        InitTalentExpItem();
        InitTalentSkill(talentData);

        // Hides the gain overlay until an item is picked.
        TalentAddExpSpr(0f);

        // Set after InitTalentSkill so that the unlock effect check inside it still compared
        // against the level from the previous redraw.
        talentLevel = talentData.TalentLevel;

        talentConsumWnd.gameObject.SetActive(true);
        talentUpgradeBtn.gameObject.SetActive(true);
        talentMaxTips.gameObject.SetActive(false);
    }

    /// <summary>
    /// 天赋达到最大等级 界面调整
    /// </summary>
    private void MAXTalent(TalentProxy.TalentData talentData)
    {
        // Max level: the bar is drawn full as 1/1 and the label shows the max text. The consume
        // area and upgrade button are swapped for the max tip, so no items can be picked.
        talentAddItemList.Clear();
        TalentExpSlider(1, 1);
        TalentExpLabel(1, 1, true);
        InitLevel(talentData.TalentLevel);
        InitTalentProperty(talentData.TalentDB);
        InitTalentSkill(talentData);
        talentLevel = talentData.TalentLevel;
        talentConsumWnd.gameObject.SetActive(false);
        talentUpgradeBtn.gameObject.SetActive(false);
        talentMaxTips.gameObject.SetActive(true);
    }

    /// <summary>
    /// 初始化消耗数量
    /// </summary>
    private void InitConsumeNum()
    {
        num = 0;

        // Cost per experience point from talent base row 2, Value2. Example: 3 items worth 100
        // experience each at 5 per point give 3 * 100 * 5 = 1500.
        int MunPerExp = DBStore.instance.getTalentBase(2).Value2;
        if (talentAddItemList.Count > 0)
        {
            for (int i = 0; i < talentAddItemList.Count; i++)
            {
                SanGuo.DB.Item itemDB = DBStore.instance.getItem(talentAddItemList[i].id);
                // Items with no DB entry add nothing to the cost.
                if (itemDB != null)
                {
                    int valueNum = itemDB.TalentExp * talentAddItemList[i].count * MunPerExp;
                    num = num + valueNum;
            }
            }
            talentHint.text = Game.GetLanguageByKey("TalentShow0021");
        }
        else
        {
            talentHint.text = Game.GetLanguageByKey("TalentShow0020");
        }

        // The result only sets the label colour here: white when the check passes, red otherwise.
        // MSGTalentUpgrade runs the same check with false before sending.
        bool isSignal = ErrorCodeWnd.PlayerInfoCoin(2, num, true);
        if (isSignal)
        {
            talentConsume.color = Color.white;
        }
        else
        {
            talentConsume.color = new Color32(223, 25, 6, 255);
        }

        talentConsume.text = string.Format("[b]{0}", num);
    }

    /// <summary>
    /// 初始化天赋等级
    /// </summary>
    /// <param name="level"></param>
    private void InitLevel(int level)
    {
        // The current level in the brown description colour, with no preview part.
        currTalentLv.text = string.Format("[b][887467]{0}{1}", Game.GetLanguageByKey("TalentShow0018"), level);
    }

    /// <summary>
    /// 初始化天赋经验
    /// </summary>
    /// <param name="exp"></param>
    /// <param name="maxExp"></param>
    private void TalentExp(int exp, int maxExp)
    {
        TalentExpSlider(exp, maxExp);
        TalentExpLabel(exp, maxExp);
    }
    /// <summary>
    /// 初始化天赋经验Slider
    /// </summary>
    /// <param name="exp"></param>
    /// <param name="maxExp"></param>
    private void TalentExpSlider(int exp, int maxExp)
    {
        // Float division, so 50 and 100 give 0.5.
        talentSkillSlider.value = (float)exp / (float)maxExp;
    }

    private void TalentAddExpSpr(float value)
    {
        // The overlay is 256 * value wide with a minimum of 24. Example: 0.65 gives 166, while
        // 0.05 gives 12, which is raised to 24. A value of 0 hides it.
        if (value != 0)
        {
            if ((int)(256f * value) < 24)
            {
                addTalentExpSpr.SetDimensions(24, 26);
            }
            else
            {
                addTalentExpSpr.SetDimensions((int)(256f * value), 26);
            }
            addTalentExpSpr.gameObject.SetActive(true);
        }
        else
        {
            addTalentExpSpr.gameObject.SetActive(false);
        }
    }
    private UISprite addTalentExpSpr;
    /// <summary>
    /// 初始化天赋经验Label
    /// </summary>
    /// <param name="exp"></param>
    /// <param name="maxExp"></param>
    /// <param name="bl"></param>
    private void TalentExpLabel(int exp, int maxExp, bool bl = false)
    {
        if (!bl)
        {
            // Plain "exp/max", e.g. "130/200"; when bl is true the localized max text replaces the
            // numbers.
            talentSkillExpLabel.text = string.Format("[b]{0}/{1}", exp, maxExp);
        }
        else
        {
            talentSkillExpLabel.text = Game.GetLanguageByKey("Artifact00054");
        }
    }

    /// <summary>
    /// 增加天赋等级
    /// </summary>
    /// <param name="level"></param>
    private void InitTalentAddLevel(int level)                      //初始化天赋增加的等级
    {
        // With no levels gained the level is shown in the normal colour; otherwise the previewed
        // total is shown in green, e.g. level 3 plus 2 shows 5.
        if (level == 0)
        {
            currTalentLv.text = string.Format("[b][887467]{0}{1}", Game.GetLanguageByKey("TalentShow0018"), (currTalentData.TalentLevel + level));
        }
        else
        {
            currTalentLv.text = string.Format("[b][887467]{0}[-][51b106]{1}", Game.GetLanguageByKey("TalentShow0018"), (currTalentData.TalentLevel + level));
        }

        // Skill icons are then updated for the previewed level, so skills that the picked items
        // would unlock start to blink.
        ShowTalentSkillIcon(currTalentData.TalentLevel + level);
    }

    /// <summary>
    /// 增加及减少道具时技能开启的图标
    /// </summary>
    /// <param name="level"></param>
    private void ShowTalentSkillIcon(int level)
    {
        // State codes per skill: 1 already open, 0 locked but unlocked at the previewed level, 2
        // still locked.
        List<IDCount> tempList = new List<IDCount>();
        for (int i = 0; i < currTalentData.TalentSkillList.Count; i++)
        {
            if (!currTalentData.TalentSkillList[i].skillOpen)               //技能未开启
            {
                IDCount temp = new IDCount();
                temp.id = currTalentData.TalentSkillList[i].skillID;
                if (currTalentData.TalentSkillList[i].skillOpenLevel <= level)          //技能开启
                {
                    temp.count = 0;
                }
                else                                                            //技能未开启
                {
                    temp.count = 2;
                }

                tempList.Add(temp);
            }
            else                                                              //技能开启
            {
                IDCount temp = new IDCount();
                temp.id = currTalentData.TalentSkillList[i].skillID;
                temp.count = 1;

                tempList.Add(temp);
            }
        }

        // Each row's icon is found among its direct children by the name "Skill", and its row name
        // (the skill id) is matched against the codes.
        if (tempList.Count > 0 && talentObjList.Count > 0)
        {
            for (int i = 0; i < talentObjList.Count; i++)
            {
                UISprite skillBgSprite = null;                  //技能图标
                for (int j = 0; j < talentObjList[i].transform.childCount; j++)
                {
                    if (talentObjList[i].transform.GetChild(j).name == "Skill" && talentObjList[i].transform.GetChild(j).GetComponent<UISprite>() != null)
                    {
                        skillBgSprite = talentObjList[i].transform.GetChild(j).GetComponent<UISprite>();
                    }
                }

                if (skillBgSprite != null)
                {
                    TweenColor tempTween = skillBgSprite.GetComponent<TweenColor>();

                    for (int j = 0; j < tempList.Count; j++)
                    {
                        if (tempList[j].id == int.Parse(talentObjList[i].name))
                        {
                            if (tempList[j].count == 1)
                            {
                                // Already open: any blink tween is stopped and the icon is set
                                // back to white.
                                if (tempTween != null)
                                {
                                    tempTween.enabled = false;
                                }
                                skillBgSprite.color = Color.white;

                            }
                            else if (tempList[j].count == 0)
                            {
                                // Unlocked by the preview: the existing tween is reused with
                                // grey-to-white colours. If there is none, one is added that
                                // ping-pongs from grey to white over 0.5 seconds.
                                if (tempTween != null)
                                {
                                    tempTween.to = Color.white;
                                    tempTween.from = new Color32(128, 128, 128, 255);
                                    tempTween.PlayForward();
                                }
                                else
                                {
                                    skillBgSprite.gameObject.AddComponent<TweenColor>();
                                    skillBgSprite.GetComponent<TweenColor>().to = Color.white;
                                    skillBgSprite.GetComponent<TweenColor>().from = new Color32(128, 128, 128, 255);
                                    skillBgSprite.GetComponent<TweenColor>().style = UITweener.Style.PingPong;
                                    skillBgSprite.GetComponent<TweenColor>().duration = 0.5f;
                                    skillBgSprite.GetComponent<TweenColor>().PlayForward();
                                }
                            }
                            else if (tempList[j].count == 2)
                            {
                                // Still locked: the tween is stopped and the icon goes black, as
                                // in InitTalentSkillItem.
                                if (tempTween != null)
                                {
                                    tempTween.enabled = false;
                                }
                                skillBgSprite.color = Color.black;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 初始化天赋属性
    /// </summary>
    /// <param name="talent"></param>
    private void InitTalentProperty(Talent talent,bool upgradeBl = false)                   //初始化天赋属性
    {
        // The existing children of talentSkillPropertyPar act as a pool. Children past the needed
        // count are hidden rather than destroyed, and missing ones are cloned from the template.
        BetterList<Transform> tempList = talentSkillPropertyPar.GetChildList();
        if (tempList.size > 0 && tempList.size > talent.TalentProp.Count)
        {
            for (int i = talent.TalentProp.Count; i < tempList.size; i++)
            {
                tempList[i].gameObject.SetActive(false);
            }
        }

        if (talent.TalentProp.Count > 0)
        {
            for (int i = 0; i < talent.TalentProp.Count; i++)
            {
                // A property counts as existing when its id also appears in the current level's
                // property list.
                bool exist = false;                                                         //是否已经存在属性列表中
                if (currTalentData.TalentDB.TalentProp.Count > 0)
                {
                    for (int j = 0; j < currTalentData.TalentDB.TalentProp.Count; j++)
                    {
                        if (currTalentData.TalentDB.TalentProp[j].id == talent.TalentProp[i].id)
                        {
                            exist = true;
                        }
                    }
                }
                // If the current level has no properties at all, every shown property counts as
                // existing.
                if (currTalentData.TalentDB.TalentProp.Count == 0 && talent.TalentProp.Count != 0)
                {
                    exist = true;
                }

                UILabel tempProperty = null;
                bool temp = false;

                // Child i is reused and reactivated when the pool has one at that index; otherwise
                // a clone from the template is added below.
                if (tempList.size > 0 && i < tempList.size)                      //实例化之前检查一波物体池里面有没有多余的技能属性物体
                {
                    temp = true;
                    tempProperty = PublicFunction.GetComponentByLocalPath<UILabel>(tempList[i].gameObject, "Property");
                    tempList[i].gameObject.SetActive(true);
                }

                if (!temp)
                {
                    GameObject go = Instantiate(talentSkillPropertyItem.gameObject) as GameObject;
                    go.transform.parent = talentSkillPropertyPar.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;
                    tempProperty = PublicFunction.GetComponentByLocalPath<UILabel>(go, "Property");
                    go.SetActive(true);
                }

                // The value is shown in green only for a previewed upgrade (upgradeBl) of a
                // property that already exists; everything else uses the normal value colour.
                if (exist && upgradeBl)
                {
                    tempProperty.text = string.Format("[b][5D3C2B]{0}[-] [51b106]+ {1}[-]", Game.GetLanguageByKey(CommonDefine.PropertyType(talent.TalentProp[i].id).name), talent.TalentProp[i].count);        //显示属性数值绿色
                }
                else
                {
                    tempProperty.text = string.Format("[b][5D3C2B]{0}[-] [9C6443]+ {1}[-]", Game.GetLanguageByKey(CommonDefine.PropertyType(talent.TalentProp[i].id).name), talent.TalentProp[i].count);
                }
            }

            talentTips.gameObject.SetActive(false);
        }
        else
        {
            // When the level has no properties, the tip label is shown instead.
            talentTips.gameObject.SetActive(true);
        }


        // Reposition lays out reused and new children after the activation changes.
        talentSkillPropertyPar.Reposition();
    }

    /// <summary>
    /// 初始化天赋消耗道具列表
    /// </summary>
    private void InitTalentExpItem()
    {
        serverItemList.Clear();
        // The four slot items are read again from talent base rows 13 to 16 each time the talent
        // panel is initialised.
        serverItemList.Add(DBStore.instance.getTalentBase(13).Value1);
        serverItemList.Add(DBStore.instance.getTalentBase(14).Value1);
        serverItemList.Add(DBStore.instance.getTalentBase(15).Value1);
        serverItemList.Add(DBStore.instance.getTalentBase(16).Value1);

        ShowTalentExpList(serverItemList);
    }

    /// <summary>
    /// 初始化道具图标列表
    /// </summary>
    /// <param name="serverItemList"></param>
    private void ShowTalentExpList(List<int> serverItemList)
    {
        // Slots past the configured item count are hidden; the rest are reused in order or cloned
        // from the template.
        BetterList<Transform> tempList = talentConsumePar.GetChildList();
        if (tempList.size > 0 && tempList.size > serverItemList.Count)
        {
            for (int i = serverItemList.Count; i < tempList.size; i++)
            {
                tempList[i].gameObject.SetActive(false);
            }
        }


        PlayerBagProxy mPlayerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        for (int i = 0; i < serverItemList.Count; i++)
        {
            bool select = false;
            IDCount addID = new IDCount();
            // A slot counts as selected only when its item has a pending count above 0, so entries
            // reduced to 0 look unselected.
            if (talentAddItemList.Count > 0)
            {
                for (int j = 0; j < talentAddItemList.Count; j++)
                {
                    if (talentAddItemList[j].id == serverItemList[i] && talentAddItemList[j].count > 0)
                    {
                        select = true;
                        addID = talentAddItemList[j];
                    }
                }
            }

            bool temp = false;
            GameObject icon = null;                                                     //图标的位置只需要添加一个quad 其他修改图片即可
            GameObject talentExpConsumeItem = null;

            UISprite reduceSprite = null;
            if (tempList.size > 0 && i < tempList.size)                                                      //取对象池中现成的条目
            {
                temp = true;
                talentExpConsumeItem = tempList[i].gameObject;
            }
            if (!temp)
            {
                talentExpConsumeItem = Instantiate(talentConsumeItem.gameObject) as GameObject;
            }

            // Finds any existing "Btn" child so the icon lookup below can reuse it instead of
            // building a new one.
            for (int j = 0; j < talentExpConsumeItem.transform.childCount; j++)
            {
                if (talentExpConsumeItem.transform.GetChild(j).name == "Btn")
                {
                    icon = talentExpConsumeItem.transform.GetChild(j).gameObject;
                }
            }

            talentExpConsumeItem.transform.parent = talentConsumePar.transform;
            talentExpConsumeItem.transform.localScale = Vector3.one * 0.8f;
            talentExpConsumeItem.transform.localPosition = Vector3.zero;

            talentExpConsumeItem.gameObject.SetActive(true);

            // The slot is named after its item id; click and press handlers on its children read
            // the id back through parent.name.
            talentExpConsumeItem.name = serverItemList[i].ToString();

            reduceSprite = PublicFunction.GetComponentByLocalPath<UISprite>(talentExpConsumeItem, "Reduce");
            // The Reduce button only appears on selected slots, so it can only be clicked for
            // items with a pending count.
            reduceSprite.gameObject.SetActive(select);

            // The returned icon is renamed "Btn" and re-parented, so the next refresh finds and
            // reuses it.
            icon = Game.GetResourceManager().GetIconByKey(icon, serverItemList[i], IconType.ItemIcon, 10, IconSize.Thick);
            icon.name = "Btn";
            icon.transform.parent = talentExpConsumeItem.transform;
            icon.transform.localScale = Vector3.one;
            icon.transform.localPosition = Vector3.zero;

            // With at least one of the item in the bag, the icon gets add handlers and Reduce gets
            // remove handlers. Otherwise the icon is greyed and a click opens the item's sources.
            if (ErrorCodeWnd.PlayerBagCheck(serverItemList[i], 1, true))                                          //背包里有道具
            {
                icon.GetComponent<UIIconManager>().IconGray(false);
                UIEventListener.Get(icon).onPress = MSGOnPressAddItem;
                UIEventListener.Get(icon).onClick = MSGAddItem;

                UIEventListener.Get(reduceSprite.gameObject).onClick = MSGReduceItem;
                UIEventListener.Get(reduceSprite.gameObject).onPress = MSGOnPressReduceItem;
            }
            else                                                                                            //背包里没有道具
            {
                icon.GetComponent<UIIconManager>().IconGray(true);
                UIEventListener.Get(icon).onClick = MSGGainItem;
            }

            if (select)
            {
                // Selected slots show "picked/owned", e.g. "3/10"; other slots show only the owned
                // count.
                icon.GetComponent<UIIconManager>().SetItemNum(string.Format("[b]{0}/{1}", addID.count, mPlayerBagProxy.GetItemCountByID(serverItemList[i])));
            }
            else
            {
                icon.GetComponent<UIIconManager>().SetItemNum(string.Format("[b]{0}", mPlayerBagProxy.GetItemCountByID(serverItemList[i])));
            }
        }

        talentConsumePar.Reposition();
    }

    /// <summary>
    /// 打开道具获取途径窗口
    /// </summary>
    /// <param name="go"></param>
    private void MSGGainItem(GameObject go)                     //点击获取道具
    {
        // The clicked icon's parent is the slot, whose name holds the item id.
        int id = int.Parse(go.transform.parent.name);
        ErrorCodeWnd.ShowItemGetTips(id);
    }

    /// <summary>
    /// 增加道具经验值
    /// </summary>
    /// <param name="go"></param>
    private void MSGAddItem(GameObject go)
    {
        // The id comes from the slot name, as in MSGGainItem.
        int id = int.Parse(go.transform.parent.name);

        bool exit = false;

        // Nothing is added when no next level exists; only the cost label is refreshed.
        if (DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, (currTalentData.TalentLevel + 1)) != null)
        {
            if (talentAddItemList.Count > 0)
            {
                for (int i = 0; i < talentAddItemList.Count; i++)
                {
                    if (id == talentAddItemList[i].id)
                    {
                        // Checks that the bag can cover one more than already picked before
                        // adding. If it cannot, the long press stops and the method returns
                        // without touching the cost.
                        if (ErrorCodeWnd.PlayerBagCheck(id, (talentAddItemList[i].count + 1), true))
                        {
                            // The count goes up only when AddTalentExpItem accepts the item, and
                            // the slots are redrawn to show the new "picked/owned" numbers.
                            if (AddTalentExpItem(id))
                            {
                                exit = true;
                                talentAddItemList[i].count = talentAddItemList[i].count + 1;
                                ShowTalentExpList(serverItemList);
                            }
                        }
                        else
                        {
                            isPress = false;
                            return;
                        }
                    }
                }
            }
            // First pick of this item. It is skipped when the item already had an entry or the
            // preview is at the top level.
            if (!exit && !maxBl)
            {
                if (AddTalentExpItem(id))
                {
                    IDCount temp = new IDCount();
                    temp.id = id;
                    temp.count = 1;
                    talentAddItemList.Add(temp);
                    ShowTalentExpList(serverItemList);
                }
                else
                {
                    // The item was not accepted, so repeating stops and the cost is recomputed
                    // before returning.
                    isPress = false;
                    InitConsumeNum();
                    return;
                }
            }
        }

        InitConsumeNum();
    }

    /// <summary>
    /// NGUI press callback. Pressing stores the state Update needs for repeats, and releasing
    /// clears the held widget and shrinks the slot back to the 0.8 scale used in ShowTalentExpList.
    /// </summary>
    private void MSGOnPressAddItem(GameObject go, bool isDowen)                       //长按增加经验道具
    {
        isPress = isDowen;
        if (isDowen)
        {
            starTime = Game.GetTimeManager().serverTime;
            isOne = false;
            onpressObj = go;
            addOrReduce = true;
            go.transform.parent.localScale = Vector3.one;
        }
        else
        {
            onpressObj = null;
            go.transform.parent.localScale = Vector3.one * 0.8f;
        }
    }

    /// <summary>
    /// Same as MSGOnPressAddItem, but repeats go to MSGReduceItem.
    /// </summary>
    private void MSGOnPressReduceItem(GameObject go, bool isDowen)                       //长按减少经验道具
    {
        isPress = isDowen;

        if (isDowen)
        {
            starTime = Game.GetTimeManager().serverTime;
            isOne = false;
            onpressObj = go;
            addOrReduce = false;
            go.transform.parent.localScale = Vector3.one;
        }
        else
        {
            onpressObj = null;
            go.transform.parent.localScale = Vector3.one * 0.8f;
        }
    }

    /// <summary>
    /// 减少道具经验值
    /// </summary>
    /// <param name="go"></param>
    private void MSGReduceItem(GameObject go)
    {
        int id = int.Parse(go.transform.parent.name);                                          //注意这里的parent是因为要对应Item条目中最外层的图标parent上存着该条目的id
        // Counts only drop while a next level exists. Reaching 0 stops the long press, and the
        // entry stays in the list with count 0.
        if (DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, (currTalentData.TalentLevel + 1)) != null)
        {
            if (talentAddItemList.Count > 0)
            {
                for (int i = 0; i < talentAddItemList.Count; i++)
                {
                    if (id == talentAddItemList[i].id)
                    {
                        talentAddItemList[i].count = talentAddItemList[i].count - 1;
                        if (talentAddItemList[i].count == 0)
                        {
                            isPress = false;
                        }
                    }
                }
            }
        }

        // Runs after the loop whatever it found: the preview is recomputed from the lowered
        // itemExp, then the slots and cost are redrawn.
        ReduceTalentExpItem(id);
        ShowTalentExpList(serverItemList);

        InitConsumeNum();
    }

    /// <summary>
    /// 长按事件的一个方法 减少及增加道具
    /// </summary>
    private void OnPressItem()
    {
        // Called only from Update. It does nothing once release has cleared onpressObj.
        if(onpressObj != null)
        {
            if(addOrReduce)
            {
                MSGAddItem(onpressObj);
            }
            else
            {
                MSGReduceItem(onpressObj);
            }
        }
    }

    /// <summary>
    /// 增加AddItem
    /// </summary>
    /// <param name="tid"></param>
    private bool AddTalentExpItem(int tid)              //玩家手中的道具ID
    {
        // Adds one item's experience to the preview and redraws it. Returns false when the item is
        // refused, or when it is the item that first reaches the top level; in that case it
        // records the item itself, since MSGAddItem then adds nothing.
        SanGuo.DB.Item itemDB = DBStore.instance.getItem(tid);
        itemExp = itemExp + itemDB.TalentExp;
        currExp = currTalentData.CurrentTalentExp + itemExp;            //当前天赋经验 = 天赋原有经验+道具增加的经验

        // The level walk always starts from the row for the next level, not from where the last
        // preview ended.
        addTalent = DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, currTalentData.TalentLevel + 1);

        // True means the walk stopped below some level's requirement with a further row still in
        // the table. currExp is now the leftover experience and addTalent the row still being
        // filled.
        if (AddExpCount())                                              //增加经验
        {
            addBl = true;
            Talent currDB = DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, currTalentData.TalentLevel);

            // Example: level 3 with 50 stored, rows 4 and 5 needing 100 and 200, and an item worth
            // 180. The walk gives addTalent at level 5 and currExp 130, so row 4 becomes currDB
            // and the preview shows +1 level.
            if (addTalent.TalentLv > currTalentData.TalentLevel)        //等级增加
            {
                currDB = DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, addTalent.TalentLv - 1);
                InitTalentAddLevel(currDB.TalentLv - currTalentData.TalentDB.TalentLv);             //显示等级差值
            }
            else
            {
                InitTalentAddLevel(0);                                                             //等级暂时不改变
            }
            
            if (currentTalent != null)
            {
                // Continuing the example: level 5 is above currentTalent's level 4, so row 4's
                // properties show as upgraded, the overlay is 130/200 = 0.65 and the base bar
                // restarts at 0.
                if (addTalent.TalentLv > currentTalent.TalentLv)    //天赋等级已经增加(切换下一级的属性)
                {
                    InitTalentProperty(currDB,true);
                    TalentAddExpSpr((float)currExp / (float)addTalent.TalentExp);
                    TalentExpSlider(0, addTalent.TalentExp);                                        //经验条重新开始
                }
                else
                {
                    // Still inside the same level: base properties stay, and the overlay shows
                    // previewed experience over the next level's requirement.
                    InitTalentProperty(currTalentData.TalentDB);
                    TalentAddExpSpr((float)currExp / (float)currentTalent.TalentExp);
                    TalentExpSlider(currTalentData.CurrentTalentExp, currentTalent.TalentExp);      //经验在当前等级下增加（属性等级不发生变化）
                }
            }
            else
            {
                if (addTalent.TalentLv > currTalentData.TalentLevel)    //虽然已经超过最大级数，但是还是可以判断是否天赋增加（解决满额快速点击之后满级不能显示满级属性的问题
                {
                    InitTalentProperty(currDB,true);
                    TalentAddExpSpr((float)currExp / (float)addTalent.TalentExp);
                    TalentExpSlider(0, addTalent.TalentExp);                                        //经验条重新开始
                }
                else
                {
                    InitTalentProperty(currTalentData.TalentDB);
                    TalentAddExpSpr((float)currExp / (float)currTalentData.TalentDB.TalentExp);
                    TalentExpSlider(currTalentData.CurrentTalentExp, currTalentData.TalentDB.TalentExp);      //经验在当前等级下增加（属性等级不发生变化）
                }
            }
            // The label shows the leftover against the row being filled, e.g. "130/200".
            TalentExpLabel(currExp, addTalent.TalentExp);

            return true;
        }
        else
        {
            // Walk failed: check whether addTalent is the top row of the table.
            Talent temp = DBStore.instance.getTalentbyTalentIDAndTalentLv(addTalent.TalentID, (addTalent.TalentLv + 1));
            // First time the top is reached: show the gained levels and the top row's properties,
            // fill the overlay, and show the max text on the label.
            if (temp == null && addTalent != null && !maxBl)                                        //达到最大值  经验可继续增加
            {
                maxBl = true;

                InitTalentAddLevel(addTalent.TalentLv - currTalentData.TalentDB.TalentLv);           //等级增加了 要弹出级数
                InitTalentProperty(addTalent,true);                                                    //提升了下一级的属性

                TalentAddExpSpr(1);
                TalentExpSlider(0, addTalent.TalentExp);
                TalentExpLabel(currExp, addTalent.TalentExp, true);

                // Records the item here, because MSGAddItem skips adding once maxBl is set.
                bool exit = false;
                if (talentAddItemList.Count > 0)
                {
                    for (int i = 0; i < talentAddItemList.Count; i++)
                    {
                        if (talentAddItemList[i].id == tid)
                        {
                            exit = true;
                            talentAddItemList[i].count = talentAddItemList[i].count + 1;
                        }
                    }
                }
                if (!exit)
                {
                    IDCount temp2 = new IDCount();
                    temp2.id = tid;
                    temp2.count = 1;
                    talentAddItemList.Add(temp2);
                }
                ShowTalentExpList(serverItemList);

                addBl = true;
            }
            else
            {
                // Any other refusal takes this item's experience back out of itemExp.
                itemExp = itemExp - itemDB.TalentExp;
            }

            // Every refusal stops a running long press.
            isPress = false;
            return false;
        }
    }

    /// <summary>
    /// 减少AddItem
    /// </summary>
    /// <param name="tid"></param>
    private void ReduceTalentExpItem(int tid)              //玩家手中的道具ID
    {
        // Takes one item's experience out of the preview and redraws the level, properties, bar
        // and label for the lowered total.
        SanGuo.DB.Item itemDB = DBStore.instance.getItem(tid);
        itemExp = itemExp - itemDB.TalentExp;
        currExp = currTalentData.CurrentTalentExp + itemExp;            //当前天赋经验 = 天赋原有经验+道具增加的经验

        Talent tempCurrTalent = DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, currTalentData.TalentLevel + 1);

        talentAddlevel = 0;
        bool select = false;
        // The lowered total still reaches the next level, so the walk runs again from there.
        if (tempCurrTalent.TalentExp <= currExp)
        {
            select = true;
            addTalent = DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, currTalentData.TalentLevel + 1);

            AddExpCount();

            // After a walk that stops below a requirement, addTalent is the unfinished row;
            // stepping back one row makes it the highest level actually reached.
            if (currExp < addTalent.TalentExp)
            {
                addTalent = DBStore.instance.getTalentbyTalentIDAndTalentLv(addTalent.TalentID, addTalent.TalentLv - 1);
            }
        }
        else
        {
            // The total no longer reaches the next level, so the max state is dropped and
            // addTalent is the current level's row.
            maxBl = false;
            addTalent = DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, currTalentData.TalentLevel);
        }

        Talent tempCurrTalent1 = DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, addTalent.TalentLv);
        Talent tempNextTalent = DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, addTalent.TalentLv + 1);

        // Falling back below the top, with a further row still ahead, clears both the max flag and
        // the grow flag.
        if (DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, addTalent.TalentLv + 1) != null && select && maxBl)
        {
            addBl = false;
            maxBl = false;
        }

        // The preview still gains levels: show the gain, that level's properties and the overlay
        // against the next requirement, or a full overlay when no row follows.
        if (addTalent.TalentLv > currTalentData.TalentLevel)     //天赋等级已经增加（切换下一级属性）
        {
            tempCurrTalent1 = DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, addTalent.TalentLv);
            InitTalentAddLevel(tempCurrTalent1.TalentLv - currTalentData.TalentDB.TalentLv);
            InitTalentProperty(tempCurrTalent1,true);
                       
            if (DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, addTalent.TalentLv + 1) == null)
            {
                TalentAddExpSpr(1);
            }
            else
            {
                TalentAddExpSpr((float)currExp / (float)tempNextTalent.TalentExp );
            }
            TalentExpSlider(0, tempNextTalent != null ? tempNextTalent.TalentExp : addTalent.TalentExp);
        }
        else                                                        //经验在当前等级下增加（属性等级不发生变化）
        {
            // No level is gained: the base level, properties and bar come back, with the overlay
            // showing leftover experience over currentTalent's requirement.
            InitTalentAddLevel(0);
            InitTalentProperty(currTalentData.TalentDB);
            TalentAddExpSpr((float)currExp / (float)currentTalent.TalentExp);
            TalentExpSlider(currTalentData.CurrentTalentExp, currentTalent.TalentExp);

        }

        // At the top the label shows the leftover over 0; otherwise it shows it over the next
        // level's requirement.
        if (DBStore.instance.getTalentbyTalentIDAndTalentLv(currTalentData.TalentID, addTalent.TalentLv + 1) == null)
        {
            TalentExpLabel(currExp, 0);
        }
        else
        {
            TalentExpLabel(currExp, tempNextTalent.TalentExp);
        }
    }

    /// <summary>
    /// 增加天赋经验 修改天赋等级
    /// </summary>
    /// <returns></returns>
    private bool AddExpCount()
    {
        // Recursive level walk on currExp and addTalent. Each step where currExp meets addTalent's
        // requirement and a further row exists subtracts that requirement and moves to the next
        // row. It returns true once currExp falls short of a requirement, and false when the top
        // row's requirement is met.
        bool bl = false;
        Talent temp = null;
        if (addTalent != null)                                              //天赋还没有升级到最大等级（意味着就不是第一次遍历，可能会再次增加天赋等级）
        {
            // Example: currExp 230 against 100 leaves 130 at the next row; 130 against 200 stops
            // there and returns true.
            if (currExp >= addTalent.TalentExp)
            {
                temp = DBStore.instance.getTalentbyTalentIDAndTalentLv(addTalent.TalentID, (addTalent.TalentLv + 1));
                if (temp != null)
                {
                    currExp = currExp - addTalent.TalentExp;
                    addTalent = temp;
                    bl = AddExpCount();
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        else                                                            //天赋到达最大等级
        {
            addTalent = DBStore.instance.getTalentbyTalentIDAndTalentLv(addTalent.TalentID, addTalent.TalentLv + 1);
            bl = AddExpCount();
        }

        return bl;
    }

    /// <summary>
    /// 天赋升级
    /// </summary>
    /// <param name="go"></param>
    private void MSGTalentUpgrade(GameObject go)
    {
        // The request carries the hero's uid and the whole pick list; with no picks a localized
        // message is sent as a notification instead.
        if (talentAddItemList.Count > 0)
        {
            // The same copper check as InitConsumeNum, called here with false as its last
            // argument.
            if (ErrorCodeWnd.PlayerInfoCoin(2, num, false))
            {
                TalentProxy.SendReqTalentLevelUp((uint)hero.uid, talentAddItemList);
            }
        }
        else
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("TalentShow049"));
        }
    }
    #endregion

    #region 觉醒

    /// <summary>
    /// 初始化觉醒
    /// </summary>
    /// <param name="data"></param>
    private void InitHeroAwake(TalentProxy.TalentData data)
    {
        // Level 0 shows the plain awakening title; otherwise the awakening level is added after
        // it.
        if (data.AwakeLevel == 0)
        {
            name.text = string.Format("[b]{0}", Game.GetLanguageByKey("TalentShow0002"));
        }
        else
        {
            name.text = string.Format("[b]{0} +{1}", Game.GetLanguageByKey("TalentShow0002"), data.AwakeLevel);
        }
        InitHeroAwakeList(data.AwakeID, data.TalentLevel, data.AwakeLevel);
        // Set after the list is built, so row effects compare against the level from the previous
        // redraw.
        awakeLevel = data.AwakeLevel;
        awakeSkillTips.text = Game.GetLanguageByKey("TalentShow0007");
        awakeSkillWnd.gameObject.SetActive(true);
        // The Shade child of the activate button follows the IsAwakeUpgrade flag.
        ShowAwakeBtnEff(data.IsAwakeUpgrade);
    }

    private void MAXHeroAwake(TalentProxy.TalentData data)
    {
        // At max level the title always carries the level suffix, and the detail column is hidden.
        name.text = string.Format("[b]{0} +{1}", Game.GetLanguageByKey("TalentShow0002"), data.AwakeLevel);
        InitHeroAwakeList(data.AwakeID, data.TalentLevel, data.AwakeLevel);
        awakeSkillWnd.gameObject.SetActive(false);
        awakeLevel = data.AwakeLevel;
        awakeSkillTips.text = Game.GetLanguageByKey("TalentShow0012");
    }

    /// <summary>
    /// 初始化觉醒条目
    /// </summary>
    /// <param name="awakeID"></param>
    private void InitHeroAwakeList(int awakeID, int talentLv, int awakeLevel)
    {
        // The dictionary's values are copied into a new list so that rows can be removed without
        // changing the DB dictionary.
        awakeList = new List<Awake>(DBStore.instance.getAwakeDicByAwakeID(awakeID).Values);//list不支持直接转换list用辅助方式转化
        if (awakeObjList.Count > 0)
        {
            for (int i = 0; i < awakeObjList.Count; i++)                    //清空items条目
            {
                Destroy(awakeObjList[i]);
            }
        }
        awakeObjList.Clear();

        // Walks backwards so that RemoveAt does not shift rows that have not been checked yet.
        for (int i = awakeList.Count - 1; i >= 0; i--)                       //去掉不需要的条目
        {
            if (awakeList[i].AwakeLv == 0)
            {
                awakeList.RemoveAt(i);
            }
        }

        width = 186;
        currAwake = null;
        if (awakeList.Count > 0)
        {
            for (int i = 0; i < awakeList.Count; i++)
            {
                GameObject temp = Instantiate(awakeSkillItem.gameObject) as GameObject;
                temp.gameObject.SetActive(true);
                temp.transform.parent = awakeScrollView.transform;
                temp.transform.localPosition = new Vector3(0, width);
                temp.transform.localScale = Vector3.one;
                // The awakeLevel here is the parameter, which hides the field. Example: with
                // awakening level 2 and rows 1 to 5, currAwake becomes row 3.
                if (awakeList[i].AwakeLv > awakeLevel && currAwake == null)
                {
                    currAwake = awakeList[i];
                }
                // A row counts as open when its level is at or below the hero's awakening level.
                width -= InitHeroAwakeItem(temp, awakeList[i], awakeList[i].AwakeLv <= currTalentData.AwakeLevel);
                awakeObjList.Add(temp);
            }
        }
        // When no row is above the hero's level, null is passed, and each detail method checks for
        // it.
        InitAwake(currAwake);
    }

    private void ShowAwakeBtnEff(bool bl)
    {
        // Looks for a "Shade" child under the activate button and leaves it alone if there is
        // none.
        UISprite shade = PublicFunction.GetComponentByLocalPath<UISprite>(awakeSkillActivate.gameObject, "Shade");
        if (shade != null)
        {
            shade.gameObject.SetActive(bl);
        }
    }
    /// <summary>
    /// 初始化列表中的Item
    /// </summary>
    /// <param name="go"></param>
    /// <param name="awake"></param>
    /// <returns>当前条目高度</returns>
    private float InitHeroAwakeItem(GameObject go, Awake awake, bool isOpen)
    {
        float tempHeight = 0;
        // Rows are named after the awakening row ID; nothing in the awakening list parses them
        // back.
        go.name = awake.ID.ToString();
        UISprite bg = PublicFunction.GetComponentByLocalPath<UISprite>(go, "BG");
        UILabel name = PublicFunction.GetComponentByLocalPath<UILabel>(go, "Name");
        UILabel desc = PublicFunction.GetComponentByLocalPath<UILabel>(go, "Desc");
        UILabel hint = PublicFunction.GetComponentByLocalPath<UILabel>(go, "Condition");
        UISprite icon = PublicFunction.GetComponentByLocalPath<UISprite>(go, "Skill");                  //技能图标
        UISpriteAnimation eff = PublicFunction.GetComponentByLocalPath<UISpriteAnimation>(go, "Eff1/Sprite");

        if (icon != null && Game.GetResourceManager().GetIconAtlasByKey(awake.AwakeIcon) != null)
        {
            icon.atlas = Game.GetResourceManager().GetIconAtlasByKey(awake.AwakeIcon);
            icon.spriteName = awake.AwakeIcon;
            icon.MakePixelPerfect();
            icon.transform.localScale = Vector3.one * 0.8f;
        }

        List<string> effList = new List<string>();
        hint.gameObject.SetActive(!isOpen);
        if (isOpen)
        {
            if (awake.DesEff.Count > 0)
            {
                for (int i = 0; i < awake.DesEff.Count; i++)
                {
                    effList.Add(string.Format("[51b106]{0}[-]", awake.DesEff[i]));
                }
            }
            //UI改版后开启为白色
            icon.color = Color.white;
            bg.color = new Color32(226, 255, 223, 255);
            hint.gameObject.SetActive(false);
            // Uses the awakeLevel field, the level from the previous redraw, so only rows opened
            // since then play the effect.
            if (awake.AwakeLv > awakeLevel && awakeLevel != -1)
            {
                if (!eff.isPlaying)
                {
                    eff.PlayUIEff();
                }
            }
        }
        else
        {
            // Locked row: black icon, white background, the hint with the required talent level,
            // and uncoloured effect values.
            hint.gameObject.SetActive(true);
            icon.color = Color.black;
            if (hint != null)
            {
                hint.text = Game.GetLanguageByKey("TalentShow0016", awake.TalentLv);
            }
            effList = new List<string>(awake.DesEff);
            bg.color = Color.white;
        }
        if (desc != null)
        {
            //UI改版后描述颜色
            object[] arr = effList.ToArray();
            desc.text = string.Format("[b][887467]{0}", Game.GetLanguageByKey(awake.Des, arr));
        }

        // The description's printed height decides the row's height.
        tempHeight = desc.printedSize.y;

        if (name != null)
        {
            if (awake.SkillLv.Length != 0)
            {
                name.text = string.Format("{0}{1}", Game.GetLanguageByKey(awake.AwakeName), Game.GetLanguageByKey(awake.SkillLv));
            }
            else
            {
                name.text = Game.GetLanguageByKey(awake.AwakeName);
            }
        }

        // Same sizing rule as talent skill rows: 86 high with a 92 step when short, otherwise
        // height + 38 with a height + 42 step.
        if (tempHeight < 40)
        {
            tempHeight = 92;
            bg.SetDimensions(418, 86);
        }
        else
        {
            bg.SetDimensions(418, (int)tempHeight + 38);
            tempHeight = tempHeight + 42;
        }
        return tempHeight;
    }

    /// <summary>
    /// 初始化选中觉醒
    /// </summary>
    /// <param name="data"></param>
    private void InitAwake(Awake data)
    {
        // Each part takes the same row and checks for null, so at max level every part except the
        // material list leaves its widget as it was, and the material list hides its slots.
        InitAwakeIcon(data);
        InitAwakeDesc(data);
        InitAwakeName(data);
        InitAwakeHint(data);
        InitAwakeItemList(data);
        InitAwakeConsume(data);
    }

    /// <summary>
    /// 初始化主窗口技能图标
    /// </summary>
    /// <param name="awakeDB"></param>
    private void InitAwakeIcon(Awake awakeDB)
    {
        if (awakeSkillIcon != null && awakeDB != null && Game.GetResourceManager().GetIconAtlasByKey(awakeDB.AwakeIcon) != null)
        {
            awakeSkillIcon.atlas = Game.GetResourceManager().GetIconAtlasByKey(awakeDB.AwakeIcon);
            awakeSkillIcon.spriteName = awakeDB.AwakeIcon;
            awakeSkillIcon.MakePixelPerfect();
            awakeSkillIcon.transform.localScale = Vector3.one * 0.8f;
        }
    }

    /// <summary>
    /// 初始化主窗口觉醒描述
    /// </summary>
    /// <param name="awakeDB"></param>
    private void InitAwakeDesc(Awake awakeDB)
    {
        if (awakeDB != null && awakeSkillDesc != null)
        {
            List<string> effList = new List<string>();
            // Effect values are green once the hero's awakening level has reached this row, and
            // plain otherwise.
            if (currTalentData.AwakeLevel >= awakeDB.AwakeLv)
            {
                if (awakeDB.DesEff.Count > 0)
                {
                    for (int i = 0; i < awakeDB.DesEff.Count; i++)
                    {
                        effList.Add(string.Format("[51b106]{0}[-]", awakeDB.DesEff[i]));
                    }
                }
            }
            else
            {
                effList = new List<string>(awakeDB.DesEff);
            }
            object[] arr = effList.ToArray();
            awakeSkillDesc.text = string.Format("[887467]{0}", Game.GetLanguageByKey(awakeDB.Des, arr));
        }
    }

    /// <summary>
    /// 初始化主窗口名字
    /// </summary>
    /// <param name="awakeDB"></param>
    private void InitAwakeName(Awake awakeDB)
    {
        if (awakeDB != null && awakeSkillName != null)
        {
            if (awakeDB.SkillLv.Length != 0)
            {
                awakeSkillName.text = string.Format("[b]{0}{1}", Game.GetLanguageByKey(awakeDB.AwakeName), Game.GetLanguageByKey(awakeDB.SkillLv));
            }
            else
            {
                awakeSkillName.text = string.Format("[b]{0}", Game.GetLanguageByKey(awakeDB.AwakeName));
            }
        }
    }

    /// <summary>
    /// 初始化右窗口提示  天赋X级才能觉醒技能
    /// </summary>
    /// <param name="awakeDB"></param>
    private void InitAwakeHint(Awake awakeDB)
    {
        if (awakeDB != null && awakeSkillHint != null)
        {
            // Red when the row's required talent level is above the hero's, green otherwise. Both
            // cases show the requirement and the hero's current talent level.
            if (awakeDB.TalentLv > currTalentData.TalentLevel)
            {
                awakeSkillHint.text = string.Format("[b][DC143C]{0}{1}", Game.GetLanguageByKey("TalentShow0016", awakeDB.TalentLv), Game.GetLanguageByKey("TalentShow0019", currTalentData.TalentLevel));

            }
            else
            {
                awakeSkillHint.text = string.Format("[b][51b106]{0}{1}", Game.GetLanguageByKey("TalentShow0016", awakeDB.TalentLv), Game.GetLanguageByKey("TalentShow0019", currTalentData.TalentLevel));
            }
        }
    }

    /// <summary>
    /// 初始化材料列表
    /// </summary>
    /// <param name="awakeDB"></param>
    private void InitAwakeItemList(Awake awakeDB)                           //初始化材料列表
    {
        PlayerBagProxy mPlayerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;

        BetterList<Transform> tempList = awakeSkillConsumePar.GetChildList();
        // A null row counts as 0 materials, so every pooled slot is hidden.
        int materialCount = awakeDB != null ? awakeDB.Material.Count : 0;
        if (tempList.size > 0 && tempList.size > materialCount)
        {
            for (int i = materialCount; i < tempList.size; i++)
            {
                tempList[i].gameObject.SetActive(false);
            }
        }

        if (awakeDB != null && awakeDB.Material.Count > 0)
        {
            for (int i = 0; i < awakeDB.Material.Count; i++)
            {
                GameObject temp = null;
                if (tempList.size > i)
                {
                    temp = tempList[i].gameObject;
                }
                // The pooled slot at this index, if there is one, is handed to the icon lookup to
                // be reused; otherwise a new icon comes back.
                temp =  Game.GetResourceManager().GetIconByKey(temp, awakeDB.Material[i].id, IconType.ItemIcon, 10, IconSize.Thick);
                temp.transform.parent = awakeSkillConsumePar.transform;
                temp.transform.localPosition = Vector3.zero;
                temp.transform.localScale = Vector3.one * 0.8f;

                int PlayerNum = 0;                                          //玩家拥有的个数

                SanGuo.DB.Item item = DBStore.instance.getItem(awakeDB.Material[i].id);
                // Items with ItemType 4 are counted from heroFragmentItems (0 when missing); all
                // others use the general bag count.
                if (item.ItemType != 4)
                {
                    PlayerNum = mPlayerBagProxy.GetItemCountByID(awakeDB.Material[i].id);
                }
                else
                {
                    if (mPlayerBagProxy.heroFragmentItems.ContainsKey((uint)awakeDB.Material[i].id))
                    {
                        PlayerNum = (int)mPlayerBagProxy.heroFragmentItems[(uint)awakeDB.Material[i].id].serverInfo.count;
                    }
                    else
                    {
                        PlayerNum = 0;
                    }
                }
                

                // Owned over required, e.g. "3/5", shown in green when the bag check for the
                // required count passes and in red otherwise.
                if (ErrorCodeWnd.PlayerBagCheck(awakeDB.Material[i].id, awakeDB.Material[i].count, true))
                {
                    temp.GetComponent<UIIconManager>().SetItemNum(string.Format("[b][65ff01]{0}/{1}", PlayerNum, awakeDB.Material[i].count));
                }
                else
                {
                    temp.GetComponent<UIIconManager>().SetItemNum(string.Format("[b][fe0100]{0}/{1}", PlayerNum, awakeDB.Material[i].count));
                }
                // Named after the item id, which MSGAwakeItem parses.
                temp.name = awakeDB.Material[i].id.ToString();
                temp.gameObject.SetActive(true);

                UIEventListener.Get(temp.gameObject).onClick = MSGAwakeItem;
            }
        }

        awakeSkillConsumePar.Reposition();
    }

    /// <summary>
    /// 初始化右窗口消耗铜币数量
    /// </summary>
    /// <param name="awakeDB"></param>
    private void InitAwakeConsume(Awake awakeDB)       //消耗的铜币数量
    {
        // Only the first coin entry is shown. The label is coloured by the same coin check used
        // for talent upgrades.
        if (awakeSkillConsume != null && awakeDB != null && awakeDB.Coin.Count > 0)
        {
            if (ErrorCodeWnd.PlayerInfoCoin(2, awakeDB.Coin[0].count, true))
            {
                awakeSkillConsume.color = Color.white;
            }
            else
            {
                awakeSkillConsume.color = new Color32(223, 25, 6, 255);
            }

            awakeSkillConsume.text = string.Format("[b]{0}", awakeDB.Coin[0].count);
        }
    }

    /// <summary>
    /// 觉醒弹窗点击事件
    /// </summary>
    /// <param name="go"></param>
    private void MSGAwake(GameObject go)
    {
        // When IsAwakeUpgrade is set, the request is sent at once; no coin or level check runs on
        // this side.
        if (currTalentData.IsAwakeUpgrade)
        {
            TalentProxy.SendReqHeroAwaleUp((uint)heroID);
        }
        else
        {
            if (currAwake != null)
            {
                // Stops when the coin check fails. Otherwise it sends one of two localized
                // messages, chosen by whether the talent level requirement is met.
                if (!ErrorCodeWnd.PlayerInfoCoin(2, currAwake.Coin[0].count, false))
                {
                    return;
                }
                else if (currAwake.TalentLv > currTalentData.TalentLevel)
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("TalentShow0009"));
                }
                else
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("TalentShow0010"));
                }
            }
        }
    }

    private void MSGAwakeItem(GameObject go)
    {
        // Material icons carry the item id in their own name, unlike talent slots, where it sits
        // on the parent.
        int id = int.Parse(go.transform.name);
        ErrorCodeWnd.ShowItemGetTips(id);
    }

    #endregion
}
