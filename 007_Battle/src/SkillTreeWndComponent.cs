/*
 * Drives the skill tree window: ShowSkillTree copies a SkillTreeProxy's skills and equip slots
 * into local lists, draws the skill and slot widgets, and keeps a byte list of the skill position
 * held in each slot. Clicking a skill item records curUPSkillPos and opens the info panel;
 * RefreshSkillData then checks four requirements, spends points and updates the local entry, and
 * RefreshUIData redraws the result. Highlighting a slot puts all skill items into a flashing mode
 * in which clicking a learned skill equips it, while SetWillEquipSkillInfo places, removes or
 * swaps slot contents. Local changes are sent through CheckSendupSkill, which runs on close,
 * before a gift change and from SaveUpSkill.
 */
using System;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.DB;
using UnityEngine;

public class SkillTreeWndComponent : MonoBehaviour
{
	/// <summary>
	/// Index i is the widget for roleskilllist[i]; positions passed around this class are 1-based,
	/// so position p uses index p-1.
	/// </summary>
	public List<GameObject> skillItem;
	/// <summary>
	/// Slot widgets, kept parallel by index with roleEqskilllist and eqSkillList.
	/// </summary>
	public List<GameObject> eqskillItem;
	public UIButton closeBtn;
	public UIButton resetBtn;
	public UILabel skillBook;
	public GameObject skillInfoWnd;
	public GameObject cancelALL;
	
	public GameObject giftBtn1;
	public GameObject giftBtn2;
	public GameObject giftBtn3;
	public GameObject giftBtn4;
    /// <summary>
    /// 1-based index into roleskilllist of the skill shown in the info panel; RefreshSkillData and
    /// RefreshUIData index with it minus 1, so a click or guide call must set it first.
    /// </summary>
    private int curUPSkillPos;
	private bool canotReset = false;
	/// <summary>
	/// Local copy of the point balance; reduced on each level-up and sent along with the update.
	/// </summary>
	private int upPointCount = 0;

	/// <summary>
	/// True when the level requirement on another skill is met or there is none, despite the name.
	/// </summary>
	private bool ispreLevelLack = false;
	/// <summary>
	/// True when there is no prerequisite skill or it has at least one level.
	/// </summary>
	private bool isPreSkillActive = false;
	[HideInInspector]
	public bool isUpdate = false;
	[HideInInspector]
	public bool isupPointLack = false;
	[HideInInspector]
	public bool isroleLevelLack = false;

	private List<SkillTreeProxy.RoleSkill> roleskilllist = new List<SkillTreeProxy.RoleSkill>();
	private List<SkillTreeProxy.RoleEqSkill> roleEqskilllist = new List<SkillTreeProxy.RoleEqSkill>();
	[HideInInspector]
	private List<byte> eqSkillList = new List<byte>();
	
	/// <summary>
	/// Sent by CheckSendupSkill; a non-empty list forces a send even with no slot change.
	/// </summary>
	public List<SanGuo.Protocol.NGTRoleSkill> upskillList = new List<SanGuo.Protocol.NGTRoleSkill>();

	/// <summary>
	/// Maps a PositionID to the 1-based index of its entry in roleskilllist; if the third entry has
	/// PositionID 7, key 7 maps to 3.
	/// </summary>
	private Dictionary<int,int> item_skillPoslist = new Dictionary<int, int>();
	/// <summary>
	/// All four gift buttons share one handler that reads the gift type from the button's name; the
	/// pushed key callback is popped in OnClickCloseBtn.
	/// </summary>
	void Start () 
	{
		UIEventListener.Get(closeBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClickCloseBtn);
		UIEventListener.Get(resetBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClickResetBtn) ;
		UIEventListener.Get(cancelALL).onClick += this.OnclickCancelALL;
		UIEventListener.Get(giftBtn1).onClick = new UIEventListener.VoidDelegate(OnClickGiftBtn);
		UIEventListener.Get(giftBtn2).onClick = new UIEventListener.VoidDelegate(OnClickGiftBtn);
		UIEventListener.Get(giftBtn3).onClick = new UIEventListener.VoidDelegate(OnClickGiftBtn);
		UIEventListener.Get(giftBtn4).onClick = new UIEventListener.VoidDelegate(OnClickGiftBtn);

		Game.Instance().PushKeyPressedCallBack(delegate {
			OnClickCloseBtn(null);
		});
	}

