/*
 * Shows the guild beast's current energy against the guild level's maximum as a slider and a
 * label, and passes feed clicks to the owning beast component. Init remembers the guild position
 * from its previous call on the same instance. When that position changes, it opens the upgrade
 * window with a "2_old_new" parameter string.
 */
using UnityEngine;
using SanGuo.Protocol;
using SanGuo.DB;
using CALNEREN.Patterns;   // Facade, for using Facade functions.

public class GuildBeastFeed : MonoBehaviour {

    public UISlider m_vitalitySlider;
	public UILabel m_vitality;

    private GuildBeastComponent m_beastComponent;

    /// <summary>
    /// Zero means no position has been seen yet, so the first Init never opens the upgrade window.
    /// </summary>
    private int lastOposition = 0;

	public void Init(GuildBeastComponent gb, NGAckLeagueBossMonster bm){
        m_beastComponent = gb;

        GuildProxy g = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        if (g != null && g.lobbyGuildInfo != null)
        {
            GuildLv lv = DBStore.instance.getGuildLv((int)g.lobbyGuildInfo.serverInfo.level);

            if (lastOposition != 0 && lastOposition != (int)g.lobbyGuildInfo.serverInfo.oposition)
            {
                string str = string.Format("{0}_{1}_{2}", 
                    2, lastOposition, (int)g.lobbyGuildInfo.serverInfo.oposition);
                Game.GetUIManager().OpenWnd(UpgradeWnd.NAME, true, false, str, EUILayer.MaxLayer);
            }
            lastOposition = (int)g.lobbyGuildInfo.serverInfo.oposition;
            SetVitality((int)bm.nEnergy, lv.BossEnergyMax);
        }
	}

	public void SetVitality(int currVitality, int maxVitality){
        // Float division gives the fill; 30 of 120 gives 0.25. A maxVitality of zero gives
        // infinity, or NaN for 0/0, rather than an exception.
        m_vitalitySlider.value = (float)(currVitality) / maxVitality;
        m_vitality.text = string.Format("[b]{0}/{1}", currVitality, maxVitality);
	}

	public void OnClickFeed(){
		// Nothing happens until Init has stored the component.
		if (m_beastComponent != null) {
            Game.GetAudioManager().PlayUIAudio(1001);
			m_beastComponent.OnClickFeed ();
		}
	}
}
