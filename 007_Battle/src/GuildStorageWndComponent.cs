/*
 * Drives the guild storage window, a paged wrap list of stored goods with a detail panel for the
 * selected entry. InitData takes the server reply, records whether distribution is allowed,
 * restores the previous selection by item id and rebuilds the wrap. The wrap then calls
 * InitItemDataMain for each row, and that method clones extra item cells so each row holds several
 * goods. A black band covers the list while the rows' entry animation plays. Update hides the band
 * once at least 0.3 s have passed and the row at wrap.to has reached its place, or straight away
 * if that row was never built.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using SanGuo.Protocol;

public class GuildStorageWndComponent : MonoBehaviour
{
	List<STLFIdCount> itemData = new List<STLFIdCount>();
	public GameObject m_close;
	public GuildStoDetails m_guildStoDetail;
	public UILabel m_nullTips;
	bool canAllocation = false;
	int LKlastSelectedItemID = 0;
	uint lastSelectedItemID = 0;
	public UISprite BlackBand;
	/// <summary>
	/// Seconds since the band was shown. 99 marks it idle, because Update only acts on values below
	/// 10.
	/// </summary>
	float tm = 99;
	public PUIWrapContent wrap;
	public int num;
	protected int EachTypeNum;
	protected int EachTypeSpacing;
	void Update()
	{
		if (BlackBand.gameObject.activeSelf)
		{
			if (tm >= 0.3f && tm < 10)
			{
				if (mMainFlyObj != null)
				{
					// Example: with wrap.to at 3, the band clears once that row's local y is at or
					// below 196 - 360 = -164.
					if (mMainFlyObj.transform.localPosition.y <= 196 - wrap.to * 120)
					{
						BlackBand.gameObject.SetActive(false);
						tm = 99;
					}
				}
				else
				{
					BlackBand.gameObject.SetActive(false);
					tm = 99;
				}
			}
			else if (tm < 10)
			{
				tm += Time.deltaTime;
			}
		}
	}

	public void InitData(NGAckLeagueStore data)
	{
		itemData = data.wGoods;
		if (data.byCanDistribute == 1)
		{
			canAllocation = true;
		}
		else
		{
			canAllocation = false;
		}
		AddPanelBoxPosEffectBol = false;
		BlackBand.gameObject.SetActive(true);
		tm = 0;
		mMainFlyObj = null;
		LKlastSelectedItemID = 0;
		// Restores the selection by item id. If lastSelectedItemID still matches a good with a
		// positive count at position 2, that good opens in the detail panel. Otherwise position 0
		// is used.
		if (itemData != null && itemData.Count > 0)
		{
			m_guildStoDetail.gameObject.SetActive(true);
			int LKcuritem = 0;
			int lv = 0;
			foreach (var d in itemData)
			{
				// lv counts every item, so LKcuritem is a position in itemData; only items with a
				// positive count can be reselected.
				if (d.dwCount > 0)
				{
					if (d.dwId == lastSelectedItemID)
					{
						LKcuritem = lv;
					}
				}
				lv++;
			}
			BuildItemByWrap();
			
			if (itemData.Count > 0)
			{
				m_guildStoDetail.Init(itemData[LKcuritem].dwId, itemData[LKcuritem].dwCount, canAllocation);
				lastSelectedItemID = itemData[LKcuritem].dwId;
			}
			else 
			{
				m_guildStoDetail.Init(itemData[0].dwId, itemData[0].dwCount, canAllocation);
			}
			m_nullTips.text = string.Empty;
		}
		else 
		{
			BuildItemByWrap();
			m_guildStoDetail.gameObject.SetActive(false);
			m_nullTips.text = Game.GetLanguageByKey("GuildBattleTitle00039");
		}
	}

	public void OnClickPackItem(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0.0f);
		GuildStoItem item = obj.GetComponent<GuildStoItem>();
		if (item != null)
		{
			// m_index is the itemData position that InitItemData gave the cell. The wrap is
			// refreshed so that the checked frame moves to the new selection.
			int curItem = item.m_index;
			m_guildStoDetail.Init(itemData[curItem].dwId, itemData[curItem].dwCount, canAllocation);
			LKlastSelectedItemID = curItem;
			lastSelectedItemID = item.ItemID;
			wrap.RefreshList();
		}
	}

	public void InitMemberList()
	{
		if (m_guildStoDetail != null)
		{
			m_guildStoDetail.InitMemberList();
		}
	}


	public bool AddPanelBoxPosEffectBol = false;
	/// <summary>
	/// The wrap calls this once per row index. While AddPanelBoxPosEffectBol is false, each row
	/// gets the entry animation, and row 4's animation reports back to MoveFin. Reaching row
	/// wrap.to records that row for Update and stops further animations.
	/// </summary>
	void InitItemDataMain(GameObject item, int index)
	{
		if (!AddPanelBoxPosEffectBol)
		{
			if(index == 4)
			{
				PlayerShopWnd.AddPanelBoxPosEffect(item,MoveFin,gameObject);
			}
			else
			{
				PlayerShopWnd.AddPanelBoxPosEffect(item);
			}
		}
		if(index == wrap.to)
		{
			mMainFlyObj =item.transform;
			AddPanelBoxPosEffectBol = true;
		}
		List<bool> I_have = new List<bool>();

		// Each row prefab holds one cell named Item. The first time a row is built, sibling cells
		// named Item0, Item1 and so on are cloned beside it, EachTypeSpacing apart. On later
		// passes the existing cells are found by name and reused.
		GameObject theMainItem = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
		List<GameObject> ItemPanels = new List<GameObject>();
		for (int n = 0; n < EachTypeNum - 1; n ++)
		{
			I_have.Add(false);
		}
		
		Transform grid = theMainItem.transform.parent;
		
		for (int i = 0; i < grid.childCount; i++)
		{
			GameObject check = grid.GetChild(i).gameObject;
			
			for (int j = 0; j < EachTypeNum; j ++)
			{
				if (check.name == "Item" + j)
				{
					I_have[j] = true;
					
					ItemPanels.Add(check);
				}
			}
		}
		
		for (int x = 0; x < I_have.Count; x ++)
		{
			if (!I_have[x])
			{
				GameObject item123 = Instantiate(theMainItem) as GameObject;
				item123.transform.parent = theMainItem.transform.parent;
				item123.transform.localPosition = new Vector3(theMainItem.transform.localPosition.x + (x + 1) * EachTypeSpacing, theMainItem.transform.localPosition.y, theMainItem.transform.localPosition.z);
				item123.transform.localScale = Vector3.one;
				
				item123.name = "Item" + x;
				I_have[x] = true;
				ItemPanels.Add(item123);
			}
		}
		// The row index becomes the index of its first good. With EachTypeNum 4, row 2 shows goods
		// 8 to 11. Extra cells whose index reaches num are hidden.
		index *= EachTypeNum;
		
		InitItemData(theMainItem, index);
		for (int x = 0; x < ItemPanels.Count; x ++)
		{
			if (index + x + 1 >= num)
			{
				ItemPanels[x].SetActive(false);
			}
			else
			{
				ItemPanels[x].SetActive(true);
				InitItemData(ItemPanels[x], index + x + 1);
			}
		}
	}
	void InitItemData(GameObject item, int index)
	{
		item.GetComponent<UILabel>().text = index.ToString();
		item.GetComponent<GuildStoItem>().Init(itemData[index].dwId, itemData[index].dwCount, index, 1.0f , true);
		UIEventListener.Get(item).onClick = OnClickPackItem;
		if (lastSelectedItemID == itemData[index].dwId)
		{
			item.GetComponentInChildren<UIIconManager>().checkedFrame.gameObject.SetActive(true);
		}
		else
		{
			item.GetComponentInChildren<UIIconManager>().checkedFrame.gameObject.SetActive(false);
		}
	}
	

	/// <summary>
	/// The row count is num divided by EachTypeNum, rounded up. For example, 10 goods at 4 per row
	/// give (10 + 2) / 4 = 3 rows. Scrolling is turned off when all rows fit within four.
	/// </summary>
	void BuildItemByWrap()
	{
		num = itemData.Count;
		
		EachTypeNum = wrap.EachPageNum;
		EachTypeSpacing = wrap.EachPageSpacing;
		
		if (num % EachTypeNum == 0)
		{
			wrap.maxNum = num / EachTypeNum;
		}
		else
		{
			wrap.maxNum = (num + (EachTypeNum - (num % EachTypeNum))) / EachTypeNum;
		}
		
		if (num <= EachTypeNum && num > 0)
		{
			wrap.maxNum = 1;
		}
		
		wrap.first = 0f;
		
		wrap.updateItemCallback = InitItemDataMain;
		
		wrap.clickCallback = OnClickPackItem;
		
		if (wrap.maxNum <= 4)
		{
			wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
		}
		else
		{
			wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
		}
		
		wrap.Reset(true);
	}
	protected Transform mMainFlyObj;
	/// <summary>
	/// 列表动画执行完成回调
	/// </summary>
	void MoveFin()
	{
		// Applies the same scroll rule as BuildItemByWrap again once row 4's animation has
		// finished.
		if (wrap.maxNum <= 4)
		{
			wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
		}
		else
		{
			wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
		}
	}
}
