/*
 * Fills one row of a ranking list for several modes: guild war rankings by guild, member or role,
 * and three score rankings read from GetStarProxy, LegionCheckpointProxy and SnowManProxy. Each
 * show method sets the rank column, the name, a hero icon or guild flag, the guild label, a
 * mode-specific score label and a background sprite that marks the leader row. In the rank column,
 * ranks 1 to 3 get a medal and a coloured name, other ranks show a plain number, and rank 0 shows
 * "--". ShowIcon and ShowIconSprite draw the picture, and ShowIconSprite depends on flag lists
 * that InitData loads once per instance. roleID, stored by the show methods, tells OnClickIcon
 * whose details to request, and ShowItemLoad clears the row to a placeholder state.
 */
using UnityEngine;
using CALNEREN.Patterns;
using System.Collections.Generic;
using SanGuo.Protocol;
using SanGuo.DB;


public class GuildWarRankItem : MonoBehaviour {
	public UILabel m_rank;

	public UILabel m_norank;

	public UILabel m_name;

	public UILabel m_guild;

	public UILabel m_nullLabel;

	public UILabel m_score;

	/// <summary>
	/// Parent of the hero icon; ShowIcon keeps only its child named IconPrefab(Clone).
	/// </summary>
	public GameObject m_icon;

	public UISprite m_rankspr;

	public UISprite m_backspr;

	/// <summary>
	/// Contains the children shapeSprite and badgeSprite, which ShowIconSprite finds by name.
	/// </summary>
	public GameObject m_flagIcon;

	/// <summary>
	/// Id of the entry shown, read by OnClickIcon when the icon is clicked.
	/// </summary>
	private uint roleID;

	/// <summary>
	/// Sprite names and hex colour strings for guild flags, indexed by the fields of
	/// NGTLeagueFlagInfo; they stay empty until InitData runs.
	/// </summary>
	List<string> mFlagShapes = new List<string>();
	List<string> mFlagBadge = new List<string>();
	List<string> mFlagColors = new List<string>();
	List<string> mFlagBadgeColors = new List<string>();

	/// <summary>
	/// Set once the flag lists are loaded, so InitData reads the tables only once per instance.
	/// </summary>
	bool init;
	public UILabel m_layer;
	public UILabel m_jifen;

	public UILabel m_damage;

