/*
 * Runs the arena window with three tabs: opponents, zone map and battle records. Start wires the
 * tab buttons, gives each sub-panel a back reference to this window and opens the match tab. Each
 * tab sends its server request at most once per window instance. The public Handle* methods then
 * push the returned data into the matching panel. Flags set here carry state between a request and
 * its reply, such as which side the player was on when a replay is asked for.
 */
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

public class ArenaWndComponent : MonoBehaviour {

	public GameObject m_close;
	
	public ArenaMatch m_arenaMatch;
	public ArenaZone m_arenaZone;
	public ArenaRecord m_arenaRecord;
	public ArenaSingleMatchMore m_arenaSingleMatchMore;
	public ArenaRankReward m_arenaRankReward;

	public GameObject m_tabMatchBg;
	public GameObject m_tabZoneBg;
	public GameObject m_tabRecordBg;
	
	private string m_lastClickName = string.Empty;
	private GameObject recordType;
	
	/// <summary>
	/// Each flag latches true and is never reset here, so each tab's data is requested or built
	/// only once while this component lives.
	/// </summary>
	private bool isReqMatchData;
	private bool isMatchHaveData;
	private bool isZoneHaveData;
	private bool isRecordHaveData;
	/// <summary>
	/// Set by SeeResult and read by HandleAckSeeResult, so a replay reply is drawn from the side
	/// recorded by the latest SeeResult call.
	/// </summary>
	private bool selfIsAttacker = true;

	void Start(){
		UIEventListener.Get(m_tabMatchBg).onClick += clickTab;
		UIEventListener.Get(m_tabZoneBg).onClick += clickTab;
		UIEventListener.Get(m_tabRecordBg).onClick += clickTab;
		
		m_arenaMatch.PropArenaWndComponent = this;
		m_arenaZone.PropArenaWndComponent = this;
		m_arenaRecord.PropArenaWndComponent = this;
		recordType = PublicFunction.GetComponentByLocalPath<Transform>(m_tabRecordBg,"Tips").gameObject;
		// Selecting the match tab here also sends the first match-list request, because clickTab
		// loads the data of the tab it opens.
		clickTab(m_tabMatchBg);

		//是否存在服务器结算奖励排名
		if(ArenaProxy.isHaveTopRankReward){
			// The static flag is cleared before the reward panel opens, so the server ranking
			// reward appears only once even if the window opens again.
			ArenaProxy.isHaveTopRankReward = false;
			m_arenaRankReward.gameObject.SetActive(true);
			ArenaProxy zoneProxy = Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy;

			if(null != zoneProxy.TopRankRewardProp){
				m_arenaRankReward.Init(zoneProxy.TopRankRewardProp);
			}
		}
	}

	private void clickTab(GameObject go){
		// Clicking the tab that is already open does nothing. Tabs are told apart by their
		// GameObject names, so the names checked below must match the scene objects.
		if(!go.name.Equals(m_lastClickName)){
			Game.GetAudioManager().PlayUIAudio(1001);
			m_lastClickName = go.name;
			//初始换图片
			Color selectColor = new Color(0.31f,0.22f,0.17f);
			Color commonColor = new Color(1.0f, 1.0f, 1.0f);

			m_tabMatchBg.GetComponentInChildren<UISprite>().spriteName = m_lastClickName.Equals("TypeBtn_Match") ? "SG_UI_BARMY_Tab1" : "SG_UI_BARMY_Tab2";
			m_tabMatchBg.GetComponentInChildren<UILabel>().color = m_lastClickName.Equals("TypeBtn_Match") ? selectColor : commonColor;
			
			m_tabZoneBg.GetComponentInChildren<UISprite>().spriteName = m_lastClickName.Equals("TypeBtn_Zone") ? "SG_UI_BARMY_Tab1" : "SG_UI_BARMY_Tab2";
			m_tabZoneBg.GetComponentInChildren<UILabel>().color = m_lastClickName.Equals("TypeBtn_Zone") ? selectColor : commonColor;
			
			m_tabRecordBg.GetComponentInChildren<UISprite>().spriteName = m_lastClickName.Equals("TypeBtn_Record") ? "SG_UI_BARMY_Tab1" : "SG_UI_BARMY_Tab2";
			m_tabRecordBg.GetComponentInChildren<UILabel>().color = m_lastClickName.Equals("TypeBtn_Record") ? selectColor : commonColor;
			
			m_arenaMatch.gameObject.SetActive(m_lastClickName.Equals("TypeBtn_Match"));
			m_arenaZone.gameObject.SetActive(m_lastClickName.Equals("TypeBtn_Zone"));
			m_arenaRecord.gameObject.SetActive(m_lastClickName.Equals("TypeBtn_Record"));
			// After the visuals switch, only the chosen tab loads its data. Opening the record tab
			// also hides its Tips marker.
			if(go.name.Equals("TypeBtn_Match")){
				reqMatchList();
			}else if(go.name.Equals("TypeBtn_Zone")) {
				initZone();
			}else if(go.name.Equals("TypeBtn_Record")) {
				reqArenaResultList();
				recordType.SetActive(false);

			}
		}
	}

