/*
 * Shows grain transport cars moving along up to three 3D routes, each with a screen-space label
 * that follows it. InitCampGrainMainWnd clears old cars, reads the route points and lays out
 * rivals and the player's own car from CampGrainProxy's car data. Each car's model, flag, shadow
 * and effect are loaded through the resource manager. Update moves every model along z and wraps
 * it back to the start, while a one-second timer started in Awake counts down trip times, removes
 * expired cars, and runs the own countdown and the refresh cooldown. The bol flag pauses Update
 * while cars are being rebuilt, and button handlers send transport, refresh, rob and ranking
 * requests through the proxies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.DB;
using UnityEngine;
using SanGuo.Protocol;


public class CampGrainWndComponent : MonoBehaviour
{

    /// <summary>
    /// Holds the scene objects of one displayed car: its NGUI label, its model, and the flag,
    /// shadow and effect parented under the model. removeOneCarMsg destroys them together.
    /// </summary>
    public class CarAllMsg
    {
        public GameObject m_UIObj;
        public GameObject m_modelObj;
        public GameObject m_flagObj;
        public GameObject m_shadowObj;
        public GameObject m_effectObj;
    }
    public GameObject       m_close;
    public UILabel          m_downCount;
    public GameObject       m_transBtn;
    public GameObject       m_ing;
    public UISprite         m_refleshButton;
    public GameObject       m_refleshLabel;
    public UILabel          m_cdLabel;

    public GameObject       m_singleCarPrefab;
    public GameObject       m_carsParent;

    public CampGrainTrans       m_trans;

    public CampGrainSelfCar     m_selfCar;

    public CampGrainOtherCar    m_otherCar;

    public CampGrainRanking     m_ranking;

    /// <summary>
    /// Screen offset passed to Util.CaculateNguiPos when placing each label relative to its car
    /// model.
    /// </summary>
    public float    m_NGUIOffsetX;
    public float    m_NGUIOffsetY;

    /// <summary>
    /// Local position and Euler angles given to the camp flag under a car model when the flag
    /// resource loads.
    /// </summary>
    public Vector3  m_flagPos;
    public Vector3  m_flagE;

    /// <summary>
    /// Distance per second along the route's z axis. Update moves models by it each frame, and
    /// createSelfCar multiplies elapsed trip time by it to get a starting z.
    /// </summary>
    public float    m_speed;
    /// <summary>
    /// Starting z per slot, indexed by posId in createOneCar, so it needs an entry for each slot 0
    /// to 8.
    /// </summary>
    public float[]  m_posZs;

    /// <summary>
    /// Maps carId to the model resource key. createOneCar indexes it directly, so a carId outside
    /// these keys throws KeyNotFoundException.
    /// </summary>
    private Dictionary<uint, string>    m_carModelNameDic = new Dictionary<uint, string>()
    {
        {1, "CampGrain_Transport_1"},
        {2, "CampGrain_Transport_2"},
        {3, "CampGrain_Transport_3"},
        {4, "CampGrain_Transport_4"},
    };

    /// <summary>
    /// Maps campId to the flag resource key, indexed directly like the car model table.
    /// </summary>
    private Dictionary<uint, string> m_mineFlagModelNameDic = new Dictionary<uint, string>()
    {
        {1, "CampMine_Flag_Wei"},
        {2, "CampMine_Flag_Shu"},
        {3, "CampMine_Flag_Wu"},
        {4, "CampMine_Flag_Qun"},
    };

    /// <summary>
    /// Absolute z distance between StartPoint and EndPoint, used by Update to wrap models that pass
    /// the end.
    /// </summary>
    private float       m_totalLength;   
    /// <summary>
    /// Full trip duration in seconds from camp config row 25. A new own car starts with this
    /// timeOut, and a car's elapsed time is this minus its timeOut.
    /// </summary>
    private uint        m_maxTimeOut;

    private int         m_refleshNeedCoin;

    /// <summary>
    /// Cars currently shown. An entry is added only after its model has loaded, so cars still
    /// loading are absent from it.
    /// </summary>
    private List<CarAllMsg>               m_carsList = new List<CarAllMsg>();
    /// <summary>
    /// Rival cars waiting for a slot, sorted by timeOut descending; initGrainCar drops the ones
    /// already shown.
    /// </summary>
    private List<NGTCampGrainCar>         m_NGTCampGrainCars = new List<NGTCampGrainCar>();

    private Camera  m_mainCamera;
    private Transform m_mainCameraT;
    private Transform m_lineParentT;
    private Transform m_endPointT;
    private Transform m_startPointT;
    /// <summary>
    /// Up to three route transforms, LinePoint_1 to LinePoint_3 in that order; their x and y give
    /// each car its lane.
    /// </summary>
    private List<Transform>  m_lines = new List<Transform>();

    /// <summary>
    /// Seconds left on the player's own trip, decremented by setTimeLabel once per second while
    /// m_ing is active.
    /// </summary>
    private int     m_selfTimeCount = 0;

    /// <summary>
    /// While true, Update leaves every car where it is; set during rebuilds and car creation.
    /// </summary>
    public bool     bol = false;

    /// <summary>
    /// Cached UIRoot height; zero means it has not been read yet.
    /// </summary>
    private int uiRootSizeY = 0;

    /// <summary>
    /// Seconds until the refresh button works again; zero means it is usable.
    /// </summary>
    public int      m_updateCdTime = 0; 

    /// <summary>
    /// The car last targeted by ClickRob, kept so StartRobFight can raise its robbed count.
    /// </summary>
    private NGTCampGrainCar     robCar;

    /// <summary>
    /// Prepares the window before any car data: hides the PVP camera object, reads the trip length,
    /// and starts the refresh button dimmed and unclickable with a five-second cooldown.
    /// oneSecondRun is scheduled immediately and then every second, driving all countdowns.
    /// </summary>
    void Awake()
    {
        GameObject gameObj = GameObject.Find("PVPInitCamera");
        if (gameObj != null)
        {
            gameObj.SetActive(false);
        }
        CampBase cb = DBStore.instance.getCampBase(25);
        m_maxTimeOut = uint.Parse(cb.Value);
        m_updateCdTime = 5;
        m_refleshButton.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
        m_refleshButton.gameObject.GetComponent<BoxCollider>().enabled = false;
        m_refleshLabel.SetActive(false);
        if (m_updateCdTime == 0)
        {
            m_cdLabel.text = string.Empty;
        }
        m_selfTimeCount = 0;
        InvokeRepeating("oneSecondRun", 0, 1.0f);

        // The refresh button is wired in code; the cooldown check lives inside
        // OnClickUpdateGrainCar.
        UIEventListener.Get(m_refleshButton.gameObject).onClick = OnClickUpdateGrainCar;
    }


    /// <summary>
    /// Destroys the car's objects immediately rather than at frame end, so nothing of it remains
    /// when the list is rebuilt in the same frame. The entry also leaves m_carsList, so callers
    /// that remove while iterating walk the list backwards.
    /// </summary>
    private void removeOneCarMsg(CarAllMsg msg)
    {
        GameObject.DestroyImmediate(msg.m_UIObj);
        msg.m_UIObj = null;
        GameObject.DestroyImmediate(msg.m_modelObj);
        msg.m_modelObj = null;
        GameObject.DestroyImmediate(msg.m_flagObj);
        msg.m_flagObj = null;
        GameObject.DestroyImmediate(msg.m_shadowObj);
        msg.m_shadowObj = null;
        GameObject.DestroyImmediate(msg.m_effectObj);
        msg.m_effectObj = null;
        m_carsList.Remove(msg);
    }

    /// <summary>
    /// Rebuilds the whole car display as a coroutine, because old models are destroyed one per
    /// frame.
    /// </summary>
    public void InitCampGrainMainWnd()
    {
        StartCoroutine(InitCampGrainMainWnd1());
    }


    private IEnumerator InitCampGrainMainWnd1()
    {
        // Pauses Update until the rebuild ends, since the car list is cleared and refilled across
        // several frames.
        bol = true;
        GameObject camObj = GameObject.Find("Main Camera");
        m_mainCamera = camObj.GetComponent<Camera>();
        m_mainCameraT = camObj.transform;
        m_lines.Clear();
        GameObject pointsParentObj = GameObject.Find("CampGrainLines");
        if (pointsParentObj != null)
        {
            // Removes leftover label objects from a previous layout, matched by the name Unity
            // gives instantiated copies of the prefab.
            Transform t = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "MainWindow/Cars");
            for (int i = t.childCount - 1; i >= 0; i--)
            {
                GameObject oneObj = t.GetChild(i).gameObject;
                if (oneObj.name == "SingleCar(Clone)")
                {
                    GameObject.DestroyObject(oneObj);
                }
            }
            // Old transport model copies under the route root are matched by their instantiated
            // names and destroyed one per frame.
            t = pointsParentObj.transform;
            for (int i = t.childCount - 1; i >= 0; i--)
            {
                GameObject oneObj = t.GetChild(i).gameObject;
                if (oneObj.name == "SG_Env_Transport01(Clone)" ||
                    oneObj.name == "SG_Env_Transport02(Clone)" ||
                    oneObj.name == "SG_Env_Transport03(Clone)" ||
                    oneObj.name == "SG_Env_Transport04(Clone)" ||
                    oneObj.name == "SG_Env_Transport05(Clone)")
                {
                    GameObject.DestroyObject(oneObj);
                    // Yielding after each destroy spreads the work over frames; bol keeps Update
                    // from moving cars meanwhile.
                    yield return 1;
                }
            }
            m_carsList.Clear();
            m_lineParentT = pointsParentObj.transform;
            m_endPointT = m_lineParentT.FindChild("EndPoint");
            m_startPointT = m_lineParentT.FindChild("StartPoint");
            // Example: StartPoint at z 0 and EndPoint at z 120 give a length of 120; Abs keeps it
            // positive whichever point lies further along z.
            m_totalLength = Mathf.Abs(m_endPointT.localPosition.z - m_startPointT.localPosition.z);
            // Routes are found by name and a missing one is skipped, so m_lines may hold fewer
            // than three entries and the slot layout then covers fewer positions.
            for (int i = 0; i < 3; i++)
            {
                Transform tempT = m_lineParentT.FindChild(string.Format("LinePoint_{0}", i + 1));
                if (tempT != null)
                {
                    m_lines.Add(tempT);
                }
            }
        }
        // Cars are laid out even when the route root was not found, but createOneCar and
        // createSelfCar return early while the start and end points are unset.
        CampGrainProxy cgProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        if (cgProxy != null)
        {
            initGrainCar(cgProxy.CampGrainCars);
        }
        bol = false;
    }

    /// <summary>
    /// Reconciles shown cars with the proxy's dictionary keyed by roleId. Shown cars whose owner is
    /// gone are destroyed, kept cars keep their slot, and the remaining rivals fill the free slots
    /// among nine. If the own car is not shown, it is created when the dictionary holds it;
    /// otherwise the transport button is shown instead of the in-progress marker.
    /// </summary>
    private void initGrainCar(Dictionary<uint, NGTCampGrainCar> cars)
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo pInfo = playerProxy.playerBaseInfo;
        bool hasFind = false;
        m_NGTCampGrainCars.Clear();
        sortCampGrainCars(cars, pInfo.userID);
        // Slots 0 to 8 start free; each kept car removes its PosId from this list.
        List<int> posList = new List<int>();
        posList.Clear();
        for (int i = 0; i < 9; i++)
        {
            posList.Add(i);
        }
        if (m_carsList.Count > 0)
        {
            // Walked backwards because removeOneCarMsg takes entries out of m_carsList.
            for (int i = m_carsList.Count - 1; i >= 0; i--)
            {
                CampGrainSingleCar csc = m_carsList[i].m_UIObj.GetComponent<CampGrainSingleCar>();
                if (!cars.ContainsKey(csc.m_carInfo.roleId))
                {
                    removeOneCarMsg(m_carsList[i]);
                    continue;
                }
                else
                {
                    posList.Remove(csc.PosId);
                }
                // A kept rival leaves the pending list so it is not created a second time.
                for (int j = 0; j < m_NGTCampGrainCars.Count; j++)
                {
                    if (m_NGTCampGrainCars[j].roleId == csc.m_carInfo.roleId)
                    {
                        m_NGTCampGrainCars.RemoveAt(j);
                        break;
                    }
                }
                if (pInfo.userID == csc.m_carInfo.roleId)
                {
                    hasFind = true;
                }
            }
        }
        int idx = 0;
        int carIdx = 0;
        // There are at most three rounds over the found routes. With three routes this fills slots
        // 0–8. idx counts slots and carIdx counts rivals in timeOut order, so the remaining rival
        // with the most time left gets the first free slot.
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < m_lines.Count; j++)
            {
                if (carIdx < m_NGTCampGrainCars.Count)
                {
                    // Rivals are created only in free slots. Rivals already shown were taken out
                    // of m_NGTCampGrainCars, so each remaining rival takes the next free slot.
                    if (posList.Contains(idx))
                    {
                        NGTCampGrainCar csc = m_NGTCampGrainCars[carIdx];
                        createOneCar(csc, false, j, idx);
                        carIdx++;
                    }
                    idx++;
                }
                else
                {
                    break;
                }
            }
        }
        if (!hasFind)
        {
            if (cars.ContainsKey(pInfo.userID))
            {
                createSelfCar(cars[pInfo.userID]);
            }
            else
            {
                m_ing.SetActive(false);
                m_transBtn.SetActive(true);
            }
        }
        // The background music id is read from role config on every layout rebuild.
        int audioID = int.Parse(DBStore.instance.getRoleBase(RoleBaseIDEnum.MusicIndex).Value);
        Game.GetAudioManager().PlayBackgroundMusic(audioID);
    }

    /// <summary>
    /// Adds every car except the player's own to m_NGTCampGrainCars, which the caller has already
    /// cleared, then sorts by timeOut descending. Returning 1 when v1 has less time left puts it
    /// later. Example: timeOuts 30, 90 and 60 come out as 90, 60, 30.
    /// </summary>
    private void sortCampGrainCars(Dictionary<uint, NGTCampGrainCar> cars, uint selfId)
    {
        foreach (var kvp in cars)
        {
            if (kvp.Value.roleId != selfId)
            {
                m_NGTCampGrainCars.Add(kvp.Value);
            }
        }
        m_NGTCampGrainCars.Sort((v1, v2) =>
        {
            if (v1.timeOut < v2.timeOut)
            {
                return 1;
            }
            else if (v1.timeOut > v2.timeOut)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        });
    }

    /// <summary>
    /// Places the player's car in slot 8 on the last route and starts the own countdown from its
    /// timeOut. With nine cars already shown, the ninth entry is re-initialised as the own car and
    /// moved instead of creating a tenth.
    /// </summary>
    private void createSelfCar(NGTCampGrainCar selfCar)
    {
        bol = true;
        if (m_startPointT == null || m_endPointT == null)
        {
            return;
        }
        if (m_carsList.Count == 9)
        {
            m_carsList[8].m_UIObj.GetComponent<CampGrainSingleCar>().Init(selfCar, this, true);
            // Example: start z 0, speed 2, maximum 600 and timeOut 540 mean 60 seconds elapsed, so
            // z is 120 before overlay pushes it back from nearby cars on line index 2.
            float m_posZ = m_startPointT.localPosition.z + m_speed * (m_maxTimeOut - selfCar.timeOut);
            m_posZ = overlay(m_posZ, 2);
            m_carsList[8].m_modelObj.transform.localPosition =
                new Vector3(m_lines[m_lines.Count - 1].localPosition.x, m_lines[m_lines.Count - 1].localPosition.y, m_posZ);
        }
        else
        {
            createOneCar(selfCar, true, m_lines.Count - 1, 8);
        }
        m_ing.SetActive(true);
        m_transBtn.SetActive(false);
        // From here setTimeLabel counts this value down once per second.
        m_selfTimeCount = (int)selfCar.timeOut;
        bol = false;
    }

    /// <summary>
    /// Loads a car model by carId. Once it arrives, the model is placed at the slot's z on the
    /// route's x and y, a label is created from m_singleCarPrefab, and the camp flag, shadow and
    /// effect are loaded as children of the model. The entry joins m_carsList only inside the model
    /// callback, after the label is set, so Update and overlay only meet entries whose model and
    /// label exist.
    /// </summary>
    private void createOneCar(NGTCampGrainCar gCar, bool isSelf, int lineIndex, int posId)
    {
        if (m_startPointT == null || m_endPointT == null || gCar == null)
        {
            return;
        }
        bol = true;
        CarAllMsg carMsg = new CarAllMsg();
        // lineIndex and posId travel as user data and are read back in the callback as userData[0]
        // and userData[1].
        int[] userData = { lineIndex, posId };
        GameObject pointsParentObj = null;
        Game.GetResourceManager().LoadResByKey(m_carModelNameDic[gCar.carId], (string _id, UnityEngine.Object _obj, object _userData) =>
        {
            // Each callback looks up the route root again and does nothing if it is gone, so a
            // load that finishes after the scene is left creates no object.
            pointsParentObj = GameObject.Find("CampGrainLines");
            if (pointsParentObj == null)
            {
                return;
            }
            carMsg.m_modelObj = Instantiate(_obj) as GameObject;
            NGUITools.SetLayer(carMsg.m_modelObj, LayerMask.NameToLayer("Default"));              
            Transform cartT = carMsg.m_modelObj.transform;
            cartT.parent = m_lineParentT;
            float m_posZ = m_startPointT.localPosition.z + m_speed * (m_maxTimeOut - gCar.timeOut);
            for (float totalLength = m_endPointT.localPosition.z - m_startPointT.localPosition.z; m_posZ > totalLength; m_posZ -= totalLength) ;
            m_posZ = overlay(m_posZ, userData[0]);

            // x and y come from the chosen route point; z comes from m_posZs for the slot.
            cartT.localPosition = new Vector3(m_lines[userData[0]].localPosition.x, m_lines[userData[0]].localPosition.y, m_posZs[posId]);

            carMsg.m_UIObj = NGUITools.AddChild(m_carsParent, m_singleCarPrefab);
            carMsg.m_UIObj.SetActive(true);
            CampGrainSingleCar csc = carMsg.m_UIObj.GetComponent<CampGrainSingleCar>();
            csc.Init(gCar, this, isSelf);
            // initGrainCar reads PosId later to keep slots, and overlay reads LineIndex to match
            // routes.
            csc.PosId = userData[1];
            csc.LineIndex = userData[0];

            carMsg.m_UIObj.transform.localPosition = GetNguiPos(cartT);
            // The flag resource is chosen by campId and parented to the model, so it moves with
            // the car.
            Game.GetResourceManager().LoadResByKey(m_mineFlagModelNameDic[gCar.campId], (string _fid, UnityEngine.Object _fobj, object _fuserData) =>
            {
                pointsParentObj = GameObject.Find("CampGrainLines");
                if (pointsParentObj == null)
                {
                    return;
                }
                carMsg.m_flagObj = Instantiate(_fobj) as GameObject;
                NGUITools.SetLayer(carMsg.m_flagObj, LayerMask.NameToLayer("Default"));
                Transform t = carMsg.m_flagObj.transform;
                t.parent = cartT;
                t.localPosition = m_flagPos;
                t.localEulerAngles = m_flagE;
                t.localScale = Vector3.one * 0.8f;
            });

            Game.GetResourceManager().LoadResByKey("ActorShadow", (string _sid, UnityEngine.Object _sobj, object _suserData) =>
            {
                pointsParentObj = GameObject.Find("CampGrainLines");
                if (pointsParentObj == null)
                {
                    return;
                }
                carMsg.m_shadowObj = Instantiate(_sobj) as GameObject;
                NGUITools.SetLayer(carMsg.m_shadowObj, LayerMask.NameToLayer("Default"));
                Transform shadowT = carMsg.m_shadowObj.transform;
                shadowT.parent = cartT;
                shadowT.localPosition = new Vector3(0.0f, 0.04f, 0.0f);
                shadowT.localEulerAngles = Vector3.zero;
                // The shadow is stretched along z, the direction cars travel in Update.
                shadowT.localScale = new Vector3(3f, 3f, 4.2f);
            });
            Game.GetResourceManager().LoadResByKey("CampGrain_Effect", (string _eid, UnityEngine.Object _eobj, object _euserData) =>
            {
                pointsParentObj = GameObject.Find("CampGrainLines");
                if (pointsParentObj == null)
                {
                    return;
                }
                carMsg.m_effectObj = Instantiate(_eobj) as GameObject;
                NGUITools.SetLayer(carMsg.m_effectObj, LayerMask.NameToLayer("Default"));
                Transform effectT = carMsg.m_effectObj.transform;
                effectT.parent = cartT;
                effectT.localPosition = Vector3.zero;
                effectT.localEulerAngles = Vector3.zero;
                effectT.localScale = Vector3.one;
            });
            m_carsList.Add(carMsg);
        }, userData);
        bol = false;
    }

    /// <summary>
    /// Moves a proposed z back by 8 for each shown car on the same route within 8 of it, checking
    /// cars in list order against the already shifted value. Example: cars at z 100 and 93 and a
    /// proposal of 101: the first is 1 away, so z becomes 93; the second is then 0 away, so z
    /// becomes 85. Cars earlier in the list are not checked again after a later shift.
    /// </summary>
    private float overlay(float lz, int lineIndex)
    {
        for (int i = 0; i < m_carsList.Count; ++i)
        {
            CampGrainSingleCar csc = m_carsList[i].m_UIObj.GetComponent<CampGrainSingleCar>();
            if (csc.LineIndex == lineIndex)
            {
                if (Mathf.Abs(m_carsList[i].m_modelObj.transform.localPosition.z - lz) < 8)
                {
                    lz -= 8;
                }
            }
        }
        return lz;
    }


    /// <summary>
    /// Advances every loaded model along z by speed times frame time and wraps any that reach
    /// EndPoint. It then moves the model's label to the model's new screen position.
    /// </summary>
    void Update()
    {
        if (bol)
        {
            return;
        }
        for (int i = 0; i < m_carsList.Count; ++i)
        {
            if (m_carsList[i] == null || m_carsList[i].m_modelObj == null)
            {
                continue;
            }
            Transform t = m_carsList[i].m_modelObj.transform;
            t.localPosition = new Vector3(t.localPosition.x, t.localPosition.y, t.localPosition.z + Time.deltaTime * m_speed);
            if (t.localPosition.z >= m_endPointT.localPosition.z)
            {
                // The offset from the start is reduced by whole route lengths. Example: start 0,
                // end 100, length 100, z 103: the offset 103 becomes 3, so the car reappears at z
                // 3.
                float m_posZ = t.localPosition.z - m_startPointT.localPosition.z;
                for (; m_posZ >= m_totalLength; m_posZ -= m_totalLength)
                {
                }
                t.localPosition = new Vector3(t.localPosition.x, t.localPosition.y, m_startPointT.localPosition.z + m_posZ);
            }
            m_carsList[i].m_UIObj.transform.localPosition = GetNguiPos(t);
        }
    }

    /// <summary>
    /// Converts a model's position to an NGUI local position with z set to zero. Before
    /// InitCampGrainMainWnd1 has found the camera, it returns the origin.
    /// </summary>
    public Vector3 GetNguiPos(Transform parentT)
    {
        if (m_mainCamera != null)
        {
            Vector2 pos = Util.CaculateNguiPos(m_mainCamera, parentT, new Vector2(m_NGUIOffsetX, m_NGUIOffsetY), PropUiRootSizeY);
            Vector3 posTemp = Vector3.zero;
            posTemp.x = pos.x;
            posTemp.y = pos.y;
            return posTemp;
        }
        return Vector3.zero;
    }

    /// <summary>
    /// Reads the UIRoot height once and caches it; if the read gives 0, it is read again on the
    /// next call.
    /// </summary>
    private int PropUiRootSizeY
    {
        get
        {
            if (uiRootSizeY == 0)
            {
                uiRootSizeY = (int)Game.GetUIRootSize().y;
            }
            return uiRootSizeY;
        }
    }

    /// <summary>
    /// The once-per-second tick expires cars, updates the own countdown only while the in-progress
    /// marker is shown, and advances the refresh cooldown.
    /// </summary>
    private void oneSecondRun()
    {
        checkTimeOut();
        if (m_ing.activeSelf)
        {
            setTimeLabel();
        }
        updateCdTime();
    }

    /// <summary>
    /// Decrements every car's timeOut in the proxy by one second. For an expired car, shown cars
    /// whose CheckTimeOut matches its roleId are destroyed, and the car leaves the proxy before a
    /// fresh car list is requested with argument 0.
    /// </summary>
    private void checkTimeOut()
    {
        CampGrainProxy cgProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        if (cgProxy != null && cgProxy.CampGrainCars.Count > 0)
        {
            List<uint> removeId = new List<uint>();
            foreach (var kvp in cgProxy.CampGrainCars)
            {
                kvp.Value.timeOut--;
                // Expired cars are handled only while at least one car is shown.
                if (kvp.Value.timeOut <= 0 && m_carsList.Count > 0)
                {
                    for (int i = m_carsList.Count - 1; i >= 0; --i)
                    {
                        if (m_carsList[i].m_UIObj.GetComponent<CampGrainSingleCar>().CheckTimeOut(kvp.Value.roleId))
                        {
                            removeOneCarMsg(m_carsList[i]);
                        }
                        // The id is added once per shown car, so it may repeat; Dictionary.Remove
                        // on an absent key just returns false.
                        removeId.Add(kvp.Value.roleId);
                    }
                }
            }
            // Removal waits until the foreach ends, because changing a Dictionary while
            // enumerating it throws InvalidOperationException.
            if (removeId.Count > 0)
            {
                for (int i = 0; i < removeId.Count; i++)
                {
                    cgProxy.CampGrainCars.Remove(removeId[i]);
                }
                cgProxy.SendReqCampGrainInfo(0);
            }
        }
    }

    /// <summary>
    /// Counts the own trip down. The label shows 00:00:00 for one tick; on the next tick the count
    /// goes below zero, the in-progress marker hides, the transport button returns, and the count
    /// is clamped back to 0.
    /// </summary>
    private void setTimeLabel()
    {
        m_selfTimeCount--;
        if (m_selfTimeCount < 0)
        {
            m_ing.SetActive(false);
            m_transBtn.SetActive(true);
            m_selfTimeCount = 0;
            return;
        }
        m_downCount.text = timeFormat(m_selfTimeCount);
    }

    /// <summary>
    /// Formats seconds as hh:mm:ss after NGUI's [b] bold tag, padding each part by adding 100 and
    /// dropping the first digit. Example: 3725 gives 1, 2 and 5, so "101", "102" and "105" become
    /// "[b]01:02:05". The padding holds for hours up to 99.
    /// </summary>
    private string timeFormat(int totalSec)
    {
        StringBuilder sb = new StringBuilder();
        int n = (int)(totalSec / 3600f);
        string hour = (n + 100).ToString().Substring(1);
        sb.Append(hour);
        sb.Append(":");
        int m = (int)(totalSec / 60f) % 60;
        string minute = (m + 100).ToString().Substring(1);
        sb.Append(minute);
        sb.Append(":");
        int s = (int)(totalSec % 60f);
        string second = (s + 100).ToString().Substring(1);
        sb.Append(second);
        string _str = string.Format("[b]{0}", sb);

        return _str;
    }

    /// <summary>
    /// Opens the transport panel only if the activity status is not 0, the player has no car in the
    /// proxy, and the server hour is before 20. Each failed check instead posts a localized message
    /// through notification 1114117.
    /// </summary>
    public void OnClickTransGrain()
    {
        CampGrainProxy cgProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        if (cgProxy != null)
        {
            if (cgProxy.PropCampGrainInfo.status == 0)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xC601"));
                return;
            }
            PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo pInfo = playerProxy.playerBaseInfo;
            if (cgProxy.CampGrainCars.ContainsKey(pInfo.userID))
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xC602"));
                return;
            }
            if (Game.GetTimeManager().serverDataTime().Hour >= 20)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xC603"));
                return;
            }
            m_trans.gameObject.SetActive(true);
            m_trans.Init(this, 1);
        }
    }

    /// <summary>
    /// Sends the self, role and camp rank requests, the last two with the player's camp, all with
    /// 4, then opens the rank window with the same 4.
    /// </summary>
    public void OnClickSeeRankingList()
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        CampProxy campProxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        campProxy.SendReqCampActSelfRank(4);
        campProxy.SendActRoleRank(4, (uint)playerProxy.playerBaseInfo.campID);
        campProxy.SendActCampRank(4, (uint)playerProxy.playerBaseInfo.campID);

        Game.GetUIManager().OpenWnd(CampRankWnd.NAME, false, true, 4);
    }

    /// <summary>
    /// Counts the refresh cooldown down once per second and shows the remaining seconds. At 0 the
    /// button regains full colour, its collider and its label.
    /// </summary>
    private void updateCdTime()
    {
        if (m_updateCdTime > 0)
        {
            m_updateCdTime--;
            if (m_updateCdTime == 0)
            {
                m_cdLabel.text = string.Empty;
                m_refleshButton.color = Color.white;
                m_refleshButton.gameObject.GetComponent<BoxCollider>().enabled = true;
                m_refleshLabel.SetActive(true);
            }
            else
            {
                m_cdLabel.text = string.Format("[b]{0}", m_updateCdTime);
            }
        }
    }

    /// <summary>
    /// Ignored while the cooldown runs. Otherwise requests the car list with argument 1 and
    /// restarts the cooldown from camp config row 60.
    /// </summary>
    public void OnClickUpdateGrainCar(GameObject go)
    {
        if (m_updateCdTime == 0)
        {
            CampGrainProxy cgProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
            if (cgProxy != null)
            {
                cgProxy.SendReqCampGrainInfo(1);
                CampBase cb = DBStore.instance.getCampBase(60);
                // The extra second covers the next tick. With a configured 10, the value starts at
                // 11, the label first shows 10, and the button returns after 11 ticks.
                m_updateCdTime = int.Parse(cb.Value) + 1;
                m_refleshButton.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
                m_refleshButton.gameObject.GetComponent<BoxCollider>().enabled = false;
                m_refleshLabel.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Same request and cooldown reset as OnClickUpdateGrainCar, but without checking that the
    /// cooldown has ended.
    /// </summary>
    public void OnClickUpdateGrainCar1()
    {
        CampGrainProxy cgProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        if (cgProxy != null)
        {
            cgProxy.SendReqCampGrainInfo(1);
            CampBase cb = DBStore.instance.getCampBase(60);
            m_updateCdTime = int.Parse(cb.Value) + 1;
            m_refleshButton.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
            m_refleshButton.gameObject.GetComponent<BoxCollider>().enabled = false;
            m_refleshLabel.SetActive(false);
        }
    }


    /// <summary>
    /// The own car's details are requested from the server via SendReqCampGrainSelfCar; another
    /// player's car opens m_otherCar directly with the given data.
    /// </summary>
    public void SeeCarInfo(NGTCampGrainCar roleInfo)
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo pInfo = playerProxy.playerBaseInfo;
        if (roleInfo.roleId == pInfo.userID)
        {
            CampGrainProxy cgProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
            if (cgProxy != null)
            {
                cgProxy.SendReqCampGrainSelfCar();
            }
        }
        else
        {
            m_otherCar.gameObject.SetActive(true);
            m_otherCar.Init(roleInfo, this);
        }
    }
    /// <summary>
    /// 开始运送
    /// </summary>
    public void StartTrans()
    {
        // Builds the own car from the start reply's carId and the player's info, with the full
        // trip time. It is stored in the proxy under the player's id so later rebuilds find it,
        // then shown in slot 8.
        m_trans.gameObject.SetActive(false);
        CampGrainProxy cgProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo pInfo = playerProxy.playerBaseInfo;
        NGTCampGrainCar selfCar = new NGTCampGrainCar();
        selfCar.carId = cgProxy.PropCampGrainStart.carId;
        selfCar.roleId = pInfo.userID;
        selfCar.roleName = pInfo.name;
        selfCar.campId = (ushort)pInfo.campID;
        selfCar.timeOut = m_maxTimeOut;
        if (cgProxy != null)
        {
            cgProxy.CampGrainCars[selfCar.roleId] = selfCar;
        }
        createSelfCar(selfCar);
    }

    /// <summary>
    /// 运送
    /// </summary>
    public void InitSelfCar()
    {
        m_selfCar.gameObject.SetActive(true);
        m_selfCar.Init();
    }

    /// <summary>
    /// Sends the start request with the chosen carId; no car is shown here.
    /// </summary>
    public void ClickStartTrans(ushort carId)
    {
        CampGrainProxy cgProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        if (cgProxy != null)
        {
            cgProxy.SendReqCampGrainStart(carId);
        }
    }

    /// <summary>
    /// 点击抢劫
    /// </summary>
    public void ClickRob(NGTCampGrainCar car)
    {
        // Robbing a car of the player's own camp is refused with a localized message. Otherwise
        // the rob request is sent with argument 0, and the car is remembered for StartRobFight.
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo pInfo = playerProxy.playerBaseInfo;
        if (car.campId == pInfo.campID)
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampError00000003"));
            return;
        }
        CampGrainProxy cgProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        if (cgProxy != null)
        {
            cgProxy.SendReqCampGrainRob(car.roleId, 0);
            robCar = car;
        }
    }

    /// <summary>
    /// Raises the remembered car's robbed count locally. It enters a PVP battle from the rob
    /// reply's report only when the report has content, tagging the fight with the camp grain
    /// module.
    /// </summary>
    public void StartRobFight()
    {
        if (robCar != null)
        {
            robCar.robbedCount += 1;
        }
        CampGrainProxy cgProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        BattleScene scene = Game.GetScenesManager().GetBattleScene();
        if (cgProxy.PropCampGrainRob.report != null
         && cgProxy.PropCampGrainRob.report.Length > 0)
        {
            PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
            pveProxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_CAMP_GRAIN;
            scene.EnterPVP(cgProxy.PropCampGrainRob.report, true);
        }
    }

    /// <summary>
    /// Builds the camp ranking only after the proxy reports that camp data has arrived.
    /// </summary>
    public void CampRanking()
    {
        CampGrainProxy cgProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        if (cgProxy != null)
        {
            if (cgProxy.IsCampDataReached)
            {
                m_ranking.InitCampRanking();
            }
        }
    }

    /// <summary>
    /// Builds the player ranking only after the proxy reports that player data has arrived.
    /// </summary>
    public void CampPlayerRanking()
    {
        CampGrainProxy cgProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        if (cgProxy != null)
        {
            if (cgProxy.IsPlayerDataReached)
            {
                m_ranking.InitCampPlayerRanking();
            }
        }
    }

    public void ReceiveSelfScore()
    {
        m_ranking.SetSelfMsg();
    }

    /// <summary>
    /// Plays the UI sound and opens the instruction window for the camp grain system.
    /// </summary>
    public void OpenRule()
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        Game.GetUIManager().OpenWnd(CampInstructionWnd.NAME, false, true, CampSys.CampGrain);
    }
}
