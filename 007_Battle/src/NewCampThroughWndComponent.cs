/*
 * Drives the camp-through card-flip screen. It reads the reset limit and reset costs from DBStore
 * camp base rows and shows remaining tries, costs, diamonds and nation contribute from the
 * proxies. It sends flip and reset requests through CampThroughProxy. The canClickCard flag gates
 * both single-card flips, found by a raycast from the background click, and the one-click button;
 * it is cleared when a request goes out and set again by ShowCampThrough or PlayCardMoveAnimEnd.
 * ShowCampThrough must store the scene component before StartCampThrough or ShowTurnCardAnim call
 * into it.
 */
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;
using System.Collections.Generic;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;

public class NewCampThroughWndComponent : MonoBehaviour 
{
    public UIButton returnBtn;
    public UIButton resetBtn;
    public UIButton infoBtn;
    public GameObject infoWnd;
    public GameObject rewardWnd;
    public GameObject cardWnd;
    public GameObject campThroughOneLevelInfo;
    public GameObject flyGetRewardObj;
    public GameObject levelWinRewardAttachObj;
    public UISprite levelWinRewardBGSprite;
    public UIButton levelWinGetRewardBtn;
    public UILabel titleLabel;
    public UIButton oneClickBtn;
    public UILabel oneCardCostLabel;
    public UISprite oneCardCostIcon;
    public UILabel nowYuanBaoLabel;
    public UILabel nationContributeLabel;
    public UILabel oneClickBtnLabel;
    public UISprite bgSprite;
    public UILabel remainTimeLabel;
    public GameObject oneCardCostObj;
    public UILabel oneLevelInfoTitle;
    public UILabel oneLevelInfoCount;
    public UILabel resetCostLabel;
    public UISprite oneLevelBGSprite;
    /// <summary>
    /// Run when the player dismisses either the reward panel or the one-level info panel opened by
    /// ShowCampThroughOneLevelInfo.
    /// </summary>
    public delegate void OneLevelCloseCallBack();

    /// <summary>
    /// Overwritten by InitNums from camp base row 35; OnClickReset compares it with the resets
    /// already used today.
    /// </summary>
    private int mTotalResetCount = 1;
    /// <summary>
    /// Shared gate for OnClickBGSprite and OnClickOneClick; it is cleared as soon as a request is
    /// sent, so further clicks do nothing until a refresh or animation end sets it again.
    /// </summary>
    private bool canClickCard = false;

    private CampThroughSceneComp mCampThroughSceneComp;

    /// <summary>
    /// Set from the info message in ShowCampThrough and from the start reply in ShowTurnCardAnim;
    /// used for start requests and the title.
    /// </summary>
    private uint curTollgateID;

    private int resetCampCost;
    /// <summary>
    /// Zero on the starting tollgate, otherwise the table's FlopExpend; set by ShowOneCardCost and
    /// charged by both flip handlers.
    /// </summary>
    private int oneCardCostNum;

    private int lastDiamond;    //上次元宝数量
    private int lastNationContribute;   //上次国贡数量

    /// <summary>
    /// Picks the next reset's price by using the resets already used as an index into the
    /// comma-separated cost list, clamped to the last entry. For example, with "10,20,50",
    /// resetNums 1 gives 20 and resetNums 5 gives 50. It also writes the result to the cost label.
    /// </summary>
    private void InitNums()
    {
        string totalResetCountStr = DBStore.instance.getCampBase(35).Value;        //当日重置关卡的次数
        mTotalResetCount = 0;
        // TryParse writes 0 on failure, so an unparsable row leaves no resets available.
        int.TryParse(totalResetCountStr, out mTotalResetCount);

        CampThroughProxy campThroughProxy = Game.GetProxy<CampThroughProxy>(CampThroughProxy.NAME);
        string resetCampCostListStr = DBStore.instance.getCampBase(36).Value;         //获取关卡消耗钻石
        List<int> assistList = new List<int>();

        CommonFunc.StringSplitListValue(resetCampCostListStr, assistList, ',');
        if (campThroughProxy.campThroughInfo.resetNums < assistList.Count)    //如果当前重置次数小于表格值 取出表格值作为花费
        {
            resetCampCost = assistList[campThroughProxy.campThroughInfo.resetNums];
        }
        else    //如果大于表格数量  则一直为表格的最大值
        {
            resetCampCost = assistList[assistList.Count - 1];
        }

        resetCostLabel.text = "[b]" + resetCampCost.ToString();
    }


