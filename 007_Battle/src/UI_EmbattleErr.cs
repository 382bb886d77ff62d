/*
 * Shows a localized error popup and hides it again when the close object is clicked, then calls
 * the optional callback given to ShowErr with false.
 */
using UnityEngine;

public class UI_EmbattleErr : MonoBehaviour
{
	//按钮
	public	GameObject	close;
	//文本
	public	GameObject	err;
	public	UILabel		errText;

	public	delegate	void	SetButBox(bool bl);

	private	SetButBox	setbutbox;

	// Use this for initialization
	void Start ()
	{
		UIEventListener.Get(close).onClick += CloseErr;

	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	public	void	ShowErr(string err, SetButBox callBack = null)
	{
		// Replaces any earlier callback, so only the latest ShowErr caller is told about the
		// close.
		setbutbox = callBack;

		errText.text = Game.GetLanguageByKey(err);

		gameObject.SetActive(true);
	}

	private	void	CloseErr(GameObject go)
	{
		gameObject.SetActive(false);

		if(setbutbox != null)
			setbutbox(false);
	}
	
}
