/*
 * Drives a box-drawing window. Awake reads draw prices and a replacement item id from config, and
 * Start wires the buttons. ShowMainWnd must run before any draw click, because it stores the
 * recruit proxy, scene component and player proxy that the draw handlers read. Update counts the
 * normal and rare free-draw timers down each frame, and InvockRepead, repeated every second, turns
 * those timers into price and countdown labels. A draw click checks the pending flag sendNews and
 * bag room, then sends a request and sets sendNews. ShowResult plays the scene box opening,
 * AfterOpen shows the one- or ten-item window, and Fly ends in FlyCallBack, which clears sendNews
 * for box types 1 and 3.
 */
using System.Collections;
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;
using CALNEREN.Patterns;

public class MagicalBoxWndComponent : MonoBehaviour
{
    #region param
    public GameObject m_oneShowWnd;
    public GameObject m_tenShowWnd;
    public GameObject m_mainShowWnd;
    public GameObject m_vagueObj;

    public GameObject m_close;
    public GameObject m_shop;
    public GameObject m_bag;
    public GameObject m_combine;

    public GameObject m_oneN;
    public GameObject m_tenN;
    public GameObject m_oneR;
    public GameObject m_tenR;

    public UILabel m_coin;
    public UILabel m_silver;
    public UILabel m_diam;

    public UILabel m_oneUseN;
    public UILabel m_tenUseN;
    public UILabel m_oneUseR;
    public UILabel m_tenUseR;

    public UILabel m_countDownN;
    public UILabel m_countDownR;

    public UILabel m_remainTimesN;
    public UILabel m_remainTimesR;

    public UILabel m_firstFreeTenR;

    public HeroRecruitProxy recruitProxy;
    private PlayerProxy playerProxy;

    /// <summary>
    /// Config prices for one and ten draws. Normal (N) prices are compared with silver and rare (R)
    /// prices with diamonds. Awake fills them, and a failed parse leaves 0.
    /// </summary>
    public int oneUseN;
    public int tenUseN;
    public int oneUseR;
    public int tenUseR;
    /// <summary>
    /// Each flag becomes true once its countdown is at or below 0 (set in Update), and a free-draw
    /// click clears it again.
    /// </summary>
    public bool isFreeN = false;
    public bool isFreeR = false;
    private int tenReplaceItemID;                                                //领悟石
    /// <summary>
    /// Seconds left until the next free draw. Update lowers these by frame time without clamping,
    /// so they can end slightly below 0.
    /// </summary>
    private float countDownN = 0;
    private float countDownR = 0;
    private GameObject vagueClone;
    /// <summary>
    /// Taken from the server reply in ShowResult. AfterOpen and FlyCallBack treat 1 and 3 as single
    /// draws (1 meaning normal), and any other value as a ten draw.
    /// </summary>
    private int boxType = 0;                                                     //宝箱结果
    /// <summary>
    /// Set whenever a draw request is sent, and while true all four draw handlers return at once.
    /// In this class it is cleared only in FlyCallBack, for single draws.
    /// </summary>
    public bool sendNews = false;                                                //是否发送请求

    public MagicalBoxSceneComp magicalSceneComp;

    /// <summary>
    /// Set by ShowMainWnd when diaFirstFree is 0. It switches both the rare ten-draw label and the
    /// request type to the free first variant.
    /// </summary>
    private bool isDiamFirst = false;                                            //钻石十连抽特殊免费一次
    #endregion
    #region UnityMethod
    /// <summary>
    /// Each config value is parsed as an int, and int.TryParse writes 0 on failure, so a malformed
    /// entry gives a price or item id of 0.
    /// </summary>
    void Awake()
    {
        RoleBase tenUseNTmp = DBStore.instance.getRoleBase(GameConst.ROLE_BASE_ID.MAGICAL_BOX_NOMAL_USE_TEN);
        if (int.TryParse(tenUseNTmp.Value, out tenUseN)) { }

        RoleBase oneUseNTmp = DBStore.instance.getRoleBase(GameConst.ROLE_BASE_ID.MAGICAL_BOX_NOMAL_USE_ONE);
        if (int.TryParse(oneUseNTmp.Value, out oneUseN)) { }

        RoleBase tenUseRTmp = DBStore.instance.getRoleBase(GameConst.ROLE_BASE_ID.MAGICAL_BOX_RARE_USE_TEN);
        if (int.TryParse(tenUseRTmp.Value, out tenUseR)) { }

        RoleBase oneUseRTmp = DBStore.instance.getRoleBase(GameConst.ROLE_BASE_ID.MAGICAL_BOX_RARE_USE_ONE);
        if (int.TryParse(oneUseRTmp.Value, out oneUseR)) { }

        RoleBase tenReplaceItemIDTmp = DBStore.instance.getRoleBase(GameConst.ROLE_BASE_ID.MAGICALBOX_RARE_TEN_REPLACE_ITEM);
        if (int.TryParse(tenReplaceItemIDTmp.Value, out tenReplaceItemID)) { }
    }