	/// <summary>
	/// ranktype 0 draws a guild with its flag and leader name, 1 draws a guild member with a hero
	/// icon and the passed guildname, and 2 draws a role from showInfo; any other value sets only
	/// the rank, name, score and background.
	/// </summary>
	public void ShowItem(int ranktype, LeagueFightProxy.RankInfoData roleInfo, string guildname, bool isleader = false)
	{
		m_nullLabel.text = string.Empty;
		m_score.gameObject.SetActive(true);
		roleID = roleInfo.dwId;
		int index = (int)roleInfo.dwRank;

		// Ranks 1 to 3 get a medal sprite and a name colour of their own, while any other rank
		// hides the sprite and uses a brown name. Example: dwRank 2 selects SG_UI_BPVP_2 with
		// colour (1, 0.31, 0.01).
		if (index <= 3 && index > 0)
		{
			m_rankspr.gameObject.SetActive(true);
			switch (index)
			{
			case 1:
				m_rankspr.spriteName = "SG_UI_BPVP_1";
				m_name.color = new Color (1f, 0.61f, 0.01f);
				break;
			case 2:
				m_rankspr.spriteName = "SG_UI_BPVP_2";
				m_name.color = new Color (1f, 0.31f, 0.01f);
				break;
			case 3:
				m_rankspr.spriteName = "SG_UI_BPVP_3";
				m_name.color = new Color (0.66f, 0.01f, 0f);
				break;
			default:
				break;
			}
		}
		else
		{
			m_rankspr.gameObject.SetActive(false);
			m_name.color = new Color(0.31f, 0.21f, 0.16f);
		}
		// Rank 0 counts as unranked: m_norank shows "--" and m_rank is blanked. Otherwise the
		// reverse happens, so only one of the two labels carries text.
		if (index == 0)
		{
			m_norank.text = "[b]--";
			m_rank.text = string.Empty;
		}
		else
		{
			m_norank.text = string.Empty;
			m_rank.text = "[b]" + index.ToString();
		}
		m_name.text = "[b]" + roleInfo.wName;
		m_score.text = "[b]" + roleInfo.dwScore;
		if (ranktype == 1)
		{
			m_flagIcon.SetActive(false);
			if (roleInfo.memberData != null)
			{
				m_icon.SetActive(true);
				if (roleInfo.memberData.serverInfo != null)
				{
					ShowIcon(m_icon, (int)roleInfo.memberData.serverInfo.iconID, IconType.HeroIcon, 0);
					m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + guildname;
					// A text of just "[b]" means wName was empty, so the name falls back to the
					// member's server name.
					if (m_name.text == "[b]")
					{
						m_name.text = "[b]" + roleInfo.memberData.serverInfo.name;
					}
					m_nullLabel.text = string.Empty;
				}
				else
				{
					// Without server info the row becomes a placeholder: the message for key
					// GuildBattleTitle00070 goes into m_nullLabel, and the name, guild and score
					// are reset.
					m_nullLabel.text = Game.GetLanguageByKey("GuildBattleTitle00070");
					m_guild.text = string.Empty;
					m_name.text = string.Empty;
					m_score.text = "[b]0";
				}
				
			}
			else
			{
				m_nullLabel.text = Game.GetLanguageByKey("GuildBattleTitle00070");
				m_guild.text = string.Empty;
				m_name.text = string.Empty;
				m_score.text = "[b]0";
			}
		}
		else if (ranktype == 0)
		{
			m_icon.SetActive(false);
			m_flagIcon.SetActive(true);
			if (roleInfo.lobbyInfo != null)
			{
				// [887467]…[-] is NGUI colour markup: the prefix is drawn in one colour, the
				// colour is popped, and the value follows in another.
				m_guild.text = "[887467]" + Game.GetLanguageByKey("GuildHallUI0039") + ": [-][513c4e]" + roleInfo.lobbyInfo.leaderName;
				// InitData has to run before ShowIconSprite, which indexes the flag lists.
				InitData();
				ShowIconSprite(roleInfo.lobbyInfo.leagueFlag);
				m_nullLabel.text = string.Empty;
				if (m_name.text == "[b]")
				{
					m_name.text = "[b]" + roleInfo.lobbyInfo.name;
				}
			}
			else
			{
				m_nullLabel.text = Game.GetLanguageByKey("GuildBattleTitle00049");
				m_guild.text = string.Empty;
				m_name.text = string.Empty;
				m_score.text = "[b]0";
			}
		} 
		else if (ranktype == 2)
		{
			m_flagIcon.SetActive(false);
			// With no showInfo, the icon and guild label keep whatever they showed before; only
			// the null label is cleared.
			if (roleInfo.showInfo != null)
			{
				m_icon.SetActive(true);
				ShowIcon(m_icon, (int)roleInfo.showInfo.avatarId, IconType.HeroIcon, 0);
				m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + roleInfo.showInfo.leagueName;
				// A role without a league shows the text for key IngameUI0024 instead of an empty
				// name after the prefix.
				if (roleInfo.showInfo.leagueName == string.Empty)
				{
					m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + Game.GetLanguageByKey("IngameUI0024");
				}
				if (m_name.text == "[b]")
				{
					m_name.text = "[b]" + roleInfo.showInfo.roleName;
				}
				
			}
			m_nullLabel.text = string.Empty;
		}
		// Both branches set the sprite, so a row that was drawn earlier as the leader does not
		// keep the highlighted background.
		if (isleader)
		{
			m_backspr.spriteName = "SG_UI_BRANK_db1";
		}
		else
		{
			m_backspr.spriteName = "SG_UI_BARMY_bar3";
		}
	}