	public void ShowSkillTree(SkillTreeProxy proxy)
	{
		// Cleared so a second call does not mix in entries from an earlier tree.
		upskillList.Clear();
		roleskilllist.Clear();
		item_skillPoslist.Clear();
		foreach(SkillTreeProxy.RoleSkill role in proxy.roleSkillDic.Values)
		{
			roleskilllist.Add(role);
		}
		
		// Entry order follows the enumeration of roleSkillDic, and skillItem needs at least as
		// many widgets as there are entries.
		for(int i=0;i<roleskilllist.Count;++i)
		{
			item_skillPoslist[roleskilllist[i].skilltree.PositionID] = i+1;
			skillItem[i].GetComponent<SkillItemComponent>().ShowSkillItem(roleskilllist[i]);
			// Assigned with = rather than +=, so repeated calls do not stack handlers.
			UIEventListener.Get(skillItem[i]).onClick = new UIEventListener.VoidDelegate(OnClickItem);
		}
		
		roleEqskilllist.Clear();
		foreach(SkillTreeProxy.RoleEqSkill role in proxy.roleEqSkillDic.Values)
		{
			roleEqskilllist.Add(role);
		}
		
		for(int i=0;i<roleEqskilllist.Count;++i)
		{
			eqskillItem[i].GetComponent<EqSkillComponent>().ShowEqSkill(roleEqskilllist[i]);
		}
		
		eqSkillList.Clear();
		
		if (proxy.eqSkillList!=null)
			eqSkillList.AddRange(proxy.eqSkillList);
			
		// Counts slots whose openSate is nonzero, that is, slots that are open.
		int eqval = 0;
		foreach(SkillTreeProxy.RoleEqSkill role in roleEqskilllist)
		{
			if (role.openSate!=0)
			{
				eqval++;
			}
		}
		
		int differenceVal =0;
		
		differenceVal = eqval-eqSkillList.Count;
		
		// Pads with empty slots so each open slot has an entry: 3 open slots and a proxy list of
		// [5] give [5,0,0]; a longer list is left as is.
		if (eqSkillList.Count < eqval)
		{
			for (int i=0;i<differenceVal;++i)
			{
				eqSkillList.Add(0);
			}
		}
			
		upPointCount = proxy.giftPointCount;
		// Adds the NGUI bold tag in front of the number; no format arguments are used.
		skillBook.text = string.Format("[b]" + upPointCount);

		ChangeGiftState(SkillTreeProxy.giftType);		
	}
	
	/// <summary>
	/// type 0 drags skill item dragPos onto slot dropPos; type 1 drags slot dragPos onto slot
	/// dropPos, or removes it when dropPos is 0.
	/// </summary>
	public void SetWillEquipSkillInfo(int dragPos ,int dropPos, int type)
	{
		CurrentSkillData data = skillItem[dragPos-1].GetComponent<SkillItemComponent>().skillData;
		
		if (type == 0)
		{
			// Only learned skills can be equipped; an unlearned skill is ignored without a tip.
			if (data.level > 0)
			{
				// Open slot: the skill replaces whatever was there, and the byte list gets its
				// PositionID.
				if (roleEqskilllist[dropPos-1].openSate != 0)
				{
					roleEqskilllist[dropPos-1].skillPos = data.stree.PositionID;
					roleEqskilllist[dropPos-1].openSate = SkillTreeProxy.RoleEqSkill.OpenSate.FILL;
					eqskillItem[dropPos-1].GetComponent<EqSkillComponent>().ShowEqSkill(roleEqskilllist[dropPos-1]);
					
					eqSkillList[dropPos-1] = (byte)data.stree.PositionID;
				}	
				else
				{
				
					// Locked slot: the tip shows the level from eqskillOpenLevel for that slot.
					int need = 0;
					SkillTreeProxy proxy = Facade.Instance.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
					if (proxy != null)
					{
						need = proxy.eqskillOpenLevel[dropPos-1];
						Facade.Instance.SendNotification(NotificationName.NOTIFI_ERROR_TIP,string.Format(Game.GetLanguageByKey("SkillTree0000018"),need));
					}
				}
			}
		}
		else if (type == 1)
		{
			if (dropPos == 0)
			{
				// Counts all slots holding a skill; with exactly one left the removal is refused
				// with a tip.
				int heavenSkillCount = 0;
				foreach(SkillTreeProxy.RoleEqSkill role in roleEqskilllist)
				{
					if (role.skillPos != 0)
					{
						heavenSkillCount++;
					}
				}
				
				if (heavenSkillCount == 1)
				{
					Facade.Instance.SendNotification(NotificationName.NOTIFI_ERROR_TIP,Game.GetLanguageByKey("Des0xB10001"));
				}
				else
				{
					roleEqskilllist[dragPos-1].skillPos = 0;
					roleEqskilllist[dragPos-1].openSate = SkillTreeProxy.RoleEqSkill.OpenSate.OPEN;
					eqskillItem[dragPos-1].GetComponent<EqSkillComponent>().ShowEqSkill(roleEqskilllist[dragPos-1]);

					eqSkillList[dragPos-1] = 0;
				}
			}
			else
			{
				// Swaps both the slot entries and their bytes so the lists stay parallel; a locked
				// target slot leaves both unchanged.
				if (roleEqskilllist[dropPos-1].openSate != 0)
				{
					SkillTreeProxy.RoleEqSkill temp = roleEqskilllist[dropPos-1];
					roleEqskilllist[dropPos-1] = roleEqskilllist[dragPos-1];
					roleEqskilllist[dragPos-1] = temp;

					eqskillItem[dropPos-1].GetComponent<EqSkillComponent>().ShowEqSkill(roleEqskilllist[dropPos-1]);
					eqskillItem[dragPos-1].GetComponent<EqSkillComponent>().ShowEqSkill(roleEqskilllist[dragPos-1]);
					byte skillposTemp = eqSkillList[dragPos-1];
					eqSkillList[dragPos-1] = eqSkillList[dropPos-1];
					eqSkillList[dropPos-1] = skillposTemp;
				}
			}
		}
	}
	