    void Start()
    {
        UIEventListener.Get(m_shop).onClick = onClickShop;
        UIEventListener.Get(m_bag).onClick = onClickBag;
        UIEventListener.Get(m_combine).onClick = onClickCombine;
        UIEventListener.Get(m_close).onClick = CloseMagicalBox;

        UIEventListener.Get(m_oneN).onClick = OnClickNomalOne;
        UIEventListener.Get(m_tenN).onClick = OnClickNomalTen;
        UIEventListener.Get(m_oneR).onClick = OnClickRareOne;
        UIEventListener.Get(m_tenR).onClick = OnClickRareTen;
    }

    /// <summary>
    /// Lowers each timer by frame time until it is at or below 0, then marks that draw free. Timers
    /// are only reset by ShowMainWnd and the free-draw clicks. Example: countDownN at 1.0 with 0.4
    /// s frames goes 0.6, 0.2, -0.2, and the next frame sets isFreeN.
    /// </summary>
    void Update()
    {
        if (countDownN <= 0)
        {
            isFreeN = true;
        }
        else
        {
            countDownN -= Time.deltaTime;
        }

        if (countDownR <= 0)
        {
            isFreeR = true;
        }
        else
        {
            countDownR -= Time.deltaTime;
        }
    }
    #endregion
    #region UIMethod
    /// <summary>
    /// Entry point for the window. It stores the proxies and scene component, seeds both timers and
    /// the free flags, draws the prices, starts the per-second label refresh and writes the
    /// remaining-draw counts.
    /// </summary>
    public void ShowMainWnd(HeroRecruitProxy boxinfo,MagicalBoxSceneComp sceneComp)
    {
        magicalSceneComp = sceneComp;
        recruitProxy = boxinfo;
        // Only a value of exactly 0 enables isDiamFirst; any other value disables it.
        if (boxinfo.magicalBoxInfo.diaFirstFree == 0)                                            //全免
        {
            isDiamFirst = true;
        }
        else
        {
            isDiamFirst = false;
        }
        playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Server seconds seed both timers. A value of 0 makes that draw free immediately, without
        // waiting for Update.
        countDownN = boxinfo.magicalBoxInfo.freeSilverSeconds;
        countDownR = boxinfo.magicalBoxInfo.freeDiamSeconds;
        if (countDownN == 0)
            isFreeN = true;
        else
            isFreeN = false;

        if (countDownR == 0)
            isFreeR = true;
        else
            isFreeR = false;
        // RefreshUse reads playerProxy, so it has to come after the proxy lookup above.
        RefreshUse();

        // The first call runs at once and then every second. The string must match the
        // InvockRepead method name, because InvokeRepeating looks it up by name.
        InvokeRepeating("InvockRepead", 0, 1);
        RefreshRemainTimes(boxinfo.MagicalNomalRemainTime,
                            boxinfo.MagicalRareRemainTime);
    }

