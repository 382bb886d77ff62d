/*
 * Fills the player's own grain car panel. It shows their icon, level, battle power and name, the
 * robbed and remaining counts from CampGrainProxy, and one text row per robbery event. Init can be
 * called repeatedly: it destroys the previous event rows first. The icon is created only once and
 * kept in m_icon.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using SanGuo.DB;
using CALNEREN.Patterns;

public class CampGrainSelfCar : MonoBehaviour
{
    public UILabel m_lv;
    public UILabel m_fightValue;
    public UILabel m_robbedCount;
    public UILabel m_remainCount;
    public UILabel m_name;
    public UISprite m_iconParent;
    public UIGrid m_infoUIGrid;
    public GameObject m_singleInfoPrefab;
    private GameObject m_icon;
    List<GameObject> m_infoList = new List<GameObject>();
    public void Init()
    {
        clearInfoList();
        CampGrainProxy campGrainProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        if (campGrainProxy != null)
        {
            PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo playerInfo = playerProxy.playerBaseInfo;
            // The icon is created only on the first Init; later calls reuse it.
            if ((UnityEngine.Object)m_icon == null)
            {
                CampGrainProxy campGrainProxy1 = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
                m_icon = Game.GetResourceManager().GetIconByKey(null, (int)playerInfo.playerPicID, IconType.HeroIcon, 10, IconSize.Thick);
                if (m_icon != null)
                {
                    // Turns off the frame sprite's own drawing so only the loaded icon shows.
                    m_iconParent.enabled = false;
                    m_icon.GetComponent<UIIconManager>().SetPlayerIcon((int)playerInfo.playerPicID, CampProxy.mLastSelfRank);
                    Transform t = m_icon.gameObject.transform;
                    // Reparents the icon under the frame and resets its local transform, so it
                    // sits centred at the frame's scale.
                    t.parent = m_iconParent.transform;
                    t.localPosition = Vector3.zero;
                    t.localRotation = Quaternion.identity;
                    t.localScale = Vector3.one;
                }
            }
            m_lv.text = string.Format("[b]{0}", playerInfo.level);
            m_fightValue.text = string.Format("[b]{0}", playerInfo.battlePower);
            m_name.text = string.Format("[b]{0}", playerInfo.name);
            m_robbedCount.text = string.Format("[b]{0}", campGrainProxy.PropCampGrainInfo.robbedCount);
            m_remainCount.text = string.Format("[b]{0}", campGrainProxy.PropCampGrainInfo.remainCount);
            // One row per robbery event. Each row shows the robber's name, a localized phrase and
            // the robbed count, each part in its own colour.
            for (int i = 0; i < campGrainProxy.PropCampRobbedEvents.Count; i++)
            {
                GameObject obj = NGUITools.AddChild(m_infoUIGrid.gameObject, m_singleInfoPrefab);
                obj.SetActive(true);
                UILabel label = obj.GetComponent<UILabel>();
                label.text = string.Format("[b][ff0000]{0}[-] [e9dfb8]{1}[-] [cd5700]{2}[-][-]",
                    campGrainProxy.PropCampRobbedEvents[i].roleName, Game.GetLanguageByKey("CampGrainUI00000021"), campGrainProxy.PropCampRobbedEvents[i].robCount);
                m_infoList.Add(obj);
            }
            // Lays the grid out again after rows are added.
            m_infoUIGrid.Reposition();
        }
    }
    private void clearInfoList()
    {
        // Walks backwards and destroys the rows immediately, so the old rows are gone before new
        // ones are added in the same frame.
        for (var i = m_infoList.Count - 1; i >= 0; i--)
        {
            UnityEngine.Object.DestroyImmediate(m_infoList[i]);
            m_infoList[i] = null;
        }
        m_infoList.Clear();
    }
	public void ClickClose()
	{
        Game.GetAudioManager().PlayUIAudio(700007);
        this.gameObject.SetActive(false);
	}
}