	/// <summary>
	/// With isclick set this tries the level-up and reports failures; without it, it only tells
	/// whether all four requirements hold and changes no points or entries.
	/// </summary>
	public bool RefreshSkillData(CurrentSkillData data ,SkillTreeProxy.RoleSkill changeSkill ,bool isclick)
	{		
		PlayerProxy proxy2 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as global::PlayerProxy;
		
		isroleLevelLack = proxy2.playerBaseInfo.level >= data.leveLimitRole ? true : false;
		
		isupPointLack = upPointCount >= data.curUsePoint? true : false;
		
		
		SkillTreeProxy proxy = Facade.Instance.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
		SkillTreeProxy.RoleSkill role = null;
		string prename = string.Empty;
		
		// PrePositionID 0 means no prerequisite; otherwise its localized name is kept for the
		// failure tip.
		if(data.stree.PrePositionID != 0)
		{
			role  = proxy.roleSkillDic[data.stree.PrePositionID];
			SanGuo.DB.Skill tempskill = SkillItemComponent.HandleInfo(role).curskill;
			if( tempskill != null )
				prename = Game.GetLanguageByKey(tempskill.NameID);
		}

		// leveLimitSkillPOS 0 means no level requirement on another skill.
		if (data.leveLimitSkillPOS != 0)
		{
			ispreLevelLack = data.preLevelLimit <= proxy.roleSkillDic[data.leveLimitSkillPOS].level? true : false;
		}
		else
		{
			ispreLevelLack = true;
		}
		
		if (data.stree.PrePositionID == 0)
		{
			isPreSkillActive = true;
		}
		else
		{
			isPreSkillActive = role.level > 0 ? true : false;
		}

		if (isclick)
		{
			isUpdate = false;
			
			if ( isupPointLack  && ispreLevelLack  && isPreSkillActive  && isroleLevelLack )
			{
				isUpdate = true;

				if (data.level == 0)
				{
					Game.GetAudioManager().PlayUIAudio(700011);
				}
				else
				{
					Game.GetAudioManager().PlayUIAudio(700021);
				}

				

				// Cost is taken from both the local and the proxy balance, e.g. 5 points and a
				// cost of 2 leave 3, then changeSkill's level, state and tree are copied into the
				// current entry.
				upPointCount -= data.curUsePoint;
				proxy.giftPointCount -= data.curUsePoint;
                roleskilllist[curUPSkillPos - 1].level = changeSkill.level;
				roleskilllist[curUPSkillPos - 1].openSate = changeSkill.openSate;
				roleskilllist[curUPSkillPos - 1].skilltree = changeSkill.skilltree;
				RefreshUIData();
			}
			else if(!isPreSkillActive)
			{
				Game.GetAudioManager().PlayUIAudio(1002);
				Facade.Instance.SendNotification(NotificationName.NOTIFI_ERROR_TIP,string.Format(Game.GetLanguageByKey("Des0xB10004"),prename,"1"));
			}
			else if( isPreSkillActive && !isroleLevelLack )
			{
				Game.GetAudioManager().PlayUIAudio(1002);
				Facade.Instance.SendNotification(NotificationName.NOTIFI_ERROR_TIP,Game.GetLanguageByKey("Des0xB10002"));
			}
			else if( isPreSkillActive && isroleLevelLack && !isupPointLack )
			{
				Game.GetAudioManager().PlayUIAudio(1002);
				Facade.Instance.SendNotification(NotificationName.NOTIFI_ERROR_TIP,Game.GetLanguageByKey("Des0xB10003"));
			}
			else
			{
				Game.GetAudioManager().PlayUIAudio(1002);
				Facade.Instance.SendNotification(NotificationName.NOTIFI_ERROR_TIP,string.Format(Game.GetLanguageByKey("Des0xB10004"),prename,data.preLevelLimit.ToString()));
			}

			return isUpdate;
		}
		else if (isupPointLack && ispreLevelLack && isPreSkillActive && isroleLevelLack)
		{
			return true;
		}

		return false;
	}
	
