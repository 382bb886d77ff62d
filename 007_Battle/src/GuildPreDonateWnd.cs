using SanGuo.DB;
using CALNEREN.Patterns;
using UnityEngine;

/// <summary>
/// Guild Pre Donate Controller.
/// </summary>
public class GuildPreDonateWnd : MonoBehaviour
{
    /// <summary>
    /// The possess money.
    /// </summary>
    public UILabel possessMoney;

    /// <summary>
    /// The consume money.
    /// </summary>
    public UILabel consumeMoney;

    /// <summary>
    /// The possess gold.
    /// </summary>
    public UILabel possessGold;

    /// <summary>
    /// The consume gold.
    /// </summary>
    public UILabel consumeGold;

    /// <summary>
    /// The corps money money.
    /// </summary>
    public UILabel corpsMoneyMoney;

    /// <summary>
    /// The corps money gold.
    /// </summary>
    public UILabel corpsMoneyGold;

    /// <summary>
    /// The coroup exp money.
    /// </summary>
    public UILabel coropExpMoney;

    /// <summary>
    /// The coroup exp gold.
    /// </summary>
    public UILabel coropExpGold;

    /// <summary>
    /// My exploit money.
    /// </summary>
    public UILabel myExploitMoney;

    /// <summary>
    /// My exploit gold.
    /// </summary>
    public UILabel myExploitGold;

    /// <summary>
    /// The money donate BTN.
    /// </summary>
    public GameObject moneyDonateBtn;

    /// <summary>
    /// The money donate BTN sum.
    /// </summary>
    public UILabel moneyDonateBtnSum;

    /// <summary>
    /// The gold donate BTN.
    /// </summary>
    public GameObject goldDonateBtn;

    /// <summary>
    /// The gold donate BTN sum.
    /// </summary>
    public UILabel goldDonateBtnSum;

    /// <summary>
    /// The possess exploit.
    /// </summary>
    public UILabel possessExploit;

    /// <summary>
    /// The close.
    /// </summary>
    public GameObject close;

    /// <summary>
    /// Reward labels shown by ShowReward, filled from the values cached by the last donate click.
    /// </summary>
    public UILabel exploit;
    public UILabel corpsMoney;
    public UILabel corpsEXP;

    public GameObject rewardTip;
    /// <summary>
    /// The goldsum.
    /// </summary>
    private int goldsum = 0;

    /// <summary>
    /// The moneysum.
    /// </summary>
    private int moneysum = 0;

    /// <summary>
    /// The gold count.
    /// </summary>
    private int goldCount = 0;

    /// <summary>
    /// The money count.
    /// </summary>
    private int moneyCount = 0;

    private int exploitNum = 0;
    private int corpsMoneyNum = 0;
    private int corpsEXPNum = 0;

    /// <summary>
    /// Kept so the donate handlers can look up the reward amounts for the same guild level.
    /// </summary>
    private int mGuildLv = 0;

    private bool mKeyCallBackPushed = false;

	// Use this for initialization
	void Start () {
        UIEventListener.Get(close).onClick = MSGClose;
        PushKeyCallBack();
	}

