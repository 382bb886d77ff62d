/*
 * Drives the lottery screen. Init takes the server's lottery info and fills in the countdown, the
 * next tier's cost, VIP requirement and largest prize, and the winners list. The lottery button
 * sends a draw request, and RefreshData hands the result to LotteryEffectWnd. Closing that window
 * calls boxCallback, which updates the stored info's time and tier and feeds it back into Init.
 * Update counts the remaining time down each frame. A winners list of five or more scrolls upward
 * on a timer through TextData, TweenPos and tweenCallBack, which together keep each row's name
 * equal to its slot index.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;

public class LotteryWndComponent:MonoBehaviour
{
    private const int ROLLNUM = 5;
    public GameObject m_close;
    public UILabel m_time;
    public UILabel m_day;
    public UILabel m_maygetDiam;
    public UILabel m_needDiam;
    public UILabel m_allDiam;
    public GameObject m_lotteryBtn;
    public GameObject m_rollview;
    public GameObject m_effectWnd;
    public UITexture bg_day;
    public UITexture bg_night;
    public UISprite m_diamSpri;
    
    PlayerProxy playerproxy;
    NGAckLotteryInfo lotteryinfo = new NGAckLotteryInfo();

    /// <summary>
    /// Seconds left in the current day; day holds the whole days, and together they make up the
    /// remaining time.
    /// </summary>
    float countDown;
    List<Vector3> posList = new List<Vector3>();
    /// <summary>
    /// Read from lottery base row 2 in Awake. It is used both as the scroll interval and as each
    /// row's tween length, so a row finishes moving just as the next step starts.
    /// </summary>
    float viewGap;
    int rollCount;
    
    List<NGTUserLottery> rollData = new List<NGTUserLottery>(); 
    int day;
    int needvipLevel;
    int needDiam;
    bool getMax = false;
    bool isInfoGet = false;
    /// <summary>
    /// Set when a request is sent and cleared in RefreshData, so repeated clicks send no second
    /// request while one is pending.
    /// </summary>
    bool isClick = false;
    /// <summary>
    /// Makes HandleRoll run once, whichever of Start or Init sees the info first; a second run
    /// would start another InvokeRepeating.
    /// </summary>
    bool hasHandleRoll = false;
    
    void Awake()
    {
        
        LotteryBase vlb = DBStore.instance.getLotteryBase(2);
        viewGap = vlb.Value;
        // Five row slots from top (y 60) to bottom (y -60), 30 apart; slot i is where the row
        // named i sits.
        posList.Add(new Vector3(0,60,0));
        posList.Add(new Vector3(0,30,0));
        posList.Add(new Vector3(0,0,0));
        posList.Add(new Vector3(0,-30,0));
        posList.Add(new Vector3(0,-60,0));
        
        Vector2 wndSize = Game.GetUIManager().GetUIRootSize();

        int state = 0;
        List<Rising> Risingdb = new List<Rising>(DBStore.instance.RisingDic ().Values);
        int sRemainTime=0;
        sRemainTime = Game.GetTimeManager().serverRemainTime();
        // Keeps the state of the last row in table order whose Time is below the server remaining
        // time. If none matches, state stays 0 and neither background is changed.
        for (int i = 0; i<Risingdb.Count; i++)
            if (sRemainTime > Risingdb [i].Time)
                state = Risingdb [i].State;
        if(state == 1){
            bg_day.gameObject.SetActive(true);
            bg_night.gameObject.SetActive(false);
            // Sized 8 pixels wider and taller than the UI root.
            bg_day.SetDimensions((int)wndSize.x+8,(int)wndSize.y+8);
        }
        else if(state == 2){
            bg_day.gameObject.SetActive(false);
            bg_night.gameObject.SetActive(true);
            bg_night.SetDimensions((int)wndSize.x+8,(int)wndSize.y+8);
        }
    }
    
    
    
    // Use this for initialization
    void Start ()
    {
        UIEventListener.Get(m_lotteryBtn).onClick = onClickLotteryBtn;
        // Covers the case where Init has already run before Start.
        if(!hasHandleRoll && isInfoGet)
        {
            HandleRoll();
            hasHandleRoll = true;
        }
    }

    void HandleRoll()
    {
        // Five or more entries scroll. With fewer, rows named 1 to 4 show entries 0 to 3 and rows
        // past the data are hidden; for example, 2 entries fill rows 1 and 2 and hide rows 3 and
        // 4.
        if(rollData.Count >= 5)
        {
            InvokeRepeating("TextData",0,viewGap);
        }
        else if(rollData.Count < 5)
        {
            for (int i = 0; i < 4; i++)
            {
                GameObject go = PublicFunction.FindChildByNameInTager(m_rollview,(i+1).ToString()).gameObject;
                if(null != go)
                {
                    if(i+1 <= rollData.Count)
                    {
                        go.SetActive(true);
                        UILabel name = PublicFunction.FindChildByNameInTager(go,"nameLabel").GetComponent<UILabel>();
                        UILabel coin = PublicFunction.FindChildByNameInTager(go,"coinLabel").GetComponent<UILabel>();
                        name.text = "[b]" + rollData[i].name;
                        coin.text = "[b]" + rollData[i].unDiamondCount;
                    }
                    else
                    {
                        go.SetActive(false);
                    }
                    
                }
            }
            
        }
    }
    
    void Update()
    {
        if(isInfoGet)
        {
            // When the last day runs out, promotion 6001 is marked closed and
            // EVENT_RECRUIT_GET_INFO_BACK is sent, on every frame while this holds.
            if(countDown < 0 && day == 0)
            {
                PromotionsProxy proxy = (Facade.Instance.RetrieveProxy(PromotionsProxy.NAME) as PromotionsProxy);
                if(proxy.PromotionISOpenDic.ContainsKey(6001))
                {
                    proxy.PromotionISOpenDic[6001] = false;
                }
                Facade.Instance.SendNotification(NotifyID.EVENT_RECRUIT_GET_INFO_BACK);
            }
            else if(countDown < 0 && day > 0)
            {
                // Rolls over to the next day; for example, day 2 with countDown just below 0
                // becomes day 1 with 86400 seconds.
                day--;
                countDown = 24 * 3600;
                m_day.text = "[b]" + day.ToString();
                m_time.text = "[b]" + PublicFunction.TransTimeSecondIntToString((int)countDown);
            }
            else
            {
                countDown -= Time.deltaTime;
                m_time.text = "[b]" + PublicFunction.TransTimeSecondIntToString((int)countDown);
            }
        }
        
    }
    
    public void Init(NGAckLotteryInfo data)
    {
        lotteryinfo = data;
        // Splits the remaining seconds into whole days and a remainder; for example, 90000 gives
        // day 1 and countDown 3600.
        day = (int)data.unRemainTimeSeconds / (3600 * 24);
        countDown = (float)((data.unRemainTimeSeconds)%(3600 * 24));
        isInfoGet = true;
        m_day.text = "[b]" + day.ToString();
        m_time.text = "[b]" + PublicFunction.TransTimeSecondIntToString((int)countDown);
        rollData.Clear();
        rollData.AddRange(data.unUserListSize);
        
        playerproxy = (Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy);
        Lottery db = null;
        // The next draw uses tier unCurLottery+1. Past the last table entry there is nothing to
        // buy, so needDiam becomes 0 and the cost and prize labels are hidden.
        if(data.unCurLottery+1 > DBStore.instance.LotteryDic().Count)
        {
            needDiam = 0;
            m_maygetDiam.gameObject.SetActive(false);
            m_needDiam.gameObject.SetActive(false);
        }
        
        else
        {
            m_maygetDiam.gameObject.SetActive(true);
            m_needDiam.gameObject.SetActive(true);
            db = DBStore.instance.getLottery((int)data.unCurLottery+1);
            needvipLevel = db.VIP;
            // Only the first cost entry is used as the price.
            needDiam = db.Cost[0].count;
            m_needDiam.text = "[b]" + db.Cost[0].count;
            m_maygetDiam.text = "[b]" + db.Largest;
        }
        // Shows the diamond total the player proxy holds at this call.
        m_allDiam.text = "[b]" + playerproxy.playerBaseInfo.diamond;

        if(!hasHandleRoll && isInfoGet)
        {
            HandleRoll();
            hasHandleRoll = true;
        }
    }

    public void RefreshData(NGAckRequestLottery getdata)
    {
        // Server replied, so another request is allowed; a refused draw has no prize to show.
        isClick = false;
        if(getdata == null)
        {
            return;
        }
        m_effectWnd.SetActive(true);
        // The effect window shows unDiamondCount from the reply.
        m_effectWnd.GetComponent<LotteryEffectWnd>().ShowEffect((int)getdata.unDiamondCount);
    }

    public void boxCallback()
    {
        m_diamSpri.gameObject.SetActive(true);
        // Rebuilds the remaining time from the live countdown so Init resumes where the timer is;
        // for example, day 1 and countDown 3599.5 give 3599 + 86400 = 89999 seconds. It then moves
        // to the next tier without asking the server.
        lotteryinfo.unRemainTimeSeconds = (uint)countDown + (uint)(day * 24*3600);
        lotteryinfo.unCurLottery = lotteryinfo.unCurLottery + 1;
        Init(lotteryinfo);
    }
    
    void onClickLotteryBtn(GameObject obj)
    {
        // Checks run in this order: pending request, diamonds, tier limit, VIP level. After the
        // last tier needDiam is 0, so the diamond check passes and the tier-limit tip is shown.
        Game.GetAudioManager().PlayUIAudio(1001);
        if(isClick)
        {
            return;
        }
        if(playerproxy.playerBaseInfo.diamond < needDiam)
        {
            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("RecruitCode00000011"), HandleTwoSure); //是否充值
            return;
        }
        if(lotteryinfo.unCurLottery+1 > DBStore.instance.LotteryDic().Count)
        {
            Facade.Instance.SendNotification(NotifyID.MSGTIP_UPDATE, Game.GetLanguageByKey("Lottery1000009"));
            return;
        }
        
        if(playerproxy.playerBaseInfo.vipLevel >= needvipLevel)
        {
            LotteryProxy.SendReqLottery(lotteryinfo.unCurLottery+1);

            isClick = true;
        }
        else
        {
            Facade.Instance.SendNotification(NotifyID.MSGTIP_UPDATE, string.Format(Game.GetLanguageByKey("Lottery1000008"), needvipLevel));
        }
    }

    void HandleTwoSure()
    {
        // Opens the VIP window on the recharge panel at the top UI layer, but only when
        // PlayerInfoCheck returns true.
        if(ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND,1,false))
        {
            VIPProxy.mPanelRechargeSign=true;
            Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, true, null, EUILayer.MaxLayer);
        }
        
    }
    
    
    void TextData()
    {
        for (int i = 0; i < 5; i++)
        {
            GameObject go = PublicFunction.FindChildByNameInTager(m_rollview,i.ToString()).gameObject;
            
            if(null != go)
            {
                
                UILabel name = PublicFunction.FindChildByNameInTager(go,"nameLabel").GetComponent<UILabel>();
                UILabel value = PublicFunction.FindChildByNameInTager(go,"Label").GetComponent<UILabel>();
                UILabel coin = PublicFunction.FindChildByNameInTager(go,"coinLabel").GetComponent<UILabel>();
                // Row i shows entry (rollCount+i) wrapped at the list size; for example, with 6
                // entries and rollCount 4, row 3 gets 7 - 6 = entry 1.
                if(rollCount + i > rollData.Count-1)
                {
                    name.text = "[b]" + rollData[rollCount + i - rollData.Count].name;
                    coin.text = "[b]" + rollData[rollCount + i - rollData.Count].unDiamondCount;
                }
                else
                {
                    name.text = "[b]" + rollData[rollCount + i].name;
                    coin.text = "[b]" + rollData[rollCount + i].unDiamondCount;
                }
                
                // Row 3 moves into slot 2, the middle (y 0), so the entry landing there is fully
                // opaque and the rest are dimmed to 0.7.
                if(i == 3)
                {
                    name.alpha = 1;
                    coin.alpha = 1;
                    value.alpha = 1;
                }
                else
                {
                    name.alpha = 0.7f;
                    coin.alpha = 0.7f;
                    value.alpha = 0.7f;
                }
                
                // Row 0 is at the top and jumps straight to the bottom slot; every other row
                // slides up one slot.
                if(i-1 < 0)
                {
                    TweenPos(go,posList[4],posList[4]);
                }
                else
                {
                    TweenPos(go,posList[i],posList[i-1]);
                }
            }
        }
        // rollCount wraps at the data count, so the list cycles through every entry.
        rollCount++;
        if(rollCount == rollData.Count)
        {
            rollCount = 0;
        }
    }
    
    /// <summary>
    /// Replaces any position tween already on the row with a new one from fromPos to toPos.
    /// </summary>
    void TweenPos(GameObject obj,Vector3 fromPos,Vector3 toPos)
    {
        
        TweenPosition tween;
        
        if(null == obj.GetComponent<TweenPosition>())
        {
            tween = obj.AddComponent<TweenPosition>();
        }
        else
        {
            GameObject.Destroy(obj.GetComponent<TweenPosition>());
            tween = obj.AddComponent<TweenPosition>();
        }
        
        tween.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0));
        tween.from = fromPos;
        tween.to = toPos;
        tween.duration = viewGap;
        tween.ignoreTimeScale = false;
        tween.style = UITweener.Style.Once;
        EventDelegate.Add(tween.onFinished, delegate(){tweenCallBack(obj);});
    }
    
    /// <summary>
    /// Renames the row to match the slot it moved into: "3" becomes "2", and "0" wraps to "4"
    /// because it went to the bottom. A name that is not a number parses as 0 and also becomes "4".
    /// </summary>
    void tweenCallBack(GameObject obj)
    {
        int num = 0;
        int.TryParse(obj.name, out num);
        if(num-1 < 0)
        {
            num = 5;
        }
        obj.name = (num-1).ToString();
    }
    
}
