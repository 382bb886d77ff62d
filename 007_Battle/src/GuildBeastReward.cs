/*
 * Shows the guild beast reward panel: an energy bar against the guild level's maximum, and a row
 * of drop tiers, each with its energy threshold and up to four preview icons. Tiers for the guild
 * level are sorted by energy, and a self mask moves over the highest tier the current energy
 * reaches. OnclickDropBox moves a click mask over a tier button, picks its sprite by whether that
 * tier is the reached one, and fills the shared drop grid from the tier's drop box id. Clicking an
 * icon opens its item tip through the VIP proxy.
 */
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;

using CALNEREN.Patterns;   // Facade, for using Facade functions.

public class GuildBeastReward : MonoBehaviour {

	public GuildBeastDrop m_drop;

	public Transform m_selfMaskT;
	public Transform m_clickMaskT;
	public UILabel m_vitality;
	public UISlider m_vitalitySlider;

	public UILabel[] m_dropEnergys;
	public GameObject[] m_dropShowBtns;
	
	/// <summary>
	/// Drop box ids in sorted tier order, indexed by the number parsed from a button name.
	/// </summary>
	private List<int> m_dropBoxIds = new List<int>();
	/// <summary>
	/// The index of the reached tier. It starts at 0 and keeps its previous value when no tier is
	/// reached.
	/// </summary>
	private int m_selfIndex;
	private GuildBeastComponent m_beastComponent;
	// Use this for initialization
	void Start () {
		for (int i = 0; i < m_dropShowBtns.Length; i++) {
		}
	}

	public void Init(GuildBeastComponent bc, NGAckLeagueBossMonster bm){
		m_beastComponent = bc;

        GuildProxy g = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;

        if (g != null && g.lobbyGuildInfo != null)
        {
            showVitality(bm.nEnergy, (int)g.lobbyGuildInfo.serverInfo.level);
            showDrops((int)g.lobbyGuildInfo.serverInfo.level, (int)bm.nEnergy); 
        }
	}

	private void showVitality(uint currValue, int lv){
        GuildLv gl = DBStore.instance.getGuildLv(lv);
		m_vitality.text = string.Format("[b]{0}/{1}", currValue, gl.BossEnergyMax);
        m_vitalitySlider.value = (float)currValue / gl.BossEnergyMax;
	}

	private void showDrops(int lv, int energy){
		List<BossDrop> bds = new List<BossDrop> ();
		
		foreach (KeyValuePair<int, SanGuo.DB.BossDrop> bd in DBStore.instance.BossDropDic()) {
			if(bd.Value.GuildLv == lv){
				bds.Add(bd.Value);
			}
		}

		// Sorts in ascending order of energy, so the loop below ends on the highest tier reached.
		bds.Sort ((v1,v2) => {
			if (v1.Energy > v2.Energy) {
				return 1; 
			}else if(v1.Energy < v2.Energy){
				return -1;
			}else
				return 0;
		});
		
		m_dropBoxIds.Clear ();
		// The loop runs over the label slots. Tiers beyond the number of labels get no label and
		// no drop box id.
		for (int i = 0; i < m_dropEnergys.Length; i++) {
			
			if(bds.Count > i && bds [i].Energy <= energy){
				m_selfIndex = i;
			}

			if(bds.Count > i){
				m_dropEnergys[i].text = string.Format("[b]{0}", bds [i].Energy);
				m_dropBoxIds.Add (bds [i].DropShow);
			}
		}
		
		Vector3 maskPos = m_selfMaskT.localPosition;
		// Only x changes, so the mask stays at its own height.
		maskPos.x = m_dropShowBtns [m_selfIndex].transform.localPosition.x;
		m_selfMaskT.localPosition = maskPos;

		for (int i = 0; i < bds.Count; i++) {
			ShowDropItem (i, bds[i].FightShow);
		}
	}

	private void OnclickDropBox(GameObject go){
        Game.GetAudioManager().PlayUIAudio(1001);

		// The name from its fourth character on is a 1-based number, so a suffix of 2 maps to
		// index 1.
		int index = int.Parse (go.name.Substring (3)) - 1;
		Vector3 pos = m_clickMaskT.localPosition;
		pos.x = go.transform.localPosition.x;
		m_clickMaskT.localPosition = pos;
		
		// One sprite marks the reached tier and the other marks any other tier.
		m_clickMaskT.gameObject.GetComponent<UISprite> ().spriteName = index == m_selfIndex ? "SG_UI_BARMY_xk_lv" : "SG_UI_BARMY_xk_lan";
		// The self mask is hidden while the reached tier itself is the clicked one.
		m_selfMaskT.gameObject.SetActive (!(index == m_selfIndex));
		
		m_drop.Init (m_dropBoxIds[index]);
	}

	private void ShowDropItem(int index, List<int> Drop){
		for (int i = 0; i < Drop.Count; i++) {
			// At most four icons are shown per tier.
			if (i >= 4)
				break;

			GameObject icon = Game.GetResourceManager ().GetIconByKey (null,
			                                                           Drop [i], IconType.ItemIcon, 10, IconSize.Thick);
			icon.transform.parent = m_dropShowBtns [index].transform;
			icon.transform.localScale = Vector3.one * 0.6f;
			// Icons step 85 units apart from -125, giving x values of -125, -40, 45 and 130.
			icon.transform.localPosition = new Vector3(-125+i*85, 0f, 0f);
			UIIconManager iconManager = icon.GetComponent<UIIconManager>();
			iconManager.ActiveIconName(false);
			// The icon's name holds its item id so that ClickItem can read it back.
			icon.name = Drop [i].ToString ();
			UIEventListener.Get (icon).onClick = ClickItem;
		}
	}

	private void ClickItem(GameObject go)
	{
		int id = 0;
		// A name that does not parse leaves id at 0.
		int.TryParse (go.name, out id);

		VIPProxy p = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
		p.OpenTipById(id);
	}

	public void OnClickClose(){
        Game.GetAudioManager().PlayUIAudio(700007);
		gameObject.SetActive (false);
	}
}