    /// <summary>
    /// Hides the main window. When a scene component is set, it hides and opens the box for the
    /// reply type and runs AfterOpen alongside. With no scene component, only the main window is
    /// hidden.
    /// </summary>
    public void ShowResult(NGAckMagicalBox box)
    {
        boxType = box.type;
        m_mainShowWnd.SetActive(false);
        if (box.type == 1 || box.type == 3)
        {
            if (magicalSceneComp != null)
            {
                magicalSceneComp.HideBox(box.type);
                StartCoroutine(magicalSceneComp.OpenBox(box.type));
                StartCoroutine(AfterOpen());
            }
        }
        else
        {
            if (magicalSceneComp != null)
            {
                magicalSceneComp.HideBox(box.type);
                StartCoroutine(magicalSceneComp.OpenBox(box.type));
                StartCoroutine(AfterOpen());
            }
        }
    }

    /// <summary>
    /// Waits 1.3 s of scaled time, then either starts the one-item window's fly animation or shows
    /// the ten window. It relies on recruitProxy.magicalBox already holding the reply items.
    /// </summary>
    IEnumerator AfterOpen()
    {
        yield return new WaitForSeconds(1.3f);
        if (boxType == 1 || boxType == 3)
        {
            bool nomal = false;
            if (boxType == 1)
            {
                nomal = true;
            }
            m_oneShowWnd.GetComponent<MagicalBoxOneComp>().FlyAni(nomal);
        }
        else
        {
            m_tenShowWnd.SetActive(true);
            // The ten window receives the item list from the proxy's stored reply, not from the
            // ShowResult argument.
            m_tenShowWnd.GetComponent<MagicalBoxTenComp>().Init(boxType, recruitProxy.magicalBox.vecItemInfo);
        }
    }

    /// <summary>
    /// Runs once per second. For each draw kind, a free draw clears the countdown, shows free text
    /// and hides the child icon named "diamond". Otherwise it shows the icon, colours the price by
    /// affordability and writes the countdown. Time is cast to int before formatting, so 125.7 s is
    /// shown as 125.
    /// </summary>
    private void InvockRepead()
    {
        if (countDownN > 0)                                             //普通倒计时
        {
            m_countDownN.text = string.Format(Game.GetLanguageByKey("Artifact00109"), PublicFunction.TransTimeSecondIntToString((int)countDownN));
        }

        if (isFreeN)                                                    //免费
        {
            m_countDownN.text = string.Empty;
            m_oneUseN.text = "[b][9bed53]" + Game.GetLanguageByKey("RecruitUI00000018");
            GameObject oneDiaObj = PublicFunction.FindChildByNameInTager(m_oneUseN.gameObject, "diamond");
            if (oneDiaObj != null)
            {
                oneDiaObj.SetActive(false);
            }
        }
        else
        {
            GameObject oneDiaObj = PublicFunction.FindChildByNameInTager(m_oneUseN.gameObject, "diamond");
            if (oneDiaObj != null)
            {
                oneDiaObj.SetActive(true);
            }
            // The colour tag depends on whether silver covers oneUseN. Example: with silver 90 and
            // oneUseN 100, the second tag is used.
            if (playerProxy.silver >= oneUseN)
                m_oneUseN.text = "[b][ffdb00]" + oneUseN.ToString();
            else
                m_oneUseN.text = "[b][ff0000]" + oneUseN.ToString();
            m_countDownN.text = string.Format(Game.GetLanguageByKey("Artifact00109"), PublicFunction.TransTimeSecondIntToString((int)countDownN));
        }

        if (countDownR > 0)                                             //珍品倒计时
        {
            m_countDownR.text = string.Format(Game.GetLanguageByKey("Artifact00109"), PublicFunction.TransTimeSecondIntToString((int)countDownR));
        }

        if (isFreeR)                                                    //免费
        {
            m_countDownR.text = string.Empty;
            m_oneUseR.text = "[b][9bed53]" + Game.GetLanguageByKey("RecruitUI00000018");
            GameObject oneDiaObj = PublicFunction.FindChildByNameInTager(m_oneUseR.gameObject, "diamond");
            if (oneDiaObj != null)
            {
                oneDiaObj.SetActive(false);
            }
        }
        else
        {
            GameObject oneDiaObj = PublicFunction.FindChildByNameInTager(m_oneUseR.gameObject, "diamond");
            if (oneDiaObj != null)
            {
                oneDiaObj.SetActive(true);
            }
            // Same choice as the normal draw, but against the player's diamonds and oneUseR.
            if (playerProxy.diamond >= oneUseR)
                m_oneUseR.text = "[b][ffdb00]" + oneUseR.ToString();
            else
                m_oneUseR.text = "[b][ff0000]" + oneUseR.ToString();
            m_countDownR.text = string.Format(Game.GetLanguageByKey("Artifact00109"), PublicFunction.TransTimeSecondIntToString((int)countDownR));
        }
    }

