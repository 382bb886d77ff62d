/*
 * Runs a tabbed player window with three panels (player info, settings and FAQ), plus a close path
 * and an exp shop shortcut. Start hooks up the buttons and pushes a back key callback that the
 * close handler pops. Each tab handler plays a sound and shows its panel. It gives its own button
 * the Tab1 sprite with a dark label, gives the others Tab2 with white labels, and hides the other
 * panels. Leaving or closing over the settings panel calls AudioSetWndComponent.OnClose on it.
 */
using System;
using CALNEREN.Event;
using CALNEREN.Patterns;
using UnityEngine;
using SanGuo.Audio;

[AddComponentMenu("UI_Components/PlayerInfoWnd")]
public class PlayerInfoWndComponent : MonoBehaviour 
{

    public UIButton playerInfoBtn;
    public UIButton systemSettingBtn;
	public UIButton FAQBtn;
    public UIButton closeBtn;
    public GameObject spaceClose;

    public GameObject personalInfoWnd;
    public GameObject setWnd;
	public GameObject FAQWnd;
    public RoleInfoWndComponent roleInfocomp;
    /// <summary>
    /// Cleared at the start of a tab switch and set again at its end, so a handler switches only
    /// when no switch is marked as running.
    /// </summary>
    public bool oneBtnOver = true;

    void Start()
	{
        // Start runs once per component, so these += hooks are added once.
        UIEventListener.Get(closeBtn.gameObject).onClick += OnclickCloseBtn;
        UIEventListener.Get(spaceClose).onClick += OnclickCloseBtn;
        Game.Instance().PushKeyPressedCallBack(() => { OnclickCloseBtn(null); });

        UIEventListener.Get(systemSettingBtn.gameObject).onClick += OnclickSystemSettingBtn;
		UIEventListener.Get(FAQBtn.gameObject).onClick += OnclickFAQBtn;
        UIEventListener.Get(playerInfoBtn.gameObject).onClick += OnclickPlayerInfoBtn;

		// For one SDK channel prefix the FAQ tab is hidden, which is why each handler checks
		// FAQBtn.activeSelf before restyling it.
		if (SDKProxy.GetSDKChannel().StartsWith("anone_jinli"))
		{
			FAQBtn.gameObject.SetActive(false);
		}
       
    }
    void Update()
    {
    }


    public void ShowDefaultPlayerInfo(PlayerBaseInfo info)
    {
        roleInfocomp.ReFresh(info);
    }
    private void OnclickPlayerInfoBtn(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(EAudioUIType.Popup);
        if (oneBtnOver)
        {
            oneBtnOver = false;
            personalInfoWnd.SetActive(true);

            playerInfoBtn.normalSprite = "SG_UI_BARMY_Tab1";
            playerInfoBtn.gameObject.GetComponentInChildren<UILabel>().color = new Color(0.31f, 0.22f, 0.17f);

            systemSettingBtn.normalSprite = "SG_UI_BARMY_Tab2";
            systemSettingBtn.gameObject.GetComponentInChildren<UILabel>().color = new Color(1, 1, 1);

			if(FAQBtn.gameObject.activeSelf)
			{
				FAQBtn.normalSprite = "SG_UI_BARMY_Tab2";
				FAQBtn.gameObject.GetComponentInChildren<UILabel>().color = new Color(1, 1, 1);
			}

            setWnd.SetActive(false);
			FAQWnd.SetActive(false);
            // The settings panel gets OnClose whenever another tab replaces it.
            setWnd.GetComponent<AudioSetWndComponent>().OnClose();
            oneBtnOver = true;
        }
    }


	private void OnclickFAQBtn(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(EAudioUIType.Popup);
		if (oneBtnOver)
		{
			oneBtnOver = false;
			FAQWnd.SetActive(true);
			// init is called on each opening so the FAQ text is refreshed.
			FAQWnd.GetComponent<FAQWndComponent>().init();

			if(FAQBtn.gameObject.activeSelf)
			{
				FAQBtn.normalSprite = "SG_UI_BARMY_Tab1";
				FAQBtn.gameObject.GetComponentInChildren<UILabel>().color = new Color(0.31f, 0.22f, 0.17f);
			}

			systemSettingBtn.normalSprite = "SG_UI_BARMY_Tab2";
			systemSettingBtn.gameObject.GetComponentInChildren<UILabel>().color = new Color(1, 1, 1);


			playerInfoBtn.normalSprite = "SG_UI_BARMY_Tab2";
			playerInfoBtn.gameObject.GetComponentInChildren<UILabel>().color = new Color(1, 1, 1);

			personalInfoWnd.SetActive(false);
			setWnd.SetActive(false);
			setWnd.GetComponent<AudioSetWndComponent>().OnClose();
			oneBtnOver = true;
		}
	}

	private void OnclickSystemSettingBtn(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(EAudioUIType.Popup);
        if (oneBtnOver)
        {
            oneBtnOver = false;


            PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            // A push list request is sent before the settings panel is shown.
            proxy.SendReqPushList();

            setWnd.SetActive(true);

            systemSettingBtn.normalSprite = "SG_UI_BARMY_Tab1";
            systemSettingBtn.gameObject.GetComponentInChildren<UILabel>().color = new Color(0.31f, 0.22f, 0.17f);

            playerInfoBtn.normalSprite = "SG_UI_BARMY_Tab2";
            playerInfoBtn.gameObject.GetComponentInChildren<UILabel>().color = new Color(1, 1, 1);

			if(FAQBtn.gameObject.activeSelf)
			{
				FAQBtn.normalSprite = "SG_UI_BARMY_Tab2";
				FAQBtn.gameObject.GetComponentInChildren<UILabel>().color = new Color(1, 1, 1);
			}

			FAQWnd.SetActive(false);
            personalInfoWnd.SetActive(false);
            oneBtnOver = true;
        }
    }

    private void OnclickCloseBtn(GameObject obj)
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(EAudioUIType.Close);
        // Pops the callback pushed in Start and closes the window through the UI manager.
        Game.GetUIManager().CloseWnd(PlayerInfoWnd.NAME, false);
        setWnd.GetComponent<AudioSetWndComponent>().OnClose();
    }

    public void ShowExpShop()
    {
        roleInfocomp.expShopBtn.SetActive(true);
        // Assigned with =, so repeated ShowExpShop calls keep a single handler.
        UIEventListener.Get(roleInfocomp.expShopBtn).onClick = OnClickExpShop;
        roleInfocomp.expTip.SetActive(true);
    }

    void OnClickExpShop(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(EAudioUIType.Popup);
        Game.GetUIManager().OpenWnd(ExpChangeWnd.NAME, true, true, null, EUILayer.MaxLayer);
    }
    
}
