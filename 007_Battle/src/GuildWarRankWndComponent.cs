/*
 * Fills one scrolling rank list in several modes: three league-fight rankings picked by tab
 * buttons, plus star, snowman and guild-damage rankings, each filled from its own proxy. Each Init
 * method reads the proxy's latest page and keeps only ranked entries, sorted by rank. In some
 * cases it pulls the player's own entry out into a separate self row. The rest go into a
 * rank-keyed dictionary. The wrap content's row callback maps row index i to rank i+1. When it
 * reaches an unloaded page boundary it shows a loading row and requests the next page; a later
 * Init merges that page into the same dictionary. Page counters, currentIndex and selfRankID are
 * shared by all modes, and only a tab switch clears the league dictionary.
 */
using System;
using System.Collections.Generic;
using CALNEREN.Patterns;
using UnityEngine;

public class GuildWarRankWndComponent : MonoBehaviour
{
	private const int PAGNUM = 6;

	public GameObject m_close;

	public GameObject m_self;

	public GameObject m_guild;

	public GameObject m_selfAll;

	public GameObject m_myrank;

	public PUIWrapContent m_puiWarp;

	/// <summary>
	/// The player's own league entry, shown in m_myrank apart from the scrolling list.
	/// </summary>
	private LeagueFightProxy.RankInfoData selfdata;

	/// <summary>
	/// Rank to entry for the league mode; it keeps growing as pages arrive and is cleared only in
	/// onClickGuild.
	/// </summary>
	private Dictionary<int, LeagueFightProxy.RankInfoData> dicdata = new Dictionary<int, LeagueFightProxy.RankInfoData>();

	/// <summary>
	/// Scratch list for the page being processed in Init; it is rebuilt from the proxy on every
	/// call.
	/// </summary>
	private List<LeagueFightProxy.RankInfoData> data = new List<LeagueFightProxy.RankInfoData>();

	/// <summary>
	/// Set when a tab request is sent, so later tab clicks are ignored until Init resets it.
	/// </summary>
	private bool hasClick;

	/// <summary>
	/// League ranking subtype: 0 matches the player's row by league ID, 1 and 2 by user ID. It also
	/// picks which tab is highlighted.
	/// </summary>
	private int rankType;

	private int maxPag;

	private int cuttentPag;

	/// <summary>
	/// Row index that last triggered a page request; Init derives the wrap content's last argument
	/// from it.
	/// </summary>
	private int currentIndex;

	private bool isSelfRank = true;

	/// <summary>
	/// Rank of the player's row inside the list, used to flag that row; -1 when the player is not
	/// in the list.
	/// </summary>
	private int selfRankID = -1;

	/// <summary>
	/// Read once in Awake and passed to every league row.
	/// </summary>
	private string guildName = string.Empty;

	public UILabel m_title;

	private GetStarProxy.GetStarRankInfo selfdata2;

	private Dictionary<int, GetStarProxy.GetStarRankInfo> dicdata2 = new Dictionary<int, GetStarProxy.GetStarRankInfo>();

	private List<GetStarProxy.GetStarRankInfo> data2 = new List<GetStarProxy.GetStarRankInfo>();

	private SnowManProxy.GetStarRankInfo selfdata3;

	private Dictionary<int, SnowManProxy.GetStarRankInfo> dicdata3 = new Dictionary<int, SnowManProxy.GetStarRankInfo>();

	private List<SnowManProxy.GetStarRankInfo> data3 = new List<SnowManProxy.GetStarRankInfo>();

	private LegionCheckpointProxy.GetStarRankInfo selfdata4;

	private Dictionary<int, LegionCheckpointProxy.GetStarRankInfo> dicdata4 = new Dictionary<int, LegionCheckpointProxy.GetStarRankInfo>();

	private List<LegionCheckpointProxy.GetStarRankInfo> data4 = new List<LegionCheckpointProxy.GetStarRankInfo>();

	private void Awake()
	{
		guildName = getGuildName();
	}

	private void Start()
	{
		UIEventListener.Get(m_self).onClick = onClickGuild;
		UIEventListener.Get(m_guild).onClick = onClickGuild;
		UIEventListener.Get(m_selfAll).onClick = onClickGuild;
	}