    // Use this for initialization
    public void Start()
    {
        // Each assignment replaces any earlier onClick delegate on that object rather than adding
        // to it.
        UIEventListener.Get(returnBtn.gameObject).onClick = CloseCampThrough;
        UIEventListener.Get(infoBtn.gameObject).onClick = ShowInfoWnd;
        UIEventListener.Get(oneClickBtn.gameObject).onClick = OnClickOneClick;
        UIEventListener.Get(bgSprite.gameObject).onClick = OnClickBGSprite;
        UIEventListener.Get(resetBtn.gameObject).onClick = OnClickReset;
    }

    /// <summary>
    /// Flips one card. The raycast reaches up to 500 units, and card objects are named by their
    /// zero-based index while the request uses index plus one. The checks run in this order: tries
    /// left, enough diamonds, position not already flipped; only then is the request sent. For
    /// example, an object named "3" sends position 4.
    /// </summary>
    public void OnClickBGSprite(GameObject go)
    {
        Debug.Log("OnClickBGSprite");
        if (!canClickCard)
        {
            return;
        }

        GameObject obj = UI3DButton.GetRayModel(500f);
        if (obj != null)
        {
            // 255 serves as the no-index value, so an object named "255" is ignored as well, and
            // names that are not byte numbers fail TryParse.
            byte curIndex = 255;
            if (byte.TryParse(obj.name, out curIndex))
            {
                if (curIndex != 255)
                {
                    CampThroughProxy campThroughProxy = Game.GetProxy<CampThroughProxy>(CampThroughProxy.NAME);
                    NGAckCampThroughInfo msg = campThroughProxy.campThroughInfo;

                    if (msg.remainTimeofNums <= 0)
                    {
                        // Refreshes the reset cost and its label before showing the out-of-tries
                        // message, so the shown reset price matches the current reset count.
                        InitNums();
                        Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampThroughUI00000023"));
                        
                        return;
                    }
                    
                    if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, oneCardCostNum, false))
                    {
                        return;
                    }
                    
                    // Records store flipped positions in the same one-based form, so a match means
                    // this card is already turned.
                    foreach (NGTRunalotteryRecord record in campThroughProxy.campThroughInfo.records)
                    {
                        if (record.pos == (byte)(curIndex + 1))
                        {
                            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xC805"));
                            return;
                        }
                    }
                    
                    // Cleared before spending and sending, so repeated clicks while the reply is
                    // pending do nothing.
                    canClickCard = false;
                    
                    if (oneCardCostNum > 0)
                    {
                        PlayerProxy playerProxy = Game.GetProxy<PlayerProxy>(PlayerProxy.NAME);
                        playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.CAMP_THROUGH, 1, oneCardCostNum);
                    }
                    
                    // Passes 0 as the second argument and a one-based position, whereas
                    // OnClickOneClick passes 1 and position 0.
                    campThroughProxy.SendReqStartCampThrough(curTollgateID, 0, (byte)(curIndex + 1));
                }
            }
        }

    }

    public void CloseCampThrough(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007, 0f);
        
        // The window close and scene change do not happen here; they run in FadeInSceneLoadingEnd,
        // which is handed over as the fade-in callback.
        Facade.Instance.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd));
    }


    /// <summary>
    /// Closes this window, switches to the main scene and requests camp data. It then opens
    /// PlayerCampWnd when campID is 0 and PlayerCampMainWnd otherwise.
    /// </summary>
    private void FadeInSceneLoadingEnd()
    {
        Game.GetUIManager().CloseWnd(NewCampThroughWnd.NAME, false);

        Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);

        PlayerProxy playerProxy = Game.GetProxy<PlayerProxy>(PlayerProxy.NAME);
        PlayerBaseInfo playerBaseInfo = playerProxy.playerBaseInfo;

        CampProxy campProxy = Game.GetProxy<CampProxy>(CampProxy.NAME);
        if (campProxy != null)
        {
            campProxy.SendGetCampDatas();
        }

        if (playerBaseInfo.campID == 0)
        {
            campProxy.mBianType = false;
            Game.GetUIManager().OpenWnd(PlayerCampWnd.NAME, true, false, null, EUILayer.MaxLayer);
        }
        else
        {
            Game.GetUIManager().OpenWnd(PlayerCampMainWnd.NAME, true, true, null, EUILayer.MaxLayer);
        }
    }

    public void OnClickRewardIcon(GameObject go)
    {
        int tipID = 0;

        // Reward icons are named with their item tid or guoGongID, so parsing the name recovers
        // the tip ID; non-numeric or non-positive names do nothing.
        int.TryParse(go.name, out tipID);

        if (tipID > 0)
        {
            VIPProxy vIPProxy = Game.GetProxy<VIPProxy>(VIPProxy.NAME);
            if (vIPProxy != null)
            {
                Game.GetAudioManager().PlayUIAudio(1001, 0f);
                vIPProxy.OpenTipById(tipID);
            }
        }
    }

    /// <summary>
    /// Takes one of two paths. On a pass, when the reward panel is not already open, it lays out
    /// the reward icons in a row. In any other case it shows the one-level info panel with the
    /// total. Each path installs a close handler that hides its panel and then runs callBack.
    /// </summary>
    public void ShowCampThroughOneLevelInfo(bool isPass, int totalGuoGong, int guoGongID, OneLevelCloseCallBack callBack)
    {
        if (isPass && !rewardWnd.gameObject.activeSelf)
        {
            rewardWnd.gameObject.SetActive(true);

            CampThroughProxy campThroughProxy = Game.GetProxy<CampThroughProxy>(CampThroughProxy.NAME);
            NGAckStartCampThrough rewardReward = campThroughProxy.startCampThroughInfo;

            // One slot for the guogong icon only when totalGuoGong is nonzero, plus one slot per
            // dropped item.
            int rewardCount = 1;
            if (totalGuoGong == 0)
            {
                rewardCount = 0;
            }

            rewardCount += rewardReward.itemArray.Count;

            List<GameObject> allIcons = new List<GameObject>();
            int offset = 150;
            // Centres the row on x = 0. With 3 icons at spacing 150, the start is -150, giving
            // -150, 0 and 150; a single icon sits at 0.
            int offsetAmount = -(int)(((rewardCount - 1) / 2f) * offset);

            Vector3 oneBinScale = new Vector3(1, 1, 1);

            for (int num = 0; num < rewardReward.itemArray.Count; num++)
            {
                NGTDrop stuff = rewardReward.itemArray[num];
                GameObject obj = IconManager.GetInstance().GetIconByKey(null, (int)stuff.tid, IconType.ItemIcon, 30, IconSize.Fine);
                obj.transform.parent = levelWinRewardAttachObj.transform;
                obj.transform.localScale = oneBinScale;
                obj.transform.localPosition = new Vector3(offsetAmount + (num * offset), 0, 0);

                obj.GetComponent<UIIconManager>().SetIconQuantity(stuff.count.ToString());
                obj.name = stuff.tid.ToString();
                UIEventListener.Get(obj).onClick = OnClickRewardIcon;
                allIcons.Add(obj);
            }

            if (totalGuoGong != 0)
            {
                GameObject guoGongGameobj = IconManager.GetInstance().GetIconByKey(null, guoGongID, IconType.ItemIcon, 30, IconSize.Fine);
                guoGongGameobj.transform.parent = levelWinRewardAttachObj.transform;
                guoGongGameobj.transform.localScale = oneBinScale;
                // The guogong icon takes the last slot, after all item icons.
                guoGongGameobj.transform.localPosition = new Vector3(offsetAmount + ((rewardCount - 1) * offset), 0, 0);

                guoGongGameobj.GetComponent<UIIconManager>().SetIconQuantity(totalGuoGong.ToString());
                allIcons.Add(guoGongGameobj);
                guoGongGameobj.name = guoGongID.ToString();
                UIEventListener.Get(guoGongGameobj).onClick = OnClickRewardIcon;
            }

            // Reassigning the listener on each call ties the button to this call's icons and
            // callback only; the handler destroys the icons it created.
            UIEventListener.Get(levelWinGetRewardBtn.gameObject).onClick = delegate(GameObject go)
            {
                rewardWnd.gameObject.SetActive(false);
                for (int num = 0; num < allIcons.Count; num++)
                {
                    Destroy(allIcons[num]);
                }
                allIcons.Clear();

                if (callBack != null)
                {
                    callBack();
                }
            };
        }
        else
        {
            // Also reached when isPass is true but the reward panel is already active.
            campThroughOneLevelInfo.gameObject.SetActive(true);

            oneLevelInfoTitle.text = Game.GetLanguageByKey("CampThroughUI00000011");
            oneLevelInfoCount.text = totalGuoGong.ToString();
            
            UIEventListener.Get(oneLevelBGSprite.gameObject).onClick = delegate(GameObject go) 
            {
                campThroughOneLevelInfo.gameObject.SetActive(false);

                if (callBack != null)
                {
                    callBack();
                }
            };
        }
    }

    /// <summary>
    /// Keeps the earlier scene component when called without one. It recomputes costs, the
    /// remaining-tries label, the per-card cost and the tollgate. On a fresh start (no records,
    /// tollgate 1, no START_CAMPTHROUGH_KEY in PlayerPrefs) it hides the one-click button and, when
    /// canShowInfo is set, swaps the card window for the info window. Otherwise it enables card
    /// clicks.
    /// </summary>
    public void ShowCampThrough(bool canShowInfo = false, CampThroughSceneComp campThroughSceneComp = null)
    {
        if (campThroughSceneComp != null)
        {
            mCampThroughSceneComp = campThroughSceneComp;
        }

        InitNums();

        CampThroughProxy campThroughProxy = Game.GetProxy<CampThroughProxy>(CampThroughProxy.NAME);
        NGAckCampThroughInfo msg = campThroughProxy.campThroughInfo;

        Debug.Log("ShowCampThrough  " + msg.remainTimeofNums.ToString());
        remainTimeLabel.text = Game.GetLanguageByKey("CampThroughUI00000016") + msg.remainTimeofNums.ToString();

        cardWnd.gameObject.SetActive(true);

        if (msg != null)
        {
            CampThrough campThrough = DBStore.instance.getCampThrough((int)msg.curTollgateID);

            ShowOneCardCost(campThrough);

            curTollgateID = msg.curTollgateID;

            oneClickBtnLabel.text = Game.GetLanguageByKey("CampThroughUI00000009");

            if (msg.records.Count == 0 && msg.curTollgateID == 1 && !PlayerPrefs.HasKey(CampThroughProxy.START_CAMPTHROUGH_KEY))
            {
                // In this branch canClickCard keeps its previous value; PlayCardMoveAnimEnd is
                // what sets it afterwards.
                if (canShowInfo)
                {
                    infoWnd.gameObject.SetActive(true);
                    infoWnd.GetComponent<CampThroughRewardComponent>().Show(this, msg, false);

                    cardWnd.gameObject.SetActive(false);
                }

                oneClickBtn.gameObject.SetActive(false);
            }
            else
            {
                canClickCard = true;
                oneClickBtn.gameObject.SetActive(true);
                oneCardCostObj.gameObject.SetActive(true);
                titleLabel.gameObject.SetActive(true);
            }
        }

        ShowTitle((int)curTollgateID);

        // Non-animated refreshes also reset lastDiamond and lastNationContribute, so later
        // animated calls compare against these values.
        ShowYuanBaoHave(false);
        ShowNationContributeHave(false);
    }

    /// <summary>
    /// The starting tollgate is free: the cost icon is hidden and the cost is 0, so the click
    /// handlers skip SetDiamondUse. A null row leaves the previous cost and label unchanged.
    /// </summary>
    private void ShowOneCardCost(CampThrough campThrough)
    {
        if(campThrough != null)
        {
            if(campThrough.ID == CampThroughProxy.startThroughID)
            {
                oneCardCostIcon.gameObject.SetActive(false);
                oneCardCostLabel.text = Game.GetLanguageByKey("CampThroughUI00000018");
                oneCardCostNum = 0;
            }
            else
            {
                oneCardCostIcon.gameObject.SetActive(true);
                oneCardCostNum = campThrough.FlopExpend;
                oneCardCostLabel.text = Game.GetLanguageByKey("CampThroughUI00000017") + oneCardCostNum.ToString();
            }
        }
    }

    /// <summary>
    /// Hides the card window while the info window shows the current info message.
    /// </summary>
    public void ShowInfoWnd(GameObject go)
    {
        infoWnd.gameObject.SetActive(true);

        CampThroughProxy campThroughProxy = Game.GetProxy<CampThroughProxy>(CampThroughProxy.NAME);
        NGAckCampThroughInfo msg = campThroughProxy.campThroughInfo;
        infoWnd.GetComponent<CampThroughRewardComponent>().ShowInfo(this, msg);

        cardWnd.gameObject.SetActive(false);
    }

    public void OnClickOneMore(GameObject go)
    {
    }

    /// <summary>
    /// Spawns a copy of flyGetRewardObj near the lower left of the card window. It slides 250 right
    /// over 0.5 s, then after a 1 s delay rises to y = 0 and fades out over 0.5 s, and is destroyed
    /// when the fade ends. For example, a 1280x720 root starts it at (-820, -210), slides it to
    /// (-570, -210), then raises it to (-570, 0).
    /// </summary>
    public void ShowFlyGetReward(int guogong)
    {
        float time = 0.5f;
        float delay = time + 0.5f;
        int xOffset = 250;

        Vector2 size = Game.GetUIManager().GetUIRootSize();

        GameObject temp = Instantiate(flyGetRewardObj) as GameObject;
        temp.SetActive(true);
        temp.transform.parent = cardWnd.transform;
        temp.transform.localPosition = new Vector3(-size.x / 2 - 180, -size.y/2 + 150, 0f);

        TweenAlpha ta = temp.AddComponent<TweenAlpha>();
        ta.delay = delay;
        ta.duration = time;
        ta.to = 0f;

        Vector3 originPos = temp.transform.localPosition;
        TweenPosition tpshow = temp.AddComponent<TweenPosition>();
        tpshow.from = new Vector3(originPos.x + xOffset, originPos.y, 0f);
        tpshow.to = new Vector3(originPos.x + xOffset, 0f, 0f);
        tpshow.duration = time;
        tpshow.delay = delay;

        TweenPosition tp = temp.AddComponent<TweenPosition>();
        tp.from = originPos;
        tp.to = new Vector3(originPos.x + xOffset, originPos.y, 0f);
        tp.duration = time;

        ta.SetOnFinished(delegate ()
        {
            DestroyImmediate(temp);
        });

        temp.GetComponentInChildren<UILabel>().text = Game.GetLanguageByKey("CampThroughUI00000022") + guogong.ToString();
    }

    /// <summary>
    /// Requires mCampThroughSceneComp to be set by an earlier ShowCampThrough call. The one-click
    /// button stays hidden until PlayCardMoveAnimEnd shows it.
    /// </summary>
    public void StartCampThrough()
    {
        cardWnd.gameObject.SetActive(true);
        oneClickBtn.gameObject.SetActive(false);

        oneClickBtnLabel.text = Game.GetLanguageByKey("CampThroughUI00000009");

        mCampThroughSceneComp.PlayCardMoveAnim();
    }

    public void GetRewardAnim()
    {
        CampThroughProxy campThroughProxy = Game.GetProxy<CampThroughProxy>(CampThroughProxy.NAME);
        NGAckCampThroughInfo msg = campThroughProxy.campThroughInfo;

        rewardWnd.gameObject.SetActive(true);
        // Calls Show with true here, while ShowCampThrough's first-visit info calls it with false.
        rewardWnd.GetComponent<CampThroughRewardComponent>().Show(this, msg, true);
    }

    /// <summary>
    /// Without anim, the text is set at once. With anim and a changed value, the label scales 1 to
    /// 1.2 over 0.25 s, the text swaps at the peak, and a second tween scales it back after a 0.25
    /// s delay; each tween destroys itself. If a TweenScale is still attached, no new animation
    /// starts and this call leaves the text unchanged. lastDiamond is updated in every case.
    /// </summary>
    public void ShowYuanBaoHave(bool anim = false)
    {
        PlayerProxy playerProxy = Game.GetProxy<PlayerProxy>(PlayerProxy.NAME);
        string diamondStr = string.Empty;

        diamondStr = "[b]" + playerProxy.diamond;

        if (anim)
        {
            if (lastDiamond != playerProxy.diamond)
            {
                if (nowYuanBaoLabel.GetComponent<TweenScale>() == null)
                {
                    TweenScale ts = nowYuanBaoLabel.gameObject.AddComponent<TweenScale>();
                    ts.from = new Vector3(1f, 1f, 1f);
                    ts.to = new Vector3(1.2f, 1.2f, 1f);
                    ts.style = UITweener.Style.Once;
                    ts.duration = 0.25f;
                    ts.SetOnFinished(delegate () {
                        nowYuanBaoLabel.text = diamondStr;
                        DestroyImmediate(ts);
                    });
                    TweenScale ts1 = nowYuanBaoLabel.gameObject.AddComponent<TweenScale>();
                    ts1.from = new Vector3(1.2f, 1.2f, 1.2f);
                    ts1.to = new Vector3(1f, 1f, 1f);
                    ts1.style = UITweener.Style.Once;
                    ts1.delay = 0.25f;
                    ts1.duration = 0.25f;
                    ts1.SetOnFinished(delegate () {
                        DestroyImmediate(ts1);
                    });
                }
            }      
        }
        else
        {
            nowYuanBaoLabel.text = diamondStr;
        }

        lastDiamond = playerProxy.diamond;
    }

    /// <summary>
    /// Unlike ShowYuanBaoHave, it first removes the first TweenScale still attached and always
    /// starts a new animation, so a change during a running animation restarts it with the latest
    /// text.
    /// </summary>
    public void ShowNationContributeHave(bool anim = false)
    {
        PlayerProxy playerProxy = Game.GetProxy<PlayerProxy>(PlayerProxy.NAME);
        string nationContributeStr = string.Empty;

        nationContributeStr = "[b]" + playerProxy.playerBaseInfo.nationContribute;

        if (anim)
        {
            if (lastNationContribute != playerProxy.playerBaseInfo.nationContribute)
            {
                TweenScale ts0 = nationContributeLabel.GetComponent<TweenScale>();
                if (ts0 != null)
                {
                    DestroyImmediate(ts0);
                    ts0 = null;
                }
                TweenScale ts = nationContributeLabel.gameObject.AddComponent<TweenScale>();
                ts.from = new Vector3(1f, 1f, 1f);
                ts.to = new Vector3(1.2f, 1.2f, 1f);
                ts.style = UITweener.Style.Once;
                ts.duration = 0.25f;
                ts.SetOnFinished(delegate () {
                    nationContributeLabel.text = nationContributeStr;
                    DestroyImmediate(ts);
                });
                TweenScale ts1 = nationContributeLabel.gameObject.AddComponent<TweenScale>();
                ts1.from = new Vector3(1.2f, 1.2f, 1.2f);
                ts1.to = new Vector3(1f, 1f, 1f);
                ts1.style = UITweener.Style.Once;
                ts1.delay = 0.25f;
                ts1.duration = 0.25f;
                ts1.SetOnFinished(delegate () {
                    DestroyImmediate(ts1);
                });
            }
        }
        else
        {
            nationContributeLabel.text = nationContributeStr;
        }

        lastNationContribute = playerProxy.playerBaseInfo.nationContribute;
    }

    /// <summary>
    /// The sound plays even when the click is blocked. It runs the same tries and diamond checks as
    /// a single flip, but without the record check, then sends mode 1 with position 0 and closes
    /// the gate.
    /// </summary>
    public void OnClickOneClick(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700026, 0f);
        
        if (!canClickCard)
        {
            return;
        }

        CampThroughProxy campThroughProxy = Game.GetProxy<CampThroughProxy>(CampThroughProxy.NAME);
        NGAckCampThroughInfo msg = campThroughProxy.campThroughInfo;

        if (msg.remainTimeofNums <= 0)
        {
            InitNums();
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampThroughUI00000023"));
            
            return;
        }
        
        if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, oneCardCostNum, false))
        {
            return;
        }
        
        if (oneCardCostNum > 0)
        {
            PlayerProxy playerProxy = Game.GetProxy<PlayerProxy>(PlayerProxy.NAME);
            playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.CAMP_THROUGH, 1, oneCardCostNum);
        }
        
        campThroughProxy.SendReqStartCampThrough(curTollgateID, 1, 0);
        canClickCard = false;
    }

    /// <summary>
    /// Called after the card move animation. It shows the controls, refreshes with canShowInfo set,
    /// and opens clicks even in the fresh-start case where ShowCampThrough left them as they were.
    /// </summary>
    public void PlayCardMoveAnimEnd()
    {
        oneClickBtn.gameObject.SetActive(true);
        oneCardCostObj.gameObject.SetActive(true);
        titleLabel.gameObject.SetActive(true);
        ShowCampThrough(true);

        canClickCard = true;
    }

    /// <summary>
    /// Takes the tollgate from the reply. When the scene component reports the turn animation
    /// started, it locks clicks and hides the one-click button and cost until a later refresh. With
    /// no table row for the tollgate, only curTollgateID changes.
    /// </summary>
    public void ShowTurnCardAnim(NGAckStartCampThrough msg)
    {
        curTollgateID = msg.tollgateID;
        CampThrough campThrough = DBStore.instance.getCampThrough((int)curTollgateID);
        if (campThrough != null)
        {
            bool isSucess = mCampThroughSceneComp.ShowTurnCardAnim(msg);
            if (isSucess)
            {
                canClickCard = false;

                oneClickBtn.gameObject.SetActive(false);
                oneCardCostObj.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// A reset is refused while tries remain or when the daily limit is used up. For example, a
    /// limit of 3 with 3 resets used gives a remainCount of 0. The cost is recomputed just before
    /// the diamond check so it matches the current resetNums; the diamonds are then charged and the
    /// reset request is sent.
    /// </summary>
    public void OnClickReset(GameObject go)
    {
        CampThrough campThrough = DBStore.instance.getCampThrough((int)curTollgateID);

        CampThroughProxy campThroughProxy = Game.GetProxy<CampThroughProxy>(CampThroughProxy.NAME);

        if (campThroughProxy.campThroughInfo.remainTimeofNums > 0)
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampThroughUI00000025"));
            return;
        }

        int remainCount = mTotalResetCount - campThroughProxy.campThroughInfo.resetNums;
        if(remainCount <= 0)
        {
            Debug.Log("今天重置次数已用完！");
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampThroughUI00000024"));
            return;
        }

        InitNums();

        if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, resetCampCost, false))
        {
            return;
        }
        
        if (resetCampCost > 0)
        {
            PlayerProxy playerProxy = Game.GetProxy<PlayerProxy>(PlayerProxy.NAME);
            playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.CAMP_THROUGH_RESET, 1, resetCampCost);
        }

        campThroughProxy.SendReqResetCampThrough();
    }

    public void ShowTitle(int levelID)
    {
        // Fills the CampThroughUI00000019 template with "level/end"; for example, level 4 with
        // endThroughID 15 gives "4/15".
        titleLabel.text = Game.GetLanguageByKeyValue("CampThroughUI00000019", new object[] { (levelID.ToString() + "/" + CampThroughProxy.endThroughID.ToString()) });
    }
}