	/// <summary>
	/// Redraws the upgraded item, then for each follow-up PositionID present in this tree sets a
	/// closed entry to ACTIVE and redraws it, so learning a skill unlocks its successors.
	/// </summary>
	public void RefreshUIData()
	{
		skillItem[curUPSkillPos-1].GetComponent<SkillItemComponent>().ShowSkillItem(roleskilllist[curUPSkillPos-1]);
		
		List<int> nextID = roleskilllist[curUPSkillPos-1].skilltree.PostPositionID;
		
		if (nextID != null)
		{
			for(int i=0;i < nextID.Count ;++i)
			{
				int jd = nextID[i];
				if (jd!= 0)
				{
					if ( item_skillPoslist.ContainsKey(jd))
					{
						int pos = item_skillPoslist[jd];
						if(roleskilllist[pos-1].openSate == 0)
						{
							roleskilllist[pos-1].openSate = SkillTreeProxy.RoleSkill.OpenSate.ACTIVE;
						}
						skillItem[pos-1].GetComponent<SkillItemComponent>().ShowSkillItem(roleskilllist[pos-1]);
					}
				}
			}	
		}
		
		SkillInfoWndComponent comp = skillInfoWnd.GetComponent<SkillInfoWndComponent>();
		comp.ShowSkillInfo(roleskilllist[curUPSkillPos-1],curUPSkillPos);
		comp.PlayEff();
		
		SkillTreeProxy proxy = Facade.Instance.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
		skillBook.text = string.Format("[b]" + upPointCount);
		// At zero points every item is redrawn.
		if (upPointCount == 0)
		{
			for(int i=0;i<skillItem.Count;++i)
			{
				skillItem[i].GetComponent<SkillItemComponent>().ShowSkillItem(roleskilllist[i]);
			}
		}
	}

	
	#region NG導
	
	public void GuideOnClickGift()
	{
		OnClickGiftBtn(giftBtn2);
	}
	
	/// <summary>
	/// Tutorial shortcut fixed to position 4, which is roleskilllist[3].
	/// </summary>
	public void GuideOnClickItem()
	{
		NGUITools.SetActive(skillInfoWnd, true);
        curUPSkillPos = 4;
        skillInfoWnd.GetComponent<SkillInfoWndComponent>().ShowSkillInfo(roleskilllist[4-1],4);
	}

	public void GuideOnClickItem1()
	{
		NGUITools.SetActive(skillInfoWnd, true);
        curUPSkillPos = 3;        
        skillInfoWnd.GetComponent<SkillInfoWndComponent>().ShowSkillInfo(roleskilllist[3-1],3);        
	}

	/// <summary>
	/// pos is a PositionID, turned into a 1-based index through item_skillPoslist.
	/// </summary>
	public void GuideOnClickItem(int pos)
	{
		NGUITools.SetActive(skillInfoWnd, true);
		curUPSkillPos = item_skillPoslist[pos];		
		skillInfoWnd.GetComponent<SkillInfoWndComponent>().ShowSkillInfo(roleskilllist[item_skillPoslist[pos] - 1],curUPSkillPos);        
	}		

