/*
 * Shows a reward window that offers one of two fixed three-item sets, chosen by the static
 * VIPProxy.mOpenAct, and handles clicks on its buttons and item icons. Start registers a back-key
 * callback, wires a click handler onto every child collider, and shows Yes1 or Yes2 from the
 * matching proxy flag (mIsFirst1 or mIsFirst2). It then calls InitPropsList, which fills
 * idcountlist and objlist in the same order. A Yes2 click reads both lists by index to build
 * collect data and sends a gift request. Every path that closes the window first pops the back-key
 * callback that Start pushed.
 */
using UnityEngine;
using System;
using SanGuo.DB;
using System.Collections.Generic;
using CALNEREN.Patterns;

public class HRSceneFirstWndComponent : MonoBehaviour
{

    //首冲双倍
    GameObject Yes1;    //领取
    GameObject Yes2;    //已领取

    UISprite Icon1;   //Icon1图片
    UISprite Icon2;   //Icon2图片
    UISprite Icon3;   //Icon3图片

    UISprite UISprText;   //UISprText1 图片

    public bool DebugSign = true;

    /// <summary>
    /// Resolved once at field initialization; Start and the click handlers read and write its flags
    /// through this reference.
    /// </summary>
    VIPProxy proxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;

    /// <summary>
    /// Parallel to objlist: entry i here describes the icon at objlist[i], and the Yes2 loop relies
    /// on that pairing.
    /// </summary>
    List<IDCount> idcountlist = new List<IDCount>();
    List<GameObject> objlist = new List<GameObject>();
    // Use this for initialization
    void Start()
    {
        // The back key goes to DealClickUIButtonAndr; each close path below pops this callback to
        // keep the push and pop balanced.
        Game.Instance().PushKeyPressedCallBack(delegate()
        {
            DealClickUIButtonAndr();
        });
        proxy.SendVIPDatas();

        // Passing true includes inactive children, so Yes1 and Yes2 both get listeners whichever
        // one is shown later.
        BoxCollider[] btns = this.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider btn in btns)
        {
            UIEventListener listener = UIEventListener.Get(btn.gameObject);
            listener.onClick = DealClickUIButton;
        }

        Yes1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Yes1").gameObject;
        Yes2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Yes2").gameObject;

