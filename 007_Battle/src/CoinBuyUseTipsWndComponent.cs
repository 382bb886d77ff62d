/*
 * Drives the popup for buying spirit (id 3), stamina (id 4) or gold (id 2) with diamonds. Show
 * picks the resource, wires the close handlers and fills the labels through ShowBottomBuyInfo or
 * ShowGoldBuyInfo. Those methods read the VIP purchase limit and the number already bought to
 * choose a price tier, then cache its amount and cost in fields. OnClickBuy sends those cached
 * values, and RefreshBuy reuses them in its message. ReFresh stores the player info and seeds the
 * recovery countdowns, which Update ticks down every frame and formats through HundleTime, while
 * ClickUseItem and RefreshUse share the used item id through mUseTid.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;

public class CoinBuyUseTipsWndComponent : MonoBehaviour
{
    public UILabel limitBuyLabel;
    public UILabel oneBuyCountLabel;
    public UILabel oneBuyCostLabel;
    public UIButton buyBtn;
    public UIButton cancelBtn;
    public UISprite coinIconSprite;
    public UISprite bgSprite;

    /// <summary>
    /// Amount granted by one purchase at the current tier. The Show…Info methods set it, and
    /// OnClickBuy and the RefreshBuy message read it. It keeps its previous value when no tier row
    /// is found.
    /// </summary>
    private int onceBuyCount;
    private int curBuyCoinID = 3;  // 2金币  3 精力  4 体力
    /// <summary>
    /// Id of the last item sent for use by ClickUseItem. RefreshUse stays silent while it is 0.
    /// </summary>
    private int mUseTid = 0;
    private int oneBuyCost;
    /// <summary>
    /// Seconds until the next single spirit point recovers, and until spirit is full. ReFresh seeds
    /// them and Update ticks them down; the stamina pair below works the same way.
    /// </summary>
    private float powerOneDownTime = 0f;
    private float powerAllDownTime = 0f;
    private float staminaOneDownTime = 0f;
    private float staminaAllDownTime = 0f;

    /// <summary>
    /// Update does nothing until this is set, normally by ReFresh.
    /// </summary>
    public PlayerBaseInfo playerBaseInfo;
    public UILabel backTimeLabel;
    public UILabel fullTimeLabel;
    public UILabel frontBackLabel;
    public UILabel frontFullLabel;
    public UILabel backDescLabel;
    public void Show(Coin coin)
    {
        // Cancel, the background and the back key all close the popup. The back-key callback
        // pushed here is popped in OnClickClose, so every Show should be followed by one close to
        // keep the key stack balanced.
        UIEventListener.Get(cancelBtn.gameObject).onClick = OnClickClose;
        if (bgSprite != null)
        {
            UIEventListener.Get(bgSprite.gameObject).onClick = OnClickClose;
        }
        Game.Instance().PushKeyPressedCallBack(delegate()
        {
            OnClickClose(null);
        });
        // Ids other than 2, 3 and 4 leave the icon and labels untouched.
        this.curBuyCoinID = coin.ID;
        if (curBuyCoinID == 3)//精力
        {
            coinIconSprite.spriteName = "Icon_3";
            ShowBottomBuyInfo();
        }
        else if (curBuyCoinID == 4)//体力
        {
            coinIconSprite.spriteName = "Icon_4";
            ShowBottomBuyInfo();
        }
        else if (curBuyCoinID == 2)//金币
        {
            coinIconSprite.spriteName = "Icon_2";
            ShowGoldBuyInfo();
        }

    }
    /// <summary>
    /// Fills the gold panel from the VIP limit, the gold purchases already made and the matching
    /// CoinPurchase tier row.
    /// </summary>
    private void ShowGoldBuyInfo()
    {
        VIPProxy vipProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        int allBuyCount = 0;
        int hadBuyCount = 0;
        if (curBuyCoinID == 2)//金币
        {
            allBuyCount = vipProxy.GetFunctionNumByVIPLv(VipBase.EnumKeys.VIPBASE_BUYMONEYCOUNT);
            hadBuyCount = playerProxy.playerBaseInfo.goldBuyCount;
            CoinPurchase coinPurchase = null;
            // The tier row is purchase number hadBuyCount + 1, capped at allBuyCount. With a limit
            // of 5, having bought 2 uses row 3, and having bought 4 or 5 uses row 5.
            if (hadBuyCount + 1 >= allBuyCount)
            {
                coinPurchase = DBStore.instance.getCoinPurchase(allBuyCount);
            }
            else
            {
                coinPurchase = DBStore.instance.getCoinPurchase(hadBuyCount + 1);
            }
            if (coinPurchase != null)
            {
                onceBuyCount = coinPurchase.Add;
                oneBuyCost = coinPurchase.Cost;
            }

            oneBuyCountLabel.text = "[b]" + onceBuyCount.ToString();
        }

        // At the limit, the button is darkened and disabled. Otherwise it is restored and its
        // click handler assigned again, which replaces rather than stacks the handler.
        if (hadBuyCount >= allBuyCount)
        {
            buyBtn.transform.FindChild("Background").GetComponent<UISprite>().color = new Color32(0, 0, 0, 255);
            buyBtn.isEnabled = false;
        }
        else
        {
            buyBtn.transform.FindChild("Background").GetComponent<UISprite>().color = new Color32(255, 255, 255, 255);
            buyBtn.isEnabled = true;
            UIEventListener.Get(buyBtn.gameObject).onClick = OnClickBuy;
        }
        // Shows the remaining purchases over the total after a localized prefix; a limit of 5 with
        // 2 bought gives 3/5.
        limitBuyLabel.text = Game.GetLanguageByKey("ErrorCode0016") + (allBuyCount - hadBuyCount) + "/" + allBuyCount;
        oneBuyCostLabel.text = "[b]" + oneBuyCost.ToString();
    }
    /// <summary>
    /// Same flow as ShowGoldBuyInfo, for spirit (id 3) or stamina. Any id other than 3 takes the
    /// stamina branch.
    /// </summary>
    private void ShowBottomBuyInfo()
    {
        VIPProxy vipProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        int allBuyCount = 0;
        int hadBuyCount = 0;
        if (curBuyCoinID == 3)//精力
        {
            allBuyCount = vipProxy.GetFunctionNumByVIPLv(VipBase.EnumKeys.VIPBASE_BUYSPIRITCOUNT);
            hadBuyCount = playerProxy.playerBaseInfo.powerBuyCount;
            SpiritPurchase spiritPurchase = null;
            if (hadBuyCount + 1 >= allBuyCount)
            {
                spiritPurchase = DBStore.instance.getSpiritPurchase(allBuyCount);
            }
            else
            {
                spiritPurchase = DBStore.instance.getSpiritPurchase(hadBuyCount + 1);
            }
            if (spiritPurchase != null)
            {
                onceBuyCount = spiritPurchase.Add;
                oneBuyCost = spiritPurchase.Cost;
            }
            
            oneBuyCountLabel.text = "[b]" + onceBuyCount.ToString();
            // The recovery gap is in seconds, and integer division turns it into whole minutes:
            // 300 gives 5, and so does 330.
            backDescLabel.text = Game.GetLanguageByKeyValue("ErrorCode0038", playerProxy.playerBaseInfo.powerRecoverGap / 60);
            
        }
        else
        {
            allBuyCount = vipProxy.GetFunctionNumByVIPLv(VipBase.EnumKeys.VIPBASE_BUYSTAMINACOUNT);
            hadBuyCount = playerProxy.playerBaseInfo.staminaBuyCount;
            StaminaPurchase staminaPurchase = null;
            if (hadBuyCount + 1 >= allBuyCount)
            {
                staminaPurchase = DBStore.instance.getStaminaPurchase(allBuyCount);
            }
            else
            {
                staminaPurchase = DBStore.instance.getStaminaPurchase(hadBuyCount + 1);
            }
            if (staminaPurchase != null)
            {
                onceBuyCount = staminaPurchase.Add;
                oneBuyCost = staminaPurchase.Cost;
            }
            oneBuyCountLabel.text = "[b]" + onceBuyCount.ToString();
            backDescLabel.text = Game.GetLanguageByKeyValue("ErrorCode0038", playerProxy.playerBaseInfo.staminaRecoverGap / 60);
        }
        if (hadBuyCount >= allBuyCount)
        {
            buyBtn.transform.FindChild("Background").GetComponent<UISprite>().color = new Color32(0, 0, 0, 255);
            buyBtn.isEnabled = false;
        }
        else
        {
            buyBtn.transform.FindChild("Background").GetComponent<UISprite>().color = new Color32(255, 255, 255, 255);
            buyBtn.isEnabled = true;
            UIEventListener.Get(buyBtn.gameObject).onClick = OnClickBuy;
        }
        limitBuyLabel.text = Game.GetLanguageByKey("ErrorCode0016") + (allBuyCount - hadBuyCount) + "/" + allBuyCount;
        oneBuyCostLabel.text = "[b]" + oneBuyCost.ToString();
    }
    /// <summary>
    /// Plays the sound, then buys only if the diamond check on oneBuyCost passes. Type codes 1, 2
    /// and 3 match the ones RefreshBuy switches on. The amount is narrowed to a byte, so only 0 to
    /// 255 arrive unchanged.
    /// </summary>
    public void OnClickBuy(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(AudioFileName.ID.BUY);
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if(ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, oneBuyCost, false))
        {
            if (curBuyCoinID == 3)
            {
                // The diamond spend is recorded before the request is sent.
                playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.BUY_AP, 1, oneBuyCost);
                playerProxy.SendBuyConsumableType(1, (byte)onceBuyCount);
            }
            else if(curBuyCoinID == 4)
            {
                playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.BUY_STAMINA, 1, oneBuyCost);
                playerProxy.SendBuyConsumableType(2, (byte)onceBuyCount);
            }
            else if (curBuyCoinID == 2)
            {
                playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.BUY_GOLD, 1, oneBuyCost);
                playerProxy.SendBuyConsumableType(3, (byte)onceBuyCount);
            }
        }
    }

    /// <summary>
    /// The item id comes from the clicked object's name. A name that does not parse to a positive
    /// integer leaves tid at 0 or below, and nothing is sent.
    /// </summary>
    public void ClickUseItem(GameObject go)
    {
        Debug.Log("ClickUseItem " + go.name);
        int tid = 0;
        int.TryParse(go.name, out tid);
        if (tid > 0)
        {
            mUseTid = tid;
            Game.GetAudioManager().PlayUIAudio(AudioFileName.ID.BUY);
            PlayerBagProxy.SendUseItem(tid, 1);
        }
    }

    /// <summary>
    /// Pops the back-key callback pushed in Show before closing the window.
    /// </summary>
    public void OnClickClose(GameObject go)
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(AudioFileName.ID.CLOSE);
        Game.GetUIManager().CloseWnd(CoinBuyUseTipsWnd.NAME);
    }
    /// <summary>
    /// Handles the purchase reply by posting a toast built from the cached onceBuyCount. It then
    /// redraws the panel from the player data, so the limit and tier move on. Types other than 1 to
    /// 3 are ignored.
    /// </summary>
    public void RefreshBuy(NGAckBuyConsumable msg)
    {
        if (msg.consumableType == 1)
        {
            Facade.Instance.SendNotification(NotifyTypes._9_17, Game.GetLanguageByKeyValue("ErrorCode0018", onceBuyCount));
            ShowBottomBuyInfo();
        }
        else if (msg.consumableType == 2)
        {
            Facade.Instance.SendNotification(NotifyTypes._9_17, Game.GetLanguageByKeyValue("ErrorCode0019", onceBuyCount));
            ShowBottomBuyInfo();
        }
        else if (msg.consumableType == 3)
        {
            Facade.Instance.SendNotification(NotifyTypes._9_17, Game.GetLanguageByKeyValue("ErrorCode0032", onceBuyCount));
            ShowGoldBuyInfo();
        }
    }
    /// <summary>
    /// Posts the effect value of the item last used. Spirit (id 3) uses one message key; every
    /// other id uses the stamina key.
    /// </summary>
    public void RefreshUse()
    {
        if (mUseTid != 0)
        {
            Item item = DBStore.instance.getItem(mUseTid);
            if (item != null)
            {
                if(curBuyCoinID == 3)
                {
                    Facade.Instance.SendNotification(NotifyTypes._9_17, Game.GetLanguageByKeyValue("ErrorCode0018", item.ItemEffectValue));
                }
                else
                {
                    Facade.Instance.SendNotification(NotifyTypes._9_17, Game.GetLanguageByKeyValue("ErrorCode0019", item.ItemEffectValue));
                }
                
            }
        }
    }
    /// <summary>
    /// Per-frame countdown display. At or above max, both timers are zeroed, the time labels hidden
    /// and a full message shown. Otherwise, time to full is the missing points minus the one in
    /// progress, times the gap, plus the current partial countdown.
    /// </summary>
    void Update()
    {
        if (playerBaseInfo != null)
        {
            if (curBuyCoinID == 3)
            {
                if (playerBaseInfo.powerMax <= playerBaseInfo.power)
                {
                    this.powerAllDownTime = 0;
                    this.powerOneDownTime = 0;
                    this.fullTimeLabel.gameObject.SetActive(false);
                    this.backTimeLabel.gameObject.SetActive(false);
                    if (this.powerAllDownTime == 0)
                    {
                        this.frontFullLabel.gameObject.SetActive(false);
                        this.frontBackLabel.text = Game.GetLanguageByKey("ErrorCode0039");
                    }
                }
                else
                {
                    // The spirit countdown only runs while powerOneDownTime is positive; at zero
                    // the labels stop changing until ReFresh seeds it again. Example: max 100,
                    // power 97, gap 300 and 250 s left give 2 * 300 + 250 = 850 s, shown as
                    // 00:14:10.
                    if (this.powerOneDownTime > 0)
                    {
                        //满精力时间
                        this.powerAllDownTime = (this.playerBaseInfo.powerMax - this.playerBaseInfo.power - 1) * this.playerBaseInfo.powerRecoverGap + this.powerOneDownTime;
                        this.fullTimeLabel.gameObject.SetActive(true);
                        this.backTimeLabel.gameObject.SetActive(true);
                        this.frontFullLabel.gameObject.SetActive(true);
                        this.frontBackLabel.text = Game.GetLanguageByKey("ErrorCode0034");
                        this.frontFullLabel.text = Game.GetLanguageByKey("ErrorCode0035");
                        //恢复精力时间

                        if (this.powerOneDownTime < 0)
                        {
                            this.powerOneDownTime = 0;
                        }
                        if (this.powerAllDownTime < 0)
                        {
                            this.powerAllDownTime = 0;
                        }
                        if (this.powerAllDownTime > 0)
                        {
                            // Time to full is drawn only while positive; the per-point time is
                            // drawn even at zero.
                            this.fullTimeLabel.text = "[b]" + HundleTime((int)this.powerAllDownTime);
                        }
                        this.backTimeLabel.text = "[b]" + HundleTime((int)this.powerOneDownTime);
                        // The timer is decremented after drawing, so the label shows the whole
                        // seconds left at the start of the frame.
                        this.powerOneDownTime -= Time.deltaTime;
                    }
                }
            }
            else if (curBuyCoinID == 4)
            {
                // Unlike spirit, this branch runs every frame while below max. Both timers are
                // clamped at zero, so the labels settle on 00:00:00.
                if (playerBaseInfo.staminaMax <= playerBaseInfo.stamina)
                {
                    this.staminaOneDownTime = 0;
                    this.staminaAllDownTime = 0;
                    this.fullTimeLabel.gameObject.SetActive(false);
                    this.backTimeLabel.gameObject.SetActive(false);
                    if (this.staminaAllDownTime == 0)
                    {
                        this.frontFullLabel.gameObject.SetActive(false);
                        this.frontBackLabel.text = Game.GetLanguageByKey("ErrorCode0040");
                    }
                }
                else
                {
                    //满体力时间

                    this.staminaAllDownTime = (this.playerBaseInfo.staminaMax - this.playerBaseInfo.stamina - 1) * this.playerBaseInfo.staminaRecoverGap + this.staminaOneDownTime;
                    this.fullTimeLabel.gameObject.SetActive(true);
                    this.backTimeLabel.gameObject.SetActive(true);
                    this.frontFullLabel.gameObject.SetActive(true);
                    this.frontBackLabel.text = Game.GetLanguageByKey("ErrorCode0036");
                    this.frontFullLabel.text = Game.GetLanguageByKey("ErrorCode0037");
                    //恢复体力时间

                    if (this.staminaOneDownTime < 0)
                    {
                        this.staminaOneDownTime = 0;
                    }
                    if (this.staminaAllDownTime < 0)
                    {
                        this.staminaAllDownTime = 0;
                    }
                    this.fullTimeLabel.text = "[b]" + HundleTime((int)this.staminaAllDownTime);
                    this.backTimeLabel.text = "[b]" + HundleTime((int)this.staminaOneDownTime);
                    this.staminaOneDownTime -= Time.deltaTime;
                }
            }

        }
    }
    /// <summary>
    /// Formats seconds as hh:mm:ss. For 3725: 3725 / 3600 = 1 hour with 125 s left, which is 2 min
    /// and 5 s, giving 01:02:05. Hours are not wrapped at 24.
    /// </summary>
    public string HundleTime(int time)
    {
        string timeStr = string.Empty;
        int hour = 0;
        int min = 0;
        int sec = 0;
        hour = time / 3600;
        int highTime = time % 3600;
        min = highTime / 60;
        sec = highTime % 60;

        timeStr = HundleStr(hour) + ":" + HundleStr(min) + ":" + HundleStr(sec);

        return timeStr;
    }
    /// <summary>
    /// Pads single digits with one leading zero. Values of 10 and up are returned as they are.
    /// </summary>
    public string HundleStr(int value)
    {
        string valueStr = value.ToString();
        if (value < 10)
        {
            valueStr = "0" + value.ToString();
        }

        return valueStr;
    }
    /// <summary>
    /// Stores the info for Update and seeds both per-point countdowns from server time. With a gap
    /// of 300 s and 650 s since the last update, 650 % 300 = 50, so 250 s remain. At or above max,
    /// both timers are zeroed.
    /// </summary>
    public void ReFresh(PlayerBaseInfo info)
    {
        this.playerBaseInfo = info;


        this.powerOneDownTime = Mathf.Floor(info.powerRecoverGap - ((int)(Game.GetTimeManager().serverTime) - info.lastPowerUpdateTime) % info.powerRecoverGap);
        if (info.powerMax <= info.power)
        {
            this.powerOneDownTime = 0;
            this.powerAllDownTime = 0;
        }


        // Same as the spirit seed, except that server time is cast to uint here instead of int.
        this.staminaOneDownTime = Mathf.Floor(info.staminaRecoverGap - ((uint)(Game.GetTimeManager().serverTime) - info.lastStaminaUpdateTime) % info.staminaRecoverGap);
        if (info.staminaMax <= info.stamina)
        {
            this.staminaOneDownTime = 0;
            this.staminaAllDownTime = 0;
        }
    }
}
