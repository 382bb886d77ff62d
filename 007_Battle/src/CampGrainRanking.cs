/*
 * Builds a camp grain ranking panel from CampGrainProxy data. It has a fixed grid of camp rows, a
 * recycled scroll list of player rows and one row for the local player. Camp data and player data
 * can arrive in either order. The two flags make sure the player list is built only after both
 * have arrived, because player percentages and rewards depend on the camp totals. ClickClose
 * resets the flags, so the next open waits for both sets of data again.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using SanGuo.DB;
using CALNEREN.Patterns;

public class CampGrainRanking : MonoBehaviour
{
    public GameObject m_selfRanking;
    public GameObject m_campRankingPrefab;
    public UIGrid m_campUIGrid;
    public UIScrollView m_playerScollView;
    public PUIWrapContent m_playerWrapContent;
    List<GameObject> m_campList = new List<GameObject>();
    /// <summary>
    /// Set once the camp grid is built. Together with isPlayerDataReached, it gates the body of
    /// InitCampPlayerRanking.
    /// </summary>
    private bool isCampDataReached = false;
    private bool isPlayerDataReached = false;
    private SanGuo.Protocol.NGCampScore m_myCampScore;
    /// <summary>
    /// Sum of every camp's score. It is the pool that rewards are computed from.
    /// </summary>
    private uint m_allCampAllScore = 0;
    /// <summary>
    /// Score of the player's own camp, forced to at least 1 so it can safely divide the
    /// percentages.
    /// </summary>
    private uint m_myCampAllScore = 0;
    /// <summary>
    /// Parsed from config row 43. It stays 0 if that row is missing or does not parse, which makes
    /// every shown reward 0.
    /// </summary>
    private float m_argument = 0;//系数
    public void InitCampRanking()
    {
        CommonDefine.ClearList(m_campList);
        CampBase configData = DBStore.instance.getCampBase(43);
        if (configData != null)
        {
            float.TryParse(configData.Value, out m_argument);
        }
        configData = DBStore.instance.getCampBase(15);
        if (configData != null)
        {
            // Comma-separated rewards, one per rank position: entry i is shown on the camp ranked
            // i+1.
            string[] str = configData.Value.Split(',');
            PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo playerInfo = playerProxy.playerBaseInfo;
            CampGrainProxy campGrainProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
            if (campGrainProxy != null)
            {
                for (int i = 0; i < campGrainProxy.CampRankings.Count; i++)
                {
                    SanGuo.Protocol.NGCampScore campScore = campGrainProxy.CampRankings[i];
                    GameObject obj = NGUITools.AddChild(m_campUIGrid.gameObject, m_campRankingPrefab);
                    obj.SetActive(true);
                    Transform t = obj.transform;
                    getLabel(t, "Rank").text = string.Format("[b]{0}", i + 1);
                    getLabel(t, "Name").text = string.Format("[b]{0}", Game.GetLanguageByKey(string.Format("CountryName{0}", campScore.campId)));
                    getLabel(t, "Num").text = string.Format("[b]{0}", campScore.score);
                    getLabel(t, "Reward").text = string.Format("[b]{0}", str[i]);
                    m_campList.Add(obj);
                }
                m_campUIGrid.Reposition();
                // If player data came first, InitCampPlayerRanking returned early. The flag is set
                // before the call so that call passes its both-flags check and builds the player
                // list now.
                if (isPlayerDataReached && !isCampDataReached)
                {
                    isCampDataReached = true;
                    InitCampPlayerRanking();
                }
                // Set in every case, so a later player-data call builds the list by itself.
                isCampDataReached = true;
            }
        }
    }

    public void InitCampPlayerRanking()
    {
        // Marks player data as arrived even when camp data is not ready, so InitCampRanking can
        // finish the job later.
        isPlayerDataReached = true;
        
        if (isPlayerDataReached && isCampDataReached)
        {
            CampGrainProxy campGrainProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
            PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo playerInfo = playerProxy.playerBaseInfo;
            bool isFind = false;
            m_allCampAllScore = 0;
            // Finds the player's own camp and sums all camp scores in one pass.
            for (int i = 0; i < campGrainProxy.CampRankings.Count; i++)
            {
                if (playerInfo.campID == campGrainProxy.CampRankings[i].campId)
                {
                    m_myCampScore = campGrainProxy.CampRankings[i];
                }
                m_allCampAllScore += campGrainProxy.CampRankings[i].score;
            }
            // A zero camp score becomes 1, so the divisions below never divide by zero.
            m_myCampAllScore = m_myCampScore.score == 0 ? 1 : m_myCampScore.score;
            for (int i = 0; i < campGrainProxy.RoleRankings.Count; i++)
            {
                if (campGrainProxy.RoleRankings[i].roleId == playerInfo.userID)
                {
                    // Share of the camp score rounded to three decimals: 250 out of 1000 gives
                    // 0.25, which is shown as 25.0%.
                    float percent = Mathf.RoundToInt((float)campGrainProxy.RoleRankings[i].score / (float)m_myCampAllScore * 1000f) * 0.001f;
                    setSelfMsg(i + 1, campGrainProxy.RoleRankings[i].roleName, campGrainProxy.RoleRankings[i].score, percent);
                    isFind = true;
                    break;
                }
            }
            // The player is not in the loaded list, so their own rank is requested separately.
            if (!isFind)
            {
                campGrainProxy.SendReqCampActSelfRank();
            }
            m_playerWrapContent.maxNum = campGrainProxy.RoleRankings.Count;
            m_playerWrapContent.first = 0;
            // The wrap content fills its rows through this callback, passing each row's index into
            // RoleRankings.
            m_playerWrapContent.updateItemCallback = initRankingItemData;
            m_playerWrapContent.Reset();
            // Scrolling is enabled only when there are more than five player rows.
            m_playerScollView.enabled = m_playerWrapContent.maxNum > 5;
        }
    }

    /// <summary>
    /// Fills one player row. The index is both the position in RoleRankings and the shown rank
    /// minus one, so index 0 shows 1.
    /// </summary>
    void initRankingItemData(GameObject obj, int index)
    {
        CampGrainProxy campGrainProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        SanGuo.Protocol.NGRoleScore roleScore = campGrainProxy.RoleRankings[index];
        float percent = Mathf.RoundToInt((float)roleScore.score / (float)m_myCampAllScore * 1000f) * 0.001f;
        PublicFunction.GetComponentByLocalPath<UILabel>(obj, "SinglePlayerRanking/Rank").text = string.Format("[b]{0}", index + 1);
        PublicFunction.GetComponentByLocalPath<UILabel>(obj, "SinglePlayerRanking/Name").text = string.Format("[b]{0}", roleScore.roleName);
        PublicFunction.GetComponentByLocalPath<UILabel>(obj, "SinglePlayerRanking/Num").text = string.Format("[b]{0}", string.Format("{0}({1}%)", roleScore.score, (percent * 100).ToString("#0.0")));
        // Reward is the player's share times the whole pool times the coefficient, rounded up:
        // 0.25 × 4000 × 0.5 gives 500.
        PublicFunction.GetComponentByLocalPath<UILabel>(obj, "SinglePlayerRanking/Reward").text = string.Format("[b]{0}", Mathf.CeilToInt(percent * (float)m_allCampAllScore * m_argument));
        return;
    }

    /// <summary>
    /// Fills the self row. A rank of 0 shows a localized text instead of a number.
    /// </summary>
    void setSelfMsg(int rank, string roleName, uint score, float percent)
    {
        Transform t = m_selfRanking.transform;
        getLabel(t, "Rank").text = string.Format("{0}", rank == 0 ? Game.GetLanguageByKey("CampWar00000009") : string.Format("[b]{0}", rank));
        getLabel(t, "Name").text = string.Format("[b]{0}", roleName);
        getLabel(t, "Num").text = string.Format("[b]{0}", string.Format("{0}({1}%)", score, (percent * 100).ToString("#0.0")));
        getLabel(t, "Reward").text = string.Format("[b]{0}", Mathf.CeilToInt(percent * (float)m_allCampAllScore * m_argument));
    }

    /// <summary>
    /// Fills the self row from CampProxy's self-rank data, but only when its actId is 4.
    /// </summary>
    public void SetSelfMsg()
    {
        CampProxy campProxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
        if (campProxy != null && campProxy.mCampActSelfRank.actId == 4)
        {
            PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo playerInfo = playerProxy.playerBaseInfo;
            // Guards the division in case this runs before InitCampPlayerRanking has set the camp
            // total.
            m_myCampAllScore = m_myCampAllScore == 0 ? 1 : m_myCampAllScore;
            float percent = Mathf.RoundToInt((float)campProxy.mCampActSelfRank.score / (float)m_myCampAllScore * 1000f) * 0.001f;
            setSelfMsg((int)campProxy.mCampActSelfRank.rank, playerInfo.name, campProxy.mCampActSelfRank.score, percent);
        }
    }

    private UILabel getLabel(Transform t, string childName)
    {
        // Expects the named child to exist and to carry a UILabel. Find returns null otherwise,
        // and the call throws.
        return t.Find(childName).gameObject.GetComponent<UILabel>();
    }
	
	public void ClickClose()
    {
        Game.GetAudioManager().PlayUIAudio(700007);
        //关闭此界面
        isCampDataReached = false;
        isPlayerDataReached = false;
        CampGrainProxy campGrainProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        if (campGrainProxy != null)
        {
            campGrainProxy.IsCampDataReached = false;
            campGrainProxy.IsPlayerDataReached = false;
        }
        this.gameObject.SetActive(false);
    }
}
