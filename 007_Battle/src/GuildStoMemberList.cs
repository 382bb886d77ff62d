/*
 * Shows a pop-up list of guild members with a rank above zero so that a stored item can be given
 * to one of them. Init sorts and filters the members, fills the wrap list and pushes a back-key
 * callback. Picking a row opens a confirmation, and the distribution request is sent only from
 * handleTwoSure after the player confirms. The member, item and count are kept in fields between
 * the click and the confirmation. Both ways of closing pop the back-key callback before hiding the
 * window.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SanGuo.DB;
using SanGuo.Protocol;

public class GuildStoMemberList : MonoBehaviour
{
	public PUIWrapContent m_puiwrap;
	public GameObject m_close;
	public UILabel m_tips;

	uint m_allocationCount;
	uint m_memberID;
	uint m_itemID;

	int lastClickIndex = -1;
	List<LeagueFightProxy.RankMemberInfo> itemdata = new List<LeagueFightProxy.RankMemberInfo>();
	void Start()
	{

	}

	/// <summary>
	/// The list is sorted before it is filtered, so itemdata keeps the sorted order. Members with
	/// Rank 0 or below are dropped.
	/// </summary>
	public void Init(List<LeagueFightProxy.RankMemberInfo> data,uint itemID, uint alloCount)
	{
		UIEventListener.Get(m_close).onClick = onClickClose;
		Game.Instance().PushKeyPressedCallBack(
			delegate()
			{
				onClickClose(null);
			} 
		);

		data.Sort(this.sortMembers);
		
		itemdata.Clear();
		foreach (var d in data)
		{
			if (d.Rank > 0)
			{
				itemdata.Add(d);
			}
		}

		m_itemID = itemID;
		m_allocationCount = alloCount;

		// The wrap list is sized from the filtered count rather than from data, so each row index
		// lines up with itemdata.
		PublicFunction.SetPUIWrapContent(m_puiwrap, true, itemdata.Count, 7, onClickItem, initItem, 0f);

		if (itemdata.Count == 0)
		{
			m_tips.text = Game.GetLanguageByKey("GuildBattleDes00037");
		}
		else 
		{
			m_tips.text = Game.GetLanguageByKey("");
		}
	}

	void initItem(GameObject item, int dataIndex)
	{
		item.GetComponent<GuildStoMemberItem>().Init(itemdata[dataIndex], dataIndex);
	}

	void onClickItem(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0.0f);
		m_memberID = obj.GetComponent<GuildStoMemberItem>().RoleID;
		string user = obj.GetComponent<GuildStoMemberItem>().m_name.text ;
		SanGuo.DB.Item Itemdb = SanGuo.DB.DBStore.instance.getItem((int)m_itemID);
		string count_color = CommonDefine.NameColor(Itemdb.ItemColor, m_allocationCount.ToString());
		string name_color = CommonDefine.NameColor(Itemdb.ItemColor,Game.GetLanguageByKey(Itemdb.ItemName));
		string user_color = "[ff9400]" + user;

		string sureText = string.Format(Game.GetLanguageByKey("GuildBattleDes00012"), count_color, name_color, user_color);
		ErrorCodeWnd.OpenSecondaryConfirmation(sureText, handleTwoSure);
		 
	}

	void handleTwoSure()
	{
		// A zero in any of the three values counts as no valid pick, so nothing is sent and the
		// window stays open.
		if (m_itemID != 0 && m_memberID != 0 && m_allocationCount != 0)
		{
			LeagueFightProxy.SendReqLeagueStoreDistribute(m_memberID, m_itemID, m_allocationCount);
			Game.Instance().PopKeyPressedCallBack();
			this.gameObject.SetActive(false);
		}
	}

	void onClickClose(GameObject obj)
	{
		Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager().PlayUIAudio(700007, 0.0f);
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Sorts by Rank descending, then by contribution descending, then by uid ascending. Example:
	/// ranks 3, 3 and 1, where the rank-3 pair have contributions 50 and 80, give the order 80,
	/// then 50, then the rank-1 member.
	/// </summary>
	int sortMembers(LeagueFightProxy.RankMemberInfo a, LeagueFightProxy.RankMemberInfo b)
	{
		if (a.Rank.CompareTo(b.Rank) == 0)
		{
			if (a.memberData.serverInfo.contrib.CompareTo(b.memberData.serverInfo.contrib) == 0)
			{
				return a.memberData.serverInfo.uid.CompareTo(b.memberData.serverInfo.uid);
			}
			return -a.memberData.serverInfo.contrib.CompareTo(b.memberData.serverInfo.contrib);
		}
		return -a.Rank.CompareTo(b.Rank);
	}
}