    /// <summary>
    /// Writes the remaining normal and rare draw counts into their localized format strings.
    /// </summary>
    private void RefreshRemainTimes(int timesN, int timesR)
    {
        if (timesN == 1)
        {
            m_remainTimesN.text = string.Format(Game.GetLanguageByKey("Artifact00116"), timesN);
        }
        else
        {
            m_remainTimesN.text = string.Format(Game.GetLanguageByKey("Artifact00116"), timesN);
        }

        if (timesR == 1)
        {
            m_remainTimesR.text = string.Format(Game.GetLanguageByKey("Artifact00110"), timesR);
        }
        else
        {
            m_remainTimesR.text = string.Format(Game.GetLanguageByKey("Artifact00110"), timesR);
        }
    }

    /// <summary>
    /// Refreshes both ten-draw price labels and the three currency totals. When onlyRefreshMain is
    /// false, it also asks whichever result windows are active to refresh their diamond display.
    /// </summary>
    public void RefreshUse(bool onlyRefreshMain = true)
    {
        if (playerProxy.silver >= tenUseN)
            m_tenUseN.text = "[b][ffdb00]" + tenUseN.ToString();
        else
            m_tenUseN.text = "[b][ff0000]" + tenUseN.ToString();
        // In the free-first state the price label is hidden and the free text is shown instead.
        // Otherwise the price is written first, then changeReplaceState may replace it with the
        // replacement item count.
        if (isDiamFirst)
        {
            m_tenUseR.transform.gameObject.SetActive(false);
            m_firstFreeTenR.transform.gameObject.SetActive(true);
            m_firstFreeTenR.text = Game.GetLanguageByKey("Artifact00130");
        }
        else
        {
            m_firstFreeTenR.transform.gameObject.SetActive(false);
            m_tenUseR.transform.gameObject.SetActive(true);
            if (playerProxy.diamond >= tenUseR)
                m_tenUseR.text = "[b][ffdb00]" + tenUseR.ToString();
            else
                m_tenUseR.text = "[b][ff0000]" + tenUseR.ToString();
            changeReplaceState(m_tenUseR);
        }
        if (!onlyRefreshMain)                                                   //刷新副屏
        {
            if (m_oneShowWnd.activeInHierarchy)
            {
                m_oneShowWnd.GetComponent<MagicalBoxOneComp>().RefreshDiam();
            }
            if (m_tenShowWnd.activeInHierarchy)
            {
                m_tenShowWnd.GetComponent<MagicalBoxTenComp>().RefreshDiam();
            }
        }
        // The coin label shows dwEquipBenediction, while the other two labels show playerBaseInfo
        // diamond and silver.
        m_coin.text = "[b]" + playerProxy.playerBaseInfo.dwEquipBenediction.ToString();
        m_diam.text = "[b]" + playerProxy.playerBaseInfo.diamond.ToString();
        m_silver.text = "[b]" + playerProxy.playerBaseInfo.silver.ToString();
    }

