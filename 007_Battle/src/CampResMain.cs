/*
 * Shows the joined zone's mine points over scene objects named SG_Env_Mine_1, SG_Env_Mine_2 and so
 * on. For each point it loads a zone model with a shadow, rebuilt only when the zone changes. Each
 * occupant gets an NGUI card placed by projecting its point into UI space, plus a camp flag and an
 * effect. A once-per-second maintaining call ages every role's duTime and ticks the refresh
 * cooldown. setTimeLabel counts down the remaining hold time while the player's own mine is on the
 * map, and Update re-projects the cards while the mouse is held.
 */
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// 矿点的详情界面(单纯的矿点详情界面)
/// </summary>
public class CampResMain : MonoBehaviour
{
	public UILabel    m_title;
	public UILabel    m_time;
    /// <summary>
    /// Refresh button, dimmed and with its collider disabled while m_updateCdTime is above zero.
    /// </summary>
    public UISprite   m_refleshButton;
	public GameObject   m_refleshLabel;
	public UILabel    m_cdLabel;
	public GameObject m_mineParent;
	public GameObject m_singleMinePrefab;
	
	/// <summary>
	/// UI-space offset passed to Util.CaculateNguiPos for every card.
	/// </summary>
	public float m_NGUIOffsetX;
	public float m_NGUIOffsetY;
	//===============地图中的矿点数量和位置===============
	private List<Transform> m_pointTs = new List<Transform>();
	
	private CampResWndComponent m_campResWndComponent;
	
	//===========ngui相关===========
	private Camera m_mainCamera;
	private Transform m_mainCameraT;
	
	//===========矿点===========
	private Vector3 m_flagPos = new Vector3(0.4690949f, 2.995356f, -1.567909f);
	/// <summary>
	/// Local rotation for each flag under its point, used together with m_flagPos.
	/// </summary>
	private Vector3 m_flagE   = new Vector3(-0.0000002327549f, 0.0000003855540f, 33.69041f);	
	/// <summary>
	/// Zone whose models and shadows are currently built; it starts at 0, so the first Init always
	/// builds them.
	/// </summary>
	private int m_currMindId = 0;
	/// <summary>
	/// Keyed by join zone id; an id other than 1 to 3 makes the lookup throw KeyNotFoundException.
	/// </summary>
	private Dictionary<uint, string> m_mineModelNameDic = new Dictionary<uint, string>() {{1, "CampMine_Low"},
	                                                                                      {2, "CampMine_Medium"},
	                                                                                      {3, "CampMine_High"}};
	/// <summary>
	/// Keyed by campId; a camp other than 1 to 4 makes the flag lookup throw.
	/// </summary>
	private Dictionary<uint, string> m_mineFlagModelNameDic = new Dictionary<uint, string>() {{1, "CampMine_Flag_Wei"},
	                                                                                         {2, "CampMine_Flag_Shu"},
	                                                                                         {3, "CampMine_Flag_Wu"},
	                                                                                         {4, "CampMine_Flag_Qun"}};
	//===========矿点占领于保护===========
	private List<GameObject> m_mineList        = new List<GameObject>();
	/// <summary>
	/// Model and shadow objects are kept across refreshes of the same zone, while cards, flags and
	/// effects are rebuilt on every Init.
	/// </summary>
	private List<GameObject> m_mineModelList   = new List<GameObject>();
	private List<GameObject> m_mineFlagModelList  = new List<GameObject>();
	private List<GameObject> m_mineShadowList  = new List<GameObject>();
	private List<GameObject> m_mineEffectList  = new List<GameObject>();
	
	private long m_remainSecond = 0;
	
	//===========cd刷新时间===========
	private int m_updateCdTime = 0;
	
	/// <summary>
	/// Slot that the player's own mine is swapped into. It reads 0 until a value has been stored in
	/// PlayerPrefs.
	/// </summary>
	public static int LocalSaveSelfPosIndex
	{
		get
		{
			if (PlayerPrefs.HasKey("CampMineSelfPosIndex"))
			{
				return PlayerPrefs.GetInt("CampMineSelfPosIndex");
			}
			return 0;
		}
		set
		{
			PlayerPrefs.SetInt("CampMineSelfPosIndex", value);
		}
	}
	