	/// <summary>
	/// Rebuilds the league list from the proxy's cached ranking response. It must run after each
	/// response, because the row callback only requests pages and never fills the dictionary.
	/// </summary>
	public void Init(int type)
	{
		hasClick = false;
		LeagueFightProxy leagueFightProxy = Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
		// Only a cached response of the requested type is merged; otherwise the list is rebuilt
		// from whatever dicdata already holds.
		if (leagueFightProxy.newLeagueFightRank != null && type == leagueFightProxy.newLeagueFightRank.byType)
		{
			maxPag = (int)leagueFightProxy.newLeagueFightRank.dwMaxPage;
			cuttentPag = (int)leagueFightProxy.newLeagueFightRank.dwPage;
			PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			// ID used to recognise the player's own entry; it stays 0 for rank types other than 0,
			// 1 or 2.
			uint num = 0u;
			rankType = type;
			if (rankType == 1)
			{
				num = playerProxy.playerBaseInfo.userID;
			}
			else if (rankType == 0)
			{
				num = (uint)playerProxy.playerBaseInfo.leagueID;
			}
			else if (rankType == 2)
			{
				num = playerProxy.playerBaseInfo.userID;
			}
			if (leagueFightProxy.newLeagueFightRank.rankInfoList.Count > 0)
			{
				data.Clear();
				for (int i = 0; i < leagueFightProxy.newLeagueFightRank.rankInfoList.Count; i++)
				{
					// Rank 0 marks an unranked entry. The only one kept is the player's own, which
					// goes to the self row.
					if (leagueFightProxy.newLeagueFightRank.rankInfoList[i].dwRank != 0)
					{
						data.Add(leagueFightProxy.newLeagueFightRank.rankInfoList[i]);
					}
					else if (leagueFightProxy.newLeagueFightRank.rankInfoList[i].dwId == num)
					{
						selfRankID = -1;
						selfdata = leagueFightProxy.newLeagueFightRank.rankInfoList[i];
					}
				}
				data.Sort(sortData);
				// A last entry that belongs to the player and either ties the previous rank or
				// jumps past it is treated as an appended self row. Example: ranks 1,2,3,4,5 then
				// 12 for the player, so 12 moves to selfdata and leaves the list.
				if (data.Count >= 2 && (data[data.Count - 1].dwRank - data[data.Count - 2].dwRank > 1 || data[data.Count - 1].dwRank - data[data.Count - 2].dwRank == 0) && data[data.Count - 1].dwId == num)
				{
					selfRankID = -1;
					selfdata = data[data.Count - 1];
					data.Remove(selfdata);
				}
				// With more than six entries on the page, the player's first matching entry is
				// taken out of the list and kept only in the self row.
				if (data.Count > 6)
				{
					for (int j = 0; j < data.Count; j++)
					{
						if (num == data[j].dwId)
						{
							selfdata = data[j];
							data.Remove(selfdata);
							break;
						}
					}
				}
				// Keys are ranks, so a later page that repeats a rank overwrites the earlier
				// entry.
				for (int k = 0; k < data.Count; k++)
				{
					dicdata[(int)data[k].dwRank] = data[k];
					if (num == data[k].dwId)
					{
						selfRankID = (int)data[k].dwRank;
						selfdata = dicdata[(int)data[k].dwRank];
					}
				}
			}
		}
		initbtns();
		// One row more than the loaded entries. That extra row is where initItemData either asks
		// for the next page or hides itself.
		PublicFunction.SetPUIWrapContent(m_puiWarp, false, dicdata.Count + 1, PUIWrapContent.DIR.Vertical, null, initItemData, currentIndex - 6);
		if (selfdata != null)
		{
			// Unlike the other modes, nothing is passed to the self row when selfdata is null, so
			// it keeps whatever it showed before.
			m_myrank.GetComponent<GuildWarRankItem>().ShowItem(rankType, selfdata, guildName, true);
		}
	}

