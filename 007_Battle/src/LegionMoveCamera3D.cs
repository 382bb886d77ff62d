/*
 * Drives a camera rig that pans its child Main Camera in the rig's local X/Y plane by dragging,
 * zooms by changing field of view with the wheel or a pinch, and flies to buildings that are
 * clicked. Update runs in one of two modes. While clickBtnMovebol is set, it glides toward a
 * building and hands the click to the city battle window once close enough; otherwise it reads
 * input, updates targetVector3 through rot and myOnMouseUp, and eases the camera toward that
 * target every frame. Draydetber records whether a press stayed a click rather than a drag, and a
 * release raycasts for a building only when it did. Start must run first to find Main Camera and
 * record its starting field of view.
 */
using UnityEngine;
using System;
using SanGuo.Live;

public class LegionMoveCamera3D : MonoBehaviour {
	
	public float m_speed;//速度
	
	private float m_axisX;//摄像机转动的方向（X轴，上下移动）
	private float m_axisY;//摄像机转动的方向（Y轴，左右移动）
	
	/// <summary>
	/// Pan limits: max_x1 and max_y1 are the lower bounds, and max_x2 and max_y2 the upper bounds,
	/// on the camera's local X and Y.
	/// </summary>
	public float max_x1;
	public float max_x2;
	
	public float max_y1;
	public float max_y2;
	
	/// <summary>
	/// True from a press that did not land on UI until the next release; drags are read only while
	/// it is set.
	/// </summary>
	private bool isOperateMain = false;
	
	private bool isHaveUI;
	
	/// <summary>
	/// Camera position at the moment of the press, used to decide whether the pointer moved far
	/// enough to count as a drag.
	/// </summary>
	private float main_axisX;
	private float main_axisY;
	
	/// <summary>
	/// Stays true while the press is still a click; any drift of more than 1.05 units from
	/// main_axisX or main_axisY clears it.
	/// </summary>
	private bool Draydetber = false;
	private bool isCanDrag = true;
	private GameObject MainCamera;
	
	private Vector2 oldPosition1 = Vector2.zero;
	private Vector2 oldPosition2 = Vector2.zero;
	
	/// <summary>
	/// m_currDist steps by one per zoom input within m_minDist..m_maxDist, and the field of view
	/// moves by the same step.
	/// </summary>
	public float m_maxDist = 15f;
	
	public float m_minDist = 5f;
	
	private float m_currDist = 10f;
	
	private float MainfieldOfView;
	
	/// <summary>
	/// Constant added to both field-of-view values in the UI scale ratio computed in setCamPos.
	/// </summary>
	private float MainfieldOfViewLess = 50f;
	
	private GameObject m_tempClick;
	private GameObject clickBtn;
	
	private bool clickBtnMovebol = false;
	
	/// <summary>
	/// xx and yy complete the axis names "Mouse X" and "Mouse Y", and ddd1 and ddd2 multiply them,
	/// so the axes can be swapped or inverted from the inspector.
	/// </summary>
	public string xx = "X";
	
	public string yy = "Y";

	public int ddd1 = 1;

	public int ddd2 = 1;

	/// <summary>
	/// Point the camera eases toward; only X and Y are used, because the move writes Z as 0.
	/// </summary>
	Vector3 targetVector3;
	float xVelocity;
	float yVelocity;

	/// <summary>
	/// Per-axis SmoothDamp times: rot sets them from the overshoot past the limits, and myOnMouseUp
	/// resets them to 0.3.
	/// </summary>
	private float smoothTimex = 0.3f;
	private float smoothTimey = 0.3f;
	