	/// <summary>
	/// isReqMatchData is set before sending, so a second request is never sent even if the first
	/// reply has not arrived yet.
	/// </summary>
	private void reqMatchList(){
		if(!isReqMatchData) {
			isReqMatchData = true;
			ArenaProxy mzProxy = Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy;
			mzProxy.SendReqMatchList();
		}
	}

	public void HandleAckMatchList(){
		if(!isMatchHaveData) {
			isMatchHaveData = true;
		}
		m_arenaMatch.FillArenaApponents();
		ArenaProxy arenaBase = Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy;
		// A nonzero byRankDown turns the Tips marker on the record tab on; otherwise it is hidden.
		if(arenaBase.PropArenaBaseInfo.byRankDown != 0)
		{
			recordType.SetActive(true);
		}
		else{
			recordType.SetActive(false);
		}
	}

	private void initZone(){
		// Zone setup reads the player's zone from base info that arrives with the match reply.
		// Opening the zone tab before that reply does nothing, and it is retried only when the tab
		// is opened again, since clicking the open tab is ignored.
		if(!isZoneHaveData && isMatchHaveData){ 
			isZoneHaveData = true;
			ArenaProxy zoneProxy = Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy;
			m_arenaZone.DiscernSelfZone(zoneProxy.PropArenaBaseInfo.zone);
		}

	}
	public void HandleAckArenaRanks(){
		m_arenaZone.ShowRanking();
	}


	//在panelWnd上的处理
	public void OnClickShop(){
		MallProxy mallProxy =  Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
		if(mallProxy!=null)
		{
			// The receive flag is cleared and the shop type is set before the item request is
			// sent. The shop window opens even when the mall proxy is not found.
			mallProxy.isRecvData = false;
			PlayerShopWnd.mTypeSign=3;
			mallProxy.SendShopDatasItems();
		}
		Game.GetUIManager().OpenWnd(PlayerShopWnd.NAME,true, false, null, EUILayer.MaxLayer);
	}

	private void reqArenaResultList(){
		if(!isRecordHaveData){
			isRecordHaveData = true;
			ArenaProxy arenaProxy = Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy;
			arenaProxy.SendReqArenaResultList();
		}
	}
	public void HandleAckReports(){
		m_arenaRecord.InitResult();
	}
	
	public void OnClickSeeMore(NGTRoleFormInfo player) {
		m_arenaSingleMatchMore.gameObject.SetActive(true);
		m_arenaSingleMatchMore.PlayerInfoMore(player);
	}
	public void HandleAckClickPk(){
		ArenaProxy arenaProxy = Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy;
		BattleScene battleScene = Game.GetScenesManager().GetBattleScene();
		// The fight starts only when the battle reply carries a non-empty report. The player is
		// always shown as the attacker, and the arena module is set as the origin before entering.
		if(arenaProxy.PropArenaBattleInfo.report != null && arenaProxy.PropArenaBattleInfo.report.Length > 0){
			PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
			pveProxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_ARENA;
			battleScene.EnterPVP(arenaProxy.PropArenaBattleInfo.report, true);
		}
	}

	//录像处理
	public void SeeResult(NGTArenaResult result) {
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		// The local player's side is decided by comparing user ID with the attacker's role ID and
		// is kept until the report reply arrives.
		if(playerProxy.playerBaseInfo.userID == result.attacker.showInfo.roleId) {
			selfIsAttacker = true;
		} else {
			selfIsAttacker = false;
		}
		ArenaProxy arenaProxy = Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy;
		arenaProxy.SendReqArenaSingleRecordReport(result.reportID);
	}
	
	public void HandleAckSeeResult() {
		ArenaProxy arenaProxy = Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy;
		BattleScene battleScene = Game.GetScenesManager().GetBattleScene();
		// An empty or missing report leaves the scene unchanged. Otherwise the replay is entered
		// from the side stored by SeeResult.
		if(arenaProxy.ArenaSingleRecordReport.report != null && arenaProxy.ArenaSingleRecordReport.report.Length > 0){
			PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
			pveProxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_ARENA;
			battleScene.EnterPVP(arenaProxy.ArenaSingleRecordReport.report, selfIsAttacker);
		}
	}

}
