/*
 * Spins m_rotBackT about its local back axis at m_initSpeed degrees per second.
 */
using UnityEngine;
public class BattleUIRotate : MonoBehaviour
{
	public Transform m_rotBackT;
	public float m_initSpeed;
	public bool m_ignoreTimeScale;
	
	
	private float m_currSpeed;
	
	private Vector3 mTmpBackVec3 = Vector3.back;
	
	void Update()
	{
		if (m_ignoreTimeScale == true) {
			if(Time.timeScale != 0)
			{	
				 // Cancels the time scale: speed 90 at timeScale 2 becomes 45, which still gives
				 // 90 degrees per real second.
				 m_currSpeed = m_initSpeed/Time.timeScale;
			}
		}else {
			m_currSpeed = m_initSpeed;
		}
		
		m_rotBackT.Rotate(mTmpBackVec3,m_currSpeed*Time.deltaTime,Space.Self);
	}
}
