/*
 * Shows one league war city screen for the local player and keeps it current. Init copies the city
 * snapshot and user list from LeagueFightProxy and fills the gate HP bar and counts. It then shows
 * either the attacker panel (byAttackOrDefend 0) or the defender panel (1) and seeds the attack
 * countdown. Start loads the player's hero and mount models under a scene node picked by the same
 * flag and starts a one-second timer. The timer ticks the countdown, re-requests city info and
 * plays the effects. Start reads cityInfo, so Init must already have run; SetUserList redraws the
 * opponent list and item clicks send fight requests.
 */
using System.Collections.Generic;
using System.Collections;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using UnityEngine;
using Battle;
using SanGuo.DB;
using SanGuo.Protocol;

public class UI_LeagueCityWnd : MonoBehaviour
{
    #region Data

    /// <summary>
    /// Snapshot of the city taken in Init; byAttackOrDefend 0 selects the attacker views and 1 the
    /// defender views throughout this class.
    /// </summary>
    private NGAckCityInfo cityInfo;
    /// <summary>
    /// Replaced by Init and SetUserList; the wrap item callbacks and the click handler index into
    /// its userInfo list by item index.
    /// </summary>
    private LeagueFightProxy.UserInfoList userInfo;
    private LeagueFightProxy leagueFightProxy;
    public UILegionWarCommonPart mUILegionWarCommonPart;

    /// <summary>
    /// 进攻方列表
    /// </summary>
    public PUIWrapContent offensiveWrap;
    /// <summary>
    /// 防守方列表
    /// </summary>
    public PUIWrapContent guardWrap;

    /// <summary>
    /// Only Init(false) is called on these ranks, once in ShowOffensive or ShowGuard.
    /// </summary>
    public GuildWarCityRank offensiveRank;
    public GuildWarCityRank guardRank;

    public GameObject gateObj;
    public GameObject offensivePar;
    public GameObject guardPar;

    public UILabel attackNum;
    public UILabel defenseNum;

    public GameObject refreshBtn;
    public GameObject refreshBtn1;
    public GameObject heroLabel;
    /// <summary>
    /// Offset passed to Util.CaculateNguiPos each frame so heroLabel sits above modelPar rather
    /// than on it.
    /// </summary>
    private Vector2 modelPos = new Vector2(0, 70);

    private Camera m_mainCamera;
    /// <summary>
    /// Parent node for the hero, mount and shadow built by CloneModel; chosen by the attack/defend
    /// flag.
    /// </summary>
    private GameObject modelPar;
    /// <summary>
    /// Parent node used by CloneModel1 and its callbacks, separate from modelPar so both sets of
    /// models can exist at once.
    /// </summary>
    private GameObject modelPar1;

    /// <summary>
    /// 人物
    /// </summary>
    private GameObject heroModel;
    private GameObject heroModel1;
    /// <summary>
    /// 坐骑
    /// </summary>
    private GameObject mountModel;
    private GameObject mountModel1;

    /// <summary>
    /// Counter copied from cityInfo in SetGateObj and decreased by one on each timer tick; it stops
    /// changing once it reaches -1.
    /// </summary>
    private int dwNextAttackCountDown;

    /// <summary>
    /// Label under gateObj that shows the countdown; found in Init, so the timer needs Init to have
    /// run.
    /// </summary>
    private GameObject cityTime;
    //特效
    private List<GameObject> effObj = new List<GameObject>();
    //天上特效
    private List<GameObject> skyEffObj = new List<GameObject>();
    /// <summary>
    /// Clones made by CloneEffect for the current PlayModelEffect round; DestroyEff destroys and
    /// empties them.
    /// </summary>
    private List<GameObject> currentEffObjs = new List<GameObject>();
    /// <summary>
    /// Countdown value at which PlaySkyEffObj fires; the timer compares it with
    /// dwNextAttackCountDown on every tick.
    /// </summary>
    private int playSkyEffObjTime = 1;
    #endregion

    #region SetUI

    void Start()
    {
        // The integer overload excludes the upper bound, so the first sky effect is set for a
        // countdown value from 1 to 19.
        playSkyEffObjTime = Random.Range(1, 20);
        // CloneModel reads cityInfo.byAttackOrDefend, so this depends on Init having set cityInfo
        // first.
        CloneModel();
        // Zero delay and a one-second period: the first tick runs at once and the countdown drops
        // by one per second.
        InvokeRepeating("fiveSecondRun", 0, 1);
        UIEventListener.Get(refreshBtn).onClick = MSGRefresh;
        UIEventListener.Get(refreshBtn1).onClick = MSGRefresh;
    }

    public void CloseInvoke()
    {
        // Stops the repeating timer started in Start; the countdown and refresh requests halt
        // until it is invoked again.
        CancelInvoke("fiveSecondRun");
    }
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// LateUpdate runs after every Update, so the label is placed using this frame's final camera
    /// and model positions, including any camera tween.
    /// </summary>
    void LateUpdate()
    {
        UpdateHandle();
    }

    void UpdateHandle()
    {
        ShowDiirplateUpdate();
    }

    void ShowDiirplateUpdate()
    {
        // Projects modelPar plus modelPos through the main camera into NGUI coordinates scaled by
        // the UI root height.
        Vector2 screenPos2 = Util.CaculateNguiPos(m_mainCamera, modelPar.transform, modelPos, Game.GetUIRootSize().y);
        Vector3 screenPos3 = new Vector3(screenPos2.x, screenPos2.y, 0);
        heroLabel.transform.localPosition = screenPos3;
    }