        Icon1 = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "Icon1");
        Icon2 = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "Icon2");
        Icon3 = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "Icon3");
        // The slot sprites themselves are hidden; items appear through the BtnIcon child that
        // SetPic places under each slot.
        Icon1.enabled = false;
        Icon2.enabled = false;
        Icon3.enabled = false;

        // These text states are set again by InitPropsList, which picks them from mOpenAct.
        Transform t1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "UISprText1");
        Transform t2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "UISprText2");
        t1.gameObject.SetActive(false);
        t2.gameObject.SetActive(true);

        // Example: with mOpenAct 1 and mIsFirst1 0, Yes1 is shown; with mIsFirst1 1, Yes2 is
        // shown.
        if (VIPProxy.mOpenAct == 1)
        {
            if (proxy.mIsFirst1 == 0)
            {
                Yes1.SetActive(true);
                Yes2.SetActive(false);
            }
            else if (proxy.mIsFirst1 == 1)
            {
                Yes1.SetActive(false);
                Yes2.SetActive(true);
            }
            else
            {
                // Any other flag value, such as the -1 written after a Yes2 claim, closes the
                // window right away.
                Game.Instance().PopKeyPressedCallBack();
                Game.GetUIManager().CloseWnd(PlayerFirstWnd.NAME, false);
            }


        }
        else
        {
            if (proxy.mIsFirst2 == 0)
            {
                Yes1.SetActive(true);
                Yes2.SetActive(false);
            }
            else if (proxy.mIsFirst2 == 1)
            {
                Yes1.SetActive(false);
                Yes2.SetActive(true);
            }
            else
            {
                Game.Instance().PopKeyPressedCallBack();
                Game.GetUIManager().CloseWnd(PlayerFirstWnd.NAME, false);
            }
        }
        InitPropsList();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 物品信息
    /// </summary>
    public void InitPropsList()
    {
        Transform t1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "UISprText1");
        Transform t2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "UISprText2");

        // Cleared first so a repeat call does not append a second set; objlist is cleared in each
        // branch before it is refilled.
        idcountlist.Clear();
        if (VIPProxy.mOpenAct == 1)
        {
            t1.gameObject.SetActive(false);
            t2.gameObject.SetActive(true);
            IDCount dd1 = new IDCount();
            dd1.id = 10125204;
            dd1.count = 10;
            idcountlist.Add(dd1);

            IDCount dd2 = new IDCount();
            dd2.id = 40000206;
            dd2.count = 2000;
            idcountlist.Add(dd2);

            IDCount dd3 = new IDCount();
            dd3.id = 40000205;
            dd3.count = 100000;
            idcountlist.Add(dd3);

            objlist.Clear();
            // Slots are filled in list order, so Icon1 to Icon3 match entries 0 to 2, each with ph
            // 20 and its count.
            objlist.Add(SetPic(Icon1.gameObject, idcountlist[0].id, 20, idcountlist[0].count, IconType.ItemIcon));
            objlist.Add(SetPic(Icon2.gameObject, idcountlist[1].id, 20, idcountlist[1].count, IconType.ItemIcon));
            objlist.Add(SetPic(Icon3.gameObject, idcountlist[2].id, 20, idcountlist[2].count, IconType.ItemIcon));
        }
        else
        {
            t1.gameObject.SetActive(true);
            t2.gameObject.SetActive(false);
            IDCount dd1 = new IDCount();
            dd1.id = 10125204;
            dd1.count = 2;
            idcountlist.Add(dd1);

            IDCount dd2 = new IDCount();
            dd2.id = 40000106;
            dd2.count = 5;
            idcountlist.Add(dd2);

            IDCount dd3 = new IDCount();
            dd3.id = 40000025;
            dd3.count = 2;
            idcountlist.Add(dd3);

            objlist.Clear();
            objlist.Add(SetPic(Icon1.gameObject, idcountlist[0].id, 20, idcountlist[0].count, IconType.ItemIcon));
            objlist.Add(SetPic(Icon2.gameObject, idcountlist[1].id, 20, idcountlist[1].count, IconType.ItemIcon));
            objlist.Add(SetPic(Icon3.gameObject, idcountlist[2].id, 20, idcountlist[2].count, IconType.ItemIcon));
        }
    }

    /// <summary>
    /// 显示物品，数量 与 图片.
    /// </summary>
    GameObject SetPic(GameObject objs, int id, int ph, int num, IconType icon)
    {
        // Records whether a child named BtnIcon was found; if none is found, null is passed to
        // GetIconByKey instead.
        bool flag = false;
        GameObject newObj = null;
        Transform trans = objs.transform;
        // The loop does not stop at a match, so if several children are named BtnIcon, only the
        // result for the last one is kept.
        for (int i = 0; i < trans.childCount; i++)
        {
            GameObject obj = trans.GetChild(i).gameObject;
            if (obj.name == "BtnIcon")
            {
                newObj = Game.GetResourceManager().GetIconByKey(obj, id, icon, ph, IconSize.Fine);
                flag = true;
            }
        }
        if (!flag)
        {
            newObj = Game.GetResourceManager().GetIconByKey(newObj, id, icon, ph, IconSize.Fine);
        }
        // The icon is parented to the slot and reset to its origin at unit scale, so it sits at
        // the slot's position.
        newObj.transform.parent = objs.transform;
        newObj.transform.localPosition = new Vector3(0, 0, 0);
        newObj.transform.localScale = new Vector3(1, 1, 1);
        // This name lets a later SetPic call find the icon and lets DealClickUIButton route clicks
        // on it.
        newObj.name = "BtnIcon";  //改名

        // The icon can be created after Start's wiring loop, so its collider and click listener
        // are set here.
        newObj.GetComponent<BoxCollider>().enabled = true;

        UIEventListener listener = UIEventListener.Get(newObj.gameObject);
        listener.onClick = DealClickUIButton;

        newObj.GetComponent<UIIconManager>().SetIconCount(num);

        return newObj;
    }

    /// <summary>
    /// 关闭Wnd
    /// </summary>
    void DealClickUIButtonAndr()
    {
        // Same steps as the CloseBtn branch, used for the back key.
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007, 0f);
        Game.GetUIManager().CloseWnd(PlayerFirstWnd.NAME, false);
    }

    /// <summary>
    /// UI按钮监听方法
    /// </summary>
    /// <param name="clickBtn">GameObject</param>
    void DealClickUIButton(GameObject clickBtn)
    {
        // Dispatch goes by object name. Because the names differ, at most one of the four checks
        // matches.
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(700007, 0f);
            Game.GetUIManager().CloseWnd(PlayerFirstWnd.NAME, false);
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {
            Game.GetAudioManager().PlayUIAudio(1001, 0f);
            // The item id comes from the clicked icon's UIIconManager.
            proxy.OpenTipById(clickBtn.GetComponent<UIIconManager>().tid);
        }
        if (clickBtn.name.Equals("Yes1"))
        {
            Game.GetAudioManager().PlayUIAudio(1001, 0f);

            // This window is closed before the static sign is set and PlayerVIPWnd is opened on
            // the top layer.
            Game.Instance().PopKeyPressedCallBack();
            Game.GetUIManager().CloseWnd(PlayerFirstWnd.NAME, false);
            VIPProxy.mPanelRechargeSign = true;
            Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, false, null, EUILayer.MaxLayer);
        }
        if (clickBtn.name.Equals("Yes2"))
        {

            Game.GetAudioManager().PlayUIAudio(700009, 0f);

            ErrorCodeWnd.ItemCoinCollect tagCoinCollect = new ErrorCodeWnd.ItemCoinCollect();

            // Loops over objlist.Count but indexes idcountlist with the same i, which depends on
            // both lists having been built together by InitPropsList.
            for (int i = 0; i < objlist.Count; i++)
            {
                ErrorCodeWnd.ItemCoinCollectInfo coinCollectInfo = new ErrorCodeWnd.ItemCoinCollectInfo();
                coinCollectInfo.tid = (uint)idcountlist[i].id;
                coinCollectInfo.type = 0;
                // The world position of each icon is used as the start point, as useItemPos is set
                // below.
                coinCollectInfo.pos = objlist[i].transform.position;
                coinCollectInfo.localScale = new Vector3(1, 1, 1);
                coinCollectInfo.count = idcountlist[i].count;
                tagCoinCollect.collects.Add(coinCollectInfo);
            }

            tagCoinCollect.useItemPos = true;
            tagCoinCollect.playItemScale = false;
            tagCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;

            // The notification carrying the collect data is sent before the gift request below.
            Facade.Instance.SendNotification(1114119, tagCoinCollect);

            // mOpenAct 1 sends 1025 and clears mIsFirst1 to -1; otherwise 1026 and mIsFirst2. If
            // the value is still -1 when Start runs again, Start closes the window.
            if (VIPProxy.mOpenAct == 1)
            {
                proxy.SendReqGetLevelGift(2, 1025, tagCoinCollect);
                proxy.mIsFirst1 = -1;
            }
            else
            {
                proxy.SendReqGetLevelGift(2, 1026, tagCoinCollect);
                proxy.mIsFirst2 = -1;
            }

            // Closes the window after the request is sent.
            Game.Instance().PopKeyPressedCallBack();
            Game.GetUIManager().CloseWnd(PlayerFirstWnd.NAME, false);

        }




    }

}
