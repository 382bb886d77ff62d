/*
 * Fills the arena match panel: the zone name, endurance and remaining promotion attempts come from
 * ArenaProxy and DB config, then the opponent list is laid out by a PUIWrapContent whose callback
 * initialises each row's ArenaSingleMatchInfo. FillArenaApponents computes topArena and
 * promotionBl before resetting the list, and every row receives those flags, so the flags must be
 * set before rows are filled. Rows call back into ClickPk and SeePlayerMsg, while the formation
 * buttons open the embattle window.
 */
using UnityEngine;
using System;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;

public class ArenaMatch : MonoBehaviour
{
	/// <summary>
	/// The zone name.
	/// </summary>
	public UILabel m_zoneName;
	/// <summary>
	/// The endurance value.
	/// </summary>
	public UILabel m_enduranceValue;
	/// <summary>
	/// The promoted value.
	/// </summary>
	public UILabel m_promotedValue;
	/// <summary>
	///The apponent wrap content.
	/// </summary>
	public PUIWrapContent m_apponentWrapContent;
	/// <summary>
	///The apponent scroll view.
	/// </summary>
	public UIScrollView m_apponentScrollView;
	/// <summary>
	/// The promotion tip.
	/// </summary>
	public GameObject promotionTip;
	/// <summary>
	/// Set through PropArenaWndComponent; while it is null, SeePlayerMsg does nothing.
	/// </summary>
	private ArenaWndComponent m_arenaWndComponent;
	public GameObject promotedBtn;
	public GameObject embattlePromptSpr;
	
