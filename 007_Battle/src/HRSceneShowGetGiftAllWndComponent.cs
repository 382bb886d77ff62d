/*
 * Shows a pop-up listing rewards that are waiting in the shared PlayerBagProxy, at most five per
 * pass. On Start it fetches the proxy, wires clicks on every collider under SaveGift, and runs
 * InitData. InitData copies the proxy's shine flags and texts onto the UI, fills up to five gift
 * slots, widens the background to fit them, and then removes the entries it showed from the
 * proxy's list. On Close, the window is closed and reopened while entries remain; once the list is
 * empty it closes and runs the proxy's stored callback.
 */
using UnityEngine;
using SanGuo.DB;
using System;
using System.Collections.Generic;
using CALNEREN.Patterns;
using CALNEREN.Controller.SimpleCommand;
using CALNEREN.Interfaces;
using SanGuo.Protocol;

public class HRSceneShowGetGiftAllWndComponent : MonoBehaviour
{
    /// <summary>
    /// Shared proxy holding the pending gift list, the display flags and texts, and the callback to
    /// run after the last page; it must be set before InitData runs.
    /// </summary>
    PlayerBagProxy mPlayerBagProxy;

    public HRSceneShowGetGiftAllWndComponent()
    {

    }

    void Start()
    {
        mPlayerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        // Passing true includes inactive children, so gift slots that are hidden until InitData
        // activates them still get the click handler.
        BoxCollider[] boxList = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "SaveGift").gameObject.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider box in boxList)
        {
            UIEventListener.Get(box.gameObject).onClick = DealClickUIButton;
        }
        // Must follow the proxy lookup above, because InitData reads every value from
        // mPlayerBagProxy.
        InitData();
    }

    private void Update()
    {

    }

    private void InitData() 
    {
        // The light's rotation tween and its visibility are set separately, so the light can show
        // without spinning when mIsShowBgShine is true and mIsShowBgShineMove is false.
        PublicFunction.GetComponentByLocalPath<TweenRotation>(gameObject, "SaveGift/Light").enabled = mPlayerBagProxy.mIsShowBgShineMove;
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "SaveGift/Light").gameObject.SetActive(mPlayerBagProxy.mIsShowBgShine);
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "UISpriteLight").gameObject.SetActive(mPlayerBagProxy.mIsShowBgShine);

        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "SaveGift/Tip1").text = mPlayerBagProxy.mShowBgTip1;
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "SaveGift/Tip2").text = mPlayerBagProxy.mShowBgTip2;
        PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "SaveGift/Text").text = mPlayerBagProxy.mShowBgText;

        int sizeOffset = 0;
        // Caps the slots at five because the prefab's slots are addressed as Gift/0 to Gift/4.
        // Each slot past three adds one step of background width.
        int mShowGiftListCount = mPlayerBagProxy.mShowGiftList.Count;
        if (mShowGiftListCount >= 5)
        {
            mShowGiftListCount = 5;
        }
        if (mShowGiftListCount > 3) 
        {
            sizeOffset = mShowGiftListCount - 3;
        }

        for (int i = 0; i < mShowGiftListCount; i++)
        {
            // Slot i is found by the child path "SaveGift/Gift/i" and filled with the i-th gift's
            // id and count. The slot itself, the parent of the returned icon, is activated next.
            GameObject boxPicObj = PublicFunction.SetPic(PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "SaveGift/Gift/" + i).gameObject, (int)mPlayerBagProxy.mShowGiftList[i].id, 20, (int)mPlayerBagProxy.mShowGiftList[i].count, 0, IconType.ItemIcon);
            boxPicObj.transform.parent.gameObject.SetActive(true);
            UIEventListener.Get(boxPicObj.gameObject).onClick = DealClickUIButton;
        }

        // Width is 500 plus 110 per slot beyond three. Five gifts give offset 2, so 720. Four
        // gifts give 610, and three or fewer keep 500.
        PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "SaveGift/Sprite").SetDimensions(500 + sizeOffset * 110, 300);
        // Drops exactly the entries just shown. With 7 entries the first five go and 2 remain for
        // the next pass; with 5 or fewer the list is emptied.
        if (mPlayerBagProxy.mShowGiftList.Count > 5)
        {
            for (int i = 0; i < 5; i++)
            {
                // Remove(list[0]) removes the first matching element, so each of the five
                // iterations removes the current head.
                mPlayerBagProxy.mShowGiftList.Remove(mPlayerBagProxy.mShowGiftList[0]);
            }
        }
        else
        {
            mPlayerBagProxy.mShowGiftList.Clear();
        } 
    }

    void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("Close"))
        {
            Game.GetAudioManager().PlayUIAudio(700007, 0f);
            // A non-empty list here means InitData left entries unshown. Closing and reopening the
            // same window lets a new pass show the next batch of up to five.
            if (mPlayerBagProxy.mShowGiftList.Count > 0)
            {
                Game.GetUIManager().CloseWnd(PlayerShowGetGiftAllWnd.NAME, false); 
                Game.GetUIManager().OpenWnd(PlayerShowGetGiftAllWnd.NAME, true, false, null, EUILayer.MaxLayer);
            }
            else 
            {
                Game.GetUIManager().CloseWnd(PlayerShowGetGiftAllWnd.NAME, false);
                // The callback runs only after the final batch, once the list is empty.
                if (mPlayerBagProxy.mShowCallback != null)
                {
                    mPlayerBagProxy.mShowCallback();
                }
            }
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {
            VIPProxy VIPP = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;

            // Reads the item's template id from the clicked icon so the VIP proxy can open that
            // item's tip.
            int i_BuyTid = clickBtn.GetComponent<UIIconManager>().tid;
            Game.GetAudioManager().PlayUIAudio(1001, 0f);
            VIPP.OpenTipById(i_BuyTid);
        }
    }
}
