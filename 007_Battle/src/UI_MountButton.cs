using UnityEngine;

public class UI_MountButton : MonoBehaviour {

	public UISprite[] sp;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetButtonSp(bool bl)
	{
		// true dims every sprite to 0.3 alpha; false restores full opacity.
		if (bl) {
			for(int i=0; i<sp.Length; i++)
			{
				sp[i].alpha = 0.3f;
			}
		} else {
			for(int i=0; i<sp.Length; i++)
			{
				sp[i].alpha = 1;
			}
		}
	}
}
