/*
 * Drives the camp resource mine screen: three of the player's own mines (panels under
 * CampResMain/Mine) and, after a match, three of a rival's mines (panels under CampResMain/Other),
 * both mirrored on the scene objects Res1 to Res3. Start caches the UI nodes, routes the click of
 * every child collider to DealClickUIButton, and starts a one-second and a thirty-second repeating
 * timer. It then either requests the player's mine data or, when CampResWnd.mIsInBattle is
 * nonzero, heads straight back into the rival view. Server replies arrive through the RetrunAck
 * methods, which rebuild the screen with InitData or InitDataOther and then the periodic
 * mine-state refresh; the isOtherRes flag decides whether InitData30Time or InitData30Timeother
 * draws. Matchmaking is a small state machine on findtime that oneSecondRun advances, and silver
 * gains are animated against the stored baselines fight and fight1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SanGuo.DB;
using SanGuo.Protocol;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using UnityEngine;

public class HRSceneCampResWndComponent : MonoBehaviour
{
    public bool DebugSign = true;

    /// <summary>
    /// Per-mine coin prototypes; after a reward, ShowInGold clones the one belonging to the mine in
    /// mMainResSignNow eight times.
    /// </summary>
    public GameObject coin1;
    public GameObject coin2;
    public GameObject coin3;
    /// <summary>
    /// Template for the target marker that the flying coins travel to in LoadCoinMethod.
    /// </summary>
    public GameObject coinShow;

    /// <summary>
    /// These four panels are looked up by child path in Start, so values assigned to these public
    /// fields beforehand are replaced.
    /// </summary>
    public HRUICampResEntry mCampResEntry;
    public HRUICampResRecord mCampResRecord;
    public CampResRanking mCampResRanking;
    public UI_CampEmbattle mEnemyInfoWnd;
    private GameObject mRule;

    /// <summary>
    /// Own-mine panels CampResMain/Mine/1 to 3; the digit in each node name is the mine number that
    /// button clicks read back from their parent's name.
    /// </summary>
    private GameObject mObjSingleMine1;
    private GameObject mObjSingleMine2;
    private GameObject mObjSingleMine3;

    /// <summary>
    /// Rival-mine panels CampResMain/Other/1 to 3, filled by InitDataOneResOther and
    /// InitData30Timeother.
    /// </summary>
    private GameObject oObjSingleMine1;
    private GameObject oObjSingleMine2;
    private GameObject oObjSingleMine3;

    /// <summary>
    /// Silver label that FightMove rewrites on every update of the counting animation.
    /// </summary>
    private UILabel silverNum;

    /// <summary>
    /// Badge that CardCloseShow flies from a card to its destination; MoveOver hides it again.
    /// </summary>
    public GameObject mObjBuffMove;

    /// <summary>
    /// Boost badges, one per mine; InitData30Time shows each with the remaining boost time, and
    /// UpdataStationedLabel shifts it by vecto1 while the mine's garrison label is visible.
    /// </summary>
    public GameObject mObjBuff1;
    public GameObject mObjBuff2;
    public GameObject mObjBuff3;

    /// <summary>
    /// Searching panel shown while a match request is pending; oneSecondRun or the match handlers
    /// hide it again on timeout, success or error.
    /// </summary>
    public GameObject Find;

    /// <summary>
    /// Match state counter advanced once per second by oneSecondRun: 0 is idle, 1 starts a search,
    /// 100 marks a match reply and 200 an error reply, and each range has a threshold that fires
    /// its next step.
    /// </summary>
    public int findtime = 0;
    public UILabel FindText;

    /// <summary>
    /// Set by the Get click and cleared when the reward or mine info reply arrives; while set,
    /// RefreshGolds leaves the silver label unchanged.
    /// </summary>
    private bool ShowRewardIng = false;
    /// <summary>
    /// True while the rival's mines are on screen; InitData30Time draws only when it is false and
    /// InitData30Timeother only when it is true.
    /// </summary>
    private bool isOtherRes = false;

    // 默认打开的是采集副本一
    public uint mMainResSignNow = 1; //副本选中标记(全局)

    /// <summary>
    /// Mine type per mine number as sent with the mine data, 0 when that mine is absent;
    /// InitDataOneRes chooses which buttons to show from it. mMainResSignNow above holds the mine
    /// number, 1 to 3, that the last click acted on.
    /// </summary>
    private uint mMainResSign1 = 0; //资矿一采集副本标记（4种）
    private uint mMainResSign2 = 0; //资矿二采集副本标记（4种）
    private uint mMainResSign3 = 0; //资矿三采集副本标记（4种）

    /// <summary>
    /// Whole periods of 30 since the mine's last reward, or -1 when a boosted mine also has an item
    /// drop pending; InitData30Time turns this into the Get button's icon.
    /// </summary>
    private int mResGetGiftNum1; //可领取的资源1次数
    private int mResGetGiftNum2; //可领取的资源2次数
    private int mResGetGiftNum3; //可领取的资源3次数

    /// <summary>
    /// Remaining boost time per mine, recomputed from server time on every refresh; 0 means the
    /// mine is not boosted.
    /// </summary>
    private uint mMainResSign1LessTime = 0; //倒计时1
    private uint mMainResSign2LessTime = 0; //倒计时2
    private uint mMainResSign3LessTime = 0; //倒计时3

    /// <summary>
    /// Offset given to a boost badge while the mine's garrison label is shown; otherwise the badge
    /// sits at the local origin.
    /// </summary>
    private Vector3 vecto1 = new Vector3(0, -40, 0);

    /// <summary>
    /// Coin target marker, kept in a field so OverMove can reveal it when a coin arrives.
    /// </summary>
    private GameObject tempcoin1;
    /// <summary>
    /// Silver at the last reward or InitData; RetrunAckMineReward shows info.silver minus this as
    /// the silver gained, then moves it forward to the new total.
    /// </summary>
    private int fight1;

    /// <summary>
    /// Silver value the counting animation starts from; ModifyFight moves it to the new total when
    /// a count finishes.
    /// </summary>
    private int fight;
    private UISprite Title;
    private UILabel TitleLabel;
    /// <summary>
    /// Protection time, copied from the proxy in InitData, counted down once a second and zeroed
    /// when a reward is collected.
    /// </summary>
    private int ProtectionTime;
    private UILabel OtherBodyLessTimeLab;

    private UILabel TBottomLeftop;

    public UILabel OtherBodyLessTimeLabUp;
    /// <summary>
    /// Time left to act in the rival view, counted down by oneSecondRun; BtnOtherCollect refuses to
    /// start a raid once it has reached 0.
    /// </summary>
    public float OtherBodyLessTime = 0;

    private GameObject mObjLast;
    /// <summary>
    /// The Get button clicked for the pending reward; RetrunAckMineReward hides it when the reply
    /// arrives.
    /// </summary>
    private GameObject chooseobj;

    /// <summary>
    /// Unlock requirements keyed by mine number; InitDataOneRes indexes it with 1, 2 and 3
    /// directly, so each of those keys must be present or the lookup throws KeyNotFoundException.
    /// </summary>
    private Dictionary<int, CampMineUnlock> LoadingTipDic = new Dictionary<int, CampMineUnlock>();

    /// <summary>
    /// Placeholder instances; Start replaces proxy, proxy1 and info with the registered proxies and
    /// the player's base info.
    /// </summary>
    public CampResProxy proxy = new CampResProxy();
    private PlayerProxy proxy1 = new PlayerProxy();
    private PlayerBaseInfo info = new PlayerBaseInfo();

    void Start()
    {
        // The back key runs the same exit as CloseBtn; DealClickUIButtonAndr pops this callback
        // again before leaving.
        Game.Instance().PushKeyPressedCallBack(() => { DealClickUIButtonAndr(); });

        // Passing true includes inactive children, so buttons hidden at this moment still reach
        // DealClickUIButton once they are shown.
        BoxCollider[] All = gameObject.GetComponentsInChildren<BoxCollider>(true);

        foreach (BoxCollider locBoxCollider in All)
        {
            UIEventListener.Get(locBoxCollider.gameObject).onClick = this.DealClickUIButton;
        }

        // Requests the three formations that UpdataStationedLabel later checks, one per mine.
        EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kArenaFormId1);
        EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kArenaFormId2);
        EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kArenaFormId3);

        // All lookups below use paths relative to this object, so they must match the child
        // hierarchy exactly.
        mCampResEntry = PublicFunction.GetComponentByLocalPath<HRUICampResEntry>(gameObject, "CampResEntry");
        mCampResRecord = PublicFunction.GetComponentByLocalPath<HRUICampResRecord>(gameObject, "CampResRecord");
        mCampResRanking = PublicFunction.GetComponentByLocalPath<CampResRanking>(gameObject, "CampRanking");
        mEnemyInfoWnd = PublicFunction.GetComponentByLocalPath<UI_CampEmbattle>(gameObject, "EnemyInfoWnd");

        mRule = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Rule").gameObject;
        mObjBuffMove = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/TopLeft/BuffMove").gameObject;

        //第1块
        mObjSingleMine1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/Mine/1").gameObject;
        mObjSingleMine2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/Mine/2").gameObject;
        mObjSingleMine3 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/Mine/3").gameObject;

        oObjSingleMine1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/Other/1").gameObject;
        oObjSingleMine2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/Other/2").gameObject;
        oObjSingleMine3 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/Other/3").gameObject;

        // Each boost badge lives under its own mine's Text node.
        mObjBuff1 = PublicFunction.GetComponentByLocalPath<Transform>(mObjSingleMine1.gameObject, "Text/Buff1").gameObject;
        mObjBuff2 = PublicFunction.GetComponentByLocalPath<Transform>(mObjSingleMine2.gameObject, "Text/Buff2").gameObject;
        mObjBuff3 = PublicFunction.GetComponentByLocalPath<Transform>(mObjSingleMine3.gameObject, "Text/Buff3").gameObject;

        // Both battle buttons print camp base entry 110, the same amount that BtnGoBattle and
        // BtnGoBattle1 check the player's gold against.
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "CampResMain/BottomRight/BtnGoBattle/Label1").text = "[b]" + DBStore.instance.getCampBase(110).Value;
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "CampResMain/Other/BottomRight/BtnGoBattle1/Label1").text = "[b]" + DBStore.instance.getCampBase(110).Value;

        Find = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/Find").gameObject;
        FindText = PublicFunction.GetComponentByLocalPath<UILabel>(Find.gameObject, "GameObject/Label");
        // The searching panel starts hidden and the match counter idle until a battle button
        // starts a search.
        Find.SetActive(false);
        findtime = 0;

        Title = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "CampResMain/Top/Title");
        TitleLabel = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "CampResMain/Top/Title/Label");

        // Rival-view labels: the countdown at the top and, filled by RetrunAckMatchMine1, the
        // remaining count from the match reply at the bottom left.
        OtherBodyLessTimeLab = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "CampResMain/Other/Top/Time");
        TBottomLeftop = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "CampResMain/Other/BottomLeft/Time");

        silverNum = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "CampResMain/TopRight/Gold1/Label");

        // oneSecondRun drives the countdowns and the match state; InitData30Time redraws mine
        // states every 30 seconds and returns at once while the rival view is open.
        InvokeRepeating("oneSecondRun", 0f, 1f);
        InvokeRepeating("InitData30Time", 0, 30);

        LoadingTipDic = DBStore.instance.CampMineUnlockDic();

        // Record, ranking and rule panels start hidden; RetrunAckMineDefRecord reopens the record
        // panel.
        mCampResRecord.gameObject.SetActive(false);
        mCampResRanking.gameObject.SetActive(false);

        mRule.gameObject.SetActive(false);

        //---------------------------------------
        proxy = Facade.Instance.RetrieveProxy(CampResProxy.NAME) as CampResProxy;
        // Without the registered proxy the rest of setup, including the data request and the
        // background music, is skipped.
        if (proxy == null)
        {
            return;
        }
        proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        info = proxy1.playerBaseInfo;

        // mIsInBattle is 0 on normal entry, and BtnOtherCollect sets it to 11 before a raid, so a
        // nonzero value here sends the screen back to the rival view.
        if (CampResWnd.mIsInBattle == 0)
        {
            proxy.SendReqMineInfo();
        }
        else
        {
            // Time left is camp base entry 98 minus the time elapsed since
            // CampResProxy.mTestLessTime; int minus uint is computed as long, so the result can go
            // negative and is clamped to 0. For example, a stored 300 with 120 elapsed leaves 180.
            OtherBodyLessTime = int.Parse(DBStore.instance.getCampBase(98).Value) - ((uint)Game.GetTimeManager().serverTime - CampResProxy.mTestLessTime);
            if (OtherBodyLessTime <= 0)
            {
                OtherBodyLessTime = 0;
            }
            // Setting findtime to 100 makes oneSecondRun open the rival view two ticks later, the
            // same path a live match reply takes.
            RetrunAckMatchMine();
        }
        // Background track id is read from role base entry 122.
        int audioname = int.Parse(DBStore.instance.getRoleBase(122).Value);
        Game.GetAudioManager().PlayBackgroundMusic(audioname);
    }

    /// <summary>
    /// 一秒运行一次
    /// </summary>
    void oneSecondRun()
    {
        // Both countdown labels update each tick; the notice fires only on the tick that brings
        // the value to exactly 0, because at 0 this block is skipped.
        if (OtherBodyLessTime > 0)
        {
            OtherBodyLessTime--;
            if (OtherBodyLessTimeLab != null)
            {
                OtherBodyLessTimeLab.text = string.Format(Game.GetLanguageByKey("CampMineTitle00022"), PublicFunction.TransTimeSecondIntToStringRemoveHour((int)OtherBodyLessTime));
            }
            if (OtherBodyLessTimeLabUp != null)
            {
                OtherBodyLessTimeLabUp.text = string.Format(Game.GetLanguageByKey("CampMineTitle00022"), PublicFunction.TransTimeSecondIntToStringRemoveHour((int)OtherBodyLessTime));
            }
            if (OtherBodyLessTime == 0)
            {
                Facade.Instance.SendNotification(NotificationEnum.kShowMotdWnd, (string.Format(Game.GetLanguageByKey("CampMineDes00004"))));
            }
        }
        // ProtectionTime only counts down here; RetrunAckMineInfo reads it to show the notice.
        if (ProtectionTime > 0)
        {
            ProtectionTime--;
        }
        // From 1 to 19 a search is running, and reaching 20 times it out; 100 and 200 are set by
        // the match and error replies and fire their handlers at 102 and 202. Example: a search
        // started at 1 with no reply reaches 20 after 19 ticks; a match reply at 100 becomes 101,
        // then 102, which calls RetrunAckMatchMine1 and resets the counter to 0. The else-if order
        // keeps 100 and above out of the timeout branch.
        if (findtime >= 1)
        {
            findtime++;
            if (findtime >= 200)
            {
                if (findtime >= 202)
                {
                    RetrunAckMatchMineError1();
                }
            }
            else if (findtime >= 100)
            {
                if (findtime >= 102)
                {
                    RetrunAckMatchMine1();
                }
            }
            else if (findtime >= 20)
            {
                findtime = 0;
                Find.SetActive(false);

                Facade.Instance.SendNotification(NotificationEnum.kShowMotdWnd, (string.Format(Game.GetLanguageByKey("CampMineDes00008"))));  // 显示自定义提示
            }
        }
    }

    /// <summary>
    /// Sets the icon of the mine's Get button and shows or hides it; InitData30Time passes an empty
    /// name together with false to hide it.
    /// </summary>
    void SetGiftShow(GameObject obj, string str, bool bol = true)
    {
        GameObject obj1 = PublicFunction.GetComponentByLocalPath<Transform>(obj.gameObject, "Get").gameObject;
        UISprite sptrite1 = PublicFunction.GetComponentByLocalPath<UISprite>(obj1.gameObject, "Icon");
        sptrite1.spriteName = str;
        obj1.SetActive(bol);
    }

    void Update()
    {
    }

    #region RecvEvent

    /// <summary>
    /// Mine info reply: clears the reward and rival flags so the own view is drawn, rebuilds it,
    /// and shows the remaining protection time in a notice if any is left.
    /// </summary>
    public void RetrunAckMineInfo()
    {
        ShowRewardIng = false;
        isOtherRes = false;
        InitData();
        UpdataStationedLabel();
        if (ProtectionTime > 0)
        {
            Facade.Instance.SendNotification(NotificationEnum.kShowMotdWnd, (string.Format(Game.GetLanguageByKey("CampMineDes00001"), (PublicFunction.TransTimeSecondIntToStringToZheng1(ProtectionTime)))));
        }
    }
    /// <summary>
    /// Unlock reply: redraws the own view with the updated mine data.
    /// </summary>
    public void RetrunAckUnlockMine()
    {
        InitData();
        UpdataStationedLabel();
    }
    /// <summary>
    /// Reward reply for the mine in mMainResSignNow. Without item rewards only the silver gain,
    /// info.silver minus fight1, floats up; with items, the summed item counts float first and the
    /// silver half a second later, and the items go to the bag tip window. Example: fight1 1000
    /// with silver now 1250 shows +250.
    /// </summary>
    public void RetrunAckMineReward()
    {
        Game.GetAudioManager().PlayUIAudio(700030);
        ShowRewardIng = false;
        ProtectionTime = 0;

        if (proxy.mMineRewardList.Count <= 0)
        {
            if (mMainResSignNow == 1)
            {
                ShowWordFly(mObjSingleMine1, info.silver - fight1);
            }
            else if (mMainResSignNow == 2)
            {
                ShowWordFly(mObjSingleMine2, info.silver - fight1);
            }
            else if (mMainResSignNow == 3)
            {
                ShowWordFly(mObjSingleMine3, info.silver - fight1);
            }
        }
        else
        {
            // Each reward entry's status is used as its count; the total is the amount shown with
            // the type 2 icon.
            int maxn = 0;
            proxy.mMineRewardList.ForEach((SanGuo.Protocol.AccGift x) =>
            {
                maxn += (int)x.status;
            });

            if (mMainResSignNow == 1)
            {
                ShowWordFly(mObjSingleMine1, maxn, 0, 2);
                ShowWordFly(mObjSingleMine1, info.silver - fight1, 0.5f, 1);
            }
            else if (mMainResSignNow == 2)
            {
                ShowWordFly(mObjSingleMine2, maxn, 0, 2);
                ShowWordFly(mObjSingleMine2, info.silver - fight1, 0.5f, 1);
            }
            else if (mMainResSignNow == 3)
            {
                ShowWordFly(mObjSingleMine3, maxn, 0, 2);
                ShowWordFly(mObjSingleMine3, info.silver - fight1, 0.5f, 1);
            }
            // The recycling proxy's list is cleared and refilled so the tip window lists only this
            // reward's items, each with its id and count.
            RecyclingProxy proxys = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
            proxys.mRecyclingGoodsList.Clear();
            proxys.mRecyclingGoodsTips = Game.GetLanguageByKey("CampWar00000010");
            for (int p = 0; p < proxy.mMineRewardList.Count; p++)
            {
                HeroBaseInfo.RecycleItem i = new HeroBaseInfo.RecycleItem();
                i.tid = (int)proxy.mMineRewardList[p].id;
                i.count = (int)proxy.mMineRewardList[p].status;
                proxys.mRecyclingGoodsList.Add(i);
            }

            PlayerBagProxy.CampResSign = true;
            Game.GetUIManager().OpenWnd(PlayerBagTipWnd.NAME, true);
        }

        // chooseobj is assigned only by the Get click, so this relies on the reply following that
        // click.
        chooseobj.gameObject.SetActive(false);
        // Redraws at once so the collected mine's Get icon updates without waiting for the
        // 30-second timer.
        InitData30Time();
        if (mMainResSignNow == 1)
        {
            ShowInGold(coin1);
        }
        if (mMainResSignNow == 2)
        {
            ShowInGold(coin2);
        }
        if (mMainResSignNow == 3)
        {
            ShowInGold(coin3);
        }
        // Moves the baseline forward so the next reward shows only its own gain.
        fight1 = info.silver;
    }

    public void RetrunAckChangeType()
    {
    }

    /// <summary>
    /// Speed-up reply: redraws mine states at once, which picks up the new boost time and badge,
    /// then lets the entry panel play its effect.
    /// </summary>
    public void RetrunAckSpeedMine()
    {
        //加速刷新计时
        InitData30Time();
        mCampResEntry.FlyShow();
    }

    /// <summary>
    /// The diamond label always refreshes; the silver label is left unchanged between the Get click
    /// and the reward reply.
    /// </summary>
    public void RefreshGolds()
    {
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "CampResMain/TopRight/Gold2/Label").text = string.Format("[b]{0}", info.diamond.ToString());
        if (!ShowRewardIng)
        {
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "CampResMain/TopRight/Gold1/Label").text = string.Format("[b]{0}", info.silver.ToString());
        }
    }

    /// <summary>
    /// Shows the defence record panel and fills it from the proxy.
    /// </summary>
    public void RetrunAckMineDefRecord()
    {
        mCampResRecord.gameObject.SetActive(true);
        mCampResRecord.InitData();
    }

    /// <summary>
    /// Match found: hands over to oneSecondRun, which opens the rival view when findtime reaches
    /// 102.
    /// </summary>
    public void RetrunAckMatchMine()
    {
        findtime = 100;
    }

    /// <summary>
    /// Resets the rival countdown to 20.
    /// </summary>
    public void RetrunAckMatchMineRe20()
    {
        OtherBodyLessTime = 20;
    }

    /// <summary>
    /// Opens the rival view: stops the search, marks isOtherRes before InitDataOther so
    /// InitData30Timeother draws, and shows the remaining count from the match reply.
    /// </summary>
    public void RetrunAckMatchMine1()
    {
        findtime = 0;
        Find.SetActive(false);
        isOtherRes = true;

        TBottomLeftop.text = string.Format(Game.GetLanguageByKey("CampMineTitle00023"), proxy.mGSTAckMatchMineData.lessnum);
        InitDataOther();
    }

    /// <summary>
    /// Match failed: oneSecondRun closes the search panel when findtime reaches 202.
    /// </summary>
    public void RetrunAckMatchMineError()
    {
        findtime = 200;
    }

    /// <summary>
    /// Ends the search and returns the counter to idle without opening the rival view.
    /// </summary>
    public void RetrunAckMatchMineError1()
    {
        findtime = 0;
        Find.SetActive(false);
    }

    public void RetrunAckBattle()
    {

    }
    public void RetrunAckCommit()
    {

    }

    /// <summary>
    /// Shows the enemy formation for the rival mine chosen with BtnOtherCollect.
    /// </summary>
    public void RetrunAckGround()
    {
        mEnemyInfoWnd.gameObject.SetActive(true);
        mEnemyInfoWnd.SetEmbattleData(proxy.mGSTAckGround);
    }

    #endregion

    #region MyRegion

    /// <summary>
    /// Plays eight coins flying from the given coin prototype to a marker.
    /// </summary>
    private void ShowInGold(GameObject obj)
    {
        StartCoroutine(LoadCoinMethod(obj, 8));
    }

    /// <summary>
    /// Creates one target marker from coinShow, then every 0.1 s clones obj at a random offset: x
    /// from -30 to 29 and y from -10 to 19, since integer Random.Range excludes its maximum. Each
    /// clone first rises 20 units with the tween it already carries, then a second tween added here
    /// carries it to the marker after 0.8 s over 0.5 s and calls OverMove. The clone is destroyed
    /// at 1.5 s, after its flight ends at 1.3 s.
    /// </summary>
    IEnumerator LoadCoinMethod(GameObject obj, int num)
    {
        tempcoin1 = (GameObject)Instantiate(coinShow, coinShow.transform.localPosition, Quaternion.identity);
        tempcoin1.transform.parent = obj.transform.parent;
        tempcoin1.transform.position = coinShow.transform.position;
        for (int i = 0; i < num; i++)
        {
            Vector3 pos = obj.transform.localPosition;
            pos.x += UnityEngine.Random.Range(-30, 30);
            pos.y += UnityEngine.Random.Range(-10, 20);

            yield return new WaitForSeconds(0.1F);
            GameObject tempcoin = (GameObject)Instantiate(obj, pos, Quaternion.identity);
            tempcoin.transform.parent = obj.transform.parent;
            tempcoin.transform.localScale = obj.transform.localScale;

            tempcoin.GetComponent<TweenPosition>().from = pos;
            tempcoin.GetComponent<TweenPosition>().to = pos + new Vector3(0, 20, 0);

            tempcoin.gameObject.SetActive(true);

            //----------------------------------------
            Keyframe[] ks = new Keyframe[2];
            // Curve from (0,0) with slope 2 to (1,1) with slope 0, so the coin starts fast and
            // eases into the marker.
            ks[0] = new Keyframe(0f, 0f);
            ks[0].inTangent = 2f;
            ks[0].outTangent = 2f;
            ks[1] = new Keyframe(1f, 1f);
            ks[1].inTangent = 0f;
            ks[1].outTangent = 0f;

            TweenPosition poss = tempcoin.AddComponent<TweenPosition>();
            poss.animationCurve = new AnimationCurve(ks);
            poss.from = pos;
            poss.to = tempcoin1.transform.localPosition;

            poss.duration = 0.5f;
            poss.delay = 0.8f;
            poss.ignoreTimeScale = false;

            EventDelegate EventDelegates = new EventDelegate();
            EventDelegates.target = this;
            EventDelegates.methodName = "OverMove";
            poss.onFinished.Add(EventDelegates);

            // The marker is kept 0.8 s longer than each coin's 1.5 s lifetime.
            Destroy(tempcoin1, 2.3f);
            Destroy(tempcoin, 1.5f);
        }
    }

    /// <summary>
    /// Runs when each coin lands, so up to eight times per reward. It reveals the marker and counts
    /// the silver label from fight up by info.silver minus fight over 0.6 s; iTween calls FightMove
    /// by name on each update and ModifyFight at the end. Example: fight 1000 with silver 1250
    /// counts 1000 to 1250, then fight becomes 1250, so later calls count by 0.
    /// </summary>
    private void OverMove()
    {
        if (tempcoin1 != null)
        {
            tempcoin1.SetActive(true);
        }

        int ff = (info.silver - fight);
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", ff, "time", 0.6f, "onupdate", "FightMove", "oncomplete", "ModifyFight", "oncompleteparams", info.silver));
    }

    /// <summary>
    /// Label shows the start value plus the tweened amount, cut to a whole number.
    /// </summary>
    void FightMove(float value)
    {
        silverNum.text = string.Format("[b]{0}[-]", fight + (int)value);
    }
    /// <summary>
    /// Stores the final silver passed through oncompleteparams as the next start value.
    /// </summary>
    void ModifyFight(object value)
    {
        fight = Convert.ToInt32(value);
    }

    /// <summary>
    /// Mine n shows its garrison label, and its boost badge moves to vecto1, only when formation n
    /// has members and the player's mine data contains mine n; otherwise the label hides and the
    /// badge returns to zero. Mine 1 pairs with kArenaFormId1, mine 2 with kArenaFormId2 and mine 3
    /// with kArenaFormId3.
    /// </summary>
    public void UpdataStationedLabel()
    {
        UILabel lab1 = PublicFunction.GetComponentByLocalPath<UILabel>(mObjSingleMine1.gameObject, "Text1"); //本矿驻守
        UILabel lab2 = PublicFunction.GetComponentByLocalPath<UILabel>(mObjSingleMine2.gameObject, "Text1"); //本矿驻守
        UILabel lab3 = PublicFunction.GetComponentByLocalPath<UILabel>(mObjSingleMine3.gameObject, "Text1"); //本矿驻守
        lab1.text = string.Format("[b]<{0}>", Game.GetLanguageByKey("CampMineTitle00037")); //本矿驻守
        lab2.text = string.Format("[b]<{0}>", Game.GetLanguageByKey("CampMineTitle00037")); //本矿驻守
        lab3.text = string.Format("[b]<{0}>", Game.GetLanguageByKey("CampMineTitle00037")); //本矿驻守

        EmbattleProxy embattleProxy = Facade.Instance.RetrieveProxy(EmbattleProxy.NAME) as EmbattleProxy;

        if (embattleProxy.OtherEmbattleNum(EmbattleProxy.EmbattleType.kArenaFormId1) > 0 && proxy.mMineInfoDic.ContainsKey(1))
        {
            lab1.gameObject.SetActive(true);
            mObjBuff1.transform.localPosition = vecto1;
        }
        else
        {
            lab1.gameObject.SetActive(false);
            mObjBuff1.transform.localPosition = Vector3.zero;
        }

        if (embattleProxy.OtherEmbattleNum(EmbattleProxy.EmbattleType.kArenaFormId2) > 0 && proxy.mMineInfoDic.ContainsKey(2))
        {
            lab2.gameObject.SetActive(true);
            mObjBuff2.transform.localPosition = vecto1;
        }
        else
        {
            lab2.gameObject.SetActive(false);
            mObjBuff2.transform.localPosition = Vector3.zero;
        }

        if (embattleProxy.OtherEmbattleNum(EmbattleProxy.EmbattleType.kArenaFormId3) > 0 && proxy.mMineInfoDic.ContainsKey(3))
        {
            lab3.gameObject.SetActive(true);
            mObjBuff3.transform.localPosition = vecto1;
        }
        else
        {
            lab3.gameObject.SetActive(false);
            mObjBuff3.transform.localPosition = Vector3.zero;
        }
    }

    //type 1 银币 2 奖券

    private void ShowWordFly(GameObject obj, int num, float time = 0, int type = 1)
    {
        // Amounts of zero or less show nothing. The Fly label is cloned in place, its position and
        // colour tweens are delayed by time, and the clone is destroyed 2 s after that delay; type
        // 1 (silver) uses Icon_2, type 2 uses SG_UI_BCAMP_baoshi, and any other type keeps the
        // template's icon. Example: time 0.5 starts the tweens 0.5 s later and removes the clone
        // at 2.5 s.
        if (num <= 0)
        {
            return;
        }
        UILabel lab2 = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Fly");
        GameObject obj2 = Instantiate(lab2.gameObject) as GameObject;
        obj2.transform.parent = lab2.transform.parent;
        obj2.transform.localScale = lab2.transform.localScale;
        obj2.transform.localPosition = lab2.transform.localPosition;
        obj2.GetComponent<TweenPosition>().delay += time;
        obj2.GetComponent<TweenColor>().delay += time;

        obj2.gameObject.SetActive(true);
        Destroy(obj2, 2 + time);
        obj2.GetComponent<UILabel>().text = string.Format("[b]+{0}", num);
        UISprite sptrite1 = PublicFunction.GetComponentByLocalPath<UISprite>(obj2.gameObject, "Gold");
        if (type == 1)
            sptrite1.spriteName = "Icon_2";
        else if (type == 2)
            sptrite1.spriteName = "SG_UI_BCAMP_baoshi";
        // The icon sits half the label's width to the right of the label's local origin.
        sptrite1.transform.localPosition = new Vector3(obj2.GetComponent<UILabel>().width / 2, 0, 0);
    }

    /// <summary>
    /// 30S刷新矿的状态
    /// </summary>
    public void InitData30Time()
    {
        // Own view only. The four faction flags on Res1 to Res3 are hidden first and OpenFlag
        // re-enables one for each owned mine, and the state labels and boost times reset, so each
        // refresh starts from a clean state. GameObject.Find returns only active objects, so while
        // the scene objects are absent the scene part is skipped and only the panels update.
        if (isOtherRes) { return; }
        GameObject obj1 = GameObject.Find("Res1");
        GameObject obj2 = GameObject.Find("Res2");
        GameObject obj3 = GameObject.Find("Res3");
        if (obj1 == null)
        {
            Debug.LogWarning("场景尚未加载出来");
        }
        if (obj1 != null)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Flag_Wei").gameObject.SetActive(false);
        }
        if (obj1 != null)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Flag_Shu").gameObject.SetActive(false);
        }
        if (obj1 != null)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Flag_Wu").gameObject.SetActive(false);
        }
        if (obj1 != null)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Flag_Qun").gameObject.SetActive(false);
        }

        if (obj2 != null)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Flag_Wei").gameObject.SetActive(false);
        }
        if (obj2 != null)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Flag_Shu").gameObject.SetActive(false);
        }
        if (obj2 != null)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Flag_Wu").gameObject.SetActive(false);
        }
        if (obj2 != null)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Flag_Qun").gameObject.SetActive(false);
        }

        if (obj3 != null)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Flag_Wei").gameObject.SetActive(false);
        }
        if (obj3 != null)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Flag_Shu").gameObject.SetActive(false);
        }
        if (obj3 != null)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Flag_Wu").gameObject.SetActive(false);
        }
        if (obj3 != null)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Flag_Qun").gameObject.SetActive(false);
        }

        UILabel lab1 = PublicFunction.GetComponentByLocalPath<UILabel>(mObjSingleMine1.gameObject, "Text");
        UILabel lab2 = PublicFunction.GetComponentByLocalPath<UILabel>(mObjSingleMine2.gameObject, "Text");
        UILabel lab3 = PublicFunction.GetComponentByLocalPath<UILabel>(mObjSingleMine3.gameObject, "Text");

        if (lab1 != null)
        {
            lab1.text = null;
        }
        if (lab2 != null)
        {
            lab2.text = null;
        }
        if (lab3 != null)
        {
            lab3.text = null;
        }
        mMainResSign1LessTime = 0;
        mMainResSign2LessTime = 0;
        mMainResSign3LessTime = 0;

        // Current server time, compared directly with the mine's timestamps.
        uint hour = (uint)Game.GetTimeManager().serverTime;
        if (proxy.mMineInfoDic.ContainsKey(1))
        {
            mResGetGiftNum1 = 0;

            STMineDetail di = proxy.mMineInfoDic[1];
            // A boost counts only while its end time has not passed and differs from
            // last_item_time; the remainder drives the Res3 model, the label and the badge.
            if (di.speed_end_time >= hour && di.speed_end_time != di.last_item_time)
            {
                mMainResSign1LessTime = di.speed_end_time - hour;
            }

            if (obj1 != null)
            {
                OpenFlag(obj1);
                if (mMainResSign1LessTime > 0)
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Res1").gameObject.SetActive(false);
                    PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Res2").gameObject.SetActive(false);
                    PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Res3").gameObject.SetActive(true);
                    lab1.text = Game.GetLanguageByKey("CampMineTitle00033");
                }
                else
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Res1").gameObject.SetActive(false);
                    PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Res2").gameObject.SetActive(true);
                    lab1.text = Game.GetLanguageByKey("CampMineTitle00032");
                    PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Res3").gameObject.SetActive(false);
                }
            }

            // Whole periods of 30 since the last reward; for example, now 1000 and
            // last_reward_time 910 give 90 / 30 = 3.
            if (hour - di.last_reward_time >= 30)
            {
                mResGetGiftNum1 = (int)((hour - di.last_reward_time) / 30f);
            }
            // A boosted mine whose drop count since last_item_time, floor(elapsed / DropRatio)
            // minus be_rob_count, is positive switches to -1 and gets the SG_UI_BCAMP_baoshi icon.
            // Example: DropRatio 60, 150 elapsed and one robbery give 2 - 1 = 1, so -1.
            if (hour - di.last_reward_time >= 30 && mMainResSign1LessTime > 0 && (hour - di.last_item_time) > proxy.GetMineProductionInfo(1).DropRatio && ((int)((hour - di.last_item_time) / (proxy.GetMineProductionInfo(1).DropRatio)) - di.be_rob_count) > 0)
            {
                mResGetGiftNum1 = -1;
            }
            if (mResGetGiftNum1 > 0)
            {
                SetGiftShow(mObjSingleMine1, "Icon_2", true);
            }
            else if (mResGetGiftNum1 == -1)
            {
                SetGiftShow(mObjSingleMine1, "SG_UI_BCAMP_baoshi", true);
            }
            else
            {
                SetGiftShow(mObjSingleMine1, string.Empty, false);
            }
        }
        else
        {
            // A mine missing from the data counts as type 0 and shows the Res1 model.
            mMainResSign1 = 0;
            if (obj1 != null)
            {
                PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Res1").gameObject.SetActive(true);
                PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Res2").gameObject.SetActive(false);
                PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Res3").gameObject.SetActive(false);
            }
        }

        // Mine 2, and mine 3 below, repeat the same steps as mine 1.
        if (proxy.mMineInfoDic.ContainsKey(2))
        {
            mResGetGiftNum2 = 0;

            STMineDetail di = proxy.mMineInfoDic[2];
            if (di.speed_end_time >= hour && di.speed_end_time != di.last_item_time)
            {
                mMainResSign2LessTime = di.speed_end_time - hour;
            }

            if (obj2 != null)
            {
                OpenFlag(obj2);
                if (mMainResSign2LessTime > 0)
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Res1").gameObject.SetActive(false);
                    PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Res2").gameObject.SetActive(false);
                    PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Res3").gameObject.SetActive(true);
                    lab2.text = Game.GetLanguageByKey("CampMineTitle00033");
                }
                else
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Res1").gameObject.SetActive(false);
                    PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Res2").gameObject.SetActive(true);
                    lab2.text = Game.GetLanguageByKey("CampMineTitle00032");
                    PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Res3").gameObject.SetActive(false);
                }
            }

            if (hour - di.last_reward_time >= 30)
            {
                mResGetGiftNum2 = (int)((hour - di.last_reward_time) / 30f);
            }
            if (hour - di.last_reward_time >= 30 && mMainResSign2LessTime > 0 && (hour - di.last_item_time) > proxy.GetMineProductionInfo(1).DropRatio && ((int)((hour - di.last_item_time) / (proxy.GetMineProductionInfo(1).DropRatio)) - di.be_rob_count) > 0)
            {
                mResGetGiftNum2 = -1;
            }

            if (mResGetGiftNum2 > 0)
            {
                SetGiftShow(mObjSingleMine2, "Icon_2", true);
            }
            else if (mResGetGiftNum2 == -1)
            {
                SetGiftShow(mObjSingleMine2, "SG_UI_BCAMP_baoshi", true);
            }
            else
            {
                SetGiftShow(mObjSingleMine2, string.Empty, false);
            }
        }
        else
        {
            mMainResSign2 = 0;
            if (obj2 != null)
            {
                PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Res1").gameObject.SetActive(true);
                PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Res2").gameObject.SetActive(false);
                PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Res3").gameObject.SetActive(false);
            }
        }

        if (proxy.mMineInfoDic.ContainsKey(3))
        {
            mResGetGiftNum3 = 0;

            STMineDetail di = proxy.mMineInfoDic[3];
            if (di.speed_end_time >= hour && di.speed_end_time != di.last_item_time)
            {
                mMainResSign3LessTime = di.speed_end_time - hour;
            }

            if (obj3 != null)
            {
                OpenFlag(obj3);
                if (mMainResSign3LessTime > 0)
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Res1").gameObject.SetActive(false);
                    PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Res2").gameObject.SetActive(false);
                    PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Res3").gameObject.SetActive(true);
                    lab3.text = Game.GetLanguageByKey("CampMineTitle00033");
                }
                else
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Res1").gameObject.SetActive(false);
                    PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Res2").gameObject.SetActive(true);
                    lab3.text = Game.GetLanguageByKey("CampMineTitle00032");
                    PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Res3").gameObject.SetActive(false);
                }
            }

            if (hour - di.last_reward_time >= 30)
            {
                mResGetGiftNum3 = (int)((hour - di.last_reward_time) / 30f);
            }
            if (hour - di.last_reward_time >= 30 && mMainResSign3LessTime > 0 && (hour - di.last_item_time) > proxy.GetMineProductionInfo(1).DropRatio && ((int)((hour - di.last_item_time) / (proxy.GetMineProductionInfo(1).DropRatio)) - di.be_rob_count) > 0)
            {
                mResGetGiftNum3 = -1;
            }

            if (mResGetGiftNum3 > 0)
            {
                SetGiftShow(mObjSingleMine3, "Icon_2", true);
            }
            else if (mResGetGiftNum3 == -1)
            {
                SetGiftShow(mObjSingleMine3, "SG_UI_BCAMP_baoshi", true);
            }
            else
            {
                SetGiftShow(mObjSingleMine3, string.Empty, false);
            }
        }
        else
        {
            mMainResSign3 = 0;
            if (obj3 != null)
            {
                PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Res1").gameObject.SetActive(true);
                PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Res2").gameObject.SetActive(false);
                PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Res3").gameObject.SetActive(false);
            }
        }

        // Badges show the remaining boost time formatted without seconds.
        if (mMainResSign1LessTime > 0)
        {
            mObjBuff1.gameObject.SetActive(true);
            PublicFunction.GetComponentByLocalPath<UILabel>(mObjBuff1.gameObject, "Label").text = PublicFunction.TransTimeSecondIntToStringRemoveSecond((int)mMainResSign1LessTime);
        }
        else
        {
            mObjBuff1.gameObject.SetActive(false);
        }

        if (mMainResSign2LessTime > 0)
        {
            mObjBuff2.gameObject.SetActive(true);
            PublicFunction.GetComponentByLocalPath<UILabel>(mObjBuff2.gameObject, "Label").text = PublicFunction.TransTimeSecondIntToStringRemoveSecond((int)mMainResSign2LessTime);
        }
        else
        {
            mObjBuff2.gameObject.SetActive(false);
        }

        if (mMainResSign3LessTime > 0)
        {
            mObjBuff3.gameObject.SetActive(true);
            PublicFunction.GetComponentByLocalPath<UILabel>(mObjBuff3.gameObject, "Label").text = PublicFunction.TransTimeSecondIntToStringRemoveSecond((int)mMainResSign3LessTime);
        }
        else
        {
            mObjBuff3.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 30S刷新矿的状态
    /// </summary>
    public void InitData30Timeother()
    {
        // Rival view only. Every child of Res1 to Res3 is hidden so only the rival's flag and the
        // model chosen below show. A boost counts whenever its end time has not passed. This
        // method runs from InitDataOther; the 30-second timer calls InitData30Time, which returns
        // at once while this view is open.
        if (!isOtherRes) { return; }
        GameObject obj1 = GameObject.Find("Res1");
        GameObject obj2 = GameObject.Find("Res2");
        GameObject obj3 = GameObject.Find("Res3");
        if (obj1 == null)
        {
            Debug.LogWarning("场景尚未加载出来");
        }
        if (obj1 != null)
        {
            for (int i = 0; i < obj1.transform.childCount; i++)
            {
                obj1.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        if (obj2 != null)
        {
            for (int p = 0; p < obj2.transform.childCount; p++)
            {
                obj2.transform.GetChild(p).gameObject.SetActive(false);
            }
        }
        if (obj3 != null)
        {
            for (int m = 0; m < obj3.transform.childCount; m++)
            {
                obj3.transform.GetChild(m).gameObject.SetActive(false);
            }
        }

        UILabel lab1 = PublicFunction.GetComponentByLocalPath<UILabel>(mObjSingleMine1.gameObject, "Text");
        UILabel lab2 = PublicFunction.GetComponentByLocalPath<UILabel>(mObjSingleMine2.gameObject, "Text");
        UILabel lab3 = PublicFunction.GetComponentByLocalPath<UILabel>(mObjSingleMine3.gameObject, "Text");

        if (lab1 != null)
        {
            lab1.text = null;
        }
        if (lab2 != null)
        {
            lab2.text = null;
        }
        if (lab3 != null)
        {
            lab3.text = null;
        }
        mMainResSign1LessTime = 0;
        mMainResSign2LessTime = 0;
        mMainResSign3LessTime = 0;

        uint hour = (uint)Game.GetTimeManager().serverTime;
        if (proxy.oMineInfoDic.ContainsKey(1) && proxy.oMineItemInfoDic.ContainsKey(1))
        {
            mResGetGiftNum1 = 0;

            STMineDetail di = proxy.oMineInfoDic[1];
            TRobItemCount dii = proxy.oMineItemInfoDic[1];
            if (di.speed_end_time >= hour)
            {
                mMainResSign1LessTime = di.speed_end_time - hour;
            }

            if (obj1 != null)
            {
                // The flag comes from the matched rival's camp id instead of the player's.
                OpenFlag(obj1, (int)proxy.mGSTAckMatchMineData.campid);
                if (mMainResSign1LessTime > 0)
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Res3").gameObject.SetActive(true);
                    lab1.text = Game.GetLanguageByKey("CampMineTitle00033");
                }
                else
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Res2").gameObject.SetActive(true);
                    lab1.text = Game.GetLanguageByKey("CampMineTitle00032");
                }
            }

            int lessProductionTime = 0;

            if (hour - di.last_reward_time >= 30)
            {
                mResGetGiftNum1 = (int)((hour - di.last_reward_time) / 30f);
            }
            if (mMainResSign1LessTime > 0 && (hour - di.last_item_time) > proxy.GetMineProductionInfo(1).DropRatio && ((int)((hour - di.last_item_time) / (proxy.GetMineProductionInfo(1).DropRatio)) - di.be_rob_count) > 0)
            {
                lessProductionTime = 1;
            }


            uint mulNum = 0;
            if (di.speed_end_time >= hour)
            {
                mulNum = di.speed_end_time - hour;
            }
            if (mulNum > 0)
            {
                mulNum = uint.Parse(DBStore.instance.getCampBase(99).Value) / 100000;
            }
            else
            {
                mulNum = 1;
            }
            UILabel tesk = PublicFunction.GetComponentByLocalPath<UILabel>(oObjSingleMine1.gameObject, "Info/Text");

            UISprite sprit1 = PublicFunction.GetComponentByLocalPath<UISprite>(oObjSingleMine1.gameObject, "Info/Text/Icon");
            UISprite sprit2 = PublicFunction.GetComponentByLocalPath<UISprite>(oObjSingleMine1.gameObject, "Info/Text/Stone");
            // Info/Text shows the robbable coin count; when items can be robbed too, the Stone
            // icon appears and the text moves to x 40, otherwise it sits at x 70.
            tesk.text = string.Format("[b]×{0}", dii.coin);
            if (dii.item >= 1)
            {
                sprit2.gameObject.SetActive(true);
                tesk.gameObject.transform.localPosition = new Vector3(40, tesk.gameObject.transform.localPosition.y, tesk.gameObject.transform.localPosition.z);
            }
            else
            {
                sprit2.gameObject.SetActive(false);
                tesk.gameObject.transform.localPosition = new Vector3(70, tesk.gameObject.transform.localPosition.y, tesk.gameObject.transform.localPosition.z);
            }
        }
        else
        {
            // Only the Res1 model is re-enabled for a missing mine, since every child was hidden
            // above.
            mMainResSign1 = 0;
            if (obj1 != null)
            {
                PublicFunction.GetComponentByLocalPath<Transform>(obj1.gameObject, "SG_Env_Mine_Res1").gameObject.SetActive(true);
            }
        }

        // Mines 2 and 3 follow the same steps as mine 1.
        if (proxy.oMineInfoDic.ContainsKey(2) && proxy.oMineItemInfoDic.ContainsKey(2))
        {
            mResGetGiftNum2 = 0;

            STMineDetail di = proxy.oMineInfoDic[2];
            TRobItemCount dii = proxy.oMineItemInfoDic[2];
            if (di.speed_end_time >= hour)
            {
                mMainResSign2LessTime = di.speed_end_time - hour;
            }

            if (obj2 != null)
            {
                OpenFlag(obj2, (int)proxy.mGSTAckMatchMineData.campid);
                if (mMainResSign2LessTime > 0)
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Res3").gameObject.SetActive(true);
                    lab2.text = Game.GetLanguageByKey("CampMineTitle00033");
                }
                else
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Res2").gameObject.SetActive(true);
                    lab2.text = Game.GetLanguageByKey("CampMineTitle00032");
                }
            }

            int lessProductionTime = 0;

            if (hour - di.last_reward_time >= 30)
            {
                mResGetGiftNum2 = (int)((hour - di.last_reward_time) / 30f);
            }
            if (mMainResSign2LessTime > 0 && (hour - di.last_item_time) > proxy.GetMineProductionInfo(1).DropRatio && ((int)((hour - di.last_item_time) / (proxy.GetMineProductionInfo(1).DropRatio)) - di.be_rob_count) > 0)
            {
                lessProductionTime = 1;
            }


            uint mulNum = 0;
            if (di.speed_end_time >= hour)
            {
                mulNum = di.speed_end_time - hour;
            }
            if (mulNum > 0)
            {
                mulNum = uint.Parse(DBStore.instance.getCampBase(99).Value) / 100000;
            }
            else
            {
                mulNum = 1;
            }
            UILabel tesk = PublicFunction.GetComponentByLocalPath<UILabel>(oObjSingleMine2.gameObject, "Info/Text");

            UISprite sprit1 = PublicFunction.GetComponentByLocalPath<UISprite>(oObjSingleMine2.gameObject, "Info/Text/Icon");
            UISprite sprit2 = PublicFunction.GetComponentByLocalPath<UISprite>(oObjSingleMine2.gameObject, "Info/Text/Stone");
            tesk.text = string.Format("[b]×{0}", dii.coin);
            if (dii.item >= 1)
            {
                sprit2.gameObject.SetActive(true);
                tesk.gameObject.transform.localPosition = new Vector3(40, tesk.gameObject.transform.localPosition.y, tesk.gameObject.transform.localPosition.z);
            }
            else
            {
                sprit2.gameObject.SetActive(false);
                tesk.gameObject.transform.localPosition = new Vector3(70, tesk.gameObject.transform.localPosition.y, tesk.gameObject.transform.localPosition.z);
            }
        }
        else
        {
            mMainResSign2 = 0;
            if (obj2 != null)
            {
                PublicFunction.GetComponentByLocalPath<Transform>(obj2.gameObject, "SG_Env_Mine_Res1").gameObject.SetActive(true);
            }
        }

        if (proxy.oMineInfoDic.ContainsKey(3) && proxy.oMineItemInfoDic.ContainsKey(3))
        {
            mResGetGiftNum3 = 0;

            STMineDetail di = proxy.oMineInfoDic[3];
            TRobItemCount dii = proxy.oMineItemInfoDic[3];
            if (di.speed_end_time >= hour)
            {
                mMainResSign3LessTime = di.speed_end_time - hour;
            }

            if (obj3 != null)
            {
                OpenFlag(obj3, (int)proxy.mGSTAckMatchMineData.campid);
                if (mMainResSign3LessTime > 0)
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Res3").gameObject.SetActive(true);
                    lab3.text = Game.GetLanguageByKey("CampMineTitle00033");
                }
                else
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Res2").gameObject.SetActive(true);
                    lab3.text = Game.GetLanguageByKey("CampMineTitle00032");
                }
            }

            int lessProductionTime = 0;

            if (hour - di.last_reward_time >= 30)
            {
                mResGetGiftNum3 = (int)((hour - di.last_reward_time) / 30f);
            }
            if (mMainResSign3LessTime > 0 && (hour - di.last_item_time) > proxy.GetMineProductionInfo(1).DropRatio && ((int)((hour - di.last_item_time) / (proxy.GetMineProductionInfo(1).DropRatio)) - di.be_rob_count) > 0)
            {
                lessProductionTime = 1;
            }


            uint mulNum = 0;
            if (di.speed_end_time >= hour)
            {
                mulNum = di.speed_end_time - hour;
            }
            if (mulNum > 0)
            {
                mulNum = uint.Parse(DBStore.instance.getCampBase(99).Value) / 100000;
            }
            else
            {
                mulNum = 1;
            }
            UILabel tesk = PublicFunction.GetComponentByLocalPath<UILabel>(oObjSingleMine3.gameObject, "Info/Text");

            UISprite sprit1 = PublicFunction.GetComponentByLocalPath<UISprite>(oObjSingleMine3.gameObject, "Info/Text/Icon");
            UISprite sprit2 = PublicFunction.GetComponentByLocalPath<UISprite>(oObjSingleMine3.gameObject, "Info/Text/Stone");
            tesk.text = string.Format("[b]×{0}", dii.coin);
            if (dii.item >= 1)
            {
                sprit2.gameObject.SetActive(true);
                tesk.gameObject.transform.localPosition = new Vector3(40, tesk.gameObject.transform.localPosition.y, tesk.gameObject.transform.localPosition.z);
            }
            else
            {
                sprit2.gameObject.SetActive(false);
                tesk.gameObject.transform.localPosition = new Vector3(70, tesk.gameObject.transform.localPosition.y, tesk.gameObject.transform.localPosition.z);
            }

        }
        else
        {
            mMainResSign3 = 0;
            if (obj3 != null)
            {
                PublicFunction.GetComponentByLocalPath<Transform>(obj3.gameObject, "SG_Env_Mine_Res1").gameObject.SetActive(true);
            }
        }

        // Boost badges belong to the own view and stay hidden here.
        mObjBuff1.gameObject.SetActive(false);
        mObjBuff2.gameObject.SetActive(false);
        mObjBuff3.gameObject.SetActive(false);
    }

    /// <summary>
    /// 设置标题——用于标题动画
    /// </summary>
    /// <param name="str"></param>
    void SetTips(string str)
    {
        // Background width follows the label's drawn width plus 90; for example, a label drawn
        // from x -100 to 100 gives a 290 by 63 sprite.
        TitleLabel.text = str; ;
        Title.SetDimensions((int)TitleLabel.drawingDimensions.z - (int)TitleLabel.drawingDimensions.x + 90, 63);
    }

    /// <summary>
    /// Shows one faction flag under obj: id 0 means the player's own campID, and ids 1 to 4 select
    /// the Flag_Wei, Flag_Shu, Flag_Wu and Flag_Qun children; other ids only log. Callers hide all
    /// flags first, so only this one remains visible.
    /// </summary>
    void OpenFlag(GameObject obj, int id = 0)
    {
        if (info == null)
        {
            Debug.LogWarning("info == null");
            return;
        }
        if (id == 0)
        {
            id = info.campID;
        }
        if (id == 1)
        {
            if (obj != null)
            {
                PublicFunction.GetComponentByLocalPath<Transform>(obj.gameObject, "SG_Env_Mine_Flag_Wei").gameObject.SetActive(true);
            }
        }
        else if (id == 2)
        {
            if (obj != null)
            {
                PublicFunction.GetComponentByLocalPath<Transform>(obj.gameObject, "SG_Env_Mine_Flag_Shu").gameObject.SetActive(true);
            }
        }
        else if (id == 3)
        {
            if (obj != null)
            {
                PublicFunction.GetComponentByLocalPath<Transform>(obj.gameObject, "SG_Env_Mine_Flag_Wu").gameObject.SetActive(true);
            }
        }
        else if (id == 4)
        {
            if (obj != null)
            {
                PublicFunction.GetComponentByLocalPath<Transform>(obj.gameObject, "SG_Env_Mine_Flag_Qun").gameObject.SetActive(true);
            }
        }
        else
        {
            Debug.LogWarning("阵营id异常，id == " + info.campID);
        }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitData()
    {
        // Builds the own view. fight and fight1 are reset to the current silver, so later reward
        // and counting animations measure from this point.
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "CampResMain/TopRight/Gold1/Label").text = string.Format("[b]{0}", info.silver.ToString());
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "CampResMain/TopRight/Gold2/Label").text = string.Format("[b]{0}", info.diamond.ToString());
        fight = info.silver;
        fight1 = info.silver;

        // Own panels are shown and the rival panel hidden; InitDataOther does the reverse.
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/BottomLeft").gameObject.SetActive(true);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/BottomRight").gameObject.SetActive(true);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/TopLeft").gameObject.SetActive(true);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/TopRight").gameObject.SetActive(true);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/Mine").gameObject.SetActive(true);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/Other").gameObject.SetActive(false);

        SetTips(Game.GetLanguageByKey("CampMineTitle00004"));
        #region MyRegion
        // Mine types come from the player's mine data, 0 for a mine that is not in it.
        if (proxy.mMineInfoDic.ContainsKey(1))
        {
            mMainResSign1 = proxy.mMineInfoDic[1].type;
        }
        else
        {
            mMainResSign1 = 0;
        }
        if (proxy.mMineInfoDic.ContainsKey(2))
        {
            mMainResSign2 = proxy.mMineInfoDic[2].type;
        }
        else
        {
            mMainResSign2 = 0;
        }
        if (proxy.mMineInfoDic.ContainsKey(3))
        {
            mMainResSign3 = proxy.mMineInfoDic[3].type;
        }
        else
        {
            mMainResSign3 = 0;
        }

        ProtectionTime = proxy.mProtectionTime;


        InitDataOneRes(mObjSingleMine1, mMainResSign1, 1);
        InitDataOneRes(mObjSingleMine2, mMainResSign2, 2);
        InitDataOneRes(mObjSingleMine3, mMainResSign3, 3);

        // State icons, labels and badges are drawn now instead of waiting for the timer.
        InitData30Time();
        #endregion
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitDataOther()
    {
        // Builds the rival view from oMineInfoDic and the match reply; RetrunAckMatchMine1 sets
        // isOtherRes first so InitData30Timeother draws.
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/BottomLeft").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/BottomRight").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/TopLeft").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/TopRight").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/Mine").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CampResMain/Other").gameObject.SetActive(true);

        SetTips(string.Format(Game.GetLanguageByKey("CampMineTitle00024"), proxy.mGSTAckMatchMineData.name));

        #region MyRegion
        if (proxy.oMineInfoDic.ContainsKey(1))
        {
            mMainResSign1 = proxy.oMineInfoDic[1].type;
        }
        else
        {
            mMainResSign1 = 0;
        }
        if (proxy.oMineInfoDic.ContainsKey(2))
        {
            mMainResSign2 = proxy.oMineInfoDic[2].type;
        }
        else
        {
            mMainResSign2 = 0;
        }
        if (proxy.oMineInfoDic.ContainsKey(3))
        {
            mMainResSign3 = proxy.oMineInfoDic[3].type;
        }
        else
        {
            mMainResSign3 = 0;
        }

        InitDataOneResOther(oObjSingleMine1, mMainResSign1, 1);
        InitDataOneResOther(oObjSingleMine2, mMainResSign2, 2);
        InitDataOneResOther(oObjSingleMine3, mMainResSign3, 3);

        InitData30Timeother();
        // Fills the countdown label at once instead of on the next tick.
        OtherBodyLessTimeLab.text = string.Format(Game.GetLanguageByKey("CampMineTitle00022"), PublicFunction.TransTimeSecondIntToStringRemoveHour((int)OtherBodyLessTime));
        #endregion
    }

    /// <summary>
    /// 初始化单个资矿
    /// </summary>
    /// <param name="obj">初始化对象</param>
    /// <param name="sign">资矿类型</param>
    /// <param name="type">矿编号</param>
    private void InitDataOneRes(GameObject obj, uint sign, int type)
    {
        // The level lock is checked before the VIP lock. A locked mine hides its normal buttons
        // and shows BtnError with the required level or BtnErrorVip with "VIP n", text that the
        // BtnError and BtnErrorVip clicks later quote. Unlocked, type 0 shows only the collect
        // button, types 1 and 2 show the move panel and info button, and any other type only the
        // info button. For types 1 and 2 the Get button is left to the reward check in
        // InitData30Time.
        UILabel lab1 = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Name");
        GameObject obj1 = PublicFunction.GetComponentByLocalPath<Transform>(obj.gameObject, "MoveTest").gameObject;
        GameObject obj2 = PublicFunction.GetComponentByLocalPath<Transform>(obj.gameObject, "BtnCollect").gameObject;
        GameObject obj3 = PublicFunction.GetComponentByLocalPath<Transform>(obj.gameObject, "BtnInfo").gameObject;
        UILabel objls1 = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "BtnError");
        UILabel objls2 = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "BtnErrorVip");
        UILabel objls3 = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "BtnError/Text");
        UILabel objls4 = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "BtnErrorVip/Text");

        UISprite objsp1 = PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, "Name/Icon");
        GameObject obj4 = PublicFunction.GetComponentByLocalPath<Transform>(obj.gameObject, "Get").gameObject;


        if (info.level < LoadingTipDic[type].RequiredLevel)
        {
            lab1.gameObject.SetActive(false);
            obj1.gameObject.SetActive(false);
            obj2.gameObject.SetActive(false);
            obj3.gameObject.SetActive(false);
            obj4.gameObject.SetActive(false);
            objls1.gameObject.SetActive(true);
            objls1.text = LoadingTipDic[type].RequiredLevel.ToString();
            objls3.text = string.Format(Game.GetLanguageByKey("CampMineTitle00026"), LoadingTipDic[type].RequiredLevel);
            objls2.gameObject.SetActive(false);
        }
        else if (info.vipLevel < LoadingTipDic[type].RequiredVipLevel)
        {
            lab1.gameObject.SetActive(false);
            obj1.gameObject.SetActive(false);
            obj2.gameObject.SetActive(false);
            obj3.gameObject.SetActive(false);
            obj4.gameObject.SetActive(false);
            objls1.gameObject.SetActive(false);
            objls2.gameObject.SetActive(true);
            objls2.text = string.Format("VIP {0}", LoadingTipDic[type].RequiredVipLevel.ToString());
            objls4.text = string.Format(Game.GetLanguageByKey("CampMineTitle00027"), LoadingTipDic[type].RequiredVipLevel);
        }
        else
        {
            objls1.gameObject.SetActive(false);
            objls2.gameObject.SetActive(false);

            if (sign == 0)
            {
                lab1.gameObject.SetActive(false);

                obj1.gameObject.SetActive(false);

                obj2.gameObject.SetActive(true);

                obj3.gameObject.SetActive(false);
                obj4.gameObject.SetActive(false);
            }
            else if (sign == 1 || sign == 2)
            {
                lab1.gameObject.SetActive(false);

                obj1.gameObject.SetActive(true);
                obj2.gameObject.SetActive(false);
                obj3.gameObject.SetActive(true);
            }
            else
            {
                lab1.gameObject.SetActive(false);

                obj1.gameObject.SetActive(false);
                obj2.gameObject.SetActive(false);
                obj3.gameObject.SetActive(true);
                obj4.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 初始化单个资矿
    /// </summary>
    /// <param name="obj">初始化对象</param>
    /// <param name="sign">资矿类型</param>
    /// <param name="type">矿编号</param>
    private void InitDataOneResOther(GameObject obj, uint sign, int type)
    {
        // A rival mine shows its info and rob button only when it has coins or items to take; the
        // name label is cleared in every case.
        UILabel lab1 = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Info");
        UISprite sprit1 = PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, "BtnOtherCollect");
        UILabel lab2 = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Name");

        if (proxy.oMineInfoDic.ContainsKey((uint)type) && proxy.oMineItemInfoDic.ContainsKey((uint)type))
        {
            STMineDetail di = proxy.oMineInfoDic[(uint)type];
            TRobItemCount dii = proxy.oMineItemInfoDic[(uint)type];
            if (dii.coin <= 0 && dii.item <= 0)
            {
                lab1.gameObject.SetActive(false);
                sprit1.gameObject.SetActive(false);
                lab2.text = string.Empty;
            }
            else
            {
                lab1.gameObject.SetActive(true);
                sprit1.gameObject.SetActive(true);
                lab2.text = string.Empty;
            }
        }
        else
        {
            lab1.gameObject.SetActive(false);
            sprit1.gameObject.SetActive(false);
            lab2.text = string.Empty;
        }
    }

    /// <summary>
    /// Simulates clicks on mine 1's move panel: 1 presses BtnOpen, 2 presses Btn3, and any other
    /// value does nothing.
    /// </summary>
    public void ShowNewHandSign(int i)
    {
        if (i == 1)
        {
            MoveTest moveTests = PublicFunction.GetComponentByLocalPath<MoveTest>(mObjSingleMine1.gameObject, "MoveTest");
            moveTests.DealClickUIButton(PublicFunction.GetComponentByLocalPath<Transform>(moveTests.gameObject, "BtnOpen").gameObject);
        }
        else if (i == 2)
        {
            MoveTest moveTests = PublicFunction.GetComponentByLocalPath<MoveTest>(mObjSingleMine1.gameObject, "MoveTest");
            moveTests.DealClickUIButton(PublicFunction.GetComponentByLocalPath<Transform>(moveTests.gameObject, "Btn3").gameObject);
        }
    }

    /// <summary>
    /// Fills the info name for the clicked mine. The multiplier is 1 without a boost; with a boost
    /// it is camp base entry 99 divided by 100000 in integer division, so a stored 200000 gives 2.
    /// The text reports the first award count times the multiplier times 2, using a different
    /// language key while boosted. A mine number absent from the data only logs a warning.
    /// </summary>
    public void SetInfoData(GameObject obj, uint sign)
    {
        if (proxy.mMineInfoDic.ContainsKey(sign))
        {
            STMineDetail infoMine = proxy.mMineInfoDic[sign];
            UILabel lab2 = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Name");
            UISprite sp1 = PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, "Name/Icon");

            uint mulNum = 0;
            uint lessProductionTime = 0;

            uint hour = (uint)Game.GetTimeManager().serverTime;


            if (infoMine.speed_end_time >= hour)
            {
                mulNum = infoMine.speed_end_time - hour;
            }
            if (mulNum > 0)
            {
                mulNum = uint.Parse(DBStore.instance.getCampBase(99).Value) / 100000;
            }
            else
            {
                mulNum = 1;
            }

            float yuhour1 = (hour - infoMine.last_reward_time);
            if ((hour - infoMine.last_reward_time) >= 30)
            {
                lessProductionTime = (uint)(yuhour1 / 30);
            }

            long getSilverCount = lessProductionTime * proxy.GetMineProductionInfo(1).Award[0].count * mulNum;
            if (getSilverCount >= proxy.GetMineProductionInfo(1).MaxNum)
            {
                getSilverCount = proxy.GetMineProductionInfo(1).MaxNum;
            }

            if ((infoMine.speed_end_time >= hour))
            {
                lab2.text = string.Format(Game.GetLanguageByKey("LingKai1015081"), (proxy.GetMineProductionInfo(1).Award[0].count * mulNum * 2));
            }
            else
            {
                lab2.text = string.Format(Game.GetLanguageByKey("LingKai1015082"), (proxy.GetMineProductionInfo(1).Award[0].count * mulNum * 2));
            }

            lab2.gameObject.SetActive(true);
            sp1.gameObject.SetActive(true);
            if (infoMine.type == 1)
            {
                sp1.spriteName = "Icon_2";
            }
            if (infoMine.type == 2)
            {
                sp1.spriteName = "Icon_10";
            }
            else
            {
                sp1.spriteName = "Icon_2";
            }
        }
        else
        {
            Debug.LogWarning("矿山id异常：id=" + sign);
        }
    }

    #endregion

    #region OnUIButtonClick

    /// <summary>
    /// Runs when the scene-loading fade ends: leaves for the main scene, requests camp data, and
    /// opens faction selection for a player whose campID is 0 or the camp main window otherwise.
    /// </summary>
    private void FadeInSceneLoadingEnd()
    {
        Game.GetUIManager().CloseWnd(CampResWnd.NAME);
        Game.GetScenesManager().ChangeScene(MainScene.NAME);
        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME);

        CampProxy campProxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
        campProxy.SendGetCampDatas();
        if (info.campID == 0)
        {
            campProxy.mBianType = false;
            Game.GetUIManager().OpenWnd(PlayerCampWnd.NAME, true);
        }
        else
        {
            Game.GetUIManager().OpenWnd(PlayerCampMainWnd.NAME, true, true);
        }
    }

    /// <summary>
    /// 卡牌关闭
    /// </summary>
    public void CardCloseShow(GameObject obj, bool bol, GameObject objLast)
    {
        // mObjLast is objLast's Spr child, which MoveOver shows when the animation ends.
        mObjLast = PublicFunction.GetComponentByLocalPath<Transform>(objLast.gameObject, "Spr").gameObject;
        // Existing tweens are destroyed and fresh ones added so each call starts from its own
        // settings. The card shrinks to half size and fades out over 0.2 s, after which MoveOver
        // and the entry panel's CloseThis run.
        TweenScale ts = obj.GetComponent<TweenScale>();
        if (ts != null)
        {
            DestroyObject(obj.GetComponent<TweenScale>());
        }
        ts = obj.AddComponent<TweenScale>();
        ts.from = new Vector3(ts.transform.localScale.x, ts.transform.localScale.y, ts.transform.localScale.z);
        ts.to = new Vector3(0.5f, 0.5f, 0.5f);
        ts.duration = 0.3f;
        ts.ignoreTimeScale = false;

        TweenColor tc = obj.GetComponent<TweenColor>();
        if (tc != null)
        {
            DestroyObject(obj.GetComponent<TweenColor>());
        }
        tc = obj.AddComponent<TweenColor>();
        tc.from = new Color(1, 1, 1, 1);
        tc.to = new Color(1, 1, 1, 0);
        tc.duration = 0.2f;
        tc.ignoreTimeScale = false;

        EventDelegate EventDelegates = new EventDelegate();
        EventDelegates.target = this;
        EventDelegates.methodName = "MoveOver";
        tc.onFinished.Add(EventDelegates);

        //关闭遮罩层
        EventDelegate EventDelegates3 = new EventDelegate();
        EventDelegates3.target = mCampResEntry;
        EventDelegates3.methodName = "CloseThis";
        tc.onFinished.Add(EventDelegates3);

        // The badge flies from the card to 10 units above objLast, grows from half to full size,
        // and objLast fades in; the flight (0.8 s delay plus 0.5 s), the growth (0.5 plus 0.8) and
        // the fade-in (1 plus 0.3) all end at 1.3 s.
        if (bol)
        {
            Keyframe[] ks = new Keyframe[2];
            ks[0] = new Keyframe(0f, 0f);
            ks[0].inTangent = 2f;
            ks[0].outTangent = 2f;
            ks[1] = new Keyframe(1f, 1f);
            ks[1].inTangent = 0f;
            ks[1].outTangent = 0f;
            mObjBuffMove.SetActive(true);

            mObjBuffMove.transform.position = obj.transform.position;
            mObjBuffMove.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

            TweenPosition tp = mObjBuffMove.GetComponent<TweenPosition>();
            if (tp != null)
            {
                DestroyObject(mObjBuffMove.GetComponent<TweenPosition>());
            }
            tp = mObjBuffMove.AddComponent<TweenPosition>();
            tp.from = mObjBuffMove.transform.localPosition;
            tp.to = objLast.transform.localPosition + new Vector3(0, 10, 0);
            tp.duration = 0.5f;
            tp.delay = 0.8f;
            tp.ignoreTimeScale = false;
            tp.animationCurve = new AnimationCurve(ks);//用于在时间上改变该值 

            //----------------------------------------
            TweenScale ts1 = mObjBuffMove.GetComponent<TweenScale>();
            if (ts1 != null)
            {
                DestroyObject(mObjBuffMove.GetComponent<TweenScale>());
            }
            ts1 = mObjBuffMove.AddComponent<TweenScale>();
            ts1.from = new Vector3(0.5f, 0.5f, 0.5f);
            ts1.to = Vector3.one;
            ts1.duration = 0.8f;
            ts1.delay = 0.5f;
            ts1.ignoreTimeScale = false;
            ts1.animationCurve = new AnimationCurve(ks);//用于在时间上改变该值 

            objLast.gameObject.SetActive(true);
            objLast.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
            TweenColor tcfx = objLast.GetComponent<TweenColor>();

            if (tcfx != null)
            {
                DestroyObject(objLast.GetComponent<TweenColor>());
            }
            tcfx = objLast.AddComponent<TweenColor>();
            tcfx.from = new Color(1, 1, 1, 0);
            tcfx.to = new Color(1, 1, 1, 1);
            tcfx.duration = 0.3f;
            tcfx.delay = 1;
            tcfx.ignoreTimeScale = false;
            tcfx.animationCurve = new AnimationCurve(ks);//用于在时间上改变该值 

            EventDelegate EventDelegates2 = new EventDelegate();
            EventDelegates2.target = mCampResEntry;
            EventDelegates2.methodName = "CloseThis";
            tcfx.onFinished.Add(EventDelegates2);

            EventDelegate EventDelegates22 = new EventDelegate();
            EventDelegates22.target = this;
            EventDelegates22.methodName = "MoveOver";
            ts1.onFinished.Add(EventDelegates22);
        }
    }

    /// <summary>
    /// Shows the destination's Spr child and hides the flying badge.
    /// </summary>
    private void MoveOver()
    {
        mObjLast.gameObject.SetActive(true);
        mObjBuffMove.gameObject.SetActive(false);
    }

    /// <summary>
    /// Back key: pops the callback pushed in Start and leaves through the same fade notification as
    /// CloseBtn.
    /// </summary>
    void DealClickUIButtonAndr()
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        Facade.Instance.SendNotification(NotificationEnum.kSceneLoadingFadeInEnd, (TopLoadingWnd.SceneLoadingFadeInEnd)FadeInSceneLoadingEnd);
    }
    /// <summary>
    /// UI按钮点击事件回调方法
    /// </summary>
    /// <param name="clickBtn">点击按钮</param>
    void DealClickUIButton(GameObject clickBtn)
    {
        // Dispatches on the clicked object's name. BtnCollect, Get and BtnOtherCollect read the
        // mine number from the parent's name with uint.Parse, which throws on a non-numeric name;
        // BtnInfo matches that name against 1 to 3.
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(700007);
            // Leaving happens in FadeInSceneLoadingEnd once the loading fade ends.
            Facade.Instance.SendNotification(NotificationEnum.kSceneLoadingFadeInEnd, (TopLoadingWnd.SceneLoadingFadeInEnd)FadeInSceneLoadingEnd);
        }
        else if (clickBtn.name.Equals("RankingButton"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);

            CampProxy cmpProxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
            PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

            // The three rank requests and the rank window all use the argument 3, and the role and
            // camp ranks are filtered by the player's campID.
            cmpProxy.SendReqCampActSelfRank(3);
            cmpProxy.SendActRoleRank(3, (uint)playerProxy.playerBaseInfo.campID);
            cmpProxy.SendActCampRank(3, (uint)playerProxy.playerBaseInfo.campID);

            Game.GetUIManager().OpenWnd(CampRankWnd.NAME, false, true, 3);

        }
        else if (clickBtn.name.Equals("RuleButton"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // Opens the instruction window for CampSys.CampRes.
            Game.GetUIManager().OpenWnd(CampInstructionWnd.NAME, false, true, CampSys.CampRes);
        }
        else if (clickBtn.name.Equals("CloseRule"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // Hides the rule panel.
            mRule.gameObject.SetActive(false);
        }
        else if (clickBtn.name.Equals("BtnCollect"))
        {
            Game.GetAudioManager().PlayUIAudio(700029);
            // The clicked mine becomes the current mine before the unlock request goes out.
            mMainResSignNow = uint.Parse(clickBtn.transform.parent.name);
            proxy.SendReqUnlockMine(mMainResSignNow, 1);
        }
        else if (clickBtn.name.Equals("BtnInfo"))
        {
            if (clickBtn.transform.parent.name.Equals("1"))
            {
                // Fills the info text of the mine whose node holds the clicked button.
                SetInfoData(mObjSingleMine1, 1);
            }
            else if (clickBtn.transform.parent.name.Equals("2"))
            {
                SetInfoData(mObjSingleMine2, 2);
            }
            else if (clickBtn.transform.parent.name.Equals("3"))
            {
                SetInfoData(mObjSingleMine3, 3);
            }
        }
        else if (clickBtn.name.Equals("CloseInfo"))
        {
            // Hides the info panel that holds the clicked button.
            clickBtn.transform.parent.gameObject.SetActive(false);
        }
        else if (clickBtn.name.Equals("Get"))
        {
            // Marks a reward as pending and remembers the button so RetrunAckMineReward can hide
            // it.
            ShowRewardIng = true;
            mMainResSignNow = uint.Parse(clickBtn.transform.parent.name);
            proxy.SendReqMineReward(mMainResSignNow);
            chooseobj = clickBtn.gameObject;
        }
        else if (clickBtn.name.Equals("RefleshButton"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // Requests the defence record shown by RetrunAckMineDefRecord.
            proxy.SendReqMineDefRecord();
        }
        else if (clickBtn.name.Equals("BtnError"))
        {
            Game.GetAudioManager().PlayUIAudio(1002);
            // The message quotes the button's own label, the required level that InitDataOneRes
            // wrote.
            Facade.Instance.SendNotification(NotificationEnum.kShowMotdWnd, (string.Format(Game.GetLanguageByKey("OpenLevel10001"), clickBtn.GetComponent<UILabel>().text)));  // 显示自定义提示
        }
        else if (clickBtn.name.Equals("BtnErrorVip"))
        {
            Game.GetAudioManager().PlayUIAudio(1002);
            // Same message, quoting the "VIP n" label.
            Facade.Instance.SendNotification(NotificationEnum.kShowMotdWnd, (string.Format(Game.GetLanguageByKey("OpenLevel10001"), clickBtn.GetComponent<UILabel>().text)));  // 显示自定义提示
        }
        else if (clickBtn.name.Equals("BtnGoBattle"))
        {
            // The cost is camp base entry 110, the amount printed on the button in Start; a failed
            // check plays sound 1002 and sends nothing.
            if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, int.Parse(DBStore.instance.getCampBase(110).Value), false))
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                return;
            }
            Game.GetAudioManager().PlayUIAudio(1001);
            FindText.text = string.Format(Game.GetLanguageByKey("LingKai1015003"));
            // findtime 1 starts the search timer in oneSecondRun; a reply must arrive before it
            // reaches 20.
            findtime = 1;
            Find.SetActive(true);
            proxy.SendReqMatchMine(0, 0);
        }
        else if (clickBtn.name.Equals("BtnReturnMine"))//返回自己
        {
            Game.GetAudioManager().PlayUIAudio(700007);
            // Clearing the countdown and mIsInBattle returns this screen to normal entry; the own
            // view is redrawn once RetrunAckMineInfo applies the requested data.
            OtherBodyLessTime = 0;
            CampResWnd.mIsInBattle = 0;

            GameObject obj1 = GameObject.Find("Res1");
            GameObject obj2 = GameObject.Find("Res2");
            GameObject obj3 = GameObject.Find("Res3");

            // Every child of Res1 to Res3 is hidden so no rival flags or models remain while
            // waiting.
            if (obj1 != null)
            {
                for (int i = 0; i < obj1.transform.childCount; i++)
                {
                    obj1.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
            if (obj2 != null)
            {
                for (int p = 0; p < obj2.transform.childCount; p++)
                {
                    obj2.transform.GetChild(p).gameObject.SetActive(false);
                }
            }
            if (obj3 != null)
            {
                for (int m = 0; m < obj3.transform.childCount; m++)
                {
                    obj3.transform.GetChild(m).gameObject.SetActive(false);
                }
            }
            proxy.SendReqMineInfo();
        }
        else if (clickBtn.name.Equals("BtnGoBattle1"))// 随机挑战通过resid寻找战斗对象
        {
            // Same search as BtnGoBattle, from the rival view; here sound 1001 plays before the
            // gold check, so a failed check plays both 1001 and 1002.
            Game.GetAudioManager().PlayUIAudio(1001);
            if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, int.Parse(DBStore.instance.getCampBase(110).Value), false))
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                return;
            }
            FindText.text = string.Format(Game.GetLanguageByKey("LingKai1015003"));
            findtime = 1;
            Find.SetActive(true);
            proxy.SendReqMatchMine(0, 0);
        }
        else if (clickBtn.name.Equals("BtnOtherCollect"))//抢本矿资源
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            mMainResSignNow = uint.Parse(clickBtn.transform.parent.name);
            // A raid needs time left on the rival countdown; mIsInBattle 11 makes Start return to
            // the rival view if the screen is rebuilt after the raid.
            if (OtherBodyLessTime <= 0)
            {
                Facade.Instance.SendNotification(NotificationEnum.kShowMotdWnd, (string.Format(Game.GetLanguageByKey("CampMineDes00004"))));
            }
            else
            {
                CampResWnd.mIsInBattle = 11;
                proxy.SendReqGround(mMainResSignNow);
            }
        }
    }

    /// <summary>
    /// Opens the entry panel for a mine type and resets the rotation of its Single_11 and Single_22
    /// children to zero.
    /// </summary>
    public void ClickBtnCollectvoid(int type)
    {
        mCampResEntry.gameObject.SetActive(true);
        mCampResEntry.InitData(type);
        GameObject obj1 = PublicFunction.GetComponentByLocalPath<Transform>(mCampResEntry.gameObject, "UpLv/Single_11").gameObject;
        GameObject obj2 = PublicFunction.GetComponentByLocalPath<Transform>(mCampResEntry.gameObject, "UpLv/Single_22").gameObject;

        obj1.transform.localEulerAngles = Vector3.zero;
        obj2.transform.localEulerAngles = Vector3.zero;

    }

    #endregion
}
