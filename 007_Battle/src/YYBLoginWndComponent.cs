/*
 * Login screen with two SDK login types. On Start, each assigned button gets a click handler that
 * calls LoginEx with its constant: 1 for qqBtn, 2 for weixinBtn.
 */
using UnityEngine;

public class YYBLoginWndComponent : MonoBehaviour {
	private const int LOGIN_TYPE_QQ = 1;
	private const int LOGIN_TYPE_WEIXIN = 2;

	public UIButton qqBtn;
	public UIButton weixinBtn;
	// Use this for initialization
	void Start () {
		if (qqBtn != null){
			UIEventListener.Get(qqBtn.gameObject).onClick = delegate(GameObject go)
			{
				Game.GetSDKProxy().LoginEx(LOGIN_TYPE_QQ);
			};
		}

		if (weixinBtn != null){
			UIEventListener.Get(weixinBtn.gameObject).onClick = delegate(GameObject go)
			{
				Game.GetSDKProxy().LoginEx(LOGIN_TYPE_WEIXIN);
			};
		}
	}
}
