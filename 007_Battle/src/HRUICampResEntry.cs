/*
 * Drives one mine-point popup with two panels, a choice panel and an upgrade panel, which InitData
 * switches between according to mMainType (1 or 2). Start hooks every child BoxCollider, including
 * inactive ones, to DealClickUIButton. That handler picks an action by the clicked object's name
 * and sends requests through the proxy on the attached HRSceneCampResWndComponent, using its
 * mMainResSignNow as the mine id. A speed-up click records which option was used in mFlyShowSign.
 * FlyShow later reads that value, sets closebol so the close button stops hiding the popup, and
 * hands both option cards to CardCloseShow; CloseThis clears closebol and hides the popup.
 */
using System;
using SanGuo;
using SanGuo.DB;
using UnityEngine;

/// <summary>
/// 矿点  选择页流程
/// (1) 刚开始    内部类型  1
///                       选择界面 SetActive  true
///                       升级界面 SetActive  false
///                       
/// (2) 选择页点击打开矿点------显示升级界面  
///                                           内部类型   2
///                                           选择界面 SetActive  false
///                                           升级界面 SetActive  true
///                                           显示数据(次数不足时  点击免费按钮直接元宝升级，次数为0 时显示元宝按钮)
/// 
/// </summary>
public class HRUICampResEntry : MonoBehaviour
{
    /// <summary>
    /// 挂接脚本指针
    /// </summary>
    public HRSceneCampResWndComponent mHRSceneCampResWndComponent;

    /// <summary>
    /// 内部类型(选择页 1，升级页 2)
    /// </summary>
    public int mMainType = 1;

    /// <summary>
    /// 选择界面
    /// </summary>
    private GameObject mChoose;

    /// <summary>
    /// 升级界面
    /// </summary>
    private GameObject mUpLv;

    /// <summary>
    /// 免费升级按钮
    /// </summary>
    private GameObject mBtnStartCollect1;

    /// <summary>
    /// 充值按钮
    /// </summary>
    private GameObject mBtnStartCollectA;

    /// <summary>
    /// 可免费升级次数
    /// </summary>
    public int mUpTime = 2;

    /// <summary>
    ///  升级飞出框用(1,免费升级，2，花钱升级)
    /// </summary>
    private int mFlyShowSign = 0;

    /// <summary>
    /// Set true by FlyShow and test and cleared only by CloseThis; while it is true the CloseChoose
    /// button leaves the popup open, though the Single_1 and Single_2 branches still hide it.
    /// </summary>
    private bool closebol = false;

