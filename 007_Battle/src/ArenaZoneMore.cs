/*
 * Shows a popup with one arena zone's ranking and rewards. ShowZoneMsg must run before
 * CreateRankingList, because it stores the zone id that every lazily filled row uses to find its
 * data. CreateRankingList only sets the row count and the fill callback. initRankingItemData then
 * reads the cached ranking for that zone from ArenaProxy and works out each rank's reward from the
 * reward table. Start pushes a key-press callback that OnClickClose pops again.
 */
using SanGuo.Protocol;
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;

public class ArenaZoneMore : MonoBehaviour
{
	public UILabel m_title;
	public UIScrollView m_rankScrollView;
	public PUIWrapContent m_rankWrapContent;
	
	uint m_currClickZoneId;				// 当前点击的区域ID

	ArenaZone m_arenaZone;				// ArenaZone 脚本
	
	//显示弹出框
	public void ShowZoneMsg(uint zoneId,ArenaZone az)
	{
		m_currClickZoneId = zoneId;
		m_arenaZone = az;
		Arena arena = DBStore.instance.getArena((int)zoneId);
		m_title.text = string.Format("[b]{0}",Game.GetLanguageByKey(arena.Name));
	}
	
	//创建排行榜
	public void CreateRankingList(List<NGTRoleFormInfo> rankInfos)
	{
		// 通过动态加载的方式显示,这样节约优化空间.
		m_rankWrapContent.maxNum = rankInfos.Count;
		m_rankWrapContent.first = 0;
		// Rows are filled on demand by index. The list passed in only sets the count, while each
		// row reads the ArenaProxy cache, so both must hold the same ranking.
		m_rankWrapContent.updateItemCallback = new PUIWrapContent.Callback(initRankingItemData);
		
		m_rankWrapContent.Reset();

		// 如果小于等于5个.就直接不需要下拉动作了,减少下拉可能产生的下拉青蛙跳跃bug.
		m_rankScrollView.enabled = ( m_rankWrapContent.maxNum > 5 );		// 如果排行榜上的显示项数大于5,就产生下拉滚动动作
	}
	private void initRankingItemData(GameObject obj,int index)
	{
		ArenaProxy ap = (Facade.Instance.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy);		// 获取竞技场的数据缓存
		NGTRoleFormInfo data = ap.GetRankInfosByZoneId(m_currClickZoneId)[index];			// 通过区域ID从数据中缓存获取
		PlayerProxy st1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;	// 获取玩家的数据缓存,主要获取一些基本信息
		PlayerBaseInfo pbi = st1.playerBaseInfo;											// 再从中获取玩家的基本信息.主要获取userID相等的判定
		bool isSelf = pbi.userID == data.showInfo.roleId;									// 判定当前玩家ID是否和传入的数据ID是否相等
		GameObject levelInfo = obj.transform.GetChild(0).gameObject;						// 获取条目的第一个子对象
		ArenaSingleRankInfo sai = levelInfo.GetComponent<ArenaSingleRankInfo>();			// 获取其中的脚本控件对象预备显示.
		int prize = 0;
		int honor = 0;
		int vit = 0;
		Arena arena = DBStore.instance.getArena((int)m_currClickZoneId);
		if(arena != null && arena.RankRewardID != -1)
		{
			// Rank is 1-based, so row index 0 is looked up as rank 1.
			ArenaReward reward = getArenaReward(arena.RankRewardID, index+1);
			if(reward != null)
			{
				prize = reward.NumGet[0].count;	// 银币
				vit = reward.NumGet1[0].count;	// 体力值

				if(reward.RewardItem.Count > 0)	// 奖励物品
				{
					honor = reward.RewardItem[0].count;		// 功勋
				}
			}
		}
		sai.Init(data,this,isSelf,(uint)(index+1),prize,honor,vit);
	}

	//通过名次获得奖励id
	int getArenaRewardId(int rank, List<int> ranks, List<int> ids)
	{
		int indexRank = ranks.Count - 1;
		for (int i = 0; i <= ranks.Count - 1; i++)
		{
			// Finds the last threshold not above rank. With ranks 1, 11, 51 and rank 20, the loop
			// stops at 51 and picks index 1. A rank of 51 or more falls through to the last entry.
			// This works as a threshold table only when ranks ascend in list order.
			if (rank < ranks[i])
			{
				indexRank = i -1;
				break;
			}

		}
		return ids[indexRank];
	}

	//根据rewardId和名次排行获得具体竞技场奖励
	ArenaReward getArenaReward(int rewardId,int rank)
	{
		List<int> ids = new List<int>();
		List<int> ranks = new List<int>();
		foreach(KeyValuePair<int,ArenaReward> kv in DBStore.instance.ArenaRewardDic())
		{
			ArenaReward ar = kv.Value;
			if(ar.RewardID == rewardId) 
			{
				ids.Add(ar.ID);
				ranks.Add(ar.Rank);
			}
		}
		int arenaRewardId = getArenaRewardId(rank, ranks, ids);
		
		return DBStore.instance.getArenaReward(arenaRewardId);
	}
	
	//查看其他玩家
	public void OnClickSeeMore(NGTRoleFormInfo data)
	{
		if(m_arenaZone != null)
		{
			m_arenaZone.OnClickSeeMore(data);
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		Game.Instance().PushKeyPressedCallBack(()=>
		                                       {
			OnClickClose();
		});	
	}
	
	//关闭按钮
	public void OnClickClose()
	{
		Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager().PlayUIAudio(700007); //播放Button_clasic声音
		gameObject.SetActive(false);
	}

}
