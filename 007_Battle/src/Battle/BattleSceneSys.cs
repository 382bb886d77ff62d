using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;

/// <summary>
/// 控制一个战场场景的类
/// 缩放平移旋转镜头
/// 摆阵婚车武者
/// </summary>
namespace Battle
{
    public class BattleSceneSys : MonoBehaviour
    {
        public delegate void LoadProgressDelegate(float progress);

        public delegate void TeamMoveFinishDelegate();

        public delegate void ActorAnimFinishDelegate(int actorId, string anim);

        public delegate void ActorMoveFinishDelegate(ActorMovingInfo actorMovingInfo);

        public delegate void ActorRotateFinishBeforeMoveDelegate();

        public delegate void ChangeActorAlphaFinishDelegate(int actorId);

        public delegate void ChangeActorLookDirFinishDelegate(int actorId);

        public delegate void EffectFinishDelegate(string effectAssetId);

        public delegate void LoadAssetFinishDelegate(object userData);

        public delegate void PvpInitCamMoveFinishDelegate();

        public delegate void RoleMoveFinishDelegate();


        Transform mCachedTrans;
        List<Transform> mFightSpotList;
        List<Transform> mActorSpotList;
        List<Vector3> mInitActorSpotPosList;
        Transform mTeamCenterSpot;
        Transform mEnemyTeamCenterSpot;
        List<Transform> mBattleCenterSpotList;

        public Transform unusedActorRootTrans;
        public Transform deadActorBodyRootTrans;
        public Transform battleSelfTrans;
        public Transform battleEnemyTrans;

        BattleActorResMgr mBattleActorResMgr;

        Dictionary<int, BattleActor> mIdActorDict;

        List<BattleActor> mUsedSelfActorList;
        List<BattleActor> mUsedEnemyActorList;

        Dictionary<int, int> mUsedSelfActorDic;
        Dictionary<int, int> mUsedEnemyActorDic;

        bool mActorCreated;

        public BattleCamera battleCamera;

        bool mHasBossCamera;
        bool mIsInBossCamera;

        Vector3 mBossCamPosRelativeToTeamCenter;
        Quaternion mBossCamRotation;
        Vector3 mNormalCamPosRelativeToTeamCenter;
        Quaternion mNormalCamRotation;

        public float teamMoveSpeed;
        float mCalculatedTeamMoveTime;
        bool mIsTeamMoving;
        Vector3 mTeamMoveDelta;
        Vector3 mTeamMoveStartPt;
        float mTeamMoveStartTime;
        object mTeamMoveUserData;

        Dictionary<string, AudioSourceInfo> mBigEffectAudioSourceInfoDic;
        Dictionary<string, GameObject> mBattleEffectDic;
        Dictionary<string, ForeverActorEffectElem> mRunningSingleEffectDic;
        Dictionary<int, GameObject> mRunningBattleEffectDic;

        LoadAssetFinishDelegate mLoadAssetFinishDelegate;
        object mLoadAssetUserData;

        int mWillLoadEffectPoolCount;
        int mLoadedEffectPoolCount;
        bool mActorResLoadFinish;
        bool mMountResLoadFinish;

        LoadProgressDelegate mLoadProgressDel;
        float mLoadProgress;



        //直接播放舞台的

        public Transform roleRootTrans;//皇帝皇后等舞台演戏角色的Root节点
        Dictionary<int, BattleActor> mUsedRoleActorDic;//演戏角色集合
        Transform mRoadActorRootTrans;//战斗人放到非战斗点的Root节点，这些角色会受地形碰撞的影响有闭塞渐变效果
        Dictionary<int, BattleActor> mRoadActorDic;//放到非战斗点的战斗人角色集合



        public Camera pvpInitCam;
        bool mHasPvpInitCamInScene;
        iTweenPath mPvpInitCamPathInScene;
        Hashtable mPvpCamOptsTable;
        PvpInitCamMoveFinishDelegate mPvpInitCamMoveFinishDel;



        Dictionary<string, GameObject> mSceneSkyBoxDic;
        GameObject mInitActiveSceneSkyBox;

        Dictionary<int, List<BattleEffect>> mEffectListThatHangOnActorDic;//挂在角色身上的正常特效见DoDestroy与OnDestroy

        bool mSceneIsInDark;//场景是否在黑暗状态
        List<RendererList> mBrightRendererListCollection;//高亮的renderercollection
        List<int> mBrightRendererOrginLayerCollection;
        int mBrightLayer;
        UTweenFloat mDarkTween;
        public GameObject maskTerrainGameObj;
        int mMaskTerrainLayer;


        public bool closeActorBodyEffect;


        AudioSource mBkgMusicAudioSource;
        SoundFadeStopping mSoundFadeStopping;

        Dictionary<int, List<Renderer>> mTransparentMeshRdListInSceneDic;
        bool mHasPlotSound;
        Stack<AudioSource> mUnusedPlotAudioSrcStack;
        Dictionary<int, PlotAudioSrcExt> mChannelAndPlayingPlotAudioSrcDic;

        Vector3 mSelfForward = new Vector3(0f, 0f, 1f);
        Vector3 mEnemyForward = new Vector3(0f, 0f, -1f);
        Vector3 mTmpVec3 = Vector3.zero;
        List<BattleActor> mTargetActorListUsedForCam = new List<BattleActor>();

        class PlotAudioSrcExt
        {
            public int delayId;
            public AudioSource audioSrc;
        }

        void InitPlotSound(bool hasPlotSound)
        {
            mHasPlotSound = hasPlotSound;
            if (hasPlotSound)
            {
                mUnusedPlotAudioSrcStack = new Stack<AudioSource>();
                for (int i = 0; i < 5; ++i)
                {
                    GameObject theAudioDummyGameObj = new GameObject("PlotAudioSrc");
                    AudioSource audioSrc = theAudioDummyGameObj.AddComponent<AudioSource>();
                    if (audioSrc.isPlaying)
                    {
                        audioSrc.Stop();
                    }
                    audioSrc.playOnAwake = false;
                    audioSrc.loop = false;
                    audioSrc.enabled = false;
                    mUnusedPlotAudioSrcStack.Push(audioSrc);
                }

                mChannelAndPlayingPlotAudioSrcDic = new Dictionary<int, PlotAudioSrcExt>();
            }
            else
            {
                mUnusedPlotAudioSrcStack = null;
                mChannelAndPlayingPlotAudioSrcDic = null;
            }
        }



        /// <summary>
        /// 加载战场场景资源
        /// </summary>
        /// <param name="battleSceneInfo"></param>
        /// <param name="del"></param>
        /// <param name="userData"></param>
        public void LoadAsset(BattleSceneResInfo battleSceneInfo, LoadAssetFinishDelegate del, object userData, LoadProgressDelegate loadProgressDel)
        {
            mLoadProgressDel = loadProgressDel;
            mLoadProgress = 0f;
            mActorResLoadFinish = false;
            mMountResLoadFinish = false;


            mWillLoadEffectPoolCount = 0;
            Dictionary<string, string> loadEffectAssetIdDic = new Dictionary<string, string>();
            foreach (BattleEffectResInfo effectResInfo in battleSceneInfo.battleEffectResInfoList)
            {
                if (!loadEffectAssetIdDic.ContainsKey(effectResInfo.effectAssetId))
                {
                    loadEffectAssetIdDic.Add(effectResInfo.effectAssetId, effectResInfo.effectAssetId);
                    ++mWillLoadEffectPoolCount;
                }
            }

            mLoadedEffectPoolCount = 0;


            mLoadAssetFinishDelegate = del;
            mLoadAssetUserData = userData;


            mBattleActorResMgr = new BattleActorResMgr();
            mBattleActorResMgr.LoadActorRes(battleSceneInfo.battleActorResInfoList, onActorResLoadFinish);
            mBattleActorResMgr.LoadMountRes(battleSceneInfo.mountResIdList, onMountResLoadFinish);



            mBattleEffectDic = new Dictionary<string, GameObject>();
            mBigEffectAudioSourceInfoDic = new Dictionary<string, AudioSourceInfo>();
            float step = 1f / loadEffectAssetIdDic.Count;

            foreach (KeyValuePair<string, string> pair in loadEffectAssetIdDic)
            {
                Game.GetResourceManager().LoadResByKey(pair.Value, onEffectLoadFinish, step);
            }
        }

        public void UnloadAsset()
        {
            if (mBattleActorResMgr != null)
            {
                mBattleActorResMgr.UnloadAsset();
            }

            if (mBattleEffectDic != null)
            {
                foreach (KeyValuePair<string, GameObject> pair in mBattleEffectDic)
                {
                    GameObject.Destroy(pair.Value);
                }
                mBattleEffectDic.Clear();
            }

            if (mBigEffectAudioSourceInfoDic != null)
            {
                foreach (KeyValuePair<string, AudioSourceInfo> pair in mBigEffectAudioSourceInfoDic)
                {
                    if (pair.Value != null)
                    {
                        GameObject.Destroy(pair.Value.gameObject);
                    }
                }
                mBigEffectAudioSourceInfoDic.Clear();
            }
        }

        public void AddEmptyEffectSound(string effectId)
        {
            if (!mBigEffectAudioSourceInfoDic.ContainsKey(effectId))
            {
                SkillSound skillSound = DBStore.instance.getSkillSound(effectId);
                if (null != skillSound)
                {
                    GameObject emptyGameObj = new GameObject("EffectAudio_" + effectId);
                    AudioSourceInfo effectAudioSrcInfo = emptyGameObj.AddComponent<AudioSourceInfo>();
                    effectAudioSrcInfo.Init(4, AudioSourceType.EffectSound);

                    mBigEffectAudioSourceInfoDic.Add(effectId, effectAudioSrcInfo);
                }
            }
        }

        void onEffectLoadFinish(string key, UnityEngine.Object obj, object userData)
        {
            if (obj != null)
            {
                if (!mBigEffectAudioSourceInfoDic.ContainsKey(key))
                {
                    SkillSound skillSound = DBStore.instance.getSkillSound(key);
                    if (null != skillSound)
                    {
                        GameObject emptyGameObj = new GameObject("EffectAudio_" + key);
                        AudioSourceInfo effectAudioSrcInfo = emptyGameObj.AddComponent<AudioSourceInfo>();
                        effectAudioSrcInfo.Init(4, AudioSourceType.EffectSound);
                        
                        mBigEffectAudioSourceInfoDic.Add(key, effectAudioSrcInfo);
                    }
                }

                string subEffectKey;


                GameObject effectGameObj = GameObject.Instantiate(obj) as GameObject;
                effectGameObj.name = obj.name;

                SubEffectCfg[] subEffectCfgArr = effectGameObj.GetComponentsInChildren<SubEffectCfg>(true);
                if (subEffectCfgArr.Length == 0)
                {
                    throw new UnityException("subEffectCfgArr.Length == 0 , ActorEffectId = " + key);
                }

                GameObject subEffectGameObj;
                Renderer[] renderers;
                foreach (SubEffectCfg subEffectCfg in subEffectCfgArr)
                {
                    subEffectKey = key + subEffectCfg.name;
                    if (!mBattleEffectDic.ContainsKey(subEffectKey))
                    {
                        subEffectGameObj = GameObject.Instantiate(subEffectCfg.gameObject) as GameObject;

                        renderers = subEffectGameObj.GetComponentsInChildren<Renderer>();
                        foreach (Renderer renderer in renderers)
                        {
                            if (renderer.GetComponent<ShieldByTerrain>() == null)
                            {
                                renderer.material.renderQueue = 3000;
                            }
                            else
                            {
                                renderer.material.renderQueue = 3002;//超序保证一定在地形前渲染，这样else的先后无所谓
                            }
                            
                            renderer.receiveShadows = false;
                            renderer.castShadows = false;
                        }

                        subEffectGameObj.name = subEffectKey;
                        subEffectGameObj.AddComponent<BattleEffect>();
                        subEffectGameObj.AddComponent<RendererList>().Collect();
                        subEffectGameObj.transform.parent = null;//sky 类别的特效是以世界坐标系为父节点的


                        mBattleEffectDic.Add(subEffectKey, subEffectGameObj);
                        subEffectGameObj.SetActive(false);
                    }
                }

                GameObject.Destroy(effectGameObj);
            }


            ++mLoadedEffectPoolCount;


            float step = (float)userData;
            mLoadProgress += ((float)(0.4) * step);
            if (mLoadProgressDel != null)
            {
                mLoadProgressDel(mLoadProgress);
            }

            CheckAndNotifyLoadAssetFinish();
        }

        void onMountResLoadFinish()
        {
            mMountResLoadFinish = true;


            mLoadProgress += 0.3f;
            if (mLoadProgressDel != null)
            {
                mLoadProgressDel(mLoadProgress);
            }

            CheckAndNotifyLoadAssetFinish();
        }

        void onActorResLoadFinish()
        {
            mActorResLoadFinish = true;


            mLoadProgress += 0.3f;
            if (mLoadProgressDel != null)
            {
                mLoadProgressDel(mLoadProgress);
            }

            CheckAndNotifyLoadAssetFinish();
        }

        void CheckAndNotifyLoadAssetFinish()
        {
            if (mLoadedEffectPoolCount == mWillLoadEffectPoolCount && mActorResLoadFinish && mMountResLoadFinish && mLoadAssetFinishDelegate != null)
            {
                mLoadAssetFinishDelegate(mLoadAssetUserData);

                mLoadAssetFinishDelegate = null;
                mLoadAssetUserData = null;
            }
        }

        /// <summary>
        /// 创建战场
        /// </summary>
        static public BattleSceneSys CreateInstance()
        {
            UnityEngine.Object obj = Resources.Load("Prefabs/Battle/BattleScene/BattleSceneSys");
            GameObject gameObj = (GameObject)GameObject.Instantiate(obj);

            return gameObj.GetComponent<BattleSceneSys>();
        }



        /// <summary>
        /// 初始化战场
        /// </summary>
        public void Init(bool hasPlotSound)
        {
            mCachedTrans = transform;
            GameObject sceneGameObj = GameObject.Find("Scene");

            InitSceneSkyBox(sceneGameObj.transform);
            InitSceneRenderConfig(sceneGameObj);
            InitRoadSpot(sceneGameObj);
            InitBattleSpot();
            InitActorSpotPosInFirstFightSpot();
            InitActorData();


            Vector3 pos;
            Quaternion rot;
            float fieldOfView;
            GetNormCamTransAccordingToScreenAspect(out pos, out rot, out fieldOfView);
            battleCamera.Init(pos, rot, mBattleCenterSpotList[1].position, fieldOfView);
            RecordBossAndNormalCamTrans();
            battleCamera.SetParentAngleToZero();
            battleCamera.CaculateCamAngleLimit();


            DestroySome();

            mIsTeamMoving = false;
            mRunningSingleEffectDic = new Dictionary<string, ForeverActorEffectElem>();
            mRunningBattleEffectDic = new Dictionary<int, GameObject>();


            mUsedRoleActorDic = new Dictionary<int, BattleActor>();

            mRoadActorRootTrans = new GameObject("RoadActorRoot").transform;
            mRoadActorDic = new Dictionary<int, BattleActor>();

            InitPvpCam();

            mEffectListThatHangOnActorDic = new Dictionary<int, List<BattleEffect>>();

            mSceneIsInDark = false;
            mBrightRendererListCollection = new List<RendererList>();
            mBrightRendererOrginLayerCollection = new List<int>();
            mBrightLayer = LayerMask.NameToLayer("BattleBright");
            mDarkTween = new UTweenFloat();
            mMaskTerrainLayer = maskTerrainGameObj.layer;
            

            GameObject bkgMusicDummyGameObj = new GameObject("BkgMusicAudioSource");
            mBkgMusicAudioSource = bkgMusicDummyGameObj.AddComponent<AudioSource>();
            if (mBkgMusicAudioSource.isPlaying)
            {
                mBkgMusicAudioSource.Stop();
            }
            mBkgMusicAudioSource.playOnAwake = false;
            mBkgMusicAudioSource.loop = true;
            BattleAudioCfgMgr.Instance.InsertAudioSource(mBkgMusicAudioSource, AudioSourceType.BkgMusic);//全局背景音乐

            mSoundFadeStopping = bkgMusicDummyGameObj.AddComponent<SoundFadeStopping>();
            mSoundFadeStopping.audioSource = mBkgMusicAudioSource;

            InitPlotSound(hasPlotSound);
        }
        
