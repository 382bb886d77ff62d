/*
 * Drives the extra-feed panel, where the player spends coin or gold to feed the guild beast. Init
 * reads the guild level's per-feed exploit, energy and cost values, works out the remaining coin
 * and gold feeds from the member's guild position, and shows the player's silver, diamond and
 * gong. The two click handlers check the remaining feeds and the balance before calling the beast
 * component. They also record which currency was used, and ShowReward reads that to choose the
 * gains shown in its two-second tip. Init has to run first so the counts and costs are set.
 */
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;

using CALNEREN.Patterns;   // Facade, for using Facade functions.
using CALNEREN.Interfaces;

public class GuildBeastFeedMore : MonoBehaviour {

	public UILabel m_coinAddExploit;
	public UILabel m_coinAddVitality;
	public UILabel m_coinFeedCount;
	public UILabel m_coinNeed;
	
	public UILabel m_goldAddExploit;
	public UILabel m_goldAddVitality;
	public UILabel m_goldFeedCount;
	public UILabel m_goldNeed;

	public GameObject m_rewardTip;
	public UILabel m_rewardTipVitality;
	public UILabel m_rewardTipExploit;

	public UILabel m_haveCoin;
	public UILabel m_haveGold;
	public UILabel m_havaExploit;
    private GuildBeastComponent m_beastComponent;

	/// <summary>
	/// Both remaining counts start at 0 until Init sets them, so a click before then shows the
	/// out-of-feeds text.
	/// </summary>
	private int m_remainCoinCount;
	private int m_remainGoldCount;

	private int m_needCoinCount;
	private int m_needGoldCount;

	private int m_bossCoinExploit;
	private int m_bossCoinEnergy;
	private int m_bossGoldExploit;
	private int m_bossGoldEnergy;

    /// <summary>
    /// Set by the last click that sent a request. It defaults to false, so ShowReward before any
    /// click shows the gold gains.
    /// </summary>
    private bool isCoinFeed;

	public void Init(GuildBeastComponent gb, NGAckLeagueBossMonster bm){
        m_beastComponent = gb;

        GuildProxy g = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        if (g != null && g.lobbyGuildInfo != null)
        {
            setFeedLabels((int)g.lobbyGuildInfo.serverInfo.level);

			// The remaining counts are set only when main guild info exists. Otherwise they keep
			// their previous values, which start at 0 and block both feed buttons.
			if (g.mainGuildInfo != null) {
                setCoinFeedCount((int)g.mainGuildInfo.bossCoinNum, (int)g.lobbyGuildInfo.serverInfo.oposition);
                setGoldFeedCount((int)g.mainGuildInfo.bossGoldNum, (int)g.lobbyGuildInfo.serverInfo.oposition);
			}
		}

        // Balances are shown whether or not guild info was available.
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo pInfo = playerProxy.playerBaseInfo;
        m_haveCoin.text = string.Format("[b]{0}", pInfo.silver);
        m_haveGold.text = string.Format("[b]{0}", pInfo.diamond);
        m_havaExploit.text = string.Format("[b]{0}", pInfo.gong);
	}

	/// <summary>
	/// Caches the four gain values for ShowReward and the two costs for the balance checks. Gains
	/// are shown with a leading plus sign.
	/// </summary>
	private void setFeedLabels(int lv){
		GuildLv g = DBStore.instance.getGuildLv (lv);

		m_bossCoinExploit = g.BossCoinExploit;
		m_bossCoinEnergy = g.BossCoinEnergy;
		m_bossGoldExploit = g.BossGoldExploit;
		m_bossGoldEnergy = g.BossGoldEnergy;

		m_coinAddExploit.text = string.Format("[b]+{0}", g.BossCoinExploit);
		m_coinAddVitality.text = string.Format("[b]+{0}", g.BossCoinEnergy);
		m_needCoinCount = g.BossCoinCost;
		m_coinNeed.text = string.Format("[b]{0}", m_needCoinCount);
		
		m_goldAddExploit.text = string.Format("[b]+{0}", g.BossGoldExploit);
		m_goldAddVitality.text = string.Format("[b]+{0}", g.BossGoldEnergy);
		m_needGoldCount = g.BossGoldCost;
		m_goldNeed.text = string.Format("[b]{0}", m_needGoldCount);
	}