	void Awake()
	{
		// Calls maintaining immediately and then every second while this behaviour is active.
		InvokeRepeating("maintaining", 0, 1);
		GameObject go = GameObject.Find("PVPInitCamera");
		if (go != null)
		{
			go.SetActive(false);
		}
		
		UIEventListener.Get(m_refleshButton.gameObject).onClick = OnClickReflesh;
	}
	
	private void maintaining()
	{
		CampResProxy campResProxy = Facade.Instance.RetrieveProxy(CampResProxy.NAME) as CampResProxy;
		foreach (var item in campResProxy.PropCampResRoleInfos)
		{
			// Every cached role's duTime grows by one each second.
			item.Value.duTime++;
		}
		if (m_updateCdTime == 0)
		{
			m_cdLabel.text = string.Empty;
		}
		updateCdTime();
	}
	
	private void fillPoints()
	{
		GameObject cameraGo = GameObject.Find("Main Camera");
		m_mainCamera = cameraGo.GetComponent<Camera>();
		m_mainCameraT = cameraGo.transform;
		
		m_pointTs.Clear();
		GameObject teamMember = GameObject.Find("CampResMines");
		if (teamMember != null)
		{
		    Transform t = teamMember.transform;
			int count = t.childCount;
			Transform child;
			// Tries names numbered 1 to childCount and skips missing ones, so m_pointTs is ordered
			// by that number. With 5 children, it tries SG_Env_Mine_1 through SG_Env_Mine_5.
			for (int i = 0; i < count; i++)
			{
				child = t.FindChild(string.Format("SG_Env_Mine_{0}", i + 1));
				if (child != null)
				{
					m_pointTs.Add(child);
				}
			}
		}
	}
	
	public void Init(CampResWndComponent crw, bool isReflesh)
	{
		fillPoints();
		m_campResWndComponent = crw;
		
		CampResProxy campResProxy = Facade.Instance.RetrieveProxy(CampResProxy.NAME) as CampResProxy;
		if (campResProxy != null)
		{
			// Zone 2 yields the key CampMineUI00000003.
			m_title.text = Game.GetLanguageByKey(string.Format("CampMineUI0000000{0}", campResProxy.PropCampMineJoin.zoneId + 1));
		}
		
		initMines(isReflesh);
	}
	
