/*
 * Shows the guild beast challenge ranking as a recycled scrolling list, one row per entry in
 * GuildBeastProxy.PropChallengeRanking, and hides itself when its background is clicked.
 * InitRanking must be called after the proxy holds the ranking, so that the item count is right.
 */
using UnityEngine;
using SanGuo.Protocol;
using SanGuo.DB;

public class GuildBeastChallengeRanking : MonoBehaviour {

	public PUIWrapContent m_challegeWrapContent;
	public UIScrollView m_challegeUIScrollView;

	void Start () 
	{
		GameObject bgShader = PublicFunction.FindChildByNameInTager(gameObject, "BackgroundShader");
		// Clicking the backdrop behind the list closes the panel by deactivating it.
		UIEventListener.Get(bgShader).onClick = OnClickBackgroudShader;
	}

	private void OnClickBackgroudShader(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001,0);
		gameObject.SetActive(false);
	}

	public void InitRanking()
	{
		createChallegeRanking();
	}
	
	private UILabel getLabel(Transform t, string childName)
	{
		return t.Find(childName).gameObject.GetComponent<UILabel>();
	}
	
	private UISprite getSp(Transform t, string childName)
	{
		return t.Find(childName).gameObject.GetComponent<UISprite>();
	}

	private void createChallegeRanking()
	{
		GuildBeastProxy gbProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;
		
		// The item count comes from the proxy; Reset then redraws the rows through
		// initChallengeRankingItemData.
		m_challegeWrapContent.maxNum = gbProxy.PropChallengeRanking.Count;
		
		m_challegeWrapContent.first = 0;
		m_challegeWrapContent.updateItemCallback = initChallengeRankingItemData;
		m_challegeWrapContent.Reset();
		
		// Scrolling is enabled only for more than 13 entries, so a list that fits stays still.
		m_challegeUIScrollView.enabled = (m_challegeWrapContent.maxNum > 13);
	}
	
	private void initChallengeRankingItemData(GameObject obj, int index)
	{		
		GuildBeastProxy gbProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;
		NGTChallengeBossMonsterRank bmr = gbProxy.PropChallengeRanking[index];

		// index is 0-based: even rows get the background for striping, and the rank shown is index
		// + 1.
		obj.GetComponentByLocalPath<UISprite>("SingleRankInfo/Background").gameObject.SetActive(index % 2 == 0);		
		obj.GetComponentByLocalPath<UILabel>("SingleRankInfo/Rank").text = 		 string.Format("[b]{0}[-]", index + 1);
		obj.GetComponentByLocalPath<UILabel>("SingleRankInfo/Name").text = 		 string.Format("[b]{0}[-]", bmr.roleName);
		obj.GetComponentByLocalPath<UILabel>("SingleRankInfo/Harm").text = 		 string.Format("[b]{0}[-]", bmr.nDamage);
		BossReward br = DBStore.instance.getBossReward(index + 1);
		int getValue = 0;
		if (null != br)
		{
			// The reward is the count of the first entry in that rank's BossReward row, or 0 when
			// the rank has no row.
			getValue = br.Reward[0].count;
		}		
		obj.GetComponentByLocalPath<UILabel>("SingleRankInfo/Reward").text =			 string.Format("[b]{0}{1}[-]", Game.GetLanguageByKey("GuildBossUI0019"), getValue);
	}
}
