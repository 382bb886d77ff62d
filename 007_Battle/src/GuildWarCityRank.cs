/*
 * Shows a guild war city's league ranking in one of two panel modes: a full list, or a single row
 * for the player's own league. Init picks its source from LeagueFightProxy (cityInfo or
 * innerCityInfo, chosen by the isInside flag), fills data, selfdata and cityID, and then redraws
 * in whichever mode was last shown. Awake caches the lobby guild name first. The own-league row
 * uses that name when the player's league is not in the ranking. The two buttons wired in Start
 * switch modes by calling showMore or showLess directly, without reloading data.
 */
using UnityEngine;
using CALNEREN.Patterns;
using System.Collections.Generic;
using SanGuo.Protocol;

public class GuildWarCityRank : MonoBehaviour {

	/// <summary>
	/// Rows for the full panel, sorted by ascending wRank and rebuilt on every Init.
	/// </summary>
	List<SanGuo.Protocol.STLeagueRank> data = new List<SanGuo.Protocol.STLeagueRank>();

	/// <summary>
	/// Filled in Awake and used as the own-league name when selfdata is null; it stays empty if the
	/// guild proxy or its lobby info is not available.
	/// </summary>
	string guildName = string.Empty;

	/// <summary>
	/// Must hold at least five entries, because showMore writes index 4 in the outer-city case.
	/// </summary>
	public List<GameObject> m_rankitemMore;//(list)前三/前四排名自身队伍

	public UISprite m_background;

	public GameObject m_rankitemless;//(ladder)显示排名队伍

	public GameObject m_rankLess;

	public GameObject m_rankMore;

	public GameObject m_rankMoreBtn;

	public UILabel m_title;

	void Awake () {
		// Each step is null-checked, so guildName keeps its empty default instead of throwing when
		// the guild proxy or its lobby info has not loaded.
		if (Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy != null)
		{
			if ((Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy).lobbyGuildInfo != null)
			{
				guildName = (Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy).lobbyGuildInfo.serverInfo.name;
			}
		}
	}

	// Use this for initialization
	void Start () {
		// Clicking the single-row panel expands to the full list, and the expand button collapses
		// back, so each handler shows the opposite mode.
		UIEventListener.Get(m_rankLess).onClick = onClickLess;
		UIEventListener.Get(m_rankMoreBtn).onClick = onClickMore;
	}

	/// <summary>
	/// Ranking entry whose dwLeagueId equals the player's leagueID, or null when the player's
	/// league is not in the list.
	/// </summary>
	SanGuo.Protocol.STLeagueRank selfdata;

	/// <summary>
	/// Starts true and survives later Init calls, so a refresh redraws the mode the user last
	/// picked.
	/// </summary>
	private bool currentIsMore = true;

	private bool isinside;

	private int cityID;

	/// <summary>
	/// Must run after Awake so guildName is ready; every call reloads data from the proxy before
	/// drawing.
	/// </summary>
	public void Init(bool isInside)
	{
		isinside = isInside;
		if (!isInside)
		{
			handleData();

		}
		else
		{
			handleData1();
		}
		if (currentIsMore)
			showMore();
		else
			showLess();
	}

	void onClickLess(GameObject obj)
	{
		showMore ();
	}

	void onClickMore(GameObject obj)
	{
		showLess ();
	}

	void handleData()
	{
		data.Clear();
		selfdata = null;
		PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		uint guildid = 0;
		guildid = (uint)proxy.playerBaseInfo.leagueID;
		
		LeagueFightProxy leagueFightPto = Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
		if (leagueFightPto.cityInfo.wRank.Count > 0)
		{
			// If the player's league appears more than once, the last match is kept.
			foreach (SanGuo.Protocol.STLeagueRank ranknew in leagueFightPto.cityInfo.wRank)
			{
				if (ranknew.dwLeagueId == guildid )
				{
					selfdata = ranknew;
				}
			}
			// The outer city keeps every entry, copied into a new list so sorting leaves the
			// proxy's list in its order; showMore then limits how many are displayed.
			data = new List<SanGuo.Protocol.STLeagueRank>(leagueFightPto.cityInfo.wRank);
			data.Sort(sortData);
		}
		// cityID is read even when the ranking is empty, so the title can still be drawn.
		cityID = leagueFightPto.cityInfo.byCityId;
	}

	void handleData1()
	{
		data.Clear();
		selfdata = null;
		PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		uint guildid = 0;
		guildid = (uint)proxy.playerBaseInfo.leagueID;

		LeagueFightProxy leagueFightPto = Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
		if (leagueFightPto.innerCityInfo.wRank.Count > 0)
		{
			foreach (SanGuo.Protocol.STLeagueRank ranknew in leagueFightPto.innerCityInfo.wRank)
			{
				if (ranknew.dwLeagueId == guildid )
				{
					selfdata = ranknew;
				}
				// The inner city keeps only ranks 1 to 3, so unranked (0) and lower entries are
				// left out of the full list.
				if (ranknew.wRank > 0 && ranknew.wRank < 4)
				{
					data.Add(ranknew);
				}
			}
			data.Sort(sortData);
		}
		cityID = leagueFightPto.innerCityInfo.byCityId;
	}