    void PlayModelEffect()
    {
        // Picks 0, 1 or 2; the round then spawns indexEff + 1 effects and all timings below scale
        // with that count.
        int indexEff = UnityEngine.Random.Range(0, 3);
        // A fresh list is made for this round; DestroyEff acts on whichever list is current when
        // it fires.
        currentEffObjs = new List<GameObject>();
        StartCoroutine(CloneEffect(indexEff));

        Vector3 oldCameraPos = m_mainCamera.transform.localPosition;
       
        // The tween runs from the old position shifted by (-0.1, +0.1, 0) back to the old
        // position, giving a small camera jolt.
        m_mainCamera.GetComponent<TweenPosition>().from = oldCameraPos - new Vector3(0.1f, -0.1f, 0f);
        m_mainCamera.GetComponent<TweenPosition>().to = oldCameraPos;
        m_mainCamera.GetComponent<TweenPosition>().enabled = true;
        // Example with indexEff = 2: effects appear at 0, 1 and 2 seconds, the tween is disabled
        // at 3.3 seconds and the clones are destroyed at 6 seconds.
        Invoke("CloseCameMove", 1.1f * (indexEff + 1));
        Invoke("DestroyEff", 2f * (indexEff + 1));
    }
    void PlaySkyEffObj()
    {
        // Called when the countdown equals playSkyEffObjTime, so the next trigger is drawn below
        // the current countdown and can fire again later in the same countdown; at a countdown of
        // 0 the range is empty and Unity returns 0.
        playSkyEffObjTime = Random.Range(0, dwNextAttackCountDown);
        // Both skyEffObj entries come from the same scene path in CloneModel, so either index
        // clones the same template.
        int playerEffIndex = Random.Range(0, 2);
        // The clone copies the template's parent and local transform so it appears exactly where
        // the template sits, then is activated.
        var effgo = GameObject.Instantiate(skyEffObj[playerEffIndex]) as GameObject;
        effgo.transform.parent = skyEffObj[playerEffIndex].transform.parent;
        effgo.transform.localScale = skyEffObj[playerEffIndex].transform.localScale;
        effgo.transform.localPosition = skyEffObj[playerEffIndex].transform.localPosition;
        effgo.transform.localRotation = skyEffObj[playerEffIndex].transform.localRotation;
        Game.GetAudioManager().PlayUIAudio(700033, 0);
        effgo.SetActive(true);
        // The clone lives for two seconds.
        StartCoroutine(DestroySkyEff(effgo, 2.0f));
    }

    IEnumerator DestroySkyEff(GameObject go,float time)
    {
        yield return new WaitForSeconds(time);
        GameObject.Destroy(go);
    }

    /// <summary>
    /// Clones the first sum + 1 templates, one per second; a missing or null template is skipped
    /// without waiting, so the round gets shorter.
    /// </summary>
    IEnumerator CloneEffect(int sum)
    {
        for (int i = 0; i < sum+1; i++)
        {
            if (effObj.Count > i && effObj[i]!=null)
            {
                // Each clone is recorded in currentEffObjs so DestroyEff can remove it.
                var effgo = GameObject.Instantiate(effObj[i].gameObject) as GameObject;
                effgo.transform.parent = effObj[i].transform.parent;
                effgo.transform.localScale = effObj[i].transform.localScale;
                effgo.transform.localPosition = effObj[i].transform.localPosition;
                effgo.transform.localRotation = effObj[i].transform.localRotation;
                effgo.SetActive(true);
                Game.GetAudioManager().PlayUIAudio(700033, 0);
                currentEffObjs.Add(effgo);
                // The one-second pause between clones makes the effects appear one after another.
                yield return new WaitForSeconds(1.0f);
            }
        }
    }

    void DestroyEff()
    {
        if (currentEffObjs.Count > 0)
        {
            for (int i = 0; i < currentEffObjs.Count; i++)
            {
                // Removes every clone still in the list; the list is then emptied so a later call
                // does nothing.
                Destroy(currentEffObjs[i]);
            }
        }
        currentEffObjs.Clear();
    }
    void CloseCameMove()
    {
       // Disabling the tween leaves the camera wherever the tween has moved it by then.
       m_mainCamera.GetComponent<TweenPosition>().enabled = false;
    }
    /// <summary>
    /// Finds the camera and effect templates under the "AllCameras" object by path, picks the model
    /// parent by side, then loads the hero and mount assets asynchronously. The model objects are
    /// built in OnAssetListLoadFinish.
    /// </summary>
    void CloneModel()
    {
        // The effect lists are rebuilt, so each call replaces the templates found earlier.
        effObj= new List<GameObject>();
        skyEffObj = new List<GameObject>();
        GameObject root = GameObject.Find("AllCameras");
        m_mainCamera = PublicFunction.GetComponentByLocalPath<Camera>(root, "MajorMoveCamera1/Main Camera").camera;  
        effObj.Add(PublicFunction.GetComponentByLocalPath<Transform>(root, "MajorMoveCamera1/GuildBattleEffect002_a").gameObject);
        effObj.Add(PublicFunction.GetComponentByLocalPath<Transform>(root, "MajorMoveCamera1/GuildBattleEffect002_b").gameObject);
        effObj.Add(PublicFunction.GetComponentByLocalPath<Transform>(root, "MajorMoveCamera1/GuildBattleEffect002_e").gameObject);
        skyEffObj.Add(PublicFunction.GetComponentByLocalPath<Transform>(root, "MajorMoveCamera1/GuildBattleEffect002_d").gameObject);
        skyEffObj.Add(PublicFunction.GetComponentByLocalPath<Transform>(root, "MajorMoveCamera1/GuildBattleEffect002_d").gameObject);
        // Attackers (0) use child "1" of the camera's parent and any other value uses child "2".
        if (cityInfo.byAttackOrDefend == 0)
        {
            modelPar = PublicFunction.GetComponentByLocalPath<Transform>(m_mainCamera.transform.parent.gameObject, "1").gameObject;
        }
        else
        {
            modelPar = PublicFunction.GetComponentByLocalPath<Transform>(m_mainCamera.transform.parent.gameObject, "2").gameObject;
        }


        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        MountProxy mountProxy = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;

        SanGuo.DB.Hero hero = DBStore.instance.getHero((int)playerProxy.mainRoleID);
        SanGuo.DB.Skin mount = DBStore.instance.getSkin((int)mountProxy.mountBaseInfo.NSkin);
        int id = (int)playerProxy.mainRoleID;
        int degreeID = CampProxy.mLastSelfRank;
        // The hero model key comes from the main role id combined with the player's last camp
        // rank.
        string heroKey = mountProxy.GetRoleModelByTitleID(id, degreeID);
        List<string> keyList = new List<string>();
        keyList.Add(heroKey); keyList.Add(mountProxy.GetMountModelByID((int)mountProxy.mountBaseInfo.NSkin));
        // heroKey is passed as userData so the load callback can tell the hero asset from the
        // mount asset.
        Game.GetResourceManager().LoadResListByKeys(keyList, OnAssetListLoadFinish, heroKey);
    }

