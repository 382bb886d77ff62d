/*
 * Every 10 seconds, starting immediately, plays SpeIdle, queues Idle after it, sets Idle as the
 * default clip, and toggles obj off and on to restart it.
 */
using System.Xml.Serialization;
using System.Xml.XPath;
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.DB;
public class UIMainSceneelt : MonoBehaviour {

    public Animation mAnimation;
	public GameObject obj;
	void Start () {
		InvokeRepeating("fiveSecondRun", 0, 10);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void fiveSecondRun(){
		if(mAnimation == null || obj==null)return;
		mAnimation.Play("SpeIdle");
		mAnimation.PlayQueued("Idle");
		mAnimation.clip=mAnimation.GetClip("Idle");
		obj.SetActive(false);
		obj.SetActive(true);
	}
}
