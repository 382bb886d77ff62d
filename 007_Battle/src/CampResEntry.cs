/*
 * Builds the zone-choice panel for three mine zones, paid for in coins, nation contribution and
 * diamonds. Init fills each zone's cost and output from the CampMine records, and IdentifierSelf
 * marks the joined zone in m_zoneId, where 0 means none. A zone click then does one of three
 * things: it enters the mine main view for the joined zone, joins through the window component
 * when no zone is held, or opens the change-mine panel. Init must run before any click, because
 * every click reads m_needPayNums.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;

/// <summary>
/// 地图选择界面(第一个界面)
/// </summary>
public class CampResEntry : MonoBehaviour
{
	/// <summary>
	/// Change-mine panel that clickChangeMine opens with this entry and the target zone.
	/// </summary>
	public CampResChangeMine m_campResChangeMine;
	
	/// <summary>
	/// The zone buttons in zone order 1, 2 and 3, matching slots 0, 1 and 2 of the label and cost
	/// arrays.
	/// </summary>
	public GameObject m_coinObj;
	public GameObject m_guoGongObj;
	public GameObject m_goldObj;
	
	/// <summary>
	/// Markers that are hidden for the joined zone; IdentifierSelf also uses their positions to
	/// place m_selfTip.
	/// </summary>
	public GameObject m_downCoinObj;
	public GameObject m_downGuoGongObj;
	public GameObject m_downGoldObj;
	public GameObject m_selfTip;
	
	/// <summary>
	/// Indexed by zone minus one, so each array needs at least as many entries as there are
	/// CampMine records.
	/// </summary>
	public UILabel[] m_PayNumLabels;
	public UILabel[] m_outputNumLabels;
	
	/// <summary>
	/// Cost of each zone at index zone minus one, filled by Init.
	/// </summary>
	private int[] m_needPayNums;
	
	private CampResWndComponent m_campResWndComponent;
	private int m_zoneId;
	
    void Start()
	{
		UIEventListener.Get(m_coinObj).onClick = ClickCoin;
		UIEventListener.Get(m_guoGongObj).onClick = ClickGuoGong;
		UIEventListener.Get(m_goldObj).onClick = ClickGold;
	}
	
	/// <summary>
	/// Records are fetched by id i + 1, so with three records ids 1, 2 and 3 fill slots 0, 1 and 2
	/// of the cost and label arrays.
	/// </summary>
	public void Init(CampResWndComponent crw)
	{
		m_campResWndComponent = crw;
		int num = DBStore.instance.CampMineDic().Count;
		m_needPayNums = new int[num];
		for (int i = 0; i < num; i++)
		{
			CampMine campMine = DBStore.instance.getCampMine(i + 1);
			m_needPayNums[i] = campMine.PayNum;
			m_PayNumLabels[i].text = string.Format("[b]{0}", campMine.PayNum);
			m_outputNumLabels[i].text = string.Format("[b]{0}", campMine.Produce);
		}
	}
	
	/// <summary>
	/// With id 2, the second button gets the first sprite and the other two get the second, and
	/// only the second down marker is hidden. With id 0, all three use the second sprite and the
	/// tip is hidden. An id above 3 shows the tip but leaves it where it was.
	/// </summary>
	public void IdentifierSelf(int id)
	{
		m_zoneId = id;
		m_coinObj.GetComponent<UISprite>().spriteName = (id == 1) ? "SG_UI_BARMY_bar" : "SG_UI_BARMY_bar3";
		m_guoGongObj.GetComponent<UISprite>().spriteName = (id == 2) ? "SG_UI_BARMY_bar" : "SG_UI_BARMY_bar3";
		m_goldObj.GetComponent<UISprite>().spriteName = (id == 3) ? "SG_UI_BARMY_bar" : "SG_UI_BARMY_bar3";
		
		m_downCoinObj.SetActive(id != 1);
		m_downGuoGongObj.SetActive(id != 2);
		m_downGoldObj.SetActive(id != 3);
		
		m_selfTip.SetActive(id != 0);
		if (m_selfTip.activeSelf)
		{
			if (id == 1)
			{
				m_selfTip.transform.localPosition = m_downCoinObj.transform.localPosition;
			}
			else if (id == 2)
			{
				m_selfTip.transform.localPosition = m_downGuoGongObj.transform.localPosition;
			}
			else if (id == 3)
			{
				m_selfTip.transform.localPosition = m_downGoldObj.transform.localPosition;
			}
		}
	}
	
	public void ClickCoin(GameObject go) 
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0f);
		// A click on the joined zone goes straight to the main view. Otherwise the player must
		// hold the zone's cost, and then either joins (no zone yet) or opens the change panel.
		if (m_zoneId == 1)
		{
			gotoMineMain();
		}
		else
		if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, m_needPayNums[0], false) == true)
		{
			if (m_zoneId == 0)
			{
				canJoinMineZone(1);
			}
			else
			{
				clickChangeMine(1);
			}
		}
	}
	
	public void ClickGuoGong(GameObject go) 
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0f);
		if (m_zoneId == 2)
		{
			gotoMineMain();
		}
		else
		if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_NATION_CONTRIBUTE, m_needPayNums[1], false) == true)
		{
			if (m_zoneId == 0)
			{
				canJoinMineZone(2);
			}
			else
			{
				clickChangeMine(2);
			}
		}
	}
	
	public void ClickGold(GameObject go)
	{
		// Records the diamond use before the audio and the checks, on every click, including when
		// zone 3 is already joined.
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.CAMP_HIGH_LEVE_MINE, 1, m_needPayNums[2]);
		
		Game.GetAudioManager().PlayUIAudio(1001, 0f);
		if (m_zoneId == 3)
		{
			gotoMineMain();
		}
		else
		if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, m_needPayNums[2], false) == true)
		{
			if (m_zoneId == 0)
			{
				canJoinMineZone(3);
			}
			else
			{
				clickChangeMine(3);
			}
		}
	}
	
	private void canJoinMineZone(uint zoneId)
	{
		if (m_campResWndComponent != null)
		{
			m_campResWndComponent.ClickJoinMineZone(zoneId);
		}
	}
	
	public void GotoMineMainScene()
	{
		gotoMineMain();
	}
	
	/// <summary>
	/// After handing over to the main view, plays the background music whose id is parsed from role
	/// base entry 122, then hides this panel.
	/// </summary>
	private void gotoMineMain()
	{
		if (m_campResWndComponent != null)
		{
			m_campResWndComponent.EntryMineMain();
		}
		int id = int.Parse(DBStore.instance.getRoleBase(122).Value);
		Game.GetAudioManager().PlayBackgroundMusic(id);
		this.gameObject.SetActive(false);
	}
	
	private void clickChangeMine(uint zoneId)
	{
		this.m_campResChangeMine.gameObject.SetActive(true);
		m_campResChangeMine.Init(this, zoneId);
	}
	
	/// <summary>
	/// Requests zone 0, the value this panel treats as no zone, before requesting the chosen zone.
	/// </summary>
	public void ClickChangeMineOk(uint zoneId)
	{
		this.m_campResChangeMine.gameObject.SetActive(false);
		if (m_campResWndComponent != null)
		{
			m_campResWndComponent.ClickJoinMineZone(0);
			m_campResWndComponent.ClickJoinMineZone(zoneId);
		}
	}
	
	/// <summary>
	/// If the camp proxy cannot be retrieved, nothing but the sound happens. With no zone joined,
	/// the player goes back to the main scene; otherwise to the mine main view.
	/// </summary>
	public void OnClickClose()
	{
		Game.GetAudioManager().PlayUIAudio(700007, 0f);
		CampResProxy campResProxy = Facade.Instance.RetrieveProxy(CampResProxy.NAME) as CampResProxy;
		if (campResProxy != null)
		{
			if (campResProxy.PropCampMineJoin.zoneId == 0)
			{
				if (m_campResWndComponent != null)
				{
					m_campResWndComponent.QuitToMainScene();
				}
			}
			else
			{
				GotoMineMainScene();
			}
		}
	}
}
