/*
 * Rotates the main camera around m_focusT about the world up axis while the left button or a
 * single touch drags horizontally, within limits around m_cameraOrigin. After release it springs
 * the camera back inside those limits. On phones, multi-touch frames are skipped.
 */
using UnityEngine;

public class CampMoveCamera : MonoBehaviour
{
	public float m_CameraLeftLimit;
	public float m_CameraRightLimit;
	public float m_cameraOrigin;
	public float m_springLimit=5;
	public Transform m_mainCameraT;
	public Transform m_focusT;
	Vector3 m_tempV3 = Vector3.zero;
	private Vector3 p1;
	private Vector3 p2;
	private float dx;
	private void Update()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 1)
			{
				// Both points are reset so the next single-touch frame starts from a zero delta.
				p1 = Input.mousePosition;
				p2 = Input.mousePosition;
				return;
			}
		}

		if (Input.GetMouseButtonDown(0))
		{	
			isSpring = false;
			p1 = Input.mousePosition;
		}
		if (Input.GetMouseButton(0))
		{
			p2 = Input.mousePosition;
			dx = 2*(p2.x - p1.x);
			if (m_mainCameraT != null && m_focusT != null)
			{
				float angle = ClampAngle(m_mainCameraT.localEulerAngles.y);
				// A drag may overshoot each limit by m_springLimit. With origin 0, right limit 30
				// and spring 5, rightward drags stop once the angle reaches 35.
				if (dx > 0 && angle < m_cameraOrigin + m_CameraRightLimit + m_springLimit 
					|| (dx < 0 && angle > m_cameraOrigin - m_CameraLeftLimit - m_springLimit))
				{
					m_mainCameraT.RotateAround(m_focusT.position, Vector3.up, dx * Time.deltaTime);
				}
			}
			p1 = Input.mousePosition;
		}
		if (Input.GetMouseButtonUp(0))
		{
			isSpring=true;
		}
		if (isSpring && m_mainCameraT != null && m_focusT != null)
		{
			spring();
		}
	}

	/// <summary>
	/// Maps Unity's 0–360 Euler angles to -180–180 so that limits left of the origin compare
	/// correctly; for example, 350 becomes -10.
	/// </summary>
	static float ClampAngle(float angle)
	{
		if (angle < -180f)
			angle += 360f;
		else if (angle > 180f)
			angle -= 360f;
		return angle;
	}

	bool isSpring;
	void spring()
	{
		float angle = ClampAngle(m_mainCameraT.localEulerAngles.y);
		if (angle > m_cameraOrigin + m_CameraRightLimit)
		{	
			// Turns back at 100 degrees per second until the angle is back within the limits, then
			// isSpring is cleared.
			m_mainCameraT.RotateAround(m_focusT.position, Vector3.up, -100 * Time.deltaTime);
		}
		else if(angle <  m_cameraOrigin - m_CameraLeftLimit)
		{
			m_mainCameraT.RotateAround(m_focusT.position, Vector3.up, 100 * Time.deltaTime);
		}
		else
		{
			isSpring = false;
		}
	}
}
