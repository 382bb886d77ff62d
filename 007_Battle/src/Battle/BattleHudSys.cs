/*
 * Runs the battle screen's overlay: pooled health/rage bars that follow units, pooled floating
 * numbers and texts, a full-screen fade, and a set of buttons and panels. The CreateXToPool
 * methods fill each pool ahead of time. A unit id then borrows a bar from the idle stack into a
 * dictionary, and floating words are popped, shown, and pushed back when their finish callback
 * fires or when a "forever" word is stopped by its string key. Restore hands every borrowed item
 * back and resets the widgets between battles, while onRelease releases everything. The camera
 * held in mCam projects 3D positions for bars, words and say tips, and DoUpdateFade advances the
 * fade each time it is called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using SanGuo;
using CALNEREN.Patterns;

namespace Battle
{
/// <summary>
/// Overrides EntBase's onInit and onRelease hooks; the public fields are scene references that
/// onInit and the other methods dereference without null checks.
/// </summary>
public class BattleHudSys : EntBase
{
    /// <summary>
    /// Parent of every blood/angry bar, so SetHudVisible can show or hide all bars at once by
    /// toggling this one object.
    /// </summary>
    public Transform bloodHudGrpTrans;
    GameObject mBloodHudGrpGameObj;
    /// <summary>
    /// Camera used to project unit positions into the overlay; the write-only camera property
    /// changes it, and Restore resets it to mInitCam.
    /// </summary>
    Camera mCam;
    Camera mInitCam;
    /// <summary>
    /// Idle bars, ready to be lent to a unit id by CreateOneBloodHudFromPool.
    /// </summary>
    Stack<BloodAngryPart> mUnusedHudStack;
    /// <summary>
    /// Bars currently lent out, keyed by unit id; a bar is either here or in the idle stack, but
    /// not in both.
    /// </summary>
    Dictionary<int, BloodAngryPart> mBloodAngryHudDict;
    /// <summary>
    /// Subset of the lent bars whose GameObject is active; SetBloodAngryHudActive keeps it in step
    /// and SortBloodAngryHudList assigns draw depths from it.
    /// </summary>
    List<BloodAngryPart> mActiveHudList;
    public string bloodHudPrefix;

    public Transform figureHudGrpTrans;
    /// <summary>
    /// Each floating-word kind has an idle stack plus an active dictionary keyed by the item's own
    /// Id; every shown item sits in its active dictionary until it is returned.
    /// </summary>
    Stack<FlyFigure> mFlyFigureStack;
    Dictionary<int, FlyFigure> mActiveFlyFigureDict;
    Stack<FlyText> mFlyTextStack;
    Dictionary<int, FlyText> mActiveFlyTextDict;
    Stack<FlySpecialFigure> mFlySpecialFigureStack;
    Dictionary<int, FlySpecialFigure> mActiveFlySpecialFigureDict;
    /// <summary>
    /// Words shown with isForever, keyed by the caller's string id; each such item is also in the
    /// matching active dictionary and only leaves it through StopForeverFlyWord or Restore.
    /// </summary>
    Dictionary<string, FlyFigure> mRunningForeverFlyFigureDict;
    Dictionary<string, FlyText> mRunningForeverFlyTextDict;
    Dictionary<string, FlySpecialFigure> mRunningForeverFlySpecialFigureDict;

    public BattleProgressUI battleProgressUI;
    public JumpBtn jumpBtn;
    public UISprite fadeTex;
    public SpeedBtn speedBtn;
    public UIPanel uiPanel;
    public SayTipList sayTipList;
    public RoundCountUI roundCountUI;
    public StoryLineJumpBtn storyLineJumpBtn;
    public AutoSwitchBtn autoSwitchBtn;
    public BattleManualUI battleManualUI;
    BattleManualLogic mBattleManualLogic;
    public BattleSkillNameUI battleSkillNameUI;
    public PauseBtn pauseBtn;
    public CtrlUI battleCtrlUI;
    public BkgBtn bkgBtn;
    BkgBtn.BkgBtnClickDelegate mBkgBtnClickDel;
    public GameObject uiHandTip;
    public UILabel guideLabel;
    public GameObject guideMiss;
    public GameObject mProgressForTopArena;
    public GameObject mHeroInfoForTopArenaLeft;
    public GameObject mHeroInfoForTopArenaRight;
    bool mTopArena = false;
    /// <summary>
    /// Snapshot of which widgets were active, filled by BackupActiveInfo and applied by
    /// RecoverActive.
    /// </summary>
    class ActiveInfo
    {
        public bool isJumpBtnActive;
        public bool isSpeedBtnActive;
        public bool isBattleProgressUIActive;
        public bool isRoundCountUIActive;
        public bool isStoryLineJumpBtnActive;
        public bool isAutoSwitchBtnActive;
        public bool isBattleManualUIActive;
        public bool isPauseBtnActive;
        public bool isUIHandTipActive;
    }
    ActiveInfo mBackupActiveInfo;
    public GameObject mStarEstimate;
    public int frontCustomSize;
    public bool applyCustomGradient;
    public Color gradientTopColor = Color.white;
    public Color gradientBottomColor = Color.white;
    public bool strokeCustomEffect;
    public UILabel.Effect strokeEffectStyle;
    public Color strokeColor;

    /// <summary>
    /// Tween that drives fadeTex.alpha; its from/to and running state are shared by Fade,
    /// DoUpdateFade, StopFade, StopAllWaitings and onFadeFinish.
    /// </summary>
    UTweenFloat mFadeTween = new UTweenFloat();

    /// <summary>
    /// Static so it can run before any BattleHudSys exists; it loads the assets of all four overlay
    /// kinds whose CreateInstanceFromAsset the pool builders call.
    /// </summary>
    public static void LoadAsset()
    {
        BloodAngryPart.LoadAsset();
        FlyFigure.LoadAsset();
        FlyText.LoadAsset();
        FlySpecialFigure.LoadAsset();
    }

    /// <summary>
    /// After the per-type unloads, Resources.UnloadUnusedAssets asks Unity to free any asset no
    /// longer referenced.
    /// </summary>
    public static void UnloadAsset()
    {
        BloodAngryPart.UnloadAsset();
        FlyFigure.UnloadAsset();
        FlyText.UnloadAsset();
        
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Builds empty pools and lookups and puts the widgets into their starting state; the pools
    /// stay empty until the CreateXToPool methods are called.
    /// </summary>
    protected override void onInit()
    {
        BloodAngryPart.StaticInit();

        // Cached for IsHudVisible, which reads activeInHierarchy on it.
        mBloodHudGrpGameObj = bloodHudGrpTrans.gameObject;
        // 13 is only an initial capacity; the stacks, dictionaries and list grow past it as
        // needed.
        mUnusedHudStack = new Stack<BloodAngryPart>(13);
        mBloodAngryHudDict = new Dictionary<int, BloodAngryPart>(13);
        mActiveHudList = new List<BloodAngryPart>(13);

        mFlyFigureStack = new Stack<FlyFigure>(13);
        mActiveFlyFigureDict = new Dictionary<int, FlyFigure>(13);
        mFlyTextStack = new Stack<FlyText>(13);
        mActiveFlyTextDict = new Dictionary<int, FlyText>(13);
        mFlySpecialFigureStack = new Stack<FlySpecialFigure>(13);
        mActiveFlySpecialFigureDict = new Dictionary<int, FlySpecialFigure>(13);

        mRunningForeverFlyFigureDict = new Dictionary<string, FlyFigure>();
        mRunningForeverFlyTextDict = new Dictionary<string, FlyText>();
        mRunningForeverFlySpecialFigureDict = new Dictionary<string, FlySpecialFigure>();

        speedBtn.Init();
        sayTipList.Init();
        roundCountUI.Init();
        jumpBtn.SetActive(false);
        storyLineJumpBtn.SetActive(false);
        autoSwitchBtn.Init();
        autoSwitchBtn.SetActive(false);

        InitFade();

        // The manual-control logic is built around the manual UI and starts hidden; the
        // battleManualLogic property exposes it.
        mBattleManualLogic = BattleManualLogic.CreateInstance(battleManualUI);
        mBattleManualLogic.battleManualUI.SetActive(false);

        battleSkillNameUI.Init();

        battleCtrlUI.Init();
        battleCtrlUI.SetActive(false);

        bkgBtn.Init();

        uiHandTip.SetActive(false);

        // Created here so BackupActiveInfo and RecoverActive can run at any time; before a backup
        // every flag is false.
        mBackupActiveInfo = new ActiveInfo();
    }

    /// <summary>
    /// Resets the overlay for another battle while keeping the pooled objects, so no asset needs to
    /// be instantiated again.
    /// </summary>
    public void Restore()
    {
        SetUIPanelVisible(false);

        bloodHudGrpTrans.gameObject.SetActive(true);
        // Any camera assigned through the camera property is dropped in favour of the one given to
        // SetInitCamera.
        mCam = mInitCam;

        // Every lent bar is hidden and pushed back, whether or not it was shown. The dictionary
        // and list are cleared only after the loop because changing a dictionary while enumerating
        // it throws.
        foreach (KeyValuePair<int, BloodAngryPart> kp in mBloodAngryHudDict)
        {
            NGUITools.SetActive(kp.Value.cachedGameobject, false);
            mUnusedHudStack.Push(kp.Value);
        }
        mActiveHudList.Clear();
        mBloodAngryHudDict.Clear();

        // Each active word is restored, hidden and pooled. The forever dictionaries are then only
        // cleared, because their items were already returned through the active dictionaries.
        foreach (KeyValuePair<int, FlyFigure> kp in mActiveFlyFigureDict)
        {
            kp.Value.Restore();
            NGUITools.SetActive(kp.Value.cachedGameobject, false);
            mFlyFigureStack.Push(kp.Value);
        }
        mActiveFlyFigureDict.Clear();
        foreach (KeyValuePair<int, FlySpecialFigure> kp in mActiveFlySpecialFigureDict)
        {
            kp.Value.Restore();
            NGUITools.SetActive(kp.Value.cachedGameobject, false);
            mFlySpecialFigureStack.Push(kp.Value);
        }
        mActiveFlySpecialFigureDict.Clear();
        foreach (KeyValuePair<int, FlyText> kp in mActiveFlyTextDict)
        {
            kp.Value.Restore();
            NGUITools.SetActive(kp.Value.cachedGameobject, false);
            mFlyTextStack.Push(kp.Value);
        }
        mActiveFlyTextDict.Clear();
        mRunningForeverFlyFigureDict.Clear();
        mRunningForeverFlyTextDict.Clear();
        mRunningForeverFlySpecialFigureDict.Clear();

        battleProgressUI.Restore();
        // InitFade hides the fade sprite, and FinishChanging with the same arguments StopFade uses
        // ends a fade still in progress.
        InitFade();
        mFadeTween.FinishChanging(false, false);
        speedBtn.Restore();
        sayTipList.Restore();
        jumpBtn.SetActive(false);

        // The round counter restarts at 0 against a maximum parsed from a configuration row's
        // Value; int.Parse throws if that text is not an integer.
        RoleBase rb = DBStore.instance.getRoleBase(79); // ÈªòËÆ§ÊúÄÂ§ßÂõûÂêàÊï∞
        int maxRound = int.Parse(rb.Value);
        roundCountUI.SetRoundCount(0, maxRound);

        storyLineJumpBtn.SetActive(false);
        autoSwitchBtn.Restore();
        mBattleManualLogic.battleManualUI.SetActive(false);
        mBattleManualLogic.Restore();
        battleSkillNameUI.Init();
        pauseBtn.SetActive(false);

        bkgBtn.Restore();

        uiHandTip.SetActive(false);
    }

    /// <summary>
    /// Releases every pooled and active item of every kind and nulls the collections, so no pool
    /// method may run on this object afterwards.
    /// </summary>
    protected override void onRelease()
    {
        foreach (KeyValuePair<int, FlyFigure> kp in mActiveFlyFigureDict)
        {
            kp.Value.Release();
        }
        mActiveFlyFigureDict.Clear();
        mActiveFlyFigureDict = null;
        foreach (FlyFigure hud in mFlyFigureStack)
        {
            hud.Release();
        }
        mFlyFigureStack.Clear();
        mFlyFigureStack = null;

        foreach (KeyValuePair<int, FlySpecialFigure> kp in mActiveFlySpecialFigureDict)
        {
            kp.Value.Release();
        }
        mActiveFlySpecialFigureDict.Clear();
        mActiveFlySpecialFigureDict = null;
        foreach (FlySpecialFigure hud in mFlySpecialFigureStack)
        {
            hud.Release();
        }
        mFlySpecialFigureStack.Clear();
        mFlySpecialFigureStack = null;

        foreach (KeyValuePair<int, FlyText> kp in mActiveFlyTextDict)
        {
            kp.Value.Release();
        }
        mActiveFlyTextDict.Clear();
        mActiveFlyTextDict = null;
        foreach (FlyText hud in mFlyTextStack)
        {
            hud.Release();
        }
        mFlyTextStack.Clear();
        mFlyTextStack = null;

        mActiveHudList.Clear();
        mActiveHudList = null;
        
        foreach (KeyValuePair<int, BloodAngryPart> kp in mBloodAngryHudDict)
        {
            kp.Value.Release();
        }
        mBloodAngryHudDict.Clear();
        mBloodAngryHudDict = null;
        // The idle bar stack is drained by popping, which releases each bar and leaves the stack
        // empty in a single pass.
        while (mUnusedHudStack.Count > 0)
        {
            mUnusedHudStack.Pop().Release();
        }
        mUnusedHudStack = null;

        foreach (KeyValuePair<string, FlyFigure> kp in mRunningForeverFlyFigureDict)
        {
            kp.Value.Release();
        }
        mRunningForeverFlyFigureDict.Clear();
        mRunningForeverFlyFigureDict = null;

        foreach (KeyValuePair<string, FlyText> kp in mRunningForeverFlyTextDict)
        {
            kp.Value.Release();
        }
        mRunningForeverFlyTextDict.Clear();
        mRunningForeverFlyTextDict = null;

        foreach (KeyValuePair<string, FlySpecialFigure> kp in mRunningForeverFlySpecialFigureDict)
        {
            kp.Value.Release();
        }
        mRunningForeverFlySpecialFigureDict.Clear();
        mRunningForeverFlySpecialFigureDict = null;
    }

    /// <summary>
    /// ‰∏ìÂ±ûÂâØÊú¨‰ºÅ‰∏öËÆ§ÈÄÅÊòüUI, ÂâØÊú¨Á∫¶Êàò Áî®
    /// </summary>
    public void InitLeagueCarbonHud()
    {
        LegionCheckpointProxy checkpointProxy = (LegionCheckpointProxy)(Facade.Instance.RetrieveProxy(LegionCheckpointProxy.NAME));
        GuildDungeonSpot corps = DBStore.instance.getGuildDungeonSpot(checkpointProxy.NowChoosId);
        StarCondition sc = DBStore.instance.getStarCondition(corps.StarCondition);
        // The star panel appears only when the selected checkpoint type is 1 and its star
        // condition row has id 3; in every other case mStarEstimate is left as it was.
        if (checkpointProxy.NowChooseType == 1 && sc.Id == 3)
        {
            mStarEstimate.SetActive(true);
            mStarEstimate.transform.FindChild("StarEstimateA").gameObject.SetActive(true);

            UILabel tip = mStarEstimate.transform.Find("StarEstimateB/BGSprite/TIPS").gameObject.GetComponent<UILabel>();
            tip.text = Game.GetLanguageByKey("StarCondition0003");

            // Labels 0 to 3 show the first four entries of Value2 in bold, so that list needs at
            // least four entries here.
            for (int i = 0; i < 4; ++i)
            {
                Transform label = mStarEstimate.transform.Find("StarEstimateB/BGSprite/Label" + i);
                UILabel labelMark = label.gameObject.GetComponent<UILabel>();
                labelMark.text = "[b]" + sc.Value2[i];
            }
        }
    }

    /// <summary>
    /// ‰∏ìÂ±ûÂâØÊú¨‰ºÅ‰∏öËÆ§ÈÄÅÊòüUI, ÂâØÊú¨Á∫¶Êàò Áî®
    /// </summary>
    public void ChangeStarEstimate(int round)
    {
        // Does nothing unless InitLeagueCarbonHud (or something else) has made the star panel
        // active.
        if (mStarEstimate.activeSelf)
        {
            LegionCheckpointProxy checkpointProxy = (LegionCheckpointProxy)(Facade.Instance.RetrieveProxy(LegionCheckpointProxy.NAME));
            GuildDungeonSpot corps = DBStore.instance.getGuildDungeonSpot(checkpointProxy.NowChoosId);
            StarCondition sc = DBStore.instance.getStarCondition(corps.StarCondition);

            // lostCount counts the leading thresholds that round already exceeds. For example,
            // with Value2 = [3,5,8,10] and round 6, the loop stops at index 2, so stars 0 and 1
            // are dimmed. A round beyond every entry dims all of them.
            int lostCount = 0;
            for(; lostCount < sc.Value2.Count; ++lostCount)
            {
                if(round <= sc.Value2[lostCount])
                {
                    break;
                }
            }

            // Stars are dimmed in both the compact (A) and expanded (B) views, and the matching
            // thresholds turn red. Nothing here brightens them again, so earlier dimming stays.
            for (int i = 0; i < lostCount; ++i)
            {
                Transform starA = mStarEstimate.transform.Find("StarEstimateA/BGSprite/Star" + i);
                UISprite sprA = starA.gameObject.GetComponent<UISprite>();
                sprA.color = new Color(0.0f, 0.0f, 0.0f, 0.5f);

                Transform starB = mStarEstimate.transform.Find("StarEstimateB/BGSprite/Star" + i);
                UISprite sprB = starB.gameObject.GetComponent<UISprite>();
                sprB.color = new Color(0.0f, 0.0f, 0.0f, 0.5f);

                Transform labelTran = mStarEstimate.transform.Find("StarEstimateB/BGSprite/Label" + i);
                UILabel label = labelTran.gameObject.GetComponent<UILabel>();
                label.color = new Color(1.0f, 0.0f, 0.0f);
            }
        }
    }

    /// <summary>
    /// Swaps the compact view for the expanded one and plays the expanded view's position tween
    /// forward, if it has one.
    /// </summary>
    public void OnLeagueCarbonClickA(GameObject obj)
    {
        Transform tarA = obj.transform.FindChild("StarEstimateA");
        Transform tarB = obj.transform.FindChild("StarEstimateB");

        tarA.gameObject.SetActive(false);
        tarB.gameObject.SetActive(true);

        TweenPosition tp = tarB.gameObject.GetComponent<TweenPosition>();
        if (null != tp)
        {
            tp.PlayForward();
        }
    }

    /// <summary>
    /// Plays the expanded view's tween backwards; view A is not shown here but in
    /// NotifyLeagueCarbonTweenFinished.
    /// </summary>
    public void OnLeagueCarbonClickB(GameObject obj)
    {
        Transform tarB = obj.transform.FindChild("StarEstimateB");
        tarB.gameObject.SetActive(true);

        TweenPosition tp = tarB.gameObject.GetComponent<TweenPosition>();
        if (null != tp)
        {
            tp.PlayReverse();
        }
    }

    /// <summary>
    /// View A comes back only when B has finished at a local y above 0; B itself is not hidden
    /// here.
    /// </summary>
    public void NotifyLeagueCarbonTweenFinished(GameObject obj)
    {
        Transform tarA = obj.transform.FindChild("StarEstimateA");
        Transform tarB = obj.transform.FindChild("StarEstimateB");
        if (tarB.gameObject.transform.localPosition.y > 0)
        {
            tarA.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Top Arena HUD
    /// </summary>
    public void InitTopArenaHud(List<bool> resultList)
    {
        // ÈöêËóèSP ÂΩìÂâçÂõûÂêà
        battleProgressUI.SetActive(false);
        // The top-arena HUD replaces the standard SP bar and round counter with its own progress
        // object.
        roundCountUI.SetActive(false);

        // ÊòæÁ§∫Ëá™ÂÆö‰πâËøõÂ∫¶Êù°ÂíåÂõûÂêà
        mProgressForTopArena.SetActive(true);
        // The turn label text is chosen by BattleGlobal.curReportIdx from 0 to 4; any other index
        // leaves the label text null.
        Transform curTurns = mProgressForTopArena.transform.Find("Turns");
        UILabel curTurnsText = curTurns.gameObject.GetComponent<UILabel>();
        string curTurnsString = null;
        if(BattleGlobal.curReportIdx == 0)
        {
            curTurnsString = Game.GetLanguageByKey("BattleHud0000");
        }
        else if(BattleGlobal.curReportIdx == 1)
        {
            curTurnsString = Game.GetLanguageByKey("BattleHud0001");
        }
        else if (BattleGlobal.curReportIdx == 2)
        {
            curTurnsString = Game.GetLanguageByKey("BattleHud0002");
        }
        else if (BattleGlobal.curReportIdx == 3)
        {
            curTurnsString = Game.GetLanguageByKey("BattleHud0003");
        }
        else if (BattleGlobal.curReportIdx == 4)
        {
            curTurnsString = Game.GetLanguageByKey("BattleHud0004");
        }
        curTurnsText.text = curTurnsString;

        // ÊòæÁ§∫ÊôÆÈÄöÂØπÊàòËã±ÈõÑHudÂíåÊòüÊòüÊï∞
        TopArenaProxy topArenaProxy = (TopArenaProxy)(Facade.Instance.RetrieveProxy(TopArenaProxy.NAME));
        // Both hero panels are shown only when the arena proxy and the current opponent's data
        // exist; otherwise both are hidden.
        if (topArenaProxy != null
            && topArenaProxy.CurrentPlayerData != null)
        {
            mHeroInfoForTopArenaLeft.SetActive(true);
            mHeroInfoForTopArenaRight.SetActive(true);

            // ËÅå‰∏öÊòü ‰πùÊúüÊòüÊòü
            PeakArenaFormat fightType = DBStore.instance.getPeakArenaFormat(topArenaProxy.TopArenaSelfInfo.byFightType);
            Transform starLeft = mHeroInfoForTopArenaLeft.transform.FindChild("Cups");
            // Left cups show our results: cup i is white when resultList[i] is true and dim when
            // it is false or not yet played. For example, WinTimes 3 with results [true,false]
            // gives white, dim, dim, hidden, hidden.
            for (int i = 0; i < 5; ++i)
            {
                Transform star = starLeft.FindChild("Cup" + i);
                if (null != star)
                {
                    if (i < fightType.WinTimes)
                    {
                        star.gameObject.SetActive(true);

                        UISprite sprite = star.gameObject.GetComponent<UISprite>();

                        if (i < resultList.Count
                            && resultList[i])
                        {
                            sprite.color = Color.white;
                        }
                        else
                        {
                            sprite.color = new Color(0.0f, 0.0f, 0.0f, 0.5f);
                        }

                        // The cup for the report just finished (curReportIdx - 1) gets a one-shot
                        // 1x to 1.5x scale tween when that report went to this side.
                        if (i == BattleGlobal.curReportIdx - 1
                            && resultList[BattleGlobal.curReportIdx - 1])
                        {
                            TweenScale tw_s = star.gameObject.GetComponent<TweenScale>();
                            tw_s.from = new Vector3(1.0f, 1.0f);
                            tw_s.to = new Vector3(1.5f, 1.5f);
                            tw_s.delay = 0.3f;
                            tw_s.duration = 1.5f;
                            tw_s.style = UITweener.Style.Once;
                            tw_s.PlayForward();
                            tw_s.PlayReverse();
                        }
                    }
                    else
                    {
                        star.gameObject.SetActive(false);
                    }
                }
            }

            Transform starRight = mHeroInfoForTopArenaRight.transform.FindChild("Cups");
            // Right cups mirror the left ones: a false result lights the opponent's cup, and the
            // scale pulse runs with a 3 second duration instead of 1.5.
            for (int i = 0; i < 5; ++i)
            {
                Transform star = starRight.FindChild("Cup" + i);
                if (null != star)
                {
                    if (i < fightType.WinTimes)
                    {
                        star.gameObject.SetActive(true);
                        
                        UISprite sprite = star.gameObject.GetComponent<UISprite>();
                        if (i < resultList.Count
                            && !resultList[i])
                        {
                            sprite.color = Color.white;
                        }
                        else
                        {
                            sprite.color = new Color(0.0f, 0.0f, 0.0f, 0.5f);
                        }

                        if (i == BattleGlobal.curReportIdx - 1
                            && !resultList[BattleGlobal.curReportIdx - 1])
                        {
                            TweenScale tw_s = star.gameObject.GetComponent<TweenScale>();
                            tw_s.from = new Vector3(1.0f, 1.0f);
                            tw_s.to = new Vector3(1.5f, 1.5f);
                            tw_s.delay = 0.3f;
                            tw_s.duration = 3.0f;
                            tw_s.style = UITweener.Style.Once;
                            tw_s.PlayForward();
                            tw_s.PlayReverse();
                        }  
                    }
                    else
                    {
                        star.gameObject.SetActive(false);
                    }
                }
            }

            // ‰∏ªËßíÂ§¥ÂÉè
            PlayerProxy selfInfo = (PlayerProxy)(Facade.Instance.RetrieveProxy(PlayerProxy.NAME));
            CampProxy campProxy = (CampProxy)Facade.Instance.RetrieveProxy(CampProxy.NAME);

            // Our avatar comes from playerPicID. Heroes of HeroType 1 use a title-based icon from
            // our last camp rank; the others use the hero's own icon. The atlas is taken from the
            // hero's Icon either way.
            var heroLeft = DBStore.instance.getHero((int)selfInfo.playerBaseInfo.playerPicID);
            Transform headIconLeft = mHeroInfoForTopArenaLeft.transform.Find("HeroIconBG/HeroIcon");
            UISprite headLeft = headIconLeft.gameObject.GetComponent<UISprite>();
            headLeft.atlas = Game.GetResourceManager().GetIconAtlasByKey(heroLeft.Icon);
            if (campProxy != null
               && heroLeft != null
               && heroLeft.HeroType == 1)
            {
                headLeft.spriteName = MountProxy.GetRoleIconByTitleID((int)selfInfo.playerBaseInfo.playerPicID, CampProxy.mLastSelfRank);
            }
            else
            {
                headLeft.spriteName = heroLeft.Icon;
            }

            // ÂØπÊâãÂ§¥ÂÉè
            var heroRight = DBStore.instance.getHero((int)topArenaProxy.CurrentPlayerData.showInfo.avatarId);
            Transform headIconRight = mHeroInfoForTopArenaRight.transform.Find("HeroIconBG/HeroIcon");
            UISprite headRight = headIconRight.gameObject.GetComponent<UISprite>();
            headRight.atlas = Game.GetResourceManager().GetIconAtlasByKey(heroRight.Icon);

            if (heroRight != null
                && heroRight.HeroType == 1)
            {
                headRight.spriteName = MountProxy.GetRoleIconByTitleID((int)topArenaProxy.CurrentPlayerData.showInfo.avatarId, topArenaProxy.CurrentPlayerData.showInfo.campTitle);
            }
            else
            {
                headRight.spriteName = heroRight.Icon;
            }
           

            //ÂìçÂ∫îÂØπÊâãÊï∞ÊçÆ
            Transform objLeftName = mHeroInfoForTopArenaLeft.transform.Find("Name");
            UILabel lblLeftName = objLeftName.gameObject.GetComponent<UILabel>();
            lblLeftName.text = "[b][b]" + selfInfo.playerBaseInfo.name;

            Transform objLeftLevel = mHeroInfoForTopArenaLeft.transform.Find("LevelBG/Level");
            UILabel lblLeftLevel = objLeftLevel.gameObject.GetComponent<UILabel>();
            lblLeftLevel.text = "[b]" + selfInfo.playerBaseInfo.level;

            Transform objRightName = mHeroInfoForTopArenaRight.transform.Find("Name");
            UILabel lblRightName = objRightName.gameObject.GetComponent<UILabel>();
            lblRightName.text = "[b][b]" + topArenaProxy.CurrentPlayerData.showInfo.roleName;

            Transform objRightLevel = mHeroInfoForTopArenaRight.transform.Find("LevelBG/Level");
            UILabel lblRightLevel = objRightLevel.gameObject.GetComponent<UILabel>();
            lblRightLevel.text = "[b]" + topArenaProxy.CurrentPlayerData.showInfo.level;
        }
        else
        {
            mHeroInfoForTopArenaLeft.SetActive(false);
            mHeroInfoForTopArenaRight.SetActive(false);
        }
    }

    /// <summary>
    /// When the open fight module is the top arena, the round text goes to that HUD's own label.
    /// For example, 3 and 30 display as "[b]3/30". Otherwise it goes to the standard round counter.
    /// </summary>
    public void SetRoundInfo(int currRound, int maxRound)
    {
        PVEProxy pveProxy = (PVEProxy)Facade.Instance.RetrieveProxy(PVEProxy.NAME);

        // if Top Arena
        if (pveProxy != null
            && pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_TOPARENA)
        {
            Transform roundInfo = mProgressForTopArena.transform.Find("Rounds");
            UILabel roundInfoText = roundInfo.gameObject.GetComponent<UILabel>();
            roundInfoText.text = string.Format("[b]{0}/{1}",currRound,maxRound);
        }
        else if (null != roundCountUI)
        {
            roundCountUI.SetRoundCount(currRound, maxRound);
        }
    }
    
    /// <summary>
    /// ÊúâÊó∂‰∏∫‰∫ÜÊä•ÂëäÊí≠ÊîæÈúÄË¶ÅÂÖ®Â±ÄÈöêËóèÂíåÊòæÁ§∫UIËÉåÊôØÂÖÉÁ¥†
    /// ËÆ∞ÂΩïÂΩìÂâçÊ¥ªÂä®‰ø°ÊÅØ
    /// </summary>
    public void BackupActiveInfo()
    {
        // Records whether each of nine widgets is active so that RecoverActive can put them back
        // after they are hidden for report playback.
        mBackupActiveInfo.isJumpBtnActive = jumpBtn.gameObject.activeSelf;
        mBackupActiveInfo.isSpeedBtnActive = speedBtn.cachedGameobj.activeSelf;
        mBackupActiveInfo.isBattleProgressUIActive = battleProgressUI.cachedGameobj.activeSelf;
        mBackupActiveInfo.isRoundCountUIActive = roundCountUI.cachedGameobj.activeSelf;
        mBackupActiveInfo.isStoryLineJumpBtnActive = storyLineJumpBtn.gameObject.activeSelf;
        mBackupActiveInfo.isAutoSwitchBtnActive = autoSwitchBtn.gameObject.activeSelf;
        mBackupActiveInfo.isBattleManualUIActive = battleManualUI.gameObject.activeSelf;
        mBackupActiveInfo.isPauseBtnActive = pauseBtn.gameObject.activeSelf;
        mBackupActiveInfo.isUIHandTipActive = uiHandTip.activeSelf;
    }

    /// <summary>
    /// Reapplies the last snapshot; without an earlier BackupActiveInfo every widget is set
    /// inactive.
    /// </summary>
    public void RecoverActive()
    {
        jumpBtn.SetActive(mBackupActiveInfo.isJumpBtnActive);
        speedBtn.SetActive(mBackupActiveInfo.isSpeedBtnActive);
        battleProgressUI.SetActive(mBackupActiveInfo.isBattleProgressUIActive);
        roundCountUI.SetActive(mBackupActiveInfo.isRoundCountUIActive);
        storyLineJumpBtn.SetActive(mBackupActiveInfo.isStoryLineJumpBtnActive);
        autoSwitchBtn.SetActive(mBackupActiveInfo.isAutoSwitchBtnActive);
        battleManualUI.SetActive(mBackupActiveInfo.isBattleManualUIActive);
        pauseBtn.SetActive(mBackupActiveInfo.isPauseBtnActive);
        uiHandTip.SetActive(mBackupActiveInfo.isUIHandTipActive);
    }

/////////////////////////////////////////////////////////////////////////////////////
// public methods about blood/angry hud
    public void SetInitCamera(Camera cam)
    {
        // Only stores the camera that Restore falls back to; the camera used right now is not
        // changed.
        mInitCam = cam;
    }

    /// <summary>
    /// Write-only; later projections and newly shown words use this camera, while items already
    /// showing keep the camera they were handed.
    /// </summary>
    public Camera camera
    {
        set
        {
            mCam = value;
        }
    }

    /// <summary>
    /// Counts bars lent to unit ids, including hidden ones, not just the bars on screen.
    /// </summary>
    public int bloodHudCount
    {
        get
        {
            return mBloodAngryHudDict.Count;
        }
    }

    /// <summary>
    /// Instantiates nCount bars, hides them and parents them under the bar group. The local scale
    /// is reset after reparenting because changing a parent keeps the world scale, which can change
    /// the local scale.
    /// </summary>
    public void CreateBloodHudToPool(int nCount)
    {
        BloodAngryPart newHud;
        for (int i = 0; i < nCount; ++i)
        {
            newHud = BloodAngryPart.CreateInstanceFromAsset();
            newHud.Init();
            newHud.cachedGameobject.SetActive(false);
            newHud.cachedTransform.parent = bloodHudGrpTrans;
            newHud.cachedTransform.localScale = Vector3.one;
            mUnusedHudStack.Push(newHud);
        }
    }

    /// <summary>
    /// Lends an idle bar to id without showing it. It throws when the pool is empty, and
    /// Dictionary.Add throws if id already holds a bar.
    /// </summary>
    public void CreateOneBloodHudFromPool(int id)
    {
        if (mUnusedHudStack.Count > 0)
        {
            var hud = mUnusedHudStack.Pop();
            mBloodAngryHudDict.Add(id, hud);
        }
        else
        {
            throw new UnityException("Hud Stack is empty");
        }
    }

    public bool IsOneBloodHudInUsing(int id)
    {
        return mBloodAngryHudDict.ContainsKey(id);
    }

    /// <summary>
    /// An unknown id is ignored. A shown bar is hidden and taken out of the active list first, so
    /// that list keeps only lent, visible bars.
    /// </summary>
    public void RemoveOneBloodHud(int id)
    {
        BloodAngryPart hud;
        if (mBloodAngryHudDict.TryGetValue(id, out hud))
        {
            if (hud.cachedGameobject.activeSelf)
            {
                hud.cachedGameobject.SetActive(false);
                mActiveHudList.Remove(hud);
            }
            mUnusedHudStack.Push(hud);
            mBloodAngryHudDict.Remove(id);
        }
    }

    /// <summary>
    /// Unlike ClearBuffIcon, this throws when id has no bar.
    /// </summary>
    public void SetBloodHudColor(int id, BloodHud.ColorMode colorMode)
    {
        BloodAngryPart attacherHud;
        if (mBloodAngryHudDict.TryGetValue(id, out attacherHud))
        {
            attacherHud.SetBloodHudColor(colorMode);
        }
        else
        {
            throw new UnityException("Hud not found");
        }
    }

    #region fly words

    /// <summary>
    /// Each pool builder instantiates, parents under the figure group, hides with
    /// NGUITools.SetActive (which also handles the children) and resets scale. The pool size caps
    /// how many words of that kind can show at once.
    /// </summary>
    public void CreateFlyFigureToPool(int nCount)
    {
        for (int i = 0; i < nCount; ++i)
        {
            FlyFigure hud = FlyFigure.CreateInstanceFromAsset();
            hud.Init();
            hud.cachedTransform.parent = figureHudGrpTrans;
            NGUITools.SetActive(hud.cachedGameobject, false);
            hud.cachedTransform.localScale = Vector3.one;
            mFlyFigureStack.Push(hud);
        }
    }

    public void CreateFlyTextToPool(int nCount)
    {
        for (int i = 0; i < nCount; ++i)
        {
            FlyText hud = FlyText.CreateInstanceFromAsset();
            hud.Init();
            hud.cachedTransform.parent = figureHudGrpTrans;
            NGUITools.SetActive(hud.cachedGameobject, false);
            hud.cachedTransform.localScale = Vector3.one;
            mFlyTextStack.Push(hud);
        }
    }

    public void CreateFlySpecialFigureToPool(int nCount)
    {
        for (int i = 0; i < nCount; ++i)
        {
            FlySpecialFigure hud = FlySpecialFigure.CreateInstanceFromAsset();
            hud.Init();
            hud.cachedTransform.parent = figureHudGrpTrans;
            NGUITools.SetActive(hud.cachedGameobject, false);
            hud.cachedTransform.localScale = Vector3.one;
            mFlySpecialFigureStack.Push(hud);
        }
    }

    #endregion

/////////////////////////////////////////////////////////////////////////////////////
//public methods about hud

    public void UpdateBloodAngryHud3DPos(int hudId, Vector3 pos)
    {
        // The dictionary indexer throws KeyNotFoundException for an id without a bar; the position
        // is projected with the current camera.
        mBloodAngryHudDict[hudId].Update3DPos(mCam, pos);
    }

    /// <summary>
    /// Sorts the shown bars with BloodAngryPart.cmp and gives each bar five consecutive depths.
    /// With three bars they get 0-4, 5-9 and 10-14, so every layer of a later bar sits above every
    /// layer of an earlier one.
    /// </summary>
    public void SortBloodAngryHudList()
    {
        int nCount = mActiveHudList.Count;
        mActiveHudList.Sort(0, nCount, BloodAngryPart.cmp);
        int nDepth = 0;
        for (int i = 0; i < nCount; ++i)
        {
            mActiveHudList[i].bkgEffectDepth = nDepth;
            ++nDepth;
            mActiveHudList[i].backGrdDepth = nDepth;
            ++nDepth;
            mActiveHudList[i].bloodFadeDepth = nDepth;
            ++nDepth;
            mActiveHudList[i].bloodForeGrdDepth = nDepth;
            ++nDepth;
            mActiveHudList[i].angryElemDepth = nDepth;
            ++nDepth;
        }
    }

// fly words
    public void StopForeverFlyWord(FlyWordType flyWordType, string idWhenForever)
    {
        switch (flyWordType)
        {
        case FlyWordType.Figure:
            FlyFigure ff;
            if (mRunningForeverFlyFigureDict.TryGetValue(idWhenForever, out ff))
            {
                NGUITools.SetActive(ff.cachedGameobject, false);
                // Â§±ÊïàÊòØÂõ†‰∏∫ÊääËá™Â∑±Âà†‰∫Ü
                if (!mActiveFlyFigureDict.Remove(ff.Id))
                {
                    throw new UnityException("wrong!");
                }
                mFlyFigureStack.Push(ff);
                mRunningForeverFlyFigureDict.Remove(idWhenForever);
            }
            else
            {
                throw new UnityException("wrong!");
            }
            break;
        case FlyWordType.SpecialText:
            FlyText st;
            if (mRunningForeverFlyTextDict.TryGetValue(idWhenForever, out st))
            {
                NGUITools.SetActive(st.cachedGameobject, false);
                // Â§±ÊïàÊòØÂõ†‰∏∫ÊääËá™Â∑±Âà†‰∫Ü
                if (!mActiveFlyTextDict.Remove(st.Id))
                {
                    throw new UnityException("wrong!");
                }
                mFlyTextStack.Push(st);
                mRunningForeverFlyTextDict.Remove(idWhenForever);
            }
            else
            {
                throw new UnityException("wrong!");
            }
            break;
        case FlyWordType.SpecialFigure:
            FlySpecialFigure sf;
            if (mRunningForeverFlySpecialFigureDict.TryGetValue(idWhenForever, out sf))
            {
                NGUITools.SetActive(sf.cachedGameobject, false);
                // ËøôÁßçÁä∂ÂÜµÂá†‰πé‰∏ç‰ºöÂèëÁîüÔºåÈô§Èùû‰Ω†Âú®ÊåÅÁª≠ÁöÑÊÑèÂ§ñ‰∏≠ÊääËá™Â∑±Âà†Èô§
                if (!mActiveFlySpecialFigureDict.Remove(sf.Id))
                {
                    throw new UnityException("wrong!");
                }
                mFlySpecialFigureStack.Push(sf);
                mRunningForeverFlySpecialFigureDict.Remove(idWhenForever);
            }
            else
            {
                throw new UnityException("wrong!");
            }
            break;
        }
    }

    /// <summary>
    /// Replaces what a running forever figure shows; it throws with the key in the message if no
    /// such forever figure is running.
    /// </summary>
    public void SetForeverFlyFigureContent(string idWhenForever, FlyFigureParam flyFigureParam)
    {
        FlyFigure flyFigure;
        if (mRunningForeverFlyFigureDict.TryGetValue(idWhenForever, out flyFigure))
        {
            flyFigure.SetContent(flyFigureParam);
        }
        else
        {
            throw new UnityException(string.Format("Not Found! idWhenForever = {0}", idWhenForever));
        }
    }

    /// <summary>
    /// Pops an idle figure, shows it and registers it by Id. A forever figure is also stored under
    /// idWhenForever (a duplicate key throws) and gets no finish callback, so it stays until
    /// StopForeverFlyWord. A normal figure is returned by onFlyWordFlyOver.
    /// </summary>
    public void ShowFigureAt3DPos(
                FlyFigureParam flyFigureParam,
                Transform followTrans,
                Vector2 offset,
                string flyWordStyle,
                int depth,
                bool isForever,
                string idWhenForever)
    {
        if (mFlyFigureStack.Count > 0)
        {
            FlyFigure ff = mFlyFigureStack.Pop();
            NGUITools.SetActive(ff.cachedGameobject, true);
            mActiveFlyFigureDict.Add(ff.Id, ff);
            if (isForever)
            {
                mRunningForeverFlyFigureDict.Add(idWhenForever, ff);
                ff.ShowAt3DPos(flyFigureParam, mCam, followTrans, offset, flyWordStyle, depth, true, null);
            }
            else
            {
                ff.ShowAt3DPos(flyFigureParam, mCam, followTrans, offset, flyWordStyle, depth, false, onFlyWordFlyOver);
            }
        }
        else
        {
            throw new UnityException("FlyFigureStack empty!");
        }
    }

    /// <summary>
    /// The font, gradient and stroke parameters share their names with public fields of this class;
    /// the parameters are what get passed on, and the gradient and stroke values count only when
    /// their flag is true.
    /// </summary>
    public void ShowSpecialTextAt3DPos(
                string textId,
                Transform followTrans, Vector2 offset,
                string flyWordStyle,
                int depth,
                bool isForever,
                string idWhenForever,
                int frontCustomSize, FontStyle fontStyle,
                bool applyCustomGradient, Color gradientTopColor, Color gradientBottomColor, // trueÊâç‰ºöÁî®
                bool strokeCustomEffect, UILabel.Effect strokeEffectStyle, Color strokeColor // trueÊâç‰ºöÁî®
            )
    {
        if (mFlyTextStack.Count > 0)
        {
            FlyText ff = mFlyTextStack.Pop();
            NGUITools.SetActive(ff.cachedGameobject, true);
            mActiveFlyTextDict.Add(ff.Id, ff);
            if (isForever)
            {
                mRunningForeverFlyTextDict.Add(idWhenForever, ff);
                ff.ShowAt3DPos(mCam, followTrans, offset, textId, flyWordStyle, depth, true, frontCustomSize, fontStyle,
                    applyCustomGradient, gradientTopColor, gradientBottomColor, strokeCustomEffect, strokeEffectStyle,
                    strokeColor, null);
            }
            else
            {
                ff.ShowAt3DPos(mCam, followTrans, offset, textId, flyWordStyle, depth, false, frontCustomSize, fontStyle,
                    applyCustomGradient, gradientTopColor, gradientBottomColor, strokeCustomEffect, strokeEffectStyle,
                    strokeColor, onFlyWordFlyOver);
            }
        }
        else
        {
            throw new UnityException("FlyFigureStack empty!");
        }
    }

    /// <summary>
    /// Same pop, register and forever-or-callback flow as ShowFigureAt3DPos, but for the
    /// special-figure pool; the figure shows the text given by textId.
    /// </summary>
    public void ShowSpecialFigureAt3DPos(
                string textId,
                Transform followTrans,
                Vector2 offset,
                string flyWordStyle,
                int depth,
                bool isForever,
                string idWhenForever)
    {
        if (mFlySpecialFigureStack.Count > 0)
        {
            FlySpecialFigure ff = mFlySpecialFigureStack.Pop();
            NGUITools.SetActive(ff.cachedGameobject, true);
            mActiveFlySpecialFigureDict.Add(ff.Id, ff);
            if (isForever)
            {
                mRunningForeverFlySpecialFigureDict.Add(idWhenForever, ff);
                ff.ShowAt3DPos(mCam, followTrans, offset, textId, flyWordStyle, depth, true, null);
            }
            else
            {
                ff.ShowAt3DPos(mCam, followTrans, offset, textId, flyWordStyle, depth, false, onFlyWordFlyOver);
            }
        }
        else
        {
            throw new UnityException("FlySpecialFigureStack empty!");
        }
    }

    /// <summary>
    /// Finish callback for non-forever words: the runtime type picks the pool the word goes back
    /// to. A null word is ignored, and a word not found in its active dictionary (for example one
    /// returned twice) throws.
    /// </summary>
    void onFlyWordFlyOver(FlyWord flyWord)
    {
        if (flyWord != null)
        {
            if (flyWord is FlyFigure)
            {
                FlyFigure flyFigure = flyWord as FlyFigure;
                NGUITools.SetActive(flyFigure.cachedGameobject, false);
                if (!mActiveFlyFigureDict.Remove(flyFigure.Id))
                {
                    throw new UnityException("wrong!");
                }
                mFlyFigureStack.Push(flyFigure);
            }
            else if (flyWord is FlyText)
            {
                FlyText flyText = flyWord as FlyText;
                NGUITools.SetActive(flyText.cachedGameobject, false);
                if (!mActiveFlyTextDict.Remove(flyText.Id))
                {
                    throw new UnityException("wrong!");
                }
                mFlyTextStack.Push(flyText);
            }
            else if (flyWord is FlySpecialFigure)
            {
                FlySpecialFigure flySpecialFigure = flyWord as FlySpecialFigure;
                NGUITools.SetActive(flySpecialFigure.cachedGameobject, false);
                if (!mActiveFlySpecialFigureDict.Remove(flySpecialFigure.Id))
                {
                    throw new UnityException("wrong!");
                }
                mFlySpecialFigureStack.Push(flySpecialFigure);
            }
        }
    }

// say tip

    public void ShowSayTipAt3DPos(int id, string text, float timeSpan, Transform followTrans, Vector2 offset,
        SayTip.ShowFinishDelegate del)
    {
        // Say tips are managed by sayTipList itself; this only adds the current camera.
        sayTipList.Show(id, text, timeSpan, mCam, followTrans, offset, del);
    }



// blood hud
    public void SetBloodHudPercent(int hudId, float percent, float hpAbsorbPercent, bool hasEffect)
    {
        // The unit id is passed through to the bar as well as used to find it; an unknown id
        // throws.
        mBloodAngryHudDict[hudId].bloodHud.SetPercent(hudId, percent,hpAbsorbPercent,hasEffect);
    }

    /// <summary>
    /// ‰ª•‰∏∫Êúâhud ÁªëÂÆöÊâçË∞ÉÁî®
    /// </summary>
    /// <param name="hudID"></param>
    /// <param name="hpAbsorbPercent"></param>
    public void AttachHPAbsorb(int hudID, float hpAbsorbPercent)
    {
        mBloodAngryHudDict[hudID].bloodHud.AttachAbsorbHPHud(hpAbsorbPercent);
    }

    public void SetBuffIconActive(int hudId, string iconId, bool active)
    {
        // Throws for an id without a bar; the icon is looked up by iconId inside the buff part.
        mBloodAngryHudDict[hudId].bufHud.SetIconActive(iconId, active);
    }

    /// <summary>
    /// Tolerates an id without a bar, so it can be called after the bar has been removed.
    /// </summary>
    public void ClearBuffIcon(int hudId)
    {
        BloodAngryPart bloodAngryPart;
        if (mBloodAngryHudDict.TryGetValue(hudId, out bloodAngryPart))
        {
            bloodAngryPart.bufHud.Clear();
        }
    }

// angry hud
    #region angry hud
    public void SetAngryCount(int hudId, int nCount, bool effect, bool showBkgEffect)
    {
        // The background effect is toggled only when its state differs from showBkgEffect, which
        // avoids redundant SetActive calls.
        BloodAngryPart hud = mBloodAngryHudDict[hudId];
        hud.angryHud.SetCount(nCount, effect);
        if (showBkgEffect != hud.bkgEffect.activeSelf)
        {
            hud.bkgEffect.SetActive(showBkgEffect);
        }
    }
    #endregion


    public bool isBloodAngryHudActive(int hudId)
    {
        return mBloodAngryHudDict[hudId].cachedGameobject.activeSelf;
    }

    /// <summary>
    /// Shows or hides a lent bar and keeps mActiveHudList in step. The activeSelf guards stop the
    /// same bar being added to the list twice. With changeFunc set, bActive is passed to
    /// ChangeFuncActive even when visibility did not change.
    /// </summary>
    public void SetBloodAngryHudActive(int hudId, bool bActive, bool changeFunc)
    {
        BloodAngryPart hud = mBloodAngryHudDict[hudId];
        if (bActive)
        {
            if (!hud.cachedGameobject.activeSelf)
            {
                hud.cachedGameobject.SetActive(true);
                mActiveHudList.Add(hud);
            }
        }
        else
        {
            if (hud.cachedGameobject.activeSelf)
            {
                hud.cachedGameobject.SetActive(false);
                mActiveHudList.Remove(hud);
            }
        }
        if (changeFunc)
        {
            hud.ChangeFuncActive(bActive);
        }
    }

    public float GetBloodAngryHudPosZ(int hudId)
    {
        return mBloodAngryHudDict[hudId].z;
    }

    public bool IsHudVisible()
    {
        // Uses activeInHierarchy, so it is false when the group or any parent is inactive, whereas
        // SetHudVisible only toggles the group's own activeSelf.
        return mBloodHudGrpGameObj.activeInHierarchy;
    }

    public void SetHudVisible(bool visible)
    {
        if (bloodHudGrpTrans.gameObject.activeSelf != visible)
        {
            bloodHudGrpTrans.gameObject.SetActive(visible);
        }
    }

/////////////////////////////////////////////////////////////////////////////
// public methods about fade screen process
    void onFadeFinish(object userData)
    {
        fadeTex.alpha = mFadeTween.to;
        if (fadeTex.alpha < 0.001f)
        {
            fadeTex.alpha = 0f;
            fadeTex.gameObject.SetActive(false);
        }
        UTween.ChangeFinishDelegate del = userData as UTween.ChangeFinishDelegate;
        if (del != null)
        {
            del(null);
        }
    }

    /// <summary>
    /// No-op when no fade is running.
    /// </summary>
    public void StopFade()
    {
        if (mFadeTween.IsChanging())
        {
            mFadeTween.FinishChanging(false, false);
        }
    }

/// <summary>
/// When a fade is already running, it is cut off and the new fade starts from the current alpha
/// with time scaled by the distance left. For example, alpha 0.25 with fadeTime 2 takes 1.5 s to
/// reach dark or 0.5 s to clear. Otherwise the fade runs the full range over fadeTime.
/// </summary>
public void Fade(bool fadeToDark, float fadeTime, bool effectByTimeScale, UTween.ChangeFinishDelegate del)
{
    float adjustedTime;
    bool finishImmediatly;
    if (mFadeTween.IsChanging())
    {
        finishImmediatly = true;
        // FinishChanging may run onFadeFinish, which snaps the alpha to the old target and can
        // hide the sprite; the saved alpha is written back and the sprite reactivated just below
        // so the new fade continues from where the old one stopped.
        float currentAlpha = fadeTex.alpha;
        mFadeTween.FinishChanging(true, true);
        fadeTex.alpha = currentAlpha;
    }
    else
    {
        finishImmediatly = false;
    }

    fadeTex.gameObject.SetActive(true);
    if (fadeToDark)
    {
        // ÊñπÊ★á‰∏Ä: ÂÖàÎÿˆ‡ÙÊ√‚£¨»ª∫ÛÃ÷Œˆ
        if (finishImmediatly)
        {
            mFadeTween.from = fadeTex.alpha;
            mFadeTween.to = 1.0f;
            adjustedTime = (mFadeTween.to - mFadeTween.from) * fadeTime;
        }
        // ÊñπÊ★á‰∫å: ◊•Ã÷Œˆ◊º±∏£¨»ª∫ÛÕ¨ ±◊•Ã÷Œˆ
        else
        {
            fadeTex.alpha = 0f;
            mFadeTween.from = 0f;
            mFadeTween.to = 1.0f;
            adjustedTime = fadeTime;
        }
    }
    else
    {
        // ÊñπÊ★á‰∏Ä: ÂÖàÊÉÀÊΩԣ¨»ª∫Ûıı∞◊
        if (finishImmediatly)
        {
            mFadeTween.from = fadeTex.alpha;
            mFadeTween.to = 0f;
            adjustedTime = (mFadeTween.from - mFadeTween.to) * fadeTime;
        }
        // ÊñπÊ★á‰∫å: ◊•Ã÷Œˆ◊º±∏£¨»ª∫ÛÕ¨ ±◊•Ã÷Œˆ
        else
        {
            fadeTex.alpha = 1.0f;
            mFadeTween.from = 1.0f;
            mFadeTween.to = 0f;
            adjustedTime = fadeTime;
        }
    }

    // del travels as the tween's user data so onFadeFinish can call it once this fade completes.
    mFadeTween.Start(adjustedTime, effectByTimeScale, UTween.TweenMode.Linear, onFadeFinish, del);
}

    /// <summary>
    /// Fully transparent and inactive: the resting state Fade starts from.
    /// </summary>
    void InitFade()
    {
        fadeTex.alpha = 0f;
        fadeTex.gameObject.SetActive(false);
    }

    /// <summary>
    /// Each call advances the tween, copies its value to the sprite, and then lets CheckFinish end
    /// it, which can fire onFadeFinish.
    /// </summary>
    public void DoUpdateFade()
    {
        if (mFadeTween.IsChanging())
        {
            mFadeTween.Update();
            fadeTex.alpha = mFadeTween.current;
            mFadeTween.CheckFinish();
        }
    }

    /// <summary>
    /// The control UI is hidden whenever the panel's visibility actually changes, in either
    /// direction; hiding the panel also always hides the hand tip.
    /// </summary>
    public void SetUIPanelVisible(bool visible)
    {
        GameObject panelGrp = uiPanel.gameObject;
        if (panelGrp.activeSelf != visible)
        {
            panelGrp.SetActive(visible);
            battleCtrlUI.gameObject.SetActive(false);
        }

        if (!visible)
        {
            uiHandTip.SetActive(false);
        }
    }

    public BattleManualLogic battleManualLogic
    {
        get
        {
            return mBattleManualLogic;
        }
    }

    /// <summary>
    /// Completes a running fade at once, passes callDelegate to the tween, and then forces the
    /// alpha to the target. Unlike onFadeFinish, this does not hide the sprite at zero alpha.
    /// </summary>
    public void StopAllWaitings(bool callDelegate)
    {
        if (mFadeTween.IsChanging())
        {
            mFadeTween.FinishChanging(true, callDelegate);
            fadeTex.alpha = mFadeTween.to;
        }
    }

    /// <summary>
    /// Adds to the button's multicast event; RemoveBkgBtnClickCallBack only detaches a handler when
    /// it is given an equal delegate.
    /// </summary>
    public void AddBkgBtnClickCallBack(BkgBtn.BkgBtnClickDelegate bkgBtnClickDel)
    {
        bkgBtn.bkgBtnClickEvt += bkgBtnClickDel;
    }

    public void RemoveBkgBtnClickCallBack(BkgBtn.BkgBtnClickDelegate bkgBtnClickDel)
    {
        bkgBtn.bkgBtnClickEvt -= bkgBtnClickDel;
    }
}
}
