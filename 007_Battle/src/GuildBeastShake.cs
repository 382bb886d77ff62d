using UnityEngine;

public class GuildBeastShake: MonoBehaviour {

	public float m_shakeTime = 0.5f;	// during shake time
	public float m_stopTime = 2f;		// not shake time

	public float m_shake = 2f;			// shake is point to left and right distance

	private bool isShake;
	private Transform m_thisT;
	private float m_currTime;

	// Use this for initialization
	void Start () {
		m_thisT = gameObject.transform;
	}
	
	// Update is called once per frame
	void Update () {
		// The timer counts up across a cycle of shaking and rest.
		m_currTime += Time.deltaTime;

		if (isShake) {
			// Once shaking stops, the angle is still set again below this same frame, so the rest
			// starts at the last PingPong angle.
			if (m_currTime >= m_shakeTime) {
				isShake = false;
				m_thisT.localEulerAngles = Vector3.zero;
			}
			// Time.time × 1000 makes the wobble fast. The angle bounces between 0 and m_shake
			// degrees.
			m_thisT.localEulerAngles = new Vector3(0f, 0f, Mathf.PingPong(Time.time * 1000, m_shake));
		} else {
			// The full cycle length is the shake time plus the stop time. With the defaults that
			// is 2.5 s.
			if(m_currTime >= m_shakeTime + m_stopTime){
				m_currTime = 0;
				isShake = true;
				m_thisT.localEulerAngles = Vector3.zero;
			}
		}
	}
}