    /// <summary>
    /// Builds the same hero and mount pair as CloneModel, but under the gate tower node
    /// "MajorMoveCamera2/GateTowerPatrol_right/3" and through the ...1 callbacks.
    /// </summary>
    void CloneModel1()
    {
        GameObject root = GameObject.Find("AllCameras");
        m_mainCamera = PublicFunction.GetComponentByLocalPath<Camera>(root, "MajorMoveCamera1/Main Camera").camera;
        modelPar1 = PublicFunction.GetComponentByLocalPath<Transform>(root.gameObject, "MajorMoveCamera2/GateTowerPatrol_right/3").gameObject;
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        MountProxy mountProxy = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;

        SanGuo.DB.Hero hero = DBStore.instance.getHero((int)playerProxy.mainRoleID);
        SanGuo.DB.Skin mount = DBStore.instance.getSkin((int)mountProxy.mountBaseInfo.NSkin);
        int id = (int)playerProxy.mainRoleID;
        int degreeID = CampProxy.mLastSelfRank;
        string heroKey = mountProxy.GetRoleModelByTitleID(id, degreeID);
        List<string> keyList = new List<string>();
        keyList.Add(heroKey); keyList.Add(mountProxy.GetMountModelByID((int)mountProxy.mountBaseInfo.NSkin));
        Game.GetResourceManager().LoadResListByKeys(keyList, OnAssetListLoadFinish1, heroKey);
    }
    /// <summary>
    /// Puts the asset whose key contains the hero key into slot 0 and any other asset into slot 1.
    /// Example: keys "heroX" and "mountY" with userData "heroX" give the hero in slot 0 and the
    /// mount in slot 1. A second asset for either slot makes Dictionary.Add throw, and no hero
    /// match makes dic[0] throw.
    /// </summary>
    void OnAssetListLoadFinish(Dictionary<string, UnityEngine.Object> objDic, object userData)
    {
        Dictionary<int, Object> dic = new Dictionary<int, Object>();
        bool isHero = false;
        foreach (KeyValuePair<string, Object> kvp in objDic)
        {
            if (kvp.Key.Contains(userData.ToString()))
            {
                dic.Add(0, kvp.Value);
            }
            else
            {
                dic.Add(1, kvp.Value);
            }
        }
        // The hero is built first because CreateMountModel reparents heroModel onto the mount.
        CreateHeroModel(userData.ToString(), dic[0]);
        // The mount is created only when a second asset arrived.
        if (dic.Count > 1)
        {
            CreateMountModel(userData.ToString(), dic[1]);
        }
    }
    /// <summary>
    /// Same sorting as OnAssetListLoadFinish, feeding the ...1 builders under modelPar1.
    /// </summary>
    void OnAssetListLoadFinish1(Dictionary<string, UnityEngine.Object> objDic, object userData)
    {
        Dictionary<int, Object> dic = new Dictionary<int, Object>();
        bool isHero = false;
        foreach (KeyValuePair<string, Object> kvp in objDic)
        {
            if (kvp.Key.Contains(userData.ToString()))
            {
                dic.Add(0, kvp.Value);
            }
            else
            {
                dic.Add(1, kvp.Value);
            }
        }
        CreateHeroModel1(userData.ToString(), dic[0]);
        if (dic.Count > 1)
        {
            CreateMountModel1(userData.ToString(), dic[1]);
        }
    }
    /// <summary>
    /// Clears the parent node and then places the new hero under it. The shadow is loaded next and
    /// added as a sibling.
    /// </summary>
    void CreateHeroModel(string key, UnityEngine.Object obj, object userData = null)
    {
        List<GameObject> objList = new List<GameObject>();
        // GetComponentsInChildren returns the parent's own Transform first, which is why the loop
        // below starts at 1 and leaves modelPar itself alone; inactive children are not returned
        // by default and so survive.
        foreach (Transform item in modelPar.gameObject.GetComponentsInChildren<Transform>())
        {
            objList.Add(item.gameObject);
        }
        for (int i = 1; i < objList.Count; i++)
        {
            if (objList.Count > 1)
            {
                // DestroyImmediate removes the old hero, mount and shadow at once, before the new
                // model is attached in this same call.
                DestroyImmediate(objList[i]);
            }
        }
        GameObject go = GameObject.Instantiate(obj) as GameObject;
        // The new instance has no parent yet, so its lossy scale is the prefab's scale. After
        // parenting, the x value is reapplied uniformly as the local scale.
        float parentScaleX = go.transform.lossyScale.x;
        float localScale = parentScaleX;
        go.transform.parent = modelPar.transform;

        go.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = new Vector3(localScale, localScale, localScale);

        heroModel = go;
        // The shadow is loaded asynchronously and attached by CreateHeroShadow.
        Game.GetResourceManager().LoadResByKey("ActorShadow", CreateHeroShadow);
    }
    /// <summary>
    /// Same as CreateHeroModel but clears and fills modelPar1 and stores the result in heroModel1.
    /// </summary>
    void CreateHeroModel1(string key, UnityEngine.Object obj, object userData = null)
    {
        List<GameObject> objList = new List<GameObject>();
        foreach (Transform item in modelPar1.gameObject.GetComponentsInChildren<Transform>())
        {
            objList.Add(item.gameObject);
        }
        for (int i = 1; i < objList.Count; i++)
        {
            if (objList.Count > 1)
            {
                DestroyImmediate(objList[i]);
            }
        }
        GameObject go = GameObject.Instantiate(obj) as GameObject;
        float parentScaleX = go.transform.lossyScale.x;
        float localScale = parentScaleX;
        go.transform.parent = modelPar1.transform;

        go.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = new Vector3(localScale, localScale, localScale);

        heroModel1 = go;
        Game.GetResourceManager().LoadResByKey("ActorShadow", CreateHeroShadow1);
    }
    /// <summary>
    /// Places the mount under modelPar at a fixed local scale of 2 and seats heroModel on it. It
    /// then picks an animation from the hero trial state.
    /// </summary>
    void CreateMountModel(string key, UnityEngine.Object obj, object userData = null)
    {
        GameObject go = GameObject.Instantiate(obj) as GameObject;
        float parentScaleX = go.transform.localScale.x;
        float localScale = 2;
        go.transform.parent = modelPar.transform;
        go.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
        go.transform.localPosition = Vector3.zero;

        mountModel = go;

        // Needs CreateHeroModel to have run already. The hero is moved under the mount's
        // actorMeshPosPoint with zero offset and identity rotation, so it follows the mount.
        heroModel.transform.parent = mountModel.GetComponent<MountCfg>().actorMeshPosPoint;
        heroModel.transform.localPosition = Util.zeroVec3;
        heroModel.transform.localRotation = Util.indentityQuaternion;

        go.transform.localScale = new Vector3(localScale, localScale, localScale);
        PlayerProxy player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        HeroTrialProxy htrial = Facade.Instance.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
        // Animation is set only when the main role is in the trial hero list; otherwise both
        // models keep their default animation.
        if (htrial.trialOneselfHeroList.ContainsKey(player.mainRoleID))
        {
            if (htrial.trialOneselfHeroList[player.mainRoleID].isDie)
            {
                // A dead hero with no resurrection left shows "Dizzy" on both models; a dead hero
                // with resurrection left, or a living one, shows "Idle".
                if (player.playerBaseInfo.resurrection <= 0)
                {
                    heroModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Dizzy");
                    mountModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Dizzy");
                }
                else
                {
                    heroModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
                    mountModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
                }

            }
            else
            {
                heroModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
                mountModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
            }
        }


    }
    /// <summary>
    /// Same seating as CreateMountModel under modelPar1 at scale 1, but both models always run.
    /// </summary>
    void CreateMountModel1(string key, UnityEngine.Object obj, object userData = null)
    {
        GameObject go = GameObject.Instantiate(obj) as GameObject;
        float parentScaleX = go.transform.localScale.x;
        float localScale = 1;
        go.transform.parent = modelPar1.transform;
        go.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
        go.transform.localPosition = Vector3.zero;

        mountModel1 = go;

        heroModel1.transform.parent = mountModel1.GetComponent<MountCfg>().actorMeshPosPoint;
        heroModel1.transform.localPosition = Util.zeroVec3;
        heroModel1.transform.localRotation = Util.indentityQuaternion;

        go.transform.localScale = new Vector3(localScale, localScale, localScale);
        Animation heroAnim = heroModel1.transform.FindChild("Mesh").GetComponent<Animation>();
        Animation mountAnim = mountModel1.transform.FindChild("Mesh").GetComponent<Animation>();
        heroAnim.CrossFade("Run");
        mountAnim.CrossFade("Run");
        // Queuing "Run" and making it the default clip keeps both models running after the
        // cross-fade completes.
        heroAnim.PlayQueued("Run");
        heroAnim.clip = heroAnim.GetClip("Run");
        mountAnim.PlayQueued("Run");
        mountAnim.clip = mountAnim.GetClip("Run");
    }
    /// <summary>
    /// Attached to modelPar rather than to the hero, at a fixed offset and scale; the next
    /// CreateHeroModel clears it along with the old models.
    /// </summary>
    void CreateHeroShadow(string key, UnityEngine.Object obj, object userData)
    {
        GameObject go = GameObject.Instantiate(obj) as GameObject;
        go.transform.parent = modelPar.transform;
        go.transform.localPosition = new Vector3(0f, 0.2f, 0);
        go.transform.localScale = new Vector3(1.8f, 1.2f, 3);
    }
    /// <summary>
    /// Same as CreateHeroShadow but under modelPar1.
    /// </summary>
    void CreateHeroShadow1(string key, UnityEngine.Object obj, object userData)
    {
        GameObject go = GameObject.Instantiate(obj) as GameObject;
        go.transform.parent = modelPar1.transform;
        go.transform.localPosition = new Vector3(0f, 0.2f, 0);
        go.transform.localScale = new Vector3(1.8f, 1.2f, 3);
    }