	private void setCoinFeedCount(int coinFeededCount, int guildPosition){
        GuildMember g = DBStore.instance.getGuildMember(guildPosition);
        // Remaining equals the position's allowance minus feeds already used. An allowance of 5
        // with 2 used gives 3, shown as 3/5.
        m_remainCoinCount = g.GuildBossCoinNum - coinFeededCount;
		if (g != null) {
			m_coinFeedCount.text = string.Format ("[b]{0}/{1}", m_remainCoinCount, g.GuildBossCoinNum);
		}
	}

	private void setGoldFeedCount(int goldFeededCount, int guildPosition){
		GuildMember g = DBStore.instance.getGuildMember(guildPosition);
		PlayerProxy p = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo pInfo = p.playerBaseInfo;
		VIPProxy vip = Facade.Instance.RetrieveProxy (VIPProxy.NAME) as VIPProxy;
		int num = vip.GetFunctionNumByVIPLv (SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYGUILDBOSSGOLDNUM);
        // The gold allowance adds the VIP-level bonus to the position's allowance. A bonus of 2
        // plus a base of 3 with 4 used leaves 1, shown as 1/5.
        m_remainGoldCount = num + g.GuildBossGoldNum - goldFeededCount;
		if (g != null) {
			m_goldFeedCount.text = string.Format ("[b]{0}/{1}", 
				m_remainGoldCount,
				num + g.GuildBossGoldNum);
		}
	}

	public void ClickCoinFeed(){
		if (m_beastComponent != null) {
			// Zero or a negative count shows the out-of-feeds text and sends nothing.
			if(m_remainCoinCount <= 0){
                Facade.Instance.SendNotification(NotificationID.NC_SHOW_FLOAT_TEXT, Game.GetLanguageByKey("GuildBossUI0023"));
				return;	
			}
			
            // The coin cost is checked against the RA_GOLD attribute. A failed check returns
            // before any request is sent.
            if (!ErrorCodeWnd.PlayerInfoCheck (PlayerProxy.RoleAttrType.RA_GOLD, m_needCoinCount))
                return;

			m_beastComponent.OnClickFeed ("coin");
            isCoinFeed = true;
		}
	}

	public void ClickGoldFeed(){
		if (m_beastComponent != null) {
			if(m_remainGoldCount <= 0){
                Facade.Instance.SendNotification(NotificationID.NC_SHOW_FLOAT_TEXT, Game.GetLanguageByKey("GuildBossUI0024"));

				return;	
			}
			
            if (!ErrorCodeWnd.PlayerInfoCheck (PlayerProxy.RoleAttrType.RA_DIAMOND, m_needGoldCount))
                return;

            // 钻石珍贵消费记录
            PlayerProxy pProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            // The diamond spend is recorded as one feed costing m_needGoldCount, before the feed
            // request is sent.
            pProxy.SetDiamondUse(PlayerProxy.DiamondUse.ARMY_FEED, 1, m_needGoldCount);

			m_beastComponent.OnClickFeed ("gold");
            isCoinFeed = false;
		}
	}

	public void OnClickClose(){
		gameObject.SetActive (false);
	}

	public void ShowReward(){
		m_rewardTip.SetActive (true);
        if (isCoinFeed)
        {
            m_rewardTipVitality.text = string.Format("{0} +{1}", Game.GetLanguageByKey("GuildBossUI0002"), m_bossCoinEnergy);
            m_rewardTipExploit.text = string.Format("{0} +{1}", Game.GetLanguageByKey("GuildBossUI0016"), m_bossCoinExploit);
        }
        else
        {
            m_rewardTipVitality.text = string.Format("{0} +{1}", Game.GetLanguageByKey("GuildBossUI0002"), m_bossGoldEnergy);
            m_rewardTipExploit.text = string.Format("{0} +{1}", Game.GetLanguageByKey("GuildBossUI0016"), m_bossGoldExploit);

        }

		// Cancels a pending hide so that each reward shown stays up for the full two seconds.
		CancelInvoke ();
		// The string must match the method name for Invoke to find it.
		Invoke ("setRewardTipUnActive", 2f);
	}

	private void setRewardTipUnActive(){
		m_rewardTip.SetActive (false);
	}
}
