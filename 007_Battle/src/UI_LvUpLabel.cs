/*
 * One stat row on the level-up screen, showing the old and new value. Its labels and sprite are
 * switched on only when the row's TweenPosition finishes.
 */
using UnityEngine;

public class UI_LvUpLabel : MonoBehaviour 
{
	public UILabel name;
	public UILabel oldValue;
	public UILabel nextValue;
	TweenPosition tweenposition; 
	public UISprite sp;
	// Use this for initialization
	void Start () 
	{
		tweenposition = GetComponent<TweenPosition>();

		tweenposition.SetOnFinished(new EventDelegate.Callback(MoveOver));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void MoveOver()
	{
		name.gameObject.SetActive(true);
		oldValue.gameObject.SetActive(true);
		nextValue.gameObject.SetActive(true);
		sp.gameObject.SetActive(true);
	}

	public void SetLvUpLableData(int value, int nextValue)
	{
		// Values are wrapped in NGUI bold markup, so 12 becomes "[b]12[-]".
		oldValue.text = string.Format("[b]{0}[-]", value);
		this.nextValue.text = string.Format("[b]{0}[-]", nextValue);
	}
}