	/// <summary>
	/// Both flags are written only in FillArenaApponents and are handed to every row by
	/// initRankingItemData.
	/// </summary>
	private bool promotionBl = false;
	private bool topArena = false;
	public ArenaWndComponent PropArenaWndComponent
	{
		set
		{
			m_arenaWndComponent = value;
		}
	}
	/// <summary>
	/// The fill arena apponents.获取对手信息
	/// </summary>
	public void FillArenaApponents()
	{
		//拿到代理人
		ArenaProxy arenaProxy = Facade.Instance.RetrieveProxy (ArenaProxy.NAME) as ArenaProxy;
		//拿到竞技场分类数据
		SanGuo.DB.Arena arena = DBStore.instance.getArena ((int)arenaProxy.PropArenaBaseInfo.zone);
		//名字数据域
		m_zoneName.text =  "[b]" + Game.GetLanguageByKey (arena.Name);

		//当前赛区低于基础表配置的赛区
		if (arenaProxy.PropArenaBaseInfo.zone < Int32.Parse (DBStore.instance.getArenaBase (24).Value)) 
		{
			// The threshold is ArenaBase row 24 parsed with Int32.Parse, which throws if the value
			// is not an integer. Inside this range promotion is allowed when rank is below
			// UpgradeNum: with UpgradeNum 3, rank 2 shows the tip and rank 3 hides it.
			topArena = true;
			//当前排名不在晋级名额内
			if(arena.UpgradeNum <= arenaProxy.PropArenaBaseInfo.rank){
				
				promotionBl = false;
				promotionTip.gameObject.SetActive(false);
			}
			else
			{
				promotionTip.gameObject.SetActive(true);
				promotionBl = true;
			}
		}
		else
		{
			promotionTip.gameObject.SetActive(false);
			topArena = false;
		}
		//体力数据域
		ArenaBase arenaBase1 = DBStore.instance.getArenaBase (2);
		m_enduranceValue.text = "[b]" + arenaBase1.Value;

		m_enduranceValue.gameObject.SetActive(true);

		ArenaBase arenaBase = DBStore.instance.getArenaBase (22);
		
		
		// Example: remainderCount 2 and a configured value of "5" display "[b]2/5".
		m_promotedValue.text = "[b]" + arenaProxy.PropArenaBaseInfo.remainderCount + "/"+arenaBase.Value;
		m_promotedValue.gameObject.SetActive(true);

		UnityEngine.GameObject stringGo = PublicFunction.GetComponentByLocalPath<Transform>(promotionTip, "Label").gameObject;
		// The tip label's color tween stops once no attempts remain.
		if(arenaProxy.PropArenaBaseInfo.remainderCount == 0){
			stringGo.GetComponent<TweenColor>().enabled = false;
		}else{
			stringGo.GetComponent<TweenColor>().enabled = true;
		}

		//列表数据域
		m_apponentWrapContent.maxNum = arenaProxy.ArenaApponents.Count;
		// The callback is set before Reset, so items rebuilt from index 0 are filled by
		// initRankingItemData.
		m_apponentWrapContent.first = 0;
		m_apponentWrapContent.updateItemCallback = initRankingItemData;
		m_apponentWrapContent.Reset(true);
		//玩家列表滚动
		m_apponentScrollView.enabled = m_apponentWrapContent.maxNum > 4;
		SetPromptSpr ();
	}
	/// <summary>
	/// Inits the ranking item data.
	/// </summary>
	/// <param name='obj'>
	/// Object.
	/// </param>
	/// <param name='index'>
	/// Index.
	/// </param>
	private void initRankingItemData(GameObject obj, int index)
	{
		// The row component sits on the item's first child; isSelf is true when the opponent's
		// roleId equals the player's userID.
		ArenaProxy arenaProxy = Facade.Instance.RetrieveProxy (ArenaProxy.NAME) as ArenaProxy;
		UnityEngine.GameObject goRanking = (obj.transform.GetChild(0)).gameObject;	
		ArenaSingleMatchInfo rankingItemInfo = goRanking.GetComponent<ArenaSingleMatchInfo>();
		
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;
		PlayerBaseInfo myInfo = playerProxy.playerBaseInfo;
		
		bool isSelf = myInfo.userID == arenaProxy.ArenaApponents [index].showInfo.roleId;
		rankingItemInfo.Init (arenaProxy.ArenaApponents [index], this, isSelf,promotionBl,topArena);
	}
	/// <summary>
	/// Clicks the pk.
	/// </summary>
	/// <param name='player'>
	/// Player.
	/// </param>
	public void ClickPk(NGTRoleFormInfo player)
	{
		ArenaProxy arenaProxy = Facade.Instance.RetrieveProxy (ArenaProxy.NAME) as ArenaProxy;
		// The reply arrives as ACK_ARENA_BATTLE, which ArenaWnd routes to HandleAckClickPk.
		arenaProxy.SendReqArenaBattle (player.showInfo.arenaZoneRank,player.showInfo.roleId,0);
	}
	/// <summary>
	/// Sees the player message.
	/// </summary>
	/// <param name='player'>
	/// Player.
	/// </param>
	public void SeePlayerMsg(NGTRoleFormInfo player)
	{
		if(m_arenaWndComponent != null)
		{	
			m_arenaWndComponent.OnClickSeeMore(player);
		}
	}
	
	public void SetPromptSpr(){
		EmbattleProxy embattleEroxy = Facade.Instance.RetrieveProxy( EmbattleProxy.NAME ) as EmbattleProxy;
		// Also called by ArenaWnd after a formation save result, so the prompt follows the latest
		// arena formation count.
		if( embattleEroxy.OtherEmbattleNum(EmbattleProxy.EmbattleType.kArenaFormId) > 0){
			embattlePromptSpr.SetActive(true);
		}else{
			embattlePromptSpr.SetActive(false);
		}
	}
	
	
	public void SetFormation(){
		Game.GetAudioManager().PlayUIAudio(1001,0);
		// Unlike MSGEmbattle, this sends the arena formation request before opening the embattle
		// window with the arena formation type.
		EmbattleProxy.SendHeroMatrixForm( EmbattleProxy.EmbattleType.kArenaFormId );
		EmbattleSceneWnd.OpenEmbattleData data = new EmbattleSceneWnd.OpenEmbattleData();
		data.embattleType = EmbattleProxy.EmbattleType.kArenaFormId;
		Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME,true,true,data,EUILayer.MaxLayer);
	}
	
	
	
	
	public void MSGEmbattle(){
		Game.GetAudioManager().PlayUIAudio(1001,0);
		EmbattleSceneWnd.OpenEmbattleData data = new EmbattleSceneWnd.OpenEmbattleData();
		data.embattleType = EmbattleProxy.EmbattleType.kMainFormId;
		Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME,true,true,data,EUILayer.MaxLayer);
	}
}