	/// <summary>
	/// The button names map to types crosswise: "1" requests type 0 and "0" requests type 1, while
	/// "2" requests type 2. Clicking the tab already shown does nothing.
	/// </summary>
	private void onClickGuild(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0f);
		if (!hasClick)
		{
			if (rankType != 0 && obj.name == "1")
			{
				LeagueFightProxy.SendReqLeagueFightRank(0, 0u, LeagueFightProxy.SendListType.One);
				GuildWarRankWnd.type = 0;
				hasClick = true;
				// Clearing the stored pages and the trigger row makes the new ranking start from
				// page 0 with an empty list.
				dicdata.Clear();
				data.Clear();
				currentIndex = 0;
			}
			else if (rankType != 1 && obj.name == "0")
			{
				LeagueFightProxy.SendReqLeagueFightRank(1, 0u, LeagueFightProxy.SendListType.One);
				GuildWarRankWnd.type = 1;
				hasClick = true;
				dicdata.Clear();
				data.Clear();
				currentIndex = 0;
			}
			else if (rankType != 2 && obj.name == "2")
			{
				LeagueFightProxy.SendReqLeagueFightRank(2, 0u, LeagueFightProxy.SendListType.One);
				GuildWarRankWnd.type = 2;
				hasClick = true;
				dicdata.Clear();
				data.Clear();
				currentIndex = 0;
			}
		}
	}

	/// <summary>
	/// Row callback for the league list. Row index i shows rank i+1.
	/// </summary>
	private void initItemData(GameObject obj, int index)
	{
		// A row at a positive multiple of six whose rank is not loaded becomes a loading row while
		// pages remain. Example: with ranks 1-6 loaded, row 6 requests page cuttentPag+1.
		if (index % 6 == 0 && index > 0 && cuttentPag < maxPag && !dicdata.ContainsKey(index + 1))
		{
			currentIndex = index;
			if (rankType == 1)
			{
				obj.GetComponent<GuildWarRankItem>().ShowItemLoad();
				LeagueFightProxy.SendReqLeagueFightRank(1, (uint)(cuttentPag + 1), LeagueFightProxy.SendListType.One);
			}
			else if (rankType == 0)
			{
				obj.GetComponent<GuildWarRankItem>().ShowItemLoad();
				LeagueFightProxy.SendReqLeagueFightRank(0, (uint)(cuttentPag + 1), LeagueFightProxy.SendListType.One);
			}
			else if (rankType == 2)
			{
				obj.GetComponent<GuildWarRankItem>().ShowItemLoad();
				LeagueFightProxy.SendReqLeagueFightRank(2, (uint)(cuttentPag + 1), LeagueFightProxy.SendListType.One);
			}
		}
		else if (dicdata.ContainsKey(index + 1))
		{
			obj.SetActive(true);
			bool isself = false;
			if (selfRankID == index + 1)
			{
				isself = true;
			}
			obj.GetComponent<GuildWarRankItem>().ShowItem(rankType, dicdata[index + 1], guildName, isself);
		}
		else
		{
			// Rows past the data are hidden, and the end sprite moves up by one item height for
			// each.
			obj.SetActive(false);
			float y = m_puiWarp.itemSize.y;
			m_puiWarp.spriteEnd.transform.localPosition = new Vector3(m_puiWarp.spriteEnd.transform.localPosition.x, m_puiWarp.spriteEnd.transform.localPosition.y + y, 0f);
		}
	}

	/// <summary>
	/// The tab for the current rankType gets the Tab1 sprite and a dark label; the other two get
	/// Tab2 and white. Type 0 highlights m_guild, 1 m_self and 2 m_selfAll.
	/// </summary>
	private void initbtns()
	{
		m_self.SetActive(true);
		m_guild.SetActive(true);
		m_selfAll.SetActive(true);
		if (rankType == 0)
		{
			m_self.GetComponentInChildren<UILabel>().color = new Color(1f, 1f, 1f);
			m_self.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_Tab2";
			m_selfAll.GetComponentInChildren<UILabel>().color = new Color(1f, 1f, 1f);
			m_selfAll.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_Tab2";
			m_guild.GetComponentInChildren<UILabel>().color = new Color(0.30980393f, 0.22352941f, 0.17254902f);
			m_guild.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_Tab1";
		}
		else if (rankType == 1)
		{
			m_selfAll.GetComponentInChildren<UILabel>().color = new Color(1f, 1f, 1f);
			m_selfAll.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_Tab2";
			m_guild.GetComponentInChildren<UILabel>().color = new Color(1f, 1f, 1f);
			m_guild.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_Tab2";
			m_self.GetComponentInChildren<UILabel>().color = new Color(0.30980393f, 0.22352941f, 0.17254902f);
			m_self.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_Tab1";
		}
		else if (rankType == 2)
		{
			m_self.GetComponentInChildren<UILabel>().color = new Color(1f, 1f, 1f);
			m_self.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_Tab2";
			m_guild.GetComponentInChildren<UILabel>().color = new Color(1f, 1f, 1f);
			m_guild.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_Tab2";
			m_selfAll.GetComponentInChildren<UILabel>().color = new Color(0.30980393f, 0.22352941f, 0.17254902f);
			m_selfAll.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_Tab1";
		}
	}

	/// <summary>
	/// Orders entries by ascending rank.
	/// </summary>
	private int sortData(LeagueFightProxy.RankInfoData a, LeagueFightProxy.RankInfoData b)
	{
		if (a.dwRank.CompareTo(b.dwRank) == 0)
		{
			return 0;
		}
		return a.dwRank.CompareTo(b.dwRank);
	}

	/// <summary>
	/// Returns an empty string when the guild proxy or its lobby info is missing.
	/// </summary>
	private string getGuildName()
	{
		string result = string.Empty;
		GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
		if (guildProxy != null && guildProxy.lobbyGuildInfo != null)
		{
			result = guildProxy.lobbyGuildInfo.serverInfo.name;
		}
		return result;
	}

	/// <summary>
	/// Star-ranking version of Init, with pages of five entries. Its self row is cleared when the
	/// player has no entry.
	/// </summary>
	public void InitGetStar()
	{
		m_title.text = "[b]" + Game.GetLanguageByKey("TowerTitle00004");
		GetStarProxy getStarProxy = Facade.Instance.RetrieveProxy(GetStarProxy.NAME) as GetStarProxy;
		if (getStarProxy.mTGetStarRank != null)
		{
			// maxPag is the last zero-based page index. Example: maxcount 10 gives 1 (pages 0 and
			// 1), maxcount 12 gives 2, and maxcount 0 gives 0.
			if (getStarProxy.mTGetStarRank.maxcount % 5 == 0 && getStarProxy.mTGetStarRank.maxcount > 0)
			{
				maxPag = (int)getStarProxy.mTGetStarRank.maxcount / 5 - 1;
			}
			else
			{
				maxPag = (int)getStarProxy.mTGetStarRank.maxcount / 5;
			}
			cuttentPag = (int)getStarProxy.mTGetStarRank.pageindex;
			PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			uint num = 0u;
			num = playerProxy.playerBaseInfo.userID;
			// The check uses starrankList's count, but the entries read come from
			// mTGetStarRankinfoList.
			if (getStarProxy.mTGetStarRank.starrankList.Count > 0)
			{
				data2.Clear();
				for (int i = 0; i < getStarProxy.mTGetStarRankinfoList.Count; i++)
				{
					if (getStarProxy.mTGetStarRankinfoList[i].roleRank.rank != 0)
					{
						data2.Add(getStarProxy.mTGetStarRankinfoList[i]);
					}
					else if (getStarProxy.mTGetStarRankinfoList[i].roleRank.uid == num)
					{
						selfRankID = -1;
						selfdata2 = getStarProxy.mTGetStarRankinfoList[i];
					}
				}
				data2.Sort(sortData2);
				if (data2.Count >= 2 && (data2[data2.Count - 1].roleRank.rank - data2[data2.Count - 2].roleRank.rank > 1 || data2[data2.Count - 1].roleRank.rank - data2[data2.Count - 2].roleRank.rank == 0) && data2[data2.Count - 1].roleRank.uid == num)
				{
					selfRankID = -1;
					selfdata2 = data2[data2.Count - 1];
					data2.Remove(selfdata2);
				}
				// Same removal of the player's entry as the league mode, but the threshold here is
				// five entries.
				if (data2.Count > 5)
				{
					for (int j = 0; j < data2.Count; j++)
					{
						if (num == data2[j].roleRank.uid)
						{
							selfdata2 = data2[j];
							data2.Remove(selfdata2);
							break;
						}
					}
				}
				for (int k = 0; k < data2.Count; k++)
				{
					dicdata2[(int)data2[k].roleRank.rank] = data2[k];
					if (num == data2[k].roleRank.uid)
					{
						selfRankID = (int)data2[k].roleRank.rank;
						selfdata2 = dicdata2[(int)data2[k].roleRank.rank];
					}
				}
			}
		}
		// The row count again includes one extra row for loading or ending the list. The last
		// argument is based on a five-row step.
		PublicFunction.SetPUIWrapContent(m_puiWarp, false, dicdata2.Count + 1, PUIWrapContent.DIR.Vertical, null, initItemGetStar, currentIndex - 5);
		if (selfdata2 != null)
		{
			m_myrank.GetComponent<GuildWarRankItem>().showItemGetStar(selfdata2, true);
		}
		else
		{
			m_myrank.GetComponent<GuildWarRankItem>().showItemGetStar(null, true);
		}
	}

	/// <summary>
	/// Same row logic as initItemData, with the page boundary every fifth row.
	/// </summary>
	private void initItemGetStar(GameObject obj, int index)
	{
		if (index % 5 == 0 && index > 0 && cuttentPag < maxPag && !dicdata2.ContainsKey(index + 1))
		{
			obj.GetComponent<GuildWarRankItem>().ShowItemLoad();
			currentIndex = index;
			GetStarProxy getStarProxy = Facade.Instance.RetrieveProxy(GetStarProxy.NAME) as GetStarProxy;
			getStarProxy.SendAckGetStarRank((uint)(cuttentPag + 1));
		}
		else if (dicdata2.ContainsKey(index + 1))
		{
			obj.SetActive(true);
			bool isself = false;
			if (selfRankID == index + 1)
			{
				isself = true;
			}
			obj.GetComponent<GuildWarRankItem>().showItemGetStar(dicdata2[index + 1], isself);
		}
		else
		{
			obj.SetActive(false);
			float y = m_puiWarp.itemSize.y;
			m_puiWarp.spriteEnd.transform.localPosition = new Vector3(m_puiWarp.spriteEnd.transform.localPosition.x, m_puiWarp.spriteEnd.transform.localPosition.y + y, 0f);
		}
	}

	private int sortData2(GetStarProxy.GetStarRankInfo a, GetStarProxy.GetStarRankInfo b)
	{
		if (a.roleRank.rank.CompareTo(b.roleRank.rank) == 0)
		{
			return 0;
		}
		return a.roleRank.rank.CompareTo(b.roleRank.rank);
	}

	/// <summary>
	/// Snowman-ranking version of Init, built the same way as InitGetStar.
	/// </summary>
	public void InitGetSnow()
	{
		m_title.text = "[b]" + Game.GetLanguageByKey("Snowman10000014");
		SnowManProxy snowManProxy = Facade.Instance.RetrieveProxy(SnowManProxy.NAME) as SnowManProxy;
		if (snowManProxy.m_SnowRank != null)
		{
			if (snowManProxy.m_SnowRank.maxcount % 5 == 0 && snowManProxy.m_SnowRank.maxcount > 0)
			{
				maxPag = (int)snowManProxy.m_SnowRank.maxcount / 5 - 1;
			}
			else
			{
				maxPag = (int)snowManProxy.m_SnowRank.maxcount / 5;
			}
			// Caps the last page index at 1, so at most pages 0 and 1 are ever requested. Example:
			// maxcount 23 gives 4, which is capped to 1.
			if (maxPag >= 1)
			{
				maxPag = 1;
			}
			cuttentPag = (int)snowManProxy.m_SnowRank.pageindex;
			PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			uint num = 0u;
			num = playerProxy.playerBaseInfo.userID;
			// The check uses starrankList's count, but the entries read come from
			// SnowRankinfoList.
			if (snowManProxy.m_SnowRank.starrankList.Count > 0)
			{
				data3.Clear();
				for (int i = 0; i < snowManProxy.SnowRankinfoList.Count; i++)
				{
					if (snowManProxy.SnowRankinfoList[i].roleRank.rank != 0)
					{
						data3.Add(snowManProxy.SnowRankinfoList[i]);
					}
					else if (snowManProxy.SnowRankinfoList[i].roleRank.uid == num)
					{
						selfRankID = -1;
						selfdata3 = snowManProxy.SnowRankinfoList[i];
					}
				}
				data3.Sort(sortdata3);
				if (data3.Count >= 2 && (data3[data3.Count - 1].roleRank.rank - data3[data3.Count - 2].roleRank.rank > 1 || data3[data3.Count - 1].roleRank.rank - data3[data3.Count - 2].roleRank.rank == 0) && data3[data3.Count - 1].roleRank.uid == num)
				{
					selfRankID = -1;
					selfdata3 = data3[data3.Count - 1];
					data3.Remove(selfdata3);
				}
				if (data3.Count > 5)
				{
					for (int j = 0; j < data3.Count; j++)
					{
						if (num == data3[j].roleRank.uid)
						{
							selfdata3 = data3[j];
							data3.Remove(selfdata3);
							break;
						}
					}
				}
				for (int k = 0; k < data3.Count; k++)
				{
					dicdata3[(int)data3[k].roleRank.rank] = data3[k];
					if (num == data3[k].roleRank.uid)
					{
						selfRankID = (int)data3[k].roleRank.rank;
						selfdata3 = dicdata3[(int)data3[k].roleRank.rank];
					}
				}
			}
		}
		PublicFunction.SetPUIWrapContent(m_puiWarp, false, dicdata3.Count + 1, PUIWrapContent.DIR.Vertical, null, initItemGetSnow, currentIndex - 5);
		if (selfdata3 != null)
		{
			m_myrank.GetComponent<GuildWarRankItem>().showItemGetSnow(selfdata3, true);
		}
		else
		{
			m_myrank.GetComponent<GuildWarRankItem>().showItemGetSnow(null, true);
		}
	}

	/// <summary>
	/// Row callback for the snowman list. Further pages are requested only while cuttentPag is
	/// below the capped maxPag.
	/// </summary>
	private void initItemGetSnow(GameObject obj, int index)
	{
		if (index % 5 == 0 && index > 0 && cuttentPag < maxPag && !dicdata3.ContainsKey(index + 1))
		{
			obj.GetComponent<GuildWarRankItem>().ShowItemLoad();
			currentIndex = index;
			SnowManProxy.SendReqSnowRank((uint)(cuttentPag + 1));
		}
		else if (dicdata3.ContainsKey(index + 1))
		{
			obj.SetActive(true);
			bool isself = false;
			if (selfRankID == index + 1)
			{
				isself = true;
			}
			obj.GetComponent<GuildWarRankItem>().showItemGetSnow(dicdata3[index + 1], isself);
		}
		else
		{
			obj.SetActive(false);
			float y = m_puiWarp.itemSize.y;
			m_puiWarp.spriteEnd.transform.localPosition = new Vector3(m_puiWarp.spriteEnd.transform.localPosition.x, m_puiWarp.spriteEnd.transform.localPosition.y + y, 0f);
		}
	}

	private int sortdata3(SnowManProxy.GetStarRankInfo a, SnowManProxy.GetStarRankInfo b)
	{
		if (a.roleRank.rank.CompareTo(b.roleRank.rank) == 0)
		{
			return 0;
		}
		return a.roleRank.rank.CompareTo(b.roleRank.rank);
	}

	/// <summary>
	/// Guild-damage version of Init, built the same way as InitGetStar.
	/// </summary>
	public void InitGuildDamage()
	{
		m_title.text = "[b]" + Game.GetLanguageByKey("GuildDungeonRule0009");
		LegionCheckpointProxy legionCheckpointProxy = Facade.Instance.RetrieveProxy(LegionCheckpointProxy.NAME) as LegionCheckpointProxy;
		if (legionCheckpointProxy.m_DamageRank != null)
		{
			if (legionCheckpointProxy.m_DamageRank.maxcount % 5 == 0 && legionCheckpointProxy.m_DamageRank.maxcount > 0)
			{
				maxPag = (int)legionCheckpointProxy.m_DamageRank.maxcount / 5 - 1;
			}
			else
			{
				maxPag = (int)legionCheckpointProxy.m_DamageRank.maxcount / 5;
			}
			cuttentPag = (int)legionCheckpointProxy.m_DamageRank.pageindex;
			PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			uint num = 0u;
			num = playerProxy.playerBaseInfo.userID;
			// The check uses getstarrank's count, but the entries read come from m_DamageinfoList.
			if (legionCheckpointProxy.m_DamageRank.getstarrank.Count > 0)
			{
				data4.Clear();
				for (int i = 0; i < legionCheckpointProxy.m_DamageinfoList.Count; i++)
				{
					if (legionCheckpointProxy.m_DamageinfoList[i].roleRank.rank != 0)
					{
						data4.Add(legionCheckpointProxy.m_DamageinfoList[i]);
					}
					else if (legionCheckpointProxy.m_DamageinfoList[i].roleRank.uid == num)
					{
						selfRankID = -1;
						selfdata4 = legionCheckpointProxy.m_DamageinfoList[i];
					}
				}
				data4.Sort(sortdata4);
				if (data4.Count >= 2 && (data4[data4.Count - 1].roleRank.rank - data4[data4.Count - 2].roleRank.rank > 1 || data4[data4.Count - 1].roleRank.rank - data4[data4.Count - 2].roleRank.rank == 0) && data4[data4.Count - 1].roleRank.uid == num)
				{
					selfRankID = -1;
					selfdata4 = data4[data4.Count - 1];
					data4.Remove(selfdata4);
				}
				if (data4.Count > 5)
				{
					for (int j = 0; j < data4.Count; j++)
					{
						if (num == data4[j].roleRank.uid)
						{
							selfdata4 = data4[j];
							data4.Remove(selfdata4);
							break;
						}
					}
				}
				for (int k = 0; k < data4.Count; k++)
				{
					dicdata4[(int)data4[k].roleRank.rank] = data4[k];
					if (num == data4[k].roleRank.uid)
					{
						selfRankID = (int)data4[k].roleRank.rank;
						selfdata4 = dicdata4[(int)data4[k].roleRank.rank];
					}
				}
			}
		}
		PublicFunction.SetPUIWrapContent(m_puiWarp, false, dicdata4.Count + 1, PUIWrapContent.DIR.Vertical, null, initItemDamage, currentIndex - 5);
		if (selfdata4 != null)
		{
			m_myrank.GetComponent<GuildWarRankItem>().showItemGuildDamage(selfdata4, true);
		}
		else
		{
			m_myrank.GetComponent<GuildWarRankItem>().showItemGuildDamage(null, true);
		}
	}

	/// <summary>
	/// Row callback for the damage list. The page boundary is every fifth row, and each request
	/// goes through LegionCheckpointProxy.
	/// </summary>
	private void initItemDamage(GameObject obj, int index)
	{
		if (index % 5 == 0 && index > 0 && cuttentPag < maxPag && !dicdata4.ContainsKey(index + 1))
		{
			obj.GetComponent<GuildWarRankItem>().ShowItemLoad();
			currentIndex = index;
			LegionCheckpointProxy.SendReqDamangeRank((uint)(cuttentPag + 1));
		}
		else if (dicdata4.ContainsKey(index + 1))
		{
			obj.SetActive(true);
			bool isself = false;
			if (selfRankID == index + 1)
			{
				isself = true;
			}
			obj.GetComponent<GuildWarRankItem>().showItemGuildDamage(dicdata4[index + 1], isself);
		}
		else
		{
			obj.SetActive(false);
			float y = m_puiWarp.itemSize.y;
			m_puiWarp.spriteEnd.transform.localPosition = new Vector3(m_puiWarp.spriteEnd.transform.localPosition.x, m_puiWarp.spriteEnd.transform.localPosition.y + y, 0f);
		}
	}

	private int sortdata4(LegionCheckpointProxy.GetStarRankInfo a, LegionCheckpointProxy.GetStarRankInfo b)
	{
		if (a.roleRank.rank.CompareTo(b.roleRank.rank) == 0)
		{
			return 0;
		}
		return a.roleRank.rank.CompareTo(b.roleRank.rank);
	}
}