	private void InitData()
	{
		if (!init)
		{
			// Reads four GuildBase rows whose Value strings are comma-separated lists, filling
			// colours, shapes, badges and badge colours in that order.
			GuildBase baseInfo = SanGuo.DB.DBStore.instance.getGuildBase(23);
			CommonFunc.StringSplitListValue(baseInfo.Value, mFlagColors, ',');
			
			baseInfo = SanGuo.DB.DBStore.instance.getGuildBase(24);
			CommonFunc.StringSplitListValue(baseInfo.Value, mFlagShapes, ',');
			
			baseInfo = SanGuo.DB.DBStore.instance.getGuildBase(25);
			CommonFunc.StringSplitListValue(baseInfo.Value, mFlagBadge, ',');
			
			baseInfo = SanGuo.DB.DBStore.instance.getGuildBase(46);
			CommonFunc.StringSplitListValue(baseInfo.Value, mFlagBadgeColors, ',');
			init = true;
		}
	}

	/// <summary>
	/// Each field of info is used as an index into its list, so every value must fall inside the
	/// list that InitData filled. Colours are parsed as 24-bit hex and passed through
	/// CommonFunc.RGB2HSL before being assigned.
	/// </summary>
	public void ShowIconSprite(NGTLeagueFlagInfo info)
	{
		UISprite shapesprite = PublicFunction.FindChildByNameInTager(m_flagIcon, "shapeSprite").GetComponent<UISprite>();
		UISprite badgesprite = PublicFunction.FindChildByNameInTager(m_flagIcon, "badgeSprite").GetComponent<UISprite>();
		
		shapesprite.spriteName = mFlagShapes[(int)info.shape];
		shapesprite.color = CommonFunc.RGB2HSL((Color32)NGUIText.ParseColor24(mFlagColors[(int)info.color], 0));
		

		// The badge rect is rebuilt around its current local position.
		Vector3 pos = badgesprite.transform.localPosition;
		badgesprite.spriteName = mFlagBadge[(int)info.badge];
		// Badge 4 gets a 70x50 rect and all others 50x50, both centred. Example: at pos (0, 0),
		// badge 4 spans x -35 to 35 and y -25 to 25.
		if (info.badge == 4)
		{
			badgesprite.SetRect(pos.x - 35, pos.y - 25, 70, 50);
		}
		else
		{
			badgesprite.SetRect(pos.x - 25, pos.y - 25, 50, 50);
		}
		badgesprite.color = CommonFunc.RGB2HSL((Color32)NGUIText.ParseColor24(mFlagBadgeColors[(int)info.badgeColor], 0));
		
	}

	/// <summary>
	/// Reuses the child named IconPrefab(Clone) by handing it to GetIconByKey and destroys every
	/// other child of iconPar; if no such child exists, GetIconByKey receives null. The returned
	/// icon is reparented, centred, scaled to 0.55, made clickable and renamed, so the next call
	/// can find it again.
	/// </summary>
	private void ShowIcon(GameObject iconPar, int heroId, IconType iconType, int count)
	{
		GameObject newbook = null;
		Transform oldparent = iconPar.transform;
		bool findBook = false;
		for (int i = 0; i < oldparent.childCount; ++i )
		{
			GameObject delicon = oldparent.GetChild(i).gameObject;
			if (delicon.name == "IconPrefab(Clone)")
			{
				newbook = Game.GetResourceManager().GetIconByKey(delicon, heroId, iconType, 10, IconSize.Fine);
				findBook = true;
			}
			else
			{
				NGUITools.Destroy(delicon);
			}
		}
		
		if (!findBook)
		{
			newbook = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 10, IconSize.Fine);
		}
		
