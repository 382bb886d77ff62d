/*
 * Fills one row of an arena ranking list with a player's rank, name, league, power, reward amounts
 * and hero icon, and forwards a click on the row to the owning ArenaZoneMore. Init must run before
 * OnClickMe, because the click does nothing until Init has stored both the player and the zone
 * list. Each Init call reuses the row's icon object when one is already present, so the same row
 * can be refilled without piling up icons.
 */
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

public class ArenaSingleRankInfo : MonoBehaviour {

	public UILabel m_rank;
	public UILabel m_name;
	public UILabel m_fightValue;
	public float m_fightValueX;
	public Transform m_fightSpriteT;
	public UILabel m_armyName;
	public UILabel m_shengwangReward;
	public UILabel m_cuihuoshiReward;

	public UISprite m_rankSprite;
	public UISprite m_selfSprite;
	public UISprite m_icon;
	public UILabel m_goldValue;
	
	private ArenaZoneMore m_zoneMore;
	private NGTRoleFormInfo m_player;
	private bool isSelf;
	private uint m_rankValue;
	private GameObject m_iconObj;
	private Vector3 v3 = Vector3.zero;
	
	public void Init(NGTRoleFormInfo player, ArenaZoneMore zm, bool self, uint rank, int shengwangValue, int cuihuoshiValue, int goldValue){
		m_player = player;
		m_zoneMore = zm;
		isSelf = self;
		m_rankValue = rank;
		// The self flag only swaps the row background sprite. Everything else is filled the same
		// way for any player.
		m_selfSprite.spriteName = isSelf ? "SG_UI_BRANK_db1" : "SG_UI_BARMY_bar";
		m_armyName.text = string.Empty;
		// The league line stays empty when the player has no league name, so a row without a
		// league shows nothing there rather than a bare prefix.
		if(!string.IsNullOrEmpty(player.showInfo.leagueName)) {
			m_armyName.text = string.Format("[b][958474]{0}[-][533f2e]{1}[-][-]", Game.GetLanguageByKey("IngameUI0018"), player.showInfo.leagueName);
		}
		m_name.text = string.Format("[b]{0}", player.showInfo.roleName);
		// Any rank of 3 or lower is drawn as the sprite SG_UI_BPVP_{rank} with the number label
		// hidden; e.g. rank 2 uses SG_UI_BPVP_2, while rank 4 shows the label "[b]4".
		if(rank <= 3){
			m_rank.gameObject.SetActive(false);
			m_rankSprite.gameObject.SetActive(true);
			m_rankSprite.spriteName = string.Format("SG_UI_BPVP_{0}", rank);
		} else {
			m_rank.gameObject.SetActive(true);
			m_rankSprite.gameObject.SetActive(false);
			m_rank.text = string.Format("[b]{0}", rank);
		}
		m_fightValue.text = string.Format("[b]{0}", player.showInfo.mainFormPower);
		m_shengwangReward.text = string.Format("[b]{0}", shengwangValue);
		m_cuihuoshiReward.text = string.Format("[b]{0}", cuihuoshiValue);
		m_goldValue.text = string.Format("[b]{0}", goldValue);

		bool isHave = false;
		GameObject npcVIPicon = null;
				
		// A child named BtnIcon is an icon left by an earlier Init and is passed to GetIconByKey
		// to be reused; with no such child, null is passed instead.
		Transform T = m_icon.transform;
		for(int i = 0; i < T.childCount ; i++){
			GameObject c = T.GetChild(i).gameObject;
			if(c.name == "BtnIcon") {
				npcVIPicon = Game.GetResourceManager().GetIconByKey(c, (int)player.showInfo.avatarId, IconType.HeroIcon, 10, IconSize.Thick);
				isHave  = true;
			}
		}
		
		if(!isHave) {
			npcVIPicon = Game.GetResourceManager().GetIconByKey(npcVIPicon, (int)player.showInfo.avatarId, IconType.HeroIcon, 10, IconSize.Thick);	
		}
		
		npcVIPicon.transform.parent = m_icon.transform;
		npcVIPicon.transform.localPosition = Vector3.zero;
		npcVIPicon.transform.localScale = Vector3.one;
		// Renaming the icon to BtnIcon is what lets the search loop above find and reuse it the
		// next time Init runs on this row.
		npcVIPicon.name = "BtnIcon";
		m_iconObj = npcVIPicon;

		if (m_iconObj != null) {
			UIIconManager iconManager = m_iconObj.GetComponent<UIIconManager>();
						iconManager.SetNewHeroLv(player.showInfo.level);
			iconManager.SetPlayerIcon((int)player.showInfo.avatarId, player.showInfo.campTitle);
			// The placeholder sprite is hidden and the icon's collider is disabled, so the row
			// itself, not the icon, receives the click.
			m_icon.enabled = false;
			BoxCollider bc = m_iconObj.GetComponent<BoxCollider>();
			if (bc != null) {
				bc.enabled = false;
			}
			Transform t = m_iconObj.transform;
			t.parent = m_icon.gameObject.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one * 0.7f;
		}

		// The sword sprite sits 20 units left of where the power text begins; e.g. m_fightValueX
		// 300 and a label width 80 put it at x = 200. The y and z of v3 are never set, so they
		// stay 0.
		v3.x = m_fightValueX - m_fightValue.width - 20;
		m_fightSpriteT.localPosition = v3;
	}

	public void OnClickMe(){
		// Plays the click sound only when both references set by Init exist, then opens the detail
		// view for this row's player.
		if(null != m_zoneMore && null != m_player) {
			Game.GetAudioManager().PlayUIAudio(1001);
			m_zoneMore.OnClickSeeMore(m_player);
		}
	}
}