	/// <summary>
	/// Acts only while the info panel is visible.
	/// </summary>
	public void GuideLevelUp()
	{
		if (skillInfoWnd.activeSelf)
		{
			skillInfoWnd.GetComponent<SkillInfoWndComponent>().OnClickUPBtn(null);
		}
	}

	public void CloseSkillInfoWnd()
	{
		if (skillInfoWnd.activeSelf)
		{
			skillInfoWnd.SetActive(false);
		}
	}

	/// <summary>
	/// Same as OnClickItem for a 1-based position, but it leaves curUPSkillPos unchanged.
	/// </summary>
	public void ClickNeedSkillHole(int pos)
	{
		GameObject skillObj  = skillItem[pos - 1];
		SkillItemComponent comp = skillObj.GetComponent<SkillItemComponent>();
		if (comp.isFlash)
		{
			for (int j=0;j<eqskillItem.Count;++j)
			{
				// In flashing mode a learned skill of SkillType 2 is cloned toward each
				// highlighted slot j+1; all highlights and flashing are then cleared.
				if (eqskillItem[j].GetComponent<EqSkillComponent>().isHighLight && comp.roleskill.level > 0 && comp.roleskill.skilltree.SkillType == 2)
				{
					comp.CloneSkillIcon(eqskillItem[j].transform.position,j+1);
				}
				eqskillItem[j].GetComponent<EqSkillComponent>().setEqSkillHighLight(false);
			}
			this.SetAllSkillFlash(false);
		}
		else
		{
			int curpos = 0;
			// The position comes from the object name after "skillItem", so "skillItem5" gives 5.
			int.TryParse(skillObj.name.Substring("skillItem".Length),out curpos);
			NGUITools.SetActive(skillInfoWnd, true);
			skillInfoWnd.GetComponent<SkillInfoWndComponent>().ShowSkillInfo(roleskilllist[curpos - 1],curpos);
		}
	}

	/// <summary>
	/// An open slot toggles its highlight through IsHaveLightEqSkill; clicking a locked slot
	/// cancels the selection.
	/// </summary>
	public void ClickNeedEquipHole(int pos)
	{
		if (roleEqskilllist[pos-1].openSate != 0)
		{
			if (!IsHaveLightEqSkill(pos))
				eqskillItem[pos-1].GetComponent<EqSkillComponent>().isHighLight = true;
		}
		else
		{
			this.CancelAll();
		}
	}

	public void GuideChangeEqSkillList(int skillPosID ,int eqPosID , int type)
	{
		this.SetWillEquipSkillInfo(skillPosID,eqPosID,type);
	}
	
	#endregion
	