		if (newbook != null)
		{
			// The collider is enabled so that the click handler set below can fire.
			BoxCollider collider = newbook.GetComponent<BoxCollider>();
			if (collider != null)
			{
				collider.enabled = true;
			}
			UIEventListener.Get(newbook).onClick = OnClickIcon;
			Transform tf = newbook.transform;
			tf.parent = iconPar.transform;
			tf.localPosition = new Vector3(0,0,0f);
			tf.localRotation = Quaternion.identity;
			tf.localScale = new Vector3(0.55f, 0.55f, 0.55f);
			// This name is the marker the loop above searches for on the next call.
			newbook.name = "IconPrefab(Clone)";
		}
	}

	/// <summary>
	/// Opens the player detail window on the top layer, then asks ChatProxy for the info of roleID,
	/// which is the id stored by the last show call that had data.
	/// </summary>
	void OnClickIcon(GameObject obj)
	{
		Game.GetUIManager().OpenWnd(PlayerRPGWnd.NAME, true, false, null, EUILayer.MaxLayer);
		ChatProxy proxy = Facade.Instance.RetrieveProxy(ChatProxy.NAME) as ChatProxy;
		proxy.SendReqChatInfo(roleID);
	}

	/// <summary>
	/// Blanks every label, puts the text for key Des0xDC02 in m_nullLabel and destroys all icon
	/// children, so the next ShowIcon builds a new icon.
	/// </summary>
	public void ShowItemLoad()
	{
		m_name.text = string.Empty;
		m_nullLabel.text = Game.GetLanguageByKey("Des0xDC02");
		m_rank.text = string.Empty;
		m_guild.text = string.Empty;
		m_norank.text = string.Empty;
		m_backspr.spriteName = "SG_UI_BARMY_bar3";
		m_score.text = string.Empty;
		m_rankspr.spriteName = string.Empty;

		for (int i = 0; i < m_icon.transform.childCount; i++)
		{
			Object.Destroy(m_icon.transform.GetChild(i).gameObject);
		}
		m_flagIcon.SetActive(false);
		m_jifen.text = string.Empty;
		// The mode-specific score labels are hidden here; showItemGetStar and showItemGuildDamage
		// switch theirs back on.
		m_layer.gameObject.SetActive(false);
		m_damage.gameObject.SetActive(false);
	}

	/// <summary>
	/// When data is null and isleader is set, draws the player's own row from PlayerProxy as
	/// unranked. Every other call reads data, so data must be non-null unless isleader is set.
	/// </summary>
	public void showItemGetStar(GetStarProxy.GetStarRankInfo data, bool isleader)
	{
		m_nullLabel.text = string.Empty;
		if (data == null &&isleader)
		{
			m_norank.text = "[b]--";
			m_rank.text = string.Empty;
			m_layer.text = string.Empty;
			m_backspr.spriteName = "SG_UI_BRANK_db1";
			PlayerProxy playeproxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			if (playeproxy != null)
			{
				m_name.text = "[b]" + playeproxy.playerBaseInfo.name;
				ShowIcon(m_icon, (int)playeproxy.playerBaseInfo.playerPicID, IconType.HeroIcon, 0);

				// The guild label shows the lobby guild name only when the player has a leagueID
				// and GuildProxy holds lobby info; every other case shows the IngameUI0024 text.
				if (playeproxy.playerBaseInfo.leagueID != 0)
				{
					GuildProxy guildproxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
					if (guildproxy != null)
					{
						if (guildproxy.lobbyGuildInfo != null)
						{
							m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + guildproxy.lobbyGuildInfo.serverInfo.name;
						}
						else
						{
							m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + Game.GetLanguageByKey("IngameUI0024");
						}

					}
					else
					{
						m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + Game.GetLanguageByKey("IngameUI0024");
					}
				}
				else
				{
					m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + Game.GetLanguageByKey("IngameUI0024");
				}
				
			}
		}
		else
		{
			roleID = data.roleRank.uid;
			int index = (int)data.roleRank.rank;
			// m_layer carries the score in this mode, so it is reactivated after ShowItemLoad hid
			// it.
			m_layer.gameObject.SetActive(true);
			if (index <= 3 && index > 0)
			{
				m_rankspr.gameObject.SetActive(true);
				switch (index)
				{
				case 1:
					m_rankspr.spriteName = "SG_UI_BPVP_1";
					m_name.color = new Color(1f, 0.61f, 0.01f);
					break;
				case 2:
					m_rankspr.spriteName = "SG_UI_BPVP_2";
					m_name.color = new Color(1f, 0.31f, 0.01f);
					break;
				case 3:
					m_rankspr.spriteName = "SG_UI_BPVP_3";
					m_name.color = new Color(0.66f, 0.01f, 0f);
					break;
				default:
					break;
				}
			}
			else
			{
				m_rankspr.gameObject.SetActive(false);
				m_name.color = new Color(0.31f, 0.21f, 0.16f);
			}
			if (index == 0)
			{
				m_norank.text = "[b]--";
				m_rank.text = string.Empty;
			}
			else
			{
				m_norank.text = string.Empty;
				m_rank.text = "[b]" + index.ToString();
			}
			m_layer.text = "[b]" + data.roleRank.score;
			if (isleader)
			{
				m_backspr.spriteName = "SG_UI_BRANK_db1";
			}
			else
			{
				m_backspr.spriteName = "SG_UI_BARMY_bar3";
			}
			// The name stays empty when showInfo is missing, and the icon and guild label then
			// keep their earlier content.
			m_name.text = "[b]" + (data.roleform.showInfo != null ? data.roleform.showInfo.roleName : string.Empty);
			if (data.roleform.showInfo != null)
			{
				ShowIcon(m_icon, (int)data.roleform.showInfo.avatarId, IconType.HeroIcon, 0);
				m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + data.roleform.showInfo.leagueName;
				if (data.roleform.showInfo.leagueName == string.Empty)
				{
					m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + Game.GetLanguageByKey("IngameUI0024");
				}
				if (m_name.text == "[b]")
				{
					m_name.text = "[b]" + data.roleform.showInfo.roleName;
				}
			}
		}

	}

	/// <summary>
	/// Same flow as showItemGetStar, except that the score goes to m_damage, which this method
	/// activates.
	/// </summary>
	public void showItemGuildDamage(LegionCheckpointProxy.GetStarRankInfo data, bool isleader)
	{
		m_nullLabel.text = string.Empty;
		if (data == null &&isleader)
		{
			m_norank.text = "[b]--";
			m_rank.text = string.Empty;
			m_damage.text = string.Empty;
			m_backspr.spriteName = "SG_UI_BRANK_db1";
			PlayerProxy playeproxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			if (playeproxy != null)
			{
				m_name.text = "[b]" + playeproxy.playerBaseInfo.name;
				ShowIcon(m_icon, (int)playeproxy.playerBaseInfo.playerPicID, IconType.HeroIcon, 0);
				
				if (playeproxy.playerBaseInfo.leagueID != 0)
				{
					GuildProxy guildproxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
					if (guildproxy != null)
					{
						if (guildproxy.lobbyGuildInfo != null)
						{
							m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + guildproxy.lobbyGuildInfo.serverInfo.name;
						}
						else
						{
							m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + Game.GetLanguageByKey("IngameUI0024");
						}
						
					}
					else
					{
						m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + Game.GetLanguageByKey("IngameUI0024");
					}
				}
				else
				{
					m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + Game.GetLanguageByKey("IngameUI0024");
				}
								
			}
		}
		else
		{
			roleID = data.roleRank.uid;
			int index = (int)data.roleRank.rank;
			m_damage.gameObject.SetActive(true);
			if (index <= 3 && index > 0)
			{
				m_rankspr.gameObject.SetActive(true);
				switch (index)
				{
				case 1:
					m_rankspr.spriteName = "SG_UI_BPVP_1";
					m_name.color = new Color(1f, 0.61f, 0.01f);
					break;
				case 2:
					m_rankspr.spriteName = "SG_UI_BPVP_2";
					m_name.color = new Color(1f, 0.31f, 0.01f);
					break;
				case 3:
					m_rankspr.spriteName = "SG_UI_BPVP_3";
					m_name.color = new Color(0.66f, 0.01f, 0f);
					break;
				default:
					break;
				}
			}
			else
			{
				m_rankspr.gameObject.SetActive(false);
				m_name.color = new Color(0.31f, 0.21f, 0.16f);
			}
			if (index == 0)
			{
				m_norank.text = "[b]--";
				m_rank.text = string.Empty;
			}
			else
			{
				m_norank.text = string.Empty;
				m_rank.text = "[b]" + index.ToString();
			}
			m_damage.text = "[b]" + data.roleRank.score;
			if (isleader)
			{
				m_backspr.spriteName = "SG_UI_BRANK_db1";
			}
			else
			{
				m_backspr.spriteName = "SG_UI_BARMY_bar3";
			}
			m_name.text = "[b]" + (data.roleform.showInfo != null ? data.roleform.showInfo.roleName : string.Empty);
			if (data.roleform.showInfo != null)
			{
				ShowIcon(m_icon, (int)data.roleform.showInfo.avatarId, IconType.HeroIcon, 0);
				m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + data.roleform.showInfo.leagueName;
				if (data.roleform.showInfo.leagueName == string.Empty)
				{
					m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + Game.GetLanguageByKey("IngameUI0024");
				}
				if (m_name.text == "[b]")
				{
					m_name.text = "[b]" + data.roleform.showInfo.roleName;
				}
			}
		}
	}

	/// <summary>
	/// Same flow again, except that m_layer is hidden up front and the score goes to m_jifen.
	/// </summary>
	public void showItemGetSnow(SnowManProxy.GetStarRankInfo data, bool isleader)
	{
		m_nullLabel.text = string.Empty;
		m_layer.gameObject.SetActive(false);
		if (data == null &&isleader)
		{
			m_norank.text = "[b]--";
			m_rank.text = string.Empty;
			m_jifen.text = string.Empty;
			m_backspr.spriteName = "SG_UI_BRANK_db1";
			PlayerProxy playeproxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			if (playeproxy != null)
			{
				m_name.text = "[b]" + playeproxy.playerBaseInfo.name;
				ShowIcon(m_icon, (int)playeproxy.playerBaseInfo.playerPicID, IconType.HeroIcon, 0);
				
				if (playeproxy.playerBaseInfo.leagueID != 0)
				{
					GuildProxy guildproxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
					if (guildproxy != null)
					{
						if (guildproxy.lobbyGuildInfo != null)
						{
							m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + guildproxy.lobbyGuildInfo.serverInfo.name;
						}
						else
						{
							m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + Game.GetLanguageByKey("IngameUI0024");
						}
						
					}
					else
					{
						m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + Game.GetLanguageByKey("IngameUI0024");
					}
				}
				else
				{
					m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + Game.GetLanguageByKey("IngameUI0024");
				}
				
			}
		}
		else
		{
			roleID = data.roleRank.uid;
			int index = (int)data.roleRank.rank;
			if (index <= 3 && index > 0)
			{
				m_rankspr.gameObject.SetActive(true);
				switch (index)
				{
				case 1:
					m_rankspr.spriteName = "SG_UI_BPVP_1";
					m_name.color = new Color(1f, 0.61f, 0.01f);
					break;
				case 2:
					m_rankspr.spriteName = "SG_UI_BPVP_2";
					m_name.color = new Color(1f, 0.31f, 0.01f);
					break;
				case 3:
					m_rankspr.spriteName = "SG_UI_BPVP_3";
					m_name.color = new Color(0.66f, 0.01f, 0f);
					break;
				default:
					break;
				}
			}
			else
			{
				m_rankspr.gameObject.SetActive(false);
				m_name.color = new Color(0.31f, 0.21f, 0.16f);
			}
			if (index == 0)
			{
				m_norank.text = "[b]--";
				m_rank.text = string.Empty;
			}
			else
			{
				m_norank.text = string.Empty;
				m_rank.text = "[b]" + index.ToString();
			}
			// Example: a score of 120 gives "[b][ff7e00]120 [-][4f392c]" followed by the text for
			// GuildBattleTitle00040.
			m_jifen.text = string.Format("[b][ff7e00]{0} [-][4f392c]", data.roleRank.score) + Game.GetLanguageByKey("GuildBattleTitle00040");
			if (isleader)
			{
				m_backspr.spriteName = "SG_UI_BRANK_db1";
			}
			else
			{
				m_backspr.spriteName = "SG_UI_BARMY_bar3";
			}
			m_name.text = "[b]" + (data.roleform.showInfo != null ? data.roleform.showInfo.roleName : string.Empty);
			if (data.roleform.showInfo != null)
			{
				ShowIcon(m_icon, (int)data.roleform.showInfo.avatarId, IconType.HeroIcon, 0);
				m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + data.roleform.showInfo.leagueName;
				if (data.roleform.showInfo.leagueName == string.Empty)
				{
					m_guild.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + Game.GetLanguageByKey("IngameUI0024");
				}
				if (m_name.text == "[b]")
				{
					m_name.text = "[b]" + data.roleform.showInfo.roleName;
				}
			}
		}
	}

}