	/// <summary>
	/// 会先把自己的点放第一个,实现自己处于第一个位置
	/// </summary>
	/// <param name="isReflesh">If set to <c>true</c> is reflesh.</param>
	private void initMines(bool isReflesh)
	{
		CampResProxy proxy = Facade.Instance.RetrieveProxy(CampResProxy.NAME) as CampResProxy;
		if (proxy != null)
		{
			PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			PlayerBaseInfo pbi = playerProxy.playerBaseInfo;
			
			CommonDefine.ClearList(m_mineList);
			CommonDefine.ClearList(m_mineFlagModelList);
			CommonDefine.ClearList(m_mineEffectList);
			
			// Zone models and shadows are destroyed only when the join zone differs from the one
			// already built.
			if (m_currMindId != proxy.PropCampMineJoin.zoneId)
			{
				CommonDefine.ClearList(m_mineModelList);
				CommonDefine.ClearList(m_mineShadowList);
			}
			
			bool isHaveSelf = false;
			// Everything that follows runs in the load callback, so cards appear only once the
			// zone model has loaded.
			Game.GetResourceManager().LoadResByKey(m_mineModelNameDic[proxy.PropCampMineJoin.zoneId], delegate(string _id, Object _obj, object _userData)
			{
				if (m_currMindId != proxy.PropCampMineJoin.zoneId)
				{
					for (int i = 0; i < m_pointTs.Count; i++)
					{
						GameObject mineGo = (GameObject)GameObject.Instantiate(_obj);
						NGUITools.SetLayer(mineGo, LayerMask.NameToLayer("Default"));
						Transform mineT = mineGo.transform;
						mineT.parent = m_pointTs[i];
						mineT.localPosition = Vector3.zero;
						mineT.localEulerAngles = Vector3.zero;
						mineT.localScale = Vector3.one;
						m_mineModelList.Add(mineGo);			
						
						//===========提升性能(阴影要单独处理)===========
						Game.GetResourceManager().LoadResByKey("ActorShadow", delegate(string _sid, Object _sobj, object _suserData)
						{
							// Each shadow is parented to its model, raised 0.04 and scaled by 8.
							GameObject shadowGo = (GameObject)GameObject.Instantiate(_sobj);
							NGUITools.SetLayer(shadowGo, LayerMask.NameToLayer("Default"));
							Transform shadowT = shadowGo.transform;
							shadowT.parent = mineT;
							shadowT.localPosition = new Vector3(0f, 0.04f, 0f);
							shadowT.localEulerAngles = Vector3.zero;
							shadowT.localScale = Vector3.one * 8f;
							
							m_mineShadowList.Add(shadowGo);			
						}, null);
					}
				}
				
				// The keys are copied so the swap below reorders the list without touching the
				// dictionary.
				List<uint> listCopy = new List<uint>(proxy.PropCampMineRolePairs.Keys);
				
				//把自己的矿点放到第一个矿点
				int selfMinPointRoleId = -1;
				for (int i = 0; i < listCopy.Count; i++)
				{
					uint key = listCopy[i];
					NGTMineRolePair item = proxy.PropCampMineRolePairs[key];
					if (item.roleId == pbi.userID)
					{
					    selfMinPointRoleId = i;
						break;
					}
				}
				// With keys [a, b, c], the own mine at position 2 and a saved slot of 0, the list
				// becomes [c, b, a].
				if (selfMinPointRoleId != -1)
				{
					uint selfRoleId = listCopy[selfMinPointRoleId];
					listCopy[selfMinPointRoleId] = listCopy[LocalSaveSelfPosIndex];
					listCopy[LocalSaveSelfPosIndex] = selfRoleId;
				}
				
				for (int i = 0; i < listCopy.Count; i++)
				{
					// Occupants beyond the number of scene points get no card.
					if (i < m_pointTs.Count)
					{
					    GameObject go = NGUITools.AddChild(m_mineParent, m_singleMinePrefab);
						go.SetActive(true);
						CampResSingleMine campResSingleMine = go.GetComponent<CampResSingleMine>();
						
						NGTMineRolePair item = proxy.PropCampMineRolePairs[listCopy[i]];
						NGTCampResRoleInfo profile = null;
						// The player's own entry is replaced by CreateSelf, so it always has a
						// profile built from the local player data.
						if (proxy.PropCampResRoleInfos.ContainsKey(item.roleId))
						{
							profile = proxy.PropCampResRoleInfos[item.roleId];
						}
						bool isSelf = (item.roleId == pbi.userID);
						if (isSelf)
						{
							isHaveSelf = true;
							profile = CreateSelf();
						}
						
						if (profile != null)
						{
						    // The slot index travels as userData, so each delayed callback parents
						    // its object to the right point rather than relying on the shared loop
						    // variable.
						    Game.GetResourceManager().LoadResByKey(m_mineFlagModelNameDic[profile.campId], delegate(string flag_id, Object flag_obj, object flag_userData)
						    {
								GameObject mineFlagModelGo = (GameObject)GameObject.Instantiate(flag_obj);
								NGUITools.SetLayer(mineFlagModelGo, LayerMask.NameToLayer("Default"));
								Transform mineFlagModelT = mineFlagModelGo.transform;
								mineFlagModelT.parent = m_pointTs[(int)flag_userData];
								mineFlagModelT.localPosition = m_flagPos;
								mineFlagModelT.localEulerAngles = m_flagE;
								mineFlagModelT.localScale = Vector3.one;
								m_mineFlagModelList.Add(mineFlagModelGo);
						    }, i);
							
							Game.GetResourceManager().LoadResByKey("CampMine_Effect", delegate(string effect_id, Object effect_obj, object effect_userData)
						    {
								GameObject mineEffectGo = (GameObject)GameObject.Instantiate(effect_obj);
								NGUITools.SetLayer(mineEffectGo, LayerMask.NameToLayer("Default"));
								Transform mineEffectT = mineEffectGo.transform;
								mineEffectT.parent = m_pointTs[(int)effect_userData];
								mineEffectT.localPosition = Vector3.zero;
								mineEffectT.localEulerAngles = Vector3.zero;
								mineEffectT.localScale = Vector3.one;
								m_mineEffectList.Add(mineEffectGo);
						    }, i);
						}
						campResSingleMine.Init(this, item, profile, isSelf);
						go.transform.localPosition = GetNguiPos(m_pointTs[i]);
						m_mineList.Add(go);
						
						// Point models animate only when the point's roleId is non-zero.
						Animation animation = m_mineModelList[i].GetComponentInChildren<Animation>();
						if (animation != null)
						{
							animation.enabled = (item.roleId == 0) ? false : true;
						}
					}
				}
				
				// Stores the built zone so the next Init with the same zone reuses the models,
				// then starts the hold timer.
				m_currMindId = (int)proxy.PropCampMineJoin.zoneId;
				holdMineTime(isHaveSelf);
			}, null);
		}
	}
	