    /// <summary>
    /// Must run before Start and before the timer ticks, since it sets cityTime, leagueFightProxy
    /// and cityInfo, which those use.
    /// </summary>
    public void Init()
    {
        cityTime = PublicFunction.GetComponentByLocalPath<Transform>(gateObj, "CityTime").gameObject;
        leagueFightProxy = Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
        cityInfo = leagueFightProxy.cityInfo;
        userInfo = leagueFightProxy.userInfoList;

        attackNum.text = string.Format("[b]{0}{1}", cityInfo.dwAttackNum, Game.GetLanguageByKey("LJY1"));
        defenseNum.text = string.Format("[b]{0}{1}", cityInfo.dwDefendNum, Game.GetLanguageByKey("LJY1"));
        GameObject HPProgressbar = PublicFunction.GetComponentByLocalPath<Transform>(heroLabel, "Spr").gameObject;
        // The bar width is 80 * current / max with a height of 17. Example: 300 of 1200 HP gives
        // width 20. At zero HP the bar is drawn full width in black instead of red.
        if (cityInfo.dwCurrentHp != 0)
        {
            HPProgressbar.GetComponent<UISprite>().SetDimensions((int)(80 * ((float)cityInfo.dwCurrentHp / (float)cityInfo.dwHpMax)), 17);
            HPProgressbar.GetComponent<UISprite>().color = Color.red;
        }
        else
        {
            HPProgressbar.GetComponent<UISprite>().SetDimensions(80, 17);
            HPProgressbar.GetComponent<UISprite>().color = Color.black;
        }


        // The two checks are separate, so a flag value other than 0 or 1 shows neither panel.
        if (cityInfo.byAttackOrDefend == 0)
        {
            ShowOffensive();
        }
        if (cityInfo.byAttackOrDefend == 1)
        {
            ShowGuard();
        }

        // SetGateObj also reloads dwNextAttackCountDown, so every Init restarts the timer's
        // countdown from the server value.
        SetGateObj();
        mUILegionWarCommonPart.RefreshSelfInfo();
        // The common part's activity countdown is taken from the proxy, truncated to int.
        mUILegionWarCommonPart.ActCountDownTime = (int)leagueFightProxy.countDown;
    }