    /// <summary>
    /// Passing true to GetComponentsInChildren also returns colliders on inactive children, so
    /// buttons inside the hidden panel get listeners too; assigning onClick replaces any earlier
    /// handler instead of adding to it.
    /// </summary>
    void Start()
    {
        BoxCollider[] IcArray = base.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider Ic in IcArray)
        {
            UIEventListener listener = UIEventListener.Get(Ic.gameObject);
            listener.onClick = DealClickUIButton;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 初始化显示
    /// </summary>
    /// <param name="type">当前内部类型</param>
    public void InitData(int type)
    {
       // Child objects are looked up by fixed local paths on every call, so renaming or moving
       // Choose, UpLv or the Single_11/Single_22 children in the prefab breaks this method.
       mChoose= PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Choose").gameObject;
       mUpLv = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "UpLv").gameObject;
       mBtnStartCollectA=PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "UpLv/Single_11/BtnStartCollectA").gameObject;
       mBtnStartCollect1=PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "UpLv/Single_11/BtnStartCollect1").gameObject;
       UILabel mNeedUpTime1=PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "UpLv/Single_11/RemainCount");
       UILabel mNeedUpTime2=PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "UpLv/Single_22/RemainCount");
       UILabel mNeedTime1=PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "UpLv/Single_11/Label");
       UILabel mNeedTime2=PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "UpLv/Single_22/Label");
        // Re-enabling both card colliders undoes the disable done in DealClickUIButton after a
        // speed-up click, so reopening the panel makes the cards clickable again.
        PublicFunction.GetComponentByLocalPath<BoxCollider>(gameObject, "UpLv/Single_11").enabled = true;
        PublicFunction.GetComponentByLocalPath<BoxCollider>(gameObject, "UpLv/Single_22").enabled = true;

        UILabel m_BtnStartCollectA11 = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "UpLv/Single_11/BtnStartCollectA/Label");
       UILabel m_BtnStartCollectA22 = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "UpLv/Single_22/BtnStartCollect2/Label");

       // LastTime from upgrade entries 1 and 2 is divided by 3600 and truncated by the int cast,
       // e.g. 7200 gives 2 and 5400 gives 1.
       mNeedTime1.text = string.Format(Game.GetLanguageByKey("CampMineTitle00029"), (int)(DBStore.instance.CampMineUpgradeDic()[1].LastTime / 3600f));
       mNeedTime2.text = string.Format(Game.GetLanguageByKey("CampMineTitle00029"), (int)(DBStore.instance.CampMineUpgradeDic()[2].LastTime / 3600f));
       // Camp base entry 99's Value string is parsed as a float and divided by 1000, e.g. "1500"
       // shows as 1.5, and both cards show the same number; float.Parse uses the current culture
       // and throws on non-numeric text.
       mNeedUpTime1.text = string.Format(Game.GetLanguageByKey("CampMineTitle00030"), (float.Parse(DBStore.instance.getCampBase(99).Value) / 1000));
       mNeedUpTime2.text = string.Format(Game.GetLanguageByKey("CampMineTitle00030"), (float.Parse(DBStore.instance.getCampBase(99).Value) / 1000));

        mMainType = type;
        // A type other than 1 or 2 is still stored in mMainType but changes no panel visibility.
        if (mMainType == 1)
        {
            mChoose.SetActive(true);
            mUpLv.SetActive(false);
        }
        else if (mMainType == 2)
        {
            // The free count is read from the proxy only when the upgrade panel opens;
            // IsFullUpTime then uses it to choose which button shows on the first card.
            mUpTime=mHRSceneCampResWndComponent.proxy.freeUpLvtimeNum;
            mChoose.SetActive(false);
            mUpLv.SetActive(true);
            IsFullUpTime();
            // The pop-in effect is replayed on both card objects, which are the parents of the
            // RemainCount labels.
            showopenSitgn(mNeedUpTime1.transform.parent.gameObject);
            showopenSitgn(mNeedUpTime2.transform.parent.gameObject);
           // Price labels are filled only in the upgrade branch, from the same table entries 1 and
           // 2 that DealClickUIButton checks against the player's diamonds.
           m_BtnStartCollectA11.text = string.Format(Game.GetLanguageByKey("CampMineTitle00031"), DBStore.instance.CampMineUpgradeDic()[1].Price);
           m_BtnStartCollectA22.text = string.Format(Game.GetLanguageByKey("CampMineTitle00031"), DBStore.instance.CampMineUpgradeDic()[2].Price);

        }
    }
    /// <summary>
    /// 打开效果
    /// </summary>
    /// <param name="obj"></param>
    void showopenSitgn(GameObject obj)
    {
        // The curve goes from 0 up to 1.2 at time 0.79 and settles at 1.0 at time 1; NGUI maps it
        // unclamped over from/to, so the scale runs 0.5, up to about 0.5 + 0.5 × 1.2 = 1.1, and
        // back to 1.0.
        Keyframe[] ke = new Keyframe[3];
        ke[0] = new Keyframe(0f, 0f);
        ke[0].inTangent = 0f;
        ke[0].outTangent = 1f;
        ke[1] = new Keyframe(0.79f, 1.2f);
        ke[1].inTangent = 0.2f;
        ke[1].outTangent = 0.2f;
        ke[2] = new Keyframe(1f, 1.0f);
        ke[2].inTangent = -3.5f;
        ke[2].outTangent = -3.5f;

        // Any existing tween is destroyed before a fresh one is added, so repeated calls don't
        // stack components; Destroy is deferred until the end of the frame, so for that frame the
        // old and new tweens both exist on the object.
        TweenScale zoomIn = obj.GetComponent<TweenScale>();
        if (zoomIn != null)
        {
            Destroy(obj.GetComponent<TweenScale>());
        }
        zoomIn = obj.AddComponent<TweenScale>();
        zoomIn.from = new Vector3(0.5f, 0.5f, 0.5f);
        zoomIn.to = new Vector3(1.0f, 1.0f, 1.0f);
        zoomIn.duration = 0.3f;
        // With ignoreTimeScale false the tween follows Time.timeScale, so a timeScale of 0 freezes
        // it.
        zoomIn.ignoreTimeScale = false;
        zoomIn.animationCurve = new AnimationCurve(ke);


        TweenColor rColor = obj.GetComponent<TweenColor>();
        if (rColor != null)
        {
            Destroy(obj.GetComponent<TweenColor>());
        }
        rColor = obj.AddComponent<TweenColor>();
        // Alpha fades from 0 to 1 in 0.2 s, finishing before the 0.3 s scale tween; no curve is
        // set, so the tween's default curve applies.
        rColor.from = new Color(1f, 1f, 1f, 0);
        rColor.to = new Color(1f, 1f, 1f, 1f);
        rColor.duration = 0.2f;
        rColor.ignoreTimeScale = false;
    }

    /// <summary>
    /// With free upgrades left (mUpTime &gt; 0) the free button shows and the paid one hides, and
    /// at 0 or below it is the reverse; the method does nothing outside the upgrade panel and
    /// relies on InitData having set both button fields.
    /// </summary>
    private void IsFullUpTime()
    {
        if (mMainType == 2)
        {
            mBtnStartCollect1.SetActive(mUpTime <= 0 ? false : true);
            mBtnStartCollectA.SetActive(mUpTime <= 0 ? true : false);
            
        }
    }

    /// <summary>
    /// 处理点击事件
    /// </summary>
    /// <param name="clickBtn"></param>
    private void DealClickUIButton(GameObject clickBtn)
    {
        //占领
        if (clickBtn.name.Equals("Single_1"))
        {
            Game.GetAudioManager().PlayUIAudio(700015);
            // A mine id already in mMineInfoDic gets a change-type request with 1, and an unknown
            // one gets an unlock request with 1; in either case the popup hides at once, right
            // after the request call.
            if (mHRSceneCampResWndComponent.proxy.mMineInfoDic.ContainsKey(mHRSceneCampResWndComponent.mMainResSignNow))//如果已经解锁则改为生产金币
            {
                mHRSceneCampResWndComponent.proxy.SendReqChangeType(mHRSceneCampResWndComponent.mMainResSignNow, 1);
            }
            else//第一次开采 解锁矿点
            {
                mHRSceneCampResWndComponent.proxy.SendReqUnlockMine(mHRSceneCampResWndComponent.mMainResSignNow, 1);
               
            }
            // The notice is posted whichever of the two requests was sent.
            CALNEREN.Patterns.Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("LingKai1015036"));
            gameObject.SetActive(false);
        }
        //研究
        else if (clickBtn.name.Equals("Single_2"))
        {
            // Same flow as Single_1, but both requests carry type 2.
            Game.GetAudioManager().PlayUIAudio(700015);
            if (mHRSceneCampResWndComponent.proxy.mMineInfoDic.ContainsKey(mHRSceneCampResWndComponent.mMainResSignNow))//如果已经解锁则改为生产武魂
            {
                mHRSceneCampResWndComponent.proxy.SendReqChangeType(mHRSceneCampResWndComponent.mMainResSignNow, 2);
            }
            else//第一次开采 解锁矿点
            {
                mHRSceneCampResWndComponent.proxy.SendReqUnlockMine(mHRSceneCampResWndComponent.mMainResSignNow, 2);
            }
            CALNEREN.Patterns.Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("LingKai1015037"));
            gameObject.SetActive(false);
        }
        //点击关闭按钮
        else if (clickBtn.name.Equals("CloseChoose"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);

            // The click sound plays even when closebol keeps the popup open.
            if (closebol == false)
            {
                gameObject.SetActive(false);
            }
        }
        //立即完成(使用时间道具猜直接加速)
        else if (clickBtn.name.Equals("Single_11"))
        {
            // The diamond check gates the click only when no free upgrades remain (mUpTime <= 0);
            // otherwise short-circuiting skips PlayerInfoCheck, so a free speed-up needs no
            // diamonds.
            if (mUpTime<=0 && !ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, DBStore.instance.CampMineUpgradeDic()[1].Price, false))
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                return;
            }
            Game.GetAudioManager().PlayUIAudio(700015);
            // Disabling the card's collider blocks repeat clicks until InitData re-enables it;
            // mFlyShowSign = 1 tells FlyShow which option was taken.
            clickBtn.GetComponent<BoxCollider>().enabled = false;
            mHRSceneCampResWndComponent.proxy.SendReqSpeedMine(mHRSceneCampResWndComponent.mMainResSignNow, 1);//点击立即完成
            mFlyShowSign = 1;
        }
        //立即完成(使用金币加速)
        else if (clickBtn.name.Equals("Single_22"))
        {
            // Unlike Single_11, this option checks diamonds against entry 2's price whatever
            // mUpTime is.
            if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, DBStore.instance.CampMineUpgradeDic()[2].Price, false))
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                return;
            }
            Game.GetAudioManager().PlayUIAudio(700015);
            clickBtn.GetComponent<BoxCollider>().enabled = false;
            mHRSceneCampResWndComponent.proxy.SendReqSpeedMine(mHRSceneCampResWndComponent.mMainResSignNow, 2);//点击立即完成
            mFlyShowSign = 2;
        }
    }

    /// <summary>
    /// 显示飞出框
    /// </summary>
    public void FlyShow()
    {
        // mFlyShowSign is whatever the last speed-up click left and is not reset here; at 0,
        // before any click, no CardCloseShow call is made, although the Res object is still
        // toggled.
        int _BtnNum = mFlyShowSign;
        GameObject mSingle11 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "UpLv/Single_11").gameObject;
        GameObject mSingle22 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "UpLv/Single_22").gameObject;
        // From here on the close button no longer hides the popup until CloseThis runs.
        closebol = true;
        // GameObject.Find returns only active objects, so an inactive Res object is not found and
        // its toggle below is skipped.
        GameObject p1 = GameObject.Find("Res1");
        GameObject p2 = GameObject.Find("Res2");
        GameObject p3 = GameObject.Find("Res3");
        // Only a missing Res1 is logged; a missing Res2 or Res3 is passed over by the null checks
        // below.
        if (p1 == null)
        {
            Debug.LogWarning("场景尚未加载出来");
        }

        if (mHRSceneCampResWndComponent.mMainResSignNow == 1)
        {
            // Deactivating and reactivating in one call runs the object's OnDisable and OnEnable
            // again, restarting whatever starts there.
            if (p1 != null)
            {
                p1.SetActive(false);
                p1.SetActive(true);
            }
            // Mine 1 uses mObjBuff1; with sign 1 or sign 2, both cards end up passed to
            // CardCloseShow with false.
            if (_BtnNum == 2)
            {
                mHRSceneCampResWndComponent.CardCloseShow(mSingle11, false, mHRSceneCampResWndComponent.mObjBuff1);
            }
            if (_BtnNum == 2)
            {
                mHRSceneCampResWndComponent.CardCloseShow(mSingle22, false, mHRSceneCampResWndComponent.mObjBuff1);
            }
            if (_BtnNum == 1)
            {
                mHRSceneCampResWndComponent.CardCloseShow(mSingle11, false, mHRSceneCampResWndComponent.mObjBuff1);
            }
            if (_BtnNum == 1)
            {
                mHRSceneCampResWndComponent.CardCloseShow(mSingle22, false, mHRSceneCampResWndComponent.mObjBuff1);
            }

        }
        else if (mHRSceneCampResWndComponent.mMainResSignNow == 2)
        {
            // Mine 2 uses Res2 and mObjBuff2 with the same calls.
            if (p2 != null)
            {
                p2.SetActive(false);
                p2.SetActive(true);
            }
            if (_BtnNum == 2)
            {
                mHRSceneCampResWndComponent.CardCloseShow(mSingle11, false, mHRSceneCampResWndComponent.mObjBuff2);
            }
            if (_BtnNum == 2)
            {
                mHRSceneCampResWndComponent.CardCloseShow(mSingle22, false, mHRSceneCampResWndComponent.mObjBuff2);
            }
            if (_BtnNum == 1)
            {
                mHRSceneCampResWndComponent.CardCloseShow(mSingle11, false, mHRSceneCampResWndComponent.mObjBuff2);
            }
            if (_BtnNum == 1)
            {
                mHRSceneCampResWndComponent.CardCloseShow(mSingle22, false, mHRSceneCampResWndComponent.mObjBuff2);
            }
        }
        else
        {
            // Any mine id other than 1 or 2, including 0 and negative values, lands here and uses
            // Res3 and mObjBuff3.
            if (p3 != null)
            {
                p3.SetActive(false);
                p3.SetActive(true);
            }
            if (_BtnNum == 2)
            {
                mHRSceneCampResWndComponent.CardCloseShow(mSingle11, false, mHRSceneCampResWndComponent.mObjBuff3);
            }
            if (_BtnNum == 2)
            {
                mHRSceneCampResWndComponent.CardCloseShow(mSingle22, false, mHRSceneCampResWndComponent.mObjBuff3);
            }
            if (_BtnNum == 1)
            {
                mHRSceneCampResWndComponent.CardCloseShow(mSingle11, false, mHRSceneCampResWndComponent.mObjBuff3);
            }
            if (_BtnNum == 1)
            {
                mHRSceneCampResWndComponent.CardCloseShow(mSingle22, false, mHRSceneCampResWndComponent.mObjBuff3);
            }
        }
    }

    /// <summary>
    /// Passes true for Single_11 and false for Single_22, where FlyShow passes false for both; it
    /// also sets closebol.
    /// </summary>
    void test()
    {
        GameObject mSingle11 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "UpLv/Single_11").gameObject;
        GameObject mSingle22 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "UpLv/Single_22").gameObject;
        closebol = true;
        if (mHRSceneCampResWndComponent.mMainResSignNow == 1)
        {
            mHRSceneCampResWndComponent.CardCloseShow(mSingle11, true, mHRSceneCampResWndComponent.mObjBuff1);
            mHRSceneCampResWndComponent.CardCloseShow(mSingle22, false, mHRSceneCampResWndComponent.mObjBuff1);
        }

        else if (mHRSceneCampResWndComponent.mMainResSignNow == 2)
        {
            mHRSceneCampResWndComponent.CardCloseShow(mSingle11, true, mHRSceneCampResWndComponent.mObjBuff2);
            mHRSceneCampResWndComponent.CardCloseShow(mSingle22, false, mHRSceneCampResWndComponent.mObjBuff2);
        }
        else
        {
            mHRSceneCampResWndComponent.CardCloseShow(mSingle11, true, mHRSceneCampResWndComponent.mObjBuff3);
            mHRSceneCampResWndComponent.CardCloseShow(mSingle22, false, mHRSceneCampResWndComponent.mObjBuff3);
        }
    }

    //关闭
    public void CloseThis()
    {
        // Clearing closebol restores the close button for the next time the popup is shown.
        closebol = false;
        gameObject.SetActive(false);
    }
}
