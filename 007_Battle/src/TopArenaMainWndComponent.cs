/*
 * Drives the main window of a ranked arena mode: SetMainTopArenaData takes a snapshot of the
 * player's data from TopArenaProxy, fills the labels, wires the buttons and draws the team icons
 * for the current fight type. A "cut" mode lets the player pick one team slot and then another;
 * the two teams' contents are swapped in the local snapshot, redrawn and sent back through
 * SaveEmbattle. State shared between the handlers is the snapshot selfInfo, the first-picked form
 * id dwFormId and the isMove flag. SetMainTopArenaData must run before RefreshHeroCoin,
 * RefreshEmbattle or any click handler, since it is what assigns topArenaProxy and selfInfo. Most
 * of the non-swap buttons call CloseCut, so opening another window always leaves the slots in
 * their idle, unclickable state.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;
using UnityEngine;

//巅峰竞技 主界面
public class TopArenaMainWndComponent : MonoBehaviour
{
    //等级段
    public UILabel title;

    //英雄上阵
    public UILabel title1;

    //文字说明
    public GameObject explainBtn;

    /// <summary>
    /// Opens the ranking window; its handler is attached in AddEvent along with the other buttons.
    /// </summary>
    public GameObject rankBtn;

    //战报
    public GameObject fightLogBtn;

    //等级
    public UILabel zoneName;

    //当前排名
    public UILabel rankNum;

    //晋阶对话框
    public UILabel promotionNum;

    //晋阶按钮
    public GameObject promotionBtn;

    //幸运值获取
    public UILabel earnings;

    //幸运值
    public UILabel severEarnings;

    //幸运值领取按钮
    public GameObject getBtn;

    //剪切
    public GameObject cutBtn;

    //取消剪切
    public GameObject CancelBtn;

    //阵容调整
    public GameObject adjustBtn;

    //英雄上阵一标队
    public GameObject onePar;

    //英雄上阵三标队
    public GameObject morePar;

    //挑战按钮
    public GameObject challengeBtn;

    //挑战按钮消耗
    public UILabel consume;

    //巅峰商店
    public GameObject topArenaShopBtn;

    //领取幸运值界面
    public GameObject getAwardWnd;

    //领取幸运值按钮
    public GameObject getAwardBtn;

    //领取幸运值文本
    public UILabel getAwardLab;

    //领取幸运值背景    
    public GameObject getAwardBG;

    //关闭按钮
    public GameObject close;

    //移动队伍布局按钮根容器
    public GameObject movePar;

    //说明界面
    public GameObject instructionWnd;

    /// <summary>
    /// Team slots for the three-team layout. Slot j is bound to the j-th entry of selfInfo.vecTeams
    /// by list order, and each slot carries a TopArenaMoveItem and a TopArenaMainItemMove
    /// component.
    /// </summary>
    public GameObject[] moreEmbattleS;

    /// <summary>
    /// Team slots for the single-team layout, indexed by a team's dwFormId minus 31, so a form id
    /// of 31 maps to slot 0.
    /// </summary>
    public GameObject[] oneEmbattleS;

    /// <summary>
    /// Hero positions of the first team in the three-team layout; hero k of that team is parented
    /// to entry k, so up to six entries are read.
    /// </summary>
    public GameObject[] moreEmbattleS1;

    /// <summary>
    /// Hero positions of the second team in the three-team layout, filled the same way as
    /// moreEmbattleS1.
    /// </summary>
    public GameObject[] moreEmbattleS2;

    /// <summary>
    /// Hero positions of the third team in the three-team layout; teams past the third get no
    /// icons.
    /// </summary>
    public GameObject[] moreEmbattleS3;

    /// <summary>
    /// True while cut mode is waiting for the first slot to be picked; it is cleared on pick, on
    /// move and on every reset.
    /// </summary>
    [HideInInspector]
    public bool isMove;

    /// <summary>
    /// Form id of the slot picked first in cut mode, stored by MSGEmabttleItem and used as the
    /// source when the second slot is clicked.
    /// </summary>
    private uint dwFormId;

    /// <summary>
    /// Assigned only in SetMainTopArenaData; the refresh methods and several handlers dereference
    /// it.
    /// </summary>
    private TopArenaProxy topArenaProxy;

    /// <summary>
    /// Working copy of the proxy's self info, obtained through PublicFunction.Clone. Swaps edit
    /// this object, and the refresh methods replace it with a fresh copy.
    /// </summary>
    private NGTopArenaAckSelfInfo selfInfo;

    // 未领取的积分的金币数
    private ErrorCodeWnd.ItemCoinCollect itemCoinCollect = new ErrorCodeWnd.ItemCoinCollect();

    // Use this for initialization
    void Start()
    {
    }


    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Full setup of the window, called from outside; it also re-attaches every button handler.
    /// </summary>
    public void SetMainTopArenaData()
    {
        //胜场次数
        if (TopArenaProxy.TopArenaISWin != 0)
        {
            // Shows the end window on top first when the static TopArenaISWin is non-zero; the
            // rest of the setup still runs under it.
            Game.GetUIManager().OpenWnd(TopArenaEndWnd.NAME, true, true, null, EUILayer.MaxLayer);
        }

        // Both fields set here are needed by every later call, so this method is the required
        // first call.
        topArenaProxy = Facade.Instance.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
        selfInfo = PublicFunction.Clone(topArenaProxy.TopArenaSelfInfo);
        //基础信息
        SetMainLabel(selfInfo);
        //事件
        AddEvent();
        //上阵英雄
        switch (selfInfo.byFightType)
        {
            // Fight type 3 uses the single-team layout and types 1 and 2 use the three-team
            // layout; any other value leaves both layouts as they were.
            case 3:
                SetOneHeroIcon();
                break;
            case 1:
            case 2:
                SetMoreHeroIcon();
                break;
        }
        //晋升 
        SetTopArenaUpgrade();
    }

    //晋升
    private void SetTopArenaUpgrade()
    {
        // Promotion state comes from the zone's PeakArena row: rank decides whether the button is
        // usable, and division type decides whether it is shown at all.
        PeakArena dta = DBStore.instance.getPeakArena(selfInfo.byZoneId);
        GameObject shade = PublicFunction.GetComponentByLocalPath<Transform>(promotionBtn, "Shade").gameObject;
        // A rank strictly below UpgradeNum enables promotion; with UpgradeNum 10, rank 9 enables
        // the button and rank 10 disables it.
        if (selfInfo.dwUserRank < dta.UpgradeNum)
        {
            //可以晋级           
            shade.SetActive(true);
            promotionBtn.GetComponent<BoxCollider>().enabled = true;
            // Shows the promotion fight count over the value of config entry 19, for example
            // "[b]2/5" with bold markup.
            promotionNum.text = string.Format("[b]{0}/{1}", selfInfo.byUpgradeFightCount, DBStore.instance.getPeakArenaBase(19).Value);
            promotionNum.gameObject.SetActive(true);
            // Full alpha also turns on the outline of the button's child labels.
            SetStarUpBtnAlpha(1f, promotionBtn);
        }
        else
        {
            shade.SetActive(false);
            promotionBtn.GetComponent<BoxCollider>().enabled = false;
            promotionNum.gameObject.SetActive(false);
            // Half alpha removes the child label outline, so together with the disabled collider
            // the button looks and acts inert.
            SetStarUpBtnAlpha(0.5f, promotionBtn);
        }
        //已经临近段位位 
        if (dta.Divisiontype == int.Parse(DBStore.instance.getPeakArenaBase(30).Value))
        {
            promotionBtn.SetActive(false);
        }
        else
        {
            promotionBtn.SetActive(true);
        }
    }
    //刷新可领取的幸运值
    public void RefreshHeroCoin()
    {
        // Re-reads the proxy so the claimable amount reflects the latest server data, not the
        // snapshot from setup.
        selfInfo = PublicFunction.Clone(topArenaProxy.TopArenaSelfInfo);

        // Amount shown with bold markup, for example "[b]120".
        severEarnings.text = string.Format("[b]{0}", selfInfo.dwPointCanAward);
        GameObject shade = PublicFunction.GetComponentByLocalPath<Transform>(getBtn, "Shade").gameObject;
        // Zero claimable points dims the claim button and disables its collider so it cannot be
        // clicked; any other value restores both.
        if (selfInfo.dwPointCanAward == 0)
        {
            SetStarUpBtnAlpha(0.5f, getBtn);
            getBtn.GetComponent<BoxCollider>().enabled = false;
            shade.SetActive(false);
        }
        else
        {
            shade.SetActive(false);
            SetStarUpBtnAlpha(1f, getBtn);
            getBtn.GetComponent<BoxCollider>().enabled = true;
        }
    }

    /// <summary>
    /// Redraws only the team icons from a fresh copy of the proxy data, using the same fight type
    /// dispatch as the setup.
    /// </summary>
    public void RefreshEmbattle()
    {
        selfInfo = PublicFunction.Clone(topArenaProxy.TopArenaSelfInfo);

        switch (selfInfo.byFightType)
        {
            case 3:
                SetOneHeroIcon();
                break;
            case 1:
            case 2:
                SetMoreHeroIcon();
                break;
        }
    }

    //设置基础信息
    private void SetMainLabel(NGTopArenaAckSelfInfo info)
    {
        // Fills the zone name, the hourly earnings, the rank, the claimable points and the
        // challenge cost from the given info.
        PeakArena dta = DBStore.instance.getPeakArena(info.byZoneId);
        zoneName.text = Game.GetLanguageByKey(dta.Name1);
        //计算当前每小时的
        int earningsValue = 0;
        // Walks the reward table in its enumeration order, keeping only rows of this zone's
        // division type. Each matching row overwrites the value, and the loop stops at the first
        // one whose Rank is at or above the player's rank. With rows Rank 10 → 100/h and Rank 50 →
        // 60/h, rank 30 gives 60 and rank 5 gives 100. A rank past every row keeps the last
        // matching row, and with no match the value stays 0.
        foreach (var unit in DBStore.instance.PeakArenaRewardDic())          
        {
            if (unit.Value.RewardsType == DBStore.instance.getPeakArena(info.byZoneId).Divisiontype)
            {
                earningsValue = unit.Value.RewardPerHour;
                if (unit.Value.Rank >= info.dwUserRank)
                {
                    break;
                }
            }
        }

        // Title texts per fight type; any other type leaves the previous titles in place.
        switch (info.byFightType)
        {
            case 3:
                title.text = Game.GetLanguageByKey("WuShuang000009");
                title1.text = Game.GetLanguageByKey("WuShuang000043");
                break;
            case 1:
                title.text = Game.GetLanguageByKey("WuShuang000010");
                title1.text = Game.GetLanguageByKey("WuShuang000044");
                break;
            case 2:
                title.text = Game.GetLanguageByKey("WuShuang000011");
                title1.text = Game.GetLanguageByKey("WuShuang000045");
                break;
        }
        // The hourly value is passed as a format argument to the localized text.
        earnings.text = Game.GetLanguageByKey("WuShuang000005", earningsValue);
        rankNum.text = string.Format("[b]{0}", info.dwUserRank);
        // Same claimable points text and button rule as RefreshHeroCoin, applied here during
        // setup.
        severEarnings.text = string.Format("[b]{0}", info.dwPointCanAward);

        GameObject shade = PublicFunction.GetComponentByLocalPath<Transform>(getBtn, "Shade").gameObject;
        if (info.dwPointCanAward == 0)
        {
            SetStarUpBtnAlpha(0.5f, getBtn);
            shade.SetActive(false);
            getBtn.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            SetStarUpBtnAlpha(1f, getBtn);
            shade.SetActive(false);
            getBtn.GetComponent<BoxCollider>().enabled = true;

        }
        // Challenge cost shows config entry 1, the same value MSGArenaTarget and MSGUpgrade check
        // against stamina.
        consume.text = Game.GetLanguageByKey("WuShuang000016", DBStore.instance.getPeakArenaBase(1).Value);
    }

    //设置1标队
    private void SetOneHeroIcon()
    {
        // Shows the single-team layout and hides the three-team one before drawing.
        onePar.SetActive(true);
        morePar.SetActive(false);
        HeroProxy pro = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;

        // Removes any icon left from an earlier draw in each slot. DestroyImmediate takes it out
        // within this frame, so a redraw does not find the old child or stack a second icon.
        for (int i = 0; i < oneEmbattleS.Length; i++)
        {
            Transform comp = PublicFunction.GetComponentByLocalPath<Transform>(oneEmbattleS[i], "IconPar/IconPrefab(Clone)");
            if (comp != null)
            {
                DestroyImmediate(comp.gameObject);
            }
        }
        // Each team is placed by its form id, not by its position in the list.
        for (var j = 0; j < selfInfo.vecTeams.Count; j++)
        {
            //获取上阵英雄 g表
            var vecTeamHero = new List<ulong>
            {
                selfInfo.vecTeams[j].vecTeamHero.id1,
                selfInfo.vecTeams[j].vecTeamHero.id2,
                selfInfo.vecTeams[j].vecTeamHero.id3,
                selfInfo.vecTeams[j].vecTeamHero.id4,
                selfInfo.vecTeams[j].vecTeamHero.id5,
                selfInfo.vecTeams[j].vecTeamHero.id6
            };
            for (int k = 0; k < vecTeamHero.Count; k++)
            {
                // A zero id marks an empty position and is skipped.
                if (vecTeamHero[k] != 0)
                {
                    // Slot data is written once for every non-empty hero, always with the same
                    // values. A team with no heroes therefore leaves its slot's ids untouched, and
                    // a form id outside the 31-based range throws IndexOutOfRangeException.
                    oneEmbattleS[selfInfo.vecTeams[j].dwFormId - 31].GetComponent<TopArenaMoveItem>().dwFormId =
                        selfInfo.vecTeams[j].dwFormId;
                    oneEmbattleS[selfInfo.vecTeams[j].dwFormId - 31].GetComponent<TopArenaMainItemMove>().dwFormId =
                        selfInfo.vecTeams[j].dwFormId;
                    oneEmbattleS[selfInfo.vecTeams[j].dwFormId - 31].GetComponent<TopArenaMainItemMove>().tamwc = this;
                    // The move component takes over the position stored on the slot's
                    // TopArenaMoveItem.
                    oneEmbattleS[selfInfo.vecTeams[j].dwFormId - 31].GetComponent<TopArenaMainItemMove>().pos =
                        oneEmbattleS[selfInfo.vecTeams[j].dwFormId - 31].GetComponent<TopArenaMoveItem>().pos;
                    // Hero data is looked up from HeroProxy by id for the skin, star, level, grade
                    // and player icon.
                    GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)pro.getHeroBaseInfo(vecTeamHero[k]).skinID, IconType.HeroIcon,
                        10,
                        IconSize.Thick);
                    // The icon's collider is turned off so clicks reach the slot underneath, which
                    // is what cut mode listens on.
                    go.GetComponent<BoxCollider>().enabled = false;
                    go.GetComponent<UIIconManager>().SetStar((int)(pro.getHeroBaseInfo(vecTeamHero[k]).Star));
                    go.GetComponent<UIIconManager>().SetNewHeroLv(pro.getHeroBaseInfo(vecTeamHero[k]).heroLevel);
                    go.GetComponent<UIIconManager>().SetNewHeroQuantity((int)(pro.getHeroBaseInfo(vecTeamHero[k]).grade));
                    go.GetComponent<UIIconManager>().SetPlayerIcon((int)pro.getHeroBaseInfo(vecTeamHero[k]).skinID,CampProxy.mLastSelfRank);
                    GameObject parentObj = PublicFunction.GetComponentByLocalPath<Transform>(
                            oneEmbattleS[selfInfo.vecTeams[j].dwFormId - 31].gameObject, "IconPar")
                        .gameObject;

                    // Every hero of the team is parented to the same IconPar node at scale 0.75
                    // and local origin, so they stack in one spot.
                    go.transform.parent = parentObj.transform;
                    go.transform.localScale = Vector3.one * 0.75f;
                    go.transform.localPosition = Vector3.zero;
                }
            }
        }
    }
    //设置3标队
    private void SetMoreHeroIcon()
    {
        // Shows the three-team layout and hides the single-team one before drawing.
        onePar.SetActive(false);
        morePar.SetActive(true);
        HeroProxy pro = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;

        // Clears the previous icons of all three teams' positions before any are created again.
        for (int i = 0; i < moreEmbattleS1.Length; i++)
        {
            Transform comp = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleS1[i], "IconPrefab(Clone)");
            if (comp != null)
            {
                DestroyImmediate(comp.gameObject);
            }
        }
        for (int i = 0; i < moreEmbattleS2.Length; i++)
        {
            Transform comp = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleS2[i], "IconPrefab(Clone)");
            if (comp != null)
            {
                DestroyImmediate(comp.gameObject);
            }
        }
        for (int i = 0; i < moreEmbattleS3.Length; i++)
        {
            Transform comp = PublicFunction.GetComponentByLocalPath<Transform>(moreEmbattleS3[i], "IconPrefab(Clone)");
            if (comp != null)
            {
                DestroyImmediate(comp.gameObject);
            }
        }

        // Unlike the single-team layout, team j goes to slot j, so list order decides placement.
        // More teams than moreEmbattleS entries throws.
        for (var j = 0; j < selfInfo.vecTeams.Count; j++)
        {
            //获取上阵英雄 j表
            var vecTeamHero = new List<ulong>()
            {
                selfInfo.vecTeams[j].vecTeamHero.id1,
                selfInfo.vecTeams[j].vecTeamHero.id2,
                selfInfo.vecTeams[j].vecTeamHero.id3,
                selfInfo.vecTeams[j].vecTeamHero.id4,
                selfInfo.vecTeams[j].vecTeamHero.id5,
                selfInfo.vecTeams[j].vecTeamHero.id6
            };
            // Slot ids are set for every team here, even teams with no heroes, which the cut-mode
            // handlers later read.
            moreEmbattleS[j].GetComponent<TopArenaMoveItem>().dwFormId = selfInfo.vecTeams[j].dwFormId;
            moreEmbattleS[j].GetComponent<TopArenaMainItemMove>().dwFormId = selfInfo.vecTeams[j].dwFormId;
            moreEmbattleS[j].GetComponent<TopArenaMainItemMove>().tamwc = this;
            moreEmbattleS[j].GetComponent<TopArenaMainItemMove>().pos = moreEmbattleS[j].GetComponent<TopArenaMoveItem>().pos;

            // j selects the position array: team 0 uses moreEmbattleS1, team 1 moreEmbattleS2 and
            // team 2 moreEmbattleS3.
            if (j == 0)
            {
                for (int k = 0; k < vecTeamHero.Count; k++)
                {
                    if (vecTeamHero[k] != 0)
                    {
                        GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)pro.getHeroBaseInfo(vecTeamHero[k]).skinID, IconType.HeroIcon,
                            10,
                            IconSize.Thick);
                        // Hero k is placed at position k, so empty positions stay as gaps and do
                        // not shift later heroes forward.
                        go.transform.parent = moreEmbattleS1[k].transform;
                        go.transform.localScale = Vector3.one * 0.75f;
                        go.transform.localPosition = Vector3.zero;
                        go.GetComponent<BoxCollider>().enabled = false;
                        go.GetComponent<UIIconManager>().SetStar((int)(pro.getHeroBaseInfo(vecTeamHero[k]).Star));
                        go.GetComponent<UIIconManager>().SetNewHeroLv(pro.getHeroBaseInfo(vecTeamHero[k]).heroLevel);
                        go.GetComponent<UIIconManager>().SetNewHeroQuantity((int)(pro.getHeroBaseInfo(vecTeamHero[k]).grade));
                        go.GetComponent<UIIconManager>().SetPlayerIcon((int)pro.getHeroBaseInfo(vecTeamHero[k]).skinID,CampProxy.mLastSelfRank);
                    }
                }
            }
            if (j == 1)
            {
                for (int k = 0; k < vecTeamHero.Count; k++)
                {
                    if (vecTeamHero[k] != 0)
                    {
                        // Same icon creation as the first team, differing only in the target
                        // array.
                        GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)pro.getHeroBaseInfo(vecTeamHero[k]).skinID, IconType.HeroIcon,
                            10,
                            IconSize.Thick);
                        go.transform.parent = moreEmbattleS2[k].transform;
                        go.transform.localScale = Vector3.one * 0.75f;
                        go.transform.localPosition = Vector3.zero;
                        go.GetComponent<UIIconManager>().SetStar((int)(pro.getHeroBaseInfo(vecTeamHero[k]).Star));
                        go.GetComponent<BoxCollider>().enabled = false;
                        go.GetComponent<UIIconManager>().SetNewHeroLv(pro.getHeroBaseInfo(vecTeamHero[k]).heroLevel);
                        go.GetComponent<UIIconManager>().SetNewHeroQuantity((int)(pro.getHeroBaseInfo(vecTeamHero[k]).grade));
                        go.GetComponent<UIIconManager>().SetPlayerIcon((int)pro.getHeroBaseInfo(vecTeamHero[k]).skinID,CampProxy.mLastSelfRank);
                    }
                }
            }
            if (j == 2)
            {
                for (int k = 0; k < vecTeamHero.Count; k++)
                {
                    if (vecTeamHero[k] != 0)
                    {
                        // Same icon creation as the first team, placed into the third team's
                        // positions.
                        GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)pro.getHeroBaseInfo(vecTeamHero[k]).skinID, IconType.HeroIcon,
                            10,
                            IconSize.Thick);
                        go.transform.parent = moreEmbattleS3[k].transform;
                        go.transform.localScale = Vector3.one * 0.75f;
                        go.transform.localPosition = Vector3.zero;
                        go.GetComponent<BoxCollider>().enabled = false;
                        go.GetComponent<UIIconManager>().SetStar((int)(pro.getHeroBaseInfo(vecTeamHero[k]).Star));
                        go.GetComponent<UIIconManager>().SetNewHeroLv(pro.getHeroBaseInfo(vecTeamHero[k]).heroLevel);
                        go.GetComponent<UIIconManager>().SetNewHeroQuantity((int)(pro.getHeroBaseInfo(vecTeamHero[k]).grade));
                        go.GetComponent<UIIconManager>().SetPlayerIcon((int)pro.getHeroBaseInfo(vecTeamHero[k]).skinID,CampProxy.mLastSelfRank);
                    }
                }
            }
        }
    }
    //队伍调整
    public void SetItemEnterCamp(uint cFormId, int cPos, uint tFormId, int tPos)
    {
        // Public entry for a swap between source form cFormId and target form tFormId; the slot
        // components get a reference to this component in the icon methods.
        RefreshMoveItem(cFormId, cPos, tFormId, tPos);
    }

    /**
     * 获取移动/交换的FormId的队伍
     */
    private void RefreshMoveItem(uint cFormId, int cPos, uint tFormId, int tPos)
    {
        // Defaults stay in use when a form id is not found in the list.
        TopArenaOneTeam cFormTeam = new TopArenaOneTeam();
        TopArenaOneTeam tFormTeam = new TopArenaOneTeam();
        // Both teams are copied before anything is written. The second loop overwrites the source
        // entry first, so reading the target from the live list after that would hand back the
        // already swapped value.
        for (var i = 0; i < selfInfo.vecTeams.Count; i++)
        {
            if (selfInfo.vecTeams[i].dwFormId == cFormId)
            {
                cFormTeam = PublicFunction.Clone(selfInfo.vecTeams[i]);
            }
            if (selfInfo.vecTeams[i].dwFormId == tFormId)
            {
                tFormTeam = PublicFunction.Clone(selfInfo.vecTeams[i]);
            }
        }
        //重新赋值
        for (var i = 0; i < selfInfo.vecTeams.Count; i++)
        {
            if (selfInfo.vecTeams[i].dwFormId == cFormId)
            {
                if (tFormTeam != null)
                {
                    selfInfo.vecTeams[i].byGiftId = tFormTeam.byGiftId;
                    selfInfo.vecTeams[i].dwTeamPower = tFormTeam.dwTeamPower;
                    selfInfo.vecTeams[i].vecTeamHero = tFormTeam.vecTeamHero;
                }
            }
            if (selfInfo.vecTeams[i].dwFormId == tFormId)
            {
                if (cFormTeam != null)
                {
                    selfInfo.vecTeams[i].byGiftId = cFormTeam.byGiftId;
                    selfInfo.vecTeams[i].dwTeamPower = cFormTeam.dwTeamPower;
                    selfInfo.vecTeams[i].vecTeamHero = cFormTeam.vecTeamHero;
                }
            }
        }
        // Redraws from the edited snapshot, then SaveEmbattle leaves cut mode and sends the new
        // layout.
        switch (selfInfo.byFightType)
        {
            case 3:
                SetOneHeroIcon();
                break;
            case 1:
            case 2:
                SetMoreHeroIcon();
                break;
        }
        //保存阵型
        SaveEmbattle();
    }

    //事件
    private void AddEvent()
    {
        //挑战
        UIEventListener.Get(challengeBtn).onClick = MSGArenaTarget;

        //阵型
        UIEventListener.Get(adjustBtn).onClick = MSGArenaEmabttle;

        //说明
        UIEventListener.Get(explainBtn).onClick = MSGArenaInstruction;

        //排行
        UIEventListener.Get(rankBtn).onClick = MSGArenaRank;

        //战报
        UIEventListener.Get(fightLogBtn).onClick = MSGArenaRecord;


        //晋阶
        UIEventListener.Get(promotionBtn).onClick = MSGUpgrade;

        //幸运值
        UIEventListener.Get(getBtn).onClick = MSGHeroCoin;

        //剪切
        UIEventListener.Get(cutBtn).onClick = MSGCut;

        //取消剪切
        UIEventListener.Get(CancelBtn).onClick = MSGCancel;

        //巅峰商店
        UIEventListener.Get(topArenaShopBtn).onClick = MSGShop;
    }


    //规则说明
    private void MSGArenaInstruction(GameObject go)
    {
        // Opens the rules window for this mode on the top layer.
        Game.GetUIManager().OpenWnd(CampInstructionWnd.NAME, false, true,
                    CampSys.WuShuang, EUILayer.MaxLayer);
        CloseCut();
    }

    //点击巅峰排名
    private void MSGArenaRank(GameObject go)
    {
        //重置剪切状态
        CloseCut();
        //发送请求
        TopArenaProxy.SendReqTopArenaRank(0, topArenaProxy.TopArenaSelfInfo.byZoneId);
        // Sends the rank request for the current zone and then opens the rank window, passing the
        // zone id as an int.
        Game.GetUIManager().OpenWnd(TopPVPRankWnd.NAME, true, true, (int)topArenaProxy.TopArenaSelfInfo.byZoneId, EUILayer.MaxLayer);
    }

    //点击战报
    private void MSGArenaRecord(GameObject go)
    {
        //重置剪切状态
        CloseCut();
        //发送请求
        TopArenaProxy.SendReqTopArenaFightLog();
        // Sends the fight log request, then opens the record window.
        Game.GetUIManager().OpenWnd(TopPVPRecordWnd.NAME, true, true, null, EUILayer.MaxLayer);
    }

    //点击挑战
    public void MSGArenaTarget(GameObject go)
    {
        // A challenge needs the proxy info and the zone's config row; without either, only the cut
        // reset runs.
        if (topArenaProxy.TopArenaSelfInfo != null)
        {
            PeakArena dta = DBStore.instance.getPeakArena(topArenaProxy.TopArenaSelfInfo.byZoneId);
            if (dta != null)
            {
                // The server time must lie strictly between OpenTime[0].id and OpenTime[0].count;
                // with 100 and 200, a time of 150 passes while 100 or 200 fails and shows the
                // notice.
                if (dta.OpenTime[0].id < Game.GetTimeManager().serverRemainTime() && dta.OpenTime[0].count > Game.GetTimeManager().serverRemainTime())
                {
                    // The stamina check uses config entry 1, the cost shown in the consume label.
                    if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_STAMINA, int.Parse(DBStore.instance.getPeakArenaBase(1).Value), false))
                    {
                        // The rival window is opened before the target request with argument 1 is
                        // sent.
                        Game.GetUIManager().OpenWnd(TopPVPRivalWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        TopArenaProxy.SendReqTopArenaTarget(1);
                    }
                }
                else
                {
                    // Outside the time window a notification with a localized message is sent
                    // instead.
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xDC18"));
                }
            }
        }
        //重置剪切状态
        CloseCut();
    }

    //阵容调整
    private void MSGArenaEmabttle(GameObject go)
    {
        // Requests team info for form ids 3, 1 and 2, in that order, then opens the team setup
        // window.
        List<byte> vecFormIds = new List<byte>() { 3, 1, 2 };
        TopArenaProxy.SendReqTopArenaTeamInfo(vecFormIds);
        Game.GetUIManager().OpenWnd(TopArenaEmbattleWnd.NAME, true, true, null, EUILayer.MaxLayer);
        CloseCut();
    }

    //晋阶
    private void MSGUpgrade(GameObject go)
    {
        //挑战
        if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_STAMINA, int.Parse(DBStore.instance.getPeakArenaBase(1).Value), false))
        {
            // Promotion uses the same stamina check as a challenge but skips the time window
            // check, and sends target argument 2.
            TopArenaProxy.SendReqTopArenaTarget(2);
        }
        //重置剪切状态
        CloseCut();
    }

    //领取积分
    private void MSGHeroCoin(GameObject go)
    {
        // Nothing is sent when the snapshot shows no claimable points.
        if (selfInfo.dwPointCanAward != 0)
        {
            // itemCoinCollect is a reused field, so it is cleared first; otherwise each click
            // would add another entry.
            itemCoinCollect.collects.Clear();
            ErrorCodeWnd.ItemCoinCollectInfo info = new ErrorCodeWnd.ItemCoinCollectInfo();
            info.tid = 15;
            UISprite sprite = PublicFunction.GetComponentByLocalPath<UISprite>(severEarnings.gameObject, "Sprite");
            // The entry starts at the world position of the Sprite child under the claimable
            // points label.
            info.pos = sprite.transform.position;
            info.localScale = Vector3.one;
            info.type = 1;
            // Claimable amount from the snapshot, cast from uint to int.
            info.count = (int)selfInfo.dwPointCanAward;
            itemCoinCollect.collects.Add(info);
            itemCoinCollect.useItemPos = true;
            itemCoinCollect.playItemScale = false;
            itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.LEFT;
            // Sends the request right away instead of opening the award window.
            SeverDrawHeroCoin(null);
        }
        //重置剪切状态
        CloseCut();
    }

    private void MSGGetHeroCoinClose(GameObject go)
    {
        // Hides the award panel.
        getAwardWnd.SetActive(false);
    }

    private void SeverDrawHeroCoin(GameObject go)
    {
        // The collect data goes with the request. selfInfo is not changed here, so the button
        // state changes only when RefreshHeroCoin runs.
        TopArenaProxy.SendReqTopArenaHeroCoin(itemCoinCollect);
        getAwardWnd.SetActive(false);
    }

    //剪切
    private void MSGCut(GameObject go)
    {
        // Builds one flag per team that is true when any of its six hero ids is non-zero.
        List<bool> bList = new List<bool>();
        for (int i = 0; i < selfInfo.vecTeams.Count; i++)
        {
            bool isTeam = false;
            var vecTeamHero = new List<ulong>
            {
                selfInfo.vecTeams[i].vecTeamHero.id1,
                selfInfo.vecTeams[i].vecTeamHero.id2,
                selfInfo.vecTeams[i].vecTeamHero.id3,
                selfInfo.vecTeams[i].vecTeamHero.id4,
                selfInfo.vecTeams[i].vecTeamHero.id5,
                selfInfo.vecTeams[i].vecTeamHero.id6
            };
            for (int k = 0; k < vecTeamHero.Count; k++)
            {
                if (vecTeamHero[k] != 0)
                {
                    isTeam = true;
                }
            }
            bList.Add(isTeam);
        }
        // Cut mode is refused with a notification if any team is empty, so every swap moves a team
        // that has heroes. An empty team list passes.
        for (int i = 0; i < bList.Count; i++)
        {
            if (bList[i] == false)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("WuShuang000055"));
                return;
            }
        }

        // Entering cut mode works on both layouts, including the hidden one: colliders on, bright
        // background, click routed to MSGEmabttleItem, "Exchange" marker shown.
        isMove = true;
        CancelBtn.SetActive(true);
        cutBtn.SetActive(false);
        for (int i = 0; i < moreEmbattleS.Length; i++)//移动阵容按钮
        {
            moreEmbattleS[i].GetComponent<BoxCollider>().enabled = true;
            UISprite iconSp = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i], "BG");
            iconSp.spriteName = "SG_UI_BTOPPVP_BK2bright";
            UIEventListener.Get(moreEmbattleS[i].gameObject).onClick = MSGEmabttleItem;
            UISprite emborderbg = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Exchange");
            UISprite embtbg = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Move");
            emborderbg.gameObject.SetActive(true);
            embtbg.gameObject.SetActive(false);
        }

        for (int i = 0; i < oneEmbattleS.Length; i++)
        {
            oneEmbattleS[i].GetComponent<BoxCollider>().enabled = true;
            UISprite iconSp = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i], "BG");
            iconSp.spriteName = "SG_UI_BTOPPVP_BK2bright";
            UIEventListener.Get(oneEmbattleS[i].gameObject).onClick = MSGEmabttleItem;
            UISprite emborderbg = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Exchange");
            UISprite embtbg = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Move");
            emborderbg.gameObject.SetActive(true);
            embtbg.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns all slots to idle: colliders off, normal background, both markers hidden. It is also
    /// the click handler of the slot picked first, so clicking it again cancels.
    /// </summary>
    private void MSGCancel(GameObject go)
    {
        isMove = false;
        CancelBtn.SetActive(false);
        cutBtn.SetActive(true);
        // Click handlers are left as they are; with the colliders off they cannot fire, and MSGCut
        // re-assigns them on the next entry.
        for (int i = 0; i < moreEmbattleS.Length; i++)//移动阵容按钮
        {
            moreEmbattleS[i].GetComponent<BoxCollider>().enabled = false;
            UISprite iconSp = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i], "BG");
            iconSp.spriteName = "SG_UI_BTOPPVP_fightbk2";
            UISprite emborderbg = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Exchange");
            UISprite embtbg = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Move");
            emborderbg.gameObject.SetActive(false);
            embtbg.gameObject.SetActive(false);
        }
        for (int i = 0; i < oneEmbattleS.Length; i++)
        {
            oneEmbattleS[i].GetComponent<BoxCollider>().enabled = false;
            UISprite iconSp = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i], "BG");
            iconSp.spriteName = "SG_UI_BTOPPVP_fightbk2";
            UISprite emborderbg = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Exchange");
            UISprite embtbg = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Move");
            emborderbg.gameObject.SetActive(false);
            embtbg.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Does the same reset as MSGCancel and then sends the whole snapshot. The three reset blocks
    /// must be kept in step when sprite names or child paths change.
    /// </summary>
    private void SaveEmbattle()
    {
        isMove = false;
        CancelBtn.SetActive(false);
        cutBtn.SetActive(true);
        for (int i = 0; i < moreEmbattleS.Length; i++)//移动阵容按钮
        {
            moreEmbattleS[i].GetComponent<BoxCollider>().enabled = false;
            UISprite iconSp = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i], "BG");
            iconSp.spriteName = "SG_UI_BTOPPVP_fightbk2";
            UISprite emborderbg = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Exchange");
            UISprite embtbg = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Move");
            emborderbg.gameObject.SetActive(false);
            embtbg.gameObject.SetActive(false);
        }

        for (int i = 0; i < oneEmbattleS.Length; i++)
        {
            oneEmbattleS[i].GetComponent<BoxCollider>().enabled = false;
            UISprite iconSp = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i], "BG");
            iconSp.spriteName = "SG_UI_BTOPPVP_fightbk2";
            UISprite emborderbg = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Exchange");
            UISprite embtbg = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Move");
            emborderbg.gameObject.SetActive(false);
            embtbg.gameObject.SetActive(false);
        }

        // The save request wraps one entry holding the current fight type and every team in list
        // order, taken from the already swapped snapshot.
        List<TopArenaType> vecTeams = new List<TopArenaType>();
        TopArenaType teb = new TopArenaType();
        teb.byFightType = selfInfo.byFightType;
        for (int i = 0; i < selfInfo.vecTeams.Count; i++)
        {
            teb.vecTeams.Add(selfInfo.vecTeams[i]);
        }
        vecTeams.Add(teb);
        TopArenaProxy.SendReqArenaSaveTeamInfo(vecTeams);
    }

    /// <summary>
    /// Shared reset used by the non-swap buttons so that leaving the window never keeps a
    /// half-finished selection.
    /// </summary>
    private void CloseCut()
    {
        isMove = false;
        CancelBtn.SetActive(false);
        cutBtn.SetActive(true);
        for (int i = 0; i < moreEmbattleS.Length; i++)//移动阵容按钮
        {
            moreEmbattleS[i].GetComponent<BoxCollider>().enabled = false;
            UISprite iconSp = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i], "BG");
            iconSp.spriteName = "SG_UI_BTOPPVP_fightbk2";
            UISprite emborderbg = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Exchange");
            UISprite embtbg = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Move");
            emborderbg.gameObject.SetActive(false);
            embtbg.gameObject.SetActive(false);
        }
        for (int i = 0; i < oneEmbattleS.Length; i++)
        {
            oneEmbattleS[i].GetComponent<BoxCollider>().enabled = false;
            UISprite iconSp = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i], "BG");
            iconSp.spriteName = "SG_UI_BTOPPVP_fightbk2";
            UISprite emborderbg = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Exchange");
            UISprite embtbg = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Move");
            emborderbg.gameObject.SetActive(false);
            embtbg.gameObject.SetActive(false);
        }
    }

    //阵容交换开始
    private void MSGEmabttleItem(GameObject go)
    {
        // Remembers the picked slot's form id as the swap source.
        dwFormId = go.GetComponent<TopArenaMoveItem>().dwFormId;
        isMove = false;
        // Type 3 works on the single-team slots; every other type falls to the three-team slots.
        switch (selfInfo.byFightType)
        {
            case 3:
                for (int i = 0; i < oneEmbattleS.Length; i++)
                {
                    UISprite emborderbg = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Exchange");
                    UISprite embtbg = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i].gameObject, "Move");
                    if (oneEmbattleS[i].GetComponent<TopArenaMoveItem>().dwFormId == dwFormId)
                    {
                        // The picked slot now cancels on click and shows the idle background with
                        // no marker.
                        UIEventListener.Get(oneEmbattleS[i]).onClick = MSGCancel;
                        UISprite iconSp = PublicFunction.GetComponentByLocalPath<UISprite>(oneEmbattleS[i], "BG");
                        iconSp.spriteName = "SG_UI_BTOPPVP_fightbk2";
                        emborderbg.gameObject.SetActive(false);
                        embtbg.gameObject.SetActive(false);
                    }
                    else
                    {
                        // Every other slot now completes the swap on click and shows the "Move"
                        // marker; their colliders stay enabled from MSGCut.
                        UIEventListener.Get(oneEmbattleS[i]).onClick = MSGEmbattleMove;
                        emborderbg.gameObject.SetActive(false);
                        embtbg.gameObject.SetActive(true);
                    }
                }
                break;
            default:
                for (int i = 0; i < moreEmbattleS.Length; i++)
                {
                    UISprite emborderbg = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Exchange");
                    UISprite embtbg = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i].gameObject, "Move");
                    if (moreEmbattleS[i].GetComponent<TopArenaMoveItem>().dwFormId == dwFormId)
                    {
                        // Same rule as the single-team branch, applied to the three-team slots.
                        UIEventListener.Get(moreEmbattleS[i]).onClick = MSGCancel;
                        UISprite iconSp = PublicFunction.GetComponentByLocalPath<UISprite>(moreEmbattleS[i], "BG");
                        iconSp.spriteName = "SG_UI_BTOPPVP_fightbk2";
                        emborderbg.gameObject.SetActive(false);
                        embtbg.gameObject.SetActive(false);
                    }
                    else
                    {
                        UIEventListener.Get(moreEmbattleS[i]).onClick = MSGEmbattleMove;
                        emborderbg.gameObject.SetActive(false);
                        embtbg.gameObject.SetActive(true);
                    }
                }
                break;
        }
    }

    private void MSGEmbattleMove(GameObject go)
    {
        // Uses the stored source and the clicked slot's own form id and position as the target;
        // the source position is passed as 0.
        isMove = false;
        SetItemEnterCamp(dwFormId, 0, go.GetComponent<TopArenaMoveItem>().dwFormId,
        go.GetComponent<TopArenaMoveItem>().pos);
    }

    private void MSGShop(GameObject go)
    {
        // The shop type is set on the static before the window opens, so the window can read it
        // while opening.
        PlayerShopWnd.mTypeSign = EShopType.PEAK_SHOP;
        Game.GetUIManager().OpenWnd(PlayerShopWnd.NAME, true, true, null, EUILayer.MaxLayer);
        var proxy = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
        if (proxy != null)
        {
            // Clears the received flag before requesting the items; without a MallProxy the window
            // still opens but no request is sent.
            proxy.isRecvData = false;
            proxy.SendShopDatasItems();
        }
        CloseCut();
    }

    /// <summary>
    /// 设置子节点中所有Widget组件的alpha值，同时设置文字效果
    /// </summary>
    /// <param name="value"></param>
    /// <param name="btn"></param>
    private void SetStarUpBtnAlpha(float value, GameObject btn)
    {
        // The button root gets the alpha only when it has a UIWidget.
        if (btn.GetComponent<UIWidget>() != null)
        {
            btn.GetComponent<UIWidget>().alpha = value;
        }
        // Only direct children are checked, and only those with a label get their effect changed:
        // an outline at alpha 1 or higher, none below it.
        for (int i = 0; i < btn.transform.childCount; i++)
        {
            GameObject go = btn.transform.GetChild(i).gameObject;
            if (go.GetComponent<UIWidget>() != null
                && go.GetComponent<UILabel>() != null)
            {
                if (value >= 1f)
                {
                    go.GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline;
                }
                else
                {
                    go.GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
                }
            }
        }
    }
}