    /// <summary>
    /// Searches packItems, then heroFragmentItems, and returns the count of the first entry whose
    /// tid matches tenReplaceItemID, cast to int. It returns 0 when neither collection holds a
    /// match.
    /// </summary>
    public int GetBagNum()
    {
        int refreshCardNum = 0;
        PlayerBagProxy bagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        foreach (var item in bagProxy.packItems.Values)
        {
            if (item.serverInfo.tid == tenReplaceItemID)
            {
                refreshCardNum = (int)item.serverInfo.count;
                return refreshCardNum;
            }
        }
        foreach (var item in bagProxy.heroFragmentItems.Values)
        {
            if (item.serverInfo.tid == tenReplaceItemID)
            {
                refreshCardNum = (int)item.serverInfo.count;
                return refreshCardNum;
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns unchanged if the label has no "diamond" child. With replacement items held and
    /// isDiam true, the label becomes "X n" (3 items gives "X 3") and the icon becomes the item's
    /// icon. A missing item record changes nothing.
    /// </summary>
    public void changeReplaceState(UILabel changeBtn, bool isDiam = true)
    {
        int num = GetBagNum();
        GameObject objTmpOne = PublicFunction.FindChildByNameInTager(changeBtn.gameObject, "diamond");
        if (objTmpOne == null)
        {
            return;
        }
        if (num > 0 && isDiam)
        {
            Item itemData = DBStore.instance.getItem(tenReplaceItemID);
            if (itemData != null)
            {
                changeBtn.text = string.Format("[b][ffdb00]X {0}", num);
                objTmpOne.GetComponent<UISprite>().spriteName = itemData.ItemIcon;
            }
        }
        else
        {
            // In this branch only the icon is reset and the text is kept, so callers write the
            // price text first, as RefreshUse does.
            if (isDiam)
            {
                objTmpOne.GetComponent<UISprite>().spriteName = "Icon_1";
            }
            else
            {
                objTmpOne.GetComponent<UISprite>().spriteName = "Icon_2";

            }
        }
    }

    /// <summary>
    /// Puts an icon under iconPar. A child named "IconPrefab(Clone)" is passed to GetIconByKey for
    /// reuse, and every other child is destroyed. If no such child exists, a new icon is requested.
    /// </summary>
    public void ShowIcon(GameObject iconPar, int heroId, IconType iconType, float scale, int count)
    {
        GameObject headBig = null;
        Transform trans = iconPar.transform;
        bool isClone = false;
        for (int i = 0; i < trans.childCount; i++)
        {
            GameObject childObj = trans.GetChild(i).gameObject;
            if (childObj.name == "IconPrefab(Clone)")
            {
                headBig = Game.GetResourceManager().GetIconByKey(childObj, heroId, iconType, 10, IconSize.Fine);
                isClone = true;

            }
            else
            {
                NGUITools.Destroy(childObj);
            }
        }

        // Without a reusable child, GetIconByKey gets null and must supply a new icon object.
        if (!isClone)
        {
            headBig = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 10, IconSize.Fine);
        }

        if (headBig != null)
        {
            BoxCollider colliderWai = headBig.GetComponent<BoxCollider>();
            if (colliderWai != null)
            {
                colliderWai.enabled = true;
            }
            UIEventListener.Get(headBig).onClick = OnClickRewardIcon;

            Transform t = headBig.transform;
            t.parent = iconPar.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = new Vector3(scale, scale, scale);
            // The fixed name is what lets the next ShowIcon call on the same parent find and reuse
            // this icon.
            headBig.name = "IconPrefab(Clone)";
            UIIconManager mgr = headBig.GetComponent<UIIconManager>();
            if (mgr != null)
            {
                mgr.SetRotateLight(PlayerBagProxy.BagItemType.ARTIFACT, 3);
                // The count is set only when it is not 1, so single items show no number.
                if (count != 1)
                {
                    mgr.SetIconCount(count);
                }
            }
        }
    }

    #endregion

    #region Handlers

    /// <summary>
    /// Opens the shop window, then marks the mall data as not received, selects the
    /// recruit-activity mall type and requests its items.
    /// </summary>
    void onClickShop(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.ENTER_ACTIVITY);
        Game.GetUIManager().OpenWnd(PlayerShopActivityWnd.NAME);

        MallProxy PlayerShopProxy = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
        if (PlayerShopProxy != null)
        {
            PlayerShopProxy.isRecvData = false;
            PlayerShopWnd.mTypeSign = MallProxy.MALL_TYPE_ACTIVITYRECRUIT;
            PlayerShopProxy.SendShopDatasItems();
        }
    }

    void onClickBag(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.ENTER_ACTIVITY);
        Game.GetUIManager().OpenWnd(MagicalBookWnd.NAME);
    }

