/*
 * Shows the guild beast pre-fight panel: remaining attempts, whether the challenge is free or
 * costs gold, and a preview of rewards. InitFightShow picks the boss drop tier for the guild level
 * and current energy and lays out that tier's preview icons in a grid, scaled to 0.9. The buttons
 * either open the embattle window on the main formation or hand the fight back to the challenge
 * object stored by Init.
 */
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;

using CALNEREN.Interfaces;
using CALNEREN.Patterns;   // Facade, for using Facade functions.

public class GuildBeastPreFight : MonoBehaviour {

	public GameObject m_iconParent;
	public UILabel m_remainCount;
	
	public GameObject m_freeObj;
	public GameObject m_needObj;
	public UILabel m_needLabel;

    public UIScrollView m_scrollView;
	public UIGrid m_grid;

	private GuildBeastChallenge m_challenge;

    private List<GameObject> m_rewardList = new List<GameObject>();

	public void Init(GuildBeastChallenge challenge, string remainCountText, int needGold){
		m_challenge = challenge;
		m_remainCount.text = remainCountText;

		//设置挑战类型
		if (needGold == 0) {
			m_freeObj.SetActive (true);
			m_needObj.SetActive (false);
		} else {
			m_freeObj.SetActive (false);
			m_needObj.SetActive (true);
			m_needLabel.text = string.Format("[b]{0}", needGold);
		}
	}

	//设置预览奖励
	public void InitFightShow(int lv, int energy){
		// Collects the drop entries for this guild level in the dictionary's enumeration order.
		List<BossDrop> bds = new List<BossDrop>();
		foreach (KeyValuePair<int, SanGuo.DB.BossDrop> bd in DBStore.instance.BossDropDic()) {
			if (bd.Value.GuildLv == lv) {
				bds.Add(bd.Value);
			}
		}

		int dropIndex = 0;
		// Keeps the last index in list order whose threshold is at or below energy. With
		// thresholds 100, 200, 300 and energy 250 this picks index 1. If no threshold is reached,
		// index 0 is used.
		for (int index = 0; index < bds.Count; index++) {
			if (bds [index].Energy <= energy) {
				dropIndex = index;
			}
		}

        // Earlier preview icons are cleared from the list and the scroll is reset before the new
        // icons are added.
        CommonDefine.ClearList(m_rewardList);
        m_scrollView.SetDragAmount(0, 0, false);
		List<int> drop = bds [dropIndex].FightShow;
		for(int i=0; i<drop.Count; i++){
			GameObject icon = Game.GetResourceManager ().GetIconByKey (null,
				drop [i], IconType.ItemIcon, 10, IconSize.Thick);
			Transform iconT = icon.transform;
			iconT.parent = m_grid.gameObject.transform;
			iconT.localRotation = Quaternion.identity;
			iconT.localScale = Vector3.one * 0.9f;
			UIIconManager iconManager = icon.GetComponent<UIIconManager>();

			m_rewardList.Add (icon);
		}

		m_grid.Reposition ();
	}

	public void OnClickClose(){
        Game.GetAudioManager().PlayUIAudio(700007);
		gameObject.SetActive (false);
	}

	public void OnClickEmbattle(){
        Game.GetAudioManager().PlayUIAudio(1001);

		// The formation type is set on the static field and also passed in the open data.
		EmbattleProxy.mEmbattleType = EmbattleProxy.EmbattleType.kMainFormId;
        EmbattleSceneWnd.OpenEmbattleData openData = new EmbattleSceneWnd.OpenEmbattleData();
        openData.embattleType = EmbattleProxy.EmbattleType.kMainFormId;
        Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, openData, EUILayer.MaxLayer);
	}

	public void OnClickFight(){
		if(m_challenge != null)
			m_challenge.GotoFight ();
	}
}
