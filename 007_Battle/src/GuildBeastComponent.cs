/*
 * Hosts the guild beast window's sub-panels and turns their button clicks into GuildBeastProxy
 * requests. Server replies reach it through the window's notifications: InitWindow picks the feed
 * or challenge panel from the boss state, FeedFinish refreshes data after a feed, StartFight plays
 * a returned battle report, and InitRanking opens a ranking list. Most methods look the proxy up
 * afresh on each call instead of caching it.
 */
using UnityEngine;
using SanGuo.Protocol;
using SanGuo.DB;

using System;

public class GuildBeastComponent : MonoBehaviour {

	public GameObject m_close;
	
	public GuildBeastFeed m_feed;
	public GuildBeastChallenge m_challenge;

	public GuildBeastFeedMore m_feedMore;

	public GuildBeastFeedRanking m_feedRanking;
	public GuildBeastChallengeRanking m_challengeRanking;

    public GuildBeastReward m_reward;

	public void OnClickFeed(string feedType)
	{
		GuildBeastProxy gbProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;
		// Only "coin" (sent as 1) and "gold" (sent as 2) send a request; any other string does
		// nothing.
		if (feedType.Equals("coin"))
		{
			if (null != gbProxy)
			{
				gbProxy.SendReqFeedLeagueBossMonster(1);
			}
		}
		else if (feedType.Equals("gold"))
		{
			if (null != gbProxy)
			{
				gbProxy.SendReqFeedLeagueBossMonster(2);
			}
		}
	}

	public void OnClickFight()
	{
		GuildBeastProxy gbProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;
		if (null != gbProxy)
		{
			gbProxy.SendReqFightLeagueBossMonster();
		}
	}

	public void InitWindow()
	{
		GuildBeastProxy gbProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;

		if(null != gbProxy)
		{
			// The collect state shows the feed panel and the attack state shows the challenge
			// panel; any other state leaves both panels as they were.
			if(gbProxy.PropCommon.nState == BossConfig.BossStatus.BSS_COLLECT)
			{
				m_feed.gameObject.SetActive(true);
				m_challenge.gameObject.SetActive(false);
				m_feed.Init(this, gbProxy.PropCommon);
			}
			else if (gbProxy.PropCommon.nState == BossConfig.BossStatus.BSS_ATTACT)
			{
				m_feed.gameObject.SetActive(false);
				m_challenge.gameObject.SetActive(true);
				m_challenge.Init(this, gbProxy.PropCommon);
			}
		}

		// If the feed-more popup is already open, it is re-initialised with the new data and its
		// reward view is shown again.
		if (m_feedMore.gameObject.activeSelf)
		{
			OnClickFeed();
			m_feedMore.ShowReward();
		}
	}

	public void FeedFinish()
	{
		GuildProxy gProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
		// Requests award and main guild info again, then clears the proxy before requesting fresh
		// boss data.
		gProxy.SendReqHasAward();
		gProxy.SendReqMainGuildInfo();

		GuildBeastProxy gbProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;
		
		gbProxy.Reset();
		gbProxy.SendReqLeagueBossMonster();
	}

	public void StartFight()
	{
		GuildBeastProxy gbProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;
		BattleScene battleScene = Game.GetScenesManager().GetBattleScene();
		// A fight reply is played only when it carries a non-empty report buffer; the proxy is
		// reset after the battle is entered.
		if(null != gbProxy.PropFightReport.battleReportBuf && gbProxy.PropFightReport.battleReportBuf.Length > 0)
		{
			PVEProxy proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
			proxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_LEAGUE_BEAST;
			battleScene.EnterPVP(gbProxy.PropFightReport.battleReportBuf, true);
			gbProxy.Reset();
		}

	}

	public void Clear()
	{

	}

	/// <summary>
	/// Type 1 opens the feed ranking and type 2 the challenge ranking; the window passes the
	/// LEAGUEBOSS_MONSTER_SHOW body here.
	/// </summary>
	public void InitRanking(byte type)
	{
		if(type == 1)
		{
			m_feedRanking.gameObject.SetActive(true);
			m_feedRanking.InitRanking();
		}
		else if (type == 2)
		{
			m_challengeRanking.gameObject.SetActive(true);
			m_challengeRanking.InitRanking();
		}
	}

	public void OnClickFeedRanking()
	{
		Game.GetAudioManager().PlayUIAudio(1001,0);
		GuildBeastProxy gbProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;
		if (null != gbProxy)
		{
			// This only sends the request; the list itself is opened by InitRanking.
			gbProxy.SendReqLeagueBossMonsterRank(BossConfig.BossRank.BSR_DONATE);
		}
	}

	public void OnClickChallengeRanking()
	{
		Game.GetAudioManager().PlayUIAudio(1001,0);
		GuildBeastProxy gbProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;
		if (null != gbProxy)
		{
			gbProxy.SendReqLeagueBossMonsterRank(BossConfig.BossRank.BSR_CHALLENGE);
		}
	}

	public void OnClickFeed()
	{
		// The popup is activated even when the proxy is missing, but it is then not initialised.
		m_feedMore.gameObject.SetActive(true);
		GuildBeastProxy gbProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;
		if (null != gbProxy)
		{
			m_feedMore.Init(this, gbProxy.PropCommon);
		}
	}

	public void OnClickSeeReward()
	{
		Game.GetAudioManager().PlayUIAudio(1001,0);
		m_reward.gameObject.SetActive(true);
		GuildBeastProxy gbProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;
		
		if (null != gbProxy)
		{
			m_reward.Init(this, gbProxy.PropCommon);
		}
	}
}