	void showMore()
	{
		currentIsMore = true;
		// A zero cityID skips the title, and the label keeps its previous text.
		if (cityID != 0)
		{
			SanGuo.DB.GuildBattleCity guildbattlecitymodel = SanGuo.DB.DBStore.instance.getGuildBattleCity(cityID);
			if (isinside)
			{
				m_title.text = "[b]"+ Game.GetLanguageByKey( guildbattlecitymodel.CityNameLangId )+ Game.GetLanguageByKey("GuildBattleTitle00040");
			}
			else
			{
				m_title.text = "[b]"+ Game.GetLanguageByKey( guildbattlecitymodel.CityNameLangId )+ Game.GetLanguageByKey("GuildBattleTitle00041");
			}
		}
		m_rankMore.SetActive(true);
		m_rankLess.SetActive(false);
		// Row budget: 4 slots inside, 5 outside, where slot 4 is afterwards overwritten by the
		// own-league row. Example: outside with 10 sorted entries, slots 0 to 3 show ranks 1 to 4
		// and slot 4 shows the player's league.
		int max = 0;
		if (isinside)
		{
			max = 4;
		}
		else
		{
			max = 5;
		}
		// Every slot is hidden first so that rows from an earlier, longer list do not linger.
		foreach (GameObject item in m_rankitemMore)
		{
			item.SetActive(false);
		}
		for (int i = 0; i < data.Count; i++)
		{
			if (i < max)
			{
				m_rankitemMore[i].SetActive(true);
				PublicFunction.FindChildByNameInTager(m_rankitemMore[i], "rank").GetComponent<UILabel>().text = "[b]" + data[i].wRank.ToString();
				PublicFunction.FindChildByNameInTager(m_rankitemMore[i], "name").GetComponent<UILabel>().text = "[b]" + data[i].wLeagueName;
				PublicFunction.FindChildByNameInTager(m_rankitemMore[i], "score").GetComponent<UILabel>().text = "[b]" + data[i].dwScore.ToString();
				
			}
		}
		// The two heights differ by 21 (180 vs 201), and the button moves down by the same 21 (-54
		// vs -75), leaving room for the extra own-league row.
		if (max == 4)
		{
			m_background.SetRect (6.2f, 108, 243, 180);
			m_background.transform.localPosition = new Vector3(-7.5f, 102, 0f);
			m_rankMoreBtn.transform.localPosition = new Vector3(0, -54f, 0f);
		}
		else
		{
			m_background.SetRect (6.2f, 108, 243, 201);
			m_background.transform.localPosition = new Vector3(-7.5f, 102, 0f);
			m_rankMoreBtn.transform.localPosition = new Vector3(0, -75f, 0f);
			m_rankitemMore[4].SetActive(true);
			//公会排名
			PublicFunction.FindChildByNameInTager(m_rankitemMore[4], "rank").GetComponent<UILabel>().text = "[b]" + Game.GetLanguageByKey("IngameUI0024");
			// Defaults are the cached guild name, score 0 and the IngameUI0024 text in the rank
			// column; the ranked values below replace them when selfdata exists.
			PublicFunction.FindChildByNameInTager(m_rankitemMore[4], "name").GetComponent<UILabel>().text = "[b][b9f350]" + guildName;
			PublicFunction.FindChildByNameInTager(m_rankitemMore[4], "score").GetComponent<UILabel>().text = "[b]0";
			if (selfdata != null)
			{
				PublicFunction.FindChildByNameInTager(m_rankitemMore[4], "rank").GetComponent<UILabel>().text = "[b]" + selfdata.wRank.ToString();
				PublicFunction.FindChildByNameInTager(m_rankitemMore[4], "name").GetComponent<UILabel>().text = "[b][b9f350]" + selfdata.wLeagueName;
				PublicFunction.FindChildByNameInTager(m_rankitemMore[4], "score").GetComponent<UILabel>().text = "[b]" + selfdata.dwScore.ToString();
			}
		}
	}

	/// <summary>
	/// Orders by ascending wRank, so rank 1 comes first; equal ranks compare as 0, and List.Sort
	/// gives no guarantee about their relative order.
	/// </summary>
	int sortData(SanGuo.Protocol.STLeagueRank a, SanGuo.Protocol.STLeagueRank b)
	{
		if (a.wRank.CompareTo(b.wRank) == 0)
		{
			return 0;
		}
		return a.wRank.CompareTo(b.wRank);
	}

	/// <summary>
	/// Shows only the own-league row, with the same defaults and overrides as slot 4 of the full
	/// list.
	/// </summary>
	void showLess()
	{
		currentIsMore = false;
		m_rankMore.SetActive(false);
		m_rankLess.SetActive(true);
		//公会排名
		PublicFunction.FindChildByNameInTager(m_rankitemless, "rank").GetComponent<UILabel>().text = "[b]" + Game.GetLanguageByKey("IngameUI0024");
		PublicFunction.FindChildByNameInTager(m_rankitemless, "name").GetComponent<UILabel>().text = "[b][b9f350]" + guildName;
		PublicFunction.FindChildByNameInTager(m_rankitemless, "score").GetComponent<UILabel>().text = "[b]0";
		if (selfdata != null)
		{
			PublicFunction.FindChildByNameInTager(m_rankitemless, "rank").GetComponent<UILabel>().text = "[b]" + selfdata.wRank.ToString();
			PublicFunction.FindChildByNameInTager(m_rankitemless, "name").GetComponent<UILabel>().text = "[b][b9f350]" + selfdata.wLeagueName;
			PublicFunction.FindChildByNameInTager(m_rankitemless, "score").GetComponent<UILabel>().text = "[b]" + selfdata.dwScore.ToString();
		}
	}

}
