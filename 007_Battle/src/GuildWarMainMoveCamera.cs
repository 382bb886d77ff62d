/*
 * Pans the main city camera sideways in response to mouse drags or single-touch drags. Input is
 * ignored until MajorCityClick's completion event calls openDrag. After that, Update reads input
 * every frame. A press records the starting x and clears the drag deltas. Each drag step lets rot
 * set a target x from the larger axis. A release sets a final target that is limited to ±100.
 * Every frame, the camera's x eases toward targetVector3.x with SmoothDamp using smoothTime.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class GuildWarMainMoveCamera : MonoBehaviour
{
	//速度
	public float m_speed;
	//x
	private float m_axisX;
	//y
	private float m_axisY;

	//是否可以开启旋转操作
	private bool isOperateMain;

	//临时存储数据
	private Vector3 m_tempV3 = Vector3.zero;
	//临时储存点击按钮
	private GameObject m_tempClick;
	//获取点击脚本
	private MajorCityClick m_majorCityClick;

	//存储当前时间
	private float m_currTime;
	//是否正在坐旋转
	private bool isMove;
	//点击射线检测键是否点击到UI
	private bool isHaveUI;

	//可以拖动
	private bool isCanDrag;

	//保存原始点击点
	private float main_axisY;

	/// <summary>
	/// Set once the camera's local x has moved more than 1.05 from where the press began. While it
	/// is set, a release does not pick a model by raycast.
	/// </summary>
	public bool Draydetber = false;

#region UnityFunc
	/// <summary>
	/// openDrag is subscribed before Init runs. isCanDrag is only set in openDrag, so no input is
	/// read before then.
	/// </summary>
	void Start()
	{
		//获取脚本
		m_majorCityClick = this.gameObject.GetComponent<MajorCityClick>();
		//添加返回界面加载完成的回调
		m_majorCityClick.adjustCompleteEvent += openDrag;
		//归位构造镜头
		m_majorCityClick.Init();
	}

	/// <summary>
	/// 界面返回主城完成后的操作
	/// </summary>
	private void openDrag()
	{
		//设置镜头可以滑动
		if (Game.GetUIManager().GetWnd(MainSceneWnd.NAME).WndRootGameobject != null && Game.GetUIManager().GetWnd(MainSceneWnd.NAME).WndRootGameobject.GetComponent<MainSceneWndComponent>()!=null)
		{
			Game.GetUIManager().GetWnd(MainSceneWnd.NAME).WndRootGameobject.GetComponent<MainSceneWndComponent>().SetTweenCol();
		}
		MainSceneWndComponent.TweenColbol=true;
		isCanDrag = true;
	}
	void Update()
	{
		if (isCanDrag)
		{
			// Desktop platforms read the left mouse button. All other platforms read a single
			// touch only, and take drag steps only on frames where the touch is in the Moved
			// phase.
			if
				(Application.platform == RuntimePlatform.OSXEditor
				 || Application.platform == RuntimePlatform.OSXPlayer
				 || Application.platform == RuntimePlatform.WindowsPlayer
				 || Application.platform == RuntimePlatform.WindowsEditor)
			{
				if (Input.GetMouseButtonDown(0))
				{
					myOnMouseDown();
				}
				if (isOperateMain)
				{
					//mouse X
					myOnMouseDrag();
					//如果x,y都为0并且模型旋转停止
					if (m_axisX.Equals(0) && m_axisY.Equals(0))
					{
						isMove = false;
					}
				}
			}
			else
			{
				if (Input.touchCount > 0 && Input.touchCount == 1)
				{
					if (Input.GetTouch(0).phase == TouchPhase.Began)
					{
						myOnMouseDown();
					}
					if (isOperateMain)
					{
						if (Input.GetTouch(0).phase == TouchPhase.Moved)
						{
							myOnMouseDrag();
						}
					}
				}
			}

			// On every platform, a release is detected with GetMouseButtonUp.
			if (Input.GetMouseButtonUp(0))
			{
				myOnMouseUp();
			}

			// Only x follows the target, while y and z stay where they are. A smoothTime of 0
			// moves the camera there almost at once.
			transform.position = new Vector3(Mathf.SmoothDamp(transform.position.x, targetVector3.x, ref xVelocity, smoothTime), transform.position.y, transform.position.z);
		}
		else
		{
			return;
		}
	}
#endregion

#region 鼠标操作
	/// <summary>
	/// 鼠标左键点击
	/// </summary>
	void myOnMouseDown()
	{
		// Presses that land on UI leave isOperateMain false, so no drag follows them.
		isHaveUI = UI3DButton.isHandClickUI();
		if (!isHaveUI)
		{
			//开启操作轮盘（用于标记模型旋转及停止的标记变量)
			isOperateMain = true;
			isMove = false;
			
			//变量标记撤销以及销毁
			if (this.gameObject.GetComponent<iTween>() != null)
			{
				UnityEngine.Object.Destroy(this.gameObject.GetComponent<iTween>());
			}
			main_axisY = transform.localPosition.x;
			Draydetber = false;
			//直接清零
			m_axisX = 0f;
			m_axisY = 0f;
			//如果当前点击的射线检测到按键，储存该点击的按键
			m_tempClick = UI3DButton.GetRayModel();
			if (m_tempClick != null)
			{
			}

			// The press time is used by myOnMouseUp to tell a tap from a drag.
			m_currTime = Time.time;
		}
	}
	/// <summary>
	/// 鼠标左键拖动
	/// </summary>
	void myOnMouseDrag()
	{
		if (!isMove)
		{
			isMove = true;
		}

		m_axisX = -Input.GetAxis("Mouse X");
		m_axisY = Input.GetAxis("Mouse Y");

		//取幅度大的一个（斜着滑动更顺滑）
		if (Mathf.Abs(m_axisX) > Mathf.Abs(m_axisY))
		{
			m_axisY = 0f;
		}
		else
		{
			m_axisX = 0f;
		}
		if (transform.localPosition.x < main_axisY)
		{
			if (main_axisY - transform.localPosition.x > 1.05f)
			{
				Draydetber = true;
			}
		}
		if (transform.localPosition.x > main_axisY)
		{
			if (transform.localPosition.x - main_axisY > 1.05f)
			{
				Draydetber = true;
			}
		}
		rot(m_speed);
	}
	/// <summary>
	/// 鼠标左键抬起
	/// </summary>
	void myOnMouseUp1()
	{
		// Snaps the selected object to the TweenRotation end rotation and to m_camera34Pos at
		// once, instead of letting the tween finish, and then turns dragging back on.
		if (m_majorCityClick.m_majorSelectObject.transform.localEulerAngles.x != 5f)
		{
			m_majorCityClick.m_majorSelectObject.GetComponent<TweenRotation>().enabled = false;
			//防止iTween覆盖万一有的话
			if (m_majorCityClick.m_majorSelectObject.GetComponent<iTween>() != null)
			{
				UnityEngine.Object.Destroy(m_majorCityClick.m_majorSelectObject.GetComponent<iTween>());
			}
			
			m_majorCityClick.m_majorSelectObject.transform.localEulerAngles = m_majorCityClick.m_majorSelectObject.GetComponent<TweenRotation>().to;
			m_majorCityClick.m_majorSelectObject.transform.localPosition = m_majorCityClick.m_camera34Pos;
		}

		openDrag();
	}

	void myOnMouseUp()
	{
		if (isOperateMain)
		{
			isOperateMain = false;
			// Release target: beyond ±100 the camera springs back to the edge, and inside that
			// range the last drag delta is subtracted once more. For example, a local x of 130
			// gives a target of 100, eased over 0.3 s.
			float a = this.gameObject.transform.localPosition.x;
			if (this.gameObject.transform.localPosition.x > 100f)
			{
				a = 100;
			}
			else if (this.gameObject.transform.localPosition.x < -100f)
			{
				a = -100;
			}
			else
			{
				a -= m_axisX;
			}
			
			targetVector3 = new Vector3(a, this.gameObject.transform.localPosition.y, this.gameObject.transform.localPosition.z);
			
			smoothTime = 0.3f;
		}
		
		// A press released within 0.1 s counts as a tap even if a drag step ran. A tap raycasts
		// for a model unless the press began on UI or the drag passed the 1.05 limit.
		if (Time.time - m_currTime <= 0.1f)
		{
			isMove = false;
		}
		if (isMove)
		{
			isMove = false;
		}
		else
		{
			if (!isHaveUI && !Draydetber)
			{
				m_tempClick = UI3DButton.GetRayModel();
				if (m_tempClick != null)
				{
				}
			}
		}
	}

	/// <summary>
	/// 移动摄像机
	/// </summary>
	/// <param name="speed"></param>
	void rot(float speed)
	{
		// The target x is the camera's y Euler angle minus the delta times speed, plus its local
		// x. Past ±100, smoothTime grows with the overshoot, so the target is reached more slowly.
		// For example, z = 150 gives (150 - 100) / 50 = 1 s.
		float z = transform.eulerAngles.y - m_axisX * speed;
		z +=  this.gameObject.transform.localPosition.x;
		if (z > 100f)
		{
			smoothTime = (z - 100f) / 50;
		}
		else if (z < -100f)
		{
			smoothTime = -(z + 100f) / 50;
		}
		else
		{
			smoothTime = 0f;
		}
		
		targetVector3 = new Vector3(z, this.gameObject.transform.localPosition.y, this.gameObject.transform.localPosition.z);
	}

	//大致控制视角在-180到180度之间
	private float clampAngle(float angle, float min, float max)
	{
		// Folds the angle by at most one 360 turn, then shifts values above 180 down by 360 before
		// clamping. For example, 370 becomes 10 and 200 becomes -160.
		if (angle < -360)
		{
			angle += 360f;
		}
		
		if (angle > 360)
		{
			angle -= 360f;
		}
		
		if (angle > 180)
		{
			angle -= 360f;
		}
		
		return Mathf.Clamp(angle, min, max);
	}
#endregion

#region 人物动画效果

	/// <summary>
	/// Seconds SmoothDamp takes to reach the target. rot and myOnMouseUp rewrite it.
	/// </summary>
	public float smoothTime = 0.3f;

	/// <summary>
	/// Velocity carried from one SmoothDamp call to the next. It has to persist across frames for
	/// the easing to stay continuous.
	/// </summary>
	float xVelocity = 0.0f;

	public Vector3 targetVector3 = Vector3.zero;

	/// <summary>
	/// Sets the pan target from NameToRotation and returns the model's screen position. A missing
	/// object or an unknown name returns Vector3.zero and leaves the target unchanged.
	/// </summary>
	public Vector3 MajorMoveto(String modelName)
	{
		GameObject modelObject = GameObject.Find(modelName);
		if (modelObject != null && NameToRotation.ContainsKey(modelName))
		{
			targetVector3 = NameToRotation[modelName];
			return Camera.main.WorldToScreenPoint(modelObject.transform.position);
		}
		else
		{
			return Vector3.zero;
		}
	}

	//镜头移动的哈希表
	public Dictionary<string, Vector3> NameToRotation = new Dictionary<string, Vector3>
	{
        {"procedure_need_fight", new Vector3(0f, 0f, 0f)}, 
        {"procedure_need_team", new Vector3(72f, 0f, 0f)}, 
        {"procedure_need_trial", new Vector3(100f, 0f, 0f)}, 
        {"procedure_need_recruit", new Vector3(20f, 0f, 0f)}, 
        {"procedure_need_arena", new Vector3(-31f, 0f, 0f)}, 
        {"procedure_need_armyGroup", new Vector3(46f, 0f, 0f)}, 
        {"procedure_need_refiningAndChemicals", new Vector3(-100f, 0f, 0f)}, 
		{"procedure_need_shop", new Vector3(-10f,0f,0f)},
        {"procedure_need_mount", new Vector3(48f, 0f, 0f)}, 
        {"procedure_need_rank", new Vector3(100f, 0f, 0f)}, 
        {"procedure_need_battle", new Vector3(-68f, 0f, 0f)}, 
        {"procedure_need_crusade", new Vector3(-80f, 0f, 0f)}, 
		{"procedure_need_PeakArena", new Vector3(-70f, 0f, 0f)}
	};
	#endregion
}
