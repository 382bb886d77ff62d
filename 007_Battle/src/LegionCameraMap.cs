/*
 * Flies the object in m_majorSelectObject along the iTween path named CameraPath_40 over m_time
 * seconds, and lets a click or a single-finger tap skip the flight. Start launches the tween with
 * adjustComplete as its completion callback. myOnMouseDown1 ends the tween early, snaps rotation
 * and position to their end values and then calls adjustComplete itself. Either way adjustComplete
 * sets m_moveOver, which blocks any later skip, then swaps the active cameras under AllCamera,
 * sends a notification and opens the guild war main window.
 */
using System.Collections;

using CALNEREN.Interfaces;
using CALNEREN.Patterns;

using UnityEngine;

public class LegionCameraMap : MonoBehaviour 
{
	public GameObject m_majorSelectObject;
	/// <summary>
	/// Duration in seconds handed to iTween as the flight time along the path.
	/// </summary>
	public float m_time;
	/// <summary>
	/// Set once the flight ends, naturally or by a skip, so a later click neither snaps the object
	/// nor re-runs the ending.
	/// </summary>
	private bool m_moveOver = false;
	
	public void Start () 
	{
		GameObject m_PathMoveObj = m_majorSelectObject.gameObject;
		Vector2 screenSize =  Game.GetUIRootSize();
		
		MainSceneWndComponent.TweenColbol = false;
		
		// iTween reads these keys by name; oncomplete names the method it invokes on
		// oncompletetarget, so renaming adjustComplete would silently drop the callback.
		Hashtable ht = new Hashtable();
		ht.Add("time", m_time);
		ht.Add("path", iTweenPath.GetPath("CameraPath_40"));
		ht.Add("islocal", true);
		ht.Add("oncomplete", "adjustComplete");
		ht.Add("oncompletetarget", this.gameObject);
		ht.Add("easetype", iTween.EaseType.linear);
		iTween.MoveTo(m_PathMoveObj, ht);
		ht.Clear();
	}
	
	private void Update()
	{
		// Desktop and editor builds read the left mouse button; other platforms react only when
		// exactly one finger is down and that touch has just begun.
		if (Application.platform == RuntimePlatform.WindowsEditor || 
		    Application.platform == RuntimePlatform.WindowsPlayer || 
		    Application.platform == RuntimePlatform.OSXEditor || 
		    Application.platform == RuntimePlatform.OSXPlayer)
		{
			if (Input.GetMouseButtonDown(0))
			{
				myOnMouseDown1();
			}
		}
		else if (Input.touchCount > 0 && Input.touchCount == 1)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				myOnMouseDown1();
			}
		}
	}
	
	private void adjustComplete()
	{
		Debug.Log("Move Over!");
		m_moveOver = true;
		ToLegionSceneFadeInSceneLoadingEnd();
	}
	
	private void myOnMouseDown1()
	{
		// Runs only while the flight has not finished yet.
		if (!m_moveOver)
		{
			// Stopping the rotation tween and removing the iTween component first keeps either one
			// from moving the object again after the snap below.
			m_majorSelectObject.GetComponent<TweenRotation>().enabled = false;
			if (m_majorSelectObject.GetComponent<iTween>() != null)
			{
				Destroy(m_majorSelectObject.GetComponent<iTween>());
			}
			
			// Jumps to the rotation tween's target, so a skip ends in the same pose as a finished
			// rotation.
			m_majorSelectObject.transform.localEulerAngles = m_majorSelectObject.GetComponent<TweenRotation>().to;
			
			iTweenPath cameraPath = PublicFunction.GetComponentByLocalPath<iTweenPath>(m_majorSelectObject.gameObject, "CameraPath_40");
			// The last path node is the flight's end point, so the object lands where the tween
			// would have stopped.
			m_majorSelectObject.transform.localPosition = cameraPath.nodes[cameraPath.nodeCount - 1];
			
			// Called directly because the iTween that would have called it was just destroyed.
			adjustComplete();
		}
	}
	
	public void ToLegionSceneFadeInSceneLoadingEnd()
	{
		// When AllCamera is not found, the camera switch is skipped, but the notification and
		// window still go out.
		GameObject goAllCams = GameObject.Find("AllCamera");
		if (goAllCams != null)
		{
			GameObject go2 = PublicFunction.GetComponentByLocalPath<Transform>(goAllCams.gameObject, "MajorMoveCamera2").gameObject;
			go2.gameObject.SetActive(false);
			
			GameObject go3 = PublicFunction.GetComponentByLocalPath<Transform>(goAllCams.gameObject, "MajorMoveCamera3").gameObject;
			go3.gameObject.SetActive(true);
		}
		
		((INotifier)Facade.Instance).SendNotification(1245187);
		Game.GetUIManager().OpenWnd(GuildWarMainWnd.NAME, false, false, null, EUILayer.MaxLayer);
	}
}