	void Update()
	{
		// While the left button is held, the cards are re-projected every frame so they stay on
		// their points as the view moves.
		if (Input.GetMouseButton(0))
		{
		    for (int i = 0; i < m_pointTs.Count; i++)
		    {
			    if (i < m_mineList.Count && m_mineList[i] != null)
				{
				    m_mineList[i].transform.localPosition = GetNguiPos(m_pointTs[i]);
				}
			}
		}
	}
	
	/// <summary>
	/// Builds the player's entry from PlayerBaseInfo, narrowing camp, level and VIP level to
	/// ushort.
	/// </summary>
	public NGTCampResRoleInfo CreateSelf()
	{
		PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		PlayerBaseInfo pbi = proxy.playerBaseInfo;

		return new NGTCampResRoleInfo()
		                    {
			                    roleId				= pbi.userID,
			                    roleName			= pbi.name,
			                    campId				= (ushort)pbi.campID,
			                    battlePower			= pbi.battlePower,
			                    iconId              = pbi.mainRoleID,
			                    level               = (ushort)pbi.level,
			                    vipLevel            = (ushort)pbi.vipLevel
		                    };
	}
	
	/// <summary>
	/// 计算一共可以占领多久
	/// 当自己在场的时候对时间进行倒计时(保证一个UI界面更新时间是一致的)
	/// 不然切换界面回来的时候会出现时间不一致
	/// </summary>
	/// <param name="isHaveSelf">If set to <c>true</c> is have self.</param>
	private void holdMineTime(bool isHaveSelf)
	{
		// Stops any running countdown so that only one setTimeLabel repeat exists.
		CancelInvoke("setTimeLabel");
		CampBase campBase = DBStore.instance.getCampBase(45);
		long totalSecond = long.Parse(campBase.Value);
		CampResProxy campResProxy = Facade.Instance.RetrieveProxy(CampResProxy.NAME) as CampResProxy;
		if (isHaveSelf)
		{
			if (campResProxy != null)
			{
				// For example, a total of 7200 with TotalTime 1000 and ReTime 200 gives 6000. The
				// first immediate tick then shows 5999 and raises ReTime by one.
				m_remainSecond = totalSecond - campResProxy.TotalTime - campResProxy.ReTime;
				if (m_remainSecond < 0)
				{
					m_remainSecond = 0;
				}
				InvokeRepeating("setTimeLabel", 0, 1);
			}
		}
		else
		{
			// The + 1 offsets the single decrement in setTimeLabel, so the static label shows
			// total minus TotalTime.
			m_remainSecond = totalSecond - campResProxy.TotalTime + 1;
			setTimeLabel();
		}
	}
	