    void onClickCombine(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.ENTER_ACTIVITY);
        // This static state is set before OpenWnd, so it is already in place when the bag window
        // opens.
        PackageWndComponent.buttonState = PackageWndComponent.ButtonState.ARTIFACT_ITEMS;
        Game.GetUIManager().OpenWnd(PlayerBagWnd.NAME);
    }

    /// <summary>
    /// Does not close the window directly. It sends a notification carrying FadeInSceneLoadingEnd
    /// as the callback for when the loading fade-in ends.
    /// </summary>
    void CloseMagicalBox(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.CLICK_COMMON);
        Facade.Instance.SendNotification(NotiExistConst.ON_SCENE_LOADING_FADEIN_END, new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd));
    }

    /// <summary>
    /// Closes this window, switches to the main scene and opens the main scene window, in that
    /// order.
    /// </summary>
    void FadeInSceneLoadingEnd()
    {
        Game.GetUIManager().CloseWnd(MagicalBoxWnd.NAME, false);
        Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false);
    }

    /// <summary>
    /// Checks run in order: pending request, room for one item, SilverTotal, free draw, silver.
    /// Because SilverTotal is checked before isFreeN, a SilverTotal below 1 blocks even a free
    /// draw.
    /// </summary>
    void OnClickNomalOne(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.ENTER_ACTIVITY);
        if (sendNews)
        {
            return;
        }
        if (IsBagFull(1))
        {
            return;
        }
        if (recruitProxy.SilverTotal < 1)
        {
            Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.INSUFFICIENT);
            Facade.Instance.SendNotification(NotiConst.UPDATE_CHECK_MSG, Game.GetLanguageByKey("Artifact00112"));
        }
        else if (isFreeN)
        {
            HeroRecruitProxy.SendReqMagicalBox((int)NGMagicalBoxType.NGMAGICAL_NOMAL_ONE, 0);
            
            int waitSeconds = 0;
            RoleBase waitSecondsTmp = DBStore.instance.getRoleBase(GameConst.ROLE_BASE_ID.MAGICAL_BOX_NOMAL_REFRESH_SECOND);
            if (int.TryParse(waitSecondsTmp.Value, out waitSeconds)) { }
            // The timer restarts locally from config. For example, 600 makes the next tick show
            // 600 s, while a failed parse gives 0 and the draw is free again on the next frame.
            countDownN = waitSeconds;
            isFreeN = false;
            sendNews = true;
        }
        else if (playerProxy.silver >= oneUseN)
        {
            HeroRecruitProxy.SendReqMagicalBox((int)NGMagicalBoxType.NGMAGICAL_NOMAL_ONE, 0);
            sendNews = true;
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.INSUFFICIENT);
            // HandleTwoSureNomal runs only if the player confirms this dialog.
            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("Artifact00113"), HandleTwoSureNomal);
        }
    }

    /// <summary>
    /// The normal ten draw has no free option. SilverTotal must be at least 10, and the price is
    /// checked against playerBaseInfo.silver.
    /// </summary>
    void OnClickNomalTen(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.ENTER_ACTIVITY);
        if (sendNews)
        {
            return;
        }

        if (IsBagFull(10))
        {
            return;
        }

        // Unused assets are unloaded and a full garbage collection runs on every ten-draw click
        // that passes the bag check, even when the request is then refused.
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
        if (recruitProxy.SilverTotal < 10)
        {
            Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.INSUFFICIENT);
            Facade.Instance.SendNotification(NotiConst.UPDATE_CHECK_MSG, Game.GetLanguageByKey("Artifact00112"));
        }

        else if (playerProxy.playerBaseInfo.silver >= tenUseN)
        {
            HeroRecruitProxy.SendReqMagicalBox((int)NGMagicalBoxType.NGMAGICAL_NOMAL_TEN, 0);
            sendNews = true;
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.INSUFFICIENT);
            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("Artifact00113"), HandleTwoSureNomal);
        }
    }

    /// <summary>
    /// Unlike the normal single draw, there is no SilverTotal check. The paid path records the
    /// diamond spend with SetDiamondUse before sending, and a shortfall goes to HandleTwoSure with
    /// the price.
    /// </summary>
    void OnClickRareOne(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.ENTER_ACTIVITY);
        if (sendNews)
        {
            return;
        }
        if (IsBagFull(1))
        {
            return;
        }
        if (isFreeR)
        {
            HeroRecruitProxy.SendReqMagicalBox((int)NGMagicalBoxType.NGMAGICAL_RARE_ONE, 0);

            int waitSeconds = 0;
            RoleBase waitSecondsTmp = DBStore.instance.getRoleBase(GameConst.ROLE_BASE_ID.MAGICAL_BOX_RARE_REFRESH_SECOND);
            if (int.TryParse(waitSecondsTmp.Value, out waitSeconds)) { }
            countDownR = waitSeconds;
            isFreeR = false;
            sendNews = true;
        }
        else if (playerProxy.diamond >= oneUseR)
        {
            playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.MAGICALBOX_ONE, 1,oneUseR);
            HeroRecruitProxy.SendReqMagicalBox((int)NGMagicalBoxType.NGMAGICAL_RARE_ONE, 0);
            sendNews = true;
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.INSUFFICIENT);
            HandleTwoSure(oneUseR);
        }
    }

    /// <summary>
    /// Paths are tried in priority order: free first ten, replacement items (request argument 1),
    /// diamonds (argument 0), then the recharge prompt. Example: with 5000 diamonds and 2
    /// replacement items, the item path is used and no diamond spend is recorded.
    /// </summary>
    public void OnClickRareTen(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.ENTER_ACTIVITY);
        if (sendNews)
        {
            return;
        }
        if (IsBagFull(10))
        {
            return;
        }
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
        if (isDiamFirst)
        {
            // The free first ten-draw also sets sendNews, so further clicks wait for the reply.
            HeroRecruitProxy.SendReqMagicalBox((int)NGMagicalBoxType.NGMAGICAL_RARE_FIRST_TEN, 0);
            sendNews = true;
        }
        else if (GetBagNum() > 0)
        {
            HeroRecruitProxy.SendReqMagicalBox((int)NGMagicalBoxType.NGMAGICAL_RARE_TEN, 1);
            sendNews = true;
        }
        else if (playerProxy.diamond >= tenUseR)
        {
            playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.MAGICALBOX_TEN, 1,tenUseR);
            HeroRecruitProxy.SendReqMagicalBox((int)NGMagicalBoxType.NGMAGICAL_RARE_TEN, 0);
            sendNews = true;
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.INSUFFICIENT);
            HandleTwoSure(tenUseR);
        }
    }

    /// <summary>
    /// If PlayerInfoCheck returns true for the needed diamond count, it flags the recharge panel
    /// and opens the VIP window.
    /// </summary>
    public void HandleTwoSure(int needCount)
    {
        if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, needCount, false))
        {
            VIPProxy.mPanelRechargeSign = true;
            Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME);
        }
    }

    /// <summary>
    /// Confirmation callback for the normal draws. It sends a confirm notification carrying
    /// GameConst.MAX_TEN_MAGIL.
    /// </summary>
    public void HandleTwoSureNomal()
    {
        Facade.Instance.SendNotification(NotiConst.UPDATE_CONFIRM_MSG, GameConst.MAX_TEN_MAGIL);
    }

    private void OnClickRewardIcon(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.ENTER_ACTIVITY);
        // An icon with tid 0 opens no tip.
        if (go.GetComponent<UIIconManager>() != null && go.GetComponent<UIIconManager>().tid != 0)
        {
            VIPProxy proxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            if (proxy != null)
                proxy.OpenTipById(go.GetComponent<UIIconManager>().tid);
        }
    }
    #endregion

    #region Fly

    /// <summary>
    /// Creates one clone of m_vagueObj under this object and adds each tween only if it is missing.
    /// A clone left over from an earlier call keeps its old tween endpoints. The position tween
    /// runs 0.4 s and calls FlyCallBack, while rotation loops every 0.5 s and scale grows from 1 to
    /// 2 over 0.5 s.
    /// </summary>
    public void Fly(Vector3 from, Vector3 to)
    {
        Game.GetAudioManager().PlayUIAudio(GameConst.AudioSoundId.MAGICAL_BOX_FLY_POINT);
        if (vagueClone == null)
        {
            vagueClone = NGUITools.AddChild(this.gameObject, m_vagueObj);
            vagueClone.name = "modelItem(Clone)";
            vagueClone.transform.localPosition = from;
            vagueClone.SetActive(true);
        }

        if (vagueClone.GetComponent<TweenPosition>() == null)
        {
            TweenPosition tp = vagueClone.AddComponent<TweenPosition>();
            // Tangent 0 at the start and 2 at the end make the curve start flat and end steep, so
            // the motion speeds up toward the target.
            tp.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0f, 0f),
                                                    new Keyframe(1, 1, 2f, 2f));

            tp.from = from;
            tp.to = to;
            tp.duration = 0.4f;
            tp.ignoreTimeScale = false;

            EventDelegate cb = new EventDelegate();
            cb.target = this;
            // FlyCallBack is found by method name, so renaming it breaks the callback.
            cb.methodName = "FlyCallBack";
            tp.onFinished.Add(cb);
        }

        if (vagueClone.GetComponent<TweenRotation>() == null)
        {
            TweenRotation tr = vagueClone.AddComponent<TweenRotation>();
            tr.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0f, 0f),
                                                   new Keyframe(1, 1, 2f, 2f));

            tr.from = new Vector3(0, 0, 1);
            tr.to = new Vector3(0, 0, 360);
            tr.duration = 0.5f;
            tr.ignoreTimeScale = false;
            tr.style = UITweener.Style.Loop;
        }

        if (vagueClone.GetComponent<TweenScale>() == null)
        {
            TweenScale ts = vagueClone.AddComponent<TweenScale>();

            ts.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0f, 0f),
                                                   new Keyframe(1, 1, 2f, 2f));

            ts.to = new Vector3(2,2,2);
            ts.from = Vector3.one;
            ts.duration = 0.5f;
            ts.ignoreTimeScale = false;
        }
    }

    /// <summary>
    /// DestroyImmediate and the null reset let the next Fly build a fresh clone with new endpoints.
    /// Single draws then open the one-item window, close the scene box and clear sendNews. Ten
    /// draws only reveal their items and leave sendNews unchanged here.
    /// </summary>
    void FlyCallBack()
    {
        if (vagueClone != null)
        {
            Object.DestroyImmediate(vagueClone);
            vagueClone = null;
        }
        if (boxType == 1 || boxType == 3)
        {
            m_oneShowWnd.SetActive(true);
            m_oneShowWnd.GetComponent<MagicalBoxOneComp>().Init(recruitProxy.magicalBox.type, recruitProxy.magicalBox.vecItemInfo);
            
            bool nomal = false;
            if (boxType == 1)
            {
                nomal = true;
            }
            magicalSceneComp.CloseBox(nomal);
            
            sendNews = false;
        }
        else
        {
            m_tenShowWnd.GetComponent<MagicalBoxTenComp>().SetItemActive();
        }
    }
    #endregion

    /// <summary>
    /// Capacity comes from config and is 0 if the entry is missing or unparsable. Example: capacity
    /// 200 with 195 artifacts leaves 5 free slots, so needCount 10 shows the message and returns
    /// true, while needCount 1 returns false. The message is shown only when the bag is full.
    /// </summary>
    public bool IsBagFull(int needCount)
    {
        RoleBase maxBag = DBStore.instance.getRoleBase(GameConst.ROLE_BASE_ID.ARTIFACTBOXMAX);

        int sum = 0;
        if (maxBag!=null)
        {
            int.TryParse(maxBag.Value, out sum);
        }
        ArtifactProxy artiPro = Facade.Instance.RetrieveProxy(ArtifactProxy.NAME) as ArtifactProxy;
        if ((sum - artiPro.BagArtufactDic.Count) >= needCount)
        {
            return false;
        }
        Facade.Instance.SendNotification(NotiConst.UPDATE_CHECK_MSG, Game.GetLanguageByKey("Artifact00115"));
        return true;
    }
}
