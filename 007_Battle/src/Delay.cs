/*
 * Hides its GameObject on Start and shows it again delayTime seconds later.
 */
using UnityEngine;

public class Delay : MonoBehaviour {
	public float delayTime = 1.0f;
	// Use this for initialization
	void Start () {
		gameObject.SetActiveRecursively(false);
		Invoke("DelayFunc", delayTime);
	}
	
	void DelayFunc() {
		gameObject.SetActiveRecursively(true);
	}
}
