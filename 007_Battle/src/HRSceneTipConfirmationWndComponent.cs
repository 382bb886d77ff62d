/*
 * Shows a yes/no confirmation whose tip and text come from static fields on VIPProxy, and reports
 * the choice back to that proxy. Start registers a back-key handler, sends every collider click to
 * DealClickUIButton and runs InitData, which also stores the proxy that the handlers use. Btn1
 * answers yes through WhenClickYes, while CloseBtn and the back key answer no through WhenClickNo;
 * each path pops the back-key callback and closes the window before reporting.
 */
using UnityEngine;
using ProtoBuf;
using System;

public class HRSceneTipConfirmationWndComponent : MonoBehaviour {

    /// <summary>
    /// Set in InitData; the close and back-key paths call into it, so they depend on Start having
    /// run InitData.
    /// </summary>
    VIPProxy proxy;
    void Start()
    {
        Game.Instance().PushKeyPressedCallBack(() => {
            //窗口打开时安卓返回键的点击实现
            DealClickUIButtonAndr();
        });


        //给界面的挂件上按钮
        BoxCollider[] BoxColliders = gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider Collider2 in BoxColliders)
        {
            UIEventListener ListenerButton = UIEventListener.Get(Collider2.gameObject);
            ListenerButton.onClick = DealClickUIButton;
        }
        InitData();
    }

	// Update is called once per frame
	void Update () {
	}



    /// <summary>
    ///  初始化内容
    /// </summary>
    public void InitData()
    {
        proxy = (VIPProxy)(CALNEREN.Patterns.Facade.Instance.RetrieveProxy(VIPProxy.NAME));
        UILabel Tip = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Tip");
        UILabel Text = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Text");
        Tip.text = VIPProxy.mConfirmationtip.ToString();


        // The prefix is NGUI markup that sets a text color and bold type before the message.
        Text.text = string.Format("[F9F3C9][b]{0}", VIPProxy.mConfirmationtext);

        // When closing is not allowed, CloseBtn is hidden and Btn1 is moved to x = 0, keeping its
        // y and z.
        if (!VIPProxy.BolCallBackClose)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "CloseBtn").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Btn1").localPosition = new Vector3(0, PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Btn1").localPosition.y , PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Btn1").localPosition.z);
        }
    }



    /// <summary>
    /// 安卓后退键处理
    /// </summary>
    private void DealClickUIButtonAndr()
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007, 0);
        Game.GetUIManager().CloseWnd(PlayerTIPConfirmationWnd.NAME, false);
        proxy.WhenClickNo();
    }


    /// <summary>
    /// 按钮点击事件
    /// </summary>
    /// <param name="clickBtn"></param>
    private void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(700007, 0);
            Game.GetUIManager().CloseWnd(PlayerTIPConfirmationWnd.NAME, false);
            proxy.WhenClickNo();
        }
        else if (clickBtn.name.Equals("Btn1"))
        {
                    // This path pops the back key callback, like the no paths.
                    Game.Instance().PopKeyPressedCallBack();
                    Game.GetAudioManager().PlayUIAudio(1001, 0);
                    Game.GetUIManager().CloseWnd(PlayerTIPConfirmationWnd.NAME, false);
                    // The answer goes to the proxy only after the window has been asked to close.
                    proxy.WhenClickYes();
        }
    }
}