    /// <summary>
    /// Reloads the user list from the proxy and redraws only the list for the player's side.
    /// </summary>
    public void SetUserList()
    {
        userInfo = leagueFightProxy.userInfoList;
        if (cityInfo.byAttackOrDefend == 0)
        {
            ShowOffensiveItem();
        }
        if (cityInfo.byAttackOrDefend == 1)
        {
            ShowGuardItem();
        }
    }

    public void UserAlive()
    {
        mUILegionWarCommonPart.UserAlive();
    }

    /// <summary>
    /// Shows the attacker panel, hides the defender panel and fills the player's own card.
    /// </summary>
    void ShowOffensive()
    {

        offensivePar.SetActive(true);
        guardPar.gameObject.SetActive(false);
        offensiveRank.Init(false);
        OffensiveInitSelfData();

    }

    /// <summary>
    /// Mirror of ShowOffensive for the defender panel.
    /// </summary>
    void ShowGuard()
    {

        offensivePar.SetActive(false);
        guardPar.gameObject.SetActive(true);
        guardRank.Init(false);
        GuardInitSelfData();

    }

    /// <summary>
    /// Writes the city name into the common part's title and sizes the gate bar to 270 * gateHp /
    /// gateHpMax. Example: 500 of 1000 gives width 135.
    /// </summary>
    void SetGateObj()
    {
        GameObject gateObj1 = PublicFunction.GetComponentByLocalPath<Transform>(gateObj, "SBG/SSpr").gameObject;
        GameObject cityHP = PublicFunction.GetComponentByLocalPath<Transform>(gateObj, "CityHP").gameObject;

        UILabel cityNameLab = PublicFunction.GetComponentByLocalPath<UILabel>(mUILegionWarCommonPart.gameObject, "Top/Title/Label");
        cityNameLab.text = Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(cityInfo.byCityId).CityNameLangId);
        gateObj1.GetComponent<UISprite>().SetDimensions((int)(270 * ((float)cityInfo.dwGateHp / (float)cityInfo.dwGateHpMax)), 16);
        cityHP.GetComponent<UILabel>().text = string.Format("[b]{0}/{1}", cityInfo.dwGateHp, cityInfo.dwGateHpMax);
        // Resets the timer's countdown from the snapshot.
        dwNextAttackCountDown = (int)cityInfo.dwNextAttackCountDown;

    }

    /// <summary>
    /// Runs once per second from Start. While a battle is active it does nothing, which also
    /// freezes the countdown.
    /// </summary>
    void fiveSecondRun()
    {
        if (leagueFightProxy.IsBattle)
            return;
        // Asks for fresh city info once at least 5 units of server time have passed since
        // ReqCityInfoTime.
        if (Game.GetTimeManager().serverTime - leagueFightProxy.ReqCityInfoTime >= 5)
        {
            LeagueFightProxy.SendReqCityInfo(cityInfo.byCityId);
        }

        if (playSkyEffObjTime == dwNextAttackCountDown)
        {
            PlaySkyEffObj();
        }
        // At 0 the city info is requested and the model effect round plays. The label then shows 0
        // and the counter goes to -1, after which only Init can restart it.
        if (dwNextAttackCountDown >= 0)
        {
            if (dwNextAttackCountDown == 0)
            {
                LeagueFightProxy.SendReqCityInfo(cityInfo.byCityId);
                PlayModelEffect();
            }
            // Shows minutes and seconds. Example: 125 shows 2 and 5 with the localized separators
            // between them.
            cityTime.GetComponent<UILabel>().text = string.Format("[b]{0}{1}{2}{3}{4}", Game.GetLanguageByKey("GuildBattleTitle00010"), dwNextAttackCountDown / 60, Game.GetLanguageByKey("GuildBattleTitle00030"), dwNextAttackCountDown % 60, Game.GetLanguageByKey("GuildBattleTitle00031"));
            dwNextAttackCountDown--;
        }
        else
        {

        }
    }

    /// <summary>
    /// Lists up to five users in the attacker list and fixes the wrap in place.
    /// </summary>
    void ShowOffensiveItem()
    {
        UISprite OffensiveItemBG = PublicFunction.GetComponentByLocalPath<UISprite>(offensivePar.gameObject, "popPanel/BG/BGSliced1");
        UISprite OffensiveItemBG1 = PublicFunction.GetComponentByLocalPath<UISprite>(offensivePar.gameObject, "popPanel/BG/BGSliced2");
        UISprite OffensiveItemBG2 = PublicFunction.GetComponentByLocalPath<UISprite>(offensivePar.gameObject, "popPanel/BG/BGSliced3");

        int count = userInfo.userInfo.Count;
        // At most five items are shown whatever the list size.
        if (count >= 5)
        {
            count = 5;
        }
        offensiveWrap.maxNum = count;
        // An empty list still gets one item, which InitOffensiveItemDataMain turns into the
        // "Occupation" placeholder.
        if (offensiveWrap.maxNum == 0)
        {
            offensiveWrap.maxNum = 1;
        }
        if (offensiveWrap.maxNum == 0)
        {
            OffensiveItemBG.SetDimensions(247, 120);
            OffensiveItemBG1.SetDimensions(6, 120);
            OffensiveItemBG2.SetDimensions(6, 120);
            offensiveWrap.maxNum = 1;
        }
        else
        {
            // With at least one item, the background is sized for the full list.
            OffensiveItemBG.SetDimensions(247, 420);
            OffensiveItemBG1.SetDimensions(6, 320);
            OffensiveItemBG2.SetDimensions(6, 320);
        }
        offensiveWrap.first = 0;
        offensiveWrap.updateItemCallback = InitOffensiveItemDataMain;
        offensiveWrap.clickCallback = MSGEmabttle;
        // Reset(false) rebuilds the items through updateItemCallback, starting from index 0.
        offensiveWrap.Reset(false);

        // Turning off the scroll view keeps the short list from being dragged.
        offensiveWrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
    }
    /// <summary>
    /// With no users, the item shows the "Occupation" placeholder, whose click attacks the gate
    /// monster. Otherwise it shows the user at this index with icon, name, power and HP.
    /// </summary>
    void InitOffensiveItemDataMain(GameObject item, int index)
    {
        GameObject offensiveNPC = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "NPC").gameObject;
        GameObject offensiveText = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Occupation").gameObject;
        if (userInfo == null || userInfo.userInfo == null || userInfo.userInfo.Count <= 0)
        {
            offensiveNPC.SetActive(false);
            offensiveText.SetActive(true);
        }
        else
        {
            LeagueFightProxy.UserInfo info = userInfo.userInfo[index];
            offensiveNPC.SetActive(true);
            offensiveText.SetActive(false);
            GameObject btnBuy = PublicFunction.GetComponentByLocalPath<Transform>(offensiveNPC.gameObject, "Buy").gameObject;
            UISprite icon = PublicFunction.GetComponentByLocalPath<UISprite>(offensiveNPC.gameObject, "Icon");
            UILabel name = PublicFunction.GetComponentByLocalPath<UILabel>(offensiveNPC.gameObject, "Name");
            UILabel lvLabel = PublicFunction.GetComponentByLocalPath<UILabel>(offensiveNPC.gameObject, "Text");
            UISprite HP = PublicFunction.GetComponentByLocalPath<UISprite>(offensiveNPC.gameObject, "Spr");
            UISprite HPBG = PublicFunction.GetComponentByLocalPath<UISprite>(offensiveNPC.gameObject, "bg");
            GameObject lightObj = PublicFunction.GetComponentByLocalPath<UISprite>(offensiveNPC.gameObject, "Light").gameObject;


            // The HP sprite is hidden at zero or less; otherwise its width is 150 * current / max.
            // Example: 60 of 200 gives width 45.
            if (info.info.dwCurrentHp <= 0)
            {
                HP.enabled = false;
            }
            else
            {
                HP.enabled = true;
                HP.SetDimensions((int)(150 * ((float)info.info.dwCurrentHp / (float)info.info.dwMaxHp)), 5);
            }
            btnBuy.SetActive(true);
            lightObj.SetActive(true);
            SetPic(icon.gameObject, (int)info.showInfo.avatarId, 10);
            name.text = string.Format("[b]{0}", info.showInfo.roleName);
            lvLabel.text = string.Format("[b]{0}", info.info.dwPower);
        }
    }

    /// <summary>
    /// Unlike the attacker list there is no fallback to one item, so an empty user list shows no
    /// items and no placeholder.
    /// </summary>
    void ShowGuardItem()
    {
        int count = userInfo.userInfo.Count;
        if (count >= 5)
        {
            count = 5;
        }
        guardWrap.maxNum = count;
        guardWrap.first = 0;
        guardWrap.updateItemCallback = InitGuardItemDataMain;
        guardWrap.clickCallback = MSGEmabttle;
        guardWrap.Reset(false);

        guardWrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
    }
    /// <summary>
    /// Same item filling as InitOffensiveItemDataMain, for the defender list.
    /// </summary>
    void InitGuardItemDataMain(GameObject item, int index)
    {
        GameObject guardNPC = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "NPC").gameObject;
        GameObject guardText = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Occupation").gameObject;
        if (userInfo == null || userInfo.userInfo == null || userInfo.userInfo.Count <= 0)
        {
            guardNPC.SetActive(false);
            guardText.SetActive(true);
        }
        else
        {
            LeagueFightProxy.UserInfo info = userInfo.userInfo[index];
            guardNPC.SetActive(true);
            guardText.SetActive(false);
            GameObject btnBuy = PublicFunction.GetComponentByLocalPath<Transform>(guardNPC.gameObject, "Buy").gameObject;
            UISprite icon = PublicFunction.GetComponentByLocalPath<UISprite>(guardNPC.gameObject, "Icon");
            UILabel name = PublicFunction.GetComponentByLocalPath<UILabel>(guardNPC.gameObject, "Name");
            UILabel lvLabel = PublicFunction.GetComponentByLocalPath<UILabel>(guardNPC.gameObject, "Text");
            UISprite HP = PublicFunction.GetComponentByLocalPath<UISprite>(guardNPC.gameObject, "Spr");
            UISprite HPBG = PublicFunction.GetComponentByLocalPath<UISprite>(guardNPC.gameObject, "bg");
            GameObject lightObj = PublicFunction.GetComponentByLocalPath<UISprite>(guardNPC.gameObject, "Light").gameObject;


            if (info.info.dwCurrentHp <= 0)
            {
                HP.enabled = false;
            }
            else
            {
                HP.enabled = true;
                HP.SetDimensions((int)(150 * ((float)info.info.dwCurrentHp / (float)info.info.dwMaxHp)), 5);
            }
            btnBuy.SetActive(true);
            lightObj.SetActive(true);
            SetPic(icon.gameObject, (int)info.showInfo.avatarId, 10);
            name.text = string.Format("[b]{0}", info.showInfo.roleName);
            lvLabel.text = string.Format("[b]{0}", info.info.dwPower);
        }
    }

    /// <summary>
    /// Reuses an existing child named "BtnIcon" by passing it to GetIconByKey, and passes null when
    /// there is none. The result is renamed "BtnIcon" so the next call finds it. Its collider is
    /// disabled so it takes no clicks.
    /// </summary>
    GameObject SetPic(GameObject objs, int id, int ph)
    {
        bool isInstantiate = false;
        GameObject obj = null;
        Transform tra1 = objs.transform;
        for (int i = 0; i < tra1.childCount; i++)
        {
            GameObject test = tra1.GetChild(i).gameObject;
            if (test.name == "BtnIcon")
            {
                obj = Game.GetResourceManager().GetIconByKey(test, id, IconType.HeroIcon, ph, IconSize.Thick);
                isInstantiate = true;
            }
        }
        if (!isInstantiate)
        {
            obj = Game.GetResourceManager().GetIconByKey(obj, id, IconType.HeroIcon, ph, IconSize.Thick);
        }
        obj.transform.parent = objs.transform;
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        obj.name = "BtnIcon";
        obj.GetComponent<BoxCollider>().enabled = false;
        return obj;
    }

    /// <summary>
    /// Fills the player's own card on the defender panel; the counter beside the city name shows
    /// the attacker count.
    /// </summary>
    public void GuardInitSelfData()
    {

        PublicFunction.GetComponentByLocalPath<Transform>(guardPar.gameObject, "Left/NPC").gameObject.SetActive(true);
        UISprite playerIcon = PublicFunction.GetComponentByLocalPath<UISprite>(guardPar.gameObject, "Left/NPC/Icon");
        UILabel playerName = PublicFunction.GetComponentByLocalPath<UILabel>(guardPar.gameObject, "Left/NPC/Name");
        UILabel playerLvLabel = PublicFunction.GetComponentByLocalPath<UILabel>(guardPar.gameObject, "Left/NPC/Text");
        UISprite playerHP = PublicFunction.GetComponentByLocalPath<UISprite>(guardPar.gameObject, "Left/NPC/Spr");
        UILabel cityName = PublicFunction.GetComponentByLocalPath<UILabel>(guardPar.gameObject, "popPanel/BG/Label");
        UISprite attackOrDefense = PublicFunction.GetComponentByLocalPath<UISprite>(guardPar.gameObject, "popPanel/BG/Spr");
        UILabel attackOrDefenseNum = PublicFunction.GetComponentByLocalPath<UILabel>(guardPar.gameObject, "popPanel/BG/Label1");
        cityName.text = Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(cityInfo.byCityId).CityNameLangId);
        attackOrDefense.spriteName = "SG_UI_BARMY_zdjl";
        attackOrDefenseNum.text = string.Format("[b]{0}", cityInfo.dwAttackNum);

       
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        SetHeroPic(playerIcon.gameObject, (int)playerProxy.playerBaseInfo.playerPicID, 10);
        playerName.text = string.Format("[b]{0}", playerProxy.playerBaseInfo.name);
        playerLvLabel.text = string.Format("[b]{0}", playerProxy.playerBaseInfo.battlePower);

        // HP is hidden at zero or less; otherwise the width is 150 * heroCurrentHp / heroHpMax.
        if (leagueFightProxy.heroCurrentHp <= 0)
        {
            playerHP.enabled = false;
        }
        else
        {
            playerHP.enabled = true;
            playerHP.SetDimensions((int)(150 * ((float)leagueFightProxy.heroCurrentHp / (float)leagueFightProxy.heroHpMax)), 5);
        }
    }


    /// <summary>
    /// Mirror of GuardInitSelfData for the attacker panel, showing the defender count with its own
    /// sprite.
    /// </summary>
    public void OffensiveInitSelfData()
    {

        PublicFunction.GetComponentByLocalPath<Transform>(offensivePar.gameObject, "Left/NPC").gameObject.SetActive(true);
        UISprite playerIcon = PublicFunction.GetComponentByLocalPath<UISprite>(offensivePar.gameObject, "Left/NPC/Icon");
        UILabel playerName = PublicFunction.GetComponentByLocalPath<UILabel>(offensivePar.gameObject, "Left/NPC/Name");
        UILabel playerLvLabel = PublicFunction.GetComponentByLocalPath<UILabel>(offensivePar.gameObject, "Left/NPC/Text");
        UISprite playerHP = PublicFunction.GetComponentByLocalPath<UISprite>(offensivePar.gameObject, "Left/NPC/Spr");
        UILabel cityName = PublicFunction.GetComponentByLocalPath<UILabel>(offensivePar.gameObject, "popPanel/BG/Label");
        UISprite attackOrDefense = PublicFunction.GetComponentByLocalPath<UISprite>(offensivePar.gameObject, "popPanel/BG/Spr");
        UILabel attackOrDefenseNum = PublicFunction.GetComponentByLocalPath<UILabel>(offensivePar.gameObject, "popPanel/BG/Label1");
        cityName.text = Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(cityInfo.byCityId).CityNameLangId);
        attackOrDefense.spriteName = "SG_UI_BARMY_fs";
        attackOrDefenseNum.text = string.Format("[b]{0}", cityInfo.dwDefendNum);


        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        SetHeroPic(playerIcon.gameObject, (int)playerProxy.playerBaseInfo.playerPicID, 10);
        playerName.text = string.Format("[b]{0}", playerProxy.playerBaseInfo.name);
        playerLvLabel.text = string.Format("[b]{0}", playerProxy.playerBaseInfo.battlePower);

        if (leagueFightProxy.heroCurrentHp <= 0)
        {
            playerHP.enabled = false;
        }
        else
        {
            playerHP.enabled = true;
            playerHP.SetDimensions((int)(150 * ((float)leagueFightProxy.heroCurrentHp / (float)leagueFightProxy.heroHpMax)), 5);
        }
    }

    /// <summary>
    /// Same icon reuse as SetPic; it then also sets the player icon for the player's last camp
    /// rank.
    /// </summary>
    GameObject SetHeroPic(GameObject objs, int id, int ph)
    {
        bool isInstantiate = false;
        GameObject obj = null;
        Transform tra1 = objs.transform;
        for (int i = 0; i < tra1.childCount; i++)
        {
            GameObject test = tra1.GetChild(i).gameObject;
            if (test.name == "BtnIcon")
            {
                obj = Game.GetResourceManager().GetIconByKey(test, id, IconType.HeroIcon, ph, IconSize.Thick);
                isInstantiate = true;
            }
        }
        if (!isInstantiate)
        {
            obj = Game.GetResourceManager().GetIconByKey(obj, id, IconType.HeroIcon, ph, IconSize.Thick);
        }
        obj.transform.parent = objs.transform;
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        obj.name = "BtnIcon";
        obj.GetComponent<BoxCollider>().enabled = false;
        obj.GetComponent<UIIconManager>().SetPlayerIcon(id, CampProxy.mLastSelfRank);
        return obj;
    }
    #endregion

    #region 消息

    /// <summary>
    /// Sends a fight request aimed at the city's gate monster, with zero user and copy ids.
    /// </summary>
    public void MSGCityModel(string name)
    {
        LeagueFightProxy leagueFightProxy = Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
        LeagueFightProxy.SendReqFightTarget(leagueFightProxy.cityInfo.byCityId, leagueFightProxy.cityInfo.byCityStep, 0, 0, 0, leagueFightProxy.cityInfo.dwGateMonsterId);
    }

    /// <summary>
    /// Handles clicks from both wrap lists, telling them apart by the name of the clicked object.
    /// </summary>
    void MSGEmabttle(GameObject go)
    {
        LeagueFightProxy leagueFightProxy = Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
        if (go.name.Equals("Occupation"))
        {
            Game.GetAudioManager().PlayUIAudio(1001, 0);
            //占领占位符
            LeagueFightProxy.SendReqFightTarget(leagueFightProxy.cityInfo.byCityId, leagueFightProxy.cityInfo.byCityStep, 0, 0, 0, leagueFightProxy.cityInfo.dwGateMonsterId);
        }
        else if (go.name.Equals("Buy"))
        {
            Game.GetAudioManager().PlayUIAudio(1001, 0);
            int index = 0;
            // The wrap item is two levels above the "Buy" button and its name is read as the list
            // index; if the name does not parse, index stays 0.
            int.TryParse(go.transform.parent.parent.gameObject.name, out index);
            if (userInfo.userInfo[index] != null)
            {
                LeagueFightProxy.UserInfo info = userInfo.userInfo[index];
                // Targets the chosen user by user id and copy id, with the gate monster id set to
                // 0.
                LeagueFightProxy.SendReqFightTarget(leagueFightProxy.cityInfo.byCityId, leagueFightProxy.cityInfo.byCityStep, 0, info.info.dwUserId, info.info.dwCopyId, 0);
            }
            else
            {
                // A null entry at that index triggers a fresh user list request instead.
                LeagueFightProxy.SendReqUserList(cityInfo.byCityId, 0, 0);
            }
        }
    }

    void MSGBattlePlayer(GameObject go)
    {
        int index = 0;
        int.TryParse(go.name, out index);
    }

    /// <summary>
    /// Throttles list refreshes: a request is sent only once the server time since RankInfoTime
    /// reaches the number stored in guild base row 98. Otherwise a localized message is sent as a
    /// notification.
    /// </summary>
    void MSGRefresh(GameObject go)
    {
        // int.Parse throws if that configured value is not an integer.
        if (Game.GetTimeManager().serverTime - leagueFightProxy.RankInfoTime >= int.Parse(DBStore.instance.getGuildBase(98).Value))
        {
            LeagueFightProxy.SendReqUserList(cityInfo.byCityId, 0, 0);
        }
        else
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xDB05"));

        }
    }
    #endregion
}
