/*
 * Shows the guild beast feed ranking in a recycled wrap list. InitRanking reads a reward
 * multiplier from the guild base table, then points the wrap content at the proxy's ranking list
 * so that rows are filled on demand through a callback. Each row shows rank, name, energy, and
 * energy times the multiplier truncated to an int. Clicking the background shader plays a sound
 * and hides the panel.
 */
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;

using CALNEREN.Patterns;   // Facade, for using Facade functions.

public class GuildBeastFeedRanking : MonoBehaviour {

    public enum TabType
    {
        TAB_FEED = 1,
        TAB_CHALLENGE = 2,
        TAB_NULL = 3,
    }

    public PUIWrapContent m_feedWrapContent;
    public UIScrollView m_feedUIScrollView;

    /// <summary>
    /// The row callback reads this value, so InitRanking has to set it before any rows are filled.
    /// </summary>
    private float m_extra;

	void Start () {
        GameObject bg = PublicFunction.FindChildByNameInTager(gameObject, "BackgroundShader");
        UIEventListener.Get(bg).onClick = OnClickBackgroudShader;
	}

    void OnClickBackgroudShader(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        gameObject.SetActive(false);
    }

    public void InitRanking()
    {
        // Guild base entry 40 holds the reward multiplier as a string. It is parsed with the
        // invariant culture.
        GuildBase gb = DBStore.instance.getGuildBase(40);
        // A value that is not a valid number throws here, before the list is built.
        m_extra = float.Parse(gb.Value, System.Globalization.CultureInfo.InvariantCulture);

        createFeedRanking();
    }

    private UILabel getLabel(Transform t, string childName)
    {
        return t.Find(childName).gameObject.GetComponent<UILabel>();
    }

    private UISprite getSp(Transform t, string childName)
    {
        return t.Find(childName).gameObject.GetComponent<UISprite>();
    }

    void createFeedRanking()
    {
        GuildBeastProxy gProxy = Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;

        // The row count comes from the proxy's list, and the callback indexes into that same list
        // by row index.
        m_feedWrapContent.maxNum = gProxy.PropFeedRanking.Count;
        m_feedWrapContent.first = 0;
        m_feedWrapContent.updateItemCallback = initFeedRankingItemData;
        m_feedWrapContent.Reset();

        // Scrolling is enabled only above 13 rows; 13 or fewer stay fixed.
        m_feedUIScrollView.enabled = m_feedWrapContent.maxNum > 13;
    }

    private void initFeedRankingItemData(GameObject obj, int index)
    {
        GuildBeastProxy gProxy = Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;
        NGTFeedBossMonsterRank itemData = gProxy.PropFeedRanking[index];

        // Even indexes show the background, which stripes rows: ranks 1, 3 and 5 are shaded.
        PublicFunction.GetComponentByLocalPath<UISprite>(obj, "SingleRankInfo/Background").gameObject.SetActive(index % 2 == 0);
        PublicFunction.GetComponentByLocalPath<UILabel>(obj, "SingleRankInfo/Rank").text = string.Format("[b]{0}[-]", index + 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(obj, "SingleRankInfo/Name").text = string.Format("[b]{0}[-]", itemData.roleName);
        PublicFunction.GetComponentByLocalPath<UILabel>(obj, "SingleRankInfo/Energy").text = string.Format("[b]{0}[-]", itemData.nEnergy);
        // Energy 150 with a multiplier of 0.5 shows 75. The int cast truncates, so 75.9 also shows
        // 75.
        PublicFunction.GetComponentByLocalPath<UILabel>(obj, "SingleRankInfo/Reward").text = 
            string.Format("[b]{0}{1}[-]", Game.GetLanguageByKey("GuildBossUI0019"), (int)(itemData.nEnergy * m_extra));
    }
}
