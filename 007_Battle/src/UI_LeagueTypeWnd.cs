/*
 * Plays the intro animations of a display window in four modes: gate, inner city, arena win and
 * arena lose. Each public method stores its callback in the shared mCallBack and plays the "Start"
 * clip. It then starts a coroutine that waits for that clip's length, switches to "Loop", waits
 * 0.3 seconds and calls mCallBack. The arena modes also raise the child camera's depth, hide the
 * "bg" child, and use Invoke to switch their text clip to "Idle". Because mCallBack is shared,
 * starting a second mode before the first coroutine finishes makes the first coroutine call the
 * second mode's callback.
 */
using UnityEngine;
using System.Collections;

public class UI_LeagueTypeWnd : MonoBehaviour {
	
	public delegate void ShowAnimEndCallBack();
	//关卡
	public GameObject gateObj;
	//内城
	public GameObject innerCityObj;
	
	public GameObject topArenaWinObj;
	public GameObject topArenaLoseObj;
	
	//胜利标志
	public Animation topArenaWinFlag;
	public Animation topArenaLoseFlag;
	//盾牌动画
	public Animation shieldObjAnim;
	//圣光动画
	public Animation shengAnim;
	
	public Animation topArenaWinText;
	public Animation topArenaLoseText;
	
	public Animation innerCityAnim;

	public Animation innerObjAnim;
	
	public GameObject cameraObj;
	
	public GameObject bgObj;
	
	//特效
	public GameObject effTopWin;
	public GameObject[] effTopLose;
	public GameObject effObj1,effObj2;

	private iTweenEvent moveTweenEvent;
	private iTweenEvent rotateTweenEvent;

	private	float starDurTime = 0.3f;
	/// <summary>
	/// Only the most recent callback is kept; each show method overwrites it.
	/// </summary>
	private ShowAnimEndCallBack mCallBack;
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	
	public void GateShow(ShowAnimEndCallBack callBack = null){
		mCallBack = callBack;
	    gateObj.SetActive(true);
		innerCityObj.SetActive(false);
		shieldObjAnim.Play("Start");
		// The clip length is the coroutine's delay, so "Loop" begins as soon as "Start" ends.
		float clipTime = shieldObjAnim.GetClip("Start").length;		
		effObj1.gameObject.SetActive(true);
		
		StartCoroutine(_playGateShieldLoopAnim(clipTime));
	}
	
	
	IEnumerator _playGateShieldLoopAnim(float delayTime){
		yield return new WaitForSeconds(delayTime);
		shieldObjAnim.Play("Loop");
		// A fixed 0.3-second hold follows before the background and callback, whatever the clip
		// lengths.
		yield return new WaitForSeconds(0.3f);
		bgObj.SetActive(true);
		//显示UI
		if (mCallBack != null)
		   mCallBack();
	}
	
	
	public void InnerCityShow(ShowAnimEndCallBack callBack = null){
	    mCallBack = callBack;
		innerCityObj.SetActive(true);
		gateObj.SetActive(false);
		
		innerObjAnim.Play("Start");
		float clipTime = innerObjAnim.GetClip("Start").length;
		effObj2.gameObject.SetActive(true);
		StartCoroutine(_playInnerCityShieldLoopAnim(clipTime));
	}
	
	
	IEnumerator _playInnerCityShieldLoopAnim(float delayTime){
		yield return new WaitForSeconds(delayTime);
		innerObjAnim.Play("Loop");
		yield return new WaitForSeconds(0.3f);
		bgObj.SetActive(true);
		
		
		if (mCallBack != null)
		     mCallBack();
	}
	
	/// <summary>
	/// Unlike the gate and inner city coroutines, this one does not activate bgObj.
	/// </summary>
	IEnumerator _playTopArenaWinLoopAnim(float delayTime){
		yield return new WaitForSeconds(delayTime);
		topArenaWinFlag.Play("Loop");
		yield return new WaitForSeconds(0.3f);
		
		if (mCallBack != null)
		   mCallBack();
	}
	
	public void TopArenaWin(ShowAnimEndCallBack callBack = null){
		mCallBack = callBack;
		// A depth of 50 makes this camera render after cameras of lower depth, so the window draws
		// over them.
		Camera uiCamrea = PublicFunction.GetComponentByLocalPath<Camera>(this.gameObject, "Camera");
		uiCamrea.depth = 50;
		
		Transform trans = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "bg");
		GameObject beijingObj = trans.gameObject;
		beijingObj.SetActive(false);
		
		topArenaWinObj.SetActive(true);
		topArenaWinFlag.Play("Start");
		topArenaWinText.Play("Start");
		
		float clipTimeFlag = topArenaWinFlag.GetClip("Start").length;
		float clipTimeText = topArenaWinText.GetClip("Start").length;
		
	
		
	    StartCoroutine(_playTopArenaWinLoopAnim(clipTimeFlag));
		// The text and the flag run on separate timers: the text switches after its own clip
		// length, independent of the flag's coroutine. Invoke finds the method by its string name,
		// so renaming LoopTopArenaWinText stops the switch without a compile error.
		Invoke("LoopTopArenaWinText",clipTimeText);
	}	
	
	void LoopTopArenaWinText(){
		topArenaWinText.Play("Idle");
	}
	
	IEnumerator _playTopArenaLoseLoopAnim(float delayTime){
		yield return new WaitForSeconds(delayTime);
		topArenaLoseFlag.Play("Loop");
		yield return new WaitForSeconds(0.3f);
		if (mCallBack != null)
		  mCallBack();
	}
	
	public void TopArenaLose(ShowAnimEndCallBack callBack = null){
		mCallBack = callBack;
		topArenaLoseObj.SetActive(true);
		
		Camera uiCamrea = PublicFunction.GetComponentByLocalPath<Camera>(this.gameObject, "Camera");
		uiCamrea.depth = 50;
		
		Transform trans = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "bg");
		GameObject beijingObj = trans.gameObject;
		beijingObj.SetActive(false);
		
		topArenaLoseFlag.Play("Start");
		topArenaLoseText.Play("Start");
		
		float clipTimeFlag = topArenaLoseFlag.GetClip("Start").length;
		float clipTimeText = topArenaLoseText.GetClip("Start").length;
		
		StartCoroutine(_playTopArenaLoseLoopAnim(clipTimeFlag));
		//对白动画
		Invoke("LoopTopArenaLoseText",clipTimeText);
	}
	
	void LoopTopArenaLoseText(){
		topArenaLoseText.Play("Idle");
	}
	
}