        /// <summary>
        /// 战场实例化之后，为实例化到DontDestroy之前赋初值，以免再次初始化
        /// </summary>
        public void Restore(bool cloneCamForResult)
        {
            if (cloneCamForResult)
            {
                battleCamera.CloneCamForResult();
            }

            mCachedTrans.position = Util.zeroVec3;
            unusedActorRootTrans.DetachChildren();
            deadActorBodyRootTrans.DetachChildren();
            battleSelfTrans.DetachChildren();
            battleEnemyTrans.DetachChildren();
            roleRootTrans.DetachChildren();

            foreach (KeyValuePair<string, ForeverActorEffectElem> pair in mRunningSingleEffectDic)
            {
                ForeverActorEffectElem actorEffectElem = pair.Value;
                actorEffectElem.effect.DoDestroy(false);
            }
            mRunningSingleEffectDic.Clear();

            foreach (KeyValuePair<int, GameObject> pair in mRunningBattleEffectDic)
            {
                GameObject effectGameObj = pair.Value;
                GameObject.Destroy(effectGameObj);
            }
            mRunningBattleEffectDic.Clear();

            foreach (KeyValuePair<int, BattleActor> pair in mIdActorDict)
            {
                BattleActor actor = pair.Value;
                GameObject.Destroy(actor.cachedGameobject);
            }
            mIdActorDict.Clear();

            mUsedSelfActorList.Clear();
            mUsedEnemyActorList.Clear();

            for (int i = 0; i < 6; ++i)
            {
                mUsedSelfActorList.Add(null);
                mUsedEnemyActorList.Add(null);
            }

            mUsedSelfActorDic.Clear();
            mUsedEnemyActorDic.Clear();

            mActorCreated = false;

            battleCamera.Restore();
            mIsInBossCamera = false;

            mIsTeamMoving = false;
            mTeamMoveUserData = null;

            mMainActorCheckCollideActorDic.Clear();
            mDoCollideTmpStack.Clear();

            mUsedRoleActorDic.Clear();
            mRoadActorRootTrans.DetachChildren();
            mRoadActorDic.Clear();

            RestorSceneSkyBox();

            PlaceSelfTeamOnSpot(0);

            SetPvpCameraActive(false);

            ClearEffectListThatHangOnAllActors();

            RestoreDark();

            RestorePlotSound();
        }

        void RestorePlotSound()
        {
            StopAllPlotSound();
        }

        void GetNormCamTransAccordingToScreenAspect(out Vector3 pos, out Quaternion rot, out float fieldOfView)
        {
            Transform battleCamTrans;

            float screenAspect = (float)Screen.width / (float)Screen.height;


            string battleCameraSuffix;
            if (string.IsNullOrEmpty(BattleGlobal.battleCameraId))
            {
                battleCameraSuffix = string.Empty;
            }
            else
            {
                battleCameraSuffix = "_" + BattleGlobal.battleCameraId;
            }


            float ratio6_4 = 1.5f;
            float epson = 0.001f;
            if (screenAspect > ratio6_4 + epson)
            {
                battleCamTrans = mCachedTrans.FindChild("BattleCameraLarger1.5" + battleCameraSuffix);
            }
            else
            {
                battleCamTrans = mCachedTrans.FindChild("BattleCameraLess1.5" + battleCameraSuffix);
            }

            fieldOfView = battleCamTrans.camera.fieldOfView;

            pos = battleCamTrans.position;
            rot = battleCamTrans.rotation;
        }

        void InitSceneSkyBox(Transform sceneSkyTrans)
        {
            mSceneSkyBoxDic = new Dictionary<string, GameObject>();
            int childCount = sceneSkyTrans.childCount;
            Transform childTrans;
            GameObject childGameObj;
            string sceneSkyName = "SceneSky";
            
            for (int i = 0; i < childCount; ++i)
            {
                childTrans = sceneSkyTrans.GetChild(i);

                if (childTrans.name.Length >= sceneSkyName.Length && childTrans.name.Substring(0, sceneSkyName.Length).CompareTo(sceneSkyName) == 0)
                {
                    childGameObj = childTrans.gameObject;
                    mSceneSkyBoxDic.Add(childTrans.name, childGameObj);
                    if (childGameObj.activeSelf)
                    {
                        mInitActiveSceneSkyBox = childGameObj;
                    }
                }
            }
        }