	private void setTimeLabel()
	{
		CampResProxy p = Facade.Instance.RetrieveProxy(CampResProxy.NAME) as CampResProxy;
		// ReTime on the proxy grows with each tick, so holdMineTime subtracts the seconds already
		// counted when the panel is rebuilt.
		p.ReTime++;
		m_remainSecond -= 1;
		if (m_remainSecond < 0)
		{
			m_remainSecond = 0;
			CancelInvoke("setTimeLabel");
		}
		StringBuilder sb = new StringBuilder();
		int hour = (int)(m_remainSecond / 3600);
		// Adding 100 and dropping the first character pads to two digits, so 7 becomes "107" and
		// then "07".
		string hourStr = (100 + hour).ToString().Substring(1);
		sb.Append(hourStr);
		sb.Append(":");
		
		int format = (int)(m_remainSecond / 60) % 60;
		string format_s = (100 + format).ToString().Substring(1);
		sb.Append(format_s);
		sb.Append(":");
		
		// Holds the seconds remainder, 0 to 59, of m_remainSecond.
		long milliseconds = m_remainSecond % 60;
		string milliseconds_s = (100 + milliseconds).ToString().Substring(1);
		sb.Append(milliseconds_s);
		
		m_time.text = string.Format("{0}{1}", Game.GetLanguageByKey("CampMineUI00000035"), sb);
	}
	
	public void ClickSeeRanking()
	{
		if (m_campResWndComponent != null)
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0f);
			m_campResWndComponent.OnClickSeeRankingList();
		}
	}
	
	private void updateCdTime()
	{
		// Counts down once per maintaining call; reaching zero clears the label and re-enables the
		// button.
		if (m_updateCdTime > 0)
		{
			--m_updateCdTime;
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
	
    public void OnClickReflesh(GameObject go)
	{
		// Refresh runs only when the cooldown is zero and the grain proxy exists.
		if (m_updateCdTime == 0)
		{
			CampGrainProxy campGrainProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
			if (campGrainProxy != null)
			{
			    if (m_campResWndComponent != null)
			    {
				    m_campResWndComponent.ClickReflesh();
			    }
				
				CampBase campBase = DBStore.instance.getCampBase(60);
				// The + 1 lets the next maintaining tick drop the value to the configured number
				// before it is first shown. With a value of 10, the label shows 10 first.
				m_updateCdTime = int.Parse(campBase.Value) + 1;
				m_refleshButton.color = new Color(1f, 1f, 1f, 0.5f);
				m_refleshButton.gameObject.GetComponent<BoxCollider>().enabled = false;
				m_refleshLabel.SetActive(false);
			}
		}
	}
	
	public void OnClickSingleMine(NGTMineRolePair roleMine)
	{
		if (m_campResWndComponent != null)
		{
			m_campResWndComponent.OnClickSingleMine(roleMine);
		}
	}
	
	/// <summary>
	/// Returns zero until fillPoints has found the camera; only x and y of the projection are used.
	/// </summary>
	public Vector3 GetNguiPos(Transform parentT)
	{
		if (m_mainCamera != null)
		{
			Vector2 v2 = Util.CaculateNguiPos(m_mainCamera, parentT, new Vector2(m_NGUIOffsetX, m_NGUIOffsetY), PropUiRootSizeY);
			Vector3 vec = Vector3.zero;
			vec.x = v2.x;
			vec.y = v2.y;
			return vec;
		}
		return Vector3.zero;
	}
	
	/// <summary>
	/// A cached value of 0 means the UI root height has not been read, so it is read again while
	/// the root height is 0.
	/// </summary>
	private int uiRootSizeY = 0;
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
	/// Hands control back to the entry panel and hides this view.
	/// </summary>
	public void OnClickChange()
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0f);
		if (m_campResWndComponent != null)
		{
			m_campResWndComponent.OnReturnEntry();
		}
		this.gameObject.SetActive(false);
	}
}
