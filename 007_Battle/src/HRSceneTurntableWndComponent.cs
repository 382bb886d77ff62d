/*
 * Runs a lucky-turntable window. It requests the wheel's base info and a prize log from
 * LegionCheckpointProxy. When its public reply handlers run, it fills slot icons, counts, prices,
 * star tickets, the prize pool and a scrolling log from that proxy. A spin click sets the startZ
 * busy flag and asks the proxy for one or ten draws; the result handler either animates the "List"
 * wheel and a pointer or, when the skeep object is active, goes straight to the result. Tween
 * finish callbacks and Invoke calls find OverMoveEvent, OverMove10Event, OverShowMove and
 * InvockRepead by name, so those names must stay as they are. Finishing a spin flies the single
 * prize to the bag or opens a bag-tip window for ten, then clears startZ.
 */
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HRSceneTurntableWndComponent : MonoBehaviour
{
    public bool DebugSign = true;
    public List<string> strlist = new List<string>();
    private LegionCheckpointProxy proxy;
    private UILabel LabelList;
    private UILabel LesstimeLabelDay;
    private UILabel LesstimeLabelHour;
    /// <summary>
    /// Seconds left, counted down by oneSecondRun; once it falls below zero the next tick closes
    /// the window.
    /// </summary>
    public long Lesstime;
    /// <summary>
    /// Item id that marks the jackpot prize; log lines and ten-draw results are matched against it,
    /// and OverMove10 keeps it out of the bag list.
    /// </summary>
    private int specialAwardID = 161001;
    /// <summary>
    /// Slot number that carries the jackpot in a two-entry draw result; the other entry is the slot
    /// the wheel lands on.
    /// </summary>
    private int specialslotID = 0x7e0;
    public UILabel luckyStar;
    public UILabel awardPond;
    public GameObject skeep;
    public GameObject effects;
    public UILabel OnceAddLabel;
    public GameObject specialAwardPanel;
    public UILabel specialAwardDiamond;
    /// <summary>
    /// Jackpot amount from the current draw, 0 when there is none; it gates the special-award panel
    /// and is subtracted from the local prize pool.
    /// </summary>
    private int specialAwardCount;
    public GameObject closeCurBtn;
    public GameObject SpriteZhen;
    private TweenRotation zhenRotation;
    /// <summary>
    /// Holds the two rotating tips built in RetrunAckPanelRecordTurntable; tipsStartIndex picks the
    /// next one.
    /// </summary>
    private List<string> tipsLists = new List<string>();
    private int tipsStartIndex;
    /// <summary>
    /// Makes the first InvockRepead tick only fade a tip in, with no fade-out before it.
    /// </summary>
    private bool firstOpen = true;
    /// <summary>
    /// Tells OnClickCloseCurPanel whether the pending result came from a single draw or a ten draw.
    /// </summary>
    private bool isOnClickOnce;
    public int test;

    /// <summary>
    /// Index of the first log line shown in the scrolling list; OverShowMove advances and wraps it.
    /// </summary>
    private int showSign;
    /// <summary>
    /// Star tickets owned; while this is above zero a draw is allowed without the diamond check.
    /// </summary>
    private uint havenum;
    /// <summary>
    /// Prize pool shown on screen, kept as a local estimate between server values.
    /// </summary>
    private int awardPondValue;
    /// <summary>
    /// Pool growth per draw; the default is replaced by the server's unEachAdd.
    /// </summary>
    private int OnceAdd = 8;
    /// <summary>
    /// Slot the single draw lands on; it is also used to find that slot's icon for the fly-to-bag
    /// effect.
    /// </summary>
    private int now;
    /// <summary>
    /// Busy flag: true from a spin request until the result is handled, and it blocks new spins and
    /// closing.
    /// </summary>
    private bool startZ;
    private List<int> giftlist10;
    /// <summary>
    /// Entries of the last multi-draw result; OverMove10 walks this many entries of the proxy's
    /// roulette list.
    /// </summary>
    private List<PIDCOUNT> nows = new List<PIDCOUNT>();

    private void Start()
    {
        // Key presses routed here go to DealClickUIButtonAndr, which pops this callback when it
        // closes the window.
        Game.Instance().PushKeyPressedCallBack(() =>
        {
            this.DealClickUIButtonAndr();
        });
        this.DebugSign = false;
        this.zhenRotation = this.SpriteZhen.GetComponent<TweenRotation>();
        // Includes inactive children, so buttons hidden at start still get the generic click
        // handler.
        BoxCollider[] comsd = base.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider bc in comsd)
        {
            UIEventListener listener = UIEventListener.Get(bc.gameObject);
            listener.onClick = new UIEventListener.VoidDelegate(this.DealClickUIButton);
        }
        // Assigned after the loop. If closeCurBtn carries a collider, this handler then replaces
        // the generic one, because onClick is assigned, not added to.
        UIEventListener.Get(this.closeCurBtn).onClick = new UIEventListener.VoidDelegate(this.OnClickCloseCurPanel);
        this.LesstimeLabelDay = PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "LabelDay");
        this.LesstimeLabelHour = PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "LabelHour");
        this.LabelList = PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "PanelShow/LabelList");
        this.proxy = Facade.Instance.RetrieveProxy(LegionCheckpointProxy.NAME) as LegionCheckpointProxy;
        // These requests fill the proxy lists that RetrunAckPanelRecordTurntable and
        // ReturnAckPanelLog read.
        this.proxy.SendReqRouletteBaseInfo();
        this.proxy.SendReqRouletteLog();
    }

    /// <summary>
    /// Rebuilds strlist from the proxy's roulette log and redraws the list. Each line is the
    /// localized template with the entry's name in {0} and the item name in {1}, plus a count
    /// suffix.
    /// </summary>
    public void ReturnAckPanelLog()
    {
        this.strlist.Clear();
        string countTip = null;
        foreach (TGlobalRouletteLog roulLog in this.proxy.mRouletteLogList)
        {
            // Zero or less adds no suffix. Counts of 1000 or more are shown in whole thousands by
            // integer division, e.g. 2500 becomes ×2k.
            if (roulLog.count <= 0)
            {
                countTip = null;
            }
            else if (roulLog.count < 0x3e8)
            {
                countTip = string.Format("[3CFFDC]×{0}[-]", roulLog.count);
            }
            else
            {
                countTip = string.Format("[3CFFDC]×{0}k[-]", roulLog.count / 0x3e8);
            }
            string layerName = roulLog.szName;
            string itemName;
            // The jackpot item gets its own localized title instead of an item-table lookup.
            if (roulLog.itemid != this.specialAwardID)
            {
                string itemKey = DBStore.instance.ItemDic()[(int)roulLog.itemid].ItemName;
                itemName = Game.GetLanguageByKey(itemKey);
            }
            else
            {
                itemName = string.Format(Game.GetLanguageByKey("CampMineTitle00031"), string.Empty);
            }
            this.strlist.Add(string.Format(Game.GetLanguageByKey("LuckyTurntable006") + countTip, layerName, itemName));
        }
        this.InitListData();
    }

    /// <summary>
    /// Fills each wheel slot's count label and icon from the base info. It then resets the jackpot
    /// effect, the panel and the tip cycle, and restarts the tip timer before redrawing prices,
    /// pool and tickets.
    /// </summary>
    public void RetrunAckPanelRecordTurntable()
    {
        this.specialAwardCount = 0;
        foreach (TRouletteBase trb in this.proxy.mRouletteBaseList.Values)
        {
            // Uses the same count format as the log: zero or less clears the label, and 1000 or
            // more shows thousands, e.g. 12000 becomes ×12k.
            if (trb.count <= 0)
            {
                PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, string.Format("List/{0}/Pic/Num", trb.slotid)).text = null;
            }
            else if (trb.count < 0x3e8)
            {
                PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, string.Format("List/{0}/Pic/Num", trb.slotid)).text = string.Format("[b]×{0}", trb.count);
            }
            else
            {
                PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, string.Format("List/{0}/Pic/Num", trb.slotid)).text = string.Format("[b]×{0}k", trb.count / 0x3e8);
            }
            this.SetPic(PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, string.Format("List/{0}/Pic", trb.slotid)).gameObject, (int)trb.itemid, 20, IconType.ItemIcon);
        }
        this.effects.SetActive(false);
        this.specialAwardPanel.SetActive(false);
        // Cancelled before the InvokeRepeating below, so repeated base-info replies do not stack
        // several tip timers.
        base.CancelInvoke("InvockRepead");
        ((UITweener)this.OnceAddLabel.GetComponent<TweenColor>()).ResetToBeginning();
        this.tipsStartIndex = 0;
        this.firstOpen = true;
        this.OnceAdd = (int)this.proxy.mNGAckRouletteBaseInfo.unEachAdd;
        int denom = 100000;
        // Integer arithmetic on the rate, e.g. 25000 gives 25000 × 100 / 100000 = 25 for the tip
        // text.
        int tipint = (int)(this.proxy.mNGAckRouletteBaseInfo.unTopPrizeRate * 100u) / denom;
        if (this.tipsLists.Count != 0)
        {
            this.tipsLists.Clear();
        }
        this.tipsLists.Add(string.Format(Game.GetLanguageByKey("LuckDes00004"), tipint));
        this.tipsLists.Add(string.Format(Game.GetLanguageByKey("LuckDes00002"), this.OnceAdd));
        // The first tick runs at once and then every 4 s; see InvockRepead.
        base.InvokeRepeating("InvockRepead", 0f, 4f);
        this.InitData();
    }

    /// <summary>
    /// Cycles the tips. The first tick only fades a tip in. Every later tick fades the current tip
    /// out and starts showTipsIE, which fades the next tip in one second later.
    /// </summary>
    private void InvockRepead()
    {
        if (this.firstOpen)
        {
            this.firstOpen = false;
            this.showTips();
        }
        else
        {
            ((UITweener)this.OnceAddLabel.GetComponent<TweenColor>()).ResetToBeginning();
            this.OnceAddLabel.GetComponent<TweenColor>().from = (Color)(new Color32(0xf8, 0xf2, 200, 0xff));
            this.OnceAddLabel.GetComponent<TweenColor>().to = (Color)(new Color32(0xf8, 0xf2, 200, 0));
            ((UITweener)this.OnceAddLabel.GetComponent<TweenColor>()).PlayForward();
            base.StartCoroutine(this.showTipsIE());
        }
    }

    /// <summary>
    /// Fades the label from transparent to opaque with the next tip. Any index above 1 wraps to 0,
    /// so with two tips the order is 0, 1, 0, 1.
    /// </summary>
    private void showTips()
    {
        ((UITweener)this.OnceAddLabel.GetComponent<TweenColor>()).ResetToBeginning();
        this.OnceAddLabel.GetComponent<TweenColor>().from = (Color)(new Color32(0xf8, 0xf2, 200, 0));
        this.OnceAddLabel.GetComponent<TweenColor>().to = (Color)(new Color32(0xf8, 0xf2, 200, 0xff));
        if (this.tipsStartIndex > 1)
        {
            this.tipsStartIndex = 0;
        }
        this.OnceAddLabel.text = this.tipsLists[this.tipsStartIndex];
        ((UITweener)this.OnceAddLabel.GetComponent<TweenColor>()).PlayForward();
        this.tipsStartIndex++;
    }

    private IEnumerator showTipsIE()
    {
        yield return new WaitForSeconds(1f);
        this.showTips();
    }

    /// <summary>
    /// Dispatches a draw result by entry count. One entry is a plain single draw, two entries are a
    /// single draw plus a jackpot slot, and more than two take the ten-draw path. No entries
    /// releases the busy flag so the buttons work again.
    /// </summary>
    public void RetrunAckTurnPanelTurntable()
    {
        this.specialAwardCount = 0;
        if (this.proxy.mRouletteList.Count == 1)
        {
            this.RetrunAckTurnPanelTurntable(this.proxy.mRouletteList[0].slot);
        }
        else if (this.proxy.mRouletteList.Count == 2)
        {
            // In the two-entry case, the entry on specialslotID supplies the jackpot amount and
            // the other gives the landing slot; if neither is on specialslotID, the second one is
            // used.
            uint now = 0;
            for (int i = 0; i < 2; i++)
            {
                if (this.proxy.mRouletteList[i].slot == this.specialslotID)
                {
                    this.specialAwardCount = (int)this.proxy.mRouletteList[i].ic.count;
                    // With skip on, the effect shows now; otherwise it waits 4 s, inside the 5 s
                    // wheel tween.
                    if (this.skeep.activeSelf)
                    {
                        this.ShowEffect();
                    }
                    else
                    {
                        base.StartCoroutine(this.ShowEffects(4f));
                    }
                }
                else
                {
                    now = this.proxy.mRouletteList[i].slot;
                }
            }
            this.RetrunAckTurnPanelTurntable(now);
        }
        else if (this.proxy.mRouletteList.Count > 2)
        {
            this.RetrunAckTurnPanelTurntable(this.proxy.mRouletteList);
        }
        else
        {
            this.startZ = false;
            Debug.LogWarning("IDCOUNT ERROR = " + this.proxy.mRouletteList.Count);
        }
    }

    /// <summary>
    /// Shows the jackpot particle object, clears PFixParticle.mInitFlag and plays a sound.
    /// </summary>
    private void ShowEffect()
    {
        this.effects.SetActive(true);
        this.effects.GetComponent<PFixParticle>().mInitFlag = false;
        Game.GetAudioManager().PlayUIAudio(0x3fa, 0f);
    }

    private IEnumerator ShowEffects(float time = 4f)
    {
        yield return new WaitForSeconds(time);
        this.ShowEffect();
    }

    /// <summary>
    /// havenum is unsigned, so the test only catches zero, which shows an empty label.
    /// </summary>
    private void InitStarHaveNum()
    {
        this.havenum = 0;
        this.havenum = this.proxy.mNGAckRouletteBaseInfo.unPrizeTickets;
        if (this.havenum <= 0)
        {
            this.luckyStar.text = string.Empty;
        }
        else
        {
            this.luckyStar.text = string.Format("[b]{0}", this.havenum);
        }
    }

    /// <summary>
    /// Turns the skip toggle off and resets the pool to the server value, then redraws prices and
    /// the ticket count, all from mNGAckRouletteBaseInfo.
    /// </summary>
    private void InitData()
    {
        this.InitSkeepBtn();
        this.InitAwardPond(0);
        this.InitBtnShow();
        this.InitStarHaveNum();
    }

    private void InitBtnShow()
    {
        PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "BtnTurn1/LabelGold").text = string.Format("[b]{0}", this.proxy.mNGAckRouletteBaseInfo.unOncePrice);
        PublicFunction.GetComponentByLocalPath<UILabel>(base.gameObject, "BtnTurn10/LabelGold").text = string.Format("[b] {0}", this.proxy.mNGAckRouletteBaseInfo.unTenPrice);
    }

    private void InitSkeepBtn()
    {
        this.skeep.SetActive(false);
    }

    /// <summary>
    /// times selects the update. 0 takes the server pool; 1 and 10 add that many OnceAdd and
    /// subtract any jackpot paid. E.g. pool 5000, OnceAdd 8 and a 300 jackpot give 5000 + 80 − 300
    /// = 4780 after ten draws. Any other value changes nothing.
    /// </summary>
    private void InitAwardPond(int times = 0)
    {
        if (times == 0)
        {
            this.awardPondValue = (int)this.proxy.mNGAckRouletteBaseInfo.unPrizePool;
            this.awardPond.text = string.Format("[b]{0}", this.awardPondValue);
        }
        else if (times == 1)
        {
            this.awardPondValue += this.OnceAdd;
            this.awardPondValue -= this.specialAwardCount;
            this.awardPond.text = string.Format("[b]{0}", this.awardPondValue);
        }
        else if (times == 10)
        {
            this.awardPondValue += this.OnceAdd * 10;
            this.awardPondValue -= this.specialAwardCount;
            this.awardPond.text = string.Format("[b]{0}", this.awardPondValue);
        }
    }

    /// <summary>
    /// Replaces the local estimate with the proxy's pool value, so later InitAwardPond steps build
    /// on it.
    /// </summary>
    public void RefreshAwardPond()
    {
        this.awardPondValue = this.proxy.mRouletteAwardPondValue;
        this.awardPond.text = string.Format("[b]{0}", this.awardPondValue);
    }

    /// <summary>
    /// Redraws the log label. Above six entries it shows a seven-line window that starts at
    /// showSign and wraps with modulo, e.g. 9 entries with showSign 5 show entries 5, 6, 7, 8, 0,
    /// 1, 2. Six or fewer are all listed.
    /// </summary>
    private void InitListData()
    {
        this.LabelList.text = null;
        if (this.strlist.Count > 6)
        {
            Vector3 scrollFrom = new Vector3(-156f, 85f, 0f);
            Vector3 scrollTo = new Vector3(-156f, 115f, 0f);
            // The existing tween is kept when present, so a redraw does not start a second scroll
            // loop.
            if (this.LabelList.GetComponent<TweenPosition>() == null)
            {
                this.addTweenPosition(this.LabelList.gameObject, scrollFrom, scrollTo);
            }
            for (int j = 0; j < 7; j++)
            {
                int signMove = this.showSign + j;
                if ((this.showSign + j) >= this.strlist.Count)
                {
                    if ((this.showSign + j) == 0)
                    {
                        signMove = (this.showSign + j) - this.strlist.Count;
                    }
                    else
                    {
                        signMove = (this.showSign + j) % this.strlist.Count;
                    }
                }
                this.LabelList.text = string.Format("{0}{1}{2}", this.LabelList.text, this.strlist[signMove], "\n");
            }
        }
        else
        {
            for (int i = 0; i < this.strlist.Count; i++)
            {
                this.LabelList.text = string.Format("{0}{1}{2}", this.LabelList.text, this.strlist[i], "\n");
            }
        }
    }

    /// <summary>
    /// Ticks the countdown by one second per call. The day label gets Lesstime / 86400 and the hour
    /// label the remainder, e.g. 90062 is decremented to 90061, shown as 1 day with 3661 s passed
    /// to TransTimeSecondIntToString.
    /// </summary>
    private void oneSecondRun()
    {
        if (this.Lesstime >= 0L)
        {
            this.Lesstime -= (long)1;
            this.LesstimeLabelDay.text = string.Format(Game.GetLanguageByKey("LuckyTurntable005"), (int)(this.Lesstime / ((long)0x15180)));
            this.LesstimeLabelHour.text = string.Format("[b]{0}", PublicFunction.TransTimeSecondIntToString(this.Lesstime % 0x15180L));
        }
        else
        {
            PromotionsProxy proxy = Facade.Instance.RetrieveProxy(PromotionsProxy.NAME) as PromotionsProxy;
            // Guarded with ContainsKey so the indexer does not add a new key for a promotion that
            // is not listed.
            if (proxy.PromotionISOpenDic.ContainsKey(0x2329))
            {
                proxy.PromotionISOpenDic[0x2329] = false;
            }
            Facade.Instance.SendNotification(0x200019);
            Game.GetUIManager().CloseWnd(PlayerTurntableWnd.NAME, false);
        }
    }

    /// <summary>
    /// Puts an item icon under a slot's Pic object. A child already named BtnIcon is passed to
    /// GetIconByKey, otherwise null is. The result is reparented, zeroed, scaled to 0.8 and named
    /// BtnIcon, the name SetPic, DealClickUIButton and OverMove look for.
    /// </summary>
    private GameObject SetPic(GameObject objs, int id, int ph, IconType icon)
    {
        bool isFind = false;
        GameObject outPut = null;
        Transform tran = objs.transform;
        for (int i = 0; i < tran.childCount; i++)
        {
            GameObject tmp = tran.GetChild(i).gameObject;
            if (tmp.name == "BtnIcon")
            {
                outPut = Game.GetResourceManager().GetIconByKey(tmp, id, icon, ph, IconSize.Fine);
                isFind = true;
            }
        }
        if (!isFind)
        {
            outPut = Game.GetResourceManager().GetIconByKey(outPut, id, icon, ph, IconSize.Fine);
        }
        outPut.transform.parent = objs.transform;
        outPut.transform.localPosition = Vector3.zero;
        outPut.transform.localEulerAngles = Vector3.zero;
        outPut.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        outPut.name = "BtnIcon";
        // Icons created after Start were not hooked there, so the collider and click handler are
        // set here to reach the BtnIcon branch of DealClickUIButton.
        outPut.GetComponent<BoxCollider>().enabled = true;
        UIEventListener listener = UIEventListener.Get(outPut.gameObject);
        listener.onClick = new UIEventListener.VoidDelegate(this.DealClickUIButton);
        return outPut;
    }

    /// <summary>
    /// Runs when the single-draw wheel tween finishes. A jackpot with skip off shows the award
    /// panel first, and its close button then runs OverMove; otherwise the prize is finished at
    /// once.
    /// </summary>
    private void OverMoveEvent()
    {
        if (this.specialAwardCount != 0)
        {
            if (!this.skeep.activeSelf)
            {
                base.StartCoroutine(this.ShowSpecialAwardPanel(0.001f));
            }
            else
            {
                this.OverMove();
            }
        }
        else
        {
            this.OverMove();
        }
    }

    /// <summary>
    /// Finishes a single draw. It flies the first result entry from the landed slot's icon into the
    /// bag through CampProxy, releases the busy flag and redraws the log. Without an icon, pos is
    /// left as initialized.
    /// </summary>
    private void OverMove()
    {
        Game.GetAudioManager().PlayUIAudio(700009, 0f);
        UIIconManager icon = PublicFunction.GetComponentByLocalPath<UIIconManager>(base.gameObject, string.Format("List/{0}/Pic/BtnIcon", this.now));
        PIDCOUNT giftTemp = this.proxy.mRouletteList[0];
        CampProxy campProxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
        ErrorCodeWnd.ItemCoinCollect toAdds = new ErrorCodeWnd.ItemCoinCollect();
        toAdds.collects.Clear();
        ErrorCodeWnd.ItemCoinCollectInfo collect2 = new ErrorCodeWnd.ItemCoinCollectInfo {
            tid = giftTemp.ic.id,
            type = 0
        };
        if (icon != null)
        {
            collect2.pos = icon.transform.position;
        }
        collect2.localScale = new Vector3(0.64f, 0.64f, 0.64f);
        collect2.count = (int) giftTemp.ic.count;
        toAdds.collects.Add(collect2);
        toAdds.useItemPos = true;
        toAdds.playItemScale = false;
        toAdds.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
        campProxy.SetFlyGift(toAdds);
        this.startZ = false;
        this.test++;
        this.InitListData();
    }

    /// <summary>
    /// Ten-draw counterpart of OverMoveEvent, with OverMove10 as the finish step.
    /// </summary>
    private void OverMove10Event()
    {
        if (this.specialAwardCount != 0)
        {
            if (!this.skeep.activeSelf)
            {
                base.StartCoroutine(this.ShowSpecialAwardPanel(0.001f));
            }
            else
            {
                this.OverMove10();
            }
        }
        else
        {
            this.OverMove10();
        }
    }

    /// <summary>
    /// Finishes a ten draw. It lists every result entry except the jackpot item in RecyclingProxy,
    /// applies the ten-draw pool change, sets the bag flags, opens PlayerBagTipWnd on the top layer
    /// and clears the busy flag. It walks nows.Count entries, so nows must come from the same
    /// result as mRouletteList.
    /// </summary>
    private void OverMove10()
    {
        RecyclingProxy proxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
        proxy.mRecyclingGoodsList.Clear();
        proxy.mRecyclingGoodsTips = Game.GetLanguageByKey("CampWar00000010");
        for (int i = 0; i < this.nows.Count; i++)
        {
            PIDCOUNT giftTemp = this.proxy.mRouletteList[i];
            HeroBaseInfo.RecycleItem temp = new HeroBaseInfo.RecycleItem();
            temp.tid = (int)giftTemp.ic.id;
            temp.count = (int)giftTemp.ic.count;
            if (temp.tid != this.specialAwardID)
            {
                proxy.mRecyclingGoodsList.Add(temp);
            }
            this.test++;
        }
        // The ten-draw pool update happens here at the end, while a single draw updates the pool
        // as soon as its result arrives.
        this.InitAwardPond(10);
        this.InitListData();
        PlayerBagProxy.CampResSign = true;
        PlayerBagProxy.CampResSignShow = true;
        Game.GetUIManager().OpenWnd(PlayerBagTipWnd.NAME, true, false, null, EUILayer.MaxLayer);
        this.startZ = false;
    }

    /// <summary>
    /// Scroll step run when the TweenPosition finishes. It advances the window by one line, redraws
    /// seven lines, wraps showSign back into range and re-adds the tween, which calls this method
    /// again a second later, so the list scrolls continuously.
    /// </summary>
    public void OverShowMove()
    {
        this.showSign++;
        this.LabelList.text = null;
        for (int j = 0; j < 7; j++)
        {
            int signMove = this.showSign + j;
            if ((this.showSign + j) >= this.strlist.Count)
            {
                if ((this.showSign + j) == 0)
                {
                    signMove = (this.showSign + j) - this.strlist.Count;
                }
                else
                {
                    signMove = (this.showSign + j) % this.strlist.Count;
                }
            }
            this.LabelList.text = string.Format("{0}{1}{2}", this.LabelList.text, this.strlist[signMove], "\n");
        }
        // Keeps showSign below the entry count, e.g. with 9 entries a showSign of 9 becomes 0.
        if (this.showSign >= this.strlist.Count)
        {
            this.showSign -= this.strlist.Count;
        }
        Vector3 scrollFrom = new Vector3(-156f, 85f, 0f);
        Vector3 scrollTo = new Vector3(-156f, 115f, 0f);
        // The label snaps back to y 85 and moves 30 units up to 115 on each step.
        this.addTweenPosition(this.LabelList.gameObject, scrollFrom, scrollTo);
    }

    /// <summary>
    /// Replaces any TweenPosition on obj with a fresh one-second tween from from to to, which
    /// follows Time.timeScale. Destroy only takes effect at the end of the frame, so the old
    /// component can still be found during this frame.
    /// </summary>
    private void addTweenPosition(GameObject obj, Vector3 from, Vector3 to)
    {
        if (obj.GetComponent<TweenPosition>() != null)
        {
            UnityEngine.Object.Destroy(obj.GetComponent<TweenPosition>());
        }
        obj.transform.localPosition = from;
        TweenPosition tp = obj.AddComponent<TweenPosition>();
        tp.from = from;
        tp.to = to;
        tp.duration = 1f;
        tp.delay = 0f;
        tp.ignoreTimeScale = false;
        EventDelegate time = new EventDelegate();
        time.target = this;
        // Looked up by name, so renaming OverShowMove breaks the scroll loop.
        time.methodName = "OverShowMove";
        ((UITweener) tp).onFinished.Add(time);
    }

    /// <summary>
    /// Back-key handler. It is ignored while a spin runs; otherwise it removes the callback pushed
    /// in Start, plays a sound and closes the window.
    /// </summary>
    private void DealClickUIButtonAndr()
    {
        if (!this.startZ)
        {
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(700007, 0f);
            Game.GetUIManager().CloseWnd(PlayerTurntableWnd.NAME, false);
        }
    }

    /// <summary>
    /// Close button of the jackpot panel. It completes whichever draw raised the panel, using
    /// isOnClickOnce to pick the single or the ten finish.
    /// </summary>
    private void OnClickCloseCurPanel(GameObject obj)
    {
        this.specialAwardPanel.SetActive(false);
        if (this.isOnClickOnce)
        {
            this.OverMove();
        }
        else
        {
            this.OverMove10();
        }
    }

    /// <summary>
    /// Routes each collider click by the clicked object's name; names not listed are ignored.
    /// </summary>
    private void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseBtn"))
        {
            // Closing is refused mid-spin; on close the tip timer is cancelled as well.
            if (!this.startZ)
            {
                Game.Instance().PopKeyPressedCallBack();
                Game.GetAudioManager().PlayUIAudio(700007, 0f);
                Game.GetUIManager().CloseWnd(PlayerTurntableWnd.NAME, false);
                base.CancelInvoke("InvockRepead");
            }
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {
            int id = clickBtn.GetComponent<UIIconManager>().tid;
            VIPProxy proxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            // The item tip opens only when VIPProxy is registered.
            if (proxy != null)
            {
                Game.GetAudioManager().PlayUIAudio(0x3e9, 0f);
                proxy.OpenTipById(id);
            }
        }
        else if (clickBtn.name.Equals("BtnTurn1"))
        {
            this.isOnClickOnce = true;
            this.effects.SetActive(false);
            if (!this.startZ)
            {
                // Tickets come first: with havenum above zero no diamond check runs. With none,
                // PlayerInfoCheck must accept the one-draw price, or only a failure sound plays.
                if ((this.havenum <= 0) && !ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, (int)this.proxy.mNGAckRouletteBaseInfo.unOncePrice, false))
                {
                    Game.GetAudioManager().PlayUIAudio(0x3ea, 0f);
                }
                else
                {
                    // With skip on, the pointer tween is left alone because no animation will run.
                    if (!this.skeep.activeSelf)
                    {
                        ((UITweener)this.zhenRotation).ResetToBeginning();
                        ((UITweener)this.zhenRotation).duration = 0.8f;
                    }
                    // Set before the request, so further clicks cannot send a second spin before
                    // the result is handled.
                    this.startZ = true;
                    Game.GetAudioManager().PlayUIAudio(0x3e9, 0f);
                    this.proxy.SendReqRoulette(1);
                    // The log is requested again so the list picks up this draw's entries.
                    this.proxy.SendReqRouletteLog();
                }
            }
        }
        else if (clickBtn.name.Equals("BtnTurn10"))
        {
            this.isOnClickOnce = false;
            this.effects.SetActive(false);
            if (!this.startZ)
            {
                // Same as BtnTurn1, but checked against the ten-draw price and requesting 10
                // draws.
                if ((this.havenum <= 0) && !ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, (int)this.proxy.mNGAckRouletteBaseInfo.unTenPrice, false))
                {
                    Game.GetAudioManager().PlayUIAudio(0x3ea, 0f);
                }
                else
                {
                    if (!this.skeep.activeSelf)
                    {
                        ((UITweener)this.zhenRotation).ResetToBeginning();
                        ((UITweener)this.zhenRotation).duration = 0.8f;
                    }
                    this.startZ = true;
                    Game.GetAudioManager().PlayUIAudio(0x3e9, 0f);
                    this.proxy.SendReqRoulette(10);
                    this.proxy.SendReqRouletteLog();
                }
            }
        }
        else if (clickBtn.name.Equals("SkeepBtn"))
        {
            // skeep's active state is the skip-animation setting that every result handler reads.
            if (this.skeep.activeSelf)
            {
                this.skeep.SetActive(false);
            }
            else
            {
                this.skeep.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Shows the jackpot panel after time seconds; it stays until its close button runs
    /// OnClickCloseCurPanel.
    /// </summary>
    private IEnumerator ShowSpecialAwardPanel(float time = 1f)
    {
        yield return new WaitForSeconds(time);
        Game.GetAudioManager().PlayUIAudio(0x3fb, 0f);
        this.specialAwardPanel.SetActive(true);
        this.specialAwardDiamond.text = string.Format("[b]{0}", this.specialAwardCount);
    }

    /// <summary>
    /// Handles a single draw landing on mnow. The pool is updated at once. With skip on it finishes
    /// immediately or after the jackpot panel; otherwise it spins the pointer and the List wheel
    /// and finishes in OverMoveEvent.
    /// </summary>
    private void RetrunAckTurnPanelTurntable(uint mnow)
    {
        this.now = (int)mnow;
        this.InitAwardPond(1);
        if (this.skeep.activeSelf)
        {
            if (this.specialAwardCount != 0)
            {
                base.StartCoroutine(this.ShowSpecialAwardPanel(1f));
            }
            else
            {
                this.OverMove();
            }
        }
        else
        {
            this.zhenRotation.enabled = true;
            ((UITweener)this.zhenRotation).PlayForward();
            base.StartCoroutine(this.zhenRest());
            Game.GetAudioManager().PlayUIAudio(0x3f9, 0f);
            // Ease curve with flat ends: 91.8% of the turn is done at 62.9% of the time, then the
            // wheel slows to a stop.
            Keyframe[] tmpKeys = new Keyframe[] { new Keyframe(0f, 0f), new Keyframe(0.629f, 0.918f), new Keyframe(1f, 1f) };
            tmpKeys[0].inTangent = 0f;
            tmpKeys[0].outTangent = 0f;
            tmpKeys[1].inTangent = 0.685f;
            tmpKeys[1].outTangent = 0.685f;
            tmpKeys[2].inTangent = 0f;
            tmpKeys[2].outTangent = 0f;
            GameObject tmpG = PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "List").gameObject;
            TweenRotation tr = tmpG.AddComponent<TweenRotation>();
            ((UITweener) tr).animationCurve = new AnimationCurve(tmpKeys);
            // Starts four full turns (1440°) ahead, so the wheel spins down onto the target.
            tr.from = tmpG.transform.localEulerAngles + new Vector3(0f, 0f, 1440f);
            // Slots are 45° apart with slot 1 at 0°, e.g. slot 3 ends at 90°.
            tr.to = new Vector3(0f, 0f, (float) ((this.now - 1) * 0x2d));
            ((UITweener) tr).duration = 5f;
            ((UITweener) tr).delay = 0f;
            ((UITweener) tr).ignoreTimeScale = false;
            EventDelegate time = new EventDelegate();
            time.target = this;
            time.methodName = "OverMoveEvent";
            ((UITweener) tr).onFinished.Add(time);
            // The tween is destroyed a second after its 5 seconds are up, once its finish has run, so
            // later spins do not pile up TweenRotation components on the list.
            UnityEngine.Object.Destroy(tr, 6f);
        }
    }

    /// <summary>
    /// Pointer speed schedule. After 0.6 s its tween duration drops to 0.1 s, after a further 2.4 s
    /// it returns to 0.8 s, and 1.4 s later it stops and is reset to 0°. The 4.4 s total ends
    /// before the 5 s wheel tween.
    /// </summary>
    private IEnumerator zhenRest()
    {
        yield return new WaitForSeconds(0.6f);
        ((UITweener)this.zhenRotation).duration = 0.1f;
        yield return new WaitForSeconds(2.4f);
        ((UITweener)this.zhenRotation).duration = 0.8f;
        yield return new WaitForSeconds(1.4f);
        this.zhenRotation.enabled = false;
        this.SpriteZhen.transform.localEulerAngles = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Handles a ten draw. It finds a jackpot by item id among the entries and shows its effect and
    /// panel according to the skip setting. It then either finishes at once or spins the wheel five
    /// turns (1800°) and finishes in OverMove10Event.
    /// </summary>
    private void RetrunAckTurnPanelTurntable(List<PIDCOUNT> mnows)
    {
        this.nows = mnows;
        for (int i = 0; i < this.nows.Count; i++)
        {
            PIDCOUNT giftTemp = this.proxy.mRouletteList[i];
            HeroBaseInfo.RecycleItem temp = new HeroBaseInfo.RecycleItem();
            temp.tid = (int)giftTemp.ic.id;
            temp.count = (int)giftTemp.ic.count;
            if (temp.tid == this.specialAwardID)
            {
                Debug.Log("------------大奖----------------------");
                this.specialAwardCount = temp.count;
                if (this.skeep.activeSelf)
                {
                    this.ShowEffect();
                    base.StartCoroutine(this.ShowSpecialAwardPanel(1f));
                }
                else
                {
                    base.StartCoroutine(this.ShowEffects(4f));
                }
            }
        }
        // With skip on and a jackpot, finishing waits for the panel's close button instead.
        if (this.skeep.activeSelf && (this.specialAwardCount == 0))
        {
            this.OverMove10();
        }
        if (!this.skeep.activeSelf)
        {
            this.zhenRotation.enabled = true;
            ((UITweener) this.zhenRotation).PlayForward();
            base.StartCoroutine(this.zhenRest());
            Game.GetAudioManager().PlayUIAudio(0x3f9, 0f);
            Keyframe[] tmpKeys = new Keyframe[] { new Keyframe(0f, 0f), new Keyframe(0.629f, 0.918f), new Keyframe(1f, 1f) };
            tmpKeys[0].inTangent = 0f;
            tmpKeys[0].outTangent = 0f;
            tmpKeys[1].inTangent = 0.685f;
            tmpKeys[1].outTangent = 0.685f;
            tmpKeys[2].inTangent = 0f;
            tmpKeys[2].outTangent = 0f;
            GameObject tmpG = PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "List").gameObject;
            TweenRotation tr = tmpG.AddComponent<TweenRotation>();
            ((UITweener) tr).animationCurve = new AnimationCurve(tmpKeys);
            tr.from = tmpG.transform.localEulerAngles + new Vector3(0f, 0f, 1800f);
            // The wheel lands on the first entry's slot unless that entry is the jackpot slot; in
            // that case it lands on the second entry's slot.
            uint now = this.nows[0].slot;
            if (this.nows[0].slot == this.specialslotID)
            {
                now = this.nows[1].slot;
            }
            tr.to = new Vector3(0f, 0f, (float) ((now - 1) * 0x2d));
            ((UITweener) tr).duration = 5f;
            ((UITweener) tr).delay = 0f;
            ((UITweener) tr).ignoreTimeScale = false;
            EventDelegate time = new EventDelegate();
            time.target = this;
            time.methodName = "OverMove10Event";
            ((UITweener) tr).onFinished.Add(time);
            UnityEngine.Object.Destroy(tr, 6f);
        }
    }

    /// <summary>
    /// Waits time seconds, 6 by default, one more than the 5 s wheel tween, then finishes the
    /// single draw without the jackpot panel step.
    /// </summary>
    private IEnumerator ShowOnceRotationPanel(float time = 6f)
    {
        yield return new WaitForSeconds(time);
        this.OverMove();
    }

    /// <summary>
    /// Ten-draw counterpart: waits, then runs OverMove10.
    /// </summary>
    private IEnumerator ShowTenRotationPanel(float time = 6f)
    {
        yield return new WaitForSeconds(time);
        this.OverMove10();
    }
}
