/*
 * Shows the arena zone map: it labels zone buttons from the arena table, marks the player's own
 * zone and asks for a zone's ranking when one is clicked. Zone ids are 1-based positions in
 * m_zones, so button order must follow the table order. A click stores the zone id and sends a
 * request. ShowRanking later uses that stored id to open ArenaZoneMore, or raises a notice when
 * the proxy has no ranking cached for that zone.
 */
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

public class ArenaZone : MonoBehaviour {

	public Color m_commonColor;
	public Color m_selectColor;
	public Transform m_maskT;
	public int m_maskWidth_1;
	public int m_maskWidth_2;
	public GameObject[] m_zones;
	public GameObject[] m_paths;
	
	public ArenaZoneMore m_arenaZoneMore;
	public ArenaAskMore m_arenaAskMore;

	private uint m_currClickZoneId;
	private ArenaWndComponent m_arenaWndComponent;
	
	public ArenaWndComponent PropArenaWndComponent {
		set{
			m_arenaWndComponent = value;
		}
	}
	
	void Start(){
		int i = 0;
		// Buttons are labelled in the dictionary's enumeration order. Entries beyond the number of
		// buttons are skipped, and buttons beyond the number of entries keep no click handler.
		foreach(System.Collections.Generic.KeyValuePair<int, Arena> kvp in DBStore.instance.ArenaDic()){
			if(i < m_zones.Length){
				GameObject temp = m_zones[i++];
				getLabel(temp.transform).text = string.Format("[b]{0}", Game.GetLanguageByKey(kvp.Value.Name));
				UIEventListener.Get(temp).onClick += clickZone;
			}
		}
	}

	public void DiscernSelfZone(uint zoneId){

		m_maskT.gameObject.SetActive(false);
		for(int i=0; i < m_paths.Length; i++){
			m_paths[i].SetActive(false);
		}
		// Every path is hidden first, then the one at index zoneId - 1 is shown, except for
		// ThirteenZone, which has no path. zoneId must therefore be at least 1 and within m_paths
		// for other zones.
		if(zoneId!=PublicFunction.ThirteenZone)
		{
			m_paths[zoneId-1].SetActive(true);
		}
		
		for(int i=0; i< m_zones.Length; i++){
			getLabel(m_zones[i].transform).color = m_commonColor;
		}
		getLabel(m_zones[zoneId - 1].transform).color = m_selectColor;
		// Only the first TwelveZone buttons get the bar sprite reset. Zones beyond that are marked
		// with the movable mask instead of a sprite change.
		for(int i=0;i<PublicFunction.TwelveZone;i++){
			m_zones[i].GetComponent<UISprite>().spriteName = "SG_UI_BPVP_Bar";
		}
		if(zoneId <= PublicFunction.TwelveZone) {
			m_zones[zoneId - 1].GetComponent<UISprite>().spriteName = "SG_UI_BPVP_BarX";
		} else {
			m_maskT.gameObject.SetActive(true);
			m_maskT.localPosition = m_zones[zoneId - 1].transform.localPosition;
			UIWidget uiw = m_maskT.gameObject.GetComponent<UIWidget>();
			// Zone 17 gets the square mask size m_maskWidth_2, and every other zone above
			// TwelveZone gets m_maskWidth_1.
			if(zoneId == 17){
				uiw.height = m_maskWidth_2;
				uiw.width = m_maskWidth_2;
			}else{
				uiw.height = m_maskWidth_1;
				uiw.width = m_maskWidth_1;
			}
		}
	}

	private UILabel getLabel(Transform t){
		// Every zone button must have a child named ZoneName carrying a UILabel, which holds the
		// zone's name text.
		return t.Find("ZoneName").gameObject.GetComponent<UILabel>();
	}

	public void ShowRanking(){
		ArenaProxy arenaProxy = Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy;
		// Uses the zone stored by the last click, so this must follow clickZone. Without cached
		// rankings for that zone, notification 1114117 is sent with text Arena00000034 instead of
		// opening the list.
		if(arenaProxy.IsClientHaveZoneRankInfos(m_currClickZoneId)){
			m_arenaZoneMore.gameObject.SetActive(true);
			m_arenaZoneMore.ShowZoneMsg(m_currClickZoneId,this);
			m_arenaZoneMore.CreateRankingList(arenaProxy.GetRankInfosByZoneId(m_currClickZoneId));
		} else {
			Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Arena00000034"));
		}
	}

	private void clickZone(GameObject go){
		for(int i=0; i< m_zones.Length; i++){
			if(go.name.Equals(m_zones[i].name)) {
				// The zone id is the button's index plus one; the first button whose name matches
				// wins, so button names should be unique.
				m_currClickZoneId = (uint)(i+1);
				handleClickZone();
				break;
			}
		}
	}

	public void OnClickSeeMore(NGTRoleFormInfo player) {
		if(null != m_arenaWndComponent) {
			m_arenaWndComponent.OnClickSeeMore(player);
		}
	}

	private void handleClickZone(){
		Game.GetAudioManager().PlayUIAudio(1001);
		ArenaProxy zoneProxy = Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy;
		zoneProxy.SendReqArenaZoneRanking(m_currClickZoneId);
	}

	public void OnClickAskMore(){
		Game.GetAudioManager().PlayUIAudio(1001);
		Game.GetUIManager().OpenWnd(CampInstructionWnd.NAME, false, true, CampSys.Arena, EUILayer.MaxLayer);
	}
}
