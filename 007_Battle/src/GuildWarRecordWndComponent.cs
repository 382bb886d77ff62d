/*
 * Shows the fight log held by the league proxy, newest first, one wrap-content row per record. It
 * hides the item template when there are no records. Init must run again to pick up a new log.
 */
using System;
using System.Collections.Generic;
using CALNEREN.Patterns;
using UnityEngine;

public class GuildWarRecordWndComponent : MonoBehaviour
{
	public GameObject m_close;

	public GameObject m_personal;

	public PUIWrapContent m_puiWrap;

	public GameObject m_item;

	private List<LeagueFightProxy.FightHistoryInfo> itemdata = new List<LeagueFightProxy.FightHistoryInfo>();

	private bool m_ispersonal = true;

	private void Start()
	{
	}

	public void Init(bool ispersonal)
	{
		m_personal.GetComponentInChildren<UILabel>().text = Game.GetLanguageByKey("GuildBattleTitle00042");
		LeagueFightProxy leagueFightProxy = Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
		itemdata = leagueFightProxy.fightLogList ?? new List<LeagueFightProxy.FightHistoryInfo>();
		// A null log list is treated as an empty one.
		if (itemdata == null || itemdata.Count == 0)
		{
			// Hides the item template when there is nothing to show.
			m_item.SetActive(false);
		}
		else
		{
			m_item.SetActive(true);
		}
		// When the proxy's list is not null, itemdata refers to that same list, so this sort also
		// reorders the proxy's copy.
		itemdata.Sort(sortRecord);
		PublicFunction.SetPUIWrapContent(m_puiWrap, false, itemdata.Count, PUIWrapContent.DIR.Vertical, null, initItem, 0f);
	}

	private void onClickPersonal(GameObject obj)
	{
		LeagueFightProxy.SendReqFightHistory();
	}

	private void initItem(GameObject item, int index)
	{
		// Rows map one-to-one to sorted records, so index is the record's position in itemdata.
		item.GetComponent<GuildWarRecordItem>().InitItem(index, m_ispersonal, itemdata[index]);
	}

	private int sortRecord(LeagueFightProxy.FightHistoryInfo a, LeagueFightProxy.FightHistoryInfo b)
	{
		if (a.ctime.CompareTo(b.ctime) == 0)
		{
			return 0;
		}
		// Negating the compare sorts by descending ctime, so the newest record comes first.
		return -a.ctime.CompareTo(b.ctime);
	}
}
