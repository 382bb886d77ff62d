/*
 * Shows the guild beast's attack phase: an HP bar, a vitality bar, the remaining challenge count,
 * and a 3D model of the beast rendered into a UI texture. Init fills the bars and count from the
 * server message and from guild and player data. SetCount caches the used and remaining counts
 * that OnClickFight and GotoFight read later. Start loads the model asynchronously; setModel puts
 * it on layer 31, and createRenderTexture points m_renderCamera at that layer alone. A fight goes
 * through OnClickFight, which opens the pre-fight panel with the cost, and then GotoFight, which
 * checks the count and diamonds before asking the component to send the request.
 */
using UnityEngine;
using CALNEREN.Patterns;

using SanGuo.DB;
		
public class GuildBeastChallenge : MonoBehaviour {

	public GuildBeastPreFight m_guildBeastPreFight;

	public Camera m_renderCamera;
	public UITexture m_modelTexture;

	public UILabel m_challengeHp;
	public UISlider m_challengeHpSlider;

	public UILabel m_vitality;
	public UISlider m_vitalitySlider;

	public UILabel m_challengeCount;

	private GuildBeastComponent m_beastComponent;

	/// <summary>
	/// Challenges left, computed in SetCount; GotoFight refuses to start a fight when this is zero
	/// or below.
	/// </summary>
	private int m_remainCount;
	/// <summary>
	/// Challenges already used; the cost row for the next challenge is m_currNums + 1.
	/// </summary>
	private int m_currNums;
	void Start ()
	{
		createBeastModel();
	}

	private GameObject m_model = null;
	private RenderTexture m_renderTexture = null;
	/// <summary>
	/// Set in Init only when lobby guild info exists; otherwise these keep their earlier values (0
	/// at first). Both are passed to the pre-fight panel.
	/// </summary>
	private int m_guildLv = 0;
	private int m_energy = 0;
	public void Init(GuildBeastComponent gb, SanGuo.Protocol.NGAckLeagueBossMonster bm)
	{		
		m_beastComponent = gb;


		GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
		if (null != guildProxy)
		{
			if (null != guildProxy.lobbyGuildInfo)
			{
				m_guildLv = (int)guildProxy.lobbyGuildInfo.serverInfo.level;
				m_energy = (int)bm.nEnergy;
				GuildLv gl = DBStore.instance.getGuildLv(m_guildLv);
				// The vitality maximum comes from the guild level table for the current guild
				// level.
				SetVitality(m_energy, gl.BossEnergyMax);
			}

			if (null != guildProxy.lobbyGuildInfo && null != guildProxy.mainGuildInfo)
			{
				SetCount((int)guildProxy.mainGuildInfo.bossFightNum, (int)guildProxy.lobbyGuildInfo.serverInfo.oposition, (int)guildProxy.lobbyGuildInfo.serverInfo.level);
			}
		}

		SetHp((int)bm.ncurrHp, (int)bm.nTotalHp);
	}

	public void SetVitality(int currVitality, int maxVitality)
	{
		// Float division gives the fill ratio, e.g. 30 / 120 = 0.25; a max of 0 yields Infinity or
		// NaN rather than an exception.
		m_vitalitySlider.value = (currVitality * 1.0f) / (maxVitality * 1.0f);
		
		m_vitality.text = string.Format("[b]{0}/{1}", currVitality, maxVitality);
	}

	public void SetHp(int currHp, int totalHp)
	{
		m_challengeHpSlider.value = (currHp * 1.0f) / (totalHp * 1.0f);

		m_challengeHp.text = string.Format("[b]{0}/{1}", currHp, totalHp);
	}

