/*
 * Drives one battle presentation from loading to result. It loads the fight scene, the HUD, and
 * the actor, effect and sound assets, then turns each step pulled from an IBattleSource into
 * Event/Action chains that InterCmdActionStory runs. Control moves by callbacks: each load stage
 * finishes into the next, and each executed step calls back to fetch the one after it. The story's
 * lastEvt is the shared tail that every tree builder appends to, and state is shared with static
 * BattleGlobal and the HUD's BattleManualLogic. In jump mode, onJump runs the stored continuation
 * synchronously until the fight end.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Battle;
using Form = SanGuo.Battle.Form;

namespace Battle
{
    /// <summary>
    /// Update always ticks the Timer, but it drives input, story, scene and HUD only while
    /// mIsInBattleProcess is set. After onRelease, both update methods return at once.
    /// </summary>
    public class InterCmdCtrl : MonoBehaviour
    {
        /// <summary>
        /// Set by EnterBattleProess and HandleNextTurnBattlePVP. It gates the per-frame work in
        /// Update, LateUpdate and DoUpdateHud.
        /// </summary>
        private bool mIsInBattleProcess;
        /// <summary>
        /// EnterOneAction polls it with TryGetNextAction, EnterSelectSkill feeds manual skill
        /// choices back into it, and the stats summaries read its GetStats.
        /// </summary>
        private IBattleSource mBattleSource;
        /// <summary>
        /// Ground data from the source. SwapSelfAndEnemyIfNeed may rewrite its first self form and
        /// enemyForms[0] before unit data is built from it.
        /// </summary>
        private GroundInfo mGroundInfo;
        private BattleDataCollection mBattleDataCollection;
        private BattleSceneSys mBattleSceneSys;
        private BattleHudSys mBattleHudSys;
        private UnitExInfo mUnitExInfo;
        private StoryLineData mStoryLineData;
        private UserInputMgr mUserInputMgr;
        private TeamStartPosData mTeamStartPosData;
        /// <summary>
        /// Read once in InitMaxRound and passed as maxRoundCount to every round HUD action built in
        /// this class.
        /// </summary>
        private int mMaxRound;
        private int mRoundIdx;
        private bool mPvp;
        /// <summary>
        /// Built in EnterAllFightEnd for the accounting action and handed to calculateAccountDel
        /// again by ShowResult.
        /// </summary>
        private FightStats mFightStats;
        /// <summary>
        /// Holds one entry per finished top-arena fight, true when self won.
        /// HandleNextTurnBattlePVP hands this same list to TopArenaBattleUI, and EnterOnePreReport
        /// clears it on the top-arena path.
        /// </summary>
        private List<bool> mFightResultList = new List<bool>();
        /// <summary>
        /// Created once in EnterBattleProess. Its lastEvt is the tail of the action chain, and
        /// every builder in this class extends it and stores the new tail back.
        /// </summary>
        private InterCmdActionStory mInterCmdActionStory;
        /// <summary>
        /// While set, each stage stores its continuation in mExecuteFinishDel instead of calling
        /// ExecuteStep, so the loop in onJump can advance the battle synchronously, one step per
        /// call.
        /// </summary>
        private bool mIsInJumpToEndMode;
        /// <summary>
        /// Exit flag for the jump loop in onJump. It is set by EnterAllFightEnd, by a battle source
        /// error while jumping, and by a jump tap during celebration.
        /// </summary>
        private bool mHasJumpedToEnd;
        /// <summary>
        /// Next continuation for the jump loop. It is set to null whenever the loop has to stop.
        /// </summary>
        private InterCmdActionStory.StepExecuteFinishDelegate mExecuteFinishDel;
        /// <summary>
        /// Fight result, normalised so that Left means self won. ShowResult derives its win flag
        /// from this comparison.
        /// </summary>
        private Result mResult;
        /// <summary>
        /// False when a top-arena single fight ends, true for the final end. It is passed on to
        /// calculateAccountDel.
        /// </summary>
        private bool mAllFightEnd;
        /// <summary>
        /// Set by PrepareBuffEffects when a matching buff appears, and consumed by the next
        /// PrepareAttack, which puts a 1.5 DelayAction before that attack.
        /// </summary>
        private bool mWaitBuff;
        /// <summary>
        /// Keys 0 and 1 hold the two selectable main roles. It is filled in LoadActorAndEffectRes
        /// and emptied in onChooseMainActorFinish once a choice is made.
        /// </summary>
        private Dictionary<int, ChosenMainRoleInfo> mMainRoleThatWillBeChosenDic;
        /// <summary>
        /// Set by onChooseMainActorFinish. MakeCreateAllActorActionTree applies it, with the mount
        /// asset below, to self Actor-type units in the choosing scene.
        /// </summary>
        private string mChosenMainRoleAsset;
        private string mChosenMainRoleMountAsset;
        /// <summary>
        /// Saved by onPauseBtnClick before Time.timeScale drops to 0, so that Continue and Exit
        /// restore the speed the player had, e.g. 2 rather than 1.
        /// </summary>
        private float mTimeScaleBeforePause;
        /// <summary>
        /// Deferred result flag. Update calls ShowResult on the first frame that sees it set, and
        /// ShowResult clears it.
        /// </summary>
        private bool mWillShowResult;
        /// <summary>
        /// Read only in the battle source error log, to show whether the final end had already been
        /// received.
        /// </summary>
        private bool mHasAcceptedAllFightEnd;
        /// <summary>
        /// Passed to BattleSceneSys.Restore. DoStart turns it off for the main actor choosing
        /// scene.
        /// </summary>
        private bool mCloneCamForResult;
        /// <summary>
        /// True while a strict guide waits for the player to tap one specific skill. Jump, pause
        /// and the auto/manual switch are ignored meanwhile.
        /// </summary>
        private bool mIsInGuideWaitingStatus;
        private bool mFocusSkillExistWhenGuideTip;
        /// <summary>
        /// Index into mSkillItemList of the first tip-guide focus skill found. It is meaningful
        /// only while mFocusSkillExistWhenGuideTip is set.
        /// </summary>
        private int mFocusSkillIdxWhenGuideTip;
        /// <summary>
        /// Used as a set of report indexes in which the tip guide hand is shown; the int values are
        /// never read.
        /// </summary>
        private Dictionary<int, int> mExistGuideTipReportIdxDic;
        /// <summary>
        /// Anger skills of the main actor with their table TouchValue, in angerSkillList order. The
        /// guide skill indexes refer to positions in this list.
        /// </summary>
        private List<BattleManualLogic.SkillItem> mSkillItemList;
        private int mChooseRoleMusicId;
        private bool mHasRestored;
        private bool mHasReleased;
        /// <summary>
        /// Scratch vector that DoUpdateHud reuses for the head-top offset of HUD bars.
        /// </summary>
        private Vector3 mTmpVec3;

        /// <summary>
        /// Set after a successful CreateInstance and cleared in OnDestroy, so only one controller
        /// exists at a time.
        /// </summary>
        private static bool msHasInstance = false;
        /// <summary>
        /// Throws if a controller already exists. Otherwise it makes a new GameObject, adds the
        /// component and runs Init; the flag is set only after Init returns, so an exception in
        /// Init leaves it unset.
        /// </summary>
        public static InterCmdCtrl CreateInstance()
        {
            if( msHasInstance ){
				throw new UnityException("Try to create second InterCmdCtrl");
			}
            GameObject obj = new GameObject("InterCmdCtrl");
			InterCmdCtrl comp = obj.AddComponent<InterCmdCtrl>();
			comp.Init();
            msHasInstance = true;
			return comp;
        }

        /// <summary>
        /// Destroying the GameObject releases everything through onRelease, which returns at once
        /// if already released, and then allows a new instance to be created.
        /// </summary>
        private void OnDestroy()
        {
            UnityEngine.Debug.LogWarning("InterCmdCtrl.OnDestroy");
            onRelease();
            msHasInstance = false;
        }

        /// <summary>
        /// Self units of the current report, as held by the unit info and refreshed by
        /// FillFormationData_UpdateCurReportUnitData.
        /// </summary>
        public Dictionary<uint, UnitEX> getCurBttleSelfUnits()
        {
            return mUnitExInfo.selfUnitInCurReportDic;
        }

        /// <summary>
        /// curReportIdx is 1-based here: 1 returns enemyUnitDicList[0]. An index past the list
        /// count gets a fresh empty dictionary, e.g. count 3 with index 4.
        /// </summary>
        public Dictionary<uint, UnitEX> getCurBattleEnemyUnits(int curReportIdx)
        {
            if (curReportIdx <= mUnitExInfo.enemyUnitDicList.Count)
            {
                return mUnitExInfo.enemyUnitDicList[curReportIdx-1];
            }
            else
            { 
                return new Dictionary<uint, UnitEX>();
            }
        }


        // 不会变化的一次性初始化数据
        private void Init() 
		{
            // Global battle state is reset before anything else, so BattleGlobal values from an
            // earlier battle do not carry into this one.
            BattleGlobal.Reset();
            BattleAudioCfgMgr.Instance.Init();
            SpeedBtn.LoadStoredSpeed();
            mIsInBattleProcess = false;
            mIsInJumpToEndMode = false;
            mHasJumpedToEnd = false;
            mWillShowResult = false;
            mHasAcceptedAllFightEnd = false;
            mCloneCamForResult = true;
            mIsInGuideWaitingStatus = false;
            mFocusSkillExistWhenGuideTip = false;
            mHasRestored = false;
            mHasReleased = false;
            InitMaxRound();

            // After this, BattleDataTable can trigger replay (onLaunch), clearing (onRestore) and
            // teardown (onRelease); ShowResult itself calls clearDelegate.
            RegisterGlobalDelegateArr();
		}

        /// <summary>
        /// Each assignment replaces the delegate that was there before, so only the newest
        /// controller receives these calls.
        /// </summary>
        private void RegisterGlobalDelegateArr()
        {
            BattleDataTable.Instance.replayDelegate = onLaunch;
            BattleDataTable.Instance.clearDelegate = onRestore;
            BattleDataTable.Instance.destoryDelegate = onRelease;
        }

        /// <summary>
        /// Clears per-run state so the same battle can be replayed. It stops actions, audio and
        /// timers, resets fly words, globals, HUD ids and input, and restores the scene, HUD and
        /// story objects instead of destroying them.
        /// </summary>
        private void onRestore()
        {
            // Runs before the null check further down, so it expects mInterCmdActionStory to
            // exist, which holds once EnterBattleProess has run.
            mInterCmdActionStory.ForbidAllAction();
            AudioSourceInfo.Restore();
            Timer.Instance.StopAllDelay(true);
            mWillShowResult = false;
            FlyWordQueueMgr.Instance.Init();
            BattleGlobal.Reset();
            HudActorIdMgr.hudActorCommonIdCount = 0;
            mUserInputMgr.Restore();
            ForeverActorEffectIdRecorder.Instance.Clear();
            FlyWordQueueMgr.Instance.UnInit();
            if (null != mBattleSceneSys)
            {
                mBattleSceneSys.Restore(mCloneCamForResult);
            }
            if (null != mBattleHudSys)
            {
                mBattleHudSys.Restore();
            }
            if (null != mInterCmdActionStory)
            {
                mInterCmdActionStory.Restore();
            }
            mIsInGuideWaitingStatus = false;
            // Unloads assets that are no longer referenced after the restores above.
            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// Replays the recorded story after onRestore. It drops the camera clone used for the
        /// result, switches to replay mode, clones relation info, turns the camera 180 degrees and
        /// calls RePlayWholeStory.
        /// </summary>
        private void onLaunch()
        {
            mHasRestored = false;
            mBattleSceneSys.battleCamera.DestoryClonedCamUsedForResult();
            // Replay mode changes onJump: it then only forbids actions instead of running the jump
            // loop.
            BattleGlobal.isInReplayMode = true;
            Action.isInTraditionalMode = false;
            mWillShowResult = false;
            Action.CloneRelationInfo();
            mBattleSceneSys.battleCamera.RotateCamera(180, true);
            mInterCmdActionStory.RePlayWholeStory();
        }

        /// <summary>
        /// Reads the round cap from RoleBase row 79. int.Parse requires the stored text to be an
        /// integer.
        /// </summary>
        private void InitMaxRound()
		{
			SanGuo.DB.RoleBase roleBase = DBStore.instance.getRoleBase(79);
			mMaxRound = int.Parse(roleBase.Value);
		}
		
		// Update is called once per frame
		void Update ()
		{
            // Once released, nothing runs, not even the Timer.
            if (mHasReleased)
            {
                return;
            }

			// The Timer ticks every frame, before and during the battle, so delays scheduled while
			// loading still fire.
			Timer.Instance.DoUpdate();
			if( mIsInBattleProcess )
			{
                // Per-frame order is input, story actions, scene, HUD fade, camera, and then
                // head-top HUD positions, so the bars follow this frame's camera.
                if (null != mUserInputMgr)
                {
                    mUserInputMgr.UpdateInput();
                }

                if (null != mInterCmdActionStory)
                {
                    mInterCmdActionStory.DoUpdate();
                }

                if (null != mBattleSceneSys)
                {
                    mBattleSceneSys.DoUpdate();
                }

                if( null != mBattleHudSys)
                {
				    mBattleHudSys.DoUpdateFade();
                }
                if (null != mBattleSceneSys)
                {
                    mBattleSceneSys.DoCameraUpdate();
                }

                DoUpdateHud();

            }
            // Checked outside the battle gate. onJump sets the flag, and the result screen opens
            // on the next frame.
            if (mWillShowResult)
            {
                ShowResult();
            }
		}

        private void LateUpdate()
        {
            if (mHasReleased)
            {
                return;
            }

            // The camera late update needs mBattleSceneSys, which exists from LoadAll on, well
            // before this flag is set.
            if ( mIsInBattleProcess )
            {
                mBattleSceneSys.DoCameraLateUpdate();
            }
        }

        /// <summary>
        /// Public entry to onRelease. onCtrlUIBtnClick also calls it before exitBattleDel when the
        /// player exits.
        /// </summary>
        public void Release()
        {
            onRelease();
        }

        // 战斗完了不会释放自己
        private void onRelease()
        {
            // mHasReleased makes release run once, whether it is triggered by Release,
            // destoryDelegate or OnDestroy.
            if (mHasReleased)
            {
                return;
            }
            UnityEngine.Debug.LogWarning("InterCmdCtrl.OnRelease");
            AudioSourceInfo.Release();
            BattleAudioCfgMgr.Instance.Release();
            SpeedBtn.SaveSpeed();
            HudActorIdMgr.hudActorCommonIdCount = 0;
            // The pause button or the speed control may have changed timeScale, so it is set back
            // to 1 for the rest of the game.
            Time.timeScale = 1.0f;
            if (null != mInterCmdActionStory)
            {
                mInterCmdActionStory.Release();
                mInterCmdActionStory = null;
            }
            Action.ClearOrgRelationInfo();
            ForeverActorEffectIdRecorder.Instance.Clear();
            FlyWordQueueMgr.Instance.UnInit();
            StoryCamDataMgr.Instance.Release();
            Timer.Instance.StopAllDelay(false);
            // The scene system and the HUD are destroyed and unloaded only after the story that
            // referenced them has been released above.
            ReleaseAndUnloadBattleSceneSys();
            ReleaseAndUnloadHud();
            if (null != mUserInputMgr) {
                mUserInputMgr.RestoreInput();
            }
            mStoryLineData = null;
            BattleGlobal.Release();
            BattleSoundMgr.Instance.Release();
            Resources.UnloadUnusedAssets();
            // Re-enables the game's audio listener that onLoadSceneFinish disabled, and resumes
            // the music that DoStart stopped.
            Game.GetAudioManager().EnableAudioListener(true);
            Game.GetAudioManager().SetMusicPlay();
            mHasReleased = true;
        }

        /// <summary>
        /// Unloads the scene system's assets before destroying its GameObject, which
        /// DontDestroyOnLoad kept alive across the scene load.
        /// </summary>
        private void ReleaseAndUnloadBattleSceneSys()
        {
            if (null != mBattleSceneSys)
            {
                mBattleSceneSys.UnloadAsset();
                GameObject.DestroyObject(mBattleSceneSys.gameObject);
                mBattleSceneSys = null;
            }
        }

        /// <summary>
        /// The HUD is detached from the UI root before it is destroyed. The shared HUD asset is
        /// unloaded even when no HUD instance exists.
        /// </summary>
        private void ReleaseAndUnloadHud()
        { 
            if (null != mBattleHudSys)
            {
					mBattleHudSys.transform.parent = null;
                    mBattleHudSys.Release();
                    GameObject.DestroyObject(mBattleHudSys.gameObject);
                    mBattleHudSys = null;
            }
            BattleHudSys.UnloadAsset();
        }

		/// <summary>
		/// Entry point for a battle. It stores the source and data, copies display options into
		/// BattleGlobal, may swap the self and enemy forms, decides pvp from the scene's FightBorn
		/// row, and starts the asynchronous load chain through LoadAll.
		/// </summary>
		public void DoStart(IBattleSource battleSource, BattleDataCollection battleDataCollection)
		{
            Game.GetAudioManager().SetMusicStop();
            UnityEngine.Debug.LogWarning("needPlot == " + battleDataCollection.needPlot);
			mBattleDataCollection = battleDataCollection;
			mBattleSource = battleSource;
			mGroundInfo = battleSource.GetGroundInfo();
            BattleGlobal.mLevelID = mGroundInfo.scene_id;
            // City-door fights use a fixed spot group and camera id. Other fights clear both, so
            // values from an earlier battle are not reused.
            if( battleDataCollection.fightAgainstCityDoor )
            {
                BattleGlobal.battleSpotGrpId = "CityDoor";
                BattleGlobal.battleCameraId = "id1";
            }
            else
            {
                BattleGlobal.battleSpotGrpId = string.Empty;
                BattleGlobal.battleCameraId = string.Empty;
            }
            BattleGlobal.fightAgainstCityDoor = battleDataCollection.fightAgainstCityDoor;
            // Runs before InitUnitExInfo and FillUnchangeFormationData, which read the forms this
            // may rewrite.
            SwapSelfAndEnemyIfNeed();
            BattleGlobal.isLocalClientFight = battleDataCollection.isLocalClientFight;
            BattleGlobal.isShowJumpBtn = battleDataCollection.showJumpBtn;
            BattleGlobal.guideSpeedBtn = battleDataCollection.guideSpeedBtn;
            BattleGlobal.disableExitBtn = battleDataCollection.disableExitBtn;
            BattleGlobal.isChoosingMainActorScene = battleDataCollection.isChoosingMainActorScene;
            // The choosing scene skips the camera clone when restoring.
            if (battleDataCollection.isChoosingMainActorScene)
            {
                mCloneCamForResult = false;
            }
            
			mTeamStartPosData = new TeamStartPosData((int)mGroundInfo.scene_id);
            // Pvp only when the scene's FightBorn row has Pvp == 1. Any other value, or no row at
            // all, means not pvp.
            FightBorn fightBorn = DBStore.instance.getFightBorn((int)mGroundInfo.scene_id);
            if (null == fightBorn)
            {
                mPvp = false;
            }
            else
            {
                mPvp = fightBorn.Pvp == 1 ? true : false;
            }
			LoadAll();
		}

        /// <summary>
        /// When self defends, enemyForms[0] becomes self's first-report form, and a new Form
        /// holding the old self unit ids becomes enemyForms[0]. Building a new Form keeps the two
        /// slots from sharing one object.
        /// </summary>
        private void SwapSelfAndEnemyIfNeed()
        {
            if (!mBattleDataCollection.selfIsAttacker)
            {
                Form tmpSelfForm = mGroundInfo.enemyForms[0];
                Form tmpEnemyForm = new Form();
                foreach (var id in mGroundInfo.firstReportSelfForm.units)
                {
                    tmpEnemyForm.units.Add(id);
                }
                mGroundInfo.firstReportSelfForm = tmpSelfForm;
                mGroundInfo.enemyForms[0] = tmpEnemyForm;
            }
        }
        
        /// <summary>
        /// The scene system is created before the scene load starts, because onLoadSceneFinish and
        /// the later stages use it.
        /// </summary>
        private void LoadAll()
		{
			LoadAndCreateBattleSceneSys();
			StartLoadScene((int)mGroundInfo.scene_id);
		}
		
		private void LoadAndCreateBattleSceneSys()
		{
			mBattleSceneSys = BattleSceneSys.CreateInstance();
			// Keeps the scene system alive across the scene load started next.
			DontDestroyOnLoad(mBattleSceneSys.gameObject);
		}
		
		/// <summary>
		/// Picks FightBorn.FightScene, and falls back to scene1_fight when the row is missing
		/// (logged as an error) or the name is empty or the literal text null. Loading continues in
		/// onLoadSceneFinish.
		/// </summary>
		private void StartLoadScene(int sceneId)
		{
            string sceneName;
            FightBorn fightBorn = DBStore.instance.getFightBorn(sceneId);
            if (null == fightBorn)
            {
                sceneName = "scene1_fight";
                UnityEngine.Debug.LogError(string.Format("Scene that id = {0} not found!", sceneId));   
            }
            else
            {
                if (!string.IsNullOrEmpty(fightBorn.FightScene) && "null" != fightBorn.FightScene)
                {
                    sceneName = fightBorn.FightScene;
                }
                else
                {
                    sceneName = "scene1_fight";
                }
            }
			Game.GetResourceManager().LoadScene(sceneName, false, onLoadSceneFinish);
		}
		
		/// <summary>
		/// Second loading stage: it reports 0.3 progress, records the scene and builds UI, HUD,
		/// unit data and storyline data before starting the asset load. Unit data must exist before
		/// the storyline preparation and resource gathering that read it.
		/// </summary>
		private void onLoadSceneFinish(string sceneId)
		{
			UnityEngine.Debug.LogWarning(string.Format("Scene {0} loaded!", sceneId));
            if (null != mBattleDataCollection.battleResLoadingEvent)
			{
                mBattleDataCollection.battleResLoadingEvent(0.3f, false);
			}
            BattleGlobal.sceneId = sceneId;
            BattleGlobal.InitLightMapIdxArr();
            //disable Audio's listener because we have 2 AudioListener in this scene
            Game.GetAudioManager().EnableAudioListener(false);
			LoadAndCreateUI();
			// LoadAndCreateUI creates mBattleHudSys, which LoadAndInitHud then initialises, so the
			// two must stay in this order.
			LoadAndInitHud();
			InitUnitExInfo();
			FillUnchangeFormationData();
            PrepareStoryLineDataIfNeedPlot();
			LoadActorAndEffectRes();
            // If no fight speed has been chosen yet, the speed button is set to 1.
            if (BattleGlobal.FightSpeedType.FightSpeedNone == BattleGlobal.mFightSpeed)
            {
                mBattleHudSys.speedBtn.SetSpeed(1);
            }

		}

        /// <summary>
        /// Builds a UnitEX for every ground unit and marks it dead when hp is not above 0; hp 0
        /// gives isDead true and hp 1 gives false. Null results are skipped, and a duplicate uid
        /// makes Dictionary.Add throw.
        /// </summary>
        private void InitUnitExInfo()
        {
            mUnitExInfo = new UnitExInfo();
            UnitEX tmpUnitEx;
            foreach (var tmpUnit in mGroundInfo.units)
            {
                tmpUnitEx = CalculateUnitEX(tmpUnit);
                if (null != tmpUnitEx)
                {
                    if (tmpUnitEx.hp > 0)
                    {
                        tmpUnitEx.isDead = false;
                    }
                    else
                    {
                        tmpUnitEx.isDead = true;
                    }
                    mUnitExInfo.allUnitDic.Add(tmpUnitEx.uid, tmpUnitEx);
                }
            }
        }

        /// <summary>
        /// Enemy forms for every report and the first self form are filled once here, from the
        /// ground info as possibly swapped by DoStart.
        /// </summary>
        private void FillUnchangeFormationData()
        { 
            mUnitExInfo.FillAllEnemyFormationData(mGroundInfo.enemyForms);
            mUnitExInfo.FillFirstReportSelfFormationData(mGroundInfo.firstReportSelfForm);
        }

        /// <summary>
        /// Storyline data exists only in plot battles; every later use of mStoryLineData sits
        /// behind a needPlot check.
        /// </summary>
        private void PrepareStoryLineDataIfNeedPlot()
        {
            if (mBattleDataCollection.needPlot)
            {
                UnityEngine.Debug.LogWarning(string.Format("needPlot == {0}", mBattleDataCollection.needPlot));
                mStoryLineData = new StoryLineData();
                mStoryLineData.Prepare(mBattleDataCollection.sceneID, mUnitExInfo, mGroundInfo.enemyForms.Count);
            }
        }

        /// <summary>
        /// Follows the chain model, sound groups, sound ids and appends each id, skipping 0. A
        /// missing model row or group row adds nothing.
        /// </summary>
        private void CollectAudioIdFromModel(string modelName, ref List<int> audioIdList)
        {
            ModelSound modelSound = DBStore.instance.getModelSound(modelName);
            if (null != modelSound)
            {
                foreach (var soundGrpId in modelSound.SoundList)
                {
                    SoundGroup soundGroup = DBStore.instance.getSoundGroup(soundGrpId);
                    if (null != soundGroup)
                    {
                        foreach (var soundId in soundGroup.SoundList)
                        {
                            if (0 != soundId)
                            {
                                audioIdList.Add(soundId);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends the non-zero sound ids of the effect's SkillSound row; a missing row adds
        /// nothing.
        /// </summary>
        private void CollectAudioIdFromEffect(string effectId, ref List<int> audioIdList)
        {
            SkillSound skillSound = DBStore.instance.getSkillSound(effectId);
            if (null != skillSound)
            {
                foreach (var soundId in skillSound.SoundID)
                {
                    if (0 != soundId)
                    {
                        audioIdList.Add(soundId);
                    }
                }
            }
        }

        /// <summary>
        /// Gathers every actor, mount and effect asset and all sound ids the battle may need, then
        /// hands them to the scene system, which finishes into onLoadActorAndEffectResFinish. An
        /// effect is queued only when it is not yet a key of BattleGlobal.effectNameAndResNameDic
        /// and the resource manager resolves it to a non-empty file name, so the dictionary also
        /// removes duplicates.
        /// </summary>
        private void LoadActorAndEffectRes()
        {
            BattleSceneResInfo battleSceneResInfo = new BattleSceneResInfo();
            BattleActorResInfo battleActorResInfo;
            List<int> audioIdList = new List<int>();
            // The choosing scene preloads two candidate main roles with their mounts. Their ids
            // come from RoleBase rows, and a fixed fallback id is used and logged when a value is
            // not an integer.
            if (mBattleDataCollection.isChoosingMainActorScene)
            {
                mMainRoleThatWillBeChosenDic = new Dictionary<int, ChosenMainRoleInfo>();
                SanGuo.DB.RoleBase roleBase;
                string modelAsset;
                int heroId, mountId;
                DBStore dbStore = DBStore.instance;
                MountProxy mountProxy = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;
                roleBase = DBStore.instance.getRoleBase(94);
                // TryParse failure falls back to a fixed mount id instead of aborting the load.
                if (!int.TryParse(roleBase.Value, out mountId))
                {
                    mountId = 70000001;
                    UnityEngine.Debug.LogError("mountId = 70000001");
                }
                Skin skin = dbStore.getSkin(mountId);
                battleSceneResInfo.mountResIdList.Add(skin.Model);
                CollectAudioIdFromModel(skin.Model, ref audioIdList);
                roleBase = DBStore.instance.getRoleBase(41);
                if (!int.TryParse(roleBase.Value, out heroId))
                {
                    heroId = 10000001;
                    UnityEngine.Debug.LogError("heroId = 10000001");
                }
                SanGuo.DB.RoleBase taitle = DBStore.instance.getRoleBase(96);

                int campTitle;
                if (!int.TryParse(taitle.Value,out campTitle))
                {
                    campTitle = 1;
                    UnityEngine.Debug.LogError("campTitle = 1");
                }
                // The model depends on both the hero id and the camp title, through the mount
                // proxy.
                modelAsset = mountProxy.GetRoleModelByTitleID(heroId, campTitle);
                ChosenMainRoleInfo chosenMainRoleInfo = new ChosenMainRoleInfo();
                chosenMainRoleInfo.asset = modelAsset;
                chosenMainRoleInfo.mountAsset = skin.Model;
                // Keys 0 and 1 become the ids passed to the selection UI and returned to
                // onChooseMainActorFinish.
                mMainRoleThatWillBeChosenDic.Add(0, chosenMainRoleInfo);
                battleActorResInfo = new BattleActorResInfo();
                battleActorResInfo.assetID = modelAsset;
                battleActorResInfo.name = "MainActorThatBeChosen1";
                battleSceneResInfo.battleActorResInfoList.Add(battleActorResInfo);
                CollectAudioIdFromModel(modelAsset, ref audioIdList);

                roleBase = DBStore.instance.getRoleBase(95);
                if (!int.TryParse(roleBase.Value, out mountId))
                {
                    mountId = 70000001;
                    UnityEngine.Debug.LogError("mountId = 70000001");
                }
                skin = dbStore.getSkin(mountId);
                battleSceneResInfo.mountResIdList.Add(skin.Model);
                CollectAudioIdFromModel(skin.Model, ref audioIdList);
                roleBase = DBStore.instance.getRoleBase(42);
                if (!int.TryParse(roleBase.Value, out heroId))
                {
                    heroId = 10000002;
                    UnityEngine.Debug.LogError("heroId = 10000002");
                }
                taitle = DBStore.instance.getRoleBase(97);
                if (!int.TryParse(taitle.Value, out campTitle))
                {
                    campTitle = 1;
                    UnityEngine.Debug.LogError("campTitle = 1");
                }
                modelAsset = mountProxy.GetRoleModelByTitleID(heroId, campTitle);
                chosenMainRoleInfo = new ChosenMainRoleInfo();
                chosenMainRoleInfo.asset = modelAsset;
                chosenMainRoleInfo.mountAsset = skin.Model;
                mMainRoleThatWillBeChosenDic.Add(1, chosenMainRoleInfo);
                battleActorResInfo = new BattleActorResInfo();
                battleActorResInfo.assetID = modelAsset;
                battleActorResInfo.name = "MainActorThatBeChosen2";
                battleSceneResInfo.battleActorResInfoList.Add(battleActorResInfo);
                CollectAudioIdFromModel(modelAsset, ref audioIdList);
            }
            UnitEX unitEx;
            // Every battle unit needs its model; Actor-type units also need their mount and its
            // sounds.
            foreach (var item in mUnitExInfo.allUnitDic)
            {
                unitEx = item.Value;
                if (null != unitEx)
                {
                    if (UnitEX.UnitType.Actor == unitEx.unitType)
                    {
                        battleSceneResInfo.mountResIdList.Add(unitEx.mountResId);
                        CollectAudioIdFromModel(unitEx.mountResId, ref audioIdList);
                    }
                    battleActorResInfo = new BattleActorResInfo();
                    battleActorResInfo.assetID = unitEx.model;
                    battleActorResInfo.name = unitEx.name;
                    battleSceneResInfo.battleActorResInfoList.Add(battleActorResInfo);
                    CollectAudioIdFromModel(unitEx.model, ref audioIdList);
                }
            }
            string tmpEffectResName;
            Skill dbSkill;
            List<string> needLoadEffectNameList = new List<string>();
            // Five effect slots per skill. A skill id missing from the Skill table throws and
            // aborts loading.
            foreach (var tmpSkillId in mGroundInfo.skills)
            {
                dbSkill = DBStore.instance.getSkill((int)tmpSkillId);
                if (null == dbSkill)
                {
                    throw new UnityException(string.Format("Skill表里查不到 skillId = {0}", tmpSkillId));
                }
                needLoadEffectNameList.Clear();
                needLoadEffectNameList.Add(dbSkill.ActionEffect);
                needLoadEffectNameList.Add(dbSkill.AttackEffect);
                needLoadEffectNameList.Add(dbSkill.HittingEffect);
                needLoadEffectNameList.Add(dbSkill.MoveEffect);
                needLoadEffectNameList.Add(dbSkill.StartEffect);
                foreach (var tmpEffectItem in needLoadEffectNameList)
                {
                    // Names that do not resolve are not recorded, so later occurrences ask the
                    // resource manager again.
                    if (!BattleGlobal.effectNameAndResNameDic.ContainsKey(tmpEffectItem))
                    {
                        tmpEffectResName = Game.GetResourceManager().GetFileNameByKey(tmpEffectItem);
                        if (!string.IsNullOrEmpty(tmpEffectResName))
                        {
                            BattleGlobal.effectNameAndResNameDic.Add(tmpEffectItem, tmpEffectResName);
                            battleSceneResInfo.battleEffectResInfoList.Add(new BattleEffectResInfo(tmpEffectItem));
                            CollectAudioIdFromEffect(tmpEffectItem, ref audioIdList);
                        }
                    }
                }
            }
            SkillElement skillElem;
            // Skill elements missing from the table are logged and skipped instead of aborting the
            // load.
            foreach (var tmpSkillElemId in mGroundInfo.skill_elements)
            {
                skillElem = DBStore.instance.getSkillElement((int)tmpSkillElemId);
                if (null == skillElem)
                {
                    UnityEngine.Debug.LogError(string.Format("null == dbSkillElem , SkillElemId == {0}", tmpSkillElemId));
                    continue;
                }
                needLoadEffectNameList.Clear();
                needLoadEffectNameList.Add(skillElem.ActionEffect);
                needLoadEffectNameList.Add(skillElem.BuffEffect);
                needLoadEffectNameList.Add(skillElem.HittingEffect);
                foreach (var tmpEffectItem in needLoadEffectNameList)
                {
                    if (!BattleGlobal.effectNameAndResNameDic.ContainsKey(tmpEffectItem))
                    {
                        tmpEffectResName = Game.GetResourceManager().GetFileNameByKey(tmpEffectItem);
                        if (!string.IsNullOrEmpty(tmpEffectResName))
                        {
                            BattleGlobal.effectNameAndResNameDic.Add(tmpEffectItem, tmpEffectResName);
                            battleSceneResInfo.battleEffectResInfoList.Add(new BattleEffectResInfo(tmpEffectItem));
                            CollectAudioIdFromEffect(tmpEffectItem, ref audioIdList);
                        }
                    }
                }
            }
            SkillBase skillBase;
            // Every SkillBase row is scanned, not only those used in this battle, for their attack
            // and hitting effects.
            Dictionary<int, SkillBase> SkillBaseDic = DBStore.instance.SkillBaseDic();
            foreach (var item in SkillBaseDic)
            {
                skillBase = item.Value;
                needLoadEffectNameList.Clear();
                needLoadEffectNameList.Add(skillBase.AttackEffect);
                needLoadEffectNameList.Add(skillBase.HittingEffect);
                foreach (var tmpEffectItem in needLoadEffectNameList)
                {
                    if (!BattleGlobal.effectNameAndResNameDic.ContainsKey(tmpEffectItem))
                    {
                        tmpEffectResName = Game.GetResourceManager().GetFileNameByKey(tmpEffectItem);
                        if (!string.IsNullOrEmpty(tmpEffectResName))
                        {
                            BattleGlobal.effectNameAndResNameDic.Add(tmpEffectItem, tmpEffectResName);
                            battleSceneResInfo.battleEffectResInfoList.Add(new BattleEffectResInfo(tmpEffectItem));
                            CollectAudioIdFromEffect(tmpEffectItem, ref audioIdList);
                        }
                    }
                }
            }

            // The common effects for running, dying and upgrading are queued the same way, each
            // only once.
            string runEffectId = "RunEffect";
            if (!BattleGlobal.effectNameAndResNameDic.ContainsKey(runEffectId))
            {
                tmpEffectResName = Game.GetResourceManager().GetFileNameByKey(runEffectId);
                if (!string.IsNullOrEmpty(tmpEffectResName))
                {
                    BattleGlobal.effectNameAndResNameDic.Add(runEffectId, tmpEffectResName);
                    battleSceneResInfo.battleEffectResInfoList.Add(new BattleEffectResInfo(runEffectId));
                    CollectAudioIdFromEffect(runEffectId, ref audioIdList);
                }
            }
            string dieEffectId = "DieEffect";
            if (!BattleGlobal.effectNameAndResNameDic.ContainsKey(dieEffectId))
            {
                tmpEffectResName = Game.GetResourceManager().GetFileNameByKey(dieEffectId);
                if (!string.IsNullOrEmpty(tmpEffectResName))
                {
                    BattleGlobal.effectNameAndResNameDic.Add(dieEffectId, tmpEffectResName);
                    battleSceneResInfo.battleEffectResInfoList.Add(new BattleEffectResInfo(dieEffectId));
                    CollectAudioIdFromEffect(dieEffectId, ref audioIdList);
                }
            }
            string upgradeEffectId = "UpgradeEffect";
            if (!BattleGlobal.effectNameAndResNameDic.ContainsKey(upgradeEffectId))
            {
                tmpEffectResName = Game.GetResourceManager().GetFileNameByKey(upgradeEffectId);
                if (!string.IsNullOrEmpty(tmpEffectResName))
                {
                    BattleGlobal.effectNameAndResNameDic.Add(upgradeEffectId, tmpEffectResName);
                    battleSceneResInfo.battleEffectResInfoList.Add(new BattleEffectResInfo(upgradeEffectId));
                    CollectAudioIdFromEffect(upgradeEffectId, ref audioIdList);
                }
            }

            // Plot battles also load the storyline-only actors, the storyline effects and the
            // storyline sound ids.
            if (mBattleDataCollection.needPlot)
            {
                ExternUnitEx externUnitEx;
                foreach (var item in mStoryLineData.storyLineNewExternIdAndExternUnitExDic)
                {
                    externUnitEx = item.Value;
                    battleActorResInfo = new BattleActorResInfo();
                    battleActorResInfo.assetID = externUnitEx.model;
                    battleActorResInfo.name = externUnitEx.name;
                    battleSceneResInfo.battleActorResInfoList.Add(battleActorResInfo);
                    CollectAudioIdFromModel(externUnitEx.model, ref audioIdList);
                }
                string spotEffectId;
                foreach (var item in mStoryLineData.storyLineEffectIdDic)
                {
                    spotEffectId = item.Key;
                    if (!BattleGlobal.effectNameAndResNameDic.ContainsKey(spotEffectId))
                    {
                        tmpEffectResName = Game.GetResourceManager().GetFileNameByKey(spotEffectId);
                        UnityEngine.Debug.LogWarning(string.Format("effectId = {0} , effectResId = {1}", spotEffectId, tmpEffectResName)); 
                        if (!string.IsNullOrEmpty(tmpEffectResName))
                        {
                            BattleGlobal.effectNameAndResNameDic.Add(spotEffectId, tmpEffectResName);
                            battleSceneResInfo.battleEffectResInfoList.Add(new BattleEffectResInfo(spotEffectId));
                            CollectAudioIdFromEffect(spotEffectId, ref audioIdList);
                        }
                    }
                }
                foreach (var item in mStoryLineData.storyLineSoundIdDic)
                {
                    audioIdList.Add(item.Key);
                }
            }
            // Effects listed for the choosing scene; EnterChooseMainActorProcess later fetches
            // each of them by name.
            if (mBattleDataCollection.isChoosingMainActorScene)
            {
                foreach (var tmpEffectItem in mBattleDataCollection.choosingMainActorSceneEffectList)
                {
                    if (!BattleGlobal.effectNameAndResNameDic.ContainsKey(tmpEffectItem))
                    {
                        tmpEffectResName = Game.GetResourceManager().GetFileNameByKey(tmpEffectItem);
                        if (!string.IsNullOrEmpty(tmpEffectResName))
                        {
                            BattleGlobal.effectNameAndResNameDic.Add(tmpEffectItem, tmpEffectResName);
                            battleSceneResInfo.battleEffectResInfoList.Add(new BattleEffectResInfo(tmpEffectItem));
                            CollectAudioIdFromEffect(tmpEffectItem, ref audioIdList);
                        }
                    }
                }
            }
            // Fight music is always added. The choosing scene also loads its own music, read from
            // RoleBase row 127 with int.Parse.
            audioIdList.Add(mBattleDataCollection.fightMusicId);
            if (mBattleDataCollection.isChoosingMainActorScene)
            {
                SanGuo.DB.RoleBase dbRole = DBStore.instance.getRoleBase(127);
                mChooseRoleMusicId = int.Parse(dbRole.Value);
                audioIdList.Add(mChooseRoleMusicId);
            }
            // Only the sounds of CelebrateEffect are collected here; onLoadActorAndEffectResFinish
            // registers the effect itself as an empty effect sound.
            CollectAudioIdFromEffect("CelebrateEffect", ref audioIdList);
            // The finish callback reads its userData as this sound id list, and progress is
            // reported through onLoadActorAndEffectResProgressChanged.
            mBattleSceneSys.LoadAsset(battleSceneResInfo, onLoadActorAndEffectResFinish, audioIdList, onLoadActorAndEffectResProgressChanged);		
        }

        /// <summary>
        /// Maps asset progress into the band from 0.3 to 1.0: progress 0.5 reports 0.3 + 0.7 * 0.5
        /// = 0.65. The final 1.0 is reported after sounds load.
        /// </summary>
        private void onLoadActorAndEffectResProgressChanged(float progress)
        {
            if (null != mBattleDataCollection.battleResLoadingEvent)
            {
                mBattleDataCollection.battleResLoadingEvent(0.3f + 0.7f * progress, false);
            }
        }

        /// <summary>
        /// Registers an empty CelebrateEffect sound entry before the sounds load. A userData that
        /// is not a List&lt;int&gt; reaches LoadSound as null.
        /// </summary>
        private void onLoadActorAndEffectResFinish(object userData)
        {
            mBattleSceneSys.AddEmptyEffectSound("CelebrateEffect");
            List<int> audioIdList = userData as List<int>;
            LoadSound(audioIdList);
        }

        private void LoadSound(List<int> soundIdList)
        {
            BattleSoundMgr.Instance.Load(soundIdList, onSoundLoadFinish);
        }

        /// <summary>
        /// Last loading stage: it builds the scene and HUD, reports 1.0 with the done flag, then
        /// enters either main role selection or the battle itself.
        /// </summary>
        private void onSoundLoadFinish()
        {
            InitScene();
            if (null != mBattleDataCollection.battleResLoadingEvent)
            {
                mBattleDataCollection.battleResLoadingEvent(1.0f, true);
            }
            if(mBattleDataCollection.isChoosingMainActorScene){
                EnterChooseMainActorProcess();
            }
            else{
                EnterBattleProess();
            }
        }

        /// <summary>
        /// Resets HUD actor ids, initialises the scene, decides whether actor body effects show,
        /// then creates input handling and the HUD pools. CreateHud needs the scene's battle
        /// camera, so it comes last.
        /// </summary>
        private void InitScene()
        {
            HudActorIdMgr.hudActorCommonIdCount = 0;
            mBattleSceneSys.Init(mBattleDataCollection.needPlot);
            // The global force switch wins. Otherwise Perfect shows body effects, Smooth hides
            // them, and any other mode leaves the scene's value as it is.
            if (Game.Instance().forceCloseBattleBodyEffect)
            {
                mBattleSceneSys.closeActorBodyEffect = true;
            }
            else
            {
                switch (GameConfig.Instance.graphicPerformanceMode)
                {
                    case GameConfig.GraphicPerformanceMode.Perfect:
                        mBattleSceneSys.closeActorBodyEffect = false;
                        break;
                    case GameConfig.GraphicPerformanceMode.Smooth:
                        mBattleSceneSys.closeActorBodyEffect = true;
                        break;
                }
            }
            mUserInputMgr = new UserInputMgr();
            // Input reports jump taps to onJump and report saving to onSaveReportMsg.
            mUserInputMgr.InitInput(mBattleSceneSys, onJump, onSaveReportMsg);
            CreateHud();
        }

        /// <summary>
        /// Disables speed control and the UI panel, builds a model for each candidate from the
        /// preloaded assets, collects the preloaded scene effects and opens the selection UI, which
        /// reports back through onChooseMainActorFinish.
        /// </summary>
        private void EnterChooseMainActorProcess()
        { 
            mBattleHudSys.speedBtn.SetInUse(false, false);
            mBattleHudSys.SetUIPanelVisible(false);
            List<SelectRoleMainLogic.MainRoleInfoItem> mainRoleInfoItemList = new List<SelectRoleMainLogic.MainRoleInfoItem>(2);
            SelectRoleMainLogic.MainRoleInfoItem mainRoleInfo;
            ChosenMainRoleInfo chosenMainInfo;
            int id;
            ActorInfo actorInfo;
            foreach (var item in mMainRoleThatWillBeChosenDic)
            {
                chosenMainInfo = item.Value;
                id = item.Key;
                mainRoleInfo = new SelectRoleMainLogic.MainRoleInfoItem();
                actorInfo = new ActorInfo();
                actorInfo.assetId = chosenMainInfo.asset;
                actorInfo.hasMount = true;
                actorInfo.mountAssetId = chosenMainInfo.mountAsset;
                mBattleSceneSys.CreateActorFromLoadedAsset(actorInfo, out mainRoleInfo.modelObj, out mainRoleInfo.actorAnim, out mainRoleInfo.mountAnim, out mainRoleInfo.rendererList);
                mainRoleInfo.id = id;
                mainRoleInfoItemList.Add(mainRoleInfo);
                // Keeps the created model so it can be destroyed once a choice is made.
                chosenMainInfo.gameObj = mainRoleInfo.modelObj;
            }
            Dictionary<string, GameObject> storedEffectDic = new Dictionary<string,GameObject>();
            GameObject obj;
            foreach (var effectName in mBattleDataCollection.choosingMainActorSceneEffectList)
            {
                obj = mBattleSceneSys.GetEffect(effectName);
                // Dictionary.Add throws if the effect list names the same effect twice.
                storedEffectDic.Add(effectName, obj);
            }
            SelectRoleMainLogic selectRoleMain = SelectRoleMainLogic.CreateSelectRole();
            selectRoleMain.InitSelectRole(mainRoleInfoItemList, storedEffectDic, onChooseMainActorFinish, null);            
            mBattleSceneSys.PlayBkgMusic(mChooseRoleMusicId, true);
        }

        /// <summary>
        /// A candidate main role: the asset ids used to preload and create it, plus the model
        /// created for the selection screen.
        /// </summary>
        private class ChosenMainRoleInfo
        {
            public GameObject gameObj;
            public string asset;
            public string mountAsset;
        }

        /// <summary>
        /// Stores the chosen role's assets, destroys every candidate model, clears the candidates
        /// and enters the battle. An id that is not a key leaves the chosen asset fields unchanged.
        /// </summary>
        private void onChooseMainActorFinish(int id, object userData)
        {
            UnityEngine.Debug.LogWarning("onChooseMainActorFinish");
            mBattleSceneSys.PlayBkgMusic(0, false);
            mBattleHudSys.speedBtn.SetInUse(true, false);
            ChosenMainRoleInfo chosenMainInfo;
            if( mMainRoleThatWillBeChosenDic.TryGetValue(id, out chosenMainInfo) )
            {
                mChosenMainRoleAsset = chosenMainInfo.asset;
                mChosenMainRoleMountAsset = chosenMainInfo.mountAsset;
                UnityEngine.Debug.LogWarning(string.Format("选择的角色模型资源为 {0}，坐骑为 {1}", mChosenMainRoleAsset, mChosenMainRoleMountAsset));
            }
            
            foreach (var item in mMainRoleThatWillBeChosenDic)
            {
                UnityEngine.Object.Destroy(item.Value.gameObj);
            }
            mMainRoleThatWillBeChosenDic.Clear();
            EnterBattleProess();
        }

        /// <summary>
        /// Appends one CreateAllActorAction that creates every battle unit and, in plot battles,
        /// every storyline unit, and returns its end event.
        /// </summary>
        private Event MakeCreateAllActorActionTree(Event rootEvt)
        {
            CreateAllActorAction tmpCreateAllActorAction = new CreateAllActorAction();
            rootEvt.AddTriggeredAction(tmpCreateAllActorAction);
            ActorInfo tmpActorInfo;
            UnitEX unitEx;
            foreach (var item in mUnitExInfo.allUnitDic)
            {
                unitEx = item.Value;
                if (null != unitEx)
                {
                    // Dead-body support is looked up with the unit's table model, before a chosen
                    // main role may replace that model below.
                    unitEx.hasDeadBody = mBattleSceneSys.IsActorAssetHasDeadBody(unitEx.model);
                    tmpActorInfo = new ActorInfo();
                    tmpActorInfo.assetId = unitEx.model;
                    tmpActorInfo.id = (int)unitEx.uid;
                    tmpActorInfo.scale = unitEx.scale;
                    if (UnitEX.UnitType.Actor == unitEx.unitType)
                    {
                        tmpActorInfo.hasMount = true;
                        tmpActorInfo.mountAssetId = unitEx.mountResId;
                        // In the choosing scene, each self Actor-type unit takes the chosen role's
                        // model and mount, on both the unit data and the creation info.
                        if (mBattleDataCollection.isChoosingMainActorScene && unitEx.isSelf)
                        { 
                            unitEx.model = mChosenMainRoleAsset;
                            tmpActorInfo.assetId = mChosenMainRoleAsset;
                            unitEx.mountResId = mChosenMainRoleMountAsset;
                            tmpActorInfo.mountAssetId = mChosenMainRoleMountAsset;
                        }
                    }
                    else
                    {
                        tmpActorInfo.hasMount = false;
                    }
                    tmpCreateAllActorAction.actorListInfo.actorInfoList.Add(tmpActorInfo);
                }
            }
            if (mBattleDataCollection.needPlot)
            {
                ExternUnitEx externUnitEx;
                foreach (var item in mStoryLineData.storyLineNewExternIdAndExternUnitExDic)
                {
                    externUnitEx = item.Value;
                    if (null != externUnitEx)
                    {
                        tmpActorInfo = new ActorInfo();
                        tmpActorInfo.assetId = externUnitEx.model;
                        // Storyline units use their newExternId as actor id.
                        tmpActorInfo.id = externUnitEx.newExternId;
                        tmpActorInfo.scale = externUnitEx.scale;
                        if (externUnitEx.isActor)
                        {
                            tmpActorInfo.hasMount = true;
                            tmpActorInfo.mountAssetId = externUnitEx.mountResId;
                        }
                        else
                        {
                            tmpActorInfo.hasMount = false;
                        }
                        tmpCreateAllActorAction.actorListInfo.actorInfoList.Add(tmpActorInfo);
                    }
                }
            }
            return tmpCreateAllActorAction.GetEndEvent();
        }

        /// <summary>
        /// Starts the fight: it sets up the manual skill logic, creates the story, and chains actor
        /// creation, the first-fight UI notice, the stored time scale and camera activation before
        /// entering report 0.
        /// </summary>
        private void EnterBattleProess()
        {
            StartBattleManualLogic();
            mBattleHudSys.SetUIPanelVisible(false);
			mIsInBattleProcess = true;

            ForeverActorEffectIdRecorder.Instance.Clear();
            FlyWordQueueMgr.Instance.Init();
            Action.isInTraditionalMode = true;
            // The story must not exist yet, so entering twice throws.
            if (null != mInterCmdActionStory)
            {
                throw new UnityException("Error!!!  null!=mInterCmdActionStory");
            }
			mInterCmdActionStory = new InterCmdActionStory(mBattleSceneSys, mBattleHudSys);
            mInterCmdActionStory.lastEvt = MakeCreateAllActorActionTree(mInterCmdActionStory.lastEvt);
			NotifyUIStartFirstFightAction tmpNotifyUIStartFirstFightAction = new NotifyUIStartFirstFightAction();
			mInterCmdActionStory.lastEvt.AddTriggeredAction(tmpNotifyUIStartFirstFightAction);
			mInterCmdActionStory.lastEvt = tmpNotifyUIStartFirstFightAction.GetEndEvent();
            
            ChangeTimeScaleAction tmpChangeTimeScaleAction = new ChangeTimeScaleAction();
            tmpChangeTimeScaleAction.changeTimeScaleMode = ChangeTimeScaleAction.ChangeTimeScaleMode.UseStoredTimeScale;
            mInterCmdActionStory.lastEvt.AddTriggeredAction(tmpChangeTimeScaleAction);
            mInterCmdActionStory.lastEvt = tmpChangeTimeScaleAction.GetEndEvent();

            // Pvp starts on the pvp camera with the normal camera off; other fights do the
            // opposite.
            if (mPvp)
			{
				mInterCmdActionStory.lastEvt = CreateSetupPvpAndNormCameraActiveActionTree(mInterCmdActionStory.lastEvt, true, false);
            }
			else
			{
                mInterCmdActionStory.lastEvt = CreateSetupPvpAndNormCameraActiveActionTree(mInterCmdActionStory.lastEvt, false, true);
			}
			// Report indexes start at 0, and EnterOneAction advances them at each fight end.
			BattleGlobal.curReportIdx = 0;
			EnterOnePreReport();
        }

        /// <summary>
        /// Refreshes current-report unit data, builds the main actor's skill list, starts the
        /// manual skill UI with or without guide handling, and picks the skill selection mode.
        /// </summary>
        private void StartBattleManualLogic()
        {
            // The attacker's form always goes first, so the source's forms are passed in swapped
            // order when self defends.
            if (mBattleDataCollection.selfIsAttacker)
            {
                mUnitExInfo.FillFormationData_UpdateCurReportUnitData(mBattleSource.GetSelfForm(), mBattleSource.GetEnemyForm(), BattleGlobal.curReportIdx);
            }
            else
            {
                mUnitExInfo.FillFormationData_UpdateCurReportUnitData(mBattleSource.GetEnemyForm(), mBattleSource.GetSelfForm(), BattleGlobal.curReportIdx);
            }
            // Without a main actor, no skill list is built and no manual logic is started.
            if (null != mUnitExInfo.mainActorUnitEx)
            {
                mSkillItemList = new List<BattleManualLogic.SkillItem>();
                Skill dbSkill;
                uint touchVal;
                foreach (var skillId in mUnitExInfo.mainActorUnitEx.angerSkillList)
                {
                    dbSkill = DBStore.instance.getSkill((int)skillId);
                    // Each item pairs the skill id with its table TouchValue, cast to uint.
                    touchVal = (uint)dbSkill.TouchValue;
                    mSkillItemList.Add(new BattleManualLogic.SkillItem(skillId, touchVal));
                }
                // Guided battles pass onManualSelectSomeSkill, so that skill taps can drive the
                // guide.
                if (mBattleDataCollection.hasGuide)
                {
                    mBattleHudSys.battleManualLogic.DoStart(mSkillItemList, mUnitExInfo.mainActorUnitEx.normSkill, mUnitExInfo.mainActorUnitEx.uid, onManualSelectSomeSkill);
                    if (BattleGuideType.Tip == mBattleDataCollection.guideType)
                    {
                        GuideTip tipGuide = BattleGuideMgr.Instance.GetTipGuide();
                        // Report indexes listed by the tip guide; EnterBattlePartOfOneReport shows
                        // the hand only in those reports.
                        mExistGuideTipReportIdxDic = new Dictionary<int, int>();
                        foreach (var reportIdx in tipGuide.reportIdx)
                        {
                            mExistGuideTipReportIdxDic[reportIdx] = 0;
                        }
                        uint skillId;
                        // Takes the first focus skill id, in focus list order, that appears in the
                        // skill list. The inner break keeps its first index and the outer break
                        // ends the search.
                        foreach (var item in tipGuide.focusSkillIdList)
                        {
                            skillId = (uint)item;
                            for (int i = 0; i < mSkillItemList.Count; i++)
                            {
                                if (mSkillItemList[i].skillId == skillId)
                                {
                                    mFocusSkillExistWhenGuideTip = true;
                                    mFocusSkillIdxWhenGuideTip = i;
                                    break;
                                }
                            }
                            if (mFocusSkillExistWhenGuideTip)
                            { 
                                break;
                            }
                        }
                        // The hand tip is shown only while the focus skill is not selected, and it
                        // is placed on that skill's icon.
                        if (mFocusSkillExistWhenGuideTip)
                        { 
                            if (mBattleHudSys.battleManualLogic.IsSkillIdxSelected(mFocusSkillIdxWhenGuideTip))
                            {
                                mBattleHudSys.uiHandTip.SetActive(false);
                            }
                            else
                            {
                                mBattleHudSys.uiHandTip.SetActive(true);
                            }
                            UI_GuideHandTips tmpUIGuideHandTips = mBattleHudSys.uiHandTip.GetComponent<UI_GuideHandTips>();
                            tmpUIGuideHandTips.showCircle = false;
                            mBattleHudSys.guideMiss.SetActive(false);
                            Vector3 pos = mBattleHudSys.battleManualUI.GetSkillIconPosition(mFocusSkillIdxWhenGuideTip);
                            mBattleHudSys.uiHandTip.transform.position = pos;
                            // Moves the hand circle 25 units up in local space, e.g. a local y of
                            // 10 becomes 35.
                            Vector3 tmpVec3 = tmpUIGuideHandTips.handCircleObj.transform.localPosition;
                            tmpVec3.y += 25f;
                            tmpUIGuideHandTips.handCircleObj.transform.localPosition = tmpVec3;
                        }
                    }
                    else
                    {
                        // Guides other than Tip hide the hand here and show guideMiss instead.
                        mBattleHudSys.uiHandTip.SetActive(false);
                        mBattleHudSys.guideMiss.SetActive(true);
                    }
                }
                else
                {
                    mBattleHudSys.battleManualLogic.DoStart(mSkillItemList, mUnitExInfo.mainActorUnitEx.normSkill, mUnitExInfo.mainActorUnitEx.uid, null);
                }
            }
            // Local fights with a main actor start in the mode last chosen in a local fight and
            // mark the main actor as manual in the source. All other fights use Play mode.
            if (null != mUnitExInfo.mainActorUnitEx && mBattleDataCollection.isLocalClientFight)
            {
                mBattleHudSys.battleManualLogic.selectSkillMode = BattleGlobal.startSelectSkillModeWhenLocalClientFight;
                mBattleHudSys.autoSwitchBtn.Set(BattleGlobal.startSelectSkillModeWhenLocalClientFight);
                mBattleSource.SetManual(mUnitExInfo.mainActorUnitEx.uid);
            }
            else
            {
                mBattleHudSys.battleManualLogic.selectSkillMode = BattleManualLogic.SelectSkillMode.Play;
            }
            // The button always ends showing the final selection mode.
            mBattleHudSys.autoSwitchBtn.Set(mBattleHudSys.battleManualLogic.selectSkillMode);
        }

        /// <summary>
        /// Strict guide, while waiting: the guided index resumes the battle, a missing segment
        /// switches the guide off and resumes, and any other index is ignored. Tip guide: the hand
        /// hides when the focus skill is tapped and shows for any other skill.
        /// </summary>
        private void onManualSelectSomeSkill(int skillIdx)
        {
            if (mBattleDataCollection.hasGuide)
            {
                switch (mBattleDataCollection.guideType)
                {
                    case BattleGuideType.Strict:
                        if (mIsInGuideWaitingStatus)
                        {
                            // Segments are keyed by report and RoundIndex - 2, the same lookup as
                            // in the WaitSkill branch, e.g. RoundIndex 3 uses segment round 1.
                            BattleGuide.Segment segment = BattleGuideMgr.Instance.GetStrictGuideSegment(BattleGlobal.curReportIdx, BattleGlobal.RoundIndex - 2);
                            if (null == segment)
                            {
                                // Clearing hasGuide stops all guide handling for the rest of this
                                // battle.
                                mBattleDataCollection.hasGuide = false;
                                EnterSelectSkill();
                            }
                            else if (segment.skillIdx == skillIdx)
                            {
                                mIsInGuideWaitingStatus = false;
                                mBattleHudSys.uiHandTip.SetActive(false);
                                EnterSelectSkill();
                            }
                        }
                        break;
                    default:
                        if (mFocusSkillExistWhenGuideTip)
                        {
                            if (mFocusSkillIdxWhenGuideTip == skillIdx)
                            {
                                mBattleHudSys.uiHandTip.SetActive(false);
                            }
                            else
                            {
                                mBattleHudSys.uiHandTip.SetActive(true);
                            }
                        }
                        break;
                }
            }
        }

		/// <summary>
		/// Chains two camera switches, the normal battle camera first and the pvp init camera
		/// second, and returns the end of the second.
		/// </summary>
		private Event CreateSetupPvpAndNormCameraActiveActionTree(Event rootEvt, bool pvpCamActive, bool normCamActive)
		{
			Event tmpEvent = rootEvt;
			SetCameraActiveAction tmpPveSetCameraActiveAction = new SetCameraActiveAction();
			tmpPveSetCameraActiveAction.cameraType = SetCameraActiveAction.CameraType.BattleCamera;
			tmpPveSetCameraActiveAction.active = normCamActive;
			tmpEvent.AddTriggeredAction(tmpPveSetCameraActiveAction);
			tmpEvent = tmpPveSetCameraActiveAction.GetEndEvent();
			
			SetCameraActiveAction tmpPvpSetCameraActiveAction = new SetCameraActiveAction();
			tmpPvpSetCameraActiveAction.cameraType = SetCameraActiveAction.CameraType.PvpInitCamera;
			tmpPvpSetCameraActiveAction.active = pvpCamActive;
            tmpEvent.AddTriggeredAction(tmpPvpSetCameraActiveAction);
            tmpEvent = tmpPvpSetCameraActiveAction.GetEndEvent();
            return tmpEvent;
		}

        /// <summary>
        /// Splices in the storyline tree for this report and phase (before or after the fight) when
        /// one exists. Otherwise it appends dead body removal and, before a report, removal of the
        /// queued actors. Returns the new tail.
        /// </summary>
        private Event LinkStoryLineActionTreeIfNeedPlot_CreateRemoveActorsActionTreeIfNoPlotAndBeforeReport(Event rootEvt, int reportIdx, bool beforeReport)
        {
            Event tmpEvent = rootEvt;
            bool alreadyExistStoryLine;
            if (mBattleDataCollection.needPlot)
            {
                StoryLineData.StoryLineActionTree tmpStoryLineActionTree = mStoryLineData.GetStoryLineActionTree(reportIdx, beforeReport);
                if (null == tmpStoryLineActionTree)
                {
                    alreadyExistStoryLine = false;
                }
                else
                {
                    // The storyline's root starts from the current tail, and the chain resumes
                    // after its end action.
                    tmpEvent.AddTriggeredAction(tmpStoryLineActionTree.rootAc);
                    tmpEvent = tmpStoryLineActionTree.endAc.GetEndEvent();
                    alreadyExistStoryLine = true;
                }
            }
            else
            {
                alreadyExistStoryLine = false;
            }
            if (!alreadyExistStoryLine)
            {
                RemoveAllDeadBodysAction tmpRemoveAllDeadBodysAction = new RemoveAllDeadBodysAction();
                tmpEvent.AddTriggeredAction(tmpRemoveAllDeadBodysAction);
                tmpEvent = tmpRemoveAllDeadBodysAction.GetEndEvent();
                // The queued actors come from CreateEndOneFightActionTree. All removals start from
                // the same event, and each ends into one EmptyAction whose end becomes the tail.
                if (beforeReport && BattleGlobal.willRemoveActorList.Count > 0)
                {
                    RemoveActorFromTeamAction tmpRemoveActorFromTeamAction;
                    EmptyAction tmpEmptyAction = new EmptyAction();
                    foreach (var item in BattleGlobal.willRemoveActorList)
                    {
                        tmpRemoveActorFromTeamAction = new RemoveActorFromTeamAction();
                        tmpRemoveActorFromTeamAction.actorId = item;
                        tmpEvent.AddTriggeredAction(tmpRemoveActorFromTeamAction);
                        tmpRemoveActorFromTeamAction.GetEndEvent().AddTriggeredAction(tmpEmptyAction);
                    }
                    // Clearing here consumes the queue; when a storyline exists this branch does
                    // not run and the queue is kept.
                    BattleGlobal.willRemoveActorList.Clear();
                    tmpEvent = tmpEmptyAction.GetEndEvent();
                }
            }
            return tmpEvent;
        }
		
		/// <summary>
		/// Builds the lead-in to one report: it refreshes unit data, resets rounds, shows the UI,
		/// adds the storyline or removals, music, mode-specific UI, first-report placement and
		/// PreFightReport, then runs it. onPreReportExecutionFinish continues from there.
		/// </summary>
		private void EnterOnePreReport()
		{
            UnityEngine.Debug.LogWarning("BattleGlobal.curReportIdx = " + BattleGlobal.curReportIdx);
			if (mBattleDataCollection.selfIsAttacker)
			{
				mUnitExInfo.FillFormationData_UpdateCurReportUnitData(mBattleSource.GetSelfForm(), mBattleSource.GetEnemyForm(), BattleGlobal.curReportIdx);
			}
			else
			{
				mUnitExInfo.FillFormationData_UpdateCurReportUnitData(mBattleSource.GetEnemyForm(), mBattleSource.GetSelfForm(), BattleGlobal.curReportIdx);
			}
			// Rounds count from 0 in each report; ParseNewRound increments them.
			BattleGlobal.RoundIndex = 0;

            mInterCmdActionStory.lastEvt = CreateChangeUIVisibleActionTree(mInterCmdActionStory.lastEvt, true);
            mInterCmdActionStory.lastEvt = LinkStoryLineActionTreeIfNeedPlot_CreateRemoveActorsActionTreeIfNoPlotAndBeforeReport(mInterCmdActionStory.lastEvt, BattleGlobal.curReportIdx, true);
            // The music action hangs off the same event as UpdateUIBeforePreFightAction and stays
            // off the main chain; the tail moves on from the UI action.
            PlayBkgMusicAction tmpPlayBkgMusicAction = new PlayBkgMusicAction();
            tmpPlayBkgMusicAction.musicId = mBattleDataCollection.fightMusicId;
            tmpPlayBkgMusicAction.replayIfSame = false;
            mInterCmdActionStory.lastEvt.AddTriggeredAction(tmpPlayBkgMusicAction);
            UpdateUIBeforePreFightAction tmpUpdateUIBeforePreFightAction = new UpdateUIBeforePreFightAction();
            mInterCmdActionStory.lastEvt.AddTriggeredAction(tmpUpdateUIBeforePreFightAction);
            mInterCmdActionStory.lastEvt = tmpUpdateUIBeforePreFightAction.GetEndEvent();
            // Top arena and league battles add their own UI step; the top-arena path also clears
            // the result list here.
            PVEProxy pveDataProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
            if ((null != pveDataProxy) && pveDataProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_TOPARENA)
            {
                //擂台赛UI
                mFightResultList.Clear();
                TopArenaBattleUI topArenaBattleUI = new TopArenaBattleUI();
                mInterCmdActionStory.lastEvt.AddTriggeredAction(topArenaBattleUI);
                mInterCmdActionStory.lastEvt = topArenaBattleUI.GetEndEvent();
            }
            else if ((null != pveDataProxy) && pveDataProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_PVE_FIGHT)
            {
                LeagueCarbonUI leagueCarbonUI = new LeagueCarbonUI();
                mInterCmdActionStory.lastEvt.AddTriggeredAction(leagueCarbonUI);
                mInterCmdActionStory.lastEvt = leagueCarbonUI.GetEndEvent();
            }
			// Without a main actor, the manual skill UI is hidden for this report.
			if (null == mUnitExInfo.mainActorUnitEx)
			{
				List<BattleUIPart> tmpBattleUIPartList = new List<BattleUIPart>();
				tmpBattleUIPartList.Add(BattleUIPart.BattleManualUI);
				mInterCmdActionStory.lastEvt = CreateChangeUIPartVisibleActionTree(mInterCmdActionStory.lastEvt, tmpBattleUIPartList, false);
			}
			
			// Only report 0 places the self team on the first start spot and sizes the progress UI
			// to the enemy team count.
			if (0 == BattleGlobal.curReportIdx)
			{
				mInterCmdActionStory.lastEvt = PlaceSelfTeamAtZeroRoadPt(mInterCmdActionStory.lastEvt);
				mInterCmdActionStory.lastEvt = CreateInitBattleProgressUIAction(mInterCmdActionStory.lastEvt, mTeamStartPosData.GetEnemyTeamCount());	
			}
			
			// Plot battles ask the storyline whether the team runs afterwards; other battles
			// always run. PreFightReport can still turn running off for the report.
			bool needRunning;
            if (mBattleDataCollection.needPlot)
			{
                needRunning = mStoryLineData.IsRunningAfterStoryLine(BattleGlobal.curReportIdx);
			}
			else
			{
				needRunning = true;
			}
			mInterCmdActionStory.lastEvt = PreFightReport(mInterCmdActionStory.lastEvt, BattleGlobal.curReportIdx, 0, needRunning, mPvp);
            // In jump mode the step is not executed; its continuation is stored for the onJump
            // loop.
            if (mIsInJumpToEndMode)
            {
                mExecuteFinishDel = onPreReportExecutionFinish;
            }
            else
            {
			    mInterCmdActionStory.ExecuteStep(onPreReportExecutionFinish, null);
            }
		}

        /// <summary>
        /// Either opens formation adjustment first, or goes straight to the battle part of the
        /// report.
        /// </summary>
        private void onPreReportExecutionFinish(object userData)
        {
            if (mBattleDataCollection.needAjustFormation)
            {
                EnterModifyFormation();
            }
            else
            {
                EnterBattlePartOfOneReport();
            }
        }

        /// <summary>
        /// Opens a grid editor over the six self spots. Each grid sits at its actor spot with size
        /// 1 and holds the actor standing there, if any. Camera rotation, zoom and most HUD buttons
        /// are disabled while it is open, and the grid is passed as userData so the finish handler
        /// can destroy it.
        /// </summary>
        private void EnterModifyFormation()
        {
            BattleGrid battleGrid = BattleGrid.CreateBattleGrid();
            BattleGrid.GridInfo gridInfo;
            BattleActor battleActor;
            List<BattleGrid.GridInfo> gridInfoList = new List<BattleGrid.GridInfo>();
            BattleGrid.ModelInfo modelInfo;
            List<BattleGrid.ModelInfo> modelInfoList = new List<BattleGrid.ModelInfo>();
            for (int i = 0; i < 6; i++)
            {
                gridInfo = new BattleGrid.GridInfo();
                gridInfo.id = i;
                gridInfo.center = mBattleSceneSys.GetActorSpotPos(Camp.Self, i);
                gridInfo.size = 1;
                gridInfoList.Add(gridInfo);
                battleActor = mBattleSceneSys.GetActor(Camp.Self, i);
                if (null != battleActor)
                {
                    modelInfo = new BattleGrid.ModelInfo();
                    modelInfo.id = battleActor.actorId;
                    modelInfo.model = battleActor.cachedGameobject;
                    modelInfo.gridId = i;
                    modelInfoList.Add(modelInfo);
                }
            }
            mUserInputMgr.SetCameraRotActive(false);
            mBattleSceneSys.battleCamera.SetRotateActive(false);
            mBattleSceneSys.battleCamera.SetCamZoomActive(false);
            mBattleHudSys.battleProgressUI.SetActive(true);
            mBattleHudSys.jumpBtn.SetActive(false);
            mBattleHudSys.speedBtn.SetActive(false);
            mBattleHudSys.roundCountUI.SetActive(false);
            mBattleHudSys.autoSwitchBtn.SetActive(true);
            mBattleHudSys.storyLineJumpBtn.SetActive(false);
            battleGrid.InitBattleGrid(mBattleSceneSys.battleCamera.camera, gridInfoList, modelInfoList, onModifyFormationFinish, battleGrid);
        }

        /// <summary>
        /// Applies the new layout in the scene, writes the first six returned uids into a new self
        /// form, destroys the grid and continues to the battle part. The returned list needs at
        /// least six entries.
        /// </summary>
        private void onModifyFormationFinish(List<BattleGrid.ResInfo> resInfoList, object userData)
        {
            List<int> uidList = mBattleSceneSys.AjustSelfFormation(resInfoList);
            Form tmpSelfForm = new Form();
            for (int i = 0; i < 6; i++)
            {
                tmpSelfForm.units.Add((uint)uidList[i]);
            }
            mUnitExInfo.ModifySelfFormationData(tmpSelfForm);
            BattleGrid tmpBattleGrid = userData as BattleGrid;
            GameObject.Destroy(tmpBattleGrid.gameObject);
            EnterBattlePartOfOneReport();
        }

        /// <summary>
        /// Before actions start, the tip hand shows only in the reports the tip guide lists, and
        /// the manual skill UI is visible only when a main actor exists.
        /// </summary>
        private void EnterBattlePartOfOneReport()
        {
            if (mBattleDataCollection.hasGuide && BattleGuideType.Tip == mBattleDataCollection.guideType && mFocusSkillExistWhenGuideTip)
            { 
                if (mExistGuideTipReportIdxDic.ContainsKey(BattleGlobal.curReportIdx))
                {
                    mBattleHudSys.uiHandTip.SetActive(true);
                }
                else
                {
                    mBattleHudSys.uiHandTip.SetActive(false);
                }
            }
            List<BattleUIPart> tmpBattleUIPartList = new List<BattleUIPart>();
            tmpBattleUIPartList.Add(BattleUIPart.BattleManualUI);
            if (null != mUnitExInfo.mainActorUnitEx)
            {
                mInterCmdActionStory.lastEvt = CreateChangeUIPartVisibleActionTree(mInterCmdActionStory.lastEvt, tmpBattleUIPartList, true);
            }
            else
            {
                mInterCmdActionStory.lastEvt = CreateChangeUIPartVisibleActionTree(mInterCmdActionStory.lastEvt, tmpBattleUIPartList, false);
            }
            EnterOneAction();
        }

		/// <summary>
		/// Step callback that just continues the action loop.
		/// </summary>
		private void EndSelectionSkill(object userData)
		{
			EnterOneAction();
		}
		
		private void onOneActionExecutionFinish(object userData)
		{
			EnterOneAction();
		}
		
		/// <summary>
		/// Core of the fight loop. It pulls one step from the battle source and then appends and
		/// runs an action, submits a skill choice, ends one fight or ends all fights. Executed
		/// action steps call back here, so each call handles exactly one step.
		/// </summary>
		private void EnterOneAction()
		{
            object historyData;
            NextActionType nextActionType = mBattleSource.TryGetNextAction(out historyData);
            BattleSourceErr battleSourceErr = mBattleSource.GetLastErr();
            // A source error stops the loop. While jumping, it also sets the flags that end
            // onJump's loop.
            if (null != battleSourceErr)
            {
                UnityEngine.Debug.LogError(string.Format("(BT11)_BattleSourceErr.type = {0}, BattleSourceErr.data = {1}\ndebug_JumpBtnClicked = {2}, isLocalClientFight = {3}, hasAcceptedAllFightEnd = {4}", battleSourceErr.type, battleSourceErr.data, BattleGlobal.debug_JumpBtnClicked, mBattleDataCollection.isLocalClientFight, mHasAcceptedAllFightEnd));
                if (mIsInJumpToEndMode)
                {
                    mHasJumpedToEnd = true;
                    mExecuteFinishDel = null;
                }
            }
			else if (NextActionType.kNextActionType_Action == nextActionType)
			{
                SanGuo.Battle.Action lastAction = historyData as SanGuo.Battle.Action;
				mInterCmdActionStory.lastEvt = ParseAction(mInterCmdActionStory.lastEvt, lastAction);
                // After each parsed action, the tip hand is updated from whether the focus skill
                // is currently selected.
                if (mBattleDataCollection.hasGuide && BattleGuideType.Tip == mBattleDataCollection.guideType && mFocusSkillExistWhenGuideTip)
                {
                    if (mBattleHudSys.battleManualLogic.IsSkillIdxSelected(mFocusSkillIdxWhenGuideTip))
                    {
                        mBattleHudSys.uiHandTip.SetActive(false);
                    }
                    else
                    {
                        mBattleHudSys.uiHandTip.SetActive(true);
                    }
                }
                if (mIsInJumpToEndMode)
                {
                    mExecuteFinishDel = onOneActionExecutionFinish;
                }
                else
                {
				    mInterCmdActionStory.ExecuteStep(onOneActionExecutionFinish, null);
                }
			}
            else if (NextActionType.kNextActionType_WaitSkill == nextActionType)
			{
				// Skill waits are handled only in local fights; in report playback this logs an
				// error and the loop stops here.
				if (mBattleDataCollection.isLocalClientFight)
				{
                    // While jumping, the current skill choice is submitted at once.
                    if (mIsInJumpToEndMode)
                    {
                        EnterSelectSkill();
                    }
                    else if (mBattleDataCollection.hasGuide)
                    {
                        if (BattleGuideType.Strict == mBattleDataCollection.guideType)
                        {
                            // Strict guide: looks up the segment for this report and round.
                            BattleGuide.Segment segment = BattleGuideMgr.Instance.GetStrictGuideSegment(BattleGlobal.curReportIdx, BattleGlobal.RoundIndex - 2);
                            if (null == segment)
                            {
                                EnterSelectSkill();
                            }
                            else
                            {
                                // The guided index must exist in the skill list; otherwise the
                                // guide is skipped for this wait.
                                if (null != mSkillItemList && segment.skillIdx < mSkillItemList.Count)
                                {
                                    // If the guided skill already counts as selected, Auto mode is
                                    // switched to Manual and a touch on that skill is simulated
                                    // before the hint is shown.
                                    if (mBattleHudSys.battleManualLogic.IsSkillIdxSelected(segment.skillIdx))
                                    {
                                        BattleManualLogic.SelectSkillMode tmpMode = mBattleHudSys.battleManualLogic.selectSkillMode;
                                        if(BattleManualLogic.SelectSkillMode.Auto == tmpMode)
                                        { 
                                            mBattleHudSys.autoSwitchBtn.Set(BattleManualLogic.SelectSkillMode.Manual);
                                            mBattleHudSys.battleManualLogic.selectSkillMode = BattleManualLogic.SelectSkillMode.Manual;
                                        }
                                        mBattleHudSys.battleManualLogic.SimulateManualTouchSkill(segment.skillIdx);
                                    }
                                    Vector3 pos = mBattleHudSys.battleManualUI.GetSkillIconPosition(segment.skillIdx);
                                    mBattleHudSys.uiHandTip.transform.position = pos;
                                    mBattleHudSys.guideLabel.text = Game.GetLanguageByKey(segment.languageId);
                                    UISprite sprite = mBattleHudSys.uiHandTip.GetComponent<UI_GuideHandTips>().bgSprite;
                                    // The bubble width follows the label: a printed width of 100.4
                                    // gives (int)100.9 = 100, plus 190 = 290.
                                    sprite.width = (int)(mBattleHudSys.guideLabel.printedSize.x+0.5f) + 190;
                                    mBattleHudSys.uiHandTip.SetActive(true);
                                    // EnterSelectSkill is not called here, so the loop pauses
                                    // until onManualSelectSomeSkill sees the guided tap.
                                    mIsInGuideWaitingStatus = true;
                                }
                                else
                                {
                                    EnterSelectSkill();
                                }
                            }
                        }
                        else
                        {
                            EnterSelectSkill();
                        }
                    }
                    else
                    {
                        EnterSelectSkill();
                    }
				}
				else
				{
					UnityEngine.Debug.LogError("战报模式下返回了WaitSkill");
				}
			}
            else if (NextActionType.kNextActionType_OneFightEnd == nextActionType)
			{
				// Single fight end: the tree queues every current actor for removal before the
				// next report.
				mInterCmdActionStory.lastEvt = CreateEndOneFightActionTree(mInterCmdActionStory.lastEvt, true);
                PVEProxy pveDataProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                // Top arena ends the presentation after each fight; the next fight starts through
                // HandleNextTurnBattlePVP.
                if ((null != pveDataProxy) && pveDataProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_TOPARENA)
                {
                    FightEnd fightEndInfo = historyData as FightEnd;
                    // Results are mirrored when self defends, so Left always means self won; e.g.
                    // a Right result becomes Left.
                    if (!mBattleDataCollection.selfIsAttacker)
                    {
                        if (Result.Left == fightEndInfo.result)
                        {
                            fightEndInfo.result = Result.Right;
                        }
                        else if (Result.Right == fightEndInfo.result)
                        {
                            fightEndInfo.result = Result.Left;
                        }
                    }
                    mFightResultList.Add(Result.Left == fightEndInfo.result ? true : false);
                    EnterAllFightEnd(fightEndInfo, false);
                    // Incremented after EnterAllFightEnd, whose stats summary reads the current
                    // report index.
                    BattleGlobal.curReportIdx++;
                }
                else
                { 
				    BattleGlobal.curReportIdx++;
				    EnterOnePreReport();
                }
			}
            else if (NextActionType.kNextActionType_AllFightEnd == nextActionType)
			{
                // Final end: actors stay on the field for the celebration, and afterwards the
                // index moves past the last report.
                mHasAcceptedAllFightEnd = true;
				mInterCmdActionStory.lastEvt = CreateEndOneFightActionTree(mInterCmdActionStory.lastEvt, false);
                FightEnd fightEndInfo = historyData as FightEnd;
                if(!mBattleDataCollection.selfIsAttacker)
				{
                    if (Result.Left == fightEndInfo.result)
					{
						fightEndInfo.result = Result.Right;
                    }
					else if (Result.Right == fightEndInfo.result)
					{
                        fightEndInfo.result = Result.Left;
					}
				}
                EnterAllFightEnd(fightEndInfo, true);
				BattleGlobal.curReportIdx++;
			}
		}

        /// <summary>
        /// Submits the skill the manual logic holds for the waiting main actor, then asks for the
        /// next step at once, so calls nest inside EnterOneAction. It needs mainActorUnitEx to be
        /// set.
        /// </summary>
        private void EnterSelectSkill()
        {
            uint skillId = mBattleHudSys.battleManualLogic.GetCurrentSkillWhenMainActorIsWaitingSkill();
            mBattleSource.SelectSkill(mUnitExInfo.mainActorUnitEx.uid, skillId);
            EnterOneAction();
        }
		
		/// <summary>
		/// Clears what a fight leaves behind: running skill effects, each actor's permanent effects
		/// and, for living units, buff icons. The brave and dizzy flags are reset on the data right
		/// away, while the tree is built.
		/// </summary>
		private Event CreateEndOneFightActionTree(Event rootEvt, bool removeAllActors)
		{
			Event tmpEvent = rootEvt;
			// Each actor's removal actions end into this EmptyAction, and its end becomes the
			// tail.
			EmptyAction tmpEmptyAction = new EmptyAction();
			tmpEvent.AddTriggeredAction(tmpEmptyAction);
			
			RemoveAllRunningSkillEffectAction tmpRemoveAllSkillEffectAction = new RemoveAllRunningSkillEffectAction();
			tmpEvent.AddTriggeredAction(tmpRemoveAllSkillEffectAction);
			int actorId;
            UnitEX unitEx;
            foreach (var item in mUnitExInfo.allUnitInCurReportDic)
            {
                actorId = (int)item.Key;
                unitEx = item.Value;
                unitEx.isBrave = false;
                unitEx.isDizzy = false;
                RemoveAllForeverActorEffectAction tmpAllForeverActorEffectAction = new RemoveAllForeverActorEffectAction();
				tmpAllForeverActorEffectAction.actorId = actorId;
				tmpAllForeverActorEffectAction.actorEffectList = ForeverActorEffectIdRecorder.Instance.GetActorEffectIdList(actorId);
				tmpEvent.AddTriggeredAction(tmpAllForeverActorEffectAction);
				tmpAllForeverActorEffectAction.GetEndEvent().AddTriggeredAction(tmpEmptyAction);

                if(item.Value.isDead == false)
                {
					ClearBuffIconAction bticonAction = new ClearBuffIconAction();
					bticonAction.actorId = actorId;
					tmpEvent.AddTriggeredAction(bticonAction);
					bticonAction.GetEndEvent().AddTriggeredAction(tmpEmptyAction);
                }
			}
			tmpEvent = tmpEmptyAction.GetEndEvent();
			
			// Queues every unit of the current report for removal, which the before-report branch
			// of the next report carries out.
			if (removeAllActors)
			{
				BattleGlobal.willRemoveActorList.Clear();
                foreach (var item in mUnitExInfo.allUnitInCurReportDic)
                {
                    BattleGlobal.willRemoveActorList.Add((int)item.Key);
                }
			}
            // Appends the after-fight storyline, or dead body removal when there is none.
            tmpEvent = LinkStoryLineActionTreeIfNeedPlot_CreateRemoveActorsActionTreeIfNoPlotAndBeforeReport(tmpEvent, BattleGlobal.curReportIdx, false);
			return tmpEvent;
		}
		
		/// <summary>
		/// Only recorded reports, not local fights, are saved, under the key FightReportData.
		/// </summary>
		private void onSaveReportMsg()
		{
			if (!mBattleDataCollection.isLocalClientFight)
			{
				BattleScene bs = Game.GetScenesManager().GetBattleScene();
				bs.SaveFightReport("FightReportData");
			}
		}

		/// <summary>
		/// Handles a jump by current phase. During a strict guide wait it re-shows the button and
		/// ignores the tap. During celebration it ends the story and shows the result. During a
		/// storyline it runs the storyline's exit action. Otherwise it fast-forwards the battle to
		/// its end.
		/// </summary>
		private void onJump()
		{
            if (mBattleDataCollection.hasGuide && BattleGuideType.Strict == mBattleDataCollection.guideType && mIsInGuideWaitingStatus)
            {
                mBattleHudSys.jumpBtn.SetActive(true);
                return;
            }
            FlyWordQueueMgr.Instance.Init();
            if (BattleGlobal.isInCelebrate)
            {
                mInterCmdActionStory.Clear();
                mInterCmdActionStory.ForbidAllAction();
                BattleGlobal.isInCelebrate = false;
                if (!BattleGlobal.isInReplayMode)
                {
                    mIsInJumpToEndMode = true;
                }
                mHasJumpedToEnd = true;
                mWillShowResult = true;
            }
            else if (BattleGlobal.isInStoryLine)
            {
                // A second tap while the storyline is already exiting is ignored.
                if (BattleGlobal.isExitingStoryLine)
                {
                    return;
                }
                mInterCmdActionStory.Clear();
                // The exit action for the current plot index must exist; otherwise this throws.
                Action exitStoryLineAc = mStoryLineData.GetExitAction(BattleGlobal.plotIdx);
                if (null == exitStoryLineAc)
                {
                    throw new UnityException("wrong! exitStoryLineAc == null");
                }
                mInterCmdActionStory.ForceExecuteAction(exitStoryLineAc);
            }
            else
            { 
			    // Replay only stops the actions, and the result is then shown through the flag
			    // below.
			    if (BattleGlobal.isInReplayMode)
			    {
                    mInterCmdActionStory.ForbidAllAction();
                }
                else
                {
                    BattleGlobal.debug_JumpBtnClicked = true;
                    // Queued manual UI operations are applied first, so the manual logic is up to
                    // date before steps run without presentation.
                    BattleGlobal.ExecuteRemainManualUIOperInQueue(mBattleHudSys.battleManualLogic);
                    if (mBattleDataCollection.isLocalClientFight)
                    {
                        // Auto mode lets WaitSkill steps be answered without input while jumping.
                        mBattleHudSys.autoSwitchBtn.Set(BattleManualLogic.SelectSkillMode.Auto);
                        mBattleHudSys.battleManualLogic.selectSkillMode = BattleManualLogic.SelectSkillMode.Auto;
                    }
                    mIsInJumpToEndMode = true;
                    mHasJumpedToEnd = false;
                    // Abandons the running step and forbids further actions, so the remaining
                    // steps are only built, not played.
                    mInterCmdActionStory.QuitExecution();
                    mInterCmdActionStory.ForbidAllAction();
                    // Each call runs one step synchronously, and in jump mode that step stores the
                    // next continuation, so the loop walks the battle to its end. EnterAllFightEnd
                    // or a source error sets mHasJumpedToEnd and clears the continuation.
                    while (!mHasJumpedToEnd)
                    {
                        if (null != mExecuteFinishDel)
                        {
                            mExecuteFinishDel(null);
                        }
                    }
                }
                mWillShowResult = true;
            }
		}

		/// <summary>
		/// Runs once per setting of mWillShowResult. It restores battle state through
		/// clearDelegate, hides pause and HUD, plays music id 0, and reports win, stats and allEnd
		/// to calculateAccountDel, which must be set or this throws.
		/// </summary>
		private void ShowResult()
		{
            if (null != BattleDataTable.Instance.clearDelegate)
            {
                BattleDataTable.Instance.clearDelegate();
            }
            mWillShowResult = false;
            mBattleHudSys.pauseBtn.SetActive(false);
            mBattleHudSys.SetHudVisible(false);
            mBattleSceneSys.PlayBkgMusic(0, true);
			bool win = mResult == Result.Left;
            if (null != mBattleDataCollection.calculateAccountDel)
            {
                mBattleDataCollection.calculateAccountDel(win, mFightStats, mAllFightEnd);
            }
            else
            {
                throw new UnityException("Wrong! mBattleDataCollection.calculateAccountDel == null");
            }
		}

        /// <summary>
        /// Builds result stats in three passes, with recordFlagDic as a uid set. First come units
        /// with source stats (self always, enemies only if in the current report), then self units
        /// without stats, then current-report enemies without stats, the last two with zero heal
        /// and damage. NPC units are left out.
        /// </summary>
        private FightStats SummaryFightStats()
        {
            // Reads the current report, so this must run before EnterOneAction increments
            // curReportIdx.
            Dictionary<uint, UnitEX> enemyUnitDicInCurReport = mUnitExInfo.enemyUnitDicList[BattleGlobal.curReportIdx];
            FightStats fightStats = new FightStats();
            FightStats.UnitStat unitStat = new FightStats.UnitStat();
            UnitEX unitEx;
            Dictionary<uint, int> recordFlagDic = new Dictionary<uint,int>();
            SanGuo.Battle.Stats battleStats = mBattleSource.GetStats();
            foreach (var tmpUnitStat in battleStats.stats)
            {
                // The indexer throws if a stat names a unit missing from allUnitDic.
                unitEx = mUnitExInfo.allUnitDic[tmpUnitStat.unit];
                if (UnitEX.UnitType.Npc != unitEx.unitType)
                {
                    if (recordFlagDic.ContainsKey(unitEx.uid))
                    {
                        continue;   
                    }
                    if (!unitEx.isSelf && !enemyUnitDicInCurReport.ContainsKey(unitEx.uid))
                    {
                        continue;   
                    }
                    unitStat = new FightStats.UnitStat();
                    unitStat.unitType = unitEx.unitType;
                    // hp takes the healed hp and atk the damage dealt.
                    unitStat.hp = tmpUnitStat.heal_hp;
                    unitStat.atk = tmpUnitStat.hurt_hp;
                    unitStat.level = unitEx.level;
                    unitStat.tid = unitEx.tid;
                    unitStat.campTitle = unitEx.campTitle;
                    unitStat.skinID = unitEx.skinID;
                    if (unitEx.isSelf)
                    {
                        fightStats.selfUnitStatsList.Add(unitStat);
                    }
                    else
                    {
                        fightStats.enemyUnitStatsList.Add(unitStat);
                    }
                    recordFlagDic.Add(unitEx.uid, 0);
                }
            }
            foreach (var item in mUnitExInfo.allUnitDic)
            {
                unitEx = item.Value;
                if (unitEx.isSelf && UnitEX.UnitType.Npc != unitEx.unitType)
                {
                    if (recordFlagDic.ContainsKey(unitEx.uid))
                    {
                        continue;
                    }
                    unitStat = new FightStats.UnitStat();
                    unitStat.unitType = unitEx.unitType;
                    unitStat.hp = 0;
                    unitStat.atk = 0;
                    unitStat.level = unitEx.level;
                    unitStat.tid = unitEx.tid;
                    unitStat.campTitle = unitEx.campTitle;
                    unitStat.skinID = unitEx.skinID;
                    fightStats.selfUnitStatsList.Add(unitStat);
                    recordFlagDic.Add(unitEx.uid, 0);
                }
            }
            foreach (var item in enemyUnitDicInCurReport)
            {
                unitEx = item.Value;
                if (UnitEX.UnitType.Npc != unitEx.unitType)
                {
                    if (recordFlagDic.ContainsKey(unitEx.uid))
                    {
                        continue;
                    }
                    unitStat = new FightStats.UnitStat();
                    unitStat.unitType = unitEx.unitType;
                    unitStat.hp = 0;
                    unitStat.atk = 0;
                    unitStat.level = unitEx.level;
                    unitStat.tid = unitEx.tid;
                    unitStat.campTitle = unitEx.campTitle;
                    unitStat.skinID = unitEx.skinID;
                    fightStats.enemyUnitStatsList.Add(unitStat);
                    recordFlagDic.Add(unitEx.uid, 0);
                }
            }
            return fightStats;
        }

        /// <summary>
        /// Same three passes, but limited to the current report. Stats for units outside
        /// allUnitInCurReportDic are skipped, and the zero-filled self pass walks the current
        /// report instead of all units.
        /// </summary>
        private FightStats SummaryTopArenaFightStats()
        {
            Dictionary<uint, UnitEX> enemyUnitDicInCurRoundReport = mUnitExInfo.enemyUnitDicList[BattleGlobal.curReportIdx];
            FightStats fightStats = new FightStats();
            FightStats.UnitStat unitStat = new FightStats.UnitStat();
            UnitEX unitEx;
            Dictionary<uint, int> recordFlagDic = new Dictionary<uint,int>();
            SanGuo.Battle.Stats battleStats = mBattleSource.GetStats();
            foreach (var tmpUnitStat in battleStats.stats)
            {
                unitEx = mUnitExInfo.allUnitDic[tmpUnitStat.unit];
                if (UnitEX.UnitType.Npc != unitEx.unitType)
                {
                    // The current-report check comes first here, so self units from other reports
                    // are excluded too.
                    if (!mUnitExInfo.allUnitInCurReportDic.ContainsKey(unitEx.uid))
                    {
                        continue;   
                    }
                    if (recordFlagDic.ContainsKey(unitEx.uid))
                    {
                        continue;   
                    }
                    unitStat = new FightStats.UnitStat();
                    unitStat.unitType = unitEx.unitType;
                    unitStat.hp = tmpUnitStat.heal_hp;
                    unitStat.atk = tmpUnitStat.hurt_hp;
                    unitStat.level = unitEx.level;
                    unitStat.tid = unitEx.tid;
                    unitStat.campTitle = unitEx.campTitle;
                    unitStat.skinID = unitEx.skinID;
                    if (unitEx.isSelf)
                    {
                        fightStats.selfUnitStatsList.Add(unitStat);
                    }
                    else
                    {
                        fightStats.enemyUnitStatsList.Add(unitStat);
                    }
                    recordFlagDic.Add(unitEx.uid, 0);
                }
            }
            foreach (var item in mUnitExInfo.allUnitInCurReportDic)
            {
                unitEx = item.Value;
                if (unitEx.isSelf && UnitEX.UnitType.Npc != unitEx.unitType)
                {
                    if (recordFlagDic.ContainsKey(unitEx.uid))
                    {
                        continue;
                    }
                    unitStat = new FightStats.UnitStat();
                    unitStat.unitType = unitEx.unitType;
                    unitStat.hp = 0;
                    unitStat.atk = 0;
                    unitStat.level = unitEx.level;
                    unitStat.tid = unitEx.tid;
                    unitStat.campTitle = unitEx.campTitle;
                    unitStat.skinID = unitEx.skinID;
                    fightStats.selfUnitStatsList.Add(unitStat);
                    recordFlagDic.Add(unitEx.uid, 0);
                }
            }
            foreach (var item in enemyUnitDicInCurRoundReport)
            {
                unitEx = item.Value;
                if (UnitEX.UnitType.Npc != unitEx.unitType)
                {
                    if (recordFlagDic.ContainsKey(unitEx.uid))
                    {
                        continue;
                    }
                    unitStat = new FightStats.UnitStat();
                    unitStat.unitType = unitEx.unitType;
                    unitStat.hp = 0;
                    unitStat.atk = 0;
                    unitStat.level = unitEx.level;
                    unitStat.tid = unitEx.tid;
                    unitStat.campTitle = unitEx.campTitle;
                    unitStat.skinID = unitEx.skinID;
                    fightStats.enemyUnitStatsList.Add(unitStat);
                    recordFlagDic.Add(unitEx.uid, 0);
                }
            }
            return fightStats;
        }

		/// <summary>
		/// Local fights only: toggles Auto and Manual on the button and the logic, and stores the
		/// mode in BattleGlobal as the start mode of later local fights. Other modes such as Play
		/// stay unchanged, and taps during a strict guide wait are ignored.
		/// </summary>
		private void onSwitchAutoAndManual()
		{
			if (mBattleDataCollection.isLocalClientFight)
			{
                if (mBattleDataCollection.hasGuide && BattleGuideType.Strict == mBattleDataCollection.guideType && mIsInGuideWaitingStatus)
                {
                    return;
                }
				//local
                BattleManualLogic.SelectSkillMode tmpMode = mBattleHudSys.battleManualLogic.selectSkillMode;
				switch (tmpMode)
				{
                    case BattleManualLogic.SelectSkillMode.Auto:
                        mBattleHudSys.autoSwitchBtn.Set(BattleManualLogic.SelectSkillMode.Manual);
                        mBattleHudSys.battleManualLogic.selectSkillMode = BattleManualLogic.SelectSkillMode.Manual;
                        BattleGlobal.startSelectSkillModeWhenLocalClientFight = mBattleHudSys.battleManualLogic.selectSkillMode;
						break;
                    case BattleManualLogic.SelectSkillMode.Manual:
                        mBattleHudSys.autoSwitchBtn.Set(BattleManualLogic.SelectSkillMode.Auto);
                        mBattleHudSys.battleManualLogic.selectSkillMode = BattleManualLogic.SelectSkillMode.Auto;
                        BattleGlobal.startSelectSkillModeWhenLocalClientFight = mBattleHudSys.battleManualLogic.selectSkillMode;
						break;
					default:
						break;
				}
			}
		}

        /// <summary>
        /// Opens the control panel and freezes time; at speed 2 the stored value 2 is restored
        /// later by Continue or Exit.
        /// </summary>
        public void onPauseBtnClick()
        {
            if (mBattleDataCollection.hasGuide && BattleGuideType.Strict == mBattleDataCollection.guideType && mIsInGuideWaitingStatus)
            {
                return;
            }
            mBattleHudSys.battleCtrlUI.SetActive(true);
            mBattleHudSys.battleCtrlUI.RefreshAudioAndMusic();
            mTimeScaleBeforePause = Time.timeScale;
            Time.timeScale = 0f;
        }

		/// <summary>
		/// Handles the pause panel buttons; both Continue and Exit restore the time scale saved by
		/// onPauseBtnClick.
		/// </summary>
		public void onCtrlUIBtnClick(CtrlUI.BattleCtrlType theType)
		{
			switch (theType)
            {
                case CtrlUI.BattleCtrlType.BattleAudio:
                    {
                        AudioManager tmpAudioMgr = Game.GetAudioManager();
                        // Effect audio and UI audio are each inverted, so they stay in step only
                        // if they already matched.
                        tmpAudioMgr.isPlayEffectAudio = !tmpAudioMgr.isPlayEffectAudio;
                        tmpAudioMgr.isPlayUIAudio = !tmpAudioMgr.isPlayUIAudio;
                        BattleAudioCfgMgr.Instance.ResetFromAudioMgr();
                        mBattleHudSys.battleCtrlUI.RefreshAudioAndMusic();
                    }
                    break;
                case CtrlUI.BattleCtrlType.BattleMusic:
                    {
                        AudioManager tmpAudioMgr = Game.GetAudioManager();
                        tmpAudioMgr.isPlayMusic = !tmpAudioMgr.isPlayMusic;
                        BattleAudioCfgMgr.Instance.ResetFromAudioMgr();
                        mBattleHudSys.battleCtrlUI.RefreshAudioAndMusic();
                    }
                    break;
                case CtrlUI.BattleCtrlType.ContinueBattle:
                    Time.timeScale = mTimeScaleBeforePause;
                    break;
                case CtrlUI.BattleCtrlType.ExitBattle:
                    Time.timeScale = mTimeScaleBeforePause;
                    // Release runs before exitBattleDel; without that delegate, the battle simply
                    // resumes.
                    if (null != mBattleDataCollection.exitBattleDel)
                    {
                        Release();
                        mBattleDataCollection.exitBattleDel(); 
                    }
					break;
				default:
					break;
			}
		}

        public void NotifyNetResponse(List<uint> upgradeActorTidList)
        {
        }

        /// <summary>
        /// Closes a fight: it hides UI and HUD, records the result and allEnd, adds a celebration
        /// when won unless an after-fight storyline takes over, builds the stats and appends the
        /// accounting action. allEnd is false for top-arena single fights.
        /// </summary>
        private void EnterAllFightEnd(FightEnd fightEnd, bool allEnd = true)
        {
            mInterCmdActionStory.lastEvt = CreateChangeUIVisibleActionTree(mInterCmdActionStory.lastEvt, false);
            AllHudVisibleAction tmpAllHudVisibleAction = new AllHudVisibleAction();
            tmpAllHudVisibleAction.visible = false;
            mInterCmdActionStory.lastEvt.AddTriggeredAction(tmpAllHudVisibleAction);
            mInterCmdActionStory.lastEvt = tmpAllHudVisibleAction.GetEndEvent();
            mResult = fightEnd.result;
            mAllFightEnd = allEnd;
            bool needCelebrate, win;
			if (Result.Left == fightEnd.result)	// 攻守方都打赢
			{
                if (mBattleDataCollection.needPlot)
                {
                    if (!mStoryLineData.ExistStoryLine(BattleGlobal.curReportIdx, false))
                    {
                        needCelebrate = true;
                    }
                    else
                    {
                        needCelebrate = false;
                    }
                }
                else
                {
                    needCelebrate = true;
                }
				win = true;
			}
			else	// 攻守方都打输
			{
                needCelebrate = false;
                win = false;
			}
            // Local fights report the outcome right away, before the tree runs.
            if (mBattleDataCollection.isLocalClientFight && null != mBattleDataCollection.allFightEndDel)
            {
                mBattleDataCollection.allFightEndDel(win);
            }
			
            if (needCelebrate)
			{
                mInterCmdActionStory.lastEvt = CreateCelebrateActionTree(mInterCmdActionStory.lastEvt);
			}
			
            CalculateAccountAction tmpCalculateAccountDialogAction = new CalculateAccountAction();
            tmpCalculateAccountDialogAction.win = win;
            tmpCalculateAccountDialogAction.allEnd = allEnd;
            PVEProxy pveDataProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
            // Top-arena stats cover only the current report's units.
            if ((null != pveDataProxy) && pveDataProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_TOPARENA)
            {
                mFightStats = SummaryTopArenaFightStats();
                tmpCalculateAccountDialogAction.fightStats = mFightStats;
            }
            else
            {
                mFightStats = SummaryFightStats();
                tmpCalculateAccountDialogAction.fightStats = mFightStats;
            }
            tmpCalculateAccountDialogAction.calculateAccountDel = mBattleDataCollection.calculateAccountDel;
            mInterCmdActionStory.lastEvt.AddTriggeredAction(tmpCalculateAccountDialogAction);
            mInterCmdActionStory.lastEvt = tmpCalculateAccountDialogAction.GetEndEvent();
            // In jump mode the jump loop ends here: the flags stop it and nothing is executed in
            // this method.
            if (mIsInJumpToEndMode)
            {
                mIsInJumpToEndMode = false;
                mHasJumpedToEnd = true;
                mExecuteFinishDel = null;
            }
            else
            {
                // Runs the ending tree with no follow-up callback.
                mInterCmdActionStory.ExecuteStep(null, null);
            }
        }

        /// <summary>
        /// Chains the win sequence: the celebrate state, then the celebrate sound and the end
        /// camera animation together, the team facing the camera, SpeIdle returning to Idle, and a
        /// DelayAction of 0.5.
        /// </summary>
        private Event CreateCelebrateActionTree(Event rootEvt)
        {
            Event tmpEvent = rootEvt;
            ChangeToCelebrateAction tmpChangeToCelebrateAction = new ChangeToCelebrateAction();
            tmpEvent.AddTriggeredAction(tmpChangeToCelebrateAction);
            tmpEvent = tmpChangeToCelebrateAction.GetEndEvent();

            PlayEffectSoundAction tmpPlayEffectSoundAction = new PlayEffectSoundAction();
            tmpPlayEffectSoundAction.bigEffectId = "CelebrateEffect";
            // The sound is a side branch; the chain moves on from the camera animation's end.
            tmpEvent.AddTriggeredAction(tmpPlayEffectSoundAction);

            PlayFightEndCamAnimAction tmpPlayFightEndCamAnimAction = new PlayFightEndCamAnimAction();
            tmpEvent.AddTriggeredAction(tmpPlayFightEndCamAnimAction);
            tmpEvent = tmpPlayFightEndCamAnimAction.GetEndEvent();
            MakeTeamFaceCameraAction tmpMakeTeamFaceCameraAction = new MakeTeamFaceCameraAction();
            tmpMakeTeamFaceCameraAction.camp = Camp.Self;
            tmpEvent.AddTriggeredAction(tmpMakeTeamFaceCameraAction);
            tmpEvent = tmpMakeTeamFaceCameraAction.GetEndEvent();

            TeamAnimAction tmpTeamAnimAction = new TeamAnimAction();
            tmpTeamAnimAction.camp = Camp.Self;
            tmpTeamAnimAction.anim = "SpeIdle";
            tmpTeamAnimAction.isCross = true;
            tmpTeamAnimAction.fadeLength = 0.2f;
            tmpTeamAnimAction.waitAllAnimEnd = true;
            tmpTeamAnimAction.animAfterFinish = "Idle";
            tmpEvent.AddTriggeredAction(tmpTeamAnimAction);
            tmpEvent = tmpTeamAnimAction.GetEndEvent();

            DelayAction tmpDelayAction = new DelayAction();
            tmpDelayAction.delayTime = 0.5f;
            tmpEvent.AddTriggeredAction(tmpDelayAction);
            tmpEvent = tmpDelayAction.GetEndEvent();

            // For each upgraded tid that maps to a living self unit of the current report, an
            // upgrade effect starts with the team animation and ends into the delay action.
            if (null != mBattleDataCollection.upgradeActorTidList && mBattleDataCollection.upgradeActorTidList.Count > 0)
            {
                UnitEX unitEx;
                Dictionary<uint, uint> tid2UidDic = new Dictionary<uint,uint>();
                foreach (var item in mUnitExInfo.selfUnitInCurReportDic)
                {
                    unitEx = item.Value;
                    if (!unitEx.isDead)
                    {
                        // If two living units share a tid, the later one in iteration order is
                        // kept.
                        tid2UidDic[unitEx.tid] = unitEx.uid;
                    }
                }
                uint uid;
                Event tmpEvent2;
                foreach (var tid in mBattleDataCollection.upgradeActorTidList)
                {
                    if(tid2UidDic.TryGetValue(tid, out uid))
                    {
                        tmpEvent2 = BattleAction.CreateActorEffectActionTree(tmpTeamAnimAction.GetStartEvent(), "UpgradeEffect", (int)uid, 0, false).endEvt;
                        tmpEvent2.AddTriggeredAction(tmpDelayAction);
                    }
                }
            }

            return tmpEvent;
        }

		/// <summary>
		/// Dispatches a source action by type and returns the new tail; a type not listed adds
		/// nothing.
		/// </summary>
		private Event ParseAction( Event rootEvt, SanGuo.Battle.Action ac )
		{
			Event tmpEvt = rootEvt;
			switch ( ac.type )
			{
                case SanGuo.Battle.Action.eType.Attack:
				{
                    tmpEvt = PrepareAttack(tmpEvt);
					tmpEvt = ParseAttack( tmpEvt, ac.attacks );
					break;
				}
                case SanGuo.Battle.Action.eType.Effect:
				{
                    // The buff scan runs before ParseBuffEffects so that the next attack can be
                    // delayed.
                    PrepareBuffEffects(ac.effects);
					tmpEvt = ParseBuffEffects( tmpEvt, ac.effects );
					break;
				}
                case SanGuo.Battle.Action.eType.Round:
				{
                    tmpEvt = ParseNewRound(tmpEvt);
					break;
				}
                case SanGuo.Battle.Action.eType.Check:
                {
                    HpAngerCheckAction tmpHpAngerCheckAction = new HpAngerCheckAction();
                    tmpEvt = tmpHpAngerCheckAction.Parse(tmpEvt, ac.checks, mUnitExInfo.allUnitInCurReportDic);
                    break;
                }

			}
			return tmpEvt;
		}

        /// <summary>
        /// Flags buffs whose id, as text, starts with 1020401; the flag delays the next attack.
        /// </summary>
        private void PrepareBuffEffects(List<SanGuo.Battle.BuffEffect> effects)
        { 
            foreach (var effect in effects)
            {
                if (effect.buff.ToString().StartsWith("1020401"))
                {
                    mWaitBuff = true;
                }
            }
        }

        /// <summary>
        /// Consumes the flag once: the first attack after such a buff waits behind a 1.5 delay, and
        /// later attacks do not.
        /// </summary>
        private Event PrepareAttack(Event rootEvt)
        {
            if (mWaitBuff)
            {
                mWaitBuff = false;
                DelayAction tmpDelayAction = new DelayAction(1.5f);
                rootEvt.AddTriggeredAction(tmpDelayAction);
                return tmpDelayAction.GetEndEvent();
                
            }
            else
            {
                return rootEvt;
            }

        }

		/// <summary>
		/// BattleAtk builds the attack tree, given the jump flag and the manual logic.
		/// </summary>
		private Event ParseAttack( Event rootEvt, List<SanGuo.Battle.Attack> atkList)
		{
            BattleAtk battleAtk = new BattleAtk();
            battleAtk.isInJumpToEndMode = mIsInJumpToEndMode;
            battleAtk.battleManualLogic = mBattleHudSys.battleManualLogic;
            return battleAtk.GenerateActionTree(rootEvt, atkList, mUnitExInfo.allUnitInCurReportDic);
		}

        private void onBkgBtnClick()
        {
        }

        /// <summary>
        /// Groups effects by unit in arrival order, starts each unit's chain from the same root,
        /// and ends them into one EmptyAction. Effects for units 7, 7, 9 give two chains: two
        /// effects for unit 7 and one for unit 9.
        /// </summary>
        private Event ParseBuffEffects(Event rootEvt, List<SanGuo.Battle.BuffEffect> effects)
        {
            Dictionary<uint, List<SanGuo.Battle.BuffEffect>> unit_effectsDict = new Dictionary<uint, List<SanGuo.Battle.BuffEffect>>();
            List<SanGuo.Battle.BuffEffect> tmpBuffEffectList;
            foreach (var effect in effects)
            {
                if (unit_effectsDict.TryGetValue(effect.unit, out tmpBuffEffectList))
                {
                    tmpBuffEffectList.Add(effect);
                }
                else
                {
                    tmpBuffEffectList = new List<SanGuo.Battle.BuffEffect>();
                    tmpBuffEffectList.Add(effect);
                    unit_effectsDict.Add(effect.unit, tmpBuffEffectList);
                }
            }
            EmptyAction tmpDoneAction = new EmptyAction();
            rootEvt.AddTriggeredAction(tmpDoneAction);
            Event tmpBuffEffectEvt;
            uint unitId;
            foreach (var item in unit_effectsDict)
            {
                unitId = item.Key;
                tmpBuffEffectList = item.Value;

                tmpBuffEffectEvt = ParseBuffEffect(rootEvt, unitId, tmpBuffEffectList, mUnitExInfo.allUnitInCurReportDic, mIsInJumpToEndMode, mBattleHudSys.battleManualLogic);
                tmpBuffEffectEvt.AddTriggeredAction(tmpDoneAction);
            }
            return tmpDoneAction.GetEndEvent();
        }

        /// <summary>
        /// Static, so other builders can reuse it. Each effect is followed by a 0.46 delay except
        /// the last, which gets 0.2, so three effects give 0.46, 0.46, 0.2. The unit must be in
        /// curReportUnitDic or the indexer throws.
        /// </summary>
        public static Event ParseBuffEffect(Event rootEvt, uint unitId, List<SanGuo.Battle.BuffEffect> effectList, Dictionary<uint, UnitEX> curReportUnitDic, bool isInJumpToEndMode, BattleManualLogic battleManualLogic)
        {
            Event tmpEvent = rootEvt;
            UnitEX unitEx = curReportUnitDic[unitId];

            BattleBuffEffectAction tmpBattleBuffEffectAction;
            Action tmpBuffDelayAction;
            Event tmpBuffEvent;
            int lastIdx = effectList.Count - 1;
            bool isLastEffect;
            for (int i = 0; i < effectList.Count; i++)
            {
                tmpBattleBuffEffectAction = new BattleBuffEffectAction();
                tmpBattleBuffEffectAction.isInJumpToEndMode = isInJumpToEndMode;
                tmpBattleBuffEffectAction.battleManualLogic = battleManualLogic;
                
                if (i == lastIdx)
                {
                    tmpBuffDelayAction = new DelayAction(0.2f);
                    isLastEffect = true;
                }
                else
                {
                    tmpBuffDelayAction = new DelayAction(0.46f);
                    isLastEffect = false;
                }
                tmpBuffEvent = tmpBattleBuffEffectAction.Parse(tmpEvent, effectList[i], isLastEffect, curReportUnitDic);
                tmpBuffEvent.AddTriggeredAction(tmpBuffDelayAction);
                
                tmpEvent = tmpBuffDelayAction.GetEndEvent();

                // isDead is read after each Parse, so once the unit is marked dead its remaining
                // effects are not chained.
                if (unitEx.isDead)
                { 
                    break;
                }
            }

            // A living unit then loops Dizzy if dizzy and Idle otherwise; the returned tail is
            // that animation's start event.
            if (!unitEx.isDead)
            {
                if (unitEx.isDizzy)
                {
                    UnLoopAnimAction tmpDizzyUnLoopAnimAction = new UnLoopAnimAction();
					tmpDizzyUnLoopAnimAction.actorId = (int)unitId;
					tmpDizzyUnLoopAnimAction.anim = "Dizzy";
					tmpDizzyUnLoopAnimAction.isCross = true;
					tmpDizzyUnLoopAnimAction.fadeLength = 0.2f;
					tmpEvent.AddTriggeredAction(tmpDizzyUnLoopAnimAction);
					tmpEvent = tmpDizzyUnLoopAnimAction.GetStartEvent();
                }
                else
                {
                    UnLoopAnimAction tmpDizzyUnLoopAnimAction = new UnLoopAnimAction();
					tmpDizzyUnLoopAnimAction.actorId = (int)unitId;
					tmpDizzyUnLoopAnimAction.anim = "Idle";
					tmpDizzyUnLoopAnimAction.isCross = true;
					tmpDizzyUnLoopAnimAction.fadeLength = 0.2f;
					tmpEvent.AddTriggeredAction(tmpDizzyUnLoopAnimAction);
					tmpEvent = tmpDizzyUnLoopAnimAction.GetStartEvent();
                }
            }
            return tmpEvent;
        }

        /// <summary>
        /// The HUD round shows 0 for the first three rounds and RoundIndex - 3 after that, so
        /// RoundIndex 5 shows 2. The star estimate gets the same number.
        /// </summary>
        private Event ParseNewRound(Event rootEvt)  // 新回合
		{
			BattleGlobal.RoundIndex++;
			ChangeRoundHudAction roundAction = new ChangeRoundHudAction();
            roundAction.curRound = BattleGlobal.RoundIndex <= 3 ? 0 : BattleGlobal.RoundIndex - 3;
			roundAction.maxRoundCount = mMaxRound;
			rootEvt.AddTriggeredAction( roundAction );

            ChangeStarEstimate tmpChangeStarEstimate = new ChangeStarEstimate();
            tmpChangeStarEstimate.mRound = BattleGlobal.RoundIndex <= 3 ? 0 : BattleGlobal.RoundIndex - 3;
            roundAction.GetEndEvent().AddTriggeredAction(tmpChangeStarEstimate);
            return tmpChangeStarEstimate.GetEndEvent();
		}

        /// <summary>
        /// The HUD uses the battle camera and pre-creates pools for blood bars and flying figures
        /// and text.
        /// </summary>
        private void CreateHud()
        {
            mBattleHudSys.camera = mBattleSceneSys.battleCamera.camera;
            mBattleHudSys.SetInitCamera(mBattleSceneSys.battleCamera.camera);
            mBattleHudSys.CreateBloodHudToPool(13);
            mBattleHudSys.CreateFlyFigureToPool(60);
            mBattleHudSys.CreateFlyTextToPool(60);
            mBattleHudSys.CreateFlySpecialFigureToPool(60);
        }

		/// <summary>
		/// Converts a battle unit into display data: ids, skills, the lowest anger any anger skill
		/// needs, level, model, mount, scale, hp and anger. A null unit gives null.
		/// </summary>
		private UnitEX CalculateUnitEX(SanGuo.Battle.Unit unit)
        {
            UnitEX unitEx = null;
            if (null != unit)
            {
                unitEx = new UnitEX();
                unitEx.uid = unit.uid;
                unitEx.tid = unit.tid;
                unitEx.unitType = (UnitEX.UnitType)unit.type;
                unitEx.angerSkillList = unit.anger_skills;
                unitEx.normSkill = unit.normal_skill;
                Skill dbSkill;
                // Starts at 1000 and lowers to the smallest TouchValue: values 600 and 400 give
                // 400, and no anger skills leaves 1000. A missing skill row throws.
                int minAngerNeedForAngerSkill = 1000;
                foreach (var skillId in unitEx.angerSkillList)
                {
                    dbSkill = DBStore.instance.getSkill((int)skillId);
                    if (null == dbSkill)
                    {
                        throw new UnityException(string.Format("angerSkill not found ! skill id = {0}", skillId));
                    }
                    if (dbSkill.TouchValue < minAngerNeedForAngerSkill)
                    {
                        minAngerNeedForAngerSkill = dbSkill.TouchValue;
                    }
                }
                unitEx.minAngerForAngerSkill = minAngerNeedForAngerSkill;
                unitEx.level = unit.level;
                if (Unit.eType.Actor == unit.type)
                {
                    // Actor units get their model by tid and camp title, plus a mount and the
                    // unit's own name. Scale is Scale / 100000, so 150000 becomes 1.5.
                    MountProxy mountProxy = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;
                    Hero hero = DBStore.instance.getHero((int)unit.tid);
                    unitEx.model = mountProxy.GetRoleModelByTitleID((int)unit.tid, (int)unit.campTitle);
                    unitEx.mountResId = mountProxy.GetMountModelByID((int)unit.mountId);
                    unitEx.campTitle = unit.campTitle;
                    unitEx.name = unit.name;
                    unitEx.scale = hero.Scale/100000f;
                    unitEx.skinID = unit.tid;
                }
                else if (Unit.eType.Hero == unit.type)
                {
                    // Heroes use a non-zero fashionid for the lookup, otherwise tid, and skinID
                    // follows the same choice.
                    uint heroId = (unit.fashionid != 0)? unit.fashionid:unit.tid;
                    Hero hero = DBStore.instance.getHero((int)heroId);
                    if (null != hero)
                    {
                        // The name holds the NameID number as text.
                        unitEx.name = hero.NameID.ToString();
                        unitEx.model = hero.Model;
                        unitEx.scale = hero.Scale/100000f;
                        unitEx.skinID = heroId;
                    }
                }
                else if (Unit.eType.Monster == unit.type || Unit.eType.Boss == unit.type)
                {
                    MonsterBase monsterBase = DBStore.instance.getMonsterBase((int)unit.tid);
                    if (null != monsterBase)
                    {
                        unitEx.name = monsterBase.Name;
                        unitEx.model = monsterBase.Model;
                        unitEx.scale = monsterBase.Scale/100000f;
                        // IsBoss == 1 marks a boss; any other value does not.
                        unitEx.isBoss = monsterBase.IsBoss == 1 ? true : false;
                        unitEx.skinID = unit.tid;
                    }
                }
                unitEx.hpMax = unit.max_hp;
                unitEx.maxAnger = unit.max_anger;
                
                // Prop code 4 sets hp and prop code 5 sets anger. Other props are ignored, and a
                // later entry overwrites an earlier one.
                foreach (var item in unit.props)
                {
                    if (4 == item.prop)
                    {
                        unitEx.hp = item.value;
                    }
                    else if (5 == item.prop)
                    {
                        unitEx.anger = item.value;
                    }
                }
                
            }
            return unitEx;
        }

		/// <summary>
		/// Instantiates the HUD prefab under the UI root with an identity local transform and wires
		/// its buttons to this controller. It then loads guide data: strict guides load one shared
		/// guide, and tip guides load one named after the scene, e.g. BattleGuideTip12 for sceneID
		/// 12.
		/// </summary>
		private void LoadAndCreateUI()
		{
			Transform tmpTrans = Game.GetUIManager().uiRoot.transform;
            UnityEngine.Object obj = Resources.Load("Prefabs/Battle/BattleHudSys");
			GameObject goHud = GameObject.Instantiate( obj ) as GameObject;
            Transform theTrans = goHud.transform;
            theTrans.parent = tmpTrans;
            theTrans.localPosition = Util.zeroVec3;
            theTrans.localRotation = Util.indentityQuaternion;
            theTrans.localScale = Util.oneVec3;
            goHud.name = "BattleHudSys";
            goHud.SetActive(true);
			mBattleHudSys = goHud.GetComponent<BattleHudSys>();
            mBattleHudSys.jumpBtn.jumpEvent += onJump;
            mBattleHudSys.storyLineJumpBtn.jumpEvent += onJump;
            mBattleHudSys.autoSwitchBtn.autoSwitchEvent += onSwitchAutoAndManual;
            mBattleHudSys.pauseBtn.pauseEvent += onPauseBtnClick;
            mBattleHudSys.battleCtrlUI.battleCtrlUIBtnClickEvent += onCtrlUIBtnClick;
            if (mBattleDataCollection.hasGuide)
            {
                switch (mBattleDataCollection.guideType)
                {
                    case BattleGuideType.Strict:
                        BattleGuideMgr.Instance.LoadStrictGuide();
                        break;
                    case BattleGuideType.Tip:
                        BattleGuideMgr.Instance.LoadTipGuide("BattleGuideTip" + mBattleDataCollection.sceneID.ToString());
                        break;
                    default:
                        break;
                }
            }
		}

		/// <summary>
		/// The HUD assets are loaded before Init.
		/// </summary>
		private void LoadAndInitHud()
		{
            BattleHudSys.LoadAsset();
			mBattleHudSys.Init();
		}

        /// <summary>
        /// Appends one UI visibility action and returns its end.
        /// </summary>
        private Event CreateChangeUIVisibleActionTree(Event rootEvt, bool visible)
        {
            ChangeUIVisibleAction tmpChangeUIVisibleAction = new ChangeUIVisibleAction();
            tmpChangeUIVisibleAction.visible = visible;
            rootEvt.AddTriggeredAction(tmpChangeUIVisibleAction);
            return tmpChangeUIVisibleAction.GetEndEvent();
        }
		
		/// <summary>
		/// Chains one visibility change per UI part, in list order; each action also gets the input
		/// manager.
		/// </summary>
		private Event CreateChangeUIPartVisibleActionTree(Event rootEvt, List<BattleUIPart> battleUIPartList, bool visible)
		{
			Event tmpEvent = rootEvt;
			ChangeUIPartVisibleAction tmpChangeUIPartVisibleAction;
			foreach (var item in battleUIPartList)
			{
				tmpChangeUIPartVisibleAction = new ChangeUIPartVisibleAction();
                tmpChangeUIPartVisibleAction.userInputMgr = mUserInputMgr;
				tmpChangeUIPartVisibleAction.battleUIPart = item;
				tmpChangeUIPartVisibleAction.visible = visible;
				tmpEvent.AddTriggeredAction(tmpChangeUIPartVisibleAction);
				tmpEvent = tmpChangeUIPartVisibleAction.GetEndEvent();
			}
			return tmpEvent;
		}
		
		/// <summary>
		/// Places the self team on the first entry of the start position list.
		/// </summary>
		private Event PlaceSelfTeamAtZeroRoadPt(Event rootEvt)
		{
			List<int> startPosList = mTeamStartPosData.GetTeamStartPosList();
			PlaceSelfTeamAction tmpPlaceSelfTeamAction = new PlaceSelfTeamAction();
			tmpPlaceSelfTeamAction.roadSpot = startPosList[0];
			rootEvt.AddTriggeredAction(tmpPlaceSelfTeamAction);
			return tmpPlaceSelfTeamAction.GetEndEvent();
		}
		
		/// <summary>
		/// Appends the progress UI setup with the number of enemy teams and returns its end.
		/// </summary>
		private Event CreateInitBattleProgressUIAction(Event rootEvt, int battleCount)
		{
			InitBattleProgressUIAction tmpInitBattleProgressUIAction = new InitBattleProgressUIAction();
			tmpInitBattleProgressUIAction.battleCount = battleCount;
			rootEvt.AddTriggeredAction(tmpInitBattleProgressUIAction);
			return tmpInitBattleProgressUIAction.GetEndEvent();
		}

        /// <summary>
        /// Builds the lead-in to one fight. It resets the manual skill state, places self actors,
        /// brings in the enemy team by running or by placement, moves the self team to the report's
        /// fight spot, then shows the HUD and sets every living unit's blood and anger bars. Two
        /// EmptyActions act as meeting points: movement hangs between them, and the rest continues
        /// from the second one's end.
        /// </summary>
        private Event PreFightReport(Event rootEvt, int reportIndex, int isBoss, bool needRunning, bool pvp)
        {
            Event tmpEvent = rootEvt;
            Dictionary<uint, UnitEX> selfUnitDicInCurReport = mUnitExInfo.selfUnitInCurReportDic;
            Dictionary<uint, UnitEX> enemyUnitDicInCurReport = mUnitExInfo.enemyUnitDicList[reportIndex];
            UnitEX unitEx;
            if (null != mUnitExInfo.mainActorUnitEx)
            {
                // Both skill masks change by -100. The change is queued for the manual UI unless
                // jumping, and the manual logic is told directly either way.
                AddOrMinusAllSkillMaskAction tmpAngerMinusAction = new AddOrMinusAllSkillMaskAction();
                tmpAngerMinusAction.maskChangeForAngerSkill = -100;
                tmpAngerMinusAction.maskChangeForNormSkill = -100;
                tmpEvent.AddTriggeredAction(tmpAngerMinusAction);
                tmpEvent = tmpAngerMinusAction.GetEndEvent();
                if (!mIsInJumpToEndMode)
                {
                    tmpAngerMinusAction.EnqueueOperQueue();
                }
                tmpAngerMinusAction.NotifyManualUI(mBattleHudSys.battleManualLogic);
                // Main actor state: if alive, its anger is set; if dead, or absent from this
                // report, it is marked dead in the UI.
                if (selfUnitDicInCurReport.TryGetValue(mBattleHudSys.battleManualLogic.mainActorId, out unitEx))
                {
                    if (unitEx.isDead)
                    {
                        mBattleHudSys.battleManualLogic.SetActorDieStatus(true);
                        NotifyUIMainActorDieAction tmpNotifyUIMainActorDieAction = new NotifyUIMainActorDieAction();
                        tmpNotifyUIMainActorDieAction.die = true;
                        tmpEvent.AddTriggeredAction(tmpNotifyUIMainActorDieAction);
                        tmpEvent = tmpNotifyUIMainActorDieAction.GetEndEvent();
                        if (!mIsInJumpToEndMode)
                        {
                            tmpNotifyUIMainActorDieAction.EnqueueOperQueue();
                        }
                    }
                    else
                    {
                        mBattleHudSys.battleManualLogic.SetActorDieStatus(false);
                        NotifyUIMainActorDieAction tmpNotifyUIMainActorDieAction = new NotifyUIMainActorDieAction();
                        tmpNotifyUIMainActorDieAction.die = false;
                        tmpEvent.AddTriggeredAction(tmpNotifyUIMainActorDieAction);
                        tmpEvent = tmpNotifyUIMainActorDieAction.GetEndEvent();
                        if (!mIsInJumpToEndMode)
                        {
                            tmpNotifyUIMainActorDieAction.EnqueueOperQueue();
                        }
                        mBattleHudSys.battleManualLogic.SetAnger((uint)unitEx.anger);
                        SetUIMainActorAngerAction tmpSetUIMainActorAngerAction = new SetUIMainActorAngerAction();
                        tmpSetUIMainActorAngerAction.anger = (uint)unitEx.anger;
                        tmpEvent.AddTriggeredAction(tmpSetUIMainActorAngerAction);
                        tmpEvent = tmpSetUIMainActorAngerAction.GetEndEvent();
                        if (!mIsInJumpToEndMode)
                        {
                            tmpSetUIMainActorAngerAction.EnqueueOperQueue();
                        }
                    }
                }
                else
                {
                    mBattleHudSys.battleManualLogic.SetActorDieStatus(true);
                    NotifyUIMainActorDieAction tmpNotifyUIMainActorDieAction = new NotifyUIMainActorDieAction();
                    tmpNotifyUIMainActorDieAction.die = true;
                    tmpEvent.AddTriggeredAction(tmpNotifyUIMainActorDieAction);
                    tmpEvent = tmpNotifyUIMainActorDieAction.GetEndEvent();
                    if (!mIsInJumpToEndMode)
                    {
                        tmpNotifyUIMainActorDieAction.EnqueueOperQueue();
                    }
                }
            }
            EmptyAction tmpEmptyAction = new EmptyAction();
            tmpEvent.AddTriggeredAction(tmpEmptyAction);
            EmptyAction tmpEmptyAction2 = new EmptyAction();
            tmpEmptyAction.GetEndEvent().AddTriggeredAction(tmpEmptyAction2);

            List<bool> teamNeedRunList = mTeamStartPosData.GetTeamNeedRunList();
            List<int> teamStartPosList = mTeamStartPosData.GetTeamStartPosList();
            List<int> teamDestPosList = mTeamStartPosData.GetTeamDestPosList();

            // Team data can forbid running for a report, whatever the caller passed.
            if (!teamNeedRunList[reportIndex])
            {
                needRunning = false;
            }
            int roadSpotCount = mBattleSceneSys.GetRoadSpotCount();
            // Boss camera when the destination spot equals the road spot count: with 5 road spots,
            // destination 5 qualifies and 4 does not.
            bool needBossCam = (teamDestPosList[reportIndex] == roadSpotCount) ? true : false;

            ChangeRoundHudAction tmpChangeRoundHudAction = new ChangeRoundHudAction();
            tmpChangeRoundHudAction.curRound = 0;
            tmpChangeRoundHudAction.maxRoundCount = mMaxRound;
            tmpEvent.AddTriggeredAction(tmpChangeRoundHudAction);
            tmpEvent = tmpChangeRoundHudAction.GetEndEvent();

            PlaceActorAction tmpPlaceActorAction = null;
            foreach (var item in selfUnitDicInCurReport)
            {
                unitEx = item.Value;
                if (null != unitEx)
                {
                    if (!unitEx.isDead)
                    {
                        tmpPlaceActorAction = new PlaceActorAction();
                        tmpPlaceActorAction.actorId = (int)unitEx.uid;
                        tmpPlaceActorAction.camp = Camp.Self;
                        tmpPlaceActorAction.spotIdx = unitEx.pos;
                        tmpEvent.AddTriggeredAction(tmpPlaceActorAction);
                        tmpEvent = tmpPlaceActorAction.GetEndEvent();
                    }
                }
            }
            SwitchNormalAndBossCameraAction tmpSwitchNormalAndBossCameraAction = new SwitchNormalAndBossCameraAction();
            tmpSwitchNormalAndBossCameraAction.willBecomeBossCam = false;
            tmpEvent.AddTriggeredAction(tmpSwitchNormalAndBossCameraAction);
            tmpEvent = tmpSwitchNormalAndBossCameraAction.GetEndEvent();
            // Outside pvp, when the boss camera is used or nobody runs, enemies are placed
            // straight on the fight spot.
            if (!pvp)
            {
                if (needBossCam || !needRunning)
                {
                    PlaceActorOnSpotOfFightAction tmpPlaceActorOnSpotOfFightAction = null;

                    foreach (var item in enemyUnitDicInCurReport)
                    {
                        unitEx = item.Value;
                        if (null != unitEx)
                        {
                            if (!unitEx.isDead)
                            {
                                tmpPlaceActorOnSpotOfFightAction = new PlaceActorOnSpotOfFightAction();
                                tmpPlaceActorOnSpotOfFightAction.actorId = (int)unitEx.uid;
                                tmpPlaceActorOnSpotOfFightAction.fightSpotIdx = teamDestPosList[reportIndex];
                                tmpPlaceActorOnSpotOfFightAction.camp = Camp.Enemy;
                                tmpPlaceActorOnSpotOfFightAction.actorSpotIdx = unitEx.pos;
                                tmpEvent.AddTriggeredAction(tmpPlaceActorOnSpotOfFightAction);
                                tmpEvent = tmpPlaceActorOnSpotOfFightAction.GetEndEvent();
                            }
                        }
                    }
                }
            }
            if (needRunning)
            {
                AllHudVisibleAction tmpAllHudVisibleAction = new AllHudVisibleAction();
                tmpAllHudVisibleAction.visible = false;
                tmpEvent.AddTriggeredAction(tmpAllHudVisibleAction);
                tmpEvent = tmpAllHudVisibleAction.GetEndEvent();
            }

            // When running without the boss camera, or in any pvp, enemies are placed before the
            // run and then run to the fight spot with foot effects, ending in Idle. Each Idle
            // start feeds the second meeting point.
            if ((needRunning && !needBossCam) || pvp)
            {
                AllHudVisibleAction tmpAllHudVisibleAction = new AllHudVisibleAction();
                tmpAllHudVisibleAction.visible = false;
                tmpEvent.AddTriggeredAction(tmpAllHudVisibleAction);
                tmpEvent = tmpAllHudVisibleAction.GetEndEvent();
                PlaceEnemyActorBeforeRunAction tmpPlaceEnemyActorBeforeRunAction = null;
                MoveActorToSpotOfOneFightAction tmpMoveActorToSpotOfOneFightAction = null;
                StartOrStopActorFootEffectAction tmpStartStopActorFootEffectAction, tmpStartStopActorFootEffectAction2;
                UnLoopAnimAction tmpUnlistAction = null;
                foreach (var item in enemyUnitDicInCurReport)
                {
                    unitEx = item.Value;
                    if (null != unitEx)
                    {
                        if (!unitEx.isDead)
                        {
							tmpPlaceEnemyActorBeforeRunAction = new PlaceEnemyActorBeforeRunAction();
							tmpPlaceEnemyActorBeforeRunAction.actorId = (int)unitEx.uid;
							tmpPlaceEnemyActorBeforeRunAction.middleFightSpotIdx = teamDestPosList[reportIndex];
							tmpPlaceEnemyActorBeforeRunAction.preFightSpotIdx = teamStartPosList[reportIndex];
							tmpPlaceEnemyActorBeforeRunAction.actorSpotIdx = unitEx.pos;
							tmpEvent.AddTriggeredAction(tmpPlaceEnemyActorBeforeRunAction);
							tmpEvent = tmpPlaceEnemyActorBeforeRunAction.GetEndEvent();
                        }
                    }
                }
                // Enemy runs start from the first meeting point's end.
                tmpEvent.AddTriggeredAction(tmpEmptyAction);
                foreach (var item in enemyUnitDicInCurReport)
                {
                    unitEx = item.Value;
                    if (null != unitEx)
                    {
                        if (!unitEx.isDead)
                        {
                            tmpUnlistAction = new UnLoopAnimAction();
                            tmpUnlistAction.actorId = (int)unitEx.uid;
                            tmpUnlistAction.anim = "Run";
                            tmpUnlistAction.isCross = false;
                            tmpMoveActorToSpotOfOneFightAction = new MoveActorToSpotOfOneFightAction();
                            tmpMoveActorToSpotOfOneFightAction.actorId = (int)unitEx.uid;
                            tmpMoveActorToSpotOfOneFightAction.fightSpotIdx = teamDestPosList[reportIndex];
                            tmpMoveActorToSpotOfOneFightAction.spotCamp = Camp.Enemy;
                            tmpMoveActorToSpotOfOneFightAction.actorSpotIdx = unitEx.pos;
                            tmpMoveActorToSpotOfOneFightAction.GetStartEvent().AddTriggeredAction(tmpUnlistAction);
                            tmpEmptyAction.GetEndEvent().AddTriggeredAction(tmpMoveActorToSpotOfOneFightAction);

                            tmpStartStopActorFootEffectAction = new StartOrStopActorFootEffectAction();
                            tmpStartStopActorFootEffectAction.actorId = (int)unitEx.uid;
                            tmpStartStopActorFootEffectAction.start = true;
                            tmpMoveActorToSpotOfOneFightAction.GetStartEvent().AddTriggeredAction(tmpStartStopActorFootEffectAction);

                            tmpStartStopActorFootEffectAction2 = new StartOrStopActorFootEffectAction();
                            tmpStartStopActorFootEffectAction2.actorId = (int)unitEx.uid;
                            tmpStartStopActorFootEffectAction2.start = false;
                            tmpMoveActorToSpotOfOneFightAction.GetEndEvent().AddTriggeredAction(tmpStartStopActorFootEffectAction2);

                            tmpUnlistAction = new UnLoopAnimAction();
                            tmpUnlistAction.actorId = (int)unitEx.uid;
                            tmpUnlistAction.anim = "Idle";
                            tmpUnlistAction.isCross = true;
                            tmpUnlistAction.fadeLength = 0.1f;
                            tmpMoveActorToSpotOfOneFightAction.GetEndEvent().AddTriggeredAction(tmpUnlistAction);
                            tmpUnlistAction.GetStartEvent().AddTriggeredAction(tmpEmptyAction2);

                        }
                    }
                }
            }
            // Running self team: the Run animation, then the move to the destination with foot
            // effects, then Idle into the second meeting point.
            if (needRunning)
            {
                TeamAnimAction tmpTeamAnimAction;
                tmpTeamAnimAction = new TeamAnimAction();
                tmpTeamAnimAction.camp = Camp.Self;
                tmpTeamAnimAction.anim = "Run";
                tmpTeamAnimAction.isCross = false;
                tmpEvent.AddTriggeredAction(tmpTeamAnimAction);
                tmpEvent = tmpTeamAnimAction.GetStartEvent();
                tmpEvent.AddTriggeredAction(tmpEmptyAction);
                MoveSelfTeamAction tmpMoveSelfTeamAction;
                tmpMoveSelfTeamAction = new MoveSelfTeamAction();
                tmpMoveSelfTeamAction.roadSpot = teamDestPosList[reportIndex];
                tmpEmptyAction.GetEndEvent().AddTriggeredAction(tmpMoveSelfTeamAction);

                StartOrStopTeamFootEffectAction tmpStartOrStopTeamFootEffectAction;
                tmpStartOrStopTeamFootEffectAction = new StartOrStopTeamFootEffectAction();
                tmpStartOrStopTeamFootEffectAction.start = true;
                tmpStartOrStopTeamFootEffectAction.teamCamp = Camp.Self;
                tmpMoveSelfTeamAction.GetStartEvent().AddTriggeredAction(tmpStartOrStopTeamFootEffectAction);
                StartOrStopTeamFootEffectAction tmpStartOrStopTeamFootEffectAction2;
                tmpStartOrStopTeamFootEffectAction2 = new StartOrStopTeamFootEffectAction();
                tmpStartOrStopTeamFootEffectAction2.start = false;
                tmpStartOrStopTeamFootEffectAction2.teamCamp = Camp.Self;
                tmpMoveSelfTeamAction.GetEndEvent().AddTriggeredAction(tmpStartOrStopTeamFootEffectAction2);

                tmpTeamAnimAction = new TeamAnimAction();
                tmpTeamAnimAction.camp = Camp.Self;
                tmpTeamAnimAction.anim = "Idle";
                tmpTeamAnimAction.isCross = true;
                tmpTeamAnimAction.fadeLength = 0.1f;
                tmpMoveSelfTeamAction.GetEndEvent().AddTriggeredAction(tmpTeamAnimAction);
                tmpTeamAnimAction.GetStartEvent().AddTriggeredAction(tmpEmptyAction2);
            }
            else
            {
                // Without running, the progress UI updates and the team jumps to the destination
                // instantly.
                ChangeBattleProgressUIAction tmpChangeBattleProgressUIAction = new ChangeBattleProgressUIAction();
                tmpEvent.AddTriggeredAction(tmpChangeBattleProgressUIAction);
                tmpEvent = tmpChangeBattleProgressUIAction.GetStartEvent();
                tmpEvent.AddTriggeredAction(tmpEmptyAction);
                MoveSelfTeamAction tmpMoveSelfTeamAction;
                tmpMoveSelfTeamAction = new MoveSelfTeamAction();
                tmpMoveSelfTeamAction.roadSpot = teamDestPosList[reportIndex];
                tmpMoveSelfTeamAction.instant = true;
                tmpEmptyAction.GetEndEvent().AddTriggeredAction(tmpMoveSelfTeamAction);

                TeamAnimAction tmpTeamAnimAction;
                tmpTeamAnimAction = new TeamAnimAction();
                tmpTeamAnimAction.camp = Camp.Self;
                tmpTeamAnimAction.anim = "Idle";
                tmpTeamAnimAction.isCross = false;
                tmpMoveSelfTeamAction.GetEndEvent().AddTriggeredAction(tmpTeamAnimAction);
                tmpTeamAnimAction.GetStartEvent().AddTriggeredAction(tmpEmptyAction2);
            }
            // The first pvp report plays the pvp opening camera between the meeting points, then
            // switches to the normal camera and enables camera rotation and zoom on a side branch
            // whose end is not kept.
            if (pvp && 0 == reportIndex)
            {
                PlayPvpInitCameraAction tmpPlayPvpInitCameraAction = new PlayPvpInitCameraAction();
                tmpPlayPvpInitCameraAction.destFightSpotIdx = teamDestPosList[reportIndex];
                tmpEmptyAction.GetEndEvent().AddTriggeredAction(tmpPlayPvpInitCameraAction);
                tmpPlayPvpInitCameraAction.GetEndEvent().AddTriggeredAction(tmpEmptyAction2);
                tmpEvent = CreateSetupPvpAndNormCameraActiveActionTree(tmpEmptyAction2.GetEndEvent(), false, true);
                List<BattleUIPart> tmpBattleUIPartList = new List<BattleUIPart>();
                tmpBattleUIPartList.Add(BattleUIPart.CameraRotate);
                tmpBattleUIPartList.Add(BattleUIPart.CameraZoom);
                CreateChangeUIPartVisibleActionTree(tmpEvent, tmpBattleUIPartList, true);
            }
            // After the meeting point, enemies are placed on their spots.
            tmpEvent = tmpEmptyAction2.GetEndEvent();
            foreach (var item in enemyUnitDicInCurReport)
            {
                unitEx = item.Value;
                if (null != unitEx)
                {
                    if (!unitEx.isDead)
                    {
                        tmpPlaceActorAction = new PlaceActorAction();
                        tmpPlaceActorAction.actorId = (int)unitEx.uid;
                        tmpPlaceActorAction.camp = Camp.Enemy;
                        tmpPlaceActorAction.spotIdx = unitEx.pos;
                        tmpEvent.AddTriggeredAction(tmpPlaceActorAction);
                        tmpEvent = tmpPlaceActorAction.GetEndEvent();
                    }
                }
            }

            TeamAnimAction tmpTeamAnimAction2;
            tmpTeamAnimAction2 = new TeamAnimAction();
            tmpTeamAnimAction2.camp = Camp.Enemy;
            tmpTeamAnimAction2.anim = "Idle";
            tmpTeamAnimAction2.isCross = false;
            // Enemy Idle is a side branch off the placement tail.
            tmpEvent.AddTriggeredAction(tmpTeamAnimAction2);

            // The callers in this class pass 0 for isBoss.
            if (0 != isBoss)
            {
                SwitchNormalAndBossCameraAction tmpSwitchNormalAndBossCameraAction2 = new SwitchNormalAndBossCameraAction();
                tmpSwitchNormalAndBossCameraAction2.willBecomeBossCam = true;
                tmpEvent.AddTriggeredAction(tmpSwitchNormalAndBossCameraAction2);
                tmpEvent = tmpSwitchNormalAndBossCameraAction2.GetEndEvent();
            }

            AllHudVisibleAction tmpAllHudVisibleAction2 = new AllHudVisibleAction();
            tmpAllHudVisibleAction2.visible = true;
            tmpEvent.AddTriggeredAction(tmpAllHudVisibleAction2);
            tmpEvent = tmpAllHudVisibleAction2.GetEndEvent();
            foreach (var item in selfUnitDicInCurReport)
            {
                unitEx = item.Value;
                if (null != unitEx)
                {
                    if (!unitEx.isDead)
                    {
                        ChangeBloodAction tmpChangeBloodAction = new ChangeBloodAction();
                        tmpChangeBloodAction.actorId = (int)unitEx.uid;
                        // Bar fill is hp / hpMax, so 750 of 1000 gives 0.75; absorb uses the same
                        // divisor.
                        tmpChangeBloodAction.percent = (float)unitEx.hp / unitEx.hpMax;
                        tmpChangeBloodAction.HPAbsorbPercent = (float)unitEx.absorbHP / unitEx.hpMax;
                        tmpChangeBloodAction.hasEffect = false;
                        tmpEvent.AddTriggeredAction(tmpChangeBloodAction);

                        ChangeAngerAction tmpChangeAngerAction = new ChangeAngerAction();
                        tmpChangeAngerAction.actorId = (int)unitEx.uid;
                        tmpChangeAngerAction.angerCount = unitEx.anger;
                        // The anger-ready effect shows once anger reaches the cheapest anger
                        // skill: anger 400 with a minimum of 400 shows it.
                        tmpChangeAngerAction.showAngerSkillReadyEffect = (unitEx.anger < unitEx.minAngerForAngerSkill) ? false : true;
                        tmpEvent.AddTriggeredAction(tmpChangeAngerAction);
                        // Only self anger is queued to the manual logic, and not while jumping.
                        if (!mIsInJumpToEndMode)
                        {
                            tmpChangeAngerAction.EnqueueOperQueue(mBattleHudSys.battleManualLogic);
                        }
                    }
                }
            }
            foreach (var item in enemyUnitDicInCurReport)
            {
                unitEx = item.Value;
                if (null != unitEx)
                {
                    if (!unitEx.isDead)
                    {
                        ChangeBloodAction tmpChangeBloodAction = new ChangeBloodAction();
                        tmpChangeBloodAction.actorId = (int)unitEx.uid;
                        tmpChangeBloodAction.percent = (float)unitEx.hp / unitEx.hpMax;
                        tmpChangeBloodAction.HPAbsorbPercent = (float)unitEx.absorbHP / unitEx.hpMax;
                        tmpChangeBloodAction.hasEffect = false;
                        tmpEvent.AddTriggeredAction(tmpChangeBloodAction);

                        ChangeAngerAction tmpChangeAngerAction = new ChangeAngerAction();
                        tmpChangeAngerAction.actorId = (int)unitEx.uid;
                        tmpChangeAngerAction.angerCount = unitEx.anger;
                        tmpChangeAngerAction.showAngerSkillReadyEffect = (unitEx.anger < unitEx.minAngerForAngerSkill) ? false : true;
                        tmpEvent.AddTriggeredAction(tmpChangeAngerAction);
                    }
                }
            }
            // Returns an EmptyAction end that follows the triggering of all bar updates.
            EmptyAction tmpEmptyAction3 = new EmptyAction();
            tmpEvent.AddTriggeredAction(tmpEmptyAction3);
            tmpEvent = tmpEmptyAction3.GetEndEvent();
            return tmpEvent;
        }

        /// <summary>
        /// Each frame, places every HUD-tracked actor's blood and anger bar above its head-top
        /// point, and shows it only when the actor is visible, not dying, and the bar's z is
        /// positive. During storylines all bars are hidden.
        /// </summary>
        public void DoUpdateHud()
        {
            if( !mIsInBattleProcess )
            {
                return;
            }
            if (mHasReleased)
            {
                return;
            }
            if (null == mBattleHudSys)
            { 
                return;
            }

            if (mBattleHudSys.IsHudVisible())
            {
				Vector3 worldPos;

                for (int i = 0; i < HudActorIdMgr.hudActorCommonIdCount; i++)
                {
					int actorId = HudActorIdMgr.hudActorCommonIdArr[i];
					if (BattleGlobal.isInStoryLine)
					{
                        mBattleHudSys.SetBloodAngryHudActive(actorId, false, true);
					}
					else
					{
						// The 0.3 offset lifts the bar above the head-top point; an actor at y 2.0
						// gets its bar at 2.3.
						mTmpVec3.Set(0, 0.3f, 0);
						worldPos = mBattleSceneSys.GetActorFixedTrans(actorId, FixedPosition.ActorHeadTop).position + mTmpVec3;
                        mBattleHudSys.UpdateBloodAngryHud3DPos(actorId, worldPos);
						bool actorVisible = mBattleSceneSys.IsActorVisible(actorId);
						bool inDieStatus = mBattleSceneSys.IsActorInDieStatus(actorId);
						if (actorVisible && !inDieStatus)
						{
                            if (mBattleHudSys.GetBloodAngryHudPosZ(actorId) > 0)
							{
                                mBattleHudSys.SetBloodAngryHudActive(actorId, true, true);
							}
							else
							{
                                mBattleHudSys.SetBloodAngryHudActive(actorId, false, true);
							}
						}
						else if (inDieStatus)
						{
                            mBattleHudSys.SetBloodAngryHudActive(actorId, false, true);
						}
						else
						{
                            mBattleHudSys.SetBloodAngryHudActive(actorId, false, true);
						}
					}
                }
            }
        }

        #region pvp

        /// <summary>
        /// Pvp variant of PreFightReport for later top-arena turns. There is no boss camera and no
        /// need-run check, enemy and self running use the first start and destination spots, and
        /// the pvp opening camera plays on every call.
        /// </summary>
        private Event PreparePVPBattle(Event rootEvt, int reportIndex, int isBoss, bool needRunning, bool pvp)
        {
            Event tmpEvent = rootEvt;
            Dictionary<uint, UnitEX> selfUnitDicInCurReport = mUnitExInfo.selfUnitInCurReportDic;
            Dictionary<uint, UnitEX> enemyUnitDicInCurReport = mUnitExInfo.enemyUnitDicList[reportIndex];
            UnitEX unitEx;
            if (null != mUnitExInfo.mainActorUnitEx)
            {
                AddOrMinusAllSkillMaskAction tmpAngerMinusAction = new AddOrMinusAllSkillMaskAction();
                tmpAngerMinusAction.maskChangeForAngerSkill = -100;
                tmpAngerMinusAction.maskChangeForNormSkill = -100;
                tmpEvent.AddTriggeredAction(tmpAngerMinusAction);
                tmpEvent = tmpAngerMinusAction.GetEndEvent();
                if (!mIsInJumpToEndMode)
                {
                    tmpAngerMinusAction.EnqueueOperQueue();
                }
                tmpAngerMinusAction.NotifyManualUI(mBattleHudSys.battleManualLogic);
                if (selfUnitDicInCurReport.TryGetValue(mBattleHudSys.battleManualLogic.mainActorId, out unitEx))
                {
                    if (unitEx.isDead)
                    {
                        mBattleHudSys.battleManualLogic.SetActorDieStatus(true);
                        NotifyUIMainActorDieAction tmpNotifyUIMainActorDieAction = new NotifyUIMainActorDieAction();
                        tmpNotifyUIMainActorDieAction.die = true;
                        tmpEvent.AddTriggeredAction(tmpNotifyUIMainActorDieAction);
                        tmpEvent = tmpNotifyUIMainActorDieAction.GetEndEvent();
                        if (!mIsInJumpToEndMode)
                        {
                            tmpNotifyUIMainActorDieAction.EnqueueOperQueue();
                        }
                    }
                    else
                    {
                        mBattleHudSys.battleManualLogic.SetActorDieStatus(false);
                        NotifyUIMainActorDieAction tmpNotifyUIMainActorDieAction = new NotifyUIMainActorDieAction();
                        tmpNotifyUIMainActorDieAction.die = false;
                        tmpEvent.AddTriggeredAction(tmpNotifyUIMainActorDieAction);
                        tmpEvent = tmpNotifyUIMainActorDieAction.GetEndEvent();
                        if (!mIsInJumpToEndMode)
                        {
                            tmpNotifyUIMainActorDieAction.EnqueueOperQueue();
                        }
                        mBattleHudSys.battleManualLogic.SetAnger((uint)unitEx.anger);
                        SetUIMainActorAngerAction tmpSetUIMainActorAngerAction = new SetUIMainActorAngerAction();
                        tmpSetUIMainActorAngerAction.anger = (uint)unitEx.anger;
                        tmpEvent.AddTriggeredAction(tmpSetUIMainActorAngerAction);
                        tmpEvent = tmpSetUIMainActorAngerAction.GetEndEvent();
                        if (!mIsInJumpToEndMode)
                        {
                            tmpSetUIMainActorAngerAction.EnqueueOperQueue();
                        }
                    }
                }
                else
                {
                    mBattleHudSys.battleManualLogic.SetActorDieStatus(true);
                    NotifyUIMainActorDieAction tmpNotifyUIMainActorDieAction = new NotifyUIMainActorDieAction();
                    tmpNotifyUIMainActorDieAction.die = true;
                    tmpEvent.AddTriggeredAction(tmpNotifyUIMainActorDieAction);
                    tmpEvent = tmpNotifyUIMainActorDieAction.GetEndEvent();
                    if (!mIsInJumpToEndMode)
                    {
                        tmpNotifyUIMainActorDieAction.EnqueueOperQueue();
                    }
                }
            }
            // Same two meeting points as in PreFightReport: movement hangs between them, and the
            // chain continues from the second.
            EmptyAction tmpEmptyAction = new EmptyAction();
            tmpEvent.AddTriggeredAction(tmpEmptyAction);
            EmptyAction tmpEmptyAction2 = new EmptyAction();
            tmpEmptyAction.GetEndEvent().AddTriggeredAction(tmpEmptyAction2);

            List<bool> teamNeedRunList = mTeamStartPosData.GetTeamNeedRunList();
            List<int> teamStartPosList = mTeamStartPosData.GetTeamStartPosList();
            List<int> teamDestPosList = mTeamStartPosData.GetTeamDestPosList();

            int roadSpotCount = mBattleSceneSys.GetRoadSpotCount();
            bool needBossCam = false;

            ChangeRoundHudAction tmpChangeRoundHudAction = new ChangeRoundHudAction();
            tmpChangeRoundHudAction.curRound = 0;
            tmpChangeRoundHudAction.maxRoundCount = mMaxRound;
            tmpEvent.AddTriggeredAction(tmpChangeRoundHudAction);
            tmpEvent = tmpChangeRoundHudAction.GetEndEvent();

            PlaceActorAction tmpPlaceActorAction = null;
            foreach (var item in selfUnitDicInCurReport)
            {
                unitEx = item.Value;
                if (null != unitEx)
                {
                    if (!unitEx.isDead)
                    {
                        tmpPlaceActorAction = new PlaceActorAction();
                        tmpPlaceActorAction.actorId = (int)unitEx.uid;
                        tmpPlaceActorAction.camp = Camp.Self;
                        tmpPlaceActorAction.spotIdx = unitEx.pos;
                        tmpEvent.AddTriggeredAction(tmpPlaceActorAction);
                        tmpEvent = tmpPlaceActorAction.GetEndEvent();
                    }
                }
            }
            SwitchNormalAndBossCameraAction tmpSwitchNormalAndBossCameraAction = new SwitchNormalAndBossCameraAction();
            tmpSwitchNormalAndBossCameraAction.willBecomeBossCam = false;
            tmpEvent.AddTriggeredAction(tmpSwitchNormalAndBossCameraAction);
            tmpEvent = tmpSwitchNormalAndBossCameraAction.GetEndEvent();

            if ((needRunning && !needBossCam) || pvp)
            {
                AllHudVisibleAction tmpAllHudVisibleAction = new AllHudVisibleAction();
                tmpAllHudVisibleAction.visible = false;
                tmpEvent.AddTriggeredAction(tmpAllHudVisibleAction);
                tmpEvent = tmpAllHudVisibleAction.GetEndEvent();
                PlaceEnemyActorBeforeRunAction tmpPlaceEnemyActorBeforeRunAction = null;
                MoveActorToSpotOfOneFightAction tmpMoveActorToSpotOfOneFightAction = null;
                StartOrStopActorFootEffectAction tmpStartStopActorFootEffectAction, tmpStartStopActorFootEffectAction2;
                UnLoopAnimAction tmpUnlistAction = null;
                foreach (var item in enemyUnitDicInCurReport)
                {
                    unitEx = item.Value;
                    if (null != unitEx)
                    {
                        if (!unitEx.isDead)
                        {
                            tmpPlaceEnemyActorBeforeRunAction = new PlaceEnemyActorBeforeRunAction();
                            tmpPlaceEnemyActorBeforeRunAction.actorId = (int)unitEx.uid;
                            tmpPlaceEnemyActorBeforeRunAction.middleFightSpotIdx = teamDestPosList[0];
                            tmpPlaceEnemyActorBeforeRunAction.preFightSpotIdx = teamStartPosList[0];
                            tmpPlaceEnemyActorBeforeRunAction.actorSpotIdx = unitEx.pos;
                            tmpEvent.AddTriggeredAction(tmpPlaceEnemyActorBeforeRunAction);
                            tmpEvent = tmpPlaceEnemyActorBeforeRunAction.GetEndEvent();
                        }
                    }
                }
                tmpEvent.AddTriggeredAction(tmpEmptyAction);
                foreach (var item in enemyUnitDicInCurReport)
                {
                    unitEx = item.Value;
                    if (null != unitEx)
                    {
                        if (!unitEx.isDead)
                        {
                            tmpUnlistAction = new UnLoopAnimAction();
                            tmpUnlistAction.actorId = (int)unitEx.uid;
                            tmpUnlistAction.anim = "Run";
                            tmpUnlistAction.isCross = false;
                            tmpMoveActorToSpotOfOneFightAction = new MoveActorToSpotOfOneFightAction();
                            tmpMoveActorToSpotOfOneFightAction.actorId = (int)unitEx.uid;
                            tmpMoveActorToSpotOfOneFightAction.fightSpotIdx = teamDestPosList[0];
                            tmpMoveActorToSpotOfOneFightAction.spotCamp = Camp.Enemy;
                            tmpMoveActorToSpotOfOneFightAction.actorSpotIdx = unitEx.pos;
                            tmpMoveActorToSpotOfOneFightAction.GetStartEvent().AddTriggeredAction(tmpUnlistAction);
                            tmpEmptyAction.GetEndEvent().AddTriggeredAction(tmpMoveActorToSpotOfOneFightAction);

                            tmpStartStopActorFootEffectAction = new StartOrStopActorFootEffectAction();
                            tmpStartStopActorFootEffectAction.actorId = (int)unitEx.uid;
                            tmpStartStopActorFootEffectAction.start = true;
                            tmpMoveActorToSpotOfOneFightAction.GetStartEvent().AddTriggeredAction(tmpStartStopActorFootEffectAction);

                            tmpStartStopActorFootEffectAction2 = new StartOrStopActorFootEffectAction();
                            tmpStartStopActorFootEffectAction2.actorId = (int)unitEx.uid;
                            tmpStartStopActorFootEffectAction2.start = false;
                            tmpMoveActorToSpotOfOneFightAction.GetEndEvent().AddTriggeredAction(tmpStartStopActorFootEffectAction2);

                            tmpUnlistAction = new UnLoopAnimAction();
                            tmpUnlistAction.actorId = (int)unitEx.uid;
                            tmpUnlistAction.anim = "Idle";
                            tmpUnlistAction.isCross = true;
                            tmpUnlistAction.fadeLength = 0.1f;
                            tmpMoveActorToSpotOfOneFightAction.GetEndEvent().AddTriggeredAction(tmpUnlistAction);
                            tmpUnlistAction.GetStartEvent().AddTriggeredAction(tmpEmptyAction2);

                        }
                    }
                }
            }
            if (needRunning)
            {
                TeamAnimAction tmpTeamAnimAction;
                tmpTeamAnimAction = new TeamAnimAction();
                tmpTeamAnimAction.camp = Camp.Self;
                tmpTeamAnimAction.anim = "Run";
                tmpTeamAnimAction.isCross = false;
                tmpEvent.AddTriggeredAction(tmpTeamAnimAction);
                tmpEvent = tmpTeamAnimAction.GetStartEvent();
                tmpEvent.AddTriggeredAction(tmpEmptyAction);
                MoveSelfTeamAction tmpMoveSelfTeamAction;
                tmpMoveSelfTeamAction = new MoveSelfTeamAction();
                tmpMoveSelfTeamAction.roadSpot = teamDestPosList[0];
                tmpEmptyAction.GetEndEvent().AddTriggeredAction(tmpMoveSelfTeamAction);

                StartOrStopTeamFootEffectAction tmpStartOrStopTeamFootEffectAction;
                tmpStartOrStopTeamFootEffectAction = new StartOrStopTeamFootEffectAction();
                tmpStartOrStopTeamFootEffectAction.start = true;
                tmpStartOrStopTeamFootEffectAction.teamCamp = Camp.Self;
                tmpMoveSelfTeamAction.GetStartEvent().AddTriggeredAction(tmpStartOrStopTeamFootEffectAction);
                StartOrStopTeamFootEffectAction tmpStartOrStopTeamFootEffectAction2;
                tmpStartOrStopTeamFootEffectAction2 = new StartOrStopTeamFootEffectAction();
                tmpStartOrStopTeamFootEffectAction2.start = false;
                tmpStartOrStopTeamFootEffectAction2.teamCamp = Camp.Self;
                tmpMoveSelfTeamAction.GetEndEvent().AddTriggeredAction(tmpStartOrStopTeamFootEffectAction2);

                tmpTeamAnimAction = new TeamAnimAction();
                tmpTeamAnimAction.camp = Camp.Self;
                tmpTeamAnimAction.anim = "Idle";
                tmpTeamAnimAction.isCross = true;
                tmpTeamAnimAction.fadeLength = 0.1f;
                tmpMoveSelfTeamAction.GetEndEvent().AddTriggeredAction(tmpTeamAnimAction);
                tmpTeamAnimAction.GetStartEvent().AddTriggeredAction(tmpEmptyAction2);
            }
            else
            {
                ChangeBattleProgressUIAction tmpChangeBattleProgressUIAction = new ChangeBattleProgressUIAction();
                tmpEvent.AddTriggeredAction(tmpChangeBattleProgressUIAction);
                tmpEvent = tmpChangeBattleProgressUIAction.GetStartEvent();
                tmpEvent.AddTriggeredAction(tmpEmptyAction);
                MoveSelfTeamAction tmpMoveSelfTeamAction;
                tmpMoveSelfTeamAction = new MoveSelfTeamAction();
                tmpMoveSelfTeamAction.roadSpot = teamDestPosList[reportIndex];
                tmpMoveSelfTeamAction.instant = true;
                tmpEmptyAction.GetEndEvent().AddTriggeredAction(tmpMoveSelfTeamAction);

                TeamAnimAction tmpTeamAnimAction;
                tmpTeamAnimAction = new TeamAnimAction();
                tmpTeamAnimAction.camp = Camp.Self;
                tmpTeamAnimAction.anim = "Idle";
                tmpTeamAnimAction.isCross = false;
                tmpMoveSelfTeamAction.GetEndEvent().AddTriggeredAction(tmpTeamAnimAction);
                tmpTeamAnimAction.GetStartEvent().AddTriggeredAction(tmpEmptyAction2);
            }

            // The opening camera runs between the meeting points on every call, followed by the
            // camera switch and the camera control side branch.
            PlayPvpInitCameraAction tmpPlayPvpInitCameraAction = new PlayPvpInitCameraAction();
            tmpPlayPvpInitCameraAction.destFightSpotIdx = teamDestPosList[0];
            tmpEmptyAction.GetEndEvent().AddTriggeredAction(tmpPlayPvpInitCameraAction);
            tmpPlayPvpInitCameraAction.GetEndEvent().AddTriggeredAction(tmpEmptyAction2);
            tmpEvent = CreateSetupPvpAndNormCameraActiveActionTree(tmpEmptyAction2.GetEndEvent(), false, true);
            List<BattleUIPart> tmpBattleUIPartList = new List<BattleUIPart>();
            tmpBattleUIPartList.Add(BattleUIPart.CameraRotate);
            tmpBattleUIPartList.Add(BattleUIPart.CameraZoom);
            CreateChangeUIPartVisibleActionTree(tmpEvent, tmpBattleUIPartList, true);
            tmpEvent = tmpEmptyAction2.GetEndEvent();

            foreach (var item in enemyUnitDicInCurReport)
            {
                unitEx = item.Value;
                if (null != unitEx)
                {
                    if (!unitEx.isDead)
                    {
                        tmpPlaceActorAction = new PlaceActorAction();
                        tmpPlaceActorAction.actorId = (int)unitEx.uid;
                        tmpPlaceActorAction.camp = Camp.Enemy;
                        tmpPlaceActorAction.spotIdx = unitEx.pos;
                        tmpEvent.AddTriggeredAction(tmpPlaceActorAction);
                        tmpEvent = tmpPlaceActorAction.GetEndEvent();
                    }
                }
            }

            TeamAnimAction tmpTeamAnimAction2;
            tmpTeamAnimAction2 = new TeamAnimAction();
            tmpTeamAnimAction2.camp = Camp.Enemy;
            tmpTeamAnimAction2.anim = "Idle";
            tmpTeamAnimAction2.isCross = false;
            tmpEvent.AddTriggeredAction(tmpTeamAnimAction2);

            AllHudVisibleAction tmpAllHudVisibleAction2 = new AllHudVisibleAction();
            tmpAllHudVisibleAction2.visible = true;
            tmpEvent.AddTriggeredAction(tmpAllHudVisibleAction2);
            tmpEvent = tmpAllHudVisibleAction2.GetEndEvent();
            foreach (var item in selfUnitDicInCurReport)
            {
                unitEx = item.Value;
                if (null != unitEx)
                {
                    if (!unitEx.isDead)
                    {
                        ChangeBloodAction tmpChangeBloodAction = new ChangeBloodAction();
                        tmpChangeBloodAction.actorId = (int)unitEx.uid;
                        tmpChangeBloodAction.percent = (float)unitEx.hp / unitEx.hpMax;
                        tmpChangeBloodAction.HPAbsorbPercent = (float)unitEx.absorbHP / unitEx.hpMax;
                        tmpChangeBloodAction.hasEffect = false;
                        tmpEvent.AddTriggeredAction(tmpChangeBloodAction);

                        ChangeAngerAction tmpChangeAngerAction = new ChangeAngerAction();
                        tmpChangeAngerAction.actorId = (int)unitEx.uid;
                        tmpChangeAngerAction.angerCount = unitEx.anger;
                        tmpChangeAngerAction.showAngerSkillReadyEffect = (unitEx.anger < unitEx.minAngerForAngerSkill) ? false : true;
                        tmpEvent.AddTriggeredAction(tmpChangeAngerAction);
                        if (!mIsInJumpToEndMode)
                        {
                            tmpChangeAngerAction.EnqueueOperQueue(mBattleHudSys.battleManualLogic);
                        }
                    }
                }
            }
            foreach (var item in enemyUnitDicInCurReport)
            {
                unitEx = item.Value;
                if (null != unitEx)
                {
                    if (!unitEx.isDead)
                    {
                        ChangeBloodAction tmpChangeBloodAction = new ChangeBloodAction();
                        tmpChangeBloodAction.actorId = (int)unitEx.uid;
                        tmpChangeBloodAction.percent = (float)unitEx.hp / unitEx.hpMax;
                        tmpChangeBloodAction.HPAbsorbPercent = (float)unitEx.absorbHP / unitEx.hpMax;
                        tmpChangeBloodAction.hasEffect = false;
                        tmpEvent.AddTriggeredAction(tmpChangeBloodAction);

                        ChangeAngerAction tmpChangeAngerAction = new ChangeAngerAction();
                        tmpChangeAngerAction.actorId = (int)unitEx.uid;
                        tmpChangeAngerAction.angerCount = unitEx.anger;
                        tmpChangeAngerAction.showAngerSkillReadyEffect = (unitEx.anger < unitEx.minAngerForAngerSkill) ? false : true;
                        tmpEvent.AddTriggeredAction(tmpChangeAngerAction);
                    }
                }
            }
            EmptyAction tmpEmptyAction3 = new EmptyAction();
            tmpEvent.AddTriggeredAction(tmpEmptyAction3);
            tmpEvent = tmpEmptyAction3.GetEndEvent();
            return tmpEvent;
        }

        /// <summary>
        /// Starts the next top-arena fight on the existing story, combining the work of
        /// EnterBattleProess and EnterOnePreReport. It removes the result camera, always uses the
        /// pvp camera, passes the accumulated result list to TopArenaBattleUI, and always places
        /// the self team at the road start. It relies on curReportIdx having been advanced by
        /// EnterOneAction.
        /// </summary>
        public void HandleNextTurnBattlePVP(CALNEREN.Interfaces.INotification notification)
        {
            StartBattleManualLogic();
            mBattleHudSys.SetUIPanelVisible(false);
            mIsInBattleProcess = true;

            ForeverActorEffectIdRecorder.Instance.Clear();
            FlyWordQueueMgr.Instance.Init();

            // Removes the scene's result camera before the new turn starts.
            mBattleSceneSys.RemoveResultCamera();

            Action.isInTraditionalMode = true;
            mInterCmdActionStory.lastEvt = MakeCreateAllActorActionTree(mInterCmdActionStory.lastEvt);

            NotifyUIStartFirstFightAction tmpNotifyUIStartFirstFightAction = new NotifyUIStartFirstFightAction();
            mInterCmdActionStory.lastEvt.AddTriggeredAction(tmpNotifyUIStartFirstFightAction);
            mInterCmdActionStory.lastEvt = tmpNotifyUIStartFirstFightAction.GetEndEvent();


            ChangeTimeScaleAction tmpChangeTimeScaleAction = new ChangeTimeScaleAction();
            tmpChangeTimeScaleAction.changeTimeScaleMode = ChangeTimeScaleAction.ChangeTimeScaleMode.UseStoredTimeScale;
            mInterCmdActionStory.lastEvt.AddTriggeredAction(tmpChangeTimeScaleAction);
            mInterCmdActionStory.lastEvt = tmpChangeTimeScaleAction.GetEndEvent();

            mInterCmdActionStory.lastEvt = CreateSetupPvpAndNormCameraActiveActionTree(mInterCmdActionStory.lastEvt, true, false);

            if (mBattleDataCollection.selfIsAttacker)
            {
                mUnitExInfo.FillFormationData_UpdateCurReportUnitData(mBattleSource.GetSelfForm(), mBattleSource.GetEnemyForm(), BattleGlobal.curReportIdx);
            }
            else
            {
                mUnitExInfo.FillFormationData_UpdateCurReportUnitData(mBattleSource.GetEnemyForm(), mBattleSource.GetSelfForm(), BattleGlobal.curReportIdx);
            }
            BattleGlobal.RoundIndex = 0;

            mInterCmdActionStory.lastEvt = CreateChangeUIVisibleActionTree(mInterCmdActionStory.lastEvt, true);
            mInterCmdActionStory.lastEvt = LinkStoryLineActionTreeIfNeedPlot_CreateRemoveActorsActionTreeIfNoPlotAndBeforeReport(mInterCmdActionStory.lastEvt, BattleGlobal.curReportIdx, true);
            PlayBkgMusicAction tmpPlayBkgMusicAction = new PlayBkgMusicAction();
            tmpPlayBkgMusicAction.musicId = mBattleDataCollection.fightMusicId;
            tmpPlayBkgMusicAction.replayIfSame = false;
            mInterCmdActionStory.lastEvt.AddTriggeredAction(tmpPlayBkgMusicAction);
            UpdateUIBeforePreFightAction tmpUpdateUIBeforePreFightAction = new UpdateUIBeforePreFightAction();
            mInterCmdActionStory.lastEvt.AddTriggeredAction(tmpUpdateUIBeforePreFightAction);
            mInterCmdActionStory.lastEvt = tmpUpdateUIBeforePreFightAction.GetEndEvent();

            TopArenaBattleUI topArenaBattleUI = new TopArenaBattleUI();
            //擂台赛UI
            topArenaBattleUI.mFightResultList = mFightResultList;
            mInterCmdActionStory.lastEvt.AddTriggeredAction(topArenaBattleUI);
            mInterCmdActionStory.lastEvt = topArenaBattleUI.GetEndEvent();
            if (null == mUnitExInfo.mainActorUnitEx)
            {
                List<BattleUIPart> tmpBattleUIPartList = new List<BattleUIPart>();
                tmpBattleUIPartList.Add(BattleUIPart.BattleManualUI);
                mInterCmdActionStory.lastEvt = CreateChangeUIPartVisibleActionTree(mInterCmdActionStory.lastEvt, tmpBattleUIPartList, false);
            }
            mInterCmdActionStory.lastEvt = PlaceSelfTeamAtZeroRoadPt(mInterCmdActionStory.lastEvt);
            mInterCmdActionStory.lastEvt = CreateInitBattleProgressUIAction(mInterCmdActionStory.lastEvt, mTeamStartPosData.GetEnemyTeamCount());
            mInterCmdActionStory.lastEvt = PreparePVPBattle(mInterCmdActionStory.lastEvt, BattleGlobal.curReportIdx, 0, true, mPvp);
            // Always executes the step; the jump-mode check used elsewhere is not made here.
            mInterCmdActionStory.ExecuteStep(onPreReportExecutionFinish, null);
        }

        #endregion
    }
}