        void RestorSceneSkyBox()
        {
            foreach (KeyValuePair<string, GameObject> pair in mSceneSkyBoxDic)
            {
                if (pair.Value == mInitActiveSceneSkyBox)
                {
                    pair.Value.SetActive(true);
                }
                else
                {
                    pair.Value.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 展示不同的天空盒
        /// </summary>
        /// <param name="sceneSkyName"></param>
        public void ChangeSceneSkyBox(string sceneSkyName)
        {
            GameObject sceneSkyGameObj;
            if (mSceneSkyBoxDic.TryGetValue(sceneSkyName, out sceneSkyGameObj))
            {
                foreach (KeyValuePair<string, GameObject> pair in mSceneSkyBoxDic)
                {
                    if (pair.Value == sceneSkyGameObj)
                    {
                        pair.Value.SetActive(true);
                    }
                    else
                    {
                        pair.Value.SetActive(false);
                    }
                }
            }
        }

        public string GetCurrentSceneSkyBox()
        {
            foreach (KeyValuePair<string, GameObject> pair in mSceneSkyBoxDic)
            {
                if (pair.Value.activeSelf)
                {
                    return pair.Key;
                }
            }
            return string.Empty;
        }

        void InitPvpCam()
        {
            //务必置空，防止动画控制
            pvpInitCam.transform.parent = null;

            string thatCityDoorSuffix;

            if (BattleGlobal.fightAgainstCityDoor)
            {
                //将非城门的摄像机置空
                GameObject pvpInitCamObjElemInScene1 = GameObject.Find("PVPInitCamera");
                if (null != pvpInitCamObjElemInScene1)
                {
                    iTweenEvent pvpInitCamEvent = pvpInitCamObjElemInScene1.GetComponent<iTweenEvent>();

                    pvpInitCamEvent.playAutomatically = false;
                    pvpInitCamEvent.Stop();

                    GameObject.Destroy(pvpInitCamObjElemInScene1);
                }
                
                GameObject pvpInitCamPathObjElemInScene1 = GameObject.Find("PVPInitCameraPath");
                GameObject.Destroy(pvpInitCamPathObjElemInScene1);

                thatCityDoorSuffix = "_CityDoor";
            }
            else//非攻城
            {
                //将城门的摄像机置空
                GameObject pvpInitCamObjElemInScene1 = GameObject.Find("PVPInitCamera_CityDoor");
                if (null != pvpInitCamObjElemInScene1)
                {
                    iTweenEvent pvpInitCamEvent = pvpInitCamObjElemInScene1.GetComponent<iTweenEvent>();

                    pvpInitCamEvent.playAutomatically = false;
                    pvpInitCamEvent.Stop();

                    GameObject.Destroy(pvpInitCamObjElemInScene1);
                }

                GameObject pvpInitCamPathObjElemInScene1 = GameObject.Find("PVPInitCameraPath_CityDoor");
                GameObject.Destroy(pvpInitCamPathObjElemInScene1);

                thatCityDoorSuffix = string.Empty;
            }



            GameObject pvpInitCamObjElemInScene = GameObject.Find("PVPInitCamera" + thatCityDoorSuffix);
            GameObject pathObjElemForInitCam = GameObject.Find("PVPInitCameraPath" + thatCityDoorSuffix);
            if (pvpInitCamObjElemInScene != null && pathObjElemForInitCam != null)
            {
                mHasPvpInitCamInScene = true;

                AudioListener audioListener = pvpInitCam.GetComponent<AudioListener>();
                if (null == audioListener)
                {
                    pvpInitCam.gameObject.AddComponent<AudioListener>();
                }

                mPvpInitCamPathInScene = pathObjElemForInitCam.GetComponent<iTweenPath>();
                iTweenEvent pvpInitCamEvent = pvpInitCamObjElemInScene.GetComponent<iTweenEvent>();
                pvpInitCamEvent.playAutomatically = false;
                pvpInitCamEvent.Stop();
                mPvpCamOptsTable = new Hashtable();
                mPvpCamOptsTable.Add("oncompletetarget", base.gameObject);
                mPvpCamOptsTable.Add("oncomplete", "onPvpCameraFinish");
                mPvpCamOptsTable.Add("movetopath", false);
                mPvpCamOptsTable.Add("looktime", 0f);
                mPvpCamOptsTable.Add("time", pvpInitCamEvent.Values["time"]);
                mPvpCamOptsTable.Add("easetype", pvpInitCamEvent.Values["easetype"]);
                GameObject.Destroy(pvpInitCamObjElemInScene);
            }
            else
            {
                Debug.LogWarning("此场景没有设置PVP初始摄像机或者没有设置PVP相机路径");
                mHasPvpInitCamInScene = false;
            }

            SetPvpCameraActive(false);
        }

        public void SetPvpCameraActive(bool active)
        {
            GameObject pvpInitCamGameObj = pvpInitCam.gameObject;
            if (pvpInitCamGameObj.activeSelf != active)
            {
                pvpInitCamGameObj.SetActive(active);
            }
        }

        /// <summary>
        /// 一个PVP的相机动画，在这个完成的同时开始战场开场动画
        /// </summary>
        /// <param name="destFightSpotIdx">车目的停点</param>
        /// <param name="del">相机动画完成之后的回调</param>
        public void PlayPvpCamera(int destFightSpotIdx, PvpInitCamMoveFinishDelegate del)
        {
            if (!mHasPvpInitCamInScene)
            {
                if (del != null)
                {
                    del();
                }
                return;
            }

            bool beRotatableState = battleCamera.GetRotateActive();
            battleCamera.SetRotateActive(true);
            if (!BattleGlobal.fightAgainstCityDoor)
            {
                battleCamera.RotateCamera(-180f, true);
            }
            battleCamera.SetRotateActive(beRotatableState);


            Vector3 pos = mFightSpotList[destFightSpotIdx].position;
            
            Vector3 posOffset = pos - mTeamCenterSpot.position;

            Vector3 camPos = battleCamera.camera.transform.position + posOffset;

            //将LookTarget平移到与摄像机一样的方位,然后为了终止点与相机路径相同，平移摄像机到原点处，然后在原摄像机方向向前延长距离t，使与原点相交
            Plane plane = new Plane(Util.upVec3, Util.zeroVec3);
            Ray ray = new Ray(camPos, battleCamera.camera.transform.forward);
            float enter;
            plane.Raycast(ray, out enter);
            if (enter < 0.01f)
            {
                Plane plane2 = new Plane(-ray.direction.normalized, Util.zeroVec3);
                plane2.Raycast(ray, out enter);
            }


            //为了看原点代替原来的战斗位点
            mPvpCamOptsTable.Remove("looktarget");
            mPvpCamOptsTable["looktarget"] = ray.GetPoint(enter);

            //添加终止路径..因为路径与到达角度有关所以只给中止点替换
            mPvpInitCamPathInScene.nodes[mPvpInitCamPathInScene.nodeCount - 1] = camPos;

            mPvpCamOptsTable.Remove("path");
            mPvpCamOptsTable["path"] = mPvpInitCamPathInScene.nodes.ToArray();

            mPvpInitCamMoveFinishDel = del;


            battleCamera.SetCamZoomActive(false);
            battleCamera.SetRotateActive(false);
            iTween.MoveTo(pvpInitCam.gameObject, mPvpCamOptsTable);
        }

        void onPvpCameraFinish()
        {
            if (mPvpInitCamMoveFinishDel != null)
            {
                mPvpInitCamMoveFinishDel();
            }
        }

        void RecordBossAndNormalCamTrans()
        {
            mIsInBossCamera = false;

            GameObject bossCamGameObj = GameObject.Find("Camera_Boss");
            if (null == bossCamGameObj)
            {
                mHasBossCamera = false;
            }
            else
            {
                mHasBossCamera = true;


                Vector3 targetSpotPos;
                int spotCount = mFightSpotList.Count;
                if (spotCount > 0)
                {
                    targetSpotPos = mFightSpotList[spotCount - 1].position;
                }
                else
                {
                    throw new UnityException("wrong!");
                }



                Transform bossCamTrans = bossCamGameObj.transform;
                mBossCamPosRelativeToTeamCenter = bossCamTrans.position - targetSpotPos;
                mBossCamRotation = bossCamTrans.rotation;
                bossCamTrans.gameObject.SetActive(false);

                mNormalCamPosRelativeToTeamCenter = battleCamera.transform.position - mTeamCenterSpot.position;
                mNormalCamRotation = battleCamera.transform.rotation;
            }
        }

        void ChangeCamTransFinish(BattleCamera battleCam, object userData)
        {
            BattleCamera.CameraActionFinishDelegate del = userData as BattleCamera.CameraActionFinishDelegate;
            if (del != null)
            {
                del();
            }
        }

        public void ChangeToBossCam(float time, BattleCamera.CameraActionFinishDelegate del)
        {
            if (!mHasBossCamera)
            {
                if (del != null)
                {
                    del();
                }
                return;
            }

            if (mIsInBossCamera)
            {
                if (del != null)
                {
                    del();
                }
                return;
            }



            mIsInBossCamera = true;

            battleCamera.SetRotateActive(false);
            battleCamera.ChangeTransform(mBossCamPosRelativeToTeamCenter + mTeamCenterSpot.position, mBossCamRotation, time, ChangeCamTransFinish, del);
        }

        public void ChangeToNormalCam(float time, BattleCamera.CameraActionFinishDelegate del)
        {
            if (!mHasBossCamera)
            {
                if (del != null)
                {
                    del();
                }
                return;
            }

            if (mIsInBossCamera)
            {
                mIsInBossCamera = false;

                battleCamera.SetRotateActive(true);
                battleCamera.SetParentAngleToZero();
                battleCamera.ChangeTransform(mNormalCamPosRelativeToTeamCenter + mTeamCenterSpot.position, mNormalCamRotation, time, ChangeCamTransFinish, del);
            }
            else
            {
                if (del != null)
                {
                    del();
                }
            }
        }

        static Vector3 msUpVec3 = Vector3.up;

        public void DoUpdate()
        {
            UpdateAllUsedActors();
            DoCheckCollide();
            UpdateTeamMoving();
            UpdateDark();
        }

        public void DoCameraUpdate()
        {
            battleCamera.DoUpdate();
        }

        public void StopAllWaitings(bool callDelegate)
        {
            foreach (BattleActor actor in mUsedSelfActorList)
            {
                if (actor != null)
                {
                    actor.StopAllWaitings(callDelegate);
                }
            }
            foreach (BattleActor actor in mUsedEnemyActorList)
            {
                if (actor != null)
                {
                    actor.StopAllWaitings(callDelegate);
                }
            }
            foreach (KeyValuePair<int, BattleActor> pair in mUsedRoleActorDic)
            {
                BattleActor actor = pair.Value;
                if (actor != null)
                {
                    actor.StopAllWaitings(callDelegate);
                }
            }
            foreach (KeyValuePair<int, BattleActor> pair in mRoadActorDic)
            {
                BattleActor actor = pair.Value;
                if (actor != null)
                {
                    actor.StopAllWaitings(callDelegate);
                }
            }

            if (mIsTeamMoving)
            {
                mIsTeamMoving = false;
                mCachedTrans.position = mTeamMoveStartPt + mTeamMoveDelta;
                if (callDelegate)
                {
                    TeamMoveFinishDelegate del = mTeamMoveUserData as TeamMoveFinishDelegate;
                    if (del != null)
                    {
                        del();
                    }
                }
            }

            if (mDarkTween.IsChanging())
            {
                mDarkTween.FinishChanging(true, callDelegate);
                battleCamera.darkValue = mDarkTween.to;
            }

            battleCamera.StopAllWaitings(callDelegate);
        }

        public void DoCameraLateUpdate()
        {
            battleCamera.DoLateUpdate();
        }

        void UpdateAllUsedActors()
        {
            foreach (BattleActor actor in mUsedSelfActorList)
            {
                if (actor != null)
                {
                    actor.DoUpdate();
                }
            }
            foreach (BattleActor actor in mUsedEnemyActorList)
            {
                if (actor != null)
                {
                    actor.DoUpdate();
                }
            }


            foreach (KeyValuePair<int, BattleActor> pair in mUsedRoleActorDic)
            {
                BattleActor actor = pair.Value;
                if (actor != null)
                {
                    actor.DoUpdate();
                }
            }

            foreach (KeyValuePair<int, BattleActor> pair in mRoadActorDic)
            {
                BattleActor actor = pair.Value;
                if (actor != null)
                {
                    actor.DoUpdate();
                }
            }
        }

        void DestroySome()
        {
            Destroy(GameObject.Find("Main Camera"));
        }

        #region Actor

        void InitActorData()
        {
            unusedActorRootTrans.gameObject.SetActive(false);
            deadActorBodyRootTrans.gameObject.SetActive(true);


            mIdActorDict = new Dictionary<int, BattleActor>();

            mUsedSelfActorList = new List<BattleActor>();

            mUsedSelfActorDic = new Dictionary<int, int>(6);
            for (int i = 0; i < 6; ++i)
            {
                mUsedSelfActorList.Add(null);
            }

            mUsedEnemyActorList = new List<BattleActor>();

            mUsedEnemyActorDic = new Dictionary<int, int>(6);
            for (int i = 0; i < 6; ++i)
            {
                mUsedEnemyActorList.Add(null);
            }

            mActorCreated = false;
        }

        void InitBattleSpot()
        {
            mActorSpotList = new List<Transform>();
            
            string battleSpotSuffix;
            if (!string.IsNullOrEmpty(BattleGlobal.battleSpotGrpId))
            {
                battleSpotSuffix = "_" + BattleGlobal.battleSpotGrpId;
            }
            else
            {
                battleSpotSuffix = string.Empty;
            }
            Transform havySpotParentTrans = mCachedTrans.FindChild("MonsterPos" + battleSpotSuffix);

            Transform tran;
            int index = 0;
            while (true)
            {
                tran = havySpotParentTrans.FindChild("MonsterPos" + index);
                if (null == tran)
                {
                    break;
                }

                mActorSpotList.Add(tran);
                //不渲染这些占位符
                tran.renderer.enabled = false;
                ++index;
            }

            mTeamCenterSpot = havySpotParentTrans.FindChild("TeamCenterPos");
            mTeamCenterSpot.renderer.enabled = false;
            mEnemyTeamCenterSpot = havySpotParentTrans.FindChild("EnemyTeamCenterPos");
            mEnemyTeamCenterSpot.renderer.enabled = false;


            mBattleCenterSpotList = new List<Transform>(3);
            for (int i = 0; i < 3; ++i)
            {
                tran = havySpotParentTrans.FindChild("Center" + i);
                mBattleCenterSpotList.Add(tran);
                tran.renderer.enabled = false;
            }
        }

        void InitActorSpotPosInFirstFightSpot()
        {
            Vector3 dir = mFightSpotList[0].position - mTeamCenterSpot.position;
            mInitActorSpotPosList = new List<Vector3>(12);
            for (int i = 0; i < 12; ++i)
            {
                mInitActorSpotPosList.Add(mActorSpotList[i].position + dir);
            }
        }
        #endregion

        void onEffectDestroy(BattleEffect effect, object userData)
        {
            mRunningBattleEffectDic.Remove(effect.gameObject.GetInstanceID());

            //挂载在角色身上的特效每一次都会实例化，但是非一次性特效会注册到一个迭代器中，好在Battle特效播放起源端统一计数（重点在统一计数功能，因为他关系到销毁），在这里销毁
            //会有错误辨识的风险，所以会在之前的流程控制人员会保证不会错的
            object[] uids = userData as object[];
            if (uids != null)
            {
                bool onlyRunOneInOneActor = (bool)(uids[0]);
                if (onlyRunOneInOneActor)
                {
                    int actorId = (int)uids[1];
                    string effectAssetId = (string)uids[2];

                    InnerStopActorEffect(actorId, effectAssetId, false, true);
                }
            }
        }

        void onSceneEffectDestroy(BattleEffect effect, object userData)
        {
            mRunningBattleEffectDic.Remove(effect.gameObject.GetInstanceID());
        }

        void InnerStopActorEffect(int actorId, string effectAssetId, bool shouldDestroy, bool completeDestroy)
        {
            string key = string.Format("{0}_{1}", actorId, effectAssetId);

            ForeverActorEffectElem elem;
            if (mRunningSingleEffectDic.TryGetValue(key, out elem))
            {
                --elem.relCount;
                if (elem.relCount == 0 || completeDestroy)
                {
                    mRunningSingleEffectDic.Remove(key);
                    if (shouldDestroy)
                    {
                        elem.effect.DoDestroy(false);
                    }
                }
            }
        }

        public void StopActorEffect(int actorId, string effectAssetId, bool completeDestroy = false)
        {
            InnerStopActorEffect(actorId, effectAssetId, true, completeDestroy);
        }

        static void onEffectMoveFinish(BattleEffect effect, object userData)
        {
            object[] uids = userData as object[];
            if (uids != null)
            {
                EffectFinishDelegate del = (EffectFinishDelegate)uids[1];
                if (del != null)
                {
                    string effectAssetId = (string)uids[0];
                    del(effectAssetId);
                }
            }
        }

        void onEffectEndEventHappen(object userData)
        {
            object[] uids = userData as object[];
            if (uids != null)
            {
                EffectFinishDelegate del = (EffectFinishDelegate)uids[1];
                if (del != null)
                {
                    string effectAssetId = (string)uids[0];
                    del(effectAssetId);
                }
            }
        }
        
        
        public void EnterCameraSpecialMode(
            int atkActorId, 
            List<int> attackerAndTargetActorIdList,
            int transparentMarkId)
        {
            if (!battleCamera.isInSpecialMode)
            {
                List<Renderer> rendererList;
                if (mTransparentMeshRdListInSceneDic.TryGetValue(transparentMarkId, out rendererList))
                {
                    foreach (Renderer renderer in rendererList)
                    {
                        renderer.material.SetFloat("_Transparent", 0.4f);
                    }
                }
                
                battleCamera.EnterSpecialMode();
            }
        }

        public void ExitCameraSpecialMode(
            int atkActorId, 
            List<int> attackerAndTargetActorIdList,
            int transparentMarkId)
        {
            if (battleCamera.isInSpecialMode)
            {
                battleCamera.ExitSpecialMode();

                List<Renderer> rendererList;
                if (mTransparentMeshRdListInSceneDic.TryGetValue(transparentMarkId, out rendererList))
                {
                    foreach (Renderer renderer in rendererList)
                    {
                        renderer.material.SetFloat("_Transparent", 1f);
                    }
                }
            }
        }

        public void ChangeCameraTrace(CameraTraceEntity traceEnt, bool traceBip, int traceActorId)
        {
            switch (traceEnt)
            {
                case CameraTraceEntity.NONE:
                    battleCamera.ChangeTraceEnt(null);
                    break;
                case CameraTraceEntity.Attacker:
                    {
                        BattleActor atkActor = mIdActorDict[traceActorId];

                        Transform traceEntTrans;
                        if (traceBip)
                        {
                            traceEntTrans = atkActor.GetBone("Bip001");
                        }
                        else
                        {
                            traceEntTrans = atkActor.cachedTransform;
                        }

                        battleCamera.ChangeTraceEnt(traceEntTrans);
                    }
                    break;
                case CameraTraceEntity.Target:
                    {
                        BattleActor targetActor = mIdActorDict[traceActorId];

                        Transform traceEntTrans;
                        if (traceBip)
                        {
                            traceEntTrans = targetActor.GetBone("Bip001");
                        }
                        else
                        {
                            traceEntTrans = targetActor.cachedTransform;
                        }

                        battleCamera.ChangeTraceEnt(traceEntTrans);
                    }
                    break;
            }
        }

        float CaculateTeamRadius(Vector3 teamCenter, List<BattleActor> actorList)
        {
            float radius = 0f;
            float actorRadius;
            foreach (BattleActor actor in actorList)
            {
                actorRadius = (actor.cachedTransform.position - teamCenter).sqrMagnitude;
                if (radius < actorRadius)
                {
                    radius = actorRadius;
                }
            }
            return Mathf.Sqrt(radius);
        }

        /// <summary>
        /// 根据特效坐标生成相机摆放位置的动画
        /// </summary>
        /// <param name="relativePosList"></param>
        /// <param name="del"></param>
        public void ModifyAndExecuteCameraMoveAnim(List<RelativeAnimCurvePos> relativePosList, BattleCamera.CameraActionFinishDelegate del)
        {
            int relativePosCount = relativePosList.Count;
            if (relativePosList.Count == 0)
            {
                if (del != null)
                {
                    del();
                }
                return;
            }

            List<AnimCurvePos> absolutePosList = new List<AnimCurvePos>();
            AnimCurvePos animCurvePos;
            RelativeAnimCurvePos relativeAnimCurvePos;

            Vector3 absolutePos;
            Vector3 normForward = Vector3.forward;

            mTargetActorListUsedForCam.Clear();

            float totalTime = 0f;
            if (relativePosList[0].isInstant)
            {
                relativePosList[0].changeTime = 0f;
            }
            else
            {
                animCurvePos = new AnimCurvePos();
                animCurvePos.pos = battleCamera.transform.position;
                animCurvePos.time = totalTime;
                absolutePosList.Add(animCurvePos);
            }


            for (int i = 0; i < relativePosCount; ++i)
            {
                relativeAnimCurvePos = relativePosList[i];

                switch (relativeAnimCurvePos.coordinateSys)
                {
                    case CoordinateSystem.AttackerForward:
                        {
                            BattleActor actor = mIdActorDict[relativeAnimCurvePos.attackActorId];

                            Vector3 atkPos = actor.cachedTransform.position;
                            Quaternion atkRotation = actor.cachedTransform.rotation;
                            absolutePos = atkPos + atkRotation * relativeAnimCurvePos.relPosition;
                        }
                        break;
                    case CoordinateSystem.AttackerOriginForward:
                        {
                            BattleActor actor = mIdActorDict[relativeAnimCurvePos.attackActorId];

                            Vector3 atkPos = actor.cachedTransform.position;
                            Quaternion atkRotation;
                            if (mUsedSelfActorDic.ContainsKey(relativeAnimCurvePos.attackActorId))
                            {
                                Vector3 forward = GetCampForward(Camp.Self);
                                atkRotation = Quaternion.LookRotation(forward);
                            }
                            else
                            {
                                Vector3 forward = GetCampForward(Camp.Enemy);
                                atkRotation = Quaternion.LookRotation(forward);
                            }

                            absolutePos = atkPos + atkRotation * relativeAnimCurvePos.relPosition;
                        }
                        break;
                    case CoordinateSystem.TargetForward:
                        {
                            Vector3 tartPos = Util.zeroVec3;

                            if (relativeAnimCurvePos.willZoom && relativeAnimCurvePos.targetActorIdList.Count > 1)
                            {
                                foreach (int targetActorId in relativeAnimCurvePos.targetActorIdList)
                                {
                                    BattleActor targetActor = mIdActorDict[targetActorId];
                                    mTargetActorListUsedForCam.Add(targetActor);
                                    tartPos += targetActor.cachedTransform.position;
                                }
                                tartPos = tartPos / (float)relativeAnimCurvePos.targetActorIdList.Count;
                                float radius = CaculateTeamRadius(tartPos, mTargetActorListUsedForCam);
                                Quaternion targetRotation = mTargetActorListUsedForCam[0].cachedTransform.rotation;
                                absolutePos = tartPos + targetRotation * (relativeAnimCurvePos.relPosition * (radius / 1.4f));
                            }
                            else
                            {
                                foreach (int targetActorId in relativeAnimCurvePos.targetActorIdList)
                                {
                                    BattleActor targetActor = mIdActorDict[targetActorId];
                                    tartPos += targetActor.cachedTransform.position;
                                }
                                tartPos = tartPos / (float)relativeAnimCurvePos.targetActorIdList.Count;

                                Quaternion targetRotation = GetActorRotation(relativeAnimCurvePos.targetActorIdList[0]);
                                absolutePos = tartPos + targetRotation * relativeAnimCurvePos.relPosition;
                            }
                        }
                        break;
                    case CoordinateSystem.AttackerToTarget:
                        {
                            BattleActor actor = mIdActorDict[relativeAnimCurvePos.attackActorId];

                            Vector3 atkPos = actor.cachedTransform.position;
                            Vector3 tartPos = Util.zeroVec3;


                            foreach (int targetActorId in relativeAnimCurvePos.targetActorIdList)
                            {
                                tartPos += GetActorPos(targetActorId);
                            }
                            tartPos = tartPos / (float)relativeAnimCurvePos.targetActorIdList.Count;


                            Quaternion atkRotation = Quaternion.LookRotation((tartPos - atkPos).normalized);
                            absolutePos = atkPos + atkRotation * relativeAnimCurvePos.relPosition;
                        }
                        break;
                    case CoordinateSystem.TargetToAttacker:
                        {
                            Vector3 tartPos = Util.zeroVec3;


                            BattleActor actor = mIdActorDict[relativeAnimCurvePos.attackActorId];

                            Vector3 atkPos = actor.cachedTransform.position;

                            if (relativeAnimCurvePos.willZoom && relativeAnimCurvePos.targetActorIdList.Count > 1)
                            {
                                foreach (int targetActorId in relativeAnimCurvePos.targetActorIdList)
                                {
                                    BattleActor targetActor = mIdActorDict[targetActorId];
                                    mTargetActorListUsedForCam.Add(targetActor);
                                    tartPos += targetActor.cachedTransform.position;
                                }
                                tartPos = tartPos / (float)relativeAnimCurvePos.targetActorIdList.Count;

                                float radius = CaculateTeamRadius(tartPos, mTargetActorListUsedForCam);

                                Quaternion atkRotation = Quaternion.LookRotation((atkPos - tartPos).normalized);
                                absolutePos = tartPos + atkRotation * (relativeAnimCurvePos.relPosition * (radius / 1.4f));
                            }
                            else
                            {
                                foreach (int targetActorId in relativeAnimCurvePos.targetActorIdList)
                                {
                                    tartPos += GetActorPos(targetActorId);
                                }
                                tartPos = tartPos / (float)relativeAnimCurvePos.targetActorIdList.Count;

                                Quaternion atkRotation = Quaternion.LookRotation((atkPos - tartPos).normalized);
                                absolutePos = tartPos + atkRotation * relativeAnimCurvePos.relPosition;
                            }
                            
                        }
                        break;
                    case CoordinateSystem.SceneCenterOrigin:
                        absolutePos = relativeAnimCurvePos.relPosition + mBattleCenterSpotList[1].position;
                        break;
                    case CoordinateSystem.AttackerCampForward:
                        {
                            Vector3 campPos;
                            Quaternion rotation;
                            if (mUsedSelfActorDic.ContainsKey(relativeAnimCurvePos.attackActorId))
                            {
                                campPos = mTeamCenterSpot.position;
                                Vector3 forward = GetCampForward(Camp.Self);
                                rotation = Quaternion.LookRotation(forward);
                            }
                            else
                            {
                                campPos = mEnemyTeamCenterSpot.position;
                                Vector3 forward = GetCampForward(Camp.Enemy);
                                rotation = Quaternion.LookRotation(forward);
                            }

                            absolutePos = campPos + rotation * relativeAnimCurvePos.relPosition;
                        }
                        break;
                    default:
                        absolutePos = relativeAnimCurvePos.relPosition;
                        break;
                }

                totalTime += relativeAnimCurvePos.changeTime;

                animCurvePos = new AnimCurvePos();
                animCurvePos.pos = absolutePos;
                animCurvePos.time = totalTime;
                absolutePosList.Add(animCurvePos);
            }


            if (relativePosCount == 1 && relativePosList[0].isInstant)
            {
                battleCamera.ModifyPos(absolutePosList[0].pos);
                if (del != null)
                {
                    del();
                }
            }
            else
            {
                battleCamera.ModifyAndExecuteMoveAnim(absolutePosList, del);
            }
        }

        public void ChangeCameraFocus(
            CameraFocusEntity focusEntity,
            FixedPosition dummyPoint,
            float heightOffset,
            List<int> focusActorIdList,
            int attackerId,
            string attackAnim,
            bool isInstant,
            float changeTime,
            BattleCameraChangeFocusMode changeMode,
            BattleCamera.CameraActionFinishDelegate del)
        {
            switch (focusEntity)
            {
                case CameraFocusEntity.NONE:
                    battleCamera.ChangeFocus(null, 0, true, 0, changeMode, del);
                    break;
                case CameraFocusEntity.Attacker:
                case CameraFocusEntity.Target:
                    if (focusActorIdList.Count > 1)
                    {
                        Vector3 centerPos = Util.zeroVec3;
                         
                        foreach (int actorId in focusActorIdList)
                        {
                            BattleActor actor = mIdActorDict[actorId];
                            centerPos += actor.GetFixedTrans(dummyPoint).position;
                        }
                        centerPos /= focusActorIdList.Count;
                        centerPos.y += heightOffset;

                        battleCamera.ChangeFocus(centerPos, isInstant, changeTime, changeMode, del);
                    }
                    else
                    {
                        BattleActor focusActor;
                        if (mIdActorDict.TryGetValue(focusActorIdList[0], out focusActor))
                        {
                            battleCamera.ChangeFocus(focusActor.GetFixedTrans(dummyPoint), heightOffset, isInstant, changeTime, changeMode, del);
                        }
                        else
                        {
                            throw new UnityException("Actor not found! Actor Id = " + focusActorIdList[0]);
                        }
                    }
                    break;
                case CameraFocusEntity.SceneCenter:
                    battleCamera.ChangeFocus(mBattleCenterSpotList[1], heightOffset, isInstant, changeTime, changeMode, del);
                    break;
                case CameraFocusEntity.TargetTeamCenter:
                    {
                        Camp targetCamp;
                        if (mUsedSelfActorDic.ContainsKey(attackerId))
                        {
                            targetCamp = Camp.Self;
                        }
                        else
                        {
                            targetCamp = Camp.Enemy;
                        }

                        switch (targetCamp)
                        {
                            case Camp.Self:
                                battleCamera.ChangeFocus(mEnemyTeamCenterSpot, heightOffset, isInstant, changeTime, changeMode, del);
                                break;
                            case Camp.Enemy:
                                battleCamera.ChangeFocus(mTeamCenterSpot, heightOffset, isInstant, changeTime, changeMode, del);
                                break;
                        }
                    }
                    break;
                case CameraFocusEntity.AttackerTeamCenter:
                    {
                        Camp targetCamp;
                        if (mUsedSelfActorDic.ContainsKey(attackerId))
                        {
                            targetCamp = Camp.Self;
                        }
                        else
                        {
                            targetCamp = Camp.Enemy;
                        }

                        switch (targetCamp)
                        {
                            case Camp.Self:
                                battleCamera.ChangeFocus(mTeamCenterSpot, heightOffset, isInstant, changeTime, changeMode, del);
                                break;
                            case Camp.Enemy:
                                battleCamera.ChangeFocus(mEnemyTeamCenterSpot, heightOffset, isInstant, changeTime, changeMode, del);
                                break;
                        }
                    }
                    break;
                case CameraFocusEntity.AttackerTargetCenterBeforeAttack:
                    {
                        Vector3 centerPos = Util.zeroVec3;
                        foreach (int actorId in focusActorIdList)
                        {
                            BattleActor actor = mIdActorDict[actorId];
                            centerPos += actor.GetFixedTrans(dummyPoint).position;
                        }
                        centerPos /= focusActorIdList.Count;

                        BattleActor attacker = mIdActorDict[attackerId];
                        BattleActor targetActor = mIdActorDict[focusActorIdList[0]];

                        float targetDistance = attacker.GetAtkDistance(attackAnim) + targetActor.hitDistance;

                        Vector3 ajustedCenterPot = centerPos + targetActor.cachedTransform.forward * (targetDistance * 0.5f);
                        ajustedCenterPot.y += heightOffset;

                        battleCamera.ChangeFocus(ajustedCenterPot, isInstant, changeTime, changeMode, del);
                    }
                    break;
                case CameraFocusEntity.AttackerTargetCenterWhenAttack:
                    {
                        Vector3 centerPos = Util.zeroVec3;
                        foreach (int actorId in focusActorIdList)
                        {
                            BattleActor actor = mIdActorDict[actorId];
                            centerPos += actor.GetFixedTrans(dummyPoint).position;
                        }
                        centerPos /= focusActorIdList.Count;
                        centerPos.y += heightOffset;
                        battleCamera.ChangeFocus(centerPos, isInstant, changeTime, changeMode, del);
                    }
                    break;
            }
        }

        #region 闭塞相关
        bool IsInFrontLine(Camp camp, int actorId)
        {
            BattleActor actor = mIdActorDict[actorId];
            if (camp == Camp.Self)
            {
                if (actor.cachedTransform.position.z > mTeamCenterSpot.position.z)
                {//in front line
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (camp == Camp.Enemy)
            {
                if (actor.cachedTransform.position.z > mEnemyTeamCenterSpot.position.z)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        
        public void ClearEffectListThatHangOnAllActors()
        {
            List<BattleEffect> effectList;
            foreach (KeyValuePair<int, List<BattleEffect>> pair in mEffectListThatHangOnActorDic)
            {
                effectList = pair.Value;
                foreach (BattleEffect effect in effectList)
                {
                    if (effect != null)
                    {
                        effect.DoDestroy(false);
                    }
                }
                effectList.Clear();
            }
            mEffectListThatHangOnActorDic.Clear();
        }

        public void ClearEffectListThatHangOnActor(int actorId)
        {
            List<BattleEffect> effectList;

            if (mEffectListThatHangOnActorDic.TryGetValue(actorId, out effectList))
            {
                foreach (BattleEffect effect in effectList)
                {
                    if (effect != null)
                    {
                        effect.DoDestroy(false);
                    }
                }
                effectList.Clear();
            }
        }

        #region 黑暗相关

        void ChangeRenererListLayer(RendererList rendererList, int theLayer)
        {
            foreach (RendererList.RendererEnt rendererEnt in rendererList.rendererEntArr)
            {
                if (rendererEnt.gameobject != null)
                {
                    rendererEnt.gameobject.layer = theLayer;
                }
            }
        }
        #endregion





        void onOnePlotSoundFinished(object userData)
        {
            int channel = (int)userData;

            PlotAudioSrcExt extInfo;
            if (mChannelAndPlayingPlotAudioSrcDic.TryGetValue(channel, out extInfo))
            {
                extInfo.audioSrc.Stop();
                extInfo.audioSrc.enabled = false;
                mChannelAndPlayingPlotAudioSrcDic.Remove(channel);
                mUnusedPlotAudioSrcStack.Push(extInfo.audioSrc);
            }
        }

        public void PlayPlotSound(int soundId, bool is3D, float volume, int channel, float delay)
        {
            if (mHasPlotSound)
            {
                AudioClip audioClip = BattleSoundMgr.Instance.GetAudioClip(soundId);

                PlotAudioSrcExt extInfo;
                if (mChannelAndPlayingPlotAudioSrcDic.TryGetValue(channel, out extInfo))
                {
                    Timer.Instance.StopDelay(extInfo.delayId, false);

                    extInfo.audioSrc.Stop();
                    extInfo.audioSrc.clip = audioClip;
                    extInfo.audioSrc.volume = volume;
                    extInfo.audioSrc.PlayDelayed(delay);

                    extInfo.delayId = Timer.Instance.StartDelay(delay + audioClip.length + 0.05f, false, onOnePlotSoundFinished, channel);
                }
                else if (mUnusedPlotAudioSrcStack.Count > 0)
                {
                    AudioSource audioSrc = mUnusedPlotAudioSrcStack.Pop();
                    audioSrc.enabled = true;
                    audioSrc.clip = audioClip;
                    audioSrc.volume = volume;
                    audioSrc.PlayDelayed(delay);

                    PlotAudioSrcExt newExtInfo = new PlotAudioSrcExt();
                    newExtInfo.audioSrc = audioSrc;
                    mChannelAndPlayingPlotAudioSrcDic.Add(channel, newExtInfo);
                    

                    //该委托用来回收
                    newExtInfo.delayId = Timer.Instance.StartDelay(delay + audioClip.length + 0.05f, false, onOnePlotSoundFinished, channel);
                }
            }
        }

        public void StopAllPlotSound()
        {
            if (mHasPlotSound)
            {
                foreach (KeyValuePair<int, PlotAudioSrcExt> pair in mChannelAndPlayingPlotAudioSrcDic)
                {
                    pair.Value.audioSrc.Stop();
                    pair.Value.audioSrc.enabled = false;
                    //Timer没有结束，是Delay播放
                    mUnusedPlotAudioSrcStack.Push(pair.Value.audioSrc);
                }
                mChannelAndPlayingPlotAudioSrcDic.Clear();
            }
        }

        public void PlayEffectAudio(string effectId, SkillSound skillSound)
        {
            AudioSourceInfo effectAudioSrcInfo;
            if (skillSound != null && mBigEffectAudioSourceInfoDic.TryGetValue(effectId, out effectAudioSrcInfo))
            {
                int count = skillSound.SoundID.Count;
                if (skillSound.Delay.Count == 0)
                {
                    for (int i = 0; i < count; ++i)
                    {
                        effectAudioSrcInfo.Play(skillSound.SoundID[i], 0f);
                    }
                }
                else
                {
                    for (int i = 0; i < count; ++i)
                    {
                        effectAudioSrcInfo.Play(skillSound.SoundID[i], skillSound.Delay[i]);
                    }
                }
            }
        }

        void onBkgMusicFadeStoppingFinish(object userData)
        {
            int musicId = (int)userData;
            if (musicId != 0)
            {
                PlayBkgMusic(musicId, false);
            }
        }

        public void PlayBkgMusic(int musicId, bool replayIfSame)
        {
            if (mBkgMusicAudioSource != null)
            {
                if (musicId == 0)
                {
                    if (mBkgMusicAudioSource.isPlaying)
                    {
                        mSoundFadeStopping.FadeStop(onBkgMusicFadeStoppingFinish, musicId);
                    }
                }
                else
                {
                    AudioClip audioClip = BattleSoundMgr.Instance.GetAudioClip(musicId);
                    if (mBkgMusicAudioSource.isPlaying)
                    {
                        if (mBkgMusicAudioSource.clip == audioClip)
                        {
                            if (replayIfSame)
                            {
                                mSoundFadeStopping.FadeStop(onBkgMusicFadeStoppingFinish, musicId);
                            }
                        }
                        else
                        {
                            mSoundFadeStopping.FadeStop(onBkgMusicFadeStoppingFinish, musicId);
                        }
                    }
                    else
                    {
                        mBkgMusicAudioSource.clip = audioClip;
                        mBkgMusicAudioSource.volume = BattleSoundMgr.Instance.GetVolume(musicId);
                        mBkgMusicAudioSource.Play();
                    }
                }
            }
        }

        public void StopActorEffect(string effectAssetId)
        {

        }

        public void PlayActorEffect(string effectAssetId, BattleEffectInfo info, EffectFinishDelegate del)
        {
            GameObject effectGameObj;
            object[] uids = new object[2];
            uids[0] = effectAssetId;
            uids[1] = del;

            if (mBattleEffectDic.TryGetValue(effectAssetId, out effectGameObj))
            {
                //场景特效
                if (info.effectStartCfg.isFixedScenePositionMode)
                {
                    GameObject instEffectGameObj = GameObject.Instantiate(effectGameObj) as GameObject;
                    if (mSceneIsInDark)
                    {
                        RendererList rendererList = instEffectGameObj.GetComponent<RendererList>();
                        mBrightRendererListCollection.Add(rendererList);
                        mBrightRendererOrginLayerCollection.Add(rendererList.gameObject.layer);
                        ChangeRenererListLayer(rendererList, mBrightLayer);
                    }

                    instEffectGameObj.SetActive(true);
                    BattleEffect battleEffect = instEffectGameObj.GetComponent<BattleEffect>();
                    Transform transform = instEffectGameObj.transform;

                    mRunningBattleEffectDic.Add(instEffectGameObj.GetInstanceID(), instEffectGameObj);

                    #region 放置特效
                    if (info.useDestPos)
                    {
                        transform.position = info.destPos;
                        transform.Rotate(Util.upVec3, info.rotAngleWhenSceneEffect);
                    }
                    else
                    {
                        switch (info.effectStartCfg.fixedScenePosition)
                        {
                            case FixedScenePosition.CampCenter:
                                {
                                    Vector3 campForward;
                                    if (info.destCamp == Camp.Self)
                                    {
                                        campForward = GetCampForward(Camp.Enemy);

                                        transform.position = mTeamCenterSpot.position;
                                        transform.Rotate(Util.upVec3, 180f);
                                    }
                                    else
                                    {
                                        campForward = GetCampForward(Camp.Self);
                                        transform.position = mEnemyTeamCenterSpot.position;
                                    }
                                }
                                break;
                            case FixedScenePosition.HorizontalCenter:
                                {
                                    Vector3 campForward;
                                    bool isInFrontLine = IsInFrontLine(info.destCamp, info.destActorId);
                                    if (info.destCamp == Camp.Self)
                                    {
                                        campForward = GetCampForward(Camp.Enemy);

                                        if (isInFrontLine)
                                        {
                                            transform.position = GetActorSpotPos(Camp.Self, 1);
                                        }
                                        else
                                        {
                                            transform.position = GetActorSpotPos(Camp.Self, 4);
                                        }
                                        transform.Rotate(Util.upVec3, 180f);
                                    }
                                    else
                                    {
                                        campForward = GetCampForward(Camp.Self);
                                        if (isInFrontLine)
                                        {
                                            transform.position = GetActorSpotPos(Camp.Enemy, 1);
                                        }
                                        else
                                        {
                                            transform.position = GetActorSpotPos(Camp.Enemy, 4);
                                        }
                                    }
                                }
                                break;
                        }
                    }


                    
                    battleEffect.Init(
                        info.effectStartCfg.lifeTime, 
                        info.effectStartCfg.isForever, 
                        onSceneEffectDestroy, 
                        null);
                    #endregion

                    Timer.Instance.StartDelay(info.effectStartCfg.endEventTime, onEffectEndEventHappen, uids);
                }
                else
                {
                    BattleActor actor;
                    if (mIdActorDict.TryGetValue(info.actorId, out actor))
                    {
                        bool reallyPlay;
                        ForeverActorEffectElem elem = null;
                        if (info.onlyRunOneInOneActor)
                        {
                            string key = string.Format("{0}_{1}", info.actorId, effectAssetId);
                            if (mRunningSingleEffectDic.TryGetValue(key, out elem))
                            {
                                ++elem.relCount;
                                reallyPlay = false;
                            }
                            else
                            {
                                elem = new ForeverActorEffectElem();
                                elem.relCount = 1;
                                mRunningSingleEffectDic.Add(key, elem);

                                reallyPlay = true;
                            }
                        }
                        else
                        {
                            reallyPlay = true;
                        }

                        if (reallyPlay)
                        {
                            GameObject instEffectGameObj = GameObject.Instantiate(effectGameObj) as GameObject;
                            if (!info.onlyRunOneInOneActor)
                            {
                                mRunningBattleEffectDic.Add(instEffectGameObj.GetInstanceID(), instEffectGameObj);//放到这里，这个字典里面的复制在挂载到actor身上指，被挂载到actor身上的对象的文件在角色身上destroy回调中mEffectListThatHangOnActorDic处理
                            }

                            if (mSceneIsInDark)
                            {
                                RendererList rendererList = instEffectGameObj.GetComponent<RendererList>();
                                mBrightRendererListCollection.Add(rendererList);
                                mBrightRendererOrginLayerCollection.Add(rendererList.gameObject.layer);
                                ChangeRenererListLayer(rendererList, mBrightLayer);
                            }

                            instEffectGameObj.SetActive(true);
                            BattleEffect battleEffect = instEffectGameObj.GetComponent<BattleEffect>();
                            if (info.onlyRunOneInOneActor && elem != null)
                            {
                                elem.effect = battleEffect;
                            }
                            Transform transform = instEffectGameObj.transform;
                            if (!info.effectStartCfg.isLocalScale)
                            {
                                transform.localScale = info.effectStartCfg.scale;
                            }

                            Transform bip = actor.GetBone(info.effectStartCfg.bindBoneName);
                            if (bip == null)
                            {
                                throw new UnityException("effectAssetId = " + effectAssetId);
                            }

                            transform.parent = bip;
                            transform.localPosition = info.effectStartCfg.localPos;
                            transform.localRotation = info.effectStartCfg.localRotation;
                            if (info.effectStartCfg.isLocalScale)
                            {
                                transform.localScale = info.effectStartCfg.scale;
                            }

                            if (info.effectStartCfg.isFollowParent && !info.onlyRunOneInOneActor)//不运行一个角色上挂载一个类型特效的，不必添加到特效链表
                            {
                                List<BattleEffect> effectList;
                                if (!mEffectListThatHangOnActorDic.TryGetValue(info.actorId, out effectList))
                                {
                                    effectList = new List<BattleEffect>();
                                    mEffectListThatHangOnActorDic.Add(info.actorId, effectList);
                                }
                                effectList.Add(battleEffect);
                            }


                            object[] destroyUids = new object[3];
                            destroyUids[0] = info.onlyRunOneInOneActor;
                            destroyUids[1] = info.actorId;
                            destroyUids[2] = effectAssetId;

                            battleEffect.Init(
                                info.effectStartCfg.lifeTime,
                                info.effectStartCfg.isForever, 
                                onEffectDestroy,
                                destroyUids);

                            #region 定向运动
                            if (info.effectDestCfg.hasDest)
                            {
                                Vector3 destPos;
                                if (info.useDestPos)
                                {
                                    destPos = info.destPos;
                                }
                                else
                                {
                                    BattleActor destActor;
                                    if (mIdActorDict.TryGetValue(info.destActorId, out destActor))
                                    {
                                        Transform dummyPointTrans = destActor.GetFixedTrans(info.effectDestCfg.HitDestFixedPos);
                                        destPos = dummyPointTrans.position;
                                    }
                                    else
                                    {
                                        Timer.Instance.StartDelay(info.effectStartCfg.endEventTime, onEffectEndEventHappen, uids);
                                        throw new UnityException(string.Format("destActor not found ! effect Id = {0} destActor Id = {1}", effectAssetId, info.destActorId));
                                    }
                                }


                                battleEffect.effectMoveFinishEvent += onEffectMoveFinish;
                                battleEffect.MoveTo(destPos, info.effectDestCfg.moveMode, info.effectDestCfg.speed, info.effectDestCfg.angle, uids);
                            }
                            else
                            {
                                Timer.Instance.StartDelay(info.effectStartCfg.endEventTime, onEffectEndEventHappen, uids);
                            }
                            #endregion
                        }
                        else
                        {
                            Timer.Instance.StartDelay(info.effectStartCfg.endEventTime, onEffectEndEventHappen, uids);
                        }


                    }
                    else
                    {
                        Timer.Instance.StartDelay(info.effectStartCfg.endEventTime, onEffectEndEventHappen, uids);
                        throw new UnityException(string.Format("actor not found ! effect Id = {0} actor Id = {1}", effectAssetId, info.actorId));
                    }
                }
            }
            else
            {
                Timer.Instance.StartDelay(info.effectStartCfg.endEventTime, onEffectEndEventHappen, uids);
                throw new UnityException("effect not found! effectId = " + effectAssetId);
            }
        }

        public void DestoryAllRunningBattleEffect()
        {
            foreach (KeyValuePair<int, GameObject> pair in mRunningBattleEffectDic)
            {
                GameObject gameObj = pair.Value;
                GameObject.Destroy(gameObj);
            }
            mRunningBattleEffectDic.Clear();
        }

        public void GetEffectTimeEventArr(string effectId, out TimeEvent[] timeEventArr)
        {
            GameObject effect;
            if (mBattleEffectDic.TryGetValue(effectId, out effect))
            {
                timeEventArr = effect.GetComponent<BattleEffect>().timeEventArr;
            }
            else
            {
                timeEventArr = null;
            }
        }

        public void CreateActorFromLoadedAsset(
            ActorInfo actorInfo, 
            out GameObject actorGameObj, 
            out Animation actorAnim,
            out Animation mountAnim,
            out List<Renderer> rendererList)
        {
            UnityEngine.Object actorAsset = mBattleActorResMgr.GetActorAsset(actorInfo.assetId);
            UnityEngine.Object actorObj = UnityEngine.Object.Instantiate(actorAsset);
            actorGameObj = actorObj as GameObject;

            Transform actorTrans = actorGameObj.transform;
            actorGameObj.SetActive(true);

            
            Transform meshTrans = actorTrans.FindChild("Mesh");
            actorAnim = meshTrans.animation;


            UnityEngine.Object mountAsset = mBattleActorResMgr.GetMountAsset(actorInfo.mountAssetId);
            GameObject mountGameObj = GameObject.Instantiate(mountAsset) as GameObject;
            MountCfg mountCfg = mountGameObj.GetComponent<MountCfg>();

            Transform mountTrans = mountGameObj.transform;

            Transform meshTrans2 = mountCfg.mesh;
            mountAnim = meshTrans2.animation;
            
            mTmpVec3 = mountTrans.localScale;
            mountTrans.parent = actorTrans;
            mountTrans.localPosition = Util.zeroVec3;
            mountTrans.localRotation = Util.indentityQuaternion;
            mountTrans.localScale = mTmpVec3;

            meshTrans.parent = mountCfg.actorMeshPosPoint;
            meshTrans.localPosition = Util.zeroVec3;


            Renderer[] rendererArr = actorGameObj.GetComponentsInChildren<Renderer>();
            rendererList = new List<Renderer>();
            rendererList.AddRange(rendererArr);
        }

        public GameObject GetEffect(string effectId)
        {
            return mBattleEffectDic[effectId];
        }

        public void CreateAllActor(ActorListInfo listInfo)
        {
            if (mActorCreated)
            {
                return;
            }

            BattleActor actor;

            List<ActorInfo> actorInfoList = listInfo.actorInfoList;
            int actorCnt = actorInfoList.Count;

            Vector3 scale = Vector3.one;
            for (int i = 0; i < actorCnt; ++i)
            {
                actor = BattleActor.CreateInstanceFromAsset(actorInfoList[i].assetId, mBattleActorResMgr);
                if (null == actor)
                {
                    throw new UnityException("null == actor");
                }
                actor.Init(actorInfoList[i].assetId);

                if (actorInfoList[i].hasMount)
                {
                    UnityEngine.Object mountAsset = mBattleActorResMgr.GetMountAsset(actorInfoList[i].mountAssetId);
                    GameObject mountGameObj = GameObject.Instantiate(mountAsset) as GameObject;
                    actor.SetupMount(mountGameObj);
                }

                actor.cachedGameobject.AddComponent<RendererList>().Collect();
                actor.cachedTransform.parent = unusedActorRootTrans;
                
                scale = actor.cachedTransform.localScale * actorInfoList[i].scale;//scale
                actor.cachedTransform.localScale = scale;

                actor.actorAnimFinishEvent += onActorAnimFinishEvent;

                mIdActorDict.Add(actorInfoList[i].id, actor);
                actor.actorId = actorInfoList[i].id;
            }

            if (closeActorBodyEffect)
            {
                CloseAllActorBodyEffect();
            }

            mActorCreated = true;
        }

        public void CloseAllActorBodyEffect()
        {
            BattleActor actor;
            foreach (KeyValuePair<int, BattleActor> pair in mIdActorDict)
            {
                actor = pair.Value;
                actor.CloseBodyEffect();
            }
        }

        /// <summary>
        /// 根据SVR调整站位返回空格子表，表中的数据表示gridId对应的模型id，0表示空，
        /// </summary>
        /// <param name="resInfoList"></param>
        /// <returns></returns>
        public List<int> AjustSelfFormation(List<BattleGrid.ResInfo> resInfoList)
        {
            mUsedSelfActorDic.Clear();

            List<int> gridIdMdlIdList = new List<int>(6);
            for (int i = 0; i < 6; ++i)
            {
                gridIdMdlIdList.Add(0);
            }

            BattleActor actor;
            foreach (BattleGrid.ResInfo resInfo in resInfoList)
            {
                actor = mIdActorDict[resInfo.modelId];
                mUsedSelfActorList[resInfo.gridId] = actor;

                actor.cachedTransform.position = GetActorSpotPos(Camp.Self, resInfo.gridId);
                gridIdMdlIdList[resInfo.gridId] = resInfo.modelId;
                mUsedSelfActorDic.Add(resInfo.modelId, resInfo.gridId);
            }

            for (int i = 0; i < 6; ++i)
            {
                if (gridIdMdlIdList[i] == 0)//不能遍历字典，会出错
                {
                    mUsedSelfActorList[i] = null;
                }
            }

            return gridIdMdlIdList;
        }

        /// <summary>
        /// 放置对应阵位上的角色返回一个表示新角色是否替换了原来阵位上角色的布尔值
        /// </summary>
        /// <param name="camp"></param>
        /// <param name="spotIdx"></param>
        /// <param name="preActorId">传出原先角色的ID</param>
        /// <returns></returns>
        public bool PlaceActorAndGetWhetherReplaceOrNot(int actorId, Camp camp, int spotIdx, out int preActorId)
        {
            preActorId = 0;

            bool replaced;

            BattleActor actor;
            if (mIdActorDict.TryGetValue(actorId, out actor))
            {
                mRoadActorDic.Remove(actorId);


                bool isJustTheSameOne;
                if (camp == Camp.Self)
                {
                    if (null == mUsedSelfActorList[spotIdx])
                    {//没有换掉..
                        isJustTheSameOne = false;
                        replaced = false;
                    }
                    else
                    {
                        //就是同样的那个，啥都没做..其实没有必要操作..优化以提高效率
                        preActorId = mUsedSelfActorList[spotIdx].actorId;
                        if (preActorId == actorId)
                        {
                            isJustTheSameOne = true;
                        }
                        else
                        {
                            isJustTheSameOne = false;
                        }

                        //换掉了..原来的replace the old one
                        if (isJustTheSameOne)
                        {
                            replaced = false;
                        }
                        else
                        {
                            replaced = true;
                            mUsedSelfActorList[spotIdx].cachedTransform.parent = unusedActorRootTrans;
                            mUsedSelfActorDic.Remove(preActorId);
                        }
                    }

                    actor.cachedTransform.parent = battleSelfTrans;
                    actor.cachedTransform.position = mActorSpotList[spotIdx].position;
                    actor.ChangeLookDirection(Vector3.forward, true, false, 0f, null, null);

                    if (!isJustTheSameOne)
                    {
                        //换上了新的..the new one replace the old one
                        mUsedSelfActorList[spotIdx] = actor;

                        if (mUsedSelfActorDic.ContainsKey(actorId))
                        {
                            mUsedSelfActorDic[actorId] = spotIdx;
                        }
                        else
                        {
                            mUsedSelfActorDic.Add(actorId, spotIdx);
                        }
                    }
                }
                else if (camp == Camp.Enemy)
                {
                    if (null == mUsedEnemyActorList[spotIdx])
                    {//没有换掉..
                        isJustTheSameOne = false;
                        replaced = false;
                    }
                    else
                    {
                        //就是同样的那个，啥都没做..其实没有必要操作..优化以提高效率
                        preActorId = mUsedEnemyActorList[spotIdx].actorId;
                        if (preActorId == actorId)
                        {
                            isJustTheSameOne = true;
                        }
                        else
                        {
                            isJustTheSameOne = false;
                        }

                        //换掉了..原来的replace the old one
                        if (isJustTheSameOne)
                        {
                            replaced = false;
                        }
                        else
                        {
                            replaced = true;
                            mUsedEnemyActorList[spotIdx].cachedTransform.parent = unusedActorRootTrans;
                            mUsedEnemyActorDic.Remove(preActorId);
                        }
                    }

                    if (!isJustTheSameOne)//AddSpeed优化，其实这样好像不影响画面表现，不判断也行，但判断后可以防止从新赋值修改父节点坐标造成镜头抖动
                    {
                        actor.cachedTransform.parent = battleEnemyTrans;
                        actor.cachedTransform.position = mActorSpotList[spotIdx + 6].position;
                        actor.ChangeLookDirection(-Vector3.forward, true, false, 0f, null, null);

                        //换上了新的..the new one replace the old one
                        mUsedEnemyActorList[spotIdx] = actor;


                        if (mUsedEnemyActorDic.ContainsKey(actorId))
                        {
                            mUsedEnemyActorDic[actorId] = spotIdx;
                        }
                        else
                        {
                            mUsedEnemyActorDic.Add(actorId, spotIdx);
                        }
                    }
                }
                else
                {
                    throw new UnityException("wrong!");
                }

                actor.SetVisible(true);

                actor.dieStatus = false;
            }
            else
            {
                throw new UnityException("actor not found");
            }

            return replaced;
        }

        /// <summary>
        /// 如果要播放开场动画，死亡动画之后调用，死亡动画播放完之前角色还在原处
        /// 否则 直接挂接到unusedactorroot上，因为剧情或者胜利动画的角色会挂接到roleroottransform上
        /// </summary>
        /// <param name="actorId"></param>
        /// <param name="worldPos"></param>
        /// <param name="forward"></param>
        public void PlaceActorOnWorldPos(int actorId, Vector3 worldPos, Vector3 forward)
        {
            BattleActor actor = mIdActorDict[actorId];
            actor.SetVisible(true);
            actor.cachedTransform.parent = mRoadActorRootTrans;
            mRoadActorDic[actorId] = actor;

            actor.SetPos(worldPos);
            actor.ChangeLookDirection(forward, true, false, 0f, null, null);
            actor.DirectPlayAnim("Idle", true, string.Empty);
        }

        public void PlaceActorOnSpotOfOneFight(int actorId, int fightSpotIdx, Camp camp, int actorSpotIdx, Vector3 offset)
        {
            Vector3 worldPos = GetActorSpotPosOnOneFightSpot(fightSpotIdx, camp, actorSpotIdx) + offset;
            Vector3 forward = GetCampForward(camp);

            PlaceActorOnWorldPos(actorId, worldPos, forward);
        }

        public Vector3 GetFightFightSpotPos(int fightSpotIdx)
        {
            return mFightSpotList[fightSpotIdx].position;
        }

        public void MoveActorToSpotOfOneFight(int actorId, int fightSpotIdx, Camp camp, int actorSpotIdx, BattleActor.ActorMoveFinishDelegate del)
        {
            BattleActor actor = mIdActorDict[actorId];

            Vector3 pos = GetActorSpotPosOnOneFightSpot(fightSpotIdx, camp, actorSpotIdx);
            actor.MoveToPos(pos, ActorMoveMode.Fast, false, true, teamMoveSpeed, null, del, null);
        }

        public bool IsActorVisible(int actorId)
        {
            BattleActor actor;
            if (mIdActorDict.TryGetValue(actorId, out actor))
            {
                return actor.IsVisible();
            }
            else
            {
                throw new UnityException("actor not found");
            }
        }

        public void SetActorVisible(int actorId, bool visible)
        {
            BattleActor actor;
            if (mIdActorDict.TryGetValue(actorId, out actor))
            {
                actor.SetVisible(visible);
            }
            else
            {
                throw new UnityException("actor not found");
            }
        }

        /// <summary>
        /// 如果阵位上没有角色，那么返回0
        /// </summary>
        /// <param name="camp"></param>
        /// <param name="spotIdx"></param>
        /// <returns></returns>
        public int GetActorId(Camp camp, int spotIdx, out bool isNull)
        {
            List<BattleActor> actorList;
            if (camp == Camp.Self)
            {
                actorList = mUsedSelfActorList;
            }
            else
            {
                actorList = mUsedEnemyActorList;
            }

            if (actorList[spotIdx] == null)
            {
                isNull = true;
                return 0;
            }
            else
            {
                isNull = false;
                return actorList[spotIdx].actorId;
            }
        }

        /// <summary>
        /// 获取一个阵营的角色数
        /// </summary>
        /// <param name="camp"></param>
        /// <returns></returns>
        public int GetActorCountInTeam(Camp camp)
        {
            if (camp == Camp.Self)
            {
                return mUsedSelfActorDic.Count;
            }
            else
            {
                return mUsedEnemyActorDic.Count;
            }
        }

        public bool RemoveOneActorFromTeamAndReturnWhetherExecuteRemove(int actorId, bool mustHide)
        {
            BattleActor actor;
            if (mIdActorDict.TryGetValue(actorId, out actor))
            {
                List<BattleActor> tmpList = null;
                Dictionary<int, int> tmpDic = null;

                Transform parent = actor.cachedTransform.parent;

                bool isInCurBattle;
                if (parent == battleSelfTrans)
                {
                    tmpList = mUsedSelfActorList;
                    tmpDic = mUsedSelfActorDic;
                    isInCurBattle = true;
                }
                else if (parent == battleEnemyTrans)
                {
                    tmpList = mUsedEnemyActorList;
                    tmpDic = mUsedEnemyActorDic;
                    isInCurBattle = true;
                }
                else
                {
                    isInCurBattle = false;
                }

                if (isInCurBattle)
                {
                    int spotIdx;
                    if (tmpDic.TryGetValue(actorId, out spotIdx))
                    {
                        ClearEffectListThatHangOnActor(actorId);

                        if (mustHide)
                        {
                            tmpList[spotIdx].cachedTransform.parent = unusedActorRootTrans;
                        }
                        else
                        {
                            if (actor.hasDeadBody)
                            {
                                tmpList[spotIdx].cachedTransform.parent = deadActorBodyRootTrans;
                            }
                            else
                            {
                                tmpList[spotIdx].cachedTransform.parent = unusedActorRootTrans;
                            }
                        }
                        
                        tmpList[spotIdx] = null;
                        tmpDic.Remove(actorId);
                    }
                }

                return isInCurBattle;
            }
            else
            {
                throw new UnityException("actor not found");
            }
        }

        public void RemoveAllDeadBodys()
        {
            if (deadActorBodyRootTrans.childCount > 0)
            {
                Transform trans;
                List<Transform> tmpList = new List<Transform>(deadActorBodyRootTrans.childCount);
                for (int i = 0; i < deadActorBodyRootTrans.childCount; ++i)
                {
                    trans = deadActorBodyRootTrans.GetChild(i);
                    tmpList.Add(trans);
                }
                foreach (Transform tran in tmpList)
                {
                    tran.parent = unusedActorRootTrans;
                }
                tmpList.Clear();
            }
        }

        void onChangeActorAlphaFinish(BattleActor actor, object userData)
        {
            object[] uids = userData as object[];
            if (uids != null)
            {
                ChangeActorAlphaFinishDelegate del = (ChangeActorAlphaFinishDelegate)uids[1];
                if (del != null)
                {
                    int actorId = (int)uids[0];
                    del(actorId);
                }
            }
        }

        public void ChangeActorAlpha(int actorId, float destAlpha, float timeSpan, ChangeActorAlphaFinishDelegate del)
        {
            BattleActor actor = mIdActorDict[actorId];
            if (actor == null)
            {
                throw new UnityException("actor not found");
            }

            object[] uids = new object[2];
            uids[0] = actorId;
            uids[1] = del;

            actor.ChangeAlpha(destAlpha, timeSpan, onChangeActorAlphaFinish, uids);
        }

        void onChangeActorLookDirFinish(BattleActor actor, object userData)
        {
            object[] uids = userData as object[];
            if (uids != null)
            {
                ChangeActorLookDirFinishDelegate del = (ChangeActorLookDirFinishDelegate)uids[1];
                if (del != null)
                {
                    int actorId = (int)uids[0];
                    del(actorId);
                }
            }
        }

        public void ChangeLookDirection(int actorId, Vector3 destPos, bool isInstant, bool useSpecifiedSpeed, float speed, ChangeActorLookDirFinishDelegate del)
        {
            BattleActor actor = mIdActorDict[actorId];
            if (actor == null)
            {
                throw new UnityException("actor not found");
            }

            Vector3 pos = actor.cachedTransform.position;
            Vector3 dir = destPos - pos;
            dir.Normalize();


            object[] uids = new object[2];
            uids[0] = actorId;
            uids[1] = del;

            actor.ChangeLookDirection(dir, isInstant, useSpecifiedSpeed, speed, onChangeActorLookDirFinish, uids);
        }

        public void ChangeLookDirection(int actorId, float angle, bool isInstant, ChangeActorLookDirFinishDelegate del)
        {
            BattleActor actor = mIdActorDict[actorId];

            object[] uids = new object[2];
            uids[0] = actorId;
            uids[1] = del;

            actor.ChangeLookDirection(angle, isInstant, false, 0f, onChangeActorLookDirFinish, uids);
        }

        public void StopChangingLookDirection(int actorId)
        {
            BattleActor actor = mIdActorDict[actorId];
            actor.StopChangingLookDirction();
        }

        public void ClearTeam(Camp camp)
        {
            List<BattleActor> tmpList = null;

            if (camp == Camp.Self)
            {
                tmpList = mUsedSelfActorList;
                mUsedSelfActorDic.Clear();
            }
            else if (camp == Camp.Enemy)
            {
                tmpList = mUsedEnemyActorList;
                mUsedEnemyActorDic.Clear();
            }



            for (int i = 0; i < 6; ++i)
            {
                if (tmpList[i] != null)
                {
                    tmpList[i].cachedTransform.parent = unusedActorRootTrans;

                    tmpList[i] = null;
                }
            }
        }



        /// <summary>
        /// 计算远过程计时，遮挡渲染队列，更换渲染器队列
        /// </summary>
        /// <param name="sceneGameObj"></param>
        public void InitSceneRenderConfig(GameObject sceneGameObj)
        {
            Shader depthOnly = Resources.Load<Shader>("Shaders/DepthOnly");


            mTransparentMeshRdListInSceneDic = new Dictionary<int, List<Renderer>>();

            Transform sceneTrans = sceneGameObj.transform;
            int terrainCameraLayer = LayerMask.NameToLayer("TerrainCamera");
            int playerCamLayer = LayerMask.NameToLayer("PlayerCam");
            int sceneLayer = LayerMask.NameToLayer("Scene");

            int waterSceneLayer = LayerMask.NameToLayer("WaterScene");
            int waterPlayerCamLayer = LayerMask.NameToLayer("WaterPlayerCam");
            int waterTerrCamLayer = LayerMask.NameToLayer("WaterTerrainCam");

            int middleLayer = LayerMask.NameToLayer("Middle");
            int depthOnlyCamLayer = LayerMask.NameToLayer("DepthOnlyCam");

            Renderer[] renderers = sceneTrans.GetComponentsInChildren<Renderer>(true);

            GameObject rendererGameObj;
            TransparentMeshMark transparentMeshMark;
            List<Renderer> rendererList;
            foreach (Renderer renderer in renderers)
            {
                renderer.castShadows = false;
                renderer.receiveShadows = false;

                rendererGameObj = renderer.gameObject;
                if (rendererGameObj.layer == playerCamLayer || rendererGameObj.layer == waterPlayerCamLayer)//不影响地形阴影的物体
                {
                    if (rendererGameObj.layer == playerCamLayer)
                    {
                        rendererGameObj.layer = sceneLayer;
                    }
                    else
                    {
                        rendererGameObj.layer = waterSceneLayer;
                    }

                    renderer.material.renderQueue = 3002;

                    transparentMeshMark = rendererGameObj.GetComponent<TransparentMeshMark>();
                    if (null != transparentMeshMark)
                    {
                        if (mTransparentMeshRdListInSceneDic.TryGetValue(transparentMeshMark.markId, out rendererList))
                        {
                            rendererList.Add(renderer);
                        }
                        else
                        {
                            rendererList = new List<Renderer>();
                            rendererList.Add(renderer);
                            mTransparentMeshRdListInSceneDic.Add(transparentMeshMark.markId, rendererList);
                        }
                        renderer.material.SetFloat("_Transparent", 1f);
                    }
                }
                else if (rendererGameObj.layer == waterSceneLayer)
                {
                    rendererGameObj.layer = waterTerrCamLayer;
                }
                else if (rendererGameObj.layer == middleLayer)
                {
                    GameObject dummyGameObj = GameObject.Instantiate(rendererGameObj) as GameObject;
                    dummyGameObj.layer = depthOnlyCamLayer;
                    dummyGameObj.renderer.material.shader = depthOnly;
                }
                else
                {
                    rendererGameObj.layer = terrainCameraLayer;
                }
            }
        }

        void InitRoadSpot(GameObject sceneGameObj)
        {
            GameObject keyRoadSpotGameObj = sceneGameObj.transform.FindChild("KEY_spotGrp").gameObject;
            Transform keyRoadSpotTransform = keyRoadSpotGameObj.transform;
            mFightSpotList = new List<Transform>();
            Transform spotTrans;
            int index = 0;
            while (true)
            {
                spotTrans = keyRoadSpotTransform.FindChild("KEY_spot" + index);
                if (null == spotTrans)
                {
                    break;
                }

                mFightSpotList.Add(spotTrans);

                if (Mathf.Abs(spotTrans.position.y) - 0.01f > 0f)
                {
                    spotTrans.position = new Vector3(spotTrans.position.x, 0f, spotTrans.position.z);
                }
                spotTrans.renderer.enabled = false;
                ++index;
            }
        }

        public int GetRoadSpotCount()
        {
            return mFightSpotList.Count;
        }

        Dictionary<int, int> mMainActorCheckCollideActorDic = new Dictionary<int, int>();//所有需要做碰撞切换特殊材质的角色Id
        Stack<int> mDoCollideTmpStack = new Stack<int>();

        void DoCheckCollide()
        {
            if (mMainActorCheckCollideActorDic.Count > 0)
            {
                mDoCollideTmpStack.Clear();

                foreach (KeyValuePair<int, int> pair in mMainActorCheckCollideActorDic)
                {
                    int mainActorId = pair.Key;
                    int actorId = pair.Value;
                    BattleActor mainActor = mIdActorDict[mainActorId];
                    BattleActor actor = mIdActorDict[actorId];


                    if (IsActorExistInCurrentTeam(mainActor))
                    {
                        float distance = mainActor.idleRadius + actor.idleRadius;
                        if ((mainActor.cachedTransform.position - actor.cachedTransform.position).sqrMagnitude > distance * distance)
                        {
                            actor.ChangeAlpha(1f, 0f, null, null);
                            actor.SwapCharBodyMatForCollide(false);

                            mDoCollideTmpStack.Push(mainActorId);
                        }
                    }
                    else
                    {
                        actor.ChangeAlpha(1f, 0f, null, null);
                        actor.SwapCharBodyMatForCollide(false);

                        mDoCollideTmpStack.Push(mainActorId);
                    }
                }
                while (mDoCollideTmpStack.Count > 0)
                {
                    int tmpActorId = mDoCollideTmpStack.Pop();
                    mMainActorCheckCollideActorDic.Remove(tmpActorId);
                }
            }
        }

        void CollideCheck(BattleActor mainActor, Dictionary<int, int> excludeActorIdDic)
        {
            int checkActorId;
            float destAlpha = 0.3f;
            for (int i = 0; i < 6; ++i)
            {
                if (mUsedSelfActorList[i] != null)
                {
                    if (mUsedSelfActorList[i] != mainActor)
                    {
                        checkActorId = mUsedSelfActorList[i].actorId;
                        if (!excludeActorIdDic.ContainsKey(checkActorId) && !mMainActorCheckCollideActorDic.ContainsKey(mainActor.actorId))
                        {
                            float distance = (mUsedSelfActorList[i].cachedTransform.position - mainActor.cachedTransform.position).sqrMagnitude;
                            float tmp = mainActor.idleRadius + mUsedSelfActorList[i].idleRadius;
                            if (distance < tmp * tmp)
                            {
                                mUsedSelfActorList[i].SwapCharBodyMatForCollide(true);
                                mUsedSelfActorList[i].ChangeAlpha(destAlpha, 0f, null, null);

                                mMainActorCheckCollideActorDic.Add(mainActor.actorId, checkActorId);
                            }
                        }
                    }
                }
                if (mUsedEnemyActorList[i] != null)
                {
                    if (mUsedEnemyActorList[i] != mainActor)
                    {
                        checkActorId = mUsedEnemyActorList[i].actorId;
                        if (!excludeActorIdDic.ContainsKey(checkActorId) && !mMainActorCheckCollideActorDic.ContainsKey(mainActor.actorId))
                        {
                            float distance = (mUsedEnemyActorList[i].cachedTransform.position - mainActor.cachedTransform.position).sqrMagnitude;
                            float tmp = mainActor.idleRadius + mUsedEnemyActorList[i].idleRadius;
                            if (distance < tmp * tmp)
                            {
                                mUsedEnemyActorList[i].SwapCharBodyMatForCollide(true);
                                mUsedEnemyActorList[i].ChangeAlpha(destAlpha, 0f, null, null);

                                mMainActorCheckCollideActorDic.Add(mainActor.actorId, checkActorId);
                            }
                        }
                    }
                }
            }
        }

        void onActorMoveFinish(BattleActor actor, ActorMoveMode actorMoveMode, object userData)
        {
            object[] uids = userData as object[];
            ActorMovingInfo actorMovingInfo = uids[0] as ActorMovingInfo;
            if (actorMovingInfo != null)
            {
                if (actorMovingInfo.shouldCheckCollide)
                {
                    CollideCheck(actor, actorMovingInfo.collideCheckExcludeActorIdDic);
                }
            }

            ActorMoveFinishDelegate del = (ActorMoveFinishDelegate)uids[1];
            if (del != null)
            {
                del(actorMovingInfo);
            }
        }

        void onActorRotateFinishBeforeMove(BattleActor actor, object userData)
        {
            object[] uids = userData as object[];
            ActorRotateFinishBeforeMoveDelegate del = (ActorRotateFinishBeforeMoveDelegate)uids[2];
            if (del != null)
            {
                del();
            }
        }

        void onActorAnimFinishEvent(BattleActor actor, string anim, object userData)
        {
            object[] uids = userData as object[];

            ActorAnimFinishDelegate del = (ActorAnimFinishDelegate)uids[1];
            if (del != null)
            {
                int actorId = (int)uids[0];
                del(actorId, anim);
            }
        }

        public int fightSpotCount
        {
            get
            {
                return mFightSpotList.Count;
            }
        }

        public void PlaceSelfTeamOnSpot(int nSpot)
        {
            mIsTeamMoving = false;

            Vector3 targetPt = mFightSpotList[nSpot].position;
            Vector3 posOffset = targetPt - mTeamCenterSpot.position;

            mCachedTrans.Translate(posOffset);
        }

        public void SetAllActiveVisibleExcept(bool visible, List<int> excpetActorIdList)
        {
            Dictionary<int, int> excpetActorIdDic = new Dictionary<int, int>();

            int actorCount;

            if (null != excpetActorIdList)
            {
                actorCount = excpetActorIdList.Count;

                for (int i = 0; i < excpetActorIdList.Count; ++i)
                {
                    excpetActorIdDic.Add(excpetActorIdList[i], excpetActorIdList[i]);
                }
            }


            int actorId;
            actorCount = mUsedSelfActorList.Count;
            for (int i = 0; i < actorCount; ++i)
            {
                if (null == mUsedSelfActorList[i])
                {
                    continue;
                }

                actorId = mUsedSelfActorList[i].actorId;
                if (excpetActorIdDic.ContainsKey(actorId))
                {
                    continue;
                }

                mUsedSelfActorList[i].SetVisible(visible);
            }


            actorCount = mUsedEnemyActorList.Count;
            for (int i = 0; i < actorCount; ++i)
            {
                if (null == mUsedEnemyActorList[i])
                {
                    continue;
                }

                actorId = mUsedEnemyActorList[i].actorId;
                if (excpetActorIdDic.ContainsKey(actorId))
                {
                    continue;
                }
                
                mUsedEnemyActorList[i].SetVisible(visible);
            }
        }

        public float MoveToSpot(int nSpot, bool instant, TeamMoveFinishDelegate del)
        {
            if (mIsTeamMoving)
            {
                throw new UnityException("Team is moving!");
            }


            if (instant)
            {
                mCachedTrans.position = mCachedTrans.position + (mFightSpotList[nSpot].position - mTeamCenterSpot.position);
                
                if (del != null)
                {
                    del();
                }

                mIsTeamMoving = false;
                return 0f;
            }



            mIsTeamMoving = true;

            mTeamMoveStartPt = mCachedTrans.position;
            mTeamMoveDelta = mFightSpotList[nSpot].position - mTeamCenterSpot.position;

            mCalculatedTeamMoveTime = mTeamMoveDelta.magnitude / teamMoveSpeed;
            mTeamMoveStartTime = Time.time;

            mTeamMoveUserData = del;

            return mCalculatedTeamMoveTime;
        }

        public void StartOrStopActorFootEffect(int actorId, bool start)
        {
            BattleActor actor = mIdActorDict[actorId];
            if (actor.runStickOnTerrain)
            {
                ActorEffectCfg actorEffectCfg = ActorEffectCfgMgr.Instance.GetActorEffectCfg("RunEffect");
                ActorEffectCfg.SubEffectInfo[] subEffectInfoArr = actorEffectCfg.subEffectInfoArr;
                string subEffectAssetId;

                if (start)
                {
                    BattleEffectInfo info = new BattleEffectInfo();
                    info.onlyRunOneInOneActor = true;
                    
                    foreach (ActorEffectCfg.SubEffectInfo subEffectInfo in subEffectInfoArr)
                    {
                        subEffectAssetId = subEffectInfo.subEffectAssetId;

                        info.actorId = actorId;
                        info.effectStartCfg = subEffectInfo.effectStartConfig;
                        info.effectDestCfg = subEffectInfo.effectDestConfig;

                        PlayActorEffect(subEffectAssetId, info, null);
                    }
                }
                else
                {
                    foreach (ActorEffectCfg.SubEffectInfo subEffectInfo in subEffectInfoArr)
                    {
                        subEffectAssetId = subEffectInfo.subEffectAssetId;

                        StopActorEffect(actorId, subEffectAssetId);
                    }
                }
            }
        }

        public void StartOrStopTeamFootEffect(bool start, Camp teamCamp)
        {
            Dictionary<int, int> usedActorDic = null;
            switch (teamCamp)
            {
                case Camp.Self:
                    usedActorDic = mUsedSelfActorDic;
                    break;
                case Camp.Enemy:
                    usedActorDic = mUsedEnemyActorDic;
                    break;
            }

            ActorEffectCfg actorEffectCfg = ActorEffectCfgMgr.Instance.GetActorEffectCfg("RunEffect");
            ActorEffectCfg.SubEffectInfo[] subEffectInfoArr = actorEffectCfg.subEffectInfoArr;
            string effectAssetId;

            BattleActor actor;
            if (start)
            {
                BattleEffectInfo info = new BattleEffectInfo();
                info.onlyRunOneInOneActor = true;

                foreach (KeyValuePair<int, int> pair in usedActorDic)
                {
                    actor = mIdActorDict[pair.Key];

                    if (actor.runStickOnTerrain)
                    {
                        foreach (ActorEffectCfg.SubEffectInfo subEffectInfo in subEffectInfoArr)
                        {
                            effectAssetId = subEffectInfo.subEffectAssetId;

                            info.actorId = pair.Key;
                            info.effectStartCfg = subEffectInfo.effectStartConfig;
                            info.effectDestCfg = subEffectInfo.effectDestConfig;

                            PlayActorEffect(effectAssetId, info, null);
                        }
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<int, int> pair in usedActorDic)
                {
                    actor = mIdActorDict[pair.Key];

                    if (actor.runStickOnTerrain)
                    {
                        foreach (ActorEffectCfg.SubEffectInfo subEffectInfo in subEffectInfoArr)
                        {
                            effectAssetId = subEffectInfo.subEffectAssetId;

                            StopActorEffect(pair.Key, effectAssetId);
                        }
                    }
                }
            }
        }

        public bool IsActorAnimExist(int actorId, string anim)
        {
            BattleActor actor = mIdActorDict[actorId];
            if (null == actor)
            {
                throw new UnityException("null == actor");
            }

            return actor.IsAnimExist(anim);
        }

        public void StopActorAnim(int actorId)
        {
            BattleActor actor = mIdActorDict[actorId];
            actor.StopPlayAnim();
        }

        public void CrossActorAnim(int actorId, string anim, float fadeLength, bool canBeInterrupted, ActorAnimFinishDelegate del)
        {
            object[] uids = new object[2];
            uids[0] = actorId;
            uids[1] = del;

            BattleActor actor = mIdActorDict[actorId];
            if (null == actor)
            {
                throw new UnityException("null == actor");
            }
            actor.CrossAnim(anim, fadeLength, canBeInterrupted, uids);
        }

        public float CrossActorAnim(Camp camp, string anim, float fadeLength, string animAfterFinish, bool returnTotalTime = false)
        {
            List<BattleActor> actorList;
            if (camp == Camp.Self)
            {
                actorList = mUsedSelfActorList;
            }
            else
            {
                actorList = mUsedEnemyActorList;
            }

            
            float totalTime = 0f;
            float animTime;
            foreach (BattleActor actor in actorList)
            {
                if (actor != null)
                {
                    actor.DirectCrossFadeAnim(anim, fadeLength, true, animAfterFinish);

                    if (returnTotalTime)
                    {
                        animTime = actor.GetAnimLength(anim);
                        if (animTime > totalTime)
                        {
                            totalTime = animTime;
                        }
                    }
                }
            }

            return totalTime;
        }

        public float PlayActorAnim(Camp camp, string anim, string animAfterFinish, bool returnTotalTime = false)
        {
            List<BattleActor> actorList;
            if (camp == Camp.Self)
            {
                actorList = mUsedSelfActorList;
            }
            else
            {
                actorList = mUsedEnemyActorList;
            }


            float totalTime = 0f;
            float animTime;
            foreach (BattleActor actor in actorList)
            {
                if (actor != null)
                {
                    actor.DirectPlayAnim(anim, true, animAfterFinish);

                    if (returnTotalTime)
                    {
                        animTime = actor.GetAnimLength(anim);
                        if (animTime > totalTime)
                        {
                            totalTime = animTime;
                        }
                    }
                }
            }

            return totalTime;
        }

        public void PlayActorAnim(int actorId, string anim, bool canBeInterrupted, ActorAnimFinishDelegate del)
        {
            object[] uids = new object[2];
            uids[0] = actorId;
            uids[1] = del;

            BattleActor actor = mIdActorDict[actorId];
            if (null == actor)
            {
                throw new UnityException("null == actor , actor id = " + actorId);
            }
            actor.PlayAnim(anim, canBeInterrupted, uids);
        }

        public float GetActorAnimLength(int actorId, string anim)
        {
            BattleActor actor = mIdActorDict[actorId];
            return actor.GetAnimLength(anim);
        }

        public WrapMode GetActorAnimWrapMode(int actorId, string anim)
        {
            BattleActor actor = mIdActorDict[actorId];
            return actor.GetAnimWrapMode(anim);
        }
        
        public AtkTimeEvent[] GetActorAtkAnimTimeEventArr(int actorId, string anim)
        {
            BattleActor actor;
            if (mIdActorDict.TryGetValue(actorId, out actor))
            {
                return actor.GetAtkAnimTimeEventArr(anim);
            }

            return null;
        }

        public bool IsActorExistInCurrentTeam(int actorId)
        {
            BattleActor actor = mIdActorDict[actorId];
            return actor.cachedTransform.parent != unusedActorRootTrans 
                && actor.cachedTransform.parent != deadActorBodyRootTrans 
                && actor.cachedTransform.parent != mRoadActorRootTrans;
        }

        bool IsActorExistInCurrentTeam(BattleActor actor)
        {
            return actor.cachedTransform.parent != unusedActorRootTrans 
                && actor.cachedTransform.parent != deadActorBodyRootTrans
                && actor.cachedTransform.parent != mRoadActorRootTrans;
        }

        public Camp GetActorCamp(int actorId)
        {
            if (mUsedSelfActorDic.ContainsKey(actorId))
            {
                return Camp.Self;
            }
            else if (mUsedEnemyActorDic.ContainsKey(actorId))
            {
                return Camp.Enemy;
            }

            return Camp.NONE;
        }

        public Vector3 GetRoadPointPos(int roadPointIdx)
        {
            return mFightSpotList[roadPointIdx].position;
        }

        public Vector3 GetActorSpotPosOnOneFightSpot(int fightSpotIdx, Camp camp, int actorSpotIdx)
        {
            Vector3 offset = mFightSpotList[fightSpotIdx].position - mFightSpotList[0].position;
            int idx;
            if (camp == Camp.Self)
            {
                idx = actorSpotIdx;
            }
            else
            {
                idx = actorSpotIdx + 6;
            }
            return mInitActorSpotPosList[idx] + offset;
        }

        public Vector3 GetActorSpotPos(int spotIdx)
        {
            return mActorSpotList[spotIdx].position;
        }

        public BattleActor GetActor(Camp camp, int idx)
        {
            if (camp == Camp.Self)
            {
                return mUsedSelfActorList[idx];
            }
            else
            {
                return mUsedEnemyActorList[idx];
            }
        }

        public string GetActorName(int actorId)
        {
            return mIdActorDict[actorId].cachedGameobject.name;
        }

        public bool IsActorAssetHasDeadBody(string actorAssetId)
        {
            return mBattleActorResMgr.IsActorAssetHasDeadBody(actorAssetId);
        }

        public Vector3 GetActorSpotPos(Camp camp, int idx)
        {
            if (camp == Camp.Self)
            {
                return GetActorSpotPos(idx);
            }
            else
            {
                return GetActorSpotPos(idx + 6);
            }
        }

        public Vector3 GetActorPos(int actorId)
        {
            BattleActor actor = mIdActorDict[actorId];
            return actor.cachedTransform.position;
        }

        public Vector3 GetActorForward(int actorId)
        {
            BattleActor actor = mIdActorDict[actorId];
            return actor.cachedTransform.forward;
        }

        public Quaternion GetActorRotation(int actorId)
        {
            BattleActor actor = mIdActorDict[actorId];
            return actor.cachedTransform.rotation;
        }

        public Vector3 GetCampForward(Camp camp)
        {
            switch (camp)
            {
                case Camp.Self:
                    return mSelfForward;
                case Camp.Enemy:
                    return mEnemyForward;
            }

            return Vector3.forward;
        }

        public Transform GetActorFixedTrans(int actorId, FixedPosition fixedPos)
        {
            BattleActor actor = mIdActorDict[actorId];
            if (null != actor)
            {
                return actor.GetFixedTrans(fixedPos);
            }
            else
            {
                throw new UnityException("actor not found! actorId = " + actorId);
            }
        }

        public void ChangeActorToDieStatus(int actorId)
        {
            BattleActor actor = mIdActorDict[actorId];
            actor.dieStatus = true;
        }

        public bool IsActorInDieStatus(int actorId)
        {
            return mIdActorDict[actorId].dieStatus;
        }

        public void MoveActorToActor(
            ActorMovingToActorInfo info, 
            ActorMoveFinishDelegate moveFinishDel, 
            ActorRotateFinishBeforeMoveDelegate rotateFinishDel)
        {
            BattleActor destActor = mIdActorDict[info.destActorId];
            Vector3 destPos = destActor.cachedTransform.position;

            BattleActor movingActor = mIdActorDict[info.moveActorId];
            Vector3 startPos = movingActor.cachedTransform.position;


            float distance;
            if (info.isForAtk)
            {
                distance = movingActor.GetAtkDistance(info.atkAnim) + destActor.hitDistance;
            }
            else
            {
                distance = 1f;
            }

            Vector3 dirDestPos = destActor.cachedTransform.forward.normalized * distance + destActor.cachedTransform.position;

            object[] uids = new object[3];
            uids[0] = info;
            uids[1] = moveFinishDel;
            uids[2] = rotateFinishDel;
            movingActor.MoveToPos(dirDestPos, info.actorMoveMode,info.changeDirBeforeMove, info.useMoveSpeed, info.moveSpeedOrMoveTime, onActorRotateFinishBeforeMove, onActorMoveFinish, uids);
        }

        public void StartDoActorCollideChecking(int mainActorId, Camp checkCamp, Dictionary<int, int> excludeActorIdDic)
        {

        }

        public void MoveActorToSpot(
            ActorMovingToSpotInfo info, 
            ActorMoveFinishDelegate moveFinishDel, 
            ActorRotateFinishBeforeMoveDelegate rotateFinishDel)
        {
            float spotSpanBetweenHitActor = 1.0f;
            Vector3 dirDestPos = Util.zeroVec3;

            BattleActor movingActor = mIdActorDict[info.moveActorId];
            if (null == movingActor)
            {
                throw new UnityException("null == actor");
            }


            switch (info.pointActorMoveTo)
            {
                case PointActorMoveTo.Origin:
                    {
                        Vector3 posInFight = GetActorSpotPos(info.destSpotCamp, info.destSpotIdx);
                        dirDestPos = posInFight;
                    }
                    break;
                case PointActorMoveTo.Front:
                    {
                        Vector3 posInFight = GetActorSpotPos(info.destSpotCamp, info.destSpotIdx);

                        if (info.isForAtk)
                        {
                            BattleActor hitActor = mIdActorDict[info.hitActorIdList[0]];

                            if (info.destSpotCamp == Camp.Self)
                            {
                                dirDestPos = posInFight + new Vector3(0f, 0f, movingActor.GetAtkDistance(info.atkAnim) + hitActor.hitDistance);
                            }
                            else
                            {
                                dirDestPos = posInFight - new Vector3(0f, 0f, movingActor.GetAtkDistance(info.atkAnim) + hitActor.hitDistance);
                            }
                        }
                        else
                        {
                            if (info.destSpotCamp == Camp.Self)
                            {
                                dirDestPos = posInFight + new Vector3(0f, 0f, spotSpanBetweenHitActor);
                            }
                            else
                            {
                                dirDestPos = posInFight - new Vector3(0f, 0f, spotSpanBetweenHitActor);
                            }
                        }
                    }
                    break;
                case PointActorMoveTo.Behind:
                    {
                        Vector3 posInFight = GetActorSpotPos(info.destSpotCamp, info.destSpotIdx);

                        if (info.isForAtk)
                        {
                            BattleActor hitActor = mIdActorDict[info.hitActorIdList[0]];

                            if (info.destSpotCamp == Camp.Self)
                            {
                                dirDestPos = posInFight - new Vector3(0f, 0f, movingActor.GetAtkDistance(info.atkAnim) + hitActor.hitDistance);
                            }
                            else
                            {
                                dirDestPos = posInFight + new Vector3(0f, 0f, movingActor.GetAtkDistance(info.atkAnim) + hitActor.hitDistance);
                            }
                        }
                        else
                        {
                            if (info.destSpotCamp == Camp.Self)
                            {
                                dirDestPos = posInFight - new Vector3(0f, 0f, spotSpanBetweenHitActor);
                            }
                            else
                            {
                                dirDestPos = posInFight + new Vector3(0f, 0f, spotSpanBetweenHitActor);
                            }
                        }
                    }
                    break;
                case PointActorMoveTo.Verticle:
                    {
                        Dictionary<int, int> actorIdDic;
                        List<BattleActor> actorList;
                        if (info.destSpotCamp == Camp.Self)
                        {
                            actorIdDic = mUsedSelfActorDic;
                            actorList = mUsedSelfActorList;
                        }
                        else if (info.destSpotCamp == Camp.Enemy)
                        {
                            actorIdDic = mUsedEnemyActorDic;
                            actorList = mUsedEnemyActorList;
                        }
                        else
                        {
                            throw new UnityException("wrong");
                        }


                        if (info.hitActorIdList.Count > 0)
                        {
                            if (info.hitActorIdList.Count == 1)
                            {
                                BattleActor movingActor2 = mIdActorDict[info.moveActorId];
                                BattleActor hitActor = mIdActorDict[info.hitActorIdList[0]];
                                float distance = movingActor2.GetAtkDistance(info.atkAnim) + hitActor.hitDistance;

                                dirDestPos = hitActor.cachedTransform.forward.normalized * distance + hitActor.cachedTransform.position;
                            }
                            else if (info.hitActorIdList.Count == 2)
                            {
                                BattleActor destHitActor;
                                BattleActor hitActor1 = mIdActorDict[info.hitActorIdList[0]];
                                BattleActor hitActor2 = mIdActorDict[info.hitActorIdList[1]];
                                float hitActor1Z = hitActor1.cachedTransform.position.z;
                                float hitActor2Z = hitActor2.cachedTransform.position.z;
                                if (info.destSpotCamp == Camp.Self)
                                {
                                    destHitActor = hitActor1Z > hitActor2Z ? hitActor1 : hitActor2;
                                }
                                else
                                {
                                    destHitActor = hitActor1Z < hitActor2Z ? hitActor1 : hitActor2;
                                }
                                float distance = movingActor.GetAtkDistance(info.atkAnim) + destHitActor.hitDistance;

                                dirDestPos = destHitActor.cachedTransform.forward.normalized * distance + destHitActor.cachedTransform.position;
                            }
                            else
                            {
                                throw new UnityException("wrong");
                            }
                        }
                        else
                        {
                            throw new UnityException("wrong");
                        }
                    }
                    break;
                case PointActorMoveTo.Horizontal:
                    {
                        if (info.hitActorIdList.Count > 0)
                        {
                            Dictionary<int, int> actorIdDic;
                            List<BattleActor> actorList;
                            BattleActor arch;
                            bool isFrontLine;

                            if (info.destSpotCamp == Camp.Self)
                            {
                                actorIdDic = mUsedSelfActorDic;
                                actorList = mUsedSelfActorList;
                                arch = mIdActorDict[info.hitActorIdList[0]];
                                if (arch.cachedTransform.position.z > mTeamCenterSpot.position.z)
                                {
                                    isFrontLine = true;
                                }
                                else
                                {
                                    isFrontLine = false;
                                }
                            }
                            else if (info.destSpotCamp == Camp.Enemy)
                            {
                                actorIdDic = mUsedEnemyActorDic;
                                actorList = mUsedEnemyActorList;
                                arch = mIdActorDict[info.hitActorIdList[0]];
                                if (arch.cachedTransform.position.z > mEnemyTeamCenterSpot.position.z)
                                {
                                    isFrontLine = false;
                                }
                                else
                                {
                                    isFrontLine = true;
                                }
                            }
                            else
                            {
                                throw new UnityException("wrong");
                            }

                            bool hitCenter;
                            BattleActor destActor;
                            if (isFrontLine)
                            {
                                if (actorList[1] == null)
                                {
                                    if (actorList[0] != null && actorList[2] != null)
                                    {
                                        hitCenter = true;
                                        destActor = null;
                                    }
                                    else
                                    {
                                        hitCenter = false;
                                        if (actorList[0] != null)
                                        {
                                            destActor = actorList[0];
                                        }
                                        else if (actorList[2] != null)
                                        {
                                            destActor = actorList[2];
                                        }
                                        else
                                        {
                                            throw new UnityException("wrong");
                                        }
                                    }
                                }
                                else
                                {
                                    hitCenter = false;
                                    destActor = actorList[1];
                                }

                                if (hitCenter)
                                {
                                    float distance = movingActor.GetAtkDistance(info.atkAnim) + 0.5f;
                                    dirDestPos = GetActorSpotPos(info.destSpotCamp, 1) + GetCampForward(info.destSpotCamp) * distance;
                                }
                                else
                                {
                                    float distance = movingActor.GetAtkDistance(info.atkAnim) + destActor.hitDistance;
                                    dirDestPos = destActor.cachedTransform.forward.normalized * distance + destActor.cachedTransform.position;
                                }
                            }
                            else
                            {
                                if (actorList[4] == null)
                                {
                                    if (actorList[3] != null && actorList[5] != null)
                                    {
                                        hitCenter = true;
                                        destActor = null;
                                    }
                                    else
                                    {
                                        hitCenter = false;
                                        if (actorList[3] != null)
                                        {
                                            destActor = actorList[3];
                                        }
                                        else if (actorList[5] != null)
                                        {
                                            destActor = actorList[5];
                                        }
                                        else
                                        {
                                            throw new UnityException("wrong");
                                        }
                                    }
                                }
                                else
                                {
                                    hitCenter = false;
                                    destActor = actorList[4];
                                }

                                if (hitCenter)
                                {
                                    float distance = movingActor.GetAtkDistance(info.atkAnim) + 0.5f;
                                    dirDestPos = GetActorSpotPos(info.destSpotCamp, 4) + GetCampForward(info.destSpotCamp) * distance;
                                }
                                else
                                {
                                    float distance = movingActor.GetAtkDistance(info.atkAnim) + destActor.hitDistance;
                                    dirDestPos = destActor.cachedTransform.forward.normalized * distance + destActor.cachedTransform.position;
                                }
                            }
                        }
                        else
                        {
                            throw new UnityException("PointActorMoveTo.Horizontal wrong");
                        }
                    }
                    break;
                case PointActorMoveTo.SceneCenter:
                    {
                        Vector3 campCenterPos = GetActorSpotPos(info.destSpotCamp, 1);
                        float distance;
                        BattleActor destActor = null;
                        if (info.destSpotCamp == Camp.Self)
                        {
                            if (mUsedSelfActorList[1] != null)
                            {
                                destActor = mUsedSelfActorList[1];
                            }
                        }
                        else if (info.destSpotCamp == Camp.Enemy)
                        {
                            if (mUsedEnemyActorList[1] != null)
                            {
                                destActor = mUsedEnemyActorList[1];
                            }
                        }
                        if (destActor == null)
                        {
                            distance = spotSpanBetweenHitActor;
                        }
                        else
                        {
                            distance = movingActor.GetAtkDistance(info.atkAnim) + destActor.hitDistance;
                        }
                        dirDestPos = campCenterPos + GetCampForward(info.destSpotCamp) * distance;
                    }
                    break;
                case PointActorMoveTo.TeamCenter:
                    {
                        switch (info.destSpotCamp)
                        {
                            case Camp.Self:
                                dirDestPos = mTeamCenterSpot.position;
                                break;
                            case Camp.Enemy:
                                dirDestPos = mEnemyTeamCenterSpot.position;
                                break;
                        }
                    }
                    break;
            }


            object[] uids = new object[3];
            uids[0] = info;
            uids[1] = moveFinishDel;
            uids[2] = rotateFinishDel;

            movingActor.MoveToPos(dirDestPos, info.actorMoveMode, info.changeDirBeforeMove, info.useMoveSpeed, info.moveSpeedOrMoveTime, onActorRotateFinishBeforeMove, onActorMoveFinish, uids);
        }

        void onRoleRotateFinishBeforeMove(BattleActor actor, object userData)
        {
            actor.DirectCrossFadeAnim("Run", 0.1f, true, string.Empty);
        }

        void onRoleMoveFinish(BattleActor actor, ActorMoveMode actorMoveMode, object userData)
        {
            actor.DirectCrossFadeAnim("Idle", 0.2f, true, string.Empty);

            RoleMoveFinishDelegate del = userData as RoleMoveFinishDelegate;
            if (del != null)
            {
                del();
            }
        }

        public void MoveRoleToPos(int actorId, Vector3 destPos, MoveRoleMode moveRoleMode, float speed, RoleMoveFinishDelegate moveFinishDel)
        {
            BattleActor actor = mIdActorDict[actorId];
            switch (moveRoleMode)
            {
                case MoveRoleMode.Run:
                    actor.MoveToPos(destPos, ActorMoveMode.Fast, true, true, speed, onRoleRotateFinishBeforeMove, onRoleMoveFinish, moveFinishDel);
                    break;
                case MoveRoleMode.Instant:
                    if (!mUsedRoleActorDic.ContainsKey(actorId))
                    {
                        actor.cachedTransform.parent = roleRootTrans;
                        actor.SetVisible(true);
                        mUsedRoleActorDic.Add(actorId, actor);
                    }

                    actor.SetPos(destPos);
                    if (moveFinishDel != null)
                    {
                        moveFinishDel();
                    }
                    break;
            }
        }

        public void StopRoleMoving(int actorId)
        {
            BattleActor actor = mIdActorDict[actorId];
            actor.StopMoving();
        }

        public void EnterOrExitStoryLine(bool enter)
        {
            if (enter)
            {
                SetAllActiveVisibleExcept(false, null);
                battleCamera.SetCameraActive(false);
            }
            else
            {
                BattleActor actor;
                foreach (KeyValuePair<int, BattleActor> pair in mUsedRoleActorDic)
                {
                    actor = pair.Value;
                    actor.Stop();
                    actor.cachedTransform.parent = unusedActorRootTrans;
                }
                mUsedRoleActorDic.Clear();
                SetAllActiveVisibleExcept(true, null);

                StoryCamDataMgr.Instance.SetPlayingStoryItweenLists(null);
                battleCamera.SetCameraActive(true);
            }
        }

        /// <summary>
        /// 跳跃虽然是角色做的但是镜头会跟随
        /// </summary>
        /// <param name="actorId"></param>
        /// <param name="impulse"></param>
        /// <param name="jumpFinishDel"></param>
        public void Jump(int actorId, float impulse, BattleActor.JumpFinishDelegate jumpFinishDel)
        {
            BattleActor actor = mIdActorDict[actorId];

            actor.Jump(impulse, jumpFinishDel);
        }
        
        #region 特效伴随黑屏
        void UpdateDark()
        {
            if (mDarkTween.IsChanging())
            {
                mDarkTween.Update();
                battleCamera.darkValue = mDarkTween.current;
                mDarkTween.CheckFinish();
            }
        }

        public void StartDark(List<int> focusActorIdList, UTween.ChangeFinishDelegate del)
        {
            if (mSceneIsInDark)
            {
                Debug.LogError("Enter StartDark , mSceneIsInDark == true , 这是异常情况请上报");
                
                if (del != null)
                {
                    del(null);
                }
                return;
            }

            mSceneIsInDark = true;
            battleCamera.brightCamGameObj.SetActive(true);
            battleCamera.darkQuad.SetActive(true);
            maskTerrainGameObj.layer = mBrightLayer;

            BattleActor actor;
            RendererList rendererList;
            foreach (int actorId in focusActorIdList)
            {
                actor = mIdActorDict[actorId];

                rendererList = actor.cachedGameobject.GetComponent<RendererList>();
                mBrightRendererListCollection.Add(rendererList);
                mBrightRendererOrginLayerCollection.Add(rendererList.gameObject.layer);
                ChangeRenererListLayer(rendererList, mBrightLayer);
            }

            float from;
            if (mDarkTween.IsChanging())
            {
                mDarkTween.FinishChanging(false, true);
                from = mDarkTween.current;
            }
            else
            {
                from = 0f;
            }

            battleCamera.darkValue = from;
            mDarkTween.from = from;
            mDarkTween.to = 0.6f;
            mDarkTween.Start(0.2f, true, UTween.TweenMode.Linear, del, null);
        }

        void onEndDarkFinish(object userData)
        {
            if (mSceneIsInDark)
            {
                mSceneIsInDark = false;
                battleCamera.brightCamGameObj.SetActive(false);
                battleCamera.darkQuad.SetActive(false);
                maskTerrainGameObj.layer = mMaskTerrainLayer;

                RendererList rendererList;
                int rendererCount = mBrightRendererListCollection.Count;
                for (int i = 0; i < rendererCount; ++i)
                {
                    rendererList = mBrightRendererListCollection[i];
                    ChangeRenererListLayer(rendererList, mBrightRendererOrginLayerCollection[i]);
                }

                mBrightRendererListCollection.Clear();
                mBrightRendererOrginLayerCollection.Clear();
            }
            else
            {
                Debug.LogError("Enter onEndDarkFinish , mSceneIsInDark == false , 这是异常情况请上报");
            }


            UTween.ChangeFinishDelegate del = userData as UTween.ChangeFinishDelegate;
            if (del != null)
            {
                del(null);
            }
        }

        public void EndDark(UTween.ChangeFinishDelegate del)
        {
            if (mSceneIsInDark)
            {
                float from;
                if (mDarkTween.IsChanging())
                {
                    mDarkTween.FinishChanging(false, true);
                    from = mDarkTween.current;
                }
                else
                {
                    from = 0.6f;
                }

                battleCamera.darkValue = from;
                mDarkTween.from = from;
                mDarkTween.to = 0f;
                mDarkTween.Start(0.2f, true, UTween.TweenMode.Linear, onEndDarkFinish, del);
            }
            else
            {
                Debug.LogError("Enter EndDark , mSceneIsInDark == false , 这是异常情况请上报");
                
                if (del != null)
                {
                    del(null);
                }
            }
        }

        public void RestoreDark()
        {
            mSceneIsInDark = false;
            if (mDarkTween.IsChanging())
            {
                mDarkTween.FinishChanging(false, false);
            }

            maskTerrainGameObj.layer = mMaskTerrainLayer;

            RendererList rendererList;
            int rendererCount = mBrightRendererListCollection.Count;
            for (int i = 0; i < rendererCount; ++i)
            {
                rendererList = mBrightRendererListCollection[i];
                ChangeRenererListLayer(rendererList, mBrightRendererOrginLayerCollection[i]);
            }

            mBrightRendererListCollection.Clear();
            mBrightRendererOrginLayerCollection.Clear();


#if UNITY_EDITOR
            foreach (Battle.BattleActor actor in mIdActorDict.Values)
            {
                if(actor.cachedGameobject.layer == LayerMask.NameToLayer("BattleDark"))
                {
                    Debug.LogError("Enter RestoreDark, 这是异常情况请上报");
                }
            }
#endif
        }
        #endregion
        #region 
        void UpdateTeamMoving()
        {
            if (mIsTeamMoving)
            {
                float ratio = (Time.time - mTeamMoveStartTime) / mCalculatedTeamMoveTime;
                if (ratio < 1f)
                {
                    mCachedTrans.position = mTeamMoveStartPt + mTeamMoveDelta * ratio;
                }
                else
                {
                    mIsTeamMoving = false;
                    mCachedTrans.position = mTeamMoveStartPt + mTeamMoveDelta;

                    TeamMoveFinishDelegate del = (TeamMoveFinishDelegate)mTeamMoveUserData;
                    if (del != null)
                    {
                        del();
                    }
                }
            }
        }
        #endregion
        #region cam
        public void RemoveResultCamera()
        {
            battleCamera.DestoryClonedCamUsedForResult();
        }
        #endregion

        #region 遮挡透明化
        public void CheckOcclusion()
        {
            Vector3 camPos = battleCamera.GetPosition();

            foreach (BattleActor actor in mUsedSelfActorList)
            {
                if (null != actor)
                {
                    Vector3 actPos = actor.GetPosition();

                    Vector3 direction = actPos - camPos;

                    RaycastHit[] hits = Physics.RaycastAll(camPos, direction);//做碰撞检测

                    foreach (RaycastHit hit in hits)
                    {
                        if (hit.collider && hit.collider.gameObject.CompareTag("BattleResultObject"))
                        {
                            hit.collider.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
        #endregion

        class ForeverActorEffectElem
        {
            public int relCount;
            public BattleEffect effect;
        }
    }

}