	public void SaveUpSkill()
	{
		CheckSendupSkill();
	}
	
	
	public void OnClickItem(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001);
		SkillItemComponent comp = obj.GetComponent<SkillItemComponent>();
        // Set before branching so a later level-up or RefreshUIData targets this item.
        curUPSkillPos = comp.itemID;
		if (comp.isFlash)
		{
			for (int j=0;j<eqskillItem.Count;++j)
			{
				if (eqskillItem[j].GetComponent<EqSkillComponent>().isHighLight && comp.roleskill.level > 0 && comp.roleskill.skilltree.SkillType == 2)
				{
					comp.CloneSkillIcon(eqskillItem[j].transform.position,j+1);
				}
				eqskillItem[j].GetComponent<EqSkillComponent>().setEqSkillHighLight(false);
			}
			this.SetAllSkillFlash(false);
		}
		else
		{
			int curpos = 0;
			int.TryParse(obj.name.Substring("skillItem".Length),out curpos);
		
			NGUITools.SetActive(skillInfoWnd, true);
			// The entry is picked by the number in the object name, while the panel receives
			// itemID as the position.
			skillInfoWnd.GetComponent<SkillInfoWndComponent>().ShowSkillInfo(roleskilllist[curpos - 1],curUPSkillPos);
		}
	}
	
	public void OnClickResetBtn (GameObject obj)
	{		
		Game.GetAudioManager().PlayUIAudio(1001);
		SkillTreeProxy.SendResetRoleSkills();
	}
	
	/// <summary>
	/// Pops the callback pushed in Start and sends pending changes before the window closes.
	/// </summary>
	public void OnClickCloseBtn(GameObject obj)
	{
		Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager().PlayUIAudio(700007);	
				
		CheckSendupSkill();
		Game.GetUIManager().CloseWnd(SkillTreeWnd.NAME ,false);
		
		GuideProxy proxy = Facade.Instance.RetrieveProxy("GuideProxy") as GuideProxy;
		if ( proxy.topForceGuideStep != null  && proxy.topForceGuideStep.guideID  == 101103)
        {
            Facade.Instance.SendNotification(NotificationName.FORCE_GUIED_AFTERACTION_END);
        }
		
	}
	
	/// <summary>
	/// Sends when any slot differs from the proxy list or upskillList is non-empty.
	/// </summary>
	private void CheckSendupSkill()
	{
		bool isupEqSkill =false;
		
		SkillTreeProxy proxy = Facade.Instance.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
		// Loops over the proxy's length, relying on the local list being at least as long, which
		// the copy and padding in ShowSkillTree give.
		for (int i=0;i<proxy.eqSkillList.Count;++i)
		{
			if (eqSkillList[i] != proxy.eqSkillList[i])
			{
				isupEqSkill = true;
				break;
			}
		}
		
		// Padded entries count as a change only when filled: proxy [5] and local [5,0] send
		// nothing, local [5,8] sends.
		if (eqSkillList.Count - proxy.eqSkillList.Count > 0)
		{
			for (int i=proxy.eqSkillList.Count;i<eqSkillList.Count;++i)
			{
				if (eqSkillList[i] != 0)
				{
					isupEqSkill = true;
					break;
				}
			}
		}
		
		if (isupEqSkill || upskillList.Count != 0)
		{
			SkillTreeProxy.SendUpdateRoleSkills(upskillList,eqSkillList,upPointCount);
		}
	}
	
	/// <summary>
	/// Choosing the current gift only plays a sound; another gift first sends pending changes, then
	/// shows a level tip or the confirmation window with the chosen type.
	/// </summary>
	private void OnClickGiftBtn(GameObject obj)
	{
		int type = 0;
		int.TryParse(obj.name,out type);
		
		if (SkillTreeProxy.giftType != type)
		{
			CheckSendupSkill();
		
			SkillGift skillgift = DBStore.instance.getSkillGift(type);
		
			PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as global::PlayerProxy;
		
			if ( proxy.playerBaseInfo.level < skillgift.GiftOpenLv)
			{
				Game.GetAudioManager().PlayUIAudio(1002);
				Facade.Instance.SendNotification(NotificationName.NOTIFI_ERROR_TIP,string.Format(Game.GetLanguageByKey("SkillTree0000024"),skillgift.GiftOpenLv));
			}
			else
			{
				Game.GetAudioManager().PlayUIAudio(1001);
				GameObject sktipswnd = PublicFunction.FindChildByNameInTager(this.gameObject,"TipsWnd");
				if (sktipswnd != null)
				{
					sktipswnd.SetActive(true);
					sktipswnd.GetComponent<SkillTipsWnd>().ShowTips(string.Format(Game.GetLanguageByKey("SkillTree0000025"),Game.GetLanguageByKey(skillgift.Name)),type);
				}
			}
		}
		else
		{
			Game.GetAudioManager().PlayUIAudio(1001);
		}
	}
	
	/// <summary>
	/// Marks the button for giftid 1 to 4 as selected and the rest unselected; other values leave
	/// all buttons as they are.
	/// </summary>
	private void ChangeGiftState(int giftid)
	{
		PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as global::PlayerProxy;
		int nowlevel = proxy.playerBaseInfo.level;
		switch (giftid)
		{
		case 1:
			giftBtn1.GetComponent<SkillGiftBtnItem>().Init(nowlevel,true);
			giftBtn4.GetComponent<SkillGiftBtnItem>().Init(nowlevel,false);
			giftBtn3.GetComponent<SkillGiftBtnItem>().Init(nowlevel,false);
			giftBtn2.GetComponent<SkillGiftBtnItem>().Init(nowlevel,false);
			break;
		case 2:
			giftBtn1.GetComponent<SkillGiftBtnItem>().Init(nowlevel,false);
			giftBtn4.GetComponent<SkillGiftBtnItem>().Init(nowlevel,false);
			giftBtn3.GetComponent<SkillGiftBtnItem>().Init(nowlevel,false);
			giftBtn2.GetComponent<SkillGiftBtnItem>().Init(nowlevel,true);
			break;
		case 3:
			giftBtn1.GetComponent<SkillGiftBtnItem>().Init(nowlevel,false);
			giftBtn4.GetComponent<SkillGiftBtnItem>().Init(nowlevel,false);
			giftBtn3.GetComponent<SkillGiftBtnItem>().Init(nowlevel,true);
			giftBtn2.GetComponent<SkillGiftBtnItem>().Init(nowlevel,false);
			break;
		case 4:
			giftBtn1.GetComponent<SkillGiftBtnItem>().Init(nowlevel,false);
			giftBtn4.GetComponent<SkillGiftBtnItem>().Init(nowlevel,true);
			giftBtn3.GetComponent<SkillGiftBtnItem>().Init(nowlevel,false);
			giftBtn2.GetComponent<SkillGiftBtnItem>().Init(nowlevel,false);
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Returns at the first highlighted slot: if it is pos the highlight ends and a filled slot is
	/// emptied, otherwise the highlight moves to pos. With nothing highlighted, pos is highlighted,
	/// flashing starts and the result is false.
	/// </summary>
	public bool IsHaveLightEqSkill(int pos)
	{
		bool isHave = false;
		int clickCount = 0;
		for (int i=0;i<eqskillItem.Count;++i)
		{
			if (eqskillItem[i].GetComponent<EqSkillComponent>().isHighLight)
			{
				clickCount++;
				if (i.Equals(pos-1))
				{
					eqskillItem[i].GetComponent<EqSkillComponent>().setEqSkillHighLight(false);
					
					if (roleEqskilllist[i].openSate == SkillTreeProxy.RoleEqSkill.OpenSate.FILL)
					{
						int eqCount = 0;
						foreach(byte skillPos in eqSkillList)
						{
							if (skillPos != 0)
							{
								eqCount++;
							}
						}
						// With one equipped skill the removal goes through SetWillEquipSkillInfo,
						// which refuses when only one slot holds a skill.
						if (eqCount == 1)
						{
							SetWillEquipSkillInfo( pos ,0 ,1 );
						}
						else
						{					
							// Otherwise the icon is cloned toward skillItem[6], so at least seven
							// skill items are needed.
							eqskillItem[i].GetComponent<EqSkillComponent>().CloneSkillIcon(skillItem[6].transform.position);
						}
					}
					
					SetAllSkillFlash(false);
				}
				else
				{
					eqskillItem[i].GetComponent<EqSkillComponent>().setEqSkillHighLight(false);
					eqskillItem[pos-1].GetComponent<EqSkillComponent>().setEqSkillHighLight(true);
				}
				isHave = true;
				return isHave;
			}
		}		
		if (clickCount == 0)
		{
			eqskillItem[pos-1].GetComponent<EqSkillComponent>().setEqSkillHighLight(true);
			SetAllSkillFlash(true);
		}
		return isHave;
		
	}

	/// <summary>
	/// While flashing, the reset and gift buttons are disabled and every item shows its flash and
	/// upgrade state for the current gift.
	/// </summary>
	public void SetAllSkillFlash(bool isflash)
	{
		canotReset = isflash;
		resetBtn.isEnabled = ! isflash;
		giftBtn1.collider.enabled = ! isflash;
		giftBtn2.collider.enabled = ! isflash;
		giftBtn3.collider.enabled = ! isflash;
		giftBtn4.collider.enabled = ! isflash;
		
		for (int i=0;i<skillItem.Count;++i)
		{
			skillItem[i].GetComponent<SkillItemComponent>().SetItemFlash(isflash);
			skillItem[i].GetComponent<SkillItemComponent>().setUpSkillState(isflash ,SkillTreeProxy.giftType);
		}
		
	}

	/// <summary>
	/// Clears every slot highlight and ends flashing.
	/// </summary>
	public void CancelAll()
	{
		for (int i=0;i<eqskillItem.Count;++i)
		{
			eqskillItem[i].GetComponent<EqSkillComponent>().setEqSkillHighLight(false);
		}
		
		SetAllSkillFlash(false);
	}
	
	public void OnclickCancelALL(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001);
		CancelAll();		
	}
}
