/*
 * Runs the guild flag panel, which covers the shared guild flag and each player's own flag level.
 * ShowFlagWndInfo must run first, because it caches the guild money as the action count, plus the
 * guild level and flag level that the upgrade clicks check against. OnClickUPFlagBtn only opens
 * one of three tip layouts, and the confirm button there sends request 1. OnClickUPownFlagBtn
 * sends request 0 directly. ShowFlagUP applies the reply by op type: 1 updates the guild flag
 * level and cached count, and 0 redraws the player's property list from the new level row.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;

/// <summary>
/// 军团旗帜界面,用以提升军团相关属性
/// </summary>
public class ArmyFlagWndComponent : MonoBehaviour {
	
	// 逻辑处理子模块
	public GameObject closeBtn;			// 关闭按钮
	public GameObject upOwnFlagBtn;		// 个人旗帜提升按钮
	
	// 军团旗帜
	public GameObject item;				// 军团属性条目
	public GameObject flagObj;			// 旗帜对象
	
	public GameObject upFlagBtn;		// 旗帜提升按钮
	public UILabel flagLev;				// 等级
	public UILabel exploit;				// 军团的功勋值
	public UILabel useExploit;			// 使用的功勋值
	public GameObject upProp;			// 显示属性值
	public UILabel uptimes;				// 每周至少提升次数
	public UIGrid gridSet;				// 属性列表grid部分
	public ArmyFlagTips tips;           // 旗帜提升提示
	
	uint m_actCount; 					// 军团行动力
	uint m_armyLevel;					// 军团等级
	uint m_flagLevel; 					// 军团旗帜等级
	uint m_gong;						// 军团的功勋值
	
	void Start () {
		UIEventListener.Get(closeBtn).onClick = OnClickCloseBtn;
		UIEventListener.Get(upOwnFlagBtn).onClick = OnClickUPownFlagBtn;
	}
	
	void Update () {
	}
	
	/// <summary>
	/// 显示个人旗帜信息
	/// </summary>
	/// <param name="info">Info.</param>
	/// <param name="flagInfo">Flag info.</param>
	public void ShowFlagWndInfo(GuildLobbyData info,NGTLeagueFlagInfo flagInfo)
	{
		// Guild money is what the guild upgrade spends; it is checked against the current level's
		// UpCost.
		m_actCount = info.serverInfo.money;
		m_armyLevel= info.serverInfo.level;
		m_flagLevel = flagInfo.level;
		
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		PlayerBaseInfo playerBaseInfo = playerProxy.playerBaseInfo;
		flagObj.GetComponent<GuildFlagComponent>().Show((int)flagInfo.color, (int)flagInfo.shape, (int)flagInfo.badge, (int)flagInfo.badgeColor);
		flagLev.text = "[b]" + m_flagLevel.ToString();
		GuildFlag gf = DBStore.instance.getGuildFlag((int)m_flagLevel);
		
		//判断是否可以提升
		if(info.colonel || info.tleader){
			upFlagBtn.SetActive(true);
			UIEventListener.Get(upFlagBtn).onClick = OnClickUPFlagBtn;
		}else{
			upFlagBtn.SetActive(false);
		}
		
		GuildFlagLv gfl = DBStore.instance.getGuildFlagLv(playerBaseInfo.guildFlagLevel);
		// A null SingleValueAdd hides the cost and increment widgets; a non-null empty list leaves
		// them as they were.
		if (gfl.SingleValueAdd != null)
		{
			if (gfl.SingleValueAdd.Count != 0)
			{
				useExploit.gameObject.SetActive(true);
				upProp.SetActive(true);
				useExploit.text = "[b]" + gfl.UpCost.ToString();
				uptimes.text = string.Format(Game.GetLanguageByKey("GuildFlagUI0005"),0);
			}
		}
		else
		{
			useExploit.gameObject.SetActive(false);
			upProp.SetActive(false);
		}
		exploit.text = "[b]" + playerBaseInfo.gong.ToString();
		HandleownFlagList(gfl.ProValue,gfl.SingleValueAdd,false);
		// Shows how many personal levels remain under the cap of flag level × 11 + 1. Flag level 2
		// gives 23, so an OwnFlagLv of 20 shows 3. A negative result leaves the label unchanged.
		if(((int)m_flagLevel * 11+1) - gfl.OwnFlagLv >= 0)
		{
			uptimes.text = string.Format(Game.GetLanguageByKey("GuildFlagUI0005"),(int)m_flagLevel * 11+1 - gfl.OwnFlagLv);
		}
	}
	
	/// <summary>
	/// 显示旗帜提升结果
	/// </summary>
	/// <param name="info">Info.</param>
	public void ShowFlagUP(NGAckUpLeagueFlag info)
	{
		if(info.nOpType == 1)
		{
			// Deducted locally once the server confirms, so a later click checks against the
			// reduced amount.
			m_actCount -= (uint)DBStore.instance.getGuildFlag((int)m_flagLevel).UpCost;
			m_flagLevel = info.nlevel;
			flagLev.text = "[b]" + info.nlevel.ToString();
			
			PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			// Same cap as in ShowFlagWndInfo, but measured against the player's stored flag level
			// rather than a table row.
			if(((int)m_flagLevel * 11+1)- playerProxy.playerBaseInfo.guildFlagLevel >= 0)
			{
				uptimes.text = string.Format(Game.GetLanguageByKey("GuildFlagUI0005"),(int)m_flagLevel * 11+1 - playerProxy.playerBaseInfo.guildFlagLevel);
			}
		}
		else if(info.nOpType == 0)
		{
			GuildFlagLv gfl = DBStore.instance.getGuildFlagLv((int)info.nlevel);
			// m_gong is set and reduced by OnClickUPownFlagBtn, so this shows the balance after
			// that local deduction.
			exploit.text = "[b]" + m_gong.ToString();
			if (gfl.SingleValueAdd != null)
			{
				if (gfl.SingleValueAdd.Count != 0)
				{
					useExploit.gameObject.SetActive(true);
					upProp.SetActive(true);
					useExploit.text = "[b]" + gfl.UpCost.ToString();
				}
			}
			else
			{
				useExploit.gameObject.SetActive(false);
				upProp.SetActive(false);
			}
			HandleownFlagList(gfl.ProValue,gfl.SingleValueAdd,true);
			if(((int)m_flagLevel * 11+1) - gfl.OwnFlagLv >= 0)
			{
				uptimes.text = string.Format(Game.GetLanguageByKey("GuildFlagUI0005"),(int)m_flagLevel*11+1 - gfl.OwnFlagLv);
			}
		}
		
	}
	
	/// <summary>
	/// 处理旗帜包含的属性列表
	/// </summary>
	/// <param name="list">List.</param>
	void HandleownFlagList(List<IDCount> list,List<IDCount> addValueList,bool isUp)
	{
		BetterList<Transform> tran = gridSet.GetChildList();
		GameObject child;
		// 如果子对象数量与属性条目数量相同,就直接复用,不重新创建
		if(gridSet.transform.childCount == list.Count)
		{
			for(int i = 0;i < list.Count;i ++ )
			{
				child = gridSet.transform.GetChild(i).gameObject;
				if (addValueList.Count == 0)
					child.GetComponent<FlagPropertyComponent>().SetProperty(list[i],false,false);
				else
				{
					// Each row gets one SetProperty call per addValueList entry. Only an entry
					// with a matching id passes upprop true and also writes its increment into
					// upProp.
					for(int j = 0;j < addValueList.Count;j ++ )
					{
						if(list[i].id == addValueList[j].id)
						{
							child.GetComponent<FlagPropertyComponent>().SetProperty(list[i],false,true);
							upProp.GetComponent<FlagPropertyComponent>().SetProperty(addValueList[j],true,false);
						}else{
							child.GetComponent<FlagPropertyComponent>().SetProperty(list[i],false,false);
						}
					}
				}
			}
		}
		// 否则,删除之前所有的子对象.然后通过List重新构建数据
		else
		{
			foreach(Transform tran2 in tran)
			{
				// Destroy is deferred to the end of the frame, so detaching first keeps the old
				// rows out of the grid when it is repositioned.
				tran2.parent = null;
				Destroy (tran2.gameObject);
				
			}
			for(int i = 0;i < list.Count;i ++ )
			{
				child = Instantiate(item) as GameObject;
				child.transform.parent = gridSet.transform;
				child.transform.localPosition = Vector3.zero;
				child.transform.localScale = Vector3.one;
				if (addValueList.Count == 0)
					child.GetComponent<FlagPropertyComponent>().SetProperty(list[i],false,false);
				else
				{
					for(int j = 0;j < addValueList.Count;j ++ )
					{
						if(list[i].id == addValueList[j].id)
						{
							child.GetComponent<FlagPropertyComponent>().SetProperty(list[i],false,true);
							upProp.GetComponent<FlagPropertyComponent>().SetProperty(addValueList[j],true,false);
						}else{
							child.GetComponent<FlagPropertyComponent>().SetProperty(list[i],false,false);
						}
					}
				}
				child.SetActive(true);
			}
			// Asks the grid to lay out the new children on its next update.
			gridSet.repositionNow = true;
		}
	}
	
	//关闭界面
	public void OnClickCloseBtn(GameObject obj)
	{
		Game.GetUIManager().CloseWnd(ArmyFlagWnd.NAME);
		ArmyMainProxy.SendReqLeagueMainInfo();
	}
	
	// 升级旗帜
	public void OnClickUPFlagBtn(GameObject obj)
	{
		// The cost comes from the current level's row and the level requirement from the next
		// level's row. No next row means the flag is already at its top level.
		GuildFlag gf = DBStore.instance.getGuildFlag((int)m_flagLevel);
		GuildFlag gf1 = DBStore.instance.getGuildFlag((int)m_flagLevel +1);
		if (gf1 == null)
		{
			Facade.Instance.SendNotification(Cmd.MSG_SHOW_CONTENT,Game.GetLanguageByKey("GuildFlagUI0015"));
			return;
		}
		if (m_armyLevel >= gf1.GuildLvLimit)
		{
			if (m_actCount >= gf.UpCost)
			{
				tips.gameObject.SetActive(true);
				// The shown maximum is twice the guild level; for example, guild level 5 shows 10.
				tips.ShowOne(gf.UpCost,(int)m_flagLevel+1,(int)m_armyLevel*2);
			}
			else
			{
				
				tips.gameObject.SetActive(true);
				tips.ShowTwo(gf.UpCost,(int)m_flagLevel+ 1);
			}
		}else{
			
			tips.gameObject.SetActive(true);
			tips.ShowThree(false);
		}
	}
	
	public void OnClickUPownFlagBtn(GameObject obj)
	{
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		PlayerBaseInfo playerBaseInfo = playerProxy.playerBaseInfo;
		GuildFlagLv gfl = DBStore.instance.getGuildFlagLv(playerBaseInfo.guildFlagLevel);
		GuildFlagLv gf1 = DBStore.instance.getGuildFlagLv(playerBaseInfo.guildFlagLevel+1);
		// Copied fresh on each click, so ShowFlagUP can show the deducted balance.
		m_gong = (uint)playerBaseInfo.gong;
		if (gf1 == null)
		{
			Facade.Instance.SendNotification(Cmd.MSG_SHOW_CONTENT,Game.GetLanguageByKey("GuildFlagUI0015"));
			return;
		}
		// The personal flag can only rise while the guild flag level reaches the next row's
		// FlagLv; otherwise the own-flag ShowThree tip is shown.
		if (m_flagLevel >= gf1.FlagLv)
		{
			if (playerBaseInfo.gong >=  gfl.UpCost)
			{
				// Deducted locally before the server replies, and the 0 request is sent without a
				// confirmation tip.
				m_gong -= (uint)gfl.UpCost;
				ArmyFlagProxy.SendReqUpLeagueFlag(0);
			}
			else
			{
				Facade.Instance.SendNotification(Cmd.MSG_SHOW_CONTENT,Game.GetLanguageByKey("GuildFlagUI0014"));
			}
		}else{
			
			tips.gameObject.SetActive(true);
			tips.ShowThree(true);
		}
	}
}