    private void PushKeyCallBack()
    {
        if (mKeyCallBackPushed)
        {
            return;
        }
        Game.Instance().PushKeyPressedCallBack(delegate() { MSGClose(null); });
        mKeyCallBackPushed = true;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Sets the donate data.
    /// </summary>
    /// <param name="myOffice">My office.</param>
    /// <param name="guildLv">Guild lv.</param>
    /// <param name="corpsMoney">Corps money.</param>
    public void SetDonateData(int myOffice, int guildLv, int corpsMoney)
    {
        mGuildLv = guildLv;

        PlayerProxy player = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        GuildLv Guild = DBStore.instance.getGuildLv(guildLv);
        GuildMember guildMember= DBStore.instance.getGuildMember(myOffice);
        VipCount vipcount = DBStore.instance.getVipCount(player.vipLevel);

		GuildProxy guild = (GuildProxy)Facade.Instance.RetrieveProxy(GuildProxy.NAME);

        goldCount = Guild.DonateGoldCost;
        moneyCount = Guild.DonateCoinCost;

        // Remaining gold donations today = position limit + VIP privilege 14 bonus − donations
        // already made; e.g. 3 + 2 − 1 = 4.
        goldsum = guildMember.GuildDonateGoldNum + vipcount.Privilege[14].count-(int)guild.mainGuildInfo.donateGoldNum;
		// Remaining coin donations has no VIP bonus; e.g. limit 5 with 2 done gives 3.
		moneysum = guildMember.GuildDonateCoinNum - (int)guild.mainGuildInfo.donateCoinNum;
		PlayerProxy playerProxy=(PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
		possessExploit.text=string.Format("[b]{0}[-]",playerProxy.gong);
        SetDonateMoney(Guild, guildMember.GuildDonateCoinNum, player.silver);
        SetDonateGold(Guild, guildMember.GuildDonateGoldNum + vipcount.Privilege[14].count, player.diamond);
        gameObject.SetActive(true);
        PushKeyCallBack();
    }

    public void ShowReward()
    {
        rewardTip.gameObject.SetActive(true);
        exploit.text = string.Format("[b]{0} +{1}", Game.GetLanguageByKey("GuildAllowUI0008"), exploitNum);
        corpsMoney.text = string.Format("[b]{0} +{1}", Game.GetLanguageByKey("GuildAllowUI0009"), corpsMoneyNum);
        corpsEXP.text = string.Format("[b]{0} +{1}", Game.GetLanguageByKey("GuildAllowUI0010"), corpsEXPNum);    
        // Cancels a pending hide so rapid donations restart the 2 second display.
        CancelInvoke();
        Invoke("CloseRewardTip", 2f);
    }

    private void CloseRewardTip()
    {
        rewardTip.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets the corps money.
    /// </summary>
    /// <param name="value">Value.</param>
    private void SetCorpsMoney(int value)
    {
		
    }

    /// <summary>
    /// Sets my exploit.
    /// </summary>
    /// <param name="value">Value.</param>
    private void SetMyExploit(int value)
    {
		
        
    }

    /// <summary>
    /// Sets the donate money.
    /// </summary>
    /// <param name="guild">Guild.</param>
    /// <param name="sum">Sum.</param>
    /// <param name="money">Money.</param>
    private void SetDonateMoney(GuildLv guild, int sum, int money)
    {
        possessMoney.text = string.Format("[b]{0}[-]", money);
        consumeMoney.text = string.Format("[b]{0}[-]", guild.DonateCoinCost);
        coropExpMoney.text = string.Format("[b]+{0}[-]", guild.DonateCoinGuildExp);
        corpsMoneyMoney.text = string.Format("[b]+{0}[-]", guild.DonateCoinFund);
        myExploitMoney.text = string.Format("[b]+{0}[-]", guild.DonateCoinExploit);
        // Shown as remaining/limit, for example 3/5.
        moneyDonateBtnSum.text = string.Format("[b]{0}/{1}[-]", moneysum, sum);
        UIEventListener.Get(moneyDonateBtn).onClick = MSGMoneyDonate;
    }

    /// <summary>
    /// Sets the donate gold.
    /// </summary>
    /// <param name="guild">Guild.</param>
    /// <param name="sum">Sum.</param>
    /// <param name="gold">Gold.</param>
    private void SetDonateGold(GuildLv guild, int sum, int gold)
    {
        possessGold.text = string.Format("[b]{0}[-]", gold);
        consumeGold.text = string.Format("[b]{0}[-]", guild.DonateGoldCost);
        coropExpGold.text = string.Format("[b]+{0}[-]", guild.DonateGoldGuildExp);
        corpsMoneyGold.text = string.Format("[b]+{0}[-]", guild.DonateGoldFund);
        myExploitGold.text = string.Format("[b]+{0}[-]", guild.DonateGoldExploit);
        goldDonateBtnSum.text = string.Format("[b]{0}/{1}[-]", goldsum, sum);
        UIEventListener.Get(goldDonateBtn).onClick = MSGGoldDonate;
    }

    /// <summary>
    /// MSGs the money donate.
    /// </summary>
    /// <param name="go">Go.</param>
    private void MSGMoneyDonate(GameObject go)
    {
        // Only exactly zero blocks the donation; if the server count ever exceeds the limit the
        // remaining value goes negative and passes this check.
        if (moneysum == 0)
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildHallUI0021"));
            return;
        }
        // The coin donation checks moneyCount against RA_GOLD, not RA_DIAMOND.
        if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, moneyCount, false))
        {
            GuildProxy guildProxy = (GuildProxy)Facade.Instance.RetrieveProxy(GuildProxy.NAME);
			guildProxy.SendReqLeagueDonate(0);
        }
        // Reward values are cached even when the check fails and nothing is sent; ShowReward is
        // expected to be called only after a successful donation.
        GuildLv Guild = DBStore.instance.getGuildLv(mGuildLv);
        exploitNum = Guild.DonateCoinExploit;
        corpsMoneyNum = Guild.DonateCoinFund;
        corpsEXPNum = Guild.DonateCoinGuildExp;
    }

    /// <summary>
    /// MSGs the gold donate.
    /// </summary>
    /// <param name="go">Go.</param>
    private void MSGGoldDonate(GameObject go)
    {
        if (goldsum == 0)
        {
            Game.GetAudioManager().PlayUIAudio(1002);
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildHallUI0021"));
            return;
        }
        if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, goldCount, false))
		{
			PlayerProxy playerProxy=(PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
			// Records the diamond spend before the request is sent.
			playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.ARMY_DONATION,1,goldCount);
			Game.GetAudioManager().PlayUIAudio(1001);
            GuildProxy guildProxy = (GuildProxy)Facade.Instance.RetrieveProxy(GuildProxy.NAME);
			guildProxy.SendReqLeagueDonate(1);
		}
        else{
			Game.GetAudioManager().PlayUIAudio(1002);
		}
        GuildLv Guild = DBStore.instance.getGuildLv(mGuildLv);
        exploitNum = Guild.DonateGoldExploit;
        corpsMoneyNum = Guild.DonateGoldFund;
        corpsEXPNum = Guild.DonateGoldGuildExp;
    }

    /// <summary>
    /// MSGs the close.
    /// </summary>
    /// <param name="go">Go.</param>
    private void MSGClose(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007);
        gameObject.SetActive(false);
        if (mKeyCallBackPushed)
        {
            Game.Instance().PopKeyPressedCallBack();
            mKeyCallBackPushed = false;
        }
    }
}
