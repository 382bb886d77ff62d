/*
 * A camera story sequence whose events are sorted by runId and played one at a time on the child
 * camera named Camera. Init sets up that camera and adds a terrain camera under it. It then sorts
 * the events, creates disabled iTweenEvent components for each non-follow event and deactivates
 * the object. Play activates the object and starts event 0. Each tween's oncomplete, or an Invoke
 * after followTime for follow events, calls singleEventComplete to advance the index, and running
 * past the last event calls the end callback. Stop halts progress, and LateUpdate keeps the camera
 * at a fixed offset from a followed actor.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.Plot;
using Battle;
using RoleID = SanGuo.Plot.RoleID;
using BattlePos = SanGuo.Plot.BattlePos;


public class StoryITweenLists : MonoBehaviour
{
	//i want test movie
	public bool iWantTest = false;
	
	[System.Serializable] 
	public class StoryITweenEvent
	{
		public enum FixedPointMoveStyle
		{
			USE_ITWEENPATH,
			USE_VECTOR3S
		}
		
		public enum  StoryTweenType
		{
			FIXEDPOINT,
			FIXEDPOINT_MOVE,
			FOLLOW_MOVE,
			TEST
		}
		public int runId;
		public StoryTweenType storyType;
		public FixedPointMoveStyle pathTpye;
		
		public Transform lookTarget;
		
		public float delay;
		public float time;
		
		public iTweenPath path;
		
		public Vector3[] nodes;
		
		public Vector3 rotation;
		
		public float followTime;
		
		/// <summary>
		/// Default grid for FOLLOW_MOVE events; it is copied into realRole together with mode, camp
		/// and externID.
		/// </summary>
		public int gridIndex = 4;
		
		//target tag
		public RoleID.Mode mode;
		public int externID;
		public BattlePos.Camp camp;

		/// <summary>
		/// Filled by checkOrCreateITweenEvents, and only for FOLLOW_MOVE events.
		/// </summary>
		public RoleID realRole;
		
		/// <summary>
		/// m_ie is added for every non-FOLLOW_MOVE event. m_rotIe is added only for TEST events.
		/// </summary>
		public iTweenEvent m_ie = null;
		public iTweenEvent m_rotIe = null;
	}
	
	public List<StoryITweenLists.StoryITweenEvent> m_storyITweenEventList;
	
	public delegate Transform NotifyAndGetTraceTransform(RoleID roldId);
	
	public delegate void NotifyEnd();
	private NotifyAndGetTraceTransform mNotifyAndGetTraceTransformCallback;
	private NotifyEnd mNotifyEndCallback;
	//end
	
	private Transform m_cameraT;
	private Camera m_camera;
	private int m_currRunIndex;
	
	//cam follow
	private Transform m_followCharacterT;
	private bool isFollow;
	/// <summary>
	/// Captured when a follow event starts. LateUpdate adds it to the actor position each frame.
	/// </summary>
	private Vector3 m_distanceFollowToCam = Vector3.zero;
	//end
	
	private bool isStop;
	
	private int count = 0;
	
	private static System.Comparison<StoryITweenLists.StoryITweenEvent> jj;
	
	//Use this for initialization
	void Start()
	{
	}
	
	void OnDrawGizmosSelected()
	{
		if(m_storyITweenEventList != null)
		{
			foreach(StoryITweenEvent sie in m_storyITweenEventList)
			{
				if(sie.storyType == StoryITweenEvent.StoryTweenType.FIXEDPOINT_MOVE && 
					sie.pathTpye == StoryITweenEvent.FixedPointMoveStyle.USE_VECTOR3S && 
					sie.nodes != null)
				{
					iTween.DrawPath(sie.nodes, Color.blue);
				}
			}
		}
	}
	
	public void Init()
	{
		m_cameraT = transform.Find("Camera");
		m_camera = m_cameraT.gameObject.GetComponent<Camera>();
		
		// The story camera draws only these four layers and clears depth alone, so it draws over
		// the image the terrain camera rendered first.
		m_camera.cullingMask =
			(1 << LayerMask.NameToLayer("Default")) |
			(1 << LayerMask.NameToLayer("Player")) |
			(1 << LayerMask.NameToLayer("Scene")) |
			(1 << LayerMask.NameToLayer("WaterScene"));
		m_camera.depth = 1;
		m_camera.clearFlags = CameraClearFlags.Depth;
		
		//地形相机深度比较小,先Render的,但是不清屏
		GameObject tag = new GameObject("TerrainCamera");
		Camera cm = tag.AddComponent<Camera>();
		cm.cullingMask = 
			(1 << LayerMask.NameToLayer("TerrainCamera")) |
			(1 << LayerMask.NameToLayer("WaterTerrainCamera"));
		cm.clearFlags = CameraClearFlags.SolidColor;
		cm.backgroundColor = Color.blue;
		cm.depth = 0;
		cm.fieldOfView = m_camera.fieldOfView;
		
		Transform terrainCameraT = cm.transform;
		// Parented with an identity local transform, so the terrain camera moves with the story
		// camera.
		terrainCameraT.parent = m_cameraT;
		terrainCameraT.localPosition = Util.zeroVec3;
		terrainCameraT.localRotation = Util.indentityQuaternion;
		terrainCameraT.localScale = Util.oneVec3;
		
		//sort
		if(m_storyITweenEventList != null && m_storyITweenEventList.Count > 1)
		{
			// Events play in ascending runId. Equal runIds have no guaranteed order, because
			// List.Sort is not stable.
			m_storyITweenEventList.Sort(delegate(StoryITweenEvent v1, 
				StoryITweenEvent v2)
			{
				if(v1.runId < v2.runId)
				{
					return -1;
				}
				else if(v1.runId > v2.runId)
				{
					return 1;
				}
				
				return 0;
			});
		}
		//end
		
		checkOrCreateITweenEvents();
		
		// Stays inactive until Play.
		this.gameObject.SetActive(false);
	}
	
	private void checkOrCreateITweenEvents()
	{
		if(m_storyITweenEventList != null)
		{
			foreach(StoryITweenEvent sie in m_storyITweenEventList)
			{
				if(sie.storyType == StoryITweenEvent.StoryTweenType.FOLLOW_MOVE)
				{
					sie.realRole = new RoleID();
					sie.realRole.mode = sie.mode;
					sie.realRole.battlePos.camp = sie.camp;
					sie.realRole.battlePos.gridIndex = sie.gridIndex;
					
					sie.realRole.externID = sie.externID;
				}
				else
				{
					// Tweens go on the camera object. A TEST event also gets a RotateTo tween
					// named "rot" plus its runId.
					sie.m_ie = m_camera.gameObject.AddComponent<iTweenEvent>();
					if(sie.storyType == StoryITweenEvent.StoryTweenType.TEST)
					{
						sie.m_ie.type = iTweenEvent.TweenType.MoveTo;
						if(sie.path != null)
						{
							sie.m_ie.Values["path"] = sie.path.pathName;
						}
						
						sie.m_rotIe = m_camera.gameObject.AddComponent<iTweenEvent>();
						sie.m_rotIe.type = iTweenEvent.TweenType.RotateTo;
						sie.m_rotIe.tweenName = string.Format("rot{0}", sie.runId);
						sie.m_rotIe.Values["delay"] = sie.delay;
						sie.m_rotIe.Values["time"] = sie.time;
						sie.m_rotIe.Values["rotation"] = sie.rotation;
						sie.m_rotIe.Values["easetype"] = iTween.EaseType.easeInOutQuad;
						sie.m_rotIe.enabled = false;
					}
					else
					{
						if(sie.storyType == StoryITweenEvent.StoryTweenType.FIXEDPOINT)
						{
							sie.m_ie.type = iTweenEvent.TweenType.LookTo;
						}
						else if(sie.storyType == StoryITweenEvent.StoryTweenType.FIXEDPOINT_MOVE)
						{
							sie.m_ie.type = iTweenEvent.TweenType.MoveTo;
							if(sie.pathTpye == StoryITweenEvent.FixedPointMoveStyle.USE_ITWEENPATH)
							{
								if(sie.path != null)
								{
									sie.m_ie.Values["path"] = sie.path.pathName;
								}
							}
							else if(sie.pathTpye == StoryITweenEvent.FixedPointMoveStyle.USE_VECTOR3S)
							{
								if(sie.nodes != null)
								{
									sie.m_ie.Values["path"] = sie.nodes;
								}
							}
						}
						
						if(sie.lookTarget != null)
						{
							sie.m_ie.Values["looktarget"] = sie.lookTarget;
							sie.m_ie.Values["looktime"] = 0.0f;
						}
					}
					
					// Each tween is named by runId and never plays on its own. On completion
					// iTween calls singleEventComplete on this object by name, so that method name
					// must stay as it is.
					sie.m_ie.tweenName = sie.runId.ToString();
					sie.m_ie.playAutomatically = false;
					sie.m_ie.Values["delay"] = sie.delay;
					sie.m_ie.Values["time"] = sie.time;
					sie.m_ie.Values["easetype"] = iTween.EaseType.easeInOutQuad;
					sie.m_ie.Values["oncompletetarget"] = this.gameObject;
					sie.m_ie.Values["oncomplete"] = "singleEventComplete";
					sie.m_ie.enabled = false;
				}
			}
		}
	}
	
	public Camera GetCamera()
	{
		return m_camera;
	}
	
	public void Play(NotifyEnd del, NotifyAndGetTraceTransform getTrans)
	{
		// Restarts from event 0 and clears the stop and follow flags before storing the new
		// callbacks.
		this.gameObject.SetActive(true);
		m_currRunIndex = 0;
		isStop = false;
		isFollow = false;
		mNotifyEndCallback = del;
		mNotifyAndGetTraceTransformCallback = getTrans;
		playEvent(m_currRunIndex);
	}
	
	public void Stop(bool clearCallBack = false)
	{
		// isStop blocks any late completion from advancing. CancelInvoke drops a pending follow
		// timeout, and any iTween left on the camera is disabled.
		isStop = true;
		isFollow = false;
		
		this.CancelInvoke();
		this.gameObject.SetActive(false);
		if(m_camera != null)
		{
			iTween it = m_camera.gameObject.GetComponent<iTween>();
			if(it != null)
			{
				it.enabled = false;
			}
			
		}
		if(clearCallBack)
		{
			mNotifyEndCallback = null;
			mNotifyAndGetTraceTransformCallback = null;
		}
	}
	
	public void SetCameraTransform(Transform trans)
	{
		if(m_cameraT != null)
		{
			m_cameraT.position = trans.position;
			m_cameraT.rotation = trans.rotation;
			m_cameraT.localScale = trans.localScale;
		}
	}
	
	private void playEvent(int index)
	{
		if(m_storyITweenEventList != null)
		{
			if(m_storyITweenEventList.Count > index)
			{
				StoryITweenEvent ie = m_storyITweenEventList[index];
				// A follow event resolves its actor through the trace callback, follows it and
				// advances after followTime via Invoke.
				if(ie.storyType == StoryITweenEvent.StoryTweenType.FOLLOW_MOVE)
				{
					if(mNotifyAndGetTraceTransformCallback != null)
					{
						m_followCharacterT = mNotifyAndGetTraceTransformCallback(ie.realRole);
			
						// If no transform comes back, isFollow is still set, but LateUpdate moves
						// nothing until the Invoke advances.
						if(m_followCharacterT != null)
						{
							m_distanceFollowToCam = m_cameraT.position - m_followCharacterT.position;
						}
						isFollow = true;
						this.Invoke("singleEventComplete", ie.followTime);
					}
				}
				else
				{
					ie.m_ie.enabled = true;
					ie.m_ie.Play();
					if(ie.storyType == StoryITweenEvent.StoryTweenType.TEST)
					{
						ie.m_rotIe.enabled = true;
						ie.m_rotIe.Play();
					}
				}
			}
			else
			{
				// The index has passed the last event, so the sequence is done and the end
				// callback runs.
				if(mNotifyEndCallback != null)
				{
					mNotifyEndCallback();
				}
			}
		}
	}
	
	//NOTE : must compare iTween.cs line 339	
	private void singleEventComplete()
	{
		// After Stop, a completion that arrives late is ignored.
		if(!isStop)
		{
			isFollow = false;
			++m_currRunIndex;
			playEvent(m_currRunIndex);
		}
	}

	
	private void singleEventUpdate()
	{
		
	}
	
	// Update is called once per frame
	void LateUpdate()
	{
		if(isFollow && m_followCharacterT != null)
		{
			// The camera keeps the offset captured at follow start and does not rotate with the
			// actor.
			m_cameraT.position = m_distanceFollowToCam + m_followCharacterT.position;
		}
	}
}