	// Use this for initialization
	void Start () {
		GameObject goBuild = GameObject.Find("Build");
		if (goBuild != null)
		{
			// Every BoxCollider under Build, inactive ones included, must carry MajorShowSelected,
			// which is initialized here.
			BoxCollider[] bcs = goBuild.gameObject.GetComponentsInChildren<BoxCollider>(true);
			foreach(BoxCollider bc in bcs)
			{
				bc.GetComponent<MajorShowSelected>().InitMy();
				
			}
		}
		
		MainCamera = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "Main Camera").gameObject;
		// The target starts at the current position, so the camera stays put until input changes
		// it.
		targetVector3 = MainCamera.gameObject.transform.localPosition;
		Camera camMainCamera = PublicFunction.GetComponentByLocalPath<Camera>(this.gameObject, "Main Camera");
		// The starting field of view is the reference for the UI scale ratio in setCamPos.
		MainfieldOfView = camMainCamera.fieldOfView;
	}
	
	// Update is called once per frame
	void Update () 
	{
		#region
		// The click flight uses a fixed 0.1 s smoothing and ignores all input until it finishes.
		if (clickBtnMovebol == true) {
			MainCamera.transform.localPosition = new Vector3(Mathf.SmoothDamp(MainCamera.transform.localPosition.x, 
				targetVector3.x, ref xVelocity, 0.1f), Mathf.SmoothDamp(MainCamera.transform.localPosition.y, 
				                                                        targetVector3.y, ref yVelocity, 0.1f), 0);
			// The arrival test compares absolute values with a 0.5 tolerance per axis. The flight
			// stays active until the battle window component exists, then delivers the click once
			// and stops.
			if (Math.Abs((Math.Abs (MainCamera.transform.localPosition.x) - Math.Abs (targetVector3.x))) < 0.5) {
				if (Math.Abs((Math.Abs (MainCamera.transform.localPosition.y) - Math.Abs (targetVector3.y))) < 0.5) {
					if (Game.GetUIManager().GetWnd(PlayerLegionCityBattleWnd.NAME) != null && 
						Game.GetUIManager().GetWnd(PlayerLegionCityBattleWnd.NAME).WndRootGameobject != null &&
						Game.GetUIManager().GetWnd(PlayerLegionCityBattleWnd.NAME).WndRootGameobject.GetComponent<HRSceneLegionCityBattleWndComponent> () != null) {
						// Only these three buildings get their hover highlight triggered before
						// the window handles the click.
						if (clickBtn.name.Equals ("SG_Env_bingying") || 
						    clickBtn.name.Equals ("SG_Env_liangcang") || 
						    clickBtn.name.Equals ("SG_Env_neifu")) {
							clickBtn.GetComponent<MajorShowSelected> ().CheckMouseEnter ();
						}
						Game.GetUIManager().GetWnd(PlayerLegionCityBattleWnd.NAME).WndRootGameobject.GetComponent<HRSceneLegionCityBattleWndComponent> ().DealClickUIButton (clickBtn);
						clickBtnMovebol = false;
					}
				}
			}
		}else
			#endregion
		if (isCanDrag == true)
		{
			if (Application.platform == RuntimePlatform.WindowsEditor || 
			    Application.platform == RuntimePlatform.WindowsPlayer || 
			    Application.platform == RuntimePlatform.OSXEditor || 
			    Application.platform == RuntimePlatform.OSXPlayer)
			{
				// A wheel notch in either direction changes the zoom by one step, and nothing
				// happens at the ends of the range.
				if (Input.GetAxis("Mouse ScrollWheel") > 0)
				{
					if (m_currDist > m_minDist)
					{
						setCamPos(true);
					}
				}
				else if (Input.GetAxis("Mouse ScrollWheel") < 0)
				{
					if (m_currDist < m_maxDist)
					{
						setCamPos(false);
					}
				}
				
				if(Input.GetMouseButtonDown(0)){
					myOnMouseDown();       //旋转视角
				}
				
				if(isOperateMain ){
					myOnMouseDrag();       //旋转视角
				}
			}
			else if(Input.touchCount > 1){
				// A pinch compares the finger spread with the last frame in which a finger moved;
				// any change in spread zooms one step in or out.
				if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved) {
					Vector3 newPosition1 = Input.GetTouch(0).position;
					Vector3 newPosition2 = Input.GetTouch(1).position;
					if (isEnlarge(oldPosition1, oldPosition2, newPosition1, newPosition2)) { 
						if (m_currDist > m_minDist)
						{
							setCamPos(true);
						}
					} else {
						if (m_currDist < m_maxDist)
						{
							setCamPos(false);
						}
					}
					
					oldPosition1 = newPosition1;
					oldPosition2 = newPosition2;
				}
			}
			else if(Input.touchCount > 0 && Input.touchCount == 1)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					myOnMouseDown();       //旋转视角
				}
				
				if(isOperateMain ){
					if (Input.GetTouch(0).phase == TouchPhase.Moved)
					{
						myOnMouseDrag();       //旋转视角
					}
				}
			}
			
			// The release is checked through the mouse-button call after every input branch.
			if(Input.GetMouseButtonUp(0)){
				myOnMouseUp();
			}

				// Runs every frame in this mode, so the camera keeps easing toward targetVector3
				// after release; the smoothing time of 0 set by rot inside the limits makes the
				// move nearly instant.
				MainCamera.transform.localPosition = new Vector3(Mathf.SmoothDamp(MainCamera.transform.localPosition.x, 
				                                                                targetVector3.x, ref xVelocity, smoothTimex), Mathf.SmoothDamp(MainCamera.transform.localPosition.y, 
				                                                        targetVector3.y, ref yVelocity, smoothTimey), 0);
		}else
		{
			
		}
	}

	#region myOnMouseX

	private void setCamPos(bool isEnl)
	{
		// Zooming in lowers both m_currDist and the field of view by 1, and zooming out raises
		// them; callers check the range before calling.
		float MainMoveSpeed = (isEnl) ? -1 : 1;
		float mainmoveValue = MainMoveSpeed*1f;
		float curr = Mathf.Clamp(m_currDist+mainmoveValue, m_minDist, m_maxDist);
		float diff = curr - m_currDist;
		Camera camMain = PublicFunction.GetComponentByLocalPath<Camera>(this.gameObject, "Main Camera");
		camMain.fieldOfView = camMain.fieldOfView+mainmoveValue;
		m_currDist = curr;
		
		float UIMoveValue =0;
		// Example: with a starting field of view of 40, zooming in to 39 gives (40+50)/(39+50) =
		// 90/89, about 1.011, so the UI grows slightly.
		UIMoveValue = (MainfieldOfView+MainfieldOfViewLess)/(camMain.fieldOfView+MainfieldOfViewLess);
		// The UI is resized only when the battle window exists.
		if(Game.GetUIManager().GetWnd(PlayerLegionCityBattleWnd.NAME) != null
			&& Game.GetUIManager().GetWnd(PlayerLegionCityBattleWnd.NAME).WndRootGameobject != null 
			&& Game.GetUIManager().GetWnd(PlayerLegionCityBattleWnd.NAME).WndRootGameobject.GetComponent<HRSceneLegionCityBattleWndComponent>() != null) {
			Game.GetUIManager().GetWnd(PlayerLegionCityBattleWnd.NAME).WndRootGameobject.GetComponent<HRSceneLegionCityBattleWndComponent>().SetUISize(UIMoveValue);
		}
	}

	/// <summary>
	/// 判断是否为两点触控缩放
	/// </summary>
	/// <param name="oP1"></param>
	/// <param name="oP2"></param>
	private bool isEnlarge(Vector2 oP1,Vector2 oP2,Vector2 nP1,Vector2 nP2)
	{
		//newDistance为每帧后两点之间的距离，用初始距离减去它，当结果大于零，两点为放大关系，小于零为缩小关系
		float leng1 = (oP1 - oP2).sqrMagnitude; 
		float leng2 = (nP1 - nP2).sqrMagnitude; 

		// True when the squared distance between the touches grew, which the caller treats as
		// zooming in; squared lengths compare the same way as real ones.
		return  leng1<leng2;
	}

	private void myOnMouseDown()
	{
		// A press on UI leaves drag mode off, but main_axisX and main_axisY are still recorded.
		isHaveUI = UI3DButton.isHandClickUI();
		if (!isHaveUI)
		{
			// Removes any iTween running on the rig so it does not fight manual panning.
			if (this.gameObject.GetComponent<iTween>() != null)
			{
				Destroy(this.gameObject.GetComponent<iTween>());
			}
			
			isOperateMain = true;
			Draydetber = true;
			m_axisX = 0;
			m_axisY = 0;
		}
		
		main_axisX = MainCamera.transform.localPosition.x;
		main_axisY = MainCamera.transform.localPosition.y;
	}

	private void myOnMouseDrag()
	{
		isHaveUI = UI3DButton.isHandClickUI();
		if (!isHaveUI)
		{
			// The axis deltas are kept so myOnMouseUp can add one more unscaled step on release.
			m_axisX = ddd1*Input.GetAxis("Mouse "+xx);
			m_axisY =ddd2*Input.GetAxis("Mouse "+yy);
			
			{
				if (MainCamera.transform.localPosition.x <  main_axisX)
				{
					if (main_axisX - MainCamera.transform.localPosition.x> 1.05)
					{
						Draydetber = false;
					}
				}
				
				if (MainCamera.transform.localPosition.x > main_axisX)
				{
					if (MainCamera.transform.localPosition.x - main_axisX > 1.05)
					{
						Draydetber = false;
					}
				}
				
				if (MainCamera.transform.localPosition.y < main_axisY)
				{
					if (main_axisY - MainCamera.transform.localPosition.y > 1.05)
					{
						Draydetber = false;
					}
				}
				
				if (MainCamera.transform.localPosition.y > main_axisY)
				{
					if (MainCamera.transform.localPosition.y - main_axisY > 1.05)
					{
						Draydetber = false;
					}
				}
				
				// rot moves the target against the pointer delta, so the scene follows the drag.
				rot(m_speed);
			}
		}
	}

	private void myOnMouseUp()
	{
		isHaveUI = UI3DButton.isHandClickUI();
		if (isHaveUI == false && isOperateMain == true)
		{
			isOperateMain = false;
			
			// On release, a camera outside the limits gets the nearest limit as its target;
			// inside, the target moves by one more delta. For example, x = 12 with max_x2 = 10
			// gives a target of 10.
			float rayTargetMainCamaraPoxX = MainCamera.gameObject.transform.localPosition.x;
			if (MainCamera.gameObject.transform.localPosition.x > max_x2)
				rayTargetMainCamaraPoxX = max_x2;
			else if (MainCamera.gameObject.transform.localPosition.x < max_x1)
				rayTargetMainCamaraPoxX = max_x1;
			else
				rayTargetMainCamaraPoxX = rayTargetMainCamaraPoxX - m_axisX;
			
			float rayTargetMainCamaraPoxY = MainCamera.gameObject.transform.localPosition.y;
			if (MainCamera.gameObject.transform.localPosition.y > max_y2)
				rayTargetMainCamaraPoxY = max_y2;
			else if (MainCamera.gameObject.transform.localPosition.y < max_y1)
				rayTargetMainCamaraPoxY = max_y1;
			else
				rayTargetMainCamaraPoxY = rayTargetMainCamaraPoxY - m_axisY;
			
			targetVector3 = new Vector3(rayTargetMainCamaraPoxX, rayTargetMainCamaraPoxY, 0);
			
			smoothTimex = 0.3f;
			smoothTimey = 0.3f;
			
			if (Draydetber == true)
			{
				// Raycasts for a clicked building only when the press stayed a click.
				m_tempClick = UI3DButton.GetRayModel(1500);
				if (m_tempClick != null)
				{
					OnClickModelByName(m_tempClick);
				}
			}
		}
	}

	private void OnClickModelByName(GameObject clickBtn1)
	{
		// Each building gets a fixed offset from its local position as the flight target, and the
		// flight starts only if the battle window component exists. The gate is passed to the
		// league city window instead, with no camera move.
		if (clickBtn1.name.Equals ("SG_Env_neifu")) {
			//内府
			if (Game.GetUIManager().GetWnd (PlayerLegionCityBattleWnd.NAME) == null || 
			    Game.GetUIManager().GetWnd (PlayerLegionCityBattleWnd.NAME).WndRootGameobject == null || 
			    Game.GetUIManager().GetWnd (PlayerLegionCityBattleWnd.NAME).WndRootGameobject.GetComponent<HRSceneLegionCityBattleWndComponent> () == null) {
				return;
			}
			clickBtn = clickBtn1;
			targetVector3 = new Vector3 (clickBtn.transform.localPosition.x + 13f, clickBtn.transform.localPosition.y + 7f, clickBtn.transform.localPosition.z + 66f);
			clickBtnMovebol = true;
		} else if (clickBtn1.name.Equals ("SG_Env_bingying")) {
			//兵营
			if (Game.GetUIManager().GetWnd (PlayerLegionCityBattleWnd.NAME) == null || 
			    Game.GetUIManager().GetWnd (PlayerLegionCityBattleWnd.NAME).WndRootGameobject == null || 
			    Game.GetUIManager().GetWnd (PlayerLegionCityBattleWnd.NAME).WndRootGameobject.GetComponent<HRSceneLegionCityBattleWndComponent> () == null) {
				return;
			}
			clickBtn = clickBtn1;
			targetVector3 = new Vector3 (clickBtn.transform.localPosition.x - 33f, clickBtn.transform.localPosition.y, clickBtn.transform.localPosition.z + 40f);
			clickBtnMovebol = true;
		} else if (clickBtn1.name.Equals ("SG_Env_liangcang")) {
			//粮仓
			if (Game.GetUIManager().GetWnd (PlayerLegionCityBattleWnd.NAME) == null || 
			    Game.GetUIManager().GetWnd (PlayerLegionCityBattleWnd.NAME).WndRootGameobject == null || 
			    Game.GetUIManager().GetWnd (PlayerLegionCityBattleWnd.NAME).WndRootGameobject.GetComponent<HRSceneLegionCityBattleWndComponent> () == null) {
				return;
			}
			clickBtn = clickBtn1;
			targetVector3 = new Vector3 (clickBtn.transform.localPosition.x + 14f, clickBtn.transform.localPosition.y - 11f, clickBtn.transform.localPosition.z + 40f);
			clickBtnMovebol = true;
		} else if (clickBtn1.name.Equals ("SG_Env_chengmen")) {
			if (Game.GetUIManager().GetWnd (LeagueCityWnd.NAME).WndRootGameobject != null && Game.GetUIManager().GetWnd (LeagueCityWnd.NAME).WndRootGameobject.GetComponent<UI_LeagueCityWnd> () != null) {
				Game.GetUIManager().GetWnd (LeagueCityWnd.NAME).WndRootGameobject.GetComponent<UI_LeagueCityWnd> ().MSGCityModel (clickBtn1.name);
				clickBtnMovebol = false;
			}
		}
	}

	void rot(float speeds)
	{
		// The target is the current position minus delta times speed: m_axisX 0.5, speed 2 and x 9
		// give 8. Past a limit, the overshoot divided by 10 becomes the smoothing time, so target
		// 12 with max_x2 10 gives 0.2 s and dragging beyond the edge feels heavier.
		float rayTargetMainCamaraPoxX = (0 - m_axisX) * speeds;
		rayTargetMainCamaraPoxX = rayTargetMainCamaraPoxX + MainCamera.gameObject.transform.localPosition.x;
		if (rayTargetMainCamaraPoxX > max_x2)
		{
			smoothTimex = Math.Abs(Math.Abs(rayTargetMainCamaraPoxX) - Math.Abs(max_x2)) / 10;
		}
		else if (rayTargetMainCamaraPoxX < max_x1)
		{
			smoothTimex = Math.Abs(Math.Abs(max_x1) - Math.Abs(rayTargetMainCamaraPoxX)) / 10;
		}
		else
		{
			smoothTimex = 0.0f;
		}
		
		float rayTargetMainCamaraPoxY = (0 - m_axisY) * speeds;
		rayTargetMainCamaraPoxY = rayTargetMainCamaraPoxY + MainCamera.gameObject.transform.localPosition.y;
		if (rayTargetMainCamaraPoxY > max_y2)
		{
			smoothTimey = Math.Abs(Math.Abs(rayTargetMainCamaraPoxY) - Math.Abs(max_y2)) / 10;
		}
		else if (rayTargetMainCamaraPoxY < max_y1)
		{
			smoothTimey = Math.Abs(Math.Abs(max_y1) - Math.Abs(rayTargetMainCamaraPoxY)) / 10;
		}
		else
		{
			smoothTimey = 0.0f;
		}
		
		targetVector3 = new Vector3(rayTargetMainCamaraPoxX, rayTargetMainCamaraPoxY, 0);
	}
	#endregion
}