	public void SetCount(int currNums, int guildPosition, int lv)
	{
		GuildMember gm = DBStore.instance.getGuildMember(guildPosition);
		GuildLv gl = DBStore.instance.getGuildLv(lv);
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		PlayerBaseInfo playerBaseInfo = playerProxy.playerBaseInfo;
		VIPProxy vipProxy = (Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy);
		int extraNum = vipProxy.GetFunctionNumByVIPLv(VipBase.EnumKeys.VIPBASE_BUYGUILDBOSSFIGHTNUM);
		// Example: a VIP extra of 2 and a base of 3 give a total of 5; with 4 used, the label
		// reads "1/5" and m_remainCount becomes 1.
		int totalCount = extraNum + gm.GuildBossFightNum;
		m_challengeCount.text = string.Format("[b]{0}/{1}", totalCount - currNums, totalCount);

		m_remainCount = extraNum + gm.GuildBossFightNum - currNums;
		m_currNums = currNums;
	}

	private void createBeastModel()
	{
		if (null == m_model)
		{
			// The Value of guild config row 9 is parsed as the monster id; int.Parse throws if it
			// is not an integer string.
			GuildBase gb = DBStore.instance.getGuildBase(9);
			int monsterId = int.Parse(gb.Value);

			MonsterBase mb = DBStore.instance.getMonsterBase(monsterId);
			if (null != mb)
			{
				// Loading is asynchronous, and setModel runs when the resource arrives; nothing is
				// created when the monster row is missing.
				Game.GetResourceManager().LoadResByKey(mb.Model, setModel, null);
			}
		}
	}

	private void setModel(string id, UnityEngine.Object obj, object userData = null)
	{
		m_model = UnityEngine.Object.Instantiate(obj) as GameObject;
		// Layer 31 must match the layer passed to createRenderTexture, so that the camera culls
		// everything but the model.
		NGUITools.SetLayer(m_model, 31);
		Transform tf = m_model.transform;
		tf.parent = gameObject.transform;
		tf.localPosition = new Vector3(7.690013f, 19.71f, 0.0f);
		tf.localScale = Vector3.one * 320;

		m_modelTexture.mainTexture = createRenderTexture(31);
	}

	private RenderTexture createRenderTexture(int nLayer)
	{
		m_renderTexture = new RenderTexture(512, 512, 24);
		m_renderTexture.Create();

		m_renderCamera.enabled = true;
		// The mask holds only bit nLayer, so the camera draws just the model into the 512x512
		// texture with its 24-bit depth buffer.
		m_renderCamera.cullingMask = 1 << nLayer;
		m_renderCamera.targetTexture = m_renderTexture;

		m_renderCamera.enabled = false;
		m_renderCamera.enabled = true;

		return m_renderTexture;
	}

	public void Clear()
	{
		if ( null != m_model)
		{
			Destroy(m_model);
		}

		if (null != m_renderTexture)
		{
			m_renderTexture.Release();
		}
	}

	public void OnClickFight()
	{
		Game.GetAudioManager().PlayUIAudio(1001,0);
		m_guildBeastPreFight.gameObject.SetActive(true);
		// Reads the cost row for the next challenge; with 2 used, row 3 is read. When no row
		// exists, the panel is still shown but is not initialised.
		BossChallengeCost bcc = DBStore.instance.getBossChallengeCost(m_currNums + 1);
		if (null != bcc)
		{
			int cost = bcc.Cost;
			m_guildBeastPreFight.Init(this, m_challengeCount.text, cost);
			m_guildBeastPreFight.InitFightShow(m_guildLv, m_energy);
		}
	}

	public void GotoFight()
	{
		if (null != m_beastComponent)
		{
			// remain times has exceeded the maximum
			if (m_remainCount <= 0)
			{
				Game.GetAudioManager().PlayUIAudio(1002,0);
				Facade.Instance.SendNotification((int)CALNEREN.NotificationList.SHOW_TIPS, Game.GetLanguageByKey("GuildBossUI0022"));
				return;
			} 

			BossChallengeCost bcc = DBStore.instance.getBossChallengeCost(m_currNums + 1);

			if (null != bcc)
			{
				int cost = bcc.Cost;
				
				// Continues only when the diamond check passes for the cost; the diamond use is
				// recorded before the fight request goes out through the component.
				if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, cost, false))
				{
					PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
					playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.ARMY_MONSTER_FIGHT, 1, cost);
					Game.GetAudioManager().PlayUIAudio(1001,0);					
					m_beastComponent.OnClickFight();
				}
			}
		}
	}
}
