/*
 * Runs a promotions window made of a list of current activities, taken from
 * PromotionsProxy.TopAcTiveData, and a detail panel chosen by the selected activity's Type.
 * ShowPromotionsWnd and MSGActiveItem both switch on that Type to one panel method. That method
 * sets the seven panel roots, records whether the activity is open in a flag, points a
 * PUIWrapContent at an Init*Item renderer and resets it so rows are drawn by index. Most claim and
 * exchange buttons fill the shared itemCoinCollect through ShowRewardItem, send a PromotionsProxy
 * request and set bl; the next panel refresh reads bl to take its start offset from GetNowSize
 * instead of 0. Several renderers and handlers read the promotionsProxy field, which
 * ShowPromotionsWnd replaces with the registered proxy, so they see registered data only after
 * that call.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN;
using SanGuo.Protocol;
using CALNEREN.Patterns;

using PlayerProtocol = global::SanGuo.Protocol; 

/// <summary>
/// A Unity MonoBehaviour whose public fields are scene references that the code dereferences
/// directly. They need to be assigned before ShowPromotionsWnd or any click handler runs.
/// </summary>
public class PromotionsWndComponent : MonoBehaviour {
    /// <summary>
    /// The activity list. InitTopActiveItem draws its rows, MSGActiveItem receives its clicks, and
    /// ShowTopActive sets its row count from topActiveDataList.
    /// </summary>
    public PUIWrapContent wrapContent;
    /// <summary>
    /// Shared by the daily-login, cost-sum, single-day cost-sum, recruit and equip-buy base panels.
    /// Whichever of those panel methods ran last owns updateItemCallback, so the rows are drawn
    /// with that panel's renderer.
    /// </summary>
    public PUIWrapContent dailyWrapContent;
    /// <summary>
    /// Shared by ShowPrepaidLogin and ShowDaliyPay, whose renderers read different proxy lists
    /// (AccLogin and DailyPay) with the same row layout.
    /// </summary>
    public PUIWrapContent prepaidWrapContent;
    /// <summary>
    /// Rows are drawn by InitLimitChargeItem from ChargeList.vecList in the promotionsProxy field.
    /// </summary>
    public PUIWrapContent limitChargeWrapContent;
    /// <summary>
    /// Rows are drawn by InitExchangeItem, one row per entry of ExchangeRecord.items.
    /// </summary>
    public PUIWrapContent exchangeWrapContent;
    /// <summary>
    /// Ranking rows drawn by InitEquipBuyRankItem from EquipBuyRankInfo.rankInfos.
    /// </summary>
    public PUIWrapContent equipBuyRankContent;
    /// <summary>
    /// Panel roots. Each panel method reached from the Type switch sets all seven of these, turning
    /// its own on and the others off, so only the chosen layout stays visible after a switch.
    /// </summary>
    public GameObject commObj;
    public GameObject dailyObj;
    public GameObject prepaidObj;
    public GameObject limitObj;
    public GameObject exchangeObj;
    public GameObject equipBuyRankObj;
    /// <summary>
    /// Background block of the ranking panel. ShowEquipBuyRankInfo looks up its RewardInfo,
    /// RankInfo and NotOpenLabel children by path.
    /// </summary>
    public GameObject equipBuyRankBGObj;
    /// <summary>
    /// Date-range labels, one per panel. Each panel method writes "[b]start-end" into its label,
    /// with both ends built from the PromotionsTimebar text.
    /// </summary>
    public UILabel dailyTime;
    public UILabel prepaidTime;
    public UILabel limitTime;
    public UILabel exChangeTime;
    public UILabel equipBuyRankTime;
    /// <summary>
    /// Selected row of the activity list. Because it starts at 0, ShowPromotionsWnd opens the first
    /// activity. InitTopActiveItem compares it as this.index, since the renderers' own index
    /// parameter hides it, and MSGActiveItem updates it.
    /// </summary>
    int index = 0;
    /// <summary>
    /// This field hides the inherited Object.name, so inside this class name refers to this label.
    /// ShowActiveBG writes the activity title into it, and gameObject.name is left untouched.
    /// </summary>
    public UILabel name;
    public UILabel time;
    public UILabel content;
    /// <summary>
    /// ShowActiveLabel overwrites this button's GameObject name with the activity ID.
    /// LinkJumpHandle parses that name back to choose the jump target.
    /// </summary>
    public GameObject linkBtn;
    public UILabel linkLabel;
    public GameObject bg;
    public GameObject close;
    /// <summary>
    /// Keep-position flag. Claim handlers set it after sending a request, and panel methods then
    /// take the wrap content's first from GetNowSize() instead of 0f. ShowPromotionsWnd clears it
    /// at its end and MSGActiveItem clears it before switching, so a newly chosen activity opens
    /// from 0f.
    /// </summary>
    bool bl = false;
    /// <summary>
    /// Open state for the rows drawn in dailyObj by the daily-login, cost-sum, single-day and
    /// recruit renderers. While it is false, those rows hide the claim label and the progress bar.
    /// </summary>
    bool dailyBl = false;
    /// <summary>
    /// Open state for prepaid and daily-pay rows. While it is false, the recharge button and the
    /// claim label are hidden.
    /// </summary>
    bool prepaidBl = false;
    /// <summary>
    /// Open state for limit-charge rows. While it is false, the recharge button and the claim label
    /// are hidden.
    /// </summary>
    bool limitBl = false;
    bool exchangeBl = false;
    /// <summary>
    /// Read by ShowEquipBuyRankInfo to choose between the not-open label and the rank or reward
    /// block.
    /// </summary>
    bool equipRankIsOpen = false;
    /// <summary>
    /// Open state for equip-buy base rows. InitEquipBuyItem reads this flag instead of dailyBl,
    /// even though those rows share dailyWrapContent.
    /// </summary>
    bool equipBuyBaseBl = false;
    List<TopActive> topActiveList = new List<TopActive>();
    /// <summary>
    /// Snapshot of the proxy's top-activity list. List row numbers, the index field and
    /// MSGActiveItem all index into it.
    /// </summary>
    List<PromotionsProxy.TopActiveData> topActiveDataList = new List<PromotionsProxy.TopActiveData>();
    /// <summary>
    /// Replaced by the registered proxy at the start of ShowPromotionsWnd. InitLimitChargeItem,
    /// InitExchangeItem and the MSGGet* handlers read this field, so before that call they see this
    /// freshly created instance rather than the registered one.
    /// </summary>
    PromotionsProxy promotionsProxy = new PromotionsProxy();
    private static TimeCutDownComponent.Callback tu;
    /// <summary>
    /// One reward-animation description reused by the claim paths. ShowRewardItem clears and
    /// refills it before the request call receives it, so each claim overwrites the previous
    /// contents.
    /// </summary>
    ErrorCodeWnd.ItemCoinCollect itemCoinCollect = new ErrorCodeWnd.ItemCoinCollect();

    void Start () {
        // Only the close button is wired here. The other handlers are assigned while rows and
        // panels are drawn.
        UIEventListener.Get(close).onClick = MSGClose;
	}
	
	void Update () {
	
	}

    // 公用信息界面
    public void ShowPromotionsWnd()
    {
        // Must come before ShowTopActive and the switch below, because the panels they open draw
        // rows and wire handlers that read this field.
        promotionsProxy = (PromotionsProxy)Facade.Instance.RetrieveProxy(PromotionsProxy.NAME);
        // new List<T>(collection) copies the element references. Later changes to the proxy's list
        // therefore do not change row count or order here until the window is shown again.
        topActiveDataList = new List<PromotionsProxy.TopActiveData>(promotionsProxy.TopAcTiveData);
        // The activity list is drawn before the detail panel. bl still holds what a previous claim
        // left, so after a claim-driven refresh the list also keeps its offset.
        ShowTopActive(topActiveDataList);
        PromotionsProxy promotions = (PromotionsProxy)Facade.Instance.RetrieveProxy(PromotionsProxy.NAME);
        // index is the last selected row, so topActiveDataList needs more than index entries. An
        // empty list, or one shorter than at the last selection, throws
        // ArgumentOutOfRangeException here.
        TopActive data = topActiveDataList[index].m_TopActive;
        // Same Type-to-panel mapping as MSGActiveItem. A Type without a case leaves the previous
        // panel showing, but the title below is still updated.
        switch (topActiveDataList[index].Type)
        {
            case PromotionsProxy.PromotionsType.common:
                ShowActiveLabel(data);
                break;
            case PromotionsProxy.PromotionsType.Daily:
                ShowDailyLogin(promotionsProxy.DailyLogin, data);
                break;
            case PromotionsProxy.PromotionsType.Prepaid:
                // bl is passed as the re flag, so prepaid lists keep their offset after a claim,
                // like the panels that read bl directly.
                ShowPrepaidLogin(promotionsProxy.AccLogin, data,bl);
                break;
            case PromotionsProxy.PromotionsType.PayRebate:
                ShowLimitCharge(promotionsProxy.ChargeList, data);
                break;
            case PromotionsProxy.PromotionsType.CostSum:
                ShowCostSum(promotionsProxy.accDiamondUse, data);
                break;
            case PromotionsProxy.PromotionsType.Recruit:
                ShowRecruitSum(promotionsProxy.RecruitList, data);
                break;
            case PromotionsProxy.PromotionsType.SingleDayCostSum:
                ShowSingleDayCostSum(promotionsProxy.SingleDay, data);
                break;
            case PromotionsProxy.PromotionsType.DailyPaySum:
                // Daily pay uses the prepaid panel, and bl is passed through re in the same way.
                ShowDaliyPay(promotionsProxy.DailyPay, data,bl);
                break;
            case PromotionsProxy.PromotionsType.Exchange:
                // promotions and promotionsProxy refer to the same registered proxy here, so
                // either one yields the same data.
                ShowExchange(promotions.ExchangeRecord, data);
                break;
            case PromotionsProxy.PromotionsType.AddArtifact:
                ShowEquipBuyBaseInfo(promotions.EquipBuyBaseInfo, data);
                break;
            case PromotionsProxy.PromotionsType.ArtifactRank:
                ShowEquipBuyRankInfo(promotions.EquipBuyRankInfo, data);
                break;
        }
        // The title is updated for every Type, after the panel has been chosen.
        ShowActiveBG(data);
        // Clearing bl here makes the keep-position behaviour last for exactly one refresh after a
        // claim.
        bl = false;
        
    }

    /// <summary>
    /// 显示通用奖励道具
    /// </summary>
    /// <param name="rewardList"></param>
    /// <param name="obj"></param>
    void ShowRewardItem(List<IDCount> rewardList, List<GameObject> obj)
    {
        // Cleared first so the animation lists only this claim's rewards. obj[i] is read for every
        // reward, so obj must hold at least rewardList.Count icons, and reward i is matched to
        // icon i by position.
        itemCoinCollect.collects.Clear();
        for (int i = 0; i < rewardList.Count; i++)
        {
            ErrorCodeWnd.ItemCoinCollectInfo item = new ErrorCodeWnd.ItemCoinCollectInfo();
            {
                item.tid = (uint)rewardList[i].id;
                // World position of the matching icon, so each animated reward starts where its
                // item is drawn.
                item.pos = obj[i].transform.position;
                item.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                item.type = 0;
                item.count = rewardList[i].count;

                itemCoinCollect.collects.Add(item);
            }
        }
        // These settings are written on every call. Because itemCoinCollect is a single reused
        // object, they are fixed before each request takes it.
        itemCoinCollect.useItemPos = true;
        itemCoinCollect.playItemScale = false;
        itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
    }

    void ShowTopActive(List<PromotionsProxy.TopActiveData> info)
    {
        // Row count for the list. The renderer is then asked for indices 0 to maxNum - 1 of
        // topActiveDataList.
        wrapContent.maxNum = info.Count;
        // After a claim the list takes first from GetNowSize(); otherwise it starts from 0f.
        if (bl)
        {
            wrapContent.first = wrapContent.GetNowSize();
        }
        else
        {
            wrapContent.first = 0f;
        }
        // Both callbacks are assigned before Reset, so the redraw uses InitTopActiveItem and row
        // clicks reach MSGActiveItem.
        wrapContent.updateItemCallback = InitTopActiveItem;
        wrapContent.clickCallback = MSGActiveItem;
        wrapContent.Reset();
        // Four rows or fewer disables the parent UIScrollView, and five or more enables it. The
        // parent must carry a UIScrollView or this line throws.
        if (wrapContent.maxNum <= 4)
        {
            wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    /// <summary>
    /// Row renderer for the activity list. For the TopActive at this row index it fills the name,
    /// status sprite, icon, selection mark, countdown text and a Prompt marker.
    /// </summary>
    void InitTopActiveItem(GameObject item, int index)
    {
        GameObject icon = PublicFunction.GetComponentByLocalPath<Transform>(item, "Icon").gameObject;
        GameObject state = PublicFunction.GetComponentByLocalPath<Transform>(item, "State").gameObject;
        GameObject chooseBg = PublicFunction.GetComponentByLocalPath<Transform>(item, "Checked").gameObject;
        GameObject nameBG = PublicFunction.GetComponentByLocalPath<Transform>(item, "Name").gameObject;
        GameObject timeBG = PublicFunction.GetComponentByLocalPath<Transform>(item, "Time").gameObject;
        GameObject progress = PublicFunction.GetComponentByLocalPath<Transform>(item, "Prompt").gameObject;
        TopActive indata = topActiveDataList[index].m_TopActive;
        // Naming the row after its index is how MSGActiveItem knows which activity was clicked; it
        // parses this name back with int.TryParse.
        item.name = index.ToString();
        // Can be null. In that case the icon and the selection mark are left as the recycled row
        // had them.
        ToolResult data = DBStore.instance.getToolResult((int)indata.activeID);
        int callTime = CommonDefine.ColonTime( DBStore.instance.getPromotionsBase(1).Key);
        nameBG.GetComponent<UILabel>().text = Game.GetLanguageByKey( indata.strenName);
      
        // Start and end are handled as digit strings: characters 0–3 are the year, 4–5 the month
        // and 6–7 the day, matching how CalculateDay parses them. A value with fewer than eight
        // digits throws IndexOutOfRangeException.
        char[] startTimes = indata.startTime.ToString().ToCharArray();
        char[] endTimes = indata.endTime.ToString().ToCharArray();
        string startTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[]{startTimes[4], startTimes[5]}), new string(new char[]{startTimes[6], startTimes[7]}),indata.openhour / 3600, (indata.openhour % 3600) / 60);
        string endTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] {endTimes[4], endTimes[5]}), new string(new char[] {endTimes[6], endTimes[7]}),indata.closehour/3600,(indata.closehour%3600)/60);
        // Same decision as ActiveOpen. passday 0 is closed and 2 is open; 1 is open unless timetag
        // is 1 and timesec is above 0. Any other passday stays closed.
        bool open = false;
        if (indata.passday == 0)
        {
            open = false;
        }
        else if (indata.passday == 1)
        {
            if (indata.timetag == 1)
            {
                if (indata.timesec > 0)
                {
                    open = false;
                }
                else
                {
                    open = true;
                }
            }
            else
            {
                open = true;
            }
            
        }
        else if (indata.passday == 2)
        {
            open = true;
        }
        // While the activity is closed, day counts the days until the start date; while open, it
        // counts the days until the end date. Both values come from CalculateDay against the
        // server clock.
        int day = 0;
        if (!open)
        {
            day = CalculateDay(SeverTimeString(), startTimes);
            // Three independent range checks against the Value of promotions base rows 2, 3 and 4,
            // parsed with int.Parse. If more than one matches, the later check wins. A day outside
            // every range leaves the label text and colour as the recycled row had them.
            if (day >= int.Parse(DBStore.instance.getPromotionsBase(2).Value))
            {
                timeBG.GetComponent<UILabel>().text = Game.GetLanguageByKey("Promotionstips1000001", day);
                // Green outline for activities that have not started; the open branch below uses
                // red.
                timeBG.GetComponent<UILabel>().effectColor = new Color32(47, 174, 52, 255);
            }
            if (day < int.Parse(DBStore.instance.getPromotionsBase(2).Value) && day >= int.Parse(DBStore.instance.getPromotionsBase(3).Value))
            {
                // Whole hours of openhour; for example, openhour 36000 gives 10.
                timeBG.GetComponent<UILabel>().text = Game.GetLanguageByKey("Promotionstips1000002", indata.openhour / 3600);
                timeBG.GetComponent<UILabel>().effectColor = new Color32(47, 174, 52, 255);
            }
            if (day < int.Parse(DBStore.instance.getPromotionsBase(3).Value) && day >= int.Parse(DBStore.instance.getPromotionsBase(4).Value))
            {
                timeBG.GetComponent<UILabel>().text = Game.GetLanguageByKey("Promotionstips1000003", indata.openhour / 3600);
                timeBG.GetComponent<UILabel>().effectColor = new Color32(47, 174, 52, 255);
            }
            // On the start day with timetag 1, a finer countdown replaces the text. timesec 5400
            // gives 5400 / 3600 = 1 hour. Below 3600, for example 1800, it falls through to
            // minutes: 1800 / 60 = 30.
            if (day == 0 && indata.timetag == 1)
            {
                if (indata.timesec/3600 > 0)
                {
                    timeBG.GetComponent<UILabel>().text = Game.GetLanguageByKey("Promotionstips1000004", indata.timesec / 3600);
                    timeBG.GetComponent<UILabel>().effectColor = new Color32(47, 174, 52, 255);
                }
                else
                {
                    timeBG.GetComponent<UILabel>().text = Game.GetLanguageByKey("Promotionstips1000011", indata.timesec / 60);
                    timeBG.GetComponent<UILabel>().effectColor = new Color32(47, 174, 52, 255);
                }
            }
            
        }
        else
        {
            day = CalculateDay(SeverTimeString(), endTimes);
            // Open activities use base rows 5, 6 and 7 in the same way, counting down to the end
            // date.
            if (day >= int.Parse(DBStore.instance.getPromotionsBase(5).Value))
            {
                timeBG.GetComponent<UILabel>().text = Game.GetLanguageByKey("Promotionstips1000005", day);
                timeBG.GetComponent<UILabel>().effectColor = new Color32(172, 18, 18, 255);
            }
            if (day < int.Parse(DBStore.instance.getPromotionsBase(5).Value) && day >= int.Parse(DBStore.instance.getPromotionsBase(6).Value))
            {
                timeBG.GetComponent<UILabel>().text = Game.GetLanguageByKey("Promotionstips1000006", indata.closehour / 3600);
                timeBG.GetComponent<UILabel>().effectColor = new Color32(172, 18, 18, 255);
            }
            if (day < int.Parse(DBStore.instance.getPromotionsBase(6).Value) && day >= int.Parse(DBStore.instance.getPromotionsBase(7).Value))
            {
                timeBG.GetComponent<UILabel>().text = Game.GetLanguageByKey("Promotionstips1000007", indata.closehour / 3600);
                timeBG.GetComponent<UILabel>().effectColor = new Color32(172, 18, 18, 255);
            }
            // The end-day countdown applies when timetag is 2, mirroring the timetag 1 check on
            // the start side.
            if (day == 0 && indata.timetag == 2)
            {
                if (indata.timesec / 3600 > 0)
                {
                    timeBG.GetComponent<UILabel>().text = Game.GetLanguageByKey("Promotionstips1000008", indata.timesec / 3600);
                    timeBG.GetComponent<UILabel>().effectColor = new Color32(172, 18, 18, 255);
                }
                else
                {
                    timeBG.GetComponent<UILabel>().text = Game.GetLanguageByKey("Promotionstips1000012", indata.timesec / 60);
                    timeBG.GetComponent<UILabel>().effectColor = new Color32(172, 18, 18, 255);
                }
            }
        }
        // passday 2 or more gets the hot sprite; 0 and 1 get the new sprite.
        if (indata.passday > 1)
        {
            state.GetComponent<UISprite>().spriteName = "SG_UI_CENTRE_hot";
        }
        else
        {
            state.GetComponent<UISprite>().spriteName = "SG_UI_CENTRE_new";
        }
        if (data != null)
        {
            icon.GetComponent<UISprite>().spriteName = data.Icon;
            // this.index is the selected row, while the parameter index is the row being drawn.
            if (index == this.index)
            {
                chooseBg.gameObject.SetActive(true);
            }
            else
            {
                chooseBg.gameObject.SetActive(false);
            }
        }
        // A local that hides the field of the same name. Because it is fetched from the facade
        // here, the Prompt logic does not depend on ShowPromotionsWnd having replaced the field.
        PromotionsProxy promotionsProxy = (PromotionsProxy)Facade.Instance.RetrieveProxy(PromotionsProxy.NAME);
        // Each listed activity ID shows the Prompt marker when its matching proxy counter is above
        // zero. IDs without a case hide the marker.
        switch (indata.activeID)
        {
            case 101:
                if (promotionsProxy.DailyLoginNum > 0)
                {
                    progress.SetActive(true);
                }
                else
                {
                    progress.SetActive(false);
                }
                break;
            case 301:
                if (promotionsProxy.LimitNum > 0)
                {
                    progress.SetActive(true);
                }
                else
                {
                    progress.SetActive(false);
                }
                break;
            case 201:
                if (promotionsProxy.AccNum > 0)
                {
                    progress.SetActive(true);
                }
                else
                {
                    progress.SetActive(false);
                }
                break;
            case 401:
                if (promotionsProxy.CostSumNum > 0)
                {
                    progress.SetActive(true);
                }
                else
                {
                    progress.SetActive(false);
                }
                break;
            case 5001:
                if (promotionsProxy.RecruitSumNum > 0)
                {
                    progress.SetActive(true);
                }
                else
                {
                    progress.SetActive(false);
                }
                break;
            case 501:
                if (promotionsProxy.SingleDayCostNum > 0)
                {
                    progress.SetActive(true);
                }
                else
                {
                    progress.SetActive(false);
                }
                break;
            case 601:
                if (promotionsProxy.DailyPayNum > 0)
                {
                    progress.SetActive(true);
                }
                else
                {
                    progress.SetActive(false);
                }
                break;
            case 8001:
                if (promotionsProxy.ExchangeNum > 0)
                {
                    progress.SetActive(true);
                }
                else
                {
                    progress.SetActive(false);
                }
                break;
            case 20001:
                if (promotionsProxy.equipBuyBaseNum > 0)
                {
                    progress.SetActive(true);
                }
                else
                {
                    progress.SetActive(false);
                }
                break;
            case 30001:
                if (promotionsProxy.equipBuyRankNum > 0)
                {
                    progress.SetActive(true);
                }
                else
                {
                    progress.SetActive(false);
                }
                break;
            default:
                progress.SetActive(false);
                break;
        }

    }

    /// <summary>
    /// Returns whole days from the server date to the eight-digit date in starTime. It returns 0
    /// when that date is today, already past, or more than one calendar year ahead. Every
    /// comparison calls SeverTimeString() again, which re-reads the server time.
    /// </summary>
    int CalculateDay(System.DateTime date, char[] starTime)
    {
        int day = 0;
        // Same year and same month: a later target day gives the plain difference, so today 10 and
        // target 25 gives 15. An equal or earlier day gives 0.
        if (SeverTimeString().Year == int.Parse(new string(new char[]{starTime[0], starTime[1], starTime[2], starTime[3]})))
        {
            if (SeverTimeString().Month == int.Parse(new string(new char[] {starTime[4], starTime[5]})))
            {
                if (SeverTimeString().Day < int.Parse(new string(new char[] {starTime[6], starTime[7]})))
                {
                    day = int.Parse(new string(new char[] {starTime[6], starTime[7]})) - SeverTimeString().Day;
                }
            }
            else if (SeverTimeString().Month < int.Parse(new string(new char[] {starTime[4], starTime[5]})))
                switch (SeverTimeString().Month)
                {
                    // Same year, later month: days left in the current month plus the target day.
                    // Example: today is day 28 of a 30-day month and the target is day 3 of the
                    // next month, giving 30 - 28 + 3 = 5.
                    case 1:
                        day = 31 - SeverTimeString().Day + int.Parse(new string(new char[] {starTime[6], starTime[7]}));
                        break;
                    case 2:
                        // February counts 28 or 29 days depending on whether the server year
                        // divides by 4.
                        if (SeverTimeString().Year % 4 != 0)
                        {
                            day = 28 - SeverTimeString().Day + int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                        }
                        else
                        {
                            day = 29 - SeverTimeString().Day + int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                        }
                        break;
                    case 3:
                        day = 31 - SeverTimeString().Day + int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                        break;
                    case 4:
                        day = 30 - SeverTimeString().Day + int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                        break;
                    case 5:
                        day = 31 - SeverTimeString().Day + int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                        break;
                    case 6:
                        day = 30 - SeverTimeString().Day + int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                        break;
                    case 7:
                        day = 31 - SeverTimeString().Day + int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                        break;
                    case 8:
                        day = 31 - SeverTimeString().Day + int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                        break;
                    case 9:
                        day = 30 - SeverTimeString().Day + int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                        break;
                    case 10:
                        day = 31 - SeverTimeString().Day + int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                        break;
                    case 11:
                        day = 30 - SeverTimeString().Day + int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                        break;
                    case 12:
                        day = 31 - SeverTimeString().Day + int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                        break;

                }
            // Whole months between the current and the target month; 0 when there are none.
            day += MonthCalculateDay(SeverTimeString().Month, int.Parse(new string(new char[] { starTime[4], starTime[5] })) - SeverTimeString().Month - 1, SeverTimeString().Year);



        }
        else if (SeverTimeString().Year < int.Parse(new string(new char[]{starTime[0], starTime[1], starTime[2], starTime[3]})))
        {
            // More than one calendar year ahead returns 0 at once.
            if (int.Parse(new string(new char[] {starTime[0], starTime[1], starTime[2], starTime[3]})) - SeverTimeString().Year > 1)
            {
                return day;
            }
            // Next year, same month: an equal day gives 365 or 366 by the current year's
            // divisibility by 4. Otherwise the target day is subtracted from or added to that
            // total; for example, target day 5 with a later current day gives 365 - 5 = 360 when
            // the year does not divide by 4.
            if (SeverTimeString().Month == int.Parse(new string(new char[] {starTime[4], starTime[5]})))
            {
                if (SeverTimeString().Day == int.Parse(new string(new char[] {starTime[6], starTime[7]})))
                {
                    if (SeverTimeString().Year % 4 != 0)
                    {
                        day = 365;
                    }
                    else
                    {
                        day = 366;
                    }
                }
                else if (SeverTimeString().Day > int.Parse(new string(new char[] {starTime[6], starTime[7]})))
                {
                    if (SeverTimeString().Year % 4 != 0)
                    {
                        day = 365 - int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                    }
                    else
                    {
                        day = 366 - int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                    }
                }
                else if (SeverTimeString().Day < int.Parse(new string(new char[] {starTime[6], starTime[7]})))
                {
                    if (SeverTimeString().Year % 4 != 0)
                    {
                        day = 365 + int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                    }
                    else
                    {
                        day = 366 + int.Parse(new string(new char[] { starTime[6], starTime[7] }));
                    }
                    
                }
            }
            else if (SeverTimeString().Month > int.Parse(new string(new char[] {starTime[4], starTime[5]})))
            {
                // Next year, earlier target month: rest of this month, plus the target day, plus
                // the whole months between, wrapping past December. Example: today is day 20 of
                // month 11 (30 days), target month 2 day 5. That gives 30 - 20 + 5 = 15, and count
                // (12 - 11 - 1) + 2 = 2 adds months 12 and 1 (31 + 31), for 77 in total.
                day = MonthDay(SeverTimeString().Month, SeverTimeString().Year) - SeverTimeString().Day + int.Parse(new string(new char[] {starTime[6], starTime[7]})) + MonthCalculateDay(SeverTimeString().Month, (12 - SeverTimeString().Month - 1) + int.Parse(new string(new char[] { starTime[4], starTime[5] })),SeverTimeString().Year);
            }
            else if (SeverTimeString().Month < int.Parse(new string(new char[] { starTime[4], starTime[5] })))
            {
                // Next year, later target month: 365 plus the rest of the current month. When the
                // year divides by 4, the months up to the target month are also added through
                // MonthCalculateDay.
                if (SeverTimeString().Year % 4 != 0)
                {
                    day = 365 + (MonthDay(SeverTimeString().Month, SeverTimeString().Year) - SeverTimeString().Day);
                }
                else
                {
                    day = 365 + (MonthDay(SeverTimeString().Month, SeverTimeString().Year) - SeverTimeString().Day) + MonthCalculateDay(SeverTimeString().Month, int.Parse(new string(new char[] { starTime[4], starTime[5] })) - SeverTimeString().Month, SeverTimeString().Year);
                }
            }
        }
        // Paths that match no branch, such as a target year already past, return day still at 0.
        return day;
        
        
    }

    /// <summary>
    /// Sums the lengths of the count months that follow oMonth, wrapping from 12 back to 1.
    /// February is judged by the one year passed in, even after a wrap. Example: (4, 2, year) adds
    /// months 5 and 6, giving 31 + 30 = 61. A count of 0 or less returns 0, which is how same-month
    /// and earlier-month callers add nothing.
    /// </summary>
    int MonthCalculateDay(int oMonth, int count,int year)
    {
        int newday = 0;
        for (int i = 0; i < count; i++)
        {
            oMonth++;
            if (oMonth > 12)
            {
                oMonth = 1;
            }
            newday = newday + MonthDay(oMonth, year);
        }
        return newday;
    }

    /// <summary>
    /// Days in a month, with February at 29 when year divides by 4. A month outside 1–12 returns 0.
    /// </summary>
    int MonthDay(int month,int year)
    {
        int day = 0;
        switch (month)
        {
            case 1:
                day = 31;
                break;
            case 2:
                if (year % 4 != 0)
                {
                    day = 28;
                }
                else
                {
                    day = 29;
                }
                break;
            case 3:
                day = 31 ;
                break;
            case 4:
                day = 30 ;
                break;
            case 5:
                day = 31 ;
                break;
            case 6:
                day = 30 ;
                break;
            case 7:
                day = 31 ;
                break;
            case 8:
                day = 31 ;
                break;
            case 9:
                day = 30 ;
                break;
            case 10:
                day = 31 ;
                break;
            case 11:
                day = 30 ;
                break;
            case 12:
                day = 31 ;
                break;

        }
        return day;
    }

    /// <summary>
    /// Renderer for one daily-login tier; the row index selects from DailyLogin.dailyData. It
    /// reuses icons left in IconPar by earlier draws, creates more when a tier has more rewards,
    /// and hides the extras. It then shows progress, a claim label or the claimed mark according to
    /// status.
    /// </summary>
    void InitDailyLoginItem(GameObject item, int index)
    {
        GameObject IconPar = PublicFunction.GetComponentByLocalPath<Transform>(item, "IconPar").gameObject;
        GameObject nameLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "Name").gameObject;
        GameObject acquisition = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquisition").gameObject;
        GameObject acquired = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquired").gameObject;
        GameObject schedule = PublicFunction.GetComponentByLocalPath<Transform>(item, "Schedule").gameObject;
        GameObject numLabel = PublicFunction.GetComponentByLocalPath<Transform>(schedule, "Sum").gameObject;
        PromotionsProxy promotions = (PromotionsProxy)Facade.Instance.RetrieveProxy(PromotionsProxy.NAME);
        // Read from the registered proxy at draw time, so rows reflect the latest server data
        // instead of a snapshot.
        PromotionsProxy.AckGetDailyLogin data = promotions.DailyLogin;
        
        List<GameObject> getIconList = new List<GameObject>();
        // Icons are found by the name BtnIcon, which is why every placed icon is renamed to
        // BtnIcon below. Recycled rows then pick up the same objects on the next draw.
        for (int i = 0; i < IconPar.transform.childCount; i++)
        {
            GameObject g = IconPar.transform.GetChild(i).gameObject;
            if (g.name == "BtnIcon")
            {
               getIconList.Add(g);
            }
        }
        int realCount = 0;
        // Rewards with id 0 are skipped, and realCount counts the ones shown.
        for (int i = 0; i < data.dailyData[index].itemarray.Count; i++)
        {
            if (data.dailyData[index].itemarray[i].id != 0)
            {
                realCount++;
                if (i < getIconList.Count)
                {
                    // GetIconByKey receives the existing icon, and its return value replaces the
                    // list entry, so the setup that follows uses whatever object it returns.
                    getIconList[i] = Game.GetResourceManager().GetIconByKey(getIconList[i], (int)data.dailyData[index].itemarray[i].id, IconType.ItemIcon, 10);
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data.dailyData[index].itemarray[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    // Icons sit 100 units apart starting from x = -290, so slot 0 is at -290 and
                    // slot 3 at 10.
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick =MSGItem;
                }
                else
                {
                    // No icon exists at this slot yet. Passing null has GetIconByKey supply one,
                    // which is then parented under IconPar.
                    getIconList.Add(Game.GetResourceManager().GetIconByKey(null, (int)data.dailyData[index].itemarray[i].id, IconType.ItemIcon, 10));
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data.dailyData[index].itemarray[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one* 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;
                    
                }
                getIconList[i].SetActive(true);
            }
        }
        // Icons from position realCount onward are hidden, so a recycled row does not keep showing
        // a longer reward list from another tier.
        if (getIconList.Count > realCount)
        {
            for (int i = realCount; i < getIconList.Count; i++)
            {
                getIconList[i].SetActive(false);
            }
        }
        // Status 0 means in progress. The slider is logindays / days, so 3 of 7 gives about 0.43
        // and the label reads 3/7. A days value of 0 gives a non-finite float rather than an
        // exception.
        if (data.dailyData[index].status == 0)
        {
            schedule.GetComponent<UISlider>().value = (float)data.logindays/(float)data.dailyData[index].days;
            numLabel.GetComponent<UILabel>().text = string.Format("[b]{0}/{1}",data.logindays,data.dailyData[index].days);
            schedule.gameObject.SetActive(true);
            acquisition.gameObject.SetActive(false);
            acquired.gameObject.SetActive(false);
        }
        else if (data.dailyData[index].status == 1)
        {
            schedule.gameObject.SetActive(false);
            acquisition.gameObject.SetActive(true);
            acquired.gameObject.SetActive(false);
            // The claim label's text holds the tier's day count. MSGGetDailyLoginGift parses it
            // back as a ushort to find which tier was claimed.
            acquisition.GetComponent<UILabel>().text = data.dailyData[index].days.ToString();
            UIEventListener.Get(acquisition).onClick = MSGGetDailyLoginGift;

        }
        else if (data.dailyData[index].status == 2)
        {
            // Status 2 shows only the claimed mark. Any status other than 0, 1 or 2 leaves the
            // three widgets as they were.
            schedule.gameObject.SetActive(false);
            acquisition.gameObject.SetActive(false);
            acquired.gameObject.SetActive(true);
        }
        // When the activity is closed, the claim label and progress bar are hidden whatever the
        // status; the claimed mark is not touched.
        if (!dailyBl)
        {
            acquisition.SetActive(false); 
            schedule.SetActive(false);
           
        }
        nameLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey("PartyDes1000001", data.dailyData[index].days);
    }

    /// <summary>
    /// Renderer for one ranking row of EquipBuyRankInfo.rankInfos. It shows the rank number or
    /// medal sprite, the player's icon, name and buy count when known, and at most three award
    /// icons.
    /// </summary>
    void InitEquipBuyRankItem(GameObject item, int index)
    {
        GameObject IconPar = PublicFunction.GetComponentByLocalPath<Transform>(item, "IconPar").gameObject;
        GameObject rankLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "Rank").gameObject;
        GameObject rankSpr = PublicFunction.GetComponentByLocalPath<Transform>(item, "RankSprite").gameObject;
        GameObject heroIcon = PublicFunction.GetComponentByLocalPath<Transform>(item, "HeroIcon").gameObject;
        GameObject roleNameLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "RoleName").gameObject;
        GameObject heroCountLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "BuyCount").gameObject;

        PromotionsProxy promotions = (PromotionsProxy)Facade.Instance.RetrieveProxy(PromotionsProxy.NAME);
        NGAckEquipBuyRankInfo data = promotions.EquipBuyRankInfo;
        List<GameObject> getIconList = new List<GameObject>();

        RoleShowInfo roleShowInfo  = null;
        NGTEquipBuyRankInfo nGTEquipBuyRankInfo = data.rankInfos[index];
        // userID 0 marks an empty slot, so the player widgets are hidden. A non-zero ID missing
        // from EquipBuyRankRoleInfo matches neither branch and leaves the widgets as the recycled
        // row had them.
        if (nGTEquipBuyRankInfo.userID == 0)
        {
            heroIcon.gameObject.SetActive(false);
            roleNameLabel.gameObject.SetActive(false);
            heroCountLabel.gameObject.SetActive(false);
        }
        else if (promotions.EquipBuyRankRoleInfo.ContainsKey(nGTEquipBuyRankInfo.userID))
        {
            heroIcon.gameObject.SetActive(true);
            roleNameLabel.gameObject.SetActive(true);
            heroCountLabel.gameObject.SetActive(true);
            roleShowInfo = promotions.EquipBuyRankRoleInfo[nGTEquipBuyRankInfo.userID];
            // heroIcon is passed as the existing object, so the hero icon loads into the row's own
            // HeroIcon before SetPlayerIcon applies the avatar and camp title.
            Game.GetResourceManager().GetIconByKey(heroIcon, (int)roleShowInfo.avatarId, IconType.HeroIcon, 20);
            heroIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)roleShowInfo.avatarId, roleShowInfo.campTitle);
            roleNameLabel.GetComponent<UILabel>().text = "[b]" + roleShowInfo.roleName;
            heroCountLabel.GetComponent<UILabel>().text = Game.GetLanguageByKeyValue("Promotionstips1000106", nGTEquipBuyRankInfo.userCount);

        }

        for (int i = 0; i < IconPar.transform.childCount; i++)
        {
            GameObject g = IconPar.transform.GetChild(i).gameObject;
            if (g.name == "BtnIcon")
            {
                getIconList.Add(g);
            }
        }
        int realCount = 0;
        for (int i = 0; i < nGTEquipBuyRankInfo.awardItems.Count; i++)
        {
            if (nGTEquipBuyRankInfo.awardItems[i].id != 0)
            {
                realCount++;
                if (i < getIconList.Count)
                {
                    getIconList[i] = Game.GetResourceManager().GetIconByKey(getIconList[i], (int)nGTEquipBuyRankInfo.awardItems[i].id, IconType.ItemIcon, 10);
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)nGTEquipBuyRankInfo.awardItems[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;
                }
                else
                {
                    getIconList.Add(Game.GetResourceManager().GetIconByKey(null, (int)nGTEquipBuyRankInfo.awardItems[i].id, IconType.ItemIcon, 10));
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)nGTEquipBuyRankInfo.awardItems[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;

                }
                getIconList[i].SetActive(true);
                // Stops after the third shown award. Later awards are neither drawn nor counted,
                // so any icons past that point are hidden below.
                if (realCount == 3)
                {
                    break;
                }
            }
        }
        if (getIconList.Count > realCount)
        {
            for (int i = realCount; i < getIconList.Count; i++)
            {
                getIconList[i].SetActive(false);
            }
        }
        uint rank = nGTEquipBuyRankInfo.rank;
        // Ranks above 3 are printed as text. Rank 3 or below, 0 included, picks a sprite named
        // from the number; for example, rank 2 gives SG_UI_BPVP_2.
        if (rank > 3)
        {
            rankLabel.GetComponent<UILabel>().text = "[b]" + rank.ToString();
            rankLabel.gameObject.SetActive(true);
            rankSpr.gameObject.SetActive(false);
        }
        else
        {
            rankSpr.GetComponent<UISprite>().spriteName = string.Format("SG_UI_BPVP_{0}", rank);
            rankLabel.gameObject.SetActive(false);
            rankSpr.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Renderer for one equip-buy base tier from EquipBuyBaseInfo.awards. Unlike the status-driven
    /// rows, it works out claimability here from awardFlag and from buyTimes against needCounts.
    /// </summary>
    void InitEquipBuyItem(GameObject item, int index)
    {
        GameObject IconPar = PublicFunction.GetComponentByLocalPath<Transform>(item, "IconPar").gameObject;
        GameObject nameLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "Name").gameObject;
        GameObject acquisition = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquisition").gameObject;
        GameObject acquired = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquired").gameObject;
        GameObject schedule = PublicFunction.GetComponentByLocalPath<Transform>(item, "Schedule").gameObject;
        GameObject numLabel = PublicFunction.GetComponentByLocalPath<Transform>(schedule, "Sum").gameObject;
        PromotionsProxy promotions = (PromotionsProxy)Facade.Instance.RetrieveProxy(PromotionsProxy.NAME);
        NGAckEquipBuyBaseInfo data = promotions.EquipBuyBaseInfo;

        List<GameObject> getIconList = new List<GameObject>();
        for (int i = 0; i < IconPar.transform.childCount; i++)
        {
            GameObject g = IconPar.transform.GetChild(i).gameObject;
            if (g.name == "BtnIcon")
            {
                getIconList.Add(g);
            }
        }
        int realCount = 0;
        for (int i = 0; i < data.awards[index].awardItems.Count; i++)
        {
            if (data.awards[index].awardItems[i].id != 0)
            {
                realCount++;
                if (i < getIconList.Count)
                {
                    getIconList[i] = Game.GetResourceManager().GetIconByKey(getIconList[i], (int)data.awards[index].awardItems[i].id, IconType.ItemIcon, 10);
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data.awards[index].awardItems[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;
                }
                else
                {
                    getIconList.Add(Game.GetResourceManager().GetIconByKey(null, (int)data.awards[index].awardItems[i].id, IconType.ItemIcon, 10));
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data.awards[index].awardItems[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;

                }
                getIconList[i].SetActive(true);
            }
        }
        if (getIconList.Count > realCount)
        {
            for (int i = realCount; i < getIconList.Count; i++)
            {
                getIconList[i].SetActive(false);
            }
        }
        if (data.awards[index].awardFlag == 0)
        {
            // The two comparisons amount to buyTimes >= needCounts. With awardFlag 0, that makes
            // the tier claimable; for example, 5 buys against a need of 5 shows the claim label.
            if (data.buyTimes > data.awards[index].needCounts || data.buyTimes == data.awards[index].needCounts)
            {
                schedule.gameObject.SetActive(false);
                acquisition.gameObject.SetActive(true);
                acquired.gameObject.SetActive(false);
                acquisition.GetComponent<UILabel>().text = data.awards[index].needCounts.ToString();
                // The delegate captures data and index from this draw. The handler is reassigned
                // on every draw, so a recycled row sends the tier it currently shows.
                UIEventListener.Get(acquisition).onClick = delegate(GameObject go)
                {
                    // Icons are collected again at click time, so the animation starts from the
                    // icons currently in the row.
                    List<GameObject> getIconList1 = new List<GameObject>();
                    for (int i = 0; i < IconPar.transform.childCount; i++)
                    {
                        if (IconPar.transform.GetChild(i).name.Equals("BtnIcon"))
                        {
                            getIconList1.Add(IconPar.transform.GetChild(i).gameObject);
                        }
                    }
                    List<IDCount> rewardList = new List<IDCount>();
                    // Rewards with a count of 0 are left out of the animation list.
                    for (int i = 0; i < data.awards[index].awardItems.Count; i++)
                    {
                        if (data.awards[index].awardItems[i].count != 0)
                        {
                            IDCount idCount = new IDCount();
                            idCount.id = (int)data.awards[index].awardItems[i].id;
                            idCount.count = (int)data.awards[index].awardItems[i].count;
                            rewardList.Add(idCount);

                        }
                    }

                    ShowRewardItem(rewardList, getIconList1);

                    // Sends the tier's indexID. Unlike the other claim requests, this call does
                    // not take itemCoinCollect.
                    PromotionsProxy.SendReqEquipAward(data.awards[index].indexID);
                    bl = true;
                };

            }
            else
            {
                // Target not yet reached: progress is buyTimes / needCounts, so 2 of 5 gives 0.4
                // and the label "2/5".
                schedule.GetComponent<UISlider>().value = (float)data.buyTimes / (float)data.awards[index].needCounts;
                numLabel.GetComponent<UILabel>().text = string.Format("[b]{0}/{1}", data.buyTimes, data.awards[index].needCounts);
                schedule.gameObject.SetActive(true);
                acquisition.gameObject.SetActive(false);
                acquired.gameObject.SetActive(false);
            }
        }
        else if (data.awards[index].awardFlag == 1)
        {
            // awardFlag 1 means claimed. Other flag values leave the widgets unchanged.
            schedule.gameObject.SetActive(false);
            acquisition.gameObject.SetActive(false);
            acquired.gameObject.SetActive(true);
        }
        // equipBuyBaseBl, set by ShowEquipBuyBaseInfo, makes this decision instead of dailyBl.
        if (!equipBuyBaseBl)
        {
            acquisition.SetActive(false);
            schedule.SetActive(false);

        }
        nameLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey("Promotionstips1000101", data.awards[index].needCounts);
    }

    /// <summary>
    /// Renderer for cumulative diamond-spend tiers from accDiamondUse.costSumInfo. Icon reuse and
    /// status handling match the daily-login rows, but the claim is wired as a delegate instead of
    /// a named handler.
    /// </summary>
    void InitCostSumItem(GameObject item, int index)
    {
        GameObject IconPar = PublicFunction.GetComponentByLocalPath<Transform>(item, "IconPar").gameObject;
        GameObject nameLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "Name").gameObject;
        GameObject acquisition = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquisition").gameObject;
        GameObject acquired = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquired").gameObject;
        GameObject schedule = PublicFunction.GetComponentByLocalPath<Transform>(item, "Schedule").gameObject;
        GameObject numLabel = PublicFunction.GetComponentByLocalPath<Transform>(schedule, "Sum").gameObject;
        PromotionsProxy promotions = (PromotionsProxy)Facade.Instance.RetrieveProxy(PromotionsProxy.NAME);
        // data.costsum is the player's running total and costSumInfo[index].costsum is the tier
        // target. Both feed the progress bar, and the tier value is what the request sends.
        NGAckGetCostSum data = promotions.accDiamondUse;
        List<GameObject> getIconList = new List<GameObject>();
        for (int i = 0; i < IconPar.transform.childCount; i++)
        {
            GameObject g = IconPar.transform.GetChild(i).gameObject;
            if (g.name == "BtnIcon")
            {
                getIconList.Add(g);
            }
        }
        int realCount = 0;
        for (int i = 0; i < data.costSumInfo[index].itemarray.Count; i++)
        {
            if (data.costSumInfo[index].itemarray[i].id != 0)
            {
                realCount++;
                if (i < getIconList.Count)
                {
                    getIconList[i] = Game.GetResourceManager().GetIconByKey(getIconList[i], (int)data.costSumInfo[index].itemarray[i].id, IconType.ItemIcon, 10);
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data.costSumInfo[index].itemarray[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;
                }
                else
                {
                    getIconList.Add(Game.GetResourceManager().GetIconByKey(null, (int)data.costSumInfo[index].itemarray[i].id, IconType.ItemIcon, 10));
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data.costSumInfo[index].itemarray[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;

                }
                getIconList[i].SetActive(true);
            }
        }
        if (getIconList.Count > realCount)
        {
            for (int i = realCount; i < getIconList.Count; i++)
            {
                getIconList[i].SetActive(false);
            }
        }
        if (data.costSumInfo[index].status == 0)
        {
            // For example, a total of 250 against a target of 1000 gives 0.25 and the label
            // "250/1000".
            schedule.GetComponent<UISlider>().value = (float)data.costsum / (float)data.costSumInfo[index].costsum;
            numLabel.GetComponent<UILabel>().text = string.Format("[b]{0}/{1}", data.costsum, data.costSumInfo[index].costsum);
            schedule.gameObject.SetActive(true);
            acquisition.gameObject.SetActive(false);
            acquired.gameObject.SetActive(false);
        }
        else if (data.costSumInfo[index].status == 1)
        {
            schedule.gameObject.SetActive(false);
            acquisition.gameObject.SetActive(true);
            acquired.gameObject.SetActive(false);
            acquisition.GetComponent<UILabel>().text = data.costSumInfo[index].costsum.ToString();
            // Captures data and index, so the click sends this tier's costsum with the freshly
            // filled itemCoinCollect and then sets bl for the next refresh.
            UIEventListener.Get(acquisition).onClick = delegate(GameObject go)
            {
                List<GameObject> getIconList1 = new List<GameObject>();
                for (int i = 0; i < IconPar.transform.childCount; i++)
                {
                    if (IconPar.transform.GetChild(i).name.Equals("BtnIcon"))
                    {
                        getIconList1.Add(IconPar.transform.GetChild(i).gameObject);
                    }
                }
                List<IDCount> rewardList = new List<IDCount>();
                for (int i = 0; i < data.costSumInfo[index].itemarray.Count; i++)
                {
                    if (data.costSumInfo[index].itemarray[i].count != 0)
                    {
                        IDCount idCount = new IDCount();
                        idCount.id = (int)data.costSumInfo[index].itemarray[i].id;
                        idCount.count = (int)data.costSumInfo[index].itemarray[i].count;
                        rewardList.Add(idCount);

                    }
                }

                ShowRewardItem(rewardList, getIconList1);

                PromotionsProxy.SendReqGetCostSumReward( data.costSumInfo[index].costsum, itemCoinCollect);
                bl = true;
            };
        }
        else if (data.costSumInfo[index].status == 2)
        {
            schedule.gameObject.SetActive(false);
            acquisition.gameObject.SetActive(false);
            acquired.gameObject.SetActive(true);
        }
        // Reads dailyBl, which ShowCostSum set before drawing.
        if (!dailyBl)
        {
            acquisition.SetActive(false);
            schedule.SetActive(false);

        }
        // The row title is filled with the tier's costsum through the PartyDes1000002 text.
        nameLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey("PartyDes1000002", data.costSumInfo[index].costsum);
    }

    /// <summary>
    /// Renderer for single-day spend tiers from promotions.SingleDay. Layout and status rules match
    /// InitCostSumItem; the click sends SendReqSingleDayCostSumGift with the tier's costsum.
    /// </summary>
    void InitSingleDayCostSumItem(GameObject item, int index)
    {
        GameObject IconPar = PublicFunction.GetComponentByLocalPath<Transform>(item, "IconPar").gameObject;
        GameObject nameLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "Name").gameObject;
        GameObject acquisition = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquisition").gameObject;
        GameObject acquired = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquired").gameObject;
        GameObject schedule = PublicFunction.GetComponentByLocalPath<Transform>(item, "Schedule").gameObject;
        GameObject numLabel = PublicFunction.GetComponentByLocalPath<Transform>(schedule, "Sum").gameObject;
        PromotionsProxy promotions = (PromotionsProxy)Facade.Instance.RetrieveProxy(PromotionsProxy.NAME);
        NGAckGetCostSum data = promotions.SingleDay;
        List<GameObject> getIconList = new List<GameObject>();
        for (int i = 0; i < IconPar.transform.childCount; i++)
        {
            GameObject g = IconPar.transform.GetChild(i).gameObject;
            if (g.name == "BtnIcon")
            {
                getIconList.Add(g);
            }
        }
        int realCount = 0;
        for (int i = 0; i < data.costSumInfo[index].itemarray.Count; i++)
        {
            if (data.costSumInfo[index].itemarray[i].id != 0)
            {
                realCount++;
                if (i < getIconList.Count)
                {
                    getIconList[i] = Game.GetResourceManager().GetIconByKey(getIconList[i], (int)data.costSumInfo[index].itemarray[i].id, IconType.ItemIcon, 10);
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data.costSumInfo[index].itemarray[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;
                }
                else
                {
                    getIconList.Add(Game.GetResourceManager().GetIconByKey(null, (int)data.costSumInfo[index].itemarray[i].id, IconType.ItemIcon, 10));
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data.costSumInfo[index].itemarray[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;

                }
                getIconList[i].SetActive(true);
            }
        }
        if (getIconList.Count > realCount)
        {
            for (int i = realCount; i < getIconList.Count; i++)
            {
                getIconList[i].SetActive(false);
            }
        }
        if (data.costSumInfo[index].status == 0)
        {
            // The bar shows the day's total over the tier target; for example, 150 of 300 gives
            // 0.5.
            schedule.GetComponent<UISlider>().value = (float)data.costsum / (float)data.costSumInfo[index].costsum;
            numLabel.GetComponent<UILabel>().text = string.Format("[b]{0}/{1}", data.costsum, data.costSumInfo[index].costsum);
            schedule.gameObject.SetActive(true);
            acquisition.gameObject.SetActive(false);
            acquired.gameObject.SetActive(false);
        }
        else if (data.costSumInfo[index].status == 1)
        {
            schedule.gameObject.SetActive(false);
            acquisition.gameObject.SetActive(true);
            acquired.gameObject.SetActive(false);
            acquisition.GetComponent<UILabel>().text = data.costSumInfo[index].costsum.ToString();
            UIEventListener.Get(acquisition).onClick = delegate(GameObject go)
            {
                List<GameObject> getIconList1 = new List<GameObject>();
                for (int i = 0; i < IconPar.transform.childCount; i++)
                {
                    if (IconPar.transform.GetChild(i).name.Equals("BtnIcon"))
                    {
                        getIconList1.Add(IconPar.transform.GetChild(i).gameObject);
                    }
                }
                List<IDCount> rewardList = new List<IDCount>();
                for (int i = 0; i < data.costSumInfo[index].itemarray.Count; i++)
                {
                    if (data.costSumInfo[index].itemarray[i].count != 0)
                    {
                        IDCount idCount = new IDCount();
                        idCount.id = (int)data.costSumInfo[index].itemarray[i].id;
                        idCount.count = (int)data.costSumInfo[index].itemarray[i].count;
                        rewardList.Add(idCount);

                    }
                }

                ShowRewardItem(rewardList, getIconList1);

                // The tier's costsum identifies the tier in the request, and itemCoinCollect has
                // just been refilled by ShowRewardItem.
                PromotionsProxy.SendReqSingleDayCostSumGift(data.costSumInfo[index].costsum, itemCoinCollect);
                bl = true;
            };
        }
        else if (data.costSumInfo[index].status == 2)
        {
            schedule.gameObject.SetActive(false);
            acquisition.gameObject.SetActive(false);
            acquired.gameObject.SetActive(true);
        }
        // Here dailyBl comes from ShowSingleDayCostSum.
        if (!dailyBl)
        {
            acquisition.SetActive(false);
            schedule.SetActive(false);

        }
        nameLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey("PartyDes1000002", data.costSumInfo[index].costsum);
    }

    /// <summary>
    /// Renderer for recruit-count tiers from RecruitList.recruitData, measured by unRecruitCount.
    /// The player's count over the tier's count drives the slider, and the tier's count labels the
    /// claim, names the row and is sent with SendReqRecruitGift.
    /// </summary>
    void InitRecruitSumItem(GameObject item, int index)
    {
        GameObject IconPar = PublicFunction.GetComponentByLocalPath<Transform>(item, "IconPar").gameObject;
        GameObject nameLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "Name").gameObject;
        GameObject acquisition = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquisition").gameObject;
        GameObject acquired = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquired").gameObject;
        GameObject schedule = PublicFunction.GetComponentByLocalPath<Transform>(item, "Schedule").gameObject;
        GameObject numLabel = PublicFunction.GetComponentByLocalPath<Transform>(schedule, "Sum").gameObject;
        PromotionsProxy promotions = (PromotionsProxy)Facade.Instance.RetrieveProxy(PromotionsProxy.NAME);
        NGAckGetRecruit data = promotions.RecruitList;
        List<GameObject> getIconList = new List<GameObject>();
        for (int i = 0; i < IconPar.transform.childCount; i++)
        {
            GameObject g = IconPar.transform.GetChild(i).gameObject;
            if (g.name == "BtnIcon")
            {
                getIconList.Add(g);
            }
        }
        int realCount = 0;
        for (int i = 0; i < data.recruitData[index].itemarray.Count; i++)
        {
            if (data.recruitData[index].itemarray[i].id != 0)
            {
                realCount++;
                if (i < getIconList.Count)
                {
                    getIconList[i] = Game.GetResourceManager().GetIconByKey(getIconList[i], (int)data.recruitData[index].itemarray[i].id, IconType.ItemIcon, 10);
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data.recruitData[index].itemarray[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;
                }
                else
                {
                    getIconList.Add(Game.GetResourceManager().GetIconByKey(null, (int)data.recruitData[index].itemarray[i].id, IconType.ItemIcon, 10));
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data.recruitData[index].itemarray[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;

                }
                getIconList[i].SetActive(true);
            }
        }
        if (getIconList.Count > realCount)
        {
            for (int i = realCount; i < getIconList.Count; i++)
            {
                getIconList[i].SetActive(false);
            }
        }
        if (data.recruitData[index].status == 0)
        {
            // For example, 4 against a tier of 10 gives 0.4 and "4/10".
            schedule.GetComponent<UISlider>().value = (float)data.unRecruitCount / (float)data.recruitData[index].unRecruitCount;
            numLabel.GetComponent<UILabel>().text = string.Format("[b]{0}/{1}", data.unRecruitCount, data.recruitData[index].unRecruitCount);
            schedule.gameObject.SetActive(true);
            acquisition.gameObject.SetActive(false);
            acquired.gameObject.SetActive(false);
        }
        else if (data.recruitData[index].status == 1)
        {
            schedule.gameObject.SetActive(false);
            acquisition.gameObject.SetActive(true);
            acquired.gameObject.SetActive(false);
            acquisition.GetComponent<UILabel>().text = data.recruitData[index].unRecruitCount.ToString();
            UIEventListener.Get(acquisition).onClick = delegate(GameObject go)
            {
                List<GameObject> getIconList1 = new List<GameObject>();
                for (int i = 0; i < IconPar.transform.childCount; i++)
                {
                    if (IconPar.transform.GetChild(i).name.Equals("BtnIcon"))
                    {
                        getIconList1.Add(IconPar.transform.GetChild(i).gameObject);
                    }
                }
                List<IDCount> rewardList = new List<IDCount>();
                for (int i = 0; i < data.recruitData[index].itemarray.Count; i++)
                {
                    if (data.recruitData[index].itemarray[i].count != 0)
                    {
                        IDCount idCount = new IDCount();
                        idCount.id = (int)data.recruitData[index].itemarray[i].id;
                        idCount.count = (int)data.recruitData[index].itemarray[i].count;
                        rewardList.Add(idCount);

                    }
                }

                ShowRewardItem(rewardList, getIconList1);

                PromotionsProxy.SendReqRecruitGift(data.recruitData[index].unRecruitCount, itemCoinCollect);
                bl = true;
            };
        }
        else if (data.recruitData[index].status == 2)
        {
            schedule.gameObject.SetActive(false);
            acquisition.gameObject.SetActive(false);
            acquired.gameObject.SetActive(true);
        }
        // Here dailyBl comes from ShowRecruitSum.
        if (!dailyBl)
        {
            acquisition.SetActive(false);
            schedule.SetActive(false);

        }
        nameLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey("PartyDes1000003", data.recruitData[index].unRecruitCount);
    }

    /// <summary>
    /// Renderer for accumulated recharge tiers from AccLogin. Besides the shared icon and status
    /// layout, it has a recharge button wired to MSGAccBtn, which is shown while the tier is in
    /// progress.
    /// </summary>
    void InitPrepaidLoginItem(GameObject item, int index)
    {
        GameObject IconPar = PublicFunction.GetComponentByLocalPath<Transform>(item, "IconPar").gameObject;
        GameObject nameLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "Name").gameObject;
        GameObject acquisition = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquisition").gameObject;
        GameObject acquired = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquired").gameObject;
        GameObject schedule = PublicFunction.GetComponentByLocalPath<Transform>(item, "Schedule").gameObject;
        GameObject numLabel = PublicFunction.GetComponentByLocalPath<Transform>(schedule, "Sum").gameObject;
        GameObject vipBtn = PublicFunction.GetComponentByLocalPath<Transform>(item, "PrepaidBtn").gameObject;
        PromotionsProxy promotions = (PromotionsProxy)Facade.Instance.RetrieveProxy(PromotionsProxy.NAME);
        // A list of tiers: the row index picks one, and that tier's id is what a claim sends.
        List<PromotionsProxy.AckGetAccLogin> data = promotions.AccLogin;
        
        List<GameObject> getIconList = new List<GameObject>();
        for (int i = 0; i < IconPar.transform.childCount; i++)
        {
            GameObject g = IconPar.transform.GetChild(i).gameObject;
            if (g.name == "BtnIcon")
            {
                getIconList.Add(g);
            }
        }
        int realCount = 0;
        for (int i = 0; i < data[index].itemReward.Count; i++)
        {
            if (data[index].itemReward[i].id != 0)
            {
                realCount++;
                if (i < getIconList.Count)
                {
                    getIconList[i] = Game.GetResourceManager().GetIconByKey(getIconList[i], (int)data[index].itemReward[i].id, IconType.ItemIcon, 10);
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data[index].itemReward[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick =MSGItem;
                }
                else
                {
                    getIconList.Add(Game.GetResourceManager().GetIconByKey(null, (int)data[index].itemReward[i].id, IconType.ItemIcon, 10));
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data[index].itemReward[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one* 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;
                }
                getIconList[i].SetActive(true);
            }
        }
        if (getIconList.Count > realCount)
        {
            for (int i = realCount; i < getIconList.Count; i++)
            {
                getIconList[i].SetActive(false);
            }
        }

        // The handler is set on every draw, although the button is visible only in status 0 and
        // while prepaidBl is true.
        UIEventListener.Get(vipBtn).onClick = MSGAccBtn;
        if (data[index].status == 0)
        {
            // amout / sum; for example, 60 of 100 gives 0.6 and the label "60/100".
            schedule.GetComponent<UISlider>().value = (float)data[index].amout/(float)data[index].sum;
            numLabel.GetComponent<UILabel>().text = string.Format("[b]{0}/{1}",data[index].amout,data[index].sum);
            schedule.gameObject.SetActive(true);
            vipBtn.gameObject.SetActive(true);
            acquisition.gameObject.SetActive(false);
            acquired.gameObject.SetActive(false);
           
        }
        else if (data[index].status == 1)
        {
            schedule.gameObject.SetActive(false);
            acquisition.gameObject.SetActive(true);
            acquired.gameObject.SetActive(false);
            vipBtn.gameObject.SetActive(false);
            // The tier id goes into the claim label, and MSGGetAccLoginGift parses it back to find
            // the tier and its rewards.
            acquisition.GetComponent<UILabel>().text = data[index].id.ToString();
            UIEventListener.Get(acquisition).onClick = MSGGetAccLoginGift;
        }
        else if (data[index].status == 2)
        {
            schedule.gameObject.SetActive(false);
            acquisition.gameObject.SetActive(false);
            acquired.gameObject.SetActive(true);
            vipBtn.gameObject.SetActive(false);
        }
        // A closed activity hides the recharge button and the claim label. Unlike the daily rows,
        // the progress bar stays.
        if (!prepaidBl)
        {
            vipBtn.SetActive(false); 
            acquisition.SetActive(false);
           
        }
        nameLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey("AddPayTitaltype", data[index].sum);
    }

    /// <summary>
    /// Renderer for daily recharge tiers from promotions.DailyPay. Layout and rules match
    /// InitPrepaidLoginItem, with claims routed to MSGGetDailyPayGift.
    /// </summary>
    void InitDailyPayItem(GameObject item, int index)
    {
        GameObject IconPar = PublicFunction.GetComponentByLocalPath<Transform>(item, "IconPar").gameObject;
        GameObject nameLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "Name").gameObject;
        GameObject acquisition = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquisition").gameObject;
        GameObject acquired = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquired").gameObject;
        GameObject schedule = PublicFunction.GetComponentByLocalPath<Transform>(item, "Schedule").gameObject;
        GameObject numLabel = PublicFunction.GetComponentByLocalPath<Transform>(schedule, "Sum").gameObject;
        GameObject vipBtn = PublicFunction.GetComponentByLocalPath<Transform>(item, "PrepaidBtn").gameObject;
        PromotionsProxy promotions = (PromotionsProxy)Facade.Instance.RetrieveProxy(PromotionsProxy.NAME);
        List<PromotionsProxy.AckGetAccLogin> data = promotions.DailyPay;

        List<GameObject> getIconList = new List<GameObject>();
        for (int i = 0; i < IconPar.transform.childCount; i++)
        {
            GameObject g = IconPar.transform.GetChild(i).gameObject;
            if (g.name == "BtnIcon")
            {
                getIconList.Add(g);
            }
        }
        int realCount = 0;
        for (int i = 0; i < data[index].itemReward.Count; i++)
        {
            if (data[index].itemReward[i].id != 0)
            {
                realCount++;
                if (i < getIconList.Count)
                {
                    getIconList[i] = Game.GetResourceManager().GetIconByKey(getIconList[i], (int)data[index].itemReward[i].id, IconType.ItemIcon, 10);
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data[index].itemReward[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;
                }
                else
                {
                    getIconList.Add(Game.GetResourceManager().GetIconByKey(null, (int)data[index].itemReward[i].id, IconType.ItemIcon, 10));
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data[index].itemReward[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;
                }
                getIconList[i].SetActive(true);
            }
        }
        if (getIconList.Count > realCount)
        {
            for (int i = realCount; i < getIconList.Count; i++)
            {
                getIconList[i].SetActive(false);
            }
        }

        UIEventListener.Get(vipBtn).onClick = MSGAccBtn;
        if (data[index].status == 0)
        {
            schedule.GetComponent<UISlider>().value = (float)data[index].amout / (float)data[index].sum;
            numLabel.GetComponent<UILabel>().text = string.Format("[b]{0}/{1}", data[index].amout, data[index].sum);
            schedule.gameObject.SetActive(true);
            vipBtn.gameObject.SetActive(true);
            acquisition.gameObject.SetActive(false);
            acquired.gameObject.SetActive(false);

        }
        else if (data[index].status == 1)
        {
            schedule.gameObject.SetActive(false);
            acquisition.gameObject.SetActive(true);
            acquired.gameObject.SetActive(false);
            vipBtn.gameObject.SetActive(false);
            // Tier id in the claim label, parsed back by MSGGetDailyPayGift.
            acquisition.GetComponent<UILabel>().text = data[index].id.ToString();
            UIEventListener.Get(acquisition).onClick = MSGGetDailyPayGift;
        }
        else if (data[index].status == 2)
        {
            schedule.gameObject.SetActive(false);
            acquisition.gameObject.SetActive(false);
            acquired.gameObject.SetActive(true);
            vipBtn.gameObject.SetActive(false);
        }
        // Shares prepaidBl with the prepaid rows; ShowDaliyPay sets it.
        if (!prepaidBl)
        {
            vipBtn.SetActive(false);
            acquisition.SetActive(false);

        }
        nameLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey("AddPayTitaltype", data[index].sum);
    }

    /// <summary>
    /// Renderer for limit-charge packages. It shows the remaining purchases, the reward icons, a
    /// pending-claim badge with a claim label, and either the recharge button or the Over mark.
    /// </summary>
    void InitLimitChargeItem(GameObject item, int index)
    {
        GameObject IconPar = PublicFunction.GetComponentByLocalPath<Transform>(item, "IconPar").gameObject;
        GameObject nameLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "Name").gameObject;
        GameObject acquisition = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquisition").gameObject;
        GameObject acquired = PublicFunction.GetComponentByLocalPath<Transform>(item, "Acquired").gameObject;
        GameObject schedule = PublicFunction.GetComponentByLocalPath<Transform>(item, "Schedule").gameObject;
        GameObject numLabel = PublicFunction.GetComponentByLocalPath<Transform>(schedule, "Sum").gameObject;
        GameObject vipBtn = PublicFunction.GetComponentByLocalPath<Transform>(item, "PrepaidBtn").gameObject;
        GameObject changeNumBG = PublicFunction.GetComponentByLocalPath<Transform>(item, "NumSpr").gameObject;
        GameObject changeNum = PublicFunction.GetComponentByLocalPath<Transform>(item, "Num").gameObject;
        GameObject timeLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "Sum").gameObject;
        GameObject over = PublicFunction.GetComponentByLocalPath<Transform>(item, "Over").gameObject;
        // Read through the promotionsProxy field rather than fetched here, so it reflects the
        // proxy assigned in ShowPromotionsWnd.
        List<PkgLimitCharge> data = promotionsProxy.ChargeList.vecList;

        List<GameObject> getIconList = new List<GameObject>();
        for (int i = 0; i < IconPar.transform.childCount; i++)
        {
            GameObject g = IconPar.transform.GetChild(i).gameObject;
            if (g.name == "BtnIcon")
            {
                getIconList.Add(g);
            }
        }

        // The remaining count is dwMaxCount - dwGotCount - dwCount; for example, max 5, got 2 and
        // pending 1 leaves 2. The label shows only when max is above 0 and the remainder is above
        // 0, and the second check can hide a label the first one showed.
        if (data[index].dwMaxCount > 0)
        {
            timeLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey("AdditionalWord33", data[index].dwMaxCount - data[index].dwGotCount - data[index].dwCount);
            timeLabel.SetActive(true);
        }
        else
        {
            timeLabel.SetActive(false);
        }
        if (data[index].dwMaxCount - data[index].dwGotCount - data[index].dwCount <= 0)
        {
            timeLabel.SetActive(false);
        }

        int realCount = 0;
        for (int i = 0; i < data[index].PkgIdCount.Count; i++)
        {
            if (data[index].PkgIdCount[i].id != 0)
            {
                realCount++;
                if (i < getIconList.Count)
                {
                    getIconList[i] = Game.GetResourceManager().GetIconByKey(getIconList[i], (int)data[index].PkgIdCount[i].id, IconType.ItemIcon, 10);
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data[index].PkgIdCount[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;
                }
                else
                {
                    getIconList.Add(Game.GetResourceManager().GetIconByKey(null, (int)data[index].PkgIdCount[i].id, IconType.ItemIcon, 10));
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)data[index].PkgIdCount[i].count);
                    getIconList[i].transform.parent = IconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;
                }
                getIconList[i].SetActive(true);
            }
        }
        if (getIconList.Count > realCount)
        {
            for (int i = realCount; i < getIconList.Count; i++)
            {
                getIconList[i].SetActive(false);
            }
        }

        UIEventListener.Get(vipBtn).onClick = MSGAccBtn;
        
        // A pending count above 0 makes the package claimable. The badge shows the count, and the
        // claim label holds dwID for MSGGetLimitCharge.
        if (data[index].dwCount > 0)
        {
            changeNum.SetActive(true);
            changeNumBG.SetActive(true);
            schedule.gameObject.SetActive(false);
            acquisition.gameObject.SetActive(true);
            acquired.gameObject.SetActive(false);
            vipBtn.gameObject.SetActive(false);
            over.SetActive(false);
            changeNum.GetComponent<UILabel>().text = string.Format("[b]{0}", data[index].dwCount);
            // Badge width is 10 per digit plus 14, so 12 gives 2 * 10 + 14 = 34, with a height of
            // 23.
            changeNumBG.GetComponent<UISprite>().SetDimensions(data[index].dwCount.ToString().Length * 10 + 14,23);
            acquisition.GetComponent<UILabel>().text = data[index].dwID.ToString();
            UIEventListener.Get(acquisition).onClick = MSGGetLimitCharge;
        }
        else
        {
            changeNum.SetActive(false);
            changeNumBG.SetActive(false);
            // With nothing pending, Over appears when dwGotCount equals a non-zero dwMaxCount;
            // otherwise the recharge button shows. A max of 0 does not show Over.
            if (data[index].dwGotCount == data[index].dwMaxCount && data[index].dwMaxCount != 0)
            {
                over.SetActive(true);
                vipBtn.gameObject.SetActive(false);
            }
            else
            {
                over.SetActive(false);
                vipBtn.gameObject.SetActive(true);
            }
            acquisition.gameObject.SetActive(false);
            acquired.gameObject.SetActive(false);
        }
        // limitBl, set by ShowLimitCharge, hides the recharge button and claim label when the
        // activity is closed.
        if (!limitBl)
        {
            vipBtn.SetActive(false);
            acquisition.SetActive(false);
        }
        nameLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey("Promotionstips1000009", data[index].wTitle);
    }

    /// <summary>
    /// Renderer for one exchange entry. It draws the items gained and the items spent, colours each
    /// cost by what the bag holds, and wires the exchange button.
    /// </summary>
    void InitExchangeItem(GameObject item, int index)
    {
        PlayerBagProxy bagProxy = (PlayerBagProxy)Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME);
        GameObject getItemIconPar = PublicFunction.GetComponentByLocalPath<Transform>(item, "GetItemIconPar").gameObject;
        GameObject costItemIconPar = PublicFunction.GetComponentByLocalPath<Transform>(item, "CostItemIconPar").gameObject;
        GameObject exchangeBtn = PublicFunction.GetComponentByLocalPath<Transform>(item, "ExchangeBtn").gameObject;
        UILabel exchangeLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item, "ExchangeLabel");

        // Read through the promotionsProxy field; the row index selects the entry.
        STExchange exchange = promotionsProxy.ExchangeRecord.items[index];
        List<GameObject> getIconList = new List<GameObject>();
        List<GameObject> costIconList = new List<GameObject>();
        // The button disappears once the used count Got reaches the limit Gets.
        if (exchange.Got >= exchange.Gets)
        {
            exchangeBtn.SetActive(false);
        }
        else
        {
            exchangeBtn.SetActive(true);
        }
        

        for (int i = 0; i < getItemIconPar.transform.childCount; i++)
        {
            GameObject g = getItemIconPar.transform.GetChild(i).gameObject;
            if (g.name == "BtnIcon")
            {
                getIconList.Add(g);
            }
        }
        for (int i = 0; i < costItemIconPar.transform.childCount; i++)
        {
            GameObject g = costItemIconPar.transform.GetChild(i).gameObject;
            if (g.name == "BtnIcon")
            {
                costIconList.Add(g);
            }
        }
        int realCount = 0;
        for (int i = 0; i < exchange.GetItem.Count; i++)
        {
            if (exchange.GetItem[i].id != 0)
            {
                realCount++;
                if (i < getIconList.Count)
                {
                    getIconList[i] = Game.GetResourceManager().GetIconByKey(getIconList[i], (int)exchange.GetItem[i].id, IconType.ItemIcon, 10);
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)exchange.GetItem[i].count);
                    getIconList[i].transform.parent = getItemIconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    // Gain and cost icons each start at x = 0 in their own parent and step by 100.
                    getIconList[i].transform.localPosition = new Vector3(0 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;
                }
                else
                {
                    getIconList.Add(Game.GetResourceManager().GetIconByKey(null, (int)exchange.GetItem[i].id, IconType.ItemIcon, 10));
                    getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)exchange.GetItem[i].count);
                    getIconList[i].transform.parent = getItemIconPar.transform;
                    getIconList[i].transform.localScale = Vector3.one * 0.7f;
                    getIconList[i].transform.localPosition = new Vector3(0 + 100 * i, 0, 0);
                    getIconList[i].name = "BtnIcon";
                    UIEventListener.Get(getIconList[i]).onClick = MSGItem;
                }
                getIconList[i].SetActive(true);
            }
        }
        // A lone gain item is moved to x = 40 instead of 0.
        if (exchange.GetItem.Count == 1)
        {
            getIconList[0].transform.localPosition = new Vector3(40, 0, 0);
        }
        if (getIconList.Count > realCount)
        {
            for (int i = realCount; i < getIconList.Count; i++)
            {
                getIconList[i].SetActive(false);
            }
        }



        int realCount1 = 0;
        for (int i = 0; i < exchange.CostItem.Count; i++)
        {
            if (exchange.CostItem[i].id != 0)
            {
                realCount1++;
                if (i < costIconList.Count)
                {
                    costIconList[i] = Game.GetResourceManager().GetIconByKey(costIconList[i], (int)exchange.CostItem[i].id, IconType.ItemIcon, 10);
                    // The count shows red when the bag holds fewer than needed and white
                    // otherwise. The text is "owned/needed", so 3 owned of 5 needed shows "3/5" in
                    // red.
                    if ((int)exchange.CostItem[i].count >
                   bagProxy.GetItemCountByID((int) exchange.CostItem[i].id))
                    {
                        costIconList[i].GetComponent<UIIconManager>().quantity.color = Color.red;
                    }
                    else
                    {
                        costIconList[i].GetComponent<UIIconManager>().quantity.color = Color.white;
                    }
                    costIconList[i].GetComponent<UIIconManager>().SetIconCount(string.Format("{0}/{1}",
                        bagProxy.GetItemCountByID((int) exchange.CostItem[i].id),
                        (int) exchange.CostItem[i].count));
                    costIconList[i].transform.parent = costItemIconPar.transform;
                    costIconList[i].transform.localScale = Vector3.one* 0.7f;
                    costIconList[i].transform.localPosition = new Vector3(0 + 100 * i, 0, 0);
                    costIconList[i].name = "BtnIcon";
                    UIEventListener.Get(costIconList[i]).onClick = MSGItem;
                }
                else
                {
                    costIconList.Add(Game.GetResourceManager().GetIconByKey(null, (int)exchange.CostItem[i].id, IconType.ItemIcon, 10));
                    if ((int)exchange.CostItem[i].count >
                   bagProxy.GetItemCountByID((int) exchange.CostItem[i].id))
                    {
                        costIconList[i].GetComponent<UIIconManager>().quantity.color = Color.red;
                    }
                    else
                    {
                        costIconList[i].GetComponent<UIIconManager>().quantity.color = Color.white;
                    }
                    costIconList[i].GetComponent<UIIconManager>().SetIconCount(string.Format("{0}/{1}",
                        bagProxy.GetItemCountByID((int) exchange.CostItem[i].id),
                        (int) exchange.CostItem[i].count));
                    costIconList[i].transform.parent = costItemIconPar.transform;
                    costIconList[i].transform.localScale = Vector3.one* 0.7f;
                    costIconList[i].transform.localPosition = new Vector3(0 + 100 * i, 0, 0);
                    costIconList[i].name = "BtnIcon";
                    UIEventListener.Get(costIconList[i]).onClick = MSGItem;

                }
                costIconList[i].SetActive(true);
            }
        }
        // A lone cost item is likewise moved to x = 40.
        if (exchange.CostItem.Count == 1)
        {
            costIconList[0].transform.localPosition = new Vector3(40, 0, 0);
        }
        if (costIconList.Count > realCount1)
        {
            for (int i = realCount1; i < costIconList.Count; i++)
            {
                costIconList[i].SetActive(false);
            }
        }
        // The handler captures exchange and this draw's getIconList, so the animation starts from
        // this row's gain icons.
        UIEventListener.Get(exchangeBtn).onClick = delegate(GameObject go)
        {
            List<IDCount> rewardList = new List<IDCount>();
            for (int i = 0; i < exchange.GetItem.Count; i++)
            {
                if (exchange.GetItem[i].count != 0)
                {
                    IDCount idCount = new IDCount();
                    idCount.id = (int)exchange.GetItem[i].id;
                    idCount.count = (int)exchange.GetItem[i].count;
                    rewardList.Add(idCount);

                }
            }
            // ShowRewardItem runs before the bag check, so itemCoinCollect is refilled even when
            // the request is not sent.
            ShowRewardItem(rewardList, getIconList);
            bool bl1 = true;
            // Every cost item is checked, and a single item below its needed count is enough to
            // block the request.
            for (int i = 0; i < exchange.CostItem.Count; i++)
            {
                if (bagProxy.GetItemCountByID((int) exchange.CostItem[i].id) < (int) exchange.CostItem[i].count)
                {
                    bl1 = false;
                }
            }
            if (bl1)
            {
                PromotionsProxy.SendReqExchangeItem(exchange.ID, itemCoinCollect);
                bl = true;
            }
            else
            {
                // When items are short, a localized message is posted through the facade and no
                // request is sent.
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xB408"));
            }
        };
        // Label text is the localized prefix followed by Got/Gets, for example "... 1/3".
        exchangeLabel.text = string.Format("{0} {1}/{2}", Game.GetLanguageByKey("Promotionstips1000014"), exchange.Got, exchange.Gets);
    }

    /// <summary>
    /// List click handler. The clicked row's name, set to its index in InitTopActiveItem, picks the
    /// activity, and a name that does not parse gives 0. Clicking the already-selected row does
    /// nothing.
    /// </summary>
    void MSGActiveItem(GameObject go)
    {
        // Cleared first so the newly chosen panel starts from 0f.
        bl = false;
        int value = 0;
        int.TryParse(go.name, out value);
        if (value != index)
        {
            index = value;
            PromotionsProxy.TopActiveData data = topActiveDataList[value];
            TopActive info = topActiveDataList[value].m_TopActive;
            PromotionsProxy promotions = (PromotionsProxy)Facade.Instance.RetrieveProxy(PromotionsProxy.NAME);
            // Redrawing the list moves the Checked mark, because InitTopActiveItem compares each
            // row with the index just updated.
            wrapContent.RefreshList(); 
            switch (data.Type)
            {
                case PromotionsProxy.PromotionsType.common:
                    ShowActiveLabel(info);
                    break;
                case PromotionsProxy.PromotionsType.Daily:
                    ShowDailyLogin(promotions.DailyLogin, info);
                    break;
                case PromotionsProxy.PromotionsType.Prepaid:
                    // No re argument is passed, so the prepaid list starts from 0f; the daily-pay
                    // call below does the same.
                    ShowPrepaidLogin(promotions.AccLogin, info);
                    break;
                case PromotionsProxy.PromotionsType.PayRebate:
                    ShowLimitCharge(promotions.ChargeList, info);
                    break;
                case PromotionsProxy.PromotionsType.CostSum:
                    ShowCostSum(promotions.accDiamondUse, info);
                    break;
                case PromotionsProxy.PromotionsType.Recruit:
                    ShowRecruitSum(promotions.RecruitList, info);
                    break;
                case PromotionsProxy.PromotionsType.SingleDayCostSum:
                    ShowSingleDayCostSum(promotions.SingleDay, info);
                    break;
                case PromotionsProxy.PromotionsType.DailyPaySum:
                    ShowDaliyPay(promotions.DailyPay, info);
                    break;
                case PromotionsProxy.PromotionsType.Exchange:
                    ShowExchange(promotions.ExchangeRecord, info);
                    break;
                case PromotionsProxy.PromotionsType.AddArtifact:
                    ShowEquipBuyBaseInfo(promotions.EquipBuyBaseInfo, info);
                    break;
                case PromotionsProxy.PromotionsType.ArtifactRank:
                    ShowEquipBuyRankInfo(promotions.EquipBuyRankInfo, info);
                    break;
                
            }
            ShowActiveBG(info);
        }
    }

    #region 界面
    /// <summary>
    /// Common text panel: description, link button and date range for an activity without a reward
    /// list.
    /// </summary>
    void ShowActiveLabel(TopActive info)
    {
        commObj.gameObject.SetActive(true);
        dailyObj.gameObject.SetActive(false);
        prepaidObj.SetActive(false);
        limitObj.SetActive(false);
        exchangeObj.SetActive(false);
        equipBuyRankObj.SetActive(false);
        equipBuyRankBGObj.SetActive(false);
        // A ToolResult for the activity ID is expected here, since both its LinkName and its
        // UILink are read.
        ToolResult desinfo = DBStore.instance.getToolResult((int)info.activeID);
        content.text = Game.GetLanguageByKey( info.strdes);
        linkLabel.text = Game.GetLanguageByKey( desinfo.LinkName);
        UIEventListener.Get(linkBtn).onClick = LinkJumpHandle;
        // The link button's name becomes the activity ID, which LinkJumpHandle parses to look up
        // the same ToolResult.
        linkBtn.name = info.activeID.ToString();
        char[] startTimes = info.startTime.ToString().ToCharArray();
        char[] endTimes = info.endTime.ToString().ToCharArray();
        // PromotionsTimebar receives the two month digits, the two day digits, the hour and the
        // minute. openhour is in seconds, so 37800 gives 37800 / 3600 = 10 and (37800 % 3600) / 60
        // = 30.
        string startTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[]{startTimes[4], startTimes[5]}), new string(new char[]{startTimes[6], startTimes[7]}),info.openhour / 3600, (info.openhour % 3600) / 60);
        string endTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] {endTimes[4], endTimes[5]}), new string(new char[] {endTimes[6], endTimes[7]}),info.closehour/3600,(info.closehour%3600)/60);
        time.text = string.Format("[b]{0}-{1}",startTime,endTime);
        time.gameObject.SetActive(true);
        // The link shows only when the activity is open and its ToolResult has a non-zero UILink.
        // The UILink check runs last and can hide the button again.
        if (!ActiveOpen(info))
        {
            linkBtn.SetActive(false);
        }
        else
        {
            linkBtn.SetActive(true);
        }
        if (DBStore.instance.getToolResult((int) info.activeID).UILink == 0)
        {
            linkBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Open rule shared by the panels. passday 0 is closed and 2 is open; 1 is open unless timetag
    /// is 1 and timesec is still above 0; any other passday is closed. For example, passday 1,
    /// timetag 1 and timesec 600 gives false, and the same with timesec 0 gives true.
    /// </summary>
    bool ActiveOpen(TopActive info)
    {
        bool open = false;
        if (info.passday == 0)
        {
            open = false;
        }
        else if (info.passday == 1)
        {
            if (info.timetag == 1)
            {
                if (info.timesec > 0)
                {
                    open = false;
                }
                else
                {
                    open = true;
                }
            }
            else
            {
                open = true;
            }
        }
        else if (info.passday == 2)
        {
            open = true;
        }

        return open;
    }

    void ShowActiveBG(TopActive info)
    {
        // Writes to the label field called name, not to the GameObject's name.
        name.text = Game.GetLanguageByKey( info.strenName);

    }

    /// <summary>
    /// Daily-login panel. dailyBl is set before Reset so that rows drawn by that call see the
    /// current open state.
    /// </summary>
    void ShowDailyLogin(PromotionsProxy.AckGetDailyLogin info, TopActive data)
    {
        dailyBl = ActiveOpen(data);
        commObj.gameObject.SetActive(false);
        dailyObj.gameObject.SetActive(true);
        prepaidObj.gameObject.SetActive(false);
        limitObj.SetActive(false);
        exchangeObj.SetActive(false);
        equipBuyRankObj.SetActive(false);
        equipBuyRankBGObj.SetActive(false);
        // maxNum must equal dailyData.Count, because InitDailyLoginItem indexes dailyData with the
        // row index.
        dailyWrapContent.maxNum = info.dailyData.Count;
        if (bl)
        {
            dailyWrapContent.first = dailyWrapContent.GetNowSize();
        }
        else
        {
            dailyWrapContent.first = 0f;
        }
        dailyWrapContent.updateItemCallback = InitDailyLoginItem;
        dailyWrapContent.Reset();
        char[] startTimes = data.startTime.ToString().ToCharArray();
        char[] endTimes = data.endTime.ToString().ToCharArray();
        string startTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { startTimes[4], startTimes[5] }), new string(new char[] { startTimes[6], startTimes[7] }), data.openhour / 3600, (data.openhour % 3600) / 60);
        string endTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { endTimes[4], endTimes[5] }), new string(new char[] { endTimes[6], endTimes[7] }), data.closehour / 3600, (data.closehour % 3600) / 60);
        dailyTime.text = string.Format("[b]{0}-{1}", startTime, endTime);
        // Uses the same four-row threshold as the activity list to decide whether scrolling is
        // enabled.
        if (dailyWrapContent.maxNum <= 4)
        {
            dailyWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            dailyWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    /// <summary>
    /// Cumulative-spend panel in the dailyObj layout, with InitCostSumItem as the renderer and
    /// dailyBl as its open flag.
    /// </summary>
    void ShowCostSum(NGAckGetCostSum info, TopActive data)
    {
        dailyBl = ActiveOpen(data);
        commObj.gameObject.SetActive(false);
        dailyObj.gameObject.SetActive(true);
        prepaidObj.gameObject.SetActive(false);
        limitObj.SetActive(false);
        exchangeObj.SetActive(false);
        equipBuyRankObj.SetActive(false);
        equipBuyRankBGObj.SetActive(false);
        // Row count follows costSumInfo, which InitCostSumItem indexes with the row index.
        dailyWrapContent.maxNum = info.costSumInfo.Count;
        if (bl)
        {
            dailyWrapContent.first = dailyWrapContent.GetNowSize();
        }
        else
        {
            dailyWrapContent.first = 0f;
        }
        dailyWrapContent.updateItemCallback = InitCostSumItem;
        dailyWrapContent.Reset();
        char[] startTimes = data.startTime.ToString().ToCharArray();
        char[] endTimes = data.endTime.ToString().ToCharArray();
        string startTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { startTimes[4], startTimes[5] }), new string(new char[] { startTimes[6], startTimes[7] }), data.openhour / 3600, (data.openhour % 3600) / 60);
        string endTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { endTimes[4], endTimes[5] }), new string(new char[] { endTimes[6], endTimes[7] }), data.closehour / 3600, (data.closehour % 3600) / 60);
        dailyTime.text = string.Format("[b]{0}-{1}", startTime, endTime);
        if (dailyWrapContent.maxNum <= 4)
        {
            dailyWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            dailyWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    void ShowEquipBuyNum(NGAckEquipBuyBaseInfo info, TopActive data)
    {
        dailyBl = ActiveOpen(data);
        commObj.gameObject.SetActive(false);
        dailyObj.gameObject.SetActive(true);
        prepaidObj.gameObject.SetActive(false);
        limitObj.SetActive(false);
        exchangeObj.SetActive(false);
        equipBuyRankObj.SetActive(false);
        equipBuyRankBGObj.SetActive(false);
        dailyWrapContent.maxNum = info.awards.Count;
        if (bl)
        {
            dailyWrapContent.first = dailyWrapContent.GetNowSize();
        }
        else
        {
            dailyWrapContent.first = 0f;
        }
        dailyWrapContent.updateItemCallback = InitCostSumItem;
        dailyWrapContent.Reset();
        char[] startTimes = data.startTime.ToString().ToCharArray();
        char[] endTimes = data.endTime.ToString().ToCharArray();
        string startTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { startTimes[4], startTimes[5] }), new string(new char[] { startTimes[6], startTimes[7] }), data.openhour / 3600, (data.openhour % 3600) / 60);
        string endTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { endTimes[4], endTimes[5] }), new string(new char[] { endTimes[6], endTimes[7] }), data.closehour / 3600, (data.closehour % 3600) / 60);
        dailyTime.text = string.Format("[b]{0}-{1}", startTime, endTime);
        if (dailyWrapContent.maxNum <= 4)
        {
            dailyWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            dailyWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    /// <summary>
    /// Single-day spend panel in the dailyObj layout; its renderer reads promotions.SingleDay.
    /// </summary>
    void ShowSingleDayCostSum(NGAckGetCostSum info, TopActive data)
    {
        dailyBl = ActiveOpen(data);
        commObj.gameObject.SetActive(false);
        dailyObj.gameObject.SetActive(true);
        prepaidObj.gameObject.SetActive(false);
        limitObj.SetActive(false);
        exchangeObj.SetActive(false);
        equipBuyRankObj.SetActive(false);
        equipBuyRankBGObj.SetActive(false);
        dailyWrapContent.maxNum = info.costSumInfo.Count;
        if (bl)
        {
            dailyWrapContent.first = dailyWrapContent.GetNowSize();
        }
        else
        {
            dailyWrapContent.first = 0f;
        }
        dailyWrapContent.updateItemCallback = InitSingleDayCostSumItem;
        dailyWrapContent.Reset();
        char[] startTimes = data.startTime.ToString().ToCharArray();
        char[] endTimes = data.endTime.ToString().ToCharArray();
        string startTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { startTimes[4], startTimes[5] }), new string(new char[] { startTimes[6], startTimes[7] }), data.openhour / 3600, (data.openhour % 3600) / 60);
        string endTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { endTimes[4], endTimes[5] }), new string(new char[] { endTimes[6], endTimes[7] }), data.closehour / 3600, (data.closehour % 3600) / 60);
        dailyTime.text = string.Format("[b]{0}-{1}", startTime, endTime);
        if (dailyWrapContent.maxNum <= 4)
        {
            dailyWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            dailyWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    /// <summary>
    /// Recruit panel in the dailyObj layout; maxNum follows recruitData, which InitRecruitSumItem
    /// indexes.
    /// </summary>
    void ShowRecruitSum(NGAckGetRecruit info, TopActive data)
    {
        dailyBl = ActiveOpen(data);
        commObj.gameObject.SetActive(false);
        dailyObj.gameObject.SetActive(true);
        prepaidObj.gameObject.SetActive(false);
        limitObj.SetActive(false);
        exchangeObj.SetActive(false);
        equipBuyRankObj.SetActive(false);
        equipBuyRankBGObj.SetActive(false);
        dailyWrapContent.maxNum = info.recruitData.Count;
        if (bl)
        {
            dailyWrapContent.first = dailyWrapContent.GetNowSize();
        }
        else
        {
            dailyWrapContent.first = 0f;
        }
        dailyWrapContent.updateItemCallback = InitRecruitSumItem;
        dailyWrapContent.Reset();
        char[] startTimes = data.startTime.ToString().ToCharArray();
        char[] endTimes = data.endTime.ToString().ToCharArray();
        string startTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { startTimes[4], startTimes[5] }), new string(new char[] { startTimes[6], startTimes[7] }), data.openhour / 3600, (data.openhour % 3600) / 60);
        string endTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { endTimes[4], endTimes[5] }), new string(new char[] { endTimes[6], endTimes[7] }), data.closehour / 3600, (data.closehour % 3600) / 60);
        dailyTime.text = string.Format("[b]{0}-{1}", startTime, endTime);
        if (dailyWrapContent.maxNum <= 4)
        {
            dailyWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            dailyWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    /// <summary>
    /// Each call converts the current serverTime, so repeated calls can differ if the clock moves
    /// between them.
    /// </summary>
    System.DateTime SeverTimeString()
    {
        //获取服务器时间

        return CommonDefine.SeverTimeCDate((long)Game.GetTimeManager().serverTime);
    }
    /// <summary>
    /// Prepaid panel. re takes the role of bl: ShowPromotionsWnd passes bl, and MSGActiveItem
    /// leaves the default false.
    /// </summary>
    void ShowPrepaidLogin(List<PromotionsProxy.AckGetAccLogin> info, TopActive data,bool re = false)
    {
        prepaidBl = ActiveOpen(data);
        commObj.gameObject.SetActive(false);
        dailyObj.gameObject.SetActive(false);
        prepaidObj.SetActive(true);
        limitObj.SetActive(false);
        exchangeObj.SetActive(false);
        equipBuyRankObj.SetActive(false);
        equipBuyRankBGObj.SetActive(false);
        // Row count follows the AccLogin list, which InitPrepaidLoginItem indexes with the row
        // index.
        prepaidWrapContent.maxNum = info.Count;
        if (re)
        {
            prepaidWrapContent.first = prepaidWrapContent.GetNowSize();
        }
        else
        {
            prepaidWrapContent.first = 0f;
        }
        prepaidWrapContent.updateItemCallback = InitPrepaidLoginItem;
        prepaidWrapContent.Reset();
        char[] startTimes = data.startTime.ToString().ToCharArray();
        char[] endTimes = data.endTime.ToString().ToCharArray();
        string startTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { startTimes[4], startTimes[5] }), new string(new char[] { startTimes[6], startTimes[7] }), data.openhour / 3600, (data.openhour % 3600) / 60);
        string endTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { endTimes[4], endTimes[5] }), new string(new char[] { endTimes[6], endTimes[7] }), data.closehour / 3600, (data.closehour % 3600) / 60);
        prepaidTime.text = string.Format("[b]{0}-{1}", startTime, endTime);
        if (prepaidWrapContent.maxNum <= 4)
        {
            prepaidWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            prepaidWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }

    }

    /// <summary>
    /// Daily-pay panel in the prepaid layout. Here first is set before maxNum, and both are set
    /// before Reset.
    /// </summary>
    void ShowDaliyPay(List<PromotionsProxy.AckGetAccLogin> info, TopActive data, bool re = false)
    {
        prepaidBl = ActiveOpen(data);
        commObj.gameObject.SetActive(false);
        dailyObj.gameObject.SetActive(false);
        prepaidObj.SetActive(true);
        limitObj.SetActive(false);
        exchangeObj.SetActive(false);
        equipBuyRankObj.SetActive(false);
        equipBuyRankBGObj.SetActive(false);
        if (re)
        {
            prepaidWrapContent.first = prepaidWrapContent.GetNowSize();
        }
        else
        {
            prepaidWrapContent.first = 0f;
        }
        prepaidWrapContent.maxNum = info.Count;
        prepaidWrapContent.updateItemCallback = InitDailyPayItem;
        prepaidWrapContent.Reset();
        
        char[] startTimes = data.startTime.ToString().ToCharArray();
        char[] endTimes = data.endTime.ToString().ToCharArray();
        string startTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { startTimes[4], startTimes[5] }), new string(new char[] { startTimes[6], startTimes[7] }), data.openhour / 3600, (data.openhour % 3600) / 60);
        string endTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { endTimes[4], endTimes[5] }), new string(new char[] { endTimes[6], endTimes[7] }), data.closehour / 3600, (data.closehour % 3600) / 60);
        prepaidTime.text = string.Format("[b]{0}-{1}", startTime, endTime);
        if (prepaidWrapContent.maxNum <= 4)
        {
            prepaidWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            prepaidWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }

    }

    /// <summary>
    /// Limit-charge panel. InitLimitChargeItem reads the promotionsProxy field, not this info
    /// argument, so info only sets the row count.
    /// </summary>
    void ShowLimitCharge(NGAckLimitChargeList info, TopActive data)
    {
        limitBl = ActiveOpen(data);
        commObj.gameObject.SetActive(false);
        dailyObj.gameObject.SetActive(false);
        prepaidObj.SetActive(false);
        exchangeObj.SetActive(false);
        limitObj.SetActive(true);
        equipBuyRankObj.SetActive(false);
        equipBuyRankBGObj.SetActive(false);
        if (bl)
        {
            limitChargeWrapContent.first = limitChargeWrapContent.GetNowSize();
        }
        else
        {
            limitChargeWrapContent.first = 0f;
        }

        limitChargeWrapContent.maxNum = info.vecList.Count;
        // updateItemCallback is assigned before Reset, so Reset draws with this panel's renderer.
        limitChargeWrapContent.updateItemCallback = InitLimitChargeItem;
        limitChargeWrapContent.Reset();
        char[] startTimes = data.startTime.ToString().ToCharArray();
        char[] endTimes = data.endTime.ToString().ToCharArray();
        string startTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { startTimes[4], startTimes[5] }), new string(new char[] { startTimes[6], startTimes[7] }), data.openhour / 3600, (data.openhour % 3600) / 60);
        string endTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { endTimes[4], endTimes[5] }), new string(new char[] { endTimes[6], endTimes[7] }), data.closehour / 3600, (data.closehour % 3600) / 60); 
        limitTime.text = string.Format("[b]{0}-{1}", startTime, endTime);
        if (limitChargeWrapContent.maxNum <= 4)
        {
            limitChargeWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            limitChargeWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }

    }

    /// <summary>
    /// Exchange panel. The callback is assigned before Reset.
    /// </summary>
    void ShowExchange(NGAckGetExChangeRecord info, TopActive data)
    {
        exchangeBl = ActiveOpen(data);
        commObj.gameObject.SetActive(false);
        dailyObj.gameObject.SetActive(false);
        prepaidObj.SetActive(false);
        limitObj.SetActive(false);
        exchangeObj.SetActive(true);
        equipBuyRankObj.SetActive(false);
        equipBuyRankBGObj.SetActive(false);
        if (bl)
        {
            exchangeWrapContent.first = exchangeWrapContent.GetNowSize();
        }
        else
        {
            exchangeWrapContent.first = 0f;
        }

        // The renderer reads promotionsProxy.ExchangeRecord, so info.items only sets the row
        // count.
        exchangeWrapContent.maxNum = info.items.Count;
        exchangeWrapContent.updateItemCallback = InitExchangeItem;
        exchangeWrapContent.Reset();
        char[] startTimes = data.startTime.ToString().ToCharArray();
        char[] endTimes = data.endTime.ToString().ToCharArray();
        string startTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { startTimes[4], startTimes[5] }), new string(new char[] { startTimes[6], startTimes[7] }), data.openhour / 3600, (data.openhour % 3600) / 60);
        string endTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { endTimes[4], endTimes[5] }), new string(new char[] { endTimes[6], endTimes[7] }), data.closehour / 3600, (data.closehour % 3600) / 60);
        exChangeTime.text = string.Format("[b]{0}-{1}", startTime, endTime);
        if (exchangeWrapContent.maxNum <= 4)
        {
            exchangeWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            exchangeWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }


    /// <summary>
    /// The player's own block in the finished ranking. In the ranking it shows the rank, up to
    /// three awards, and either a claim button (awardFlag 0) or a claimed label. Outside the
    /// ranking it shows the buy count and a not-ranked text. buyRankInfo is read only when inRank
    /// is true, so null is accepted otherwise.
    /// </summary>
    void ShowSelfEquipBuyRankInfo(GameObject item, NGTEquipBuyRankInfo buyRankInfo, bool inRank, byte awardFlag, uint buyTimes)
    {
        GameObject IconPar = PublicFunction.GetComponentByLocalPath<Transform>(item, "IconPar").gameObject;
        GameObject rankLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "Rank").gameObject;
        GameObject rankSpr = PublicFunction.GetComponentByLocalPath<Transform>(item, "RankSprite").gameObject;
        GameObject getLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "GetLabel").gameObject;
        GameObject buyCountLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "BuyCountLabel").gameObject;
        GameObject getButton = PublicFunction.GetComponentByLocalPath<Transform>(item, "GetButton").gameObject;

        if (inRank)
        {
            IconPar.gameObject.SetActive(true);
            rankLabel.SetActive(true);
            rankSpr.SetActive(true);
            buyCountLabel.SetActive(false);
            if (awardFlag == 0)
            {
                getButton.SetActive(true);
                getLabel.SetActive(false);
                // The button hides itself on click before the request is sent, so it cannot be
                // pressed again until the block is drawn anew.
                UIEventListener.Get(getButton.gameObject).onClick = (GameObject go) =>
                    {
                        getButton.SetActive(false);
                        PromotionsProxy.SendReqEquipBuyRankAward();
                    };
            }
            else
            {
                getLabel.SetActive(true);
                getLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey("TaskDes005");
                getButton.SetActive(false);
            }
            List<GameObject> getIconList = new List<GameObject>();
            for (int i = 0; i < IconPar.transform.childCount; i++)
            {
                GameObject g = IconPar.transform.GetChild(i).gameObject;
                if (g.name == "BtnIcon")
                {
                    getIconList.Add(g);
                }
            }
            int realCount = 0;
            for (int i = 0; i < buyRankInfo.awardItems.Count; i++)
            {
                if (buyRankInfo.awardItems[i].id != 0)
                {
                    realCount++;
                    if (i < getIconList.Count)
                    {
                        getIconList[i] = Game.GetResourceManager().GetIconByKey(getIconList[i], (int)buyRankInfo.awardItems[i].id, IconType.ItemIcon, 10);
                        getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)buyRankInfo.awardItems[i].count);
                        getIconList[i].transform.parent = IconPar.transform;
                        getIconList[i].transform.localScale = Vector3.one * 0.7f;
                        getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                        getIconList[i].name = "BtnIcon";
                        UIEventListener.Get(getIconList[i]).onClick = MSGItem;
                    }
                    else
                    {
                        getIconList.Add(Game.GetResourceManager().GetIconByKey(null, (int)buyRankInfo.awardItems[i].id, IconType.ItemIcon, 10));
                        getIconList[i].GetComponent<UIIconManager>().SetIconCount((int)buyRankInfo.awardItems[i].count);
                        getIconList[i].transform.parent = IconPar.transform;
                        getIconList[i].transform.localScale = Vector3.one * 0.7f;
                        getIconList[i].transform.localPosition = new Vector3(-290 + 100 * i, 0, 0);
                        getIconList[i].name = "BtnIcon";
                        UIEventListener.Get(getIconList[i]).onClick = MSGItem;

                    }
                    getIconList[i].SetActive(true);
                    // Same three-award cap as the ranking rows.
                    if (realCount == 3)
                    {
                        break;
                    }
                }
            }
            if (getIconList.Count > realCount)
            {
                for (int i = realCount; i < getIconList.Count; i++)
                {
                    getIconList[i].SetActive(false);
                }
            }
            uint rank = buyRankInfo.rank;
            if (rank > 3)
            {
                rankLabel.GetComponent<UILabel>().text = "[b]" + rank.ToString();
                rankLabel.gameObject.SetActive(true);
                rankSpr.gameObject.SetActive(false);
            }
            else
            {
                rankSpr.GetComponent<UISprite>().spriteName = string.Format("SG_UI_BPVP_{0}", rank);
                rankLabel.gameObject.SetActive(false);
                rankSpr.gameObject.SetActive(true);
            }
        }
        else
        {
            // Not ranked: rewards, rank and claim button are hidden, and the player's buyTimes
            // fills the count label.
            IconPar.gameObject.SetActive(false);
            rankLabel.SetActive(false);
            rankSpr.SetActive(false);
            getButton.SetActive(false);
            buyCountLabel.SetActive(true);
            getLabel.SetActive(true);
            buyCountLabel.GetComponent<UILabel>().text = Game.GetLanguageByKeyValue("Promotionstips1000102", buyTimes.ToString());
            getLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey("Promotionstips1000105");
        }
    }

    /// <summary>
    /// Equip-buy ranking panel. After the list is reset, the background block shows one of three
    /// states: not open; ranking still running (endRankSeconds above 0) with a live countdown; or
    /// ranking ended, with the player's own result.
    /// </summary>
    void ShowEquipBuyRankInfo(NGAckEquipBuyRankInfo info, TopActive data)
    {
        equipRankIsOpen = ActiveOpen(data);
        commObj.gameObject.SetActive(false);
        dailyObj.gameObject.SetActive(false);
        prepaidObj.SetActive(false);
        limitObj.SetActive(false);
        exchangeObj.SetActive(false);
        equipBuyRankObj.SetActive(true);
        equipBuyRankBGObj.SetActive(true);

        if (bl)
        {
            equipBuyRankContent.first = equipBuyRankContent.GetNowSize();
        }
        else
        {
            equipBuyRankContent.first = 0f;
        }

        equipBuyRankContent.maxNum = info.rankInfos.Count;
        // The callback is assigned before Reset here.
        equipBuyRankContent.updateItemCallback = InitEquipBuyRankItem;
        equipBuyRankContent.Reset();

        char[] startTimes = data.startTime.ToString().ToCharArray();
        char[] endTimes = data.endTime.ToString().ToCharArray();
        string startTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { startTimes[4], startTimes[5] }), new string(new char[] { startTimes[6], startTimes[7] }), data.openhour / 3600, (data.openhour % 3600) / 60);
        string endTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { endTimes[4], endTimes[5] }), new string(new char[] { endTimes[6], endTimes[7] }), data.closehour / 3600, (data.closehour % 3600) / 60);
        equipBuyRankTime.text = string.Format("[b]{0}-{1}", startTime, endTime);
        if (equipBuyRankContent.maxNum <= 4)
        {
            equipBuyRankContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            equipBuyRankContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }

        // These three children of equipBuyRankBGObj are switched so that one state is visible at a
        // time.
        GameObject rewardInfoObj = PublicFunction.GetComponentByLocalPath<Transform>(equipBuyRankBGObj, "RewardInfo").gameObject;
        GameObject rankInfoObj = PublicFunction.GetComponentByLocalPath<Transform>(equipBuyRankBGObj, "RankInfo").gameObject;
        GameObject notOpenLabelObj = PublicFunction.GetComponentByLocalPath<Transform>(equipBuyRankBGObj, "NotOpenLabel").gameObject;

        if (!equipRankIsOpen)
        {
            rankInfoObj.SetActive(false);
            rewardInfoObj.SetActive(false);
            notOpenLabelObj.SetActive(true);
        }
        else
        {
            notOpenLabelObj.SetActive(false);
            if (info.endRankSeconds > 0)
            {
                rankInfoObj.SetActive(true);
                rewardInfoObj.SetActive(false);
                GameObject buyCountLabelObj = PublicFunction.GetComponentByLocalPath<Transform>(rankInfoObj, "BuyCountLabel").gameObject;
                GameObject leftTimeLabelObj = PublicFunction.GetComponentByLocalPath<Transform>(rankInfoObj, "LeftTimeLabel").gameObject;
                GameObject needBuyCountLabelObj = PublicFunction.GetComponentByLocalPath<Transform>(rankInfoObj, "NeedBuyCountLabel").gameObject;
                // Shows the player's buy count, the time left and the count needed to enter the
                // ranking.
                buyCountLabelObj.GetComponent<UILabel>().text = Game.GetLanguageByKeyValue("Promotionstips1000102", info.buyTimes);
                leftTimeLabelObj.GetComponent<UILabel>().text = PublicFunction.TransTimeSecondIntToString((uint)info.endRankSeconds);
                needBuyCountLabelObj.GetComponent<UILabel>().text = Game.GetLanguageByKeyValue("Promotionstips1000103", info.rankNeedTimes);
                // The countdown component is reused when the label already has one, so redrawing
                // the panel does not add a second one.
                TimeCutDownComponent timeCutDown = null;
                if (leftTimeLabelObj.GetComponent<TimeCutDownComponent>() != null)
                {
                    timeCutDown = leftTimeLabelObj.GetComponent<TimeCutDownComponent>();
                }
                else
                {
                    timeCutDown = leftTimeLabelObj.AddComponent<TimeCutDownComponent>();
                }

                // Starts the countdown from endRankSeconds with 1.0f as the second argument. The
                // first callback writes timeCutDown.totalTime back into info and the label, so a
                // later redraw starts from that value; the second callback requests rank info
                // again.
                timeCutDown.RefreshTimeCutDown(info.endRankSeconds, 1.0f, () =>
                {
                    info.endRankSeconds = (uint)timeCutDown.totalTime;
                    leftTimeLabelObj.GetComponent<UILabel>().text = PublicFunction.TransTimeSecondIntToString((uint)timeCutDown.totalTime);
                }, () =>
                {
                    PromotionsProxy.SendReqEquipBuyRankInfo();
                });

            }
            else
            {
                rankInfoObj.SetActive(false);
                rewardInfoObj.SetActive(true);

                bool inRank = false;
                NGTEquipBuyRankInfo rankInfo = null;
                PlayerProxy playerProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
                // Finds the player in rankInfos by userID. If the player is absent, rankInfo stays
                // null and inRank stays false.
                for (int i = 0; i < info.rankInfos.Count; i++)
                {
                    if (playerProxy.playerBaseInfo.userID == info.rankInfos[i].userID) 
                    {
                        inRank = true;
                        rankInfo = info.rankInfos[i];
                        break;
                    }
                }

                ShowSelfEquipBuyRankInfo(rewardInfoObj, rankInfo, inRank, info.awardFlag, info.buyTimes);
            }
        }

    }

    /// <summary>
    /// Equip-buy base panel in the dailyObj layout. After a claim, bl makes it call RefreshList
    /// without touching first; otherwise first is set to 0f and the list is reset.
    /// </summary>
    void ShowEquipBuyBaseInfo(NGAckEquipBuyBaseInfo info, TopActive data)
    {
        equipBuyBaseBl = ActiveOpen(data);
        commObj.gameObject.SetActive(false);
        dailyObj.gameObject.SetActive(true);
        prepaidObj.gameObject.SetActive(false);
        limitObj.SetActive(false);
        exchangeObj.SetActive(false);
        equipBuyRankObj.SetActive(false);
        equipBuyRankBGObj.SetActive(false);
        dailyWrapContent.maxNum = info.awards.Count;
        // Assigned before Reset or RefreshList, so those calls draw with the item-buy renderer.
        dailyWrapContent.updateItemCallback = InitEquipBuyItem;
        if (bl)
        {
            dailyWrapContent.RefreshList();
        }
        else
        {
            dailyWrapContent.first = 0f;
            dailyWrapContent.Reset();
        }
        char[] startTimes = data.startTime.ToString().ToCharArray();
        char[] endTimes = data.endTime.ToString().ToCharArray();
        string startTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { startTimes[4], startTimes[5] }), new string(new char[] { startTimes[6], startTimes[7] }), data.openhour / 3600, (data.openhour % 3600) / 60);
        string endTime = Game.GetLanguageByKey("PromotionsTimebar", new string(new char[] { endTimes[4], endTimes[5] }), new string(new char[] { endTimes[6], endTimes[7] }), data.closehour / 3600, (data.closehour % 3600) / 60);
        dailyTime.text = string.Format("[b]{0}-{1}", startTime, endTime);
        if (dailyWrapContent.maxNum <= 4)
        {
            dailyWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            dailyWrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }


    #endregion
    /// <summary>
    /// Recharge button handler. A new GameObject is made only to carry the tool ID 201 in its name,
    /// then passed to LinkJumpHandle, which parses that name.
    /// </summary>
    void MSGAccBtn(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        GameObject t = new GameObject();
        t.name = (201).ToString();
        LinkJumpHandle(t);
    }

    /// <summary>
    /// Maps a tool ID taken from go.name to a window jump through the ToolResult's UILink. A
    /// missing ToolResult or an unlisted UILink only plays the sound.
    /// </summary>
    void LinkJumpHandle(GameObject go)
    {
        int id = 0;
        int.TryParse(go.name, out id);
        ToolResult data = DBStore.instance.getToolResult(id);

        PlayerProxy playerProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        ModuleJumpManager jump = new ModuleJumpManager();
        Game.GetAudioManager().PlayUIAudio(1001);
        if (data != null)
        {
            switch ((ModuleJumpManager.MODULE)data.UILink)
            {
                case ModuleJumpManager.MODULE.ID_ACTIVITY_ACTIVITY:
                    // Level-gated branches compare the player's level with the OpenLevel of a
                    // function-open row. Below that level, a message made of the localized name,
                    // the required level and a localized suffix is posted instead.
                    if (playerProxy.level >= DBStore.instance.getFunctionOpen(12).OpenLevel)
                    {
                        Game.GetUIManager().OpenWnd(ActivityWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        ActivityProxy.SendReqActivityList(ActivityProxy.ActType._ACTIVITY);
                        MSGClose(null);
                    }
                    else
                    {
                        Facade.Instance.SendNotification(1114117, string.Format("{0}{1}{2}", Game.GetLanguageByKey(DBStore.instance.getFunctionOpen(12).Name), DBStore.instance.getFunctionOpen(12).OpenLevel, Game.GetLanguageByKey("IngameUI0034")));
                    }
                    break;
                case ModuleJumpManager.MODULE.ID_ACTIVITY_MATERIAL:
                    if (playerProxy.level >= DBStore.instance.getFunctionOpen(13).OpenLevel)
                    {
                        Game.GetUIManager().OpenWnd(ActivityWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        ActivityProxy.SendReqActivityList(ActivityProxy.ActType._MATERIAL);
                        MSGClose(null);
                    }
                    else
                    {
                        Facade.Instance.SendNotification(1114117, string.Format("{0}{1}{2}", Game.GetLanguageByKey(DBStore.instance.getFunctionOpen(13).Name), DBStore.instance.getFunctionOpen(13).OpenLevel, Game.GetLanguageByKey("IngameUI0034")));
                    }
                    break;
                // Requests the chapter list, closes all windows except the top one, then opens the
                // PVE window and closes this one.
                case ModuleJumpManager.MODULE.ID_MODULE_PVEMu:
                    PVEProxy pveProxy = (PVEProxy)Facade.Instance.RetrieveProxy(PVEProxy.NAME);
                    pveProxy.SendReqChapterList();
                    Game.GetUIManager().CloseAllWndExceptTop();
                    Game.GetUIManager().OpenWnd(PVEUIWnd.NAME, true, false, null, EUILayer.MaxLayer);
                    MSGClose(null);
                    break;
                case ModuleJumpManager.MODULE.ID_VIP_PAY:
                    VIPProxy.mPanelRechargeSign = true;
                    Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, false, null, EUILayer.MaxLayer);
                    MSGClose(null);
                    break;
                // The camp branches also require IsOpenCampAct for the given act. A player with
                // campID 0 gets the camp selection window; a player in a camp gets a scene-loading
                // notification carrying the jump callback.
                case ModuleJumpManager.MODULE.ID_MODULE_CAMP_GRAIN:
                    if (playerProxy.level >= DBStore.instance.getFunctionOpen(8).OpenLevel)
                    {
                        PlayerProxy player = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
                        CampProxy campProxy = (CampProxy)Facade.Instance.RetrieveProxy(CampProxy.NAME);
                        if (campProxy.IsOpenCampAct(4))
                        {
                            if (campProxy != null)
                            {
                                campProxy.SendGetCampDatas();
                            }
                            PlayerBaseInfo playerBaseProp = player.playerBaseInfo;

                            if (playerBaseProp.campID == 0)
                            {
                                campProxy.mBianType = false;
                                Game.GetUIManager().OpenWnd(PlayerCampWnd.NAME, true, false, null, EUILayer.MaxLayer);
                                MSGClose(null);
                            }
                            else
                            {
                                Facade.Instance.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(jump.ToCampGrainSceneFadeInSceneLoadingEnd)
                                    );
                            }
                        }

                    }
                    else
                    {
                        Facade.Instance.SendNotification(1114117, string.Format("{0}{1}{2}", Game.GetLanguageByKey(DBStore.instance.getFunctionOpen(8).Name), DBStore.instance.getFunctionOpen(8).OpenLevel, Game.GetLanguageByKey("IngameUI0034")));
                    }
                    break;
                case ModuleJumpManager.MODULE.ID_MODULE_CAMP_MINE:
                    if (playerProxy.level >= DBStore.instance.getFunctionOpen(8).OpenLevel)
                    {
                        PlayerProxy player = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
                        CampProxy campProxy = (CampProxy)Facade.Instance.RetrieveProxy(CampProxy.NAME);
                        if (campProxy.IsOpenCampAct(3))
                        {
                            if (campProxy != null)
                            {
                                campProxy.SendGetCampDatas();
                            }
                            PlayerBaseInfo playerBaseProp = player.playerBaseInfo;

                            if (playerBaseProp.campID == 0)
                            {
                                campProxy.mBianType = false;
                                Game.GetUIManager().OpenWnd(PlayerCampWnd.NAME, true, false, null, EUILayer.MaxLayer);
                                MSGClose(null);
                            }
                            else
                            {
                                Facade.Instance.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(jump.ToCampResSceneFadeInSceneLoadingEnd)
                                    );
                            }
                        }
                    }
                    else
                    {
                        Facade.Instance.SendNotification(1114117, string.Format("{0}{1}{2}", Game.GetLanguageByKey(DBStore.instance.getFunctionOpen(8).Name), DBStore.instance.getFunctionOpen(8).OpenLevel, Game.GetLanguageByKey("IngameUI0034")));
                    }
                    break;
                case ModuleJumpManager.MODULE.ID_MODULE_ARENA:
                    if (playerProxy.level >= DBStore.instance.getFunctionOpen(6).OpenLevel)
                    {
                        // Returns to the main scene and requests the arena formation before
                        // opening the arena window.
                        jump.ResetToMainScene();
                        EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kArenaFormId);
                        Game.GetUIManager().OpenWnd(ArenaWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        MSGClose(null);
                    }
                    else
                    {
                        Facade.Instance.SendNotification(1114117, string.Format("{0}{1}{2}", Game.GetLanguageByKey(DBStore.instance.getFunctionOpen(6).Name), DBStore.instance.getFunctionOpen(6).OpenLevel, Game.GetLanguageByKey("IngameUI0034")));
                    }

                    break;
                case ModuleJumpManager.MODULE.ID_MODULE_CAMP:
                    if (playerProxy.level >= DBStore.instance.getFunctionOpen(8).OpenLevel)
                    {
                        PlayerProxy player = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
                        CampProxy campProxy = (CampProxy)Facade.Instance.RetrieveProxy(CampProxy.NAME);
                        if (campProxy != null)
                        {
                            campProxy.SendGetCampDatas();
                        }

                        PlayerBaseInfo playerBaseProp = player.playerBaseInfo;

                        // Without a camp, the selection window opens; otherwise the camp main
                        // window opens. This window closes in both cases.
                        if (playerBaseProp.campID == 0)
                        {
                            campProxy.mBianType = false;
                            Game.GetUIManager().OpenWnd(PlayerCampWnd.NAME, true, false, null, EUILayer.MaxLayer);
                            MSGClose(null);
                        }
                        else
                        {
                            Game.GetUIManager().OpenWnd(PlayerCampMainWnd.NAME, true, true, null, EUILayer.MaxLayer);
                            MSGClose(null);
                        }
                    }
                    else
                    {
                        Facade.Instance.SendNotification(1114117, string.Format("{0}{1}{2}", Game.GetLanguageByKey(DBStore.instance.getFunctionOpen(8).Name), DBStore.instance.getFunctionOpen(8).OpenLevel, Game.GetLanguageByKey("IngameUI0034")));
                    }
                    break;
                case ModuleJumpManager.MODULE.ID_MODULE_BUY_LOTTERY:
                    LotteryProxy.SendReqGetRecruitInfo();
                    Game.GetUIManager().OpenWnd(LotteryWnd.NAME, true, false, null, EUILayer.MaxLayer);
                    MSGClose(null);
                    break;
                case ModuleJumpManager.MODULE.ID_MODULE_ACTIVERECRUIT:
                    Game.GetUIManager().OpenWnd(HeroRecruitWnd.NAME, true, true, null, EUILayer.MaxLayer);
                    HeroRecruitProxy.SendReqActiveRecruitInfo();
                    MSGClose(null);
                    break;
                case ModuleJumpManager.MODULE.ID_MODULE_ACTIVETABLE:
                    Game.GetUIManager().OpenWnd(PlayerTurntableWnd.NAME, true, false, null, EUILayer.MaxLayer);
                    MSGClose(null);
                    break;
                // This branch opens the shop without calling MSGClose, so the promotions window
                // stays open.
                case ModuleJumpManager.MODULE.ID_MODULE_ACTIVESHOP:
                    ActiveShopProxy.SendReqShopInfo();
                    Game.GetUIManager().OpenWnd(ActiveShopWnd.NAME, true, true, null, EUILayer.MaxLayer);
                    break;
            }
        }
    }

    /// <summary>
    /// Item icon click. A tid of 0 is ignored; otherwise the VIP proxy shows the tip for that tid.
    /// </summary>
    void MSGItem(GameObject obj)
    {
        if (obj.GetComponent<UIIconManager>().tid != 0)
        {
            VIPProxy vipPro = (VIPProxy)Facade.Instance.RetrieveProxy(VIPProxy.NAME);
            if (vipPro != null)
            {
                Game.GetAudioManager().PlayUIAudio(1001);
                vipPro.OpenTipById(obj.GetComponent<UIIconManager>().tid);
            }
        }
    }

    /// <summary>
    /// go is not read, which lets the jump branches call MSGClose(null).
    /// </summary>
    void MSGClose(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(PromotionsWnd.NAME, false);
    }

    /// <summary>
    /// Claim handler for a daily-login tier. The tier is found by parsing the clicked label's text,
    /// which InitDailyLoginItem set to the tier's days; a failed parse gives 0. Icons come from the
    /// IconPar beside the label in the same row.
    /// </summary>
    void MSGGetDailyLoginGift(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        ushort num = 0;
        ushort.TryParse(go.GetComponent<UILabel>().text, out num);
        List<GameObject> getIconList = new List<GameObject>();
        GameObject iconPar = PublicFunction.GetComponentByLocalPath<Transform>(go.transform.parent.gameObject, "IconPar").gameObject;
        for (int i = 0; i < iconPar.transform.childCount; i++)
        {
            if (iconPar.transform.GetChild(i).name.Equals("BtnIcon"))
            {
                getIconList.Add(iconPar.transform.GetChild(i).gameObject);
            }
        }

        List<IDCount> rewardList = new List<IDCount>();
        // Rewards are gathered from every tier whose days equal num, using the promotionsProxy
        // field.
        for (int i = 0; i < promotionsProxy.DailyLogin.dailyData.Count; i++)
        {
            if (promotionsProxy.DailyLogin.dailyData[i].days == num)
            {
                for (int j = 0; j < promotionsProxy.DailyLogin.dailyData[i].itemarray.Count; j++)
                {
                    if (promotionsProxy.DailyLogin.dailyData[i].itemarray[j].count != 0)
                    {
                        IDCount idCount = new IDCount();
                        idCount.id = (int)promotionsProxy.DailyLogin.dailyData[i].itemarray[j].id;
                        idCount.count = (int)promotionsProxy.DailyLogin.dailyData[i].itemarray[j].count;
                        rewardList.Add(idCount);

                    }
                }
            }
        }

        ShowRewardItem(rewardList, getIconList);
        
        // The first argument is 1 for this request, and itemCoinCollect carries the animation just
        // built.
        PromotionsProxy.SendReqGetDailyLoginGift(1, num, itemCoinCollect);
        bl = true;
        
        
    }

    /// <summary>
    /// Claim handler for accumulated recharge tiers. The tier is matched by id, the value
    /// InitPrepaidLoginItem put in the label.
    /// </summary>
    void MSGGetAccLoginGift(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        ushort num = 0;
        ushort.TryParse(go.GetComponent<UILabel>().text, out num);
        List<GameObject> getIconList = new List<GameObject>();
        GameObject iconPar = PublicFunction.GetComponentByLocalPath<Transform>(go.transform.parent.gameObject, "IconPar").gameObject;
        for (int i = 0; i < iconPar.transform.childCount; i++)
        {
            if (iconPar.transform.GetChild(i).name.Equals("BtnIcon"))
            {
                getIconList.Add(iconPar.transform.GetChild(i).gameObject);
            }
        }

        List<IDCount> rewardList = new List<IDCount>();
        for (int i = 0; i < promotionsProxy.AccLogin.Count; i++)
        {
            if (promotionsProxy.AccLogin[i].id == num)
            {
                for (int j = 0; j < promotionsProxy.AccLogin[i].itemReward.Count; j++)
                {
                    if (promotionsProxy.AccLogin[i].itemReward[j].count != 0)
                    {
                        IDCount idCount = new IDCount();
                        idCount.id = (int)promotionsProxy.AccLogin[i].itemReward[j].id;
                        idCount.count = (int)promotionsProxy.AccLogin[i].itemReward[j].count;
                        rewardList.Add(idCount);

                    }
                }
            }
        }

        ShowRewardItem(rewardList, getIconList);
        PromotionsProxy.SendReqAccGift(num, itemCoinCollect);
        bl = true;
    }

    /// <summary>
    /// Claim handler for daily recharge tiers; same steps as MSGGetAccLoginGift, applied to
    /// DailyPay.
    /// </summary>
    void MSGGetDailyPayGift(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        ushort num = 0;
        ushort.TryParse(go.GetComponent<UILabel>().text, out num);
        List<GameObject> getIconList = new List<GameObject>();
        GameObject iconPar = PublicFunction.GetComponentByLocalPath<Transform>(go.transform.parent.gameObject, "IconPar").gameObject;
        for (int i = 0; i < iconPar.transform.childCount; i++)
        {
            if (iconPar.transform.GetChild(i).name.Equals("BtnIcon"))
            {
                getIconList.Add(iconPar.transform.GetChild(i).gameObject);
            }
        }

        List<IDCount> rewardList = new List<IDCount>();
        for (int i = 0; i < promotionsProxy.DailyPay.Count; i++)
        {
            if (promotionsProxy.DailyPay[i].id == num)
            {
                for (int j = 0; j < promotionsProxy.DailyPay[i].itemReward.Count; j++)
                {
                    if (promotionsProxy.DailyPay[i].itemReward[j].count != 0)
                    {
                        IDCount idCount = new IDCount();
                        idCount.id = (int)promotionsProxy.DailyPay[i].itemReward[j].id;
                        idCount.count = (int)promotionsProxy.DailyPay[i].itemReward[j].count;
                        rewardList.Add(idCount);

                    }
                }
            }
        }

        ShowRewardItem(rewardList, getIconList);
        PromotionsProxy.SendReqDailyPayGift(num, itemCoinCollect);
        bl = true;
    }

    /// <summary>
    /// Claim handler for limit-charge packages. bl is set before anything else. The label holds
    /// dwID, parsed as a uint, which selects the package and is sent with the request.
    /// </summary>
    void MSGGetLimitCharge(GameObject go)
    {
        bl = true;
        Game.GetAudioManager().PlayUIAudio(1001);
        uint num = 0;
        uint.TryParse(go.GetComponent<UILabel>().text, out num);
        List<GameObject> getIconList = new List<GameObject>();
        GameObject iconPar = PublicFunction.GetComponentByLocalPath<Transform>(go.transform.parent.gameObject, "IconPar").gameObject;
        for (int i = 0; i < iconPar.transform.childCount; i++)
        {
            if (iconPar.transform.GetChild(i).name.Equals("BtnIcon"))
            {
                getIconList.Add(iconPar.transform.GetChild(i).gameObject);
            }
        }

        List<IDCount> rewardList = new List<IDCount>();
        for (int i = 0; i < promotionsProxy.ChargeList.vecList.Count; i++)
        {
            if (promotionsProxy.ChargeList.vecList[i].dwID == num)
            {
                for (int j = 0; j < promotionsProxy.ChargeList.vecList[i].PkgIdCount.Count; j++)
                {
                    if (promotionsProxy.ChargeList.vecList[i].PkgIdCount[j].count != 0)
                    {
                        IDCount idCount = new IDCount();
                        idCount.id = (int)promotionsProxy.ChargeList.vecList[i].PkgIdCount[j].id;
                        idCount.count = (int)promotionsProxy.ChargeList.vecList[i].PkgIdCount[j].count;
                        rewardList.Add(idCount);

                    }
                }
            }
        }

        ShowRewardItem(rewardList, getIconList);
        PromotionsProxy.SendReqLimitChargeAward(num, itemCoinCollect);

    }
    
}
