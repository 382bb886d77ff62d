/*
 * Fills one row of the arena opponent list and wires its clicks. Init writes the labels and sets
 * up the fight button: the player's own row gets a promotion attempt through MSGPromoted, other
 * rows a challenge through OnClickPk and ArenaMatch.ClickPk. It also places a hero avatar icon
 * under m_icon and makes a row click open player details through ArenaMatch.SeePlayerMsg. Init can
 * run again on the same row, so it resets the league text and button state and replaces the click
 * handlers.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;
/// <summary>
/// The arena item info.
/// </summary>
public class ArenaSingleMatchInfo : MonoBehaviour
{
	/// <summary>
	/// The m_role name.
	/// </summary>
	public UILabel m_name;
	/// <summary>
	/// The m_juntuan.
	/// </summary>
	public UILabel m_juntuan;
    /// <summary>
    /// The m_icon.
    /// </summary>
    public UISprite m_icon;
	/// <summary>
	/// The m_rank.
	/// </summary>
	public UILabel m_ranking;
	/// <summary>
	/// The m_fighting.
	/// </summary>
	public UILabel m_fighting;
	/// <summary>
	/// The fight button.
	/// </summary>
	public UnityEngine.GameObject m_fightButton;
	/// <summary>
	/// My rank obj.
	/// </summary>
	public UnityEngine.GameObject m_myRankObj;
	/// <summary>
	/// The m_player.
	/// </summary>
	private NGTRoleFormInfo m_player;
	/// <summary>
	/// The m_arena match.
	/// </summary>
	private ArenaMatch m_arenaMatch;
    /// <summary>
    /// The m_icon object.
    /// </summary>
    private UnityEngine.GameObject m_iconObj;
	/// <summary>
	/// Init the specified player and isSelf.
	/// </summary>
	/// <param name='player'>
	/// Player.
	/// </param>
	/// <param name='isSelf'>
	/// Is self.
	/// </param>
	public void Init(NGTRoleFormInfo player, ArenaMatch am, bool isSelf,bool promotionBl,bool topArena)
	{
		m_player = player;
		m_arenaMatch = am;
		
		m_myRankObj.SetActive(isSelf);
		// Cleared first so a player without a league does not keep text from an earlier Init.
		m_juntuan.text = string.Empty;
		if(!string.IsNullOrEmpty(player.showInfo.leagueName))
		{
				m_juntuan.text = "[b][958474]" + Game.GetLanguageByKey ("IngameUI0018") + 
				                 "[-][533f2e]" + player.showInfo.leagueName + "[-][-]"; 
		}
        m_ranking.text = "[b]" + player.showInfo.arenaZoneRank;
		UnityEngine.GameObject goString = PublicFunction.GetComponentByLocalPath<Transform>(m_fightButton, "Name").gameObject;
		UnityEngine.GameObject eff = PublicFunction.GetComponentByLocalPath<Transform>(m_fightButton, "Eff").gameObject;
		// Reactivated each time; the own row keeps it only when both topArena and promotionBl are
		// true.
		m_fightButton.gameObject.SetActive(true);
		if (isSelf)
		{
			if(!topArena){
				m_fightButton.gameObject.SetActive(false);
			}
			if(!promotionBl){
				m_fightButton.gameObject.SetActive(false);
			}
			eff.gameObject.SetActive(true);
			PlayerProxy playerProxy = Facade.Instance.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;
			m_name.text = "[b]" + playerProxy.playerBaseInfo.name;
			EmbattleProxy embattleProxy = Facade.Instance.RetrieveProxy( EmbattleProxy.NAME) as EmbattleProxy;
			// The own row shows the power of the arena formation rather than
			// showInfo.mainFormPower.
			m_fighting.text = "[b]" + embattleProxy.EmbattleFight( EmbattleProxy.EmbattleType.kArenaFormId );
			ArenaProxy arenaProxy = Facade.Instance.RetrieveProxy (ArenaProxy.NAME) as ArenaProxy;
			// The button effect pulses only while promotion attempts remain.
			if(arenaProxy.PropArenaBaseInfo.remainderCount == 0){
				eff.GetComponent<TweenAlpha>().enabled = false;
			}else{
				eff.GetComponent<TweenAlpha>().enabled = true;
			}
			goString.GetComponent<UILabel>().text = Game.GetLanguageByKey("Arena00000037");
			// Assignment replaces any handler from an earlier Init instead of adding a second one.
			UIEventListener.Get(m_fightButton).onClick = MSGPromoted;
		}
		else
		{
			eff.gameObject.SetActive(false);
			goString.GetComponent<UILabel>().text = Game.GetLanguageByKey("Arena00000012");
			m_name.text = "[b]" + player.showInfo.roleName;
			m_fighting.text = "[b]" + player.showInfo.mainFormPower;
			UIEventListener.Get(m_fightButton).onClick = OnClickPk;
		}
		//头像处理
		bool isR = false;
		UnityEngine.GameObject newGo = null;
		Transform f = m_icon.transform;
		// An existing child named BtnIcon is passed to GetIconByKey for reuse; without one, newGo
		// is still null and is passed instead. The result is renamed BtnIcon below so the next
		// Init finds it.
		for (int i = 0; i < f.childCount; i ++) 
		{
			UnityEngine.GameObject go = f.GetChild(i).gameObject;			
			if (go.name == "BtnIcon")
			{
				newGo = Game.GetResourceManager ().GetIconByKey (go, (int)player.showInfo.avatarId, IconType.HeroIcon,10,IconSize.Thick);
				isR = true;
			}
		}
		if (!isR)
		{
			newGo = Game.GetResourceManager ().GetIconByKey (newGo, (int)player.showInfo.avatarId, IconType.HeroIcon,10,IconSize.Thick);
		}
		newGo.transform.parent = m_icon.transform;
		newGo.transform.localPosition = Vector3.zero;
		newGo.transform.localScale = Vector3.one;
		newGo.name = "BtnIcon";
		
		m_iconObj = newGo;
			
		if (m_iconObj != null)
		{
			UIIconManager uiIconManager = m_iconObj.GetComponent<UIIconManager>();
			uiIconManager.SetNewHeroLv (player.showInfo.level);
			uiIconManager.SetPlayerIcon((int)player.showInfo.avatarId, player.showInfo.campTitle);
			
			// The placeholder sprite is hidden and the icon's collider turned off; the row's own
			// OnClickIcon handler, set below, takes the clicks.
			m_icon.enabled = false;
			BoxCollider boxCollider = m_iconObj.GetComponent<BoxCollider>();
			if (boxCollider != null)
			{
				boxCollider.enabled = false;
			}
			
			Transform iconTransform = m_iconObj.transform;
			iconTransform.parent = m_icon.gameObject.transform;
			iconTransform.localPosition = Vector3.zero;
			iconTransform.localRotation = Quaternion.identity;
				// This 0.7 scale overrides the unit scale set above.
				iconTransform.localScale = Vector3.one * 0.7f;
		}
		
		
		// The own row gets a different background sprite from opponents.
		gameObject.GetComponent<UISprite>().spriteName = (isSelf) ? "SG_UI_BRANK_db1" : "SG_UI_BARMY_bar";
		UIEventListener.Get(gameObject).onClick =OnClickIcon;
	}
	/// <summary>
	/// Raises the click icon event.
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	public void OnClickIcon(GameObject go){
		Game.GetAudioManager().PlayUIAudio(1001,0);
		m_arenaMatch.SeePlayerMsg(m_player);
	}
	/// <summary>
	/// Raises the click pk event.
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	public void OnClickPk(UnityEngine.GameObject go)
	{
		Game.GetAudioManager().PlayUIAudio(1001,0);
		m_arenaMatch.ClickPk(m_player);
	}
	
	
	private void MSGPromoted(GameObject go){
		
		ArenaProxy arenaProxy = Facade.Instance.RetrieveProxy (ArenaProxy.NAME) as ArenaProxy;
		SanGuo.DB.Arena arena = DBStore.instance.getArena((int)arenaProxy.PropArenaBaseInfo.zone);
		// Rejects only a rank above UpgradeNum: with UpgradeNum 3, rank 4 gets the error text
		// carrying 3, while rank 3 goes on to the attempt check.
		if(arena.UpgradeNum < (int)arenaProxy.PropArenaBaseInfo.rank){
			Facade.Instance.SendNotification(ErrorCodeProxy.ID_ERROR_CODE,Game.GetLanguageByKey("Arena00000039",arena.UpgradeNum));
			return ;
		}
		// With attempts left the request is sent; with none, an error notification is shown
		// instead.
		if(arenaProxy.PropArenaBaseInfo.remainderCount > 0){
			Game.GetAudioManager().PlayUIAudio(1001,0);
			
			arenaProxy.SendArenaFightHigh();
		}else
		{
			Facade.Instance.SendNotification(ErrorCodeProxy.ID_ERROR_CODE,Game.GetLanguageByKey("Arena00000040"));
		}
	}
}
