/*
 * Account-entry panel for login without a third-party SDK. Start fills the input with the name
 * saved in PlayerPrefs and wires the OK button to OnClickOK. On click, the value must first be
 * non-empty and then pass a length and character check. Each failure posts a system notice and
 * stops. On success the name becomes the SDK proxy's userID, the panel hides, LOGIN_ACCOUNT_OK is
 * sent and the name is saved for the next launch.
 */
using UnityEngine;
using System;

public class AccountWndComponent : MonoBehaviour 
{
    public UIButton okBtn;
    public UIInput accountInput;
	private string lastLoginGameUserKey = "lastLoginGameUserKey";

	public void Start()
	{
		if( PlayerPrefs.HasKey(lastLoginGameUserKey) && accountInput != null)
		{
			accountInput.value = PlayerPrefs.GetString(lastLoginGameUserKey);
		}

        UIEventListener.Get(okBtn.gameObject).onClick = OnClickOK;
	}

	bool CheckInputCompleteness()
	{
		if( string.IsNullOrEmpty(accountInput.value) )
		{
			CALNEREN.Patterns.Facade.Instance.SendNotification((int)ENotify.ECommon_ShowSystemNotice,Game.GetLanguageByKey("LoginCode0001"));
			return false;
		}

		return true;
	}

	// 判断userName 合法性: 6~200位, 且只能是字母或数字
	bool CheckUserNameLegality()
	{
		string userName = accountInput.value;
		// Length counts UTF-16 chars: six letters pass, five fail.
		if( userName.Length < 6)
		{
			CALNEREN.Patterns.Facade.Instance.SendNotification((int)ENotify.ECommon_ShowSystemNotice, Game.GetLanguageByKey("LoginCode0002"));
			return false;
		}

		if( userName.Length > 200)
		{
			CALNEREN.Patterns.Facade.Instance.SendNotification((int)ENotify.ECommon_ShowSystemNotice,Game.GetLanguageByKey("LoginCode0003"));
			return false;
		} 

		// Char.IsLetterOrDigit accepts any Unicode letter or digit, not only ASCII ones.
		for( int i = 0; i < userName.Length; ++i)
		{   // 判断是否为字母或数字
            if (!Char.IsLetterOrDigit(userName[i]))
			{
                CALNEREN.Patterns.Facade.Instance.SendNotification((int)ENotify.ECommon_ShowSystemNotice,Game.GetLanguageByKey("LoginCode0004"));
				return false;
			}
		}

		return true;
	}
	
	public void OnClickOK(GameObject go)
    {
		// 先判断输入合法性
		if( CheckInputCompleteness() == false)
		{
			return;
		}

		// 再判断输入→有效性
		if( CheckUserNameLegality() == false)
		{
			return;
		}

		// userID is set before LOGIN_ACCOUNT_OK is sent, so LoginWnd's handler for it can already
		// read the new name.
		Game.GetSDKProxy().userID = accountInput.value;

		this.gameObject.SetActive(false);
		CALNEREN.Patterns.Facade.Instance.SendNotification((int)ENotify.LOGIN_ACCOUNT_OK);
		// 保存到 playerprefs 下次登陆自动填充
		PlayerPrefs.SetString(lastLoginGameUserKey, Game.GetSDKProxy().userID);
		PlayerPrefs.Save();
	}
}
