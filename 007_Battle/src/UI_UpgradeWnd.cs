/*
 * Shows a before-and-after popup once something has been upgraded, filling one of six panel roots:
 * equipment, hero grade, guild position, mount, hero star or artifact star. A caller passes one
 * underscore-separated string to SetUpgradeData. Its first field picks a Show method, which reads
 * proxies and DBStore rows and writes labels and icons. SetUpgradeData then activates the matching
 * panel root and hides the others. Start blocks background clicks for half a second, after which a
 * click on bg closes the window through the UI manager.
 */
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;
using System;

/// <summary>
/// Each Show method writes into one group of the serialized fields below. Where a method looks up
/// children by local path, every row label needs child objects named "Value" and "AddValue".
/// </summary>
public class UI_UpgradeWnd : MonoBehaviour {
	/// <summary>
	/// The header text, set from a language key in each branch of SetUpgradeData.
	/// </summary>
	public UILabel title;
	public Transform icon1;
	public Transform icon2;
	public UILabel name1;
	public UILabel name2;
	public UILabel valueName;
	public UILabel value1;
	public UILabel value2;
	/// <summary>
	/// Background sprite whose click closes the window, but only once SetBox has run.
	/// </summary>
	public UISprite bg;
	public UILabel[] equipName;

	/// <summary>
	/// Panel roots. Each branch of SetUpgradeData activates exactly one of these six and
	/// deactivates the rest. Adding a panel means adding a SetActive call for it in every branch.
	/// </summary>
	public GameObject equip;
	public GameObject hero;
	public GameObject guild;
	public GameObject mount;
	public GameObject heroStar;
    public GameObject artifactUpgradeStar;
	
	//武将面板
	public Transform heroicon1;
	public Transform heroicon2;
	public UILabel heroName1;
	public UILabel heroName2;
	public UILabel heroValueName1;
	public UILabel heroValue1;
	public UILabel heroAddValue1;
	public UILabel heroValueName2;
	public UILabel heroValue2;
	public UILabel heroAddValue2;
	public UILabel heroValueName3;
	public UILabel heroValue3;
	public UILabel heroAddValue3;
	public UILabel heroValueName4;
	public UILabel heroValue4;
	public UILabel heroAddValue4;
	public UILabel heroValueName5;
	public UILabel heroValue5;
	public UILabel heroAddValue5;
	
	//公会面板
	public UILabel guildName1;
	public UILabel guildName2;
	public UILabel guildValueName1;
	public UILabel guildValue1;
	public UILabel guildAddValue1;
	public UILabel guildValueName2;
	public UILabel guildValue2;
	public UILabel guildAddValue2;
	public UILabel guildValueName3;
	public UILabel guildValue3;
	public UILabel guildAddValue3;
	public UILabel guildValueName4;
	public UILabel guildValue4;
	public UILabel guildAddValue4;
	public UILabel guildValueName5;
	public UILabel guildValue5;
	public UILabel guildAddValue5;
	
	//马匹培养
	public UILabel[] mountLabelS;
	public UILabel mountName;
	public FlyStarAnimComponent mountStarS;
	
	//武将星级面板
	public Transform heroStarIcon1;
	public Transform heroStarIcon2;
	/// <summary>
	/// Read by index 0 to 3 in ShowHeroStarUpgrade, so the array must hold at least four labels.
	/// </summary>
	public UILabel[] heroStarLabelS;

    //Artifact
    public Transform artifactIconPar;
    /// <summary>
    /// ShowArtifactStar touches indices 0 to 5 in every case, so six sprites are needed.
    /// </summary>
    public UISprite[] artifactStar;
    public UILabel[] artifactProperty;
    public UILabel artifactSkillUp; 
	
	int starW = 10;
	
	// Use this for initialization
	void Start () {
		// Clearing the handler first, then attaching it after a delay, means a click in the first
		// half second cannot close the popup.
		UIEventListener.Get(bg.gameObject).onClick = null;
		// Invoke finds the method by its string name, so renaming SetBox breaks this call without
		// any compile error.
		Invoke("SetBox",0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnCloseUpgradeWnd (GameObject go) {
		// Closes by the window's registered NAME rather than destroying this object directly.
		Game.GetUIManager().CloseWnd(UpgradeWnd.NAME, false);
	}
	
	void SetBox () {
		UIEventListener.Get(bg.gameObject).onClick = this.OnCloseUpgradeWnd;
	}
	
	/// <summary>
	/// Expected formats: "0_hid_tid_part", "1_hid_gift", "2_newPos_oldPos", "3", "4", "5_hid" and
	/// "6_artifactId". A missing field throws IndexOutOfRangeException, and a non-numeric field
	/// throws FormatException from Parse. An unknown type changes nothing.
	/// </summary>
	public void SetUpgradeData(string value)
	{
		string[] sArray = value.Split('_');
		int type = int.Parse( sArray[0] );
		if(type == 0)
		{		
            Game.GetAudioManager().PlayUIAudio(700022, 0f);
			// Field order for equipment is hero id, then old equipment row id, then slot, which
			// differs from the order of the parameters in ShowEquipUpgrade.
			int tid = int.Parse(sArray[2]);
			int part = int.Parse(sArray[3]);
			int hid = int.Parse(sArray[1]);
		    // The Show method runs before the panel is activated, so its labels are filled while
		    // the panel is still inactive.
		    ShowEquipUpgrade(hid,tid,part);
			equip.gameObject.SetActive(true);
			hero.gameObject.SetActive(false);
			guild.gameObject.SetActive(false);
			heroStar.SetActive(false);
			mount.SetActive(false);
			title.text = Game.GetLanguageByKey("Global00041");
		    artifactUpgradeStar.SetActive(false);
		}
		else if(type == 1)
		{
			int hid = int.Parse(sArray[1]);
			int tid = int.Parse(sArray[2]);
			ShowHeroUpgrade(hid, tid);
			equip.gameObject.SetActive(false);
			hero.gameObject.SetActive(true);
			guild.gameObject.SetActive(false);
			heroStar.SetActive(false);
			mount.SetActive(false);
			title.text = Game.GetLanguageByKey("Global00043");
		    artifactUpgradeStar.SetActive(false);
		}
		else if(type == 2)
		{
			int gid = int.Parse(sArray[1]);
			int oldGid = int.Parse(sArray[2]);
			ShowGuildUpgrade(gid,oldGid);
			equip.gameObject.SetActive(false);
			hero.gameObject.SetActive(false);
			guild.gameObject.SetActive(true);
			heroStar.SetActive(false);
			mount.SetActive(false);
			title.text = Game.GetLanguageByKey("Global00044");
		    artifactUpgradeStar.SetActive(false);
		}
		else if( type == 3 )
		{
            Game.GetAudioManager().PlayUIAudio(700015, 0f);
			// Types 3 and 4 share the mount panel and differ only in which method fills it and
			// which title key they use.
			ShowMountStar();
			equip.gameObject.SetActive(false);
			hero.gameObject.SetActive(false);
			guild.gameObject.SetActive(false);
			mount.SetActive(true);
			heroStar.SetActive(false);
			title.text = Game.GetLanguageByKey("Global00042");
			title.MakePixelPerfect();
		    artifactUpgradeStar.SetActive(false);
		}
		else if( type == 4 )
		{
		    Game.GetAudioManager().PlayUIAudio(700015, 0f);
			ShowMountGrade();
			equip.gameObject.SetActive(false);
			hero.gameObject.SetActive(false);
			guild.gameObject.SetActive(false);
			mount.SetActive(true);
			heroStar.SetActive(false);
			title.text = Game.GetLanguageByKey("Global00045");
			title.MakePixelPerfect();
		    artifactUpgradeStar.SetActive(false);
		}
		else if( type == 5 )
		{
			int hid = int.Parse(sArray[1]);
			ShowHeroStarUpgrade(hid);
			equip.gameObject.SetActive(false);
			hero.gameObject.SetActive(false);
			guild.gameObject.SetActive(false);
			mount.SetActive(false);
			heroStar.SetActive(true);
		    artifactUpgradeStar.SetActive(false);
			title.text = Game.GetLanguageByKey("Global00040");
			title.MakePixelPerfect();
		}
        else if (type == 6)
        {
            // Artifact ids are parsed as ulong because they key HeroArtifactDic, unlike the int
            // ids used by the other types.
            ulong artifactID = ulong.Parse(sArray[1]);
            ShowArtifactUpgradeStar(artifactID);
            equip.gameObject.SetActive(false);
            hero.gameObject.SetActive(false);
            guild.gameObject.SetActive(false);
            mount.SetActive(false);
            heroStar.SetActive(false);
            artifactUpgradeStar.SetActive(true);
            title.text = Game.GetLanguageByKey("Artifact00025");
            title.MakePixelPerfect();
        }
	}
	
	/// <summary>
	/// The first column comes from the gid row and the second from the oldGid row. Gold donation
	/// counts add the same VIP allowance to both rows, so any difference between the columns comes
	/// from the rows alone.
	/// </summary>
	void ShowGuildUpgrade(int gid, int oldGid)
	{
		GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
		VIPProxy vipProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
		GuildMember guildMyCell = DBStore.instance.getGuildMember(gid);
		GuildMember guildOldMyCell = DBStore.instance.getGuildMember(oldGid);
		guildName1.text = Game.GetLanguageByKey(guildMyCell.PositionName);
		guildName2.text = Game.GetLanguageByKey(guildOldMyCell.PositionName);
		guildValueName1.text = Game.GetLanguageByKey("GuildHallUI0057");
		// "[b]" turns on bold and "[-]" closes the previous colour in NGUI label markup.
		guildValue1.text = string.Format("[b]{0}[-]",guildMyCell.GuildDonateCoinNum);
		guildAddValue1.text = string.Format("[b]{0}[-]",guildOldMyCell.GuildDonateCoinNum);
		guildValueName2.text = Game.GetLanguageByKey("GuildHallUI0058");
		guildValue2.text = string.Format("[b]{0}[-]",guildMyCell.GuildDonateGoldNum + vipProxy.GetFunctionNumByVIPLv(VipBase.EnumKeys.VIPBASE_BUYGUILDDONATEGOLDNUM));
		guildAddValue2.text = string.Format("[b]{0}[-]",guildOldMyCell.GuildDonateGoldNum + vipProxy.GetFunctionNumByVIPLv(VipBase.EnumKeys.VIPBASE_BUYGUILDDONATEGOLDNUM));
	}
	
	/// <summary>
	/// oldTid names the equipment row before the upgrade. The row after it comes from that row's
	/// PlateNewID, and both columns are valued at the current level of the item in slot part.
	/// </summary>
	void ShowEquipUpgrade(int hid,int oldTid, int part)
	{
		HeroProxy hpxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		HeroBaseInfo info = hpxy.getHeroBaseInfo((UInt64)hid);
		// The equipment the hero currently wears in slot part. If no slot matches, Find returns
		// null and the level read below throws.
		EquipmentBaseInfo equip = info.equipBaseInfo.Find(s => s.pos == part);
		Equip oldEquip = DBStore.instance.getEquip(oldTid);
		Equip newEquip = DBStore.instance.getEquip(oldEquip.PlateNewID);
		List<UI_EquipGodCast.EquipGod> _equip = new List<UI_EquipGodCast.EquipGod>();
		// A property is listed only if it appears in both the new and the old row. A duplicated id
		// produces one entry for each matching pair.
		for(int i = 0; i < newEquip.PropID.Count; i++)
		{
			for(int j = 0; j < oldEquip.PropID.Count; j++)
			{
				if(oldEquip.PropID[j] == newEquip.PropID[i])
				{
					UI_EquipGodCast.EquipGod g = new UI_EquipGodCast.EquipGod();
					g.property = newEquip.PropID[i];
					// A stat equals its base plus per-level growth times the current level. For
					// example, PropValue 100, LevelValue 5 and level 10 give 150.
					g.value = oldEquip.PropValue[j]+(oldEquip.LevelValue[j]*(int)(equip.level));
					g.addvalue = newEquip.PropValue[i]+(newEquip.LevelValue[i]*(int)(equip.level));
					_equip.Add(g);
				}
			}
		}
		
		// Rows beyond _equip.Count are hidden. Entries beyond equipName.Length are not shown.
		for(int i = 0; i < equipName.Length; i++)
		{
			if(i < _equip.Count)
			{
				GameObject value1 = PublicFunction.GetComponentByLocalPath<Transform>(equipName[i].gameObject,"Value").gameObject;
				GameObject value2 = PublicFunction.GetComponentByLocalPath<Transform>(equipName[i].gameObject,"AddValue").gameObject;
				equipName[i].text = Game.GetLanguageByKey(CommonDefine.PropertyType(_equip[i].property).name);
				value1.GetComponent<UILabel>().text = string.Format("[b]{0}",_equip[i].value);
				value2.GetComponent<UILabel>().text = string.Format("[b]{0}",_equip[i].addvalue);
				equipName[i].gameObject.SetActive(true);
			}
			else
			{
				equipName[i].gameObject.SetActive(false);
			}
		}
		
		GameObject obj1 = Game.GetResourceManager().GetIconByKey(null,oldTid,IconType.EquipIcon,10,IconSize.Fine);
		// Assigning parent directly keeps the icon's world transform, so local position and scale
		// are reset afterwards to fit the slot.
		obj1.transform.parent = icon1;
		obj1.transform.localPosition = Vector3.zero;
		obj1.transform.localScale = Vector3.one;
		obj1.GetComponent<UIIconManager>().SetNewHeroLv((int)equip.level);
		// A non-zero Star appends a coloured "+Star" suffix to the name. For example, Star 3 shows
		// "+3".
		if(DBStore.instance.getEquip(oldTid).Star != 0)
		{
			name1.text = string.Format("[b]{0}[ff6d85]+{1}[-][-]",CommonDefine.NameColor(DBStore.instance.getEquip(oldTid).Colour, Game.GetLanguageByKey(DBStore.instance.getEquip(oldTid).NameID)),
			DBStore.instance.getEquip(oldTid).Star);
		}
		else
		{
			name1.text = string.Format("[b]{0}[-]",CommonDefine.NameColor(DBStore.instance.getEquip(oldTid).Colour, 
			                                                      Game.GetLanguageByKey(DBStore.instance.getEquip(oldTid).NameID)));
		}
		
		// The right-hand icon uses the worn item's own data rather than newEquip, so it shows what
		// the slot now holds.
		GameObject obj2 = Game.GetResourceManager().GetIconByKey(null,equip.equipData.ID,IconType.EquipIcon,10,IconSize.Fine);
		obj2.transform.parent = icon2;
		obj2.transform.localScale = Vector3.one;
		obj2.transform.localPosition = Vector3.zero;
		obj2.GetComponent<UIIconManager>().SetNewHeroLv((int)equip.level);
		if(equip.equipData.Star != 0)
		{
			name2.text = string.Format("[b]{0}[ff6d85]+{1}[-][-]",CommonDefine.NameColor(equip.equipData.Colour, Game.GetLanguageByKey(equip.equipData.NameID)),
			                           equip.equipData.Star);
		}
		else
		{
            name2.text = string.Format("[b]{0}[-]", CommonDefine.NameColor(equip.equipData.Colour, Game.GetLanguageByKey(equip.equipData.NameID)));
		}
	}
	
	/// <summary>
	/// The left column is computed from the oldGift row. The right column reads the hero's current
	/// totals from allProperty.
	/// </summary>
	void ShowHeroUpgrade(int hid, int oldGift)
	{
		HeroProxy hpxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		// The indexer throws KeyNotFoundException when hid is not loaded, unlike the
		// getHeroBaseInfo call used for equipment.
		HeroBaseInfo _info = hpxy.heroBaseInfo[(UInt64)hid];
		HeroGift gift = DBStore.instance.getHeroGift(oldGift);
		
		//气血
		heroValueName1.text = Game.GetLanguageByKey(CommonDefine.PropertyType(23).name);
		// The gift base is scaled by a HeroBase row value and truncated to int. For example, 250 ×
		// 1.5 shows 375.
		heroValue1.text = ((int)(gift.HpBase * DBStore.instance.getHeroBase(1).Value)).ToString();
		heroAddValue1.text = _info.allProperty[CommonDefine.HeroProperty.HpBase].ToString();
		
		//物攻
		heroValueName2.text = Game.GetLanguageByKey(CommonDefine.PropertyType(24).name);
		heroValue2.text = ((int)(gift.PatkBase * DBStore.instance.getHeroBase(2).Value)).ToString();
		heroAddValue2.text = _info.allProperty[CommonDefine.HeroProperty.PatkBase].ToString();
		
		//物防
		heroValueName3.text = Game.GetLanguageByKey(CommonDefine.PropertyType(25).name);
		heroValue3.text = ((int)(gift.PdefBase * DBStore.instance.getHeroBase(3).Value)).ToString();
		heroAddValue3.text = _info.allProperty[CommonDefine.HeroProperty.PdefBase].ToString();
		
		//术防
		heroValueName4.text = Game.GetLanguageByKey(CommonDefine.PropertyType(27).name);
		heroValue4.text = ((int)(gift.MdefBase * DBStore.instance.getHeroBase(5).Value)).ToString();
		heroAddValue4.text = _info.allProperty[CommonDefine.HeroProperty.MdefBase].ToString();
		
		GameObject obj1 = Game.GetResourceManager().GetIconByKey(null,(int)_info.skinID,IconType.HeroIcon,10,IconSize.Thick);
		obj1.transform.parent = heroicon1;
		obj1.transform.localScale = Vector3.one;
		obj1.transform.localPosition = Vector3.zero;
		// Both icons use the same skin, so grade minus one and grade are the only visual
		// difference.
		obj1.GetComponent<UIIconManager>().SetNewHeroQuantity((int)_info.grade-1);
		
		GameObject obj2 = Game.GetResourceManager().GetIconByKey(null,(int)_info.skinID,IconType.HeroIcon,10,IconSize.Thick);
		obj2.transform.parent = heroicon2;
		obj2.transform.localScale = Vector3.one;
		obj2.transform.localPosition = Vector3.zero;
		obj2.GetComponent<UIIconManager>().SetNewHeroQuantity((int)_info.grade);
		
		// Shows heroName1 for the first gift property whose GiftLv equals the current GiftLv, then
		// stops. Any non-matching entry hides it, and if no entry matches it stays hidden.
		if(_info.skinHeroGift.GiftPropId.Count != 0)
		{
			for(int i = 0; i < _info.skinHeroGift.GiftPropId.Count; i ++)
			{
				HeroGiftProp prop = DBStore.instance.getHeroGiftProp(_info.skinHeroGift.GiftPropId[i]);
				if( prop != null )
				{
					if( prop.GiftLv == _info.skinHeroGift.GiftLv )
					{
						string colorName = CommonDefine.SkillColor(4,Game.GetLanguageByKey(prop.NameID));
						string score = string.Empty;
						// The level text is added only when GiftPropLv is non-zero. Otherwise
						// score stays empty and the format keeps a double space.
						if( prop.GiftPropLv != 0 )
						{
							score = Game.GetLanguageByKey("EquipUI000053",prop.GiftPropLv);
						}
						heroName1.text = string.Format("{0} {1} {2}",colorName,score,Game.GetLanguageByKey("LVUPUI1000001"));
						heroName1.gameObject.SetActive(true);
						break;
					}
					else
					{
						heroName1.gameObject.SetActive(false);
					}
				}
				else
				{
					heroName1.gameObject.SetActive(false);
				}
			}
		}
		else
		{
			heroName1.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Does nothing when the hero has 0 stars or when no star row exists for the previous star. The
	/// star row and the hero row are both looked up by skinID.
	/// </summary>
	public void ShowHeroStarUpgrade(int hid)
	{
		HeroProxy hpxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		HeroBaseInfo _info = hpxy.heroBaseInfo[(UInt64)hid];
		Hero heroCell = DBStore.instance.getHero((int)_info.skinID);
		HeroGift gift = DBStore.instance.getHeroGift(heroCell.GiftID);
		// Star minus one is the star before the upgrade, so a hero at 0 stars has no earlier row
		// to compare against.
		if(_info.Star > 0)
		{
			HeroStar star = DBStore.instance.getHeroStarbyHeroIDAndStar((int)_info.skinID, _info.Star - 1);	
			if(star != null)
			{
				GameObject hpValue = PublicFunction.GetComponentByLocalPath<Transform>(heroStarLabelS[0].gameObject,"Value").gameObject;
				GameObject hpAddValue = PublicFunction.GetComponentByLocalPath<Transform>(heroStarLabelS[0].gameObject,"AddValue").gameObject;
				GameObject patkValue = PublicFunction.GetComponentByLocalPath<Transform>(heroStarLabelS[1].gameObject,"Value").gameObject;
				GameObject patkAddValue = PublicFunction.GetComponentByLocalPath<Transform>(heroStarLabelS[1].gameObject,"AddValue").gameObject;
				GameObject pdefValue = PublicFunction.GetComponentByLocalPath<Transform>(heroStarLabelS[2].gameObject,"Value").gameObject;
				GameObject pdefAddValue = PublicFunction.GetComponentByLocalPath<Transform>(heroStarLabelS[2].gameObject,"AddValue").gameObject;
				GameObject mdefValue = PublicFunction.GetComponentByLocalPath<Transform>(heroStarLabelS[3].gameObject,"Value").gameObject;
				GameObject mdefAddValue = PublicFunction.GetComponentByLocalPath<Transform>(heroStarLabelS[3].gameObject,"AddValue").gameObject;
				//气血
				heroStarLabelS[0].GetComponent<UILabel>().text = Game.GetLanguageByKey(CommonDefine.PropertyType(23).name);
				// Growth is stored scaled by 100000. For example, HpBase 200, a base value of 1
				// and HpGrowth 150000 give 200 × 1 × 1.5 = 300.
				hpValue.GetComponent<UILabel>().text = ((int)(gift.HpBase * DBStore.instance.getHeroBase(1).Value*star.HpGrowth/100000.0f)).ToString();
				hpAddValue.GetComponent<UILabel>().text = _info.allProperty[CommonDefine.HeroProperty.HpBase].ToString();
				
				//物攻
				heroStarLabelS[1].GetComponent<UILabel>().text = Game.GetLanguageByKey(CommonDefine.PropertyType(24).name);
				patkValue.GetComponent<UILabel>().text = ((int)(gift.PatkBase * DBStore.instance.getHeroBase(2).Value*star.PatkGrowth/100000.0f)).ToString();
				patkAddValue.GetComponent<UILabel>().text = _info.allProperty[CommonDefine.HeroProperty.PatkBase].ToString();
				
				//物防
				heroStarLabelS[2].GetComponent<UILabel>().text = Game.GetLanguageByKey(CommonDefine.PropertyType(25).name);
				pdefValue.GetComponent<UILabel>().text = ((int)(gift.PdefBase * DBStore.instance.getHeroBase(3).Value*star.PdefGrowth/100000.0f)).ToString();
				pdefAddValue.GetComponent<UILabel>().text = _info.allProperty[CommonDefine.HeroProperty.PdefBase].ToString();
				
				//术防
				heroStarLabelS[3].GetComponent<UILabel>().text = Game.GetLanguageByKey(CommonDefine.PropertyType(27).name);
				mdefValue.GetComponent<UILabel>().text = ((int)(gift.MdefBase * DBStore.instance.getHeroBase(5).Value*star.MdefGrowth/100000.0f)).ToString();
				mdefAddValue.GetComponent<UILabel>().text = _info.allProperty[CommonDefine.HeroProperty.MdefBase].ToString();
				
				GameObject obj1 = Game.GetResourceManager().GetIconByKey(null,(int)_info.skinID,IconType.HeroIcon,10,IconSize.Thick);
				obj1.transform.parent = heroStarIcon1;
				obj1.transform.localScale = Vector3.one;
				obj1.transform.localPosition = Vector3.zero;
				// Both icons keep the same grade and differ only in star count, Star minus one
				// against Star.
				obj1.GetComponent<UIIconManager>().SetNewHeroQuantity((int)_info.grade);
				obj1.GetComponent<UIIconManager>().SetStar(_info.Star-1);
				
				GameObject obj2 = Game.GetResourceManager().GetIconByKey(null,(int)_info.skinID,IconType.HeroIcon,10,IconSize.Thick);
				obj2.transform.parent = heroStarIcon2;
				obj2.transform.localScale = Vector3.one;
				obj2.transform.localPosition = Vector3.zero;
				obj2.GetComponent<UIIconManager>().SetNewHeroQuantity((int)_info.grade);
				obj2.GetComponent<UIIconManager>().SetStar((int)_info.Star);
			}
		}
	}
	
	/// <summary>
	/// Compares the previous star's growth rates with the current star's rates. Both are applied to
	/// the training power of the current grade.
	/// </summary>
	void ShowMountStar()
	{
		MountProxy pMount = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;
		MountsStar star = DBStore.instance.getMountsStar((int)pMount.mountBaseInfo.DWStar);
		MountsStar preStar = DBStore.instance.getMountsStar((int)pMount.mountBaseInfo.DWStar-1);
		MountsTrain train = DBStore.instance.getMountsTrain((int)pMount.mountBaseInfo.DWGrade);
		Dictionary<CommonDefine.HeroProperty,int> dic1 = new Dictionary<CommonDefine.HeroProperty, int>();
		Dictionary<CommonDefine.HeroProperty,int> dic2 = new Dictionary<CommonDefine.HeroProperty, int>();
		Dictionary<CommonDefine.HeroProperty,int> dic3 = new Dictionary<CommonDefine.HeroProperty, int>();
		mountName.text = Game.GetLanguageByKey("MountText00000101");
		// dic3 sums the training power per property, so a repeated id adds up. It then acts as a
		// filter for which properties are shown.
		for(int i = 0; i < train.Power.Count; i++)
		{
			if(dic3.ContainsKey((CommonDefine.HeroProperty)train.Power[i].id))
			{
				dic3[(CommonDefine.HeroProperty)train.Power[i].id] += train.Power[i].count;
			}
			else
			{
				dic3.Add((CommonDefine.HeroProperty)train.Power[i].id, train.Power[i].count);
			}
		}
		// For star rates, a repeated id overwrites the earlier value, so the last entry wins. This
		// differs from the summing in dic3.
		for(int i = 0; i < star.GrowthRate.Count; i++)
		{
			if(dic3.ContainsKey((CommonDefine.HeroProperty)star.GrowthRate[i].id))
			{
				if(dic1.ContainsKey((CommonDefine.HeroProperty)star.GrowthRate[i].id))
				{
					dic1[(CommonDefine.HeroProperty)star.GrowthRate[i].id] = star.GrowthRate[i].count;
				}
				else
				{
					dic1.Add((CommonDefine.HeroProperty)star.GrowthRate[i].id, star.GrowthRate[i].count);
				}
			}
		}
		// If DWStar is 0, the row for -1 is fetched. The loop below reads preStar.GrowthRate,
		// which assumes that row exists.
		for(int i = 0; i < preStar.GrowthRate.Count; i++)
		{
			if(dic3.ContainsKey((CommonDefine.HeroProperty)preStar.GrowthRate[i].id))
			{
				if(dic2.ContainsKey((CommonDefine.HeroProperty)preStar.GrowthRate[i].id))
				{
					dic2[(CommonDefine.HeroProperty)preStar.GrowthRate[i].id] = preStar.GrowthRate[i].count;
				}
				else
				{
					dic2.Add((CommonDefine.HeroProperty)preStar.GrowthRate[i].id, preStar.GrowthRate[i].count);
				}
			}
		}
		
		// Rows are laid out in enum value order, because Enum.GetValues returns values sorted by
		// magnitude, not in table order.
		Type p = typeof(CommonDefine.HeroProperty);
		Array values = Enum.GetValues(p);
		int count = 0;
		for(int i = 0; i < values.Length; i++)
		{
			// The enum value 99 is always skipped, as is any property without training power.
			if((int)values.GetValue(i) != 99 && dic3.ContainsKey((CommonDefine.HeroProperty)(int)values.GetValue(i)))
			{
				// For example, a training power of 1000 gives a train_rate of 0.01.
				float train_rate = dic3[(CommonDefine.HeroProperty)(int)values.GetValue(i)] / 100000.0f;
				if(dic2.ContainsKey((CommonDefine.HeroProperty)(int)values.GetValue(i)))
				{
					GameObject value1 = PublicFunction.GetComponentByLocalPath<Transform>(mountLabelS[count].gameObject,"Value").gameObject;
					GameObject value2 = PublicFunction.GetComponentByLocalPath<Transform>(mountLabelS[count].gameObject,"AddValue").gameObject;
					mountLabelS[count].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)values.GetValue(i)).mountName);
					if(dic1.ContainsKey((CommonDefine.HeroProperty)(int)values.GetValue(i)))
					{
						// With a new rate of 150000, an old rate of 120000 and a train_rate of
						// 0.01, this shows "1.5 (name+300)". The gain is 1500 minus 1200, each
						// side truncated separately, while Value shows 1.2.
						value2.GetComponent<UILabel>().text = string.Format("[b]{0} ({1}+{2})",dic1[(CommonDefine.HeroProperty)(int)values.GetValue(i)]/100000.0f,
						                                                     Game.GetLanguageByKey(CommonDefine.PropertyType((int)values.GetValue(i)).name),
						                                                      (int)(dic1[(CommonDefine.HeroProperty)(int)values.GetValue(i)] * train_rate) - 
						                                                     (int)(dic2[(CommonDefine.HeroProperty)(int)values.GetValue(i)] * train_rate));
						value1.GetComponent<UILabel>().text = string.Format("[b]{0}",dic2[(CommonDefine.HeroProperty)(int)values.GetValue(i)]/100000.0f);
					}
					else
					{
						value2.GetComponent<UILabel>().text = string.Format("[b]{0}",0);
						value1.GetComponent<UILabel>().text = string.Format("[b]{0}",0);
					}
					count++;
				}
				else
				{
					// A property that only the current star has shows its scaled power in Value
					// and 0 in AddValue. It uses the plain name, not mountName.
					if(dic1.ContainsKey((CommonDefine.HeroProperty)(int)values.GetValue(i)))
					{
						GameObject value1 = PublicFunction.GetComponentByLocalPath<Transform>(mountLabelS[count].gameObject,"Value").gameObject;
						GameObject value2 = PublicFunction.GetComponentByLocalPath<Transform>(mountLabelS[count].gameObject,"AddValue").gameObject;
						mountLabelS[count].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)values.GetValue(i)).name);
						value1.GetComponent<UILabel>().text = string.Format("[b]{0}",(int)(dic1[(CommonDefine.HeroProperty)(int)values.GetValue(i)] * train_rate));
						value2.GetComponent<UILabel>().text = string.Format("[b]{0}",0);
						count++;
					}
				}
			}
		}
		// Unused rows are deactivated here. Nothing in this method reactivates them.
		for(int i = count; i < mountLabelS.Length;i++)
		{
			mountLabelS[i].gameObject.SetActive(false);
		}
		// Plays the star animation for the new star count after the rows are laid out.
		mountStarS.ShowMountStar((int)pMount.mountBaseInfo.DWStar);
	}
	
	/// <summary>
	/// Compares the training power of the previous grade with the current grade. Both sides are
	/// scaled by the current star's growth rate.
	/// </summary>
	void ShowMountGrade()
	{
		MountProxy pMount = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;
		MountsStar star = DBStore.instance.getMountsStar((int)pMount.mountBaseInfo.DWStar);
		MountsTrain train = DBStore.instance.getMountsTrain((int)pMount.mountBaseInfo.DWGrade);
		MountsTrain preTrain = DBStore.instance.getMountsTrain((int)pMount.mountBaseInfo.DWGrade-1);
		Dictionary<CommonDefine.HeroProperty,int> dic1 = new Dictionary<CommonDefine.HeroProperty, int>();
		Dictionary<CommonDefine.HeroProperty,int> dic2 = new Dictionary<CommonDefine.HeroProperty, int>();
		Dictionary<CommonDefine.HeroProperty,int> dic3 = new Dictionary<CommonDefine.HeroProperty, int>();
		mountName.text = Game.GetLanguageByKey("MountsUI00000002");
		// Current star rates by property. A repeated id overwrites, so the last one wins.
		for(int i = 0; i < star.GrowthRate.Count; i++)
		{
			if(dic3.ContainsKey((CommonDefine.HeroProperty)star.GrowthRate[i].id))
			{
					dic3[(CommonDefine.HeroProperty)star.GrowthRate[i].id] = star.GrowthRate[i].count;
			}
			else
			{
				dic3.Add((CommonDefine.HeroProperty)star.GrowthRate[i].id, star.GrowthRate[i].count);
			}
		}
		
		for(int i = 0; i < train.Power.Count; i++)
		{
			// A property without a star rate keeps a multiplier of 1.0, so its raw power is shown.
			float p = 1.0f;
			if(dic3.ContainsKey((CommonDefine.HeroProperty)train.Power[i].id))
			{
				p = dic3[(CommonDefine.HeroProperty)train.Power[i].id]/100000.0f;				
			}
			
			if(dic1.ContainsKey((CommonDefine.HeroProperty)train.Power[i].id))
			{
				// For example, a count of 500 with a rate of 120000 gives p = 1.2 and adds 600.
				dic1[(CommonDefine.HeroProperty)train.Power[i].id] += (int)(train.Power[i].count * p);
			}
			else
			{
				dic1.Add((CommonDefine.HeroProperty)train.Power[i].id, (int)(train.Power[i].count * p));
			}
		}
		
		// If DWGrade is 0, the training row for -1 is fetched. The loop assumes that row exists.
		for(int i = 0; i < preTrain.Power.Count; i++)
		{
			float p = 1.0f;
			if(dic3.ContainsKey((CommonDefine.HeroProperty)preTrain.Power[i].id))
			{
				p = dic3[(CommonDefine.HeroProperty)preTrain.Power[i].id]/100000.0f;				
			}
			if(dic2.ContainsKey((CommonDefine.HeroProperty)preTrain.Power[i].id))
			{
				// Repeated properties in the previous grade are summed.
				dic2[(CommonDefine.HeroProperty)preTrain.Power[i].id] += (int)(preTrain.Power[i].count * p);
				
			}
			else
			{
				dic2.Add((CommonDefine.HeroProperty)preTrain.Power[i].id, (int)(preTrain.Power[i].count * p));
			}
		}
		
		Type p1 = typeof(CommonDefine.HeroProperty);
		Array values = Enum.GetValues(p1);
		int count = 0;
		for(int i = 0; i < values.Length; i++)
		{
			// Properties from the previous grade come first in enum order, showing old and new
			// values or 0 for new. Properties only in the current grade follow, showing 0 and then
			// new.
			if(dic2.ContainsKey((CommonDefine.HeroProperty)(int)values.GetValue(i)))
			{
				// mountLabelS must hold as many rows as there are properties matched here, or the
				// index runs past the array.
				GameObject value1 = PublicFunction.GetComponentByLocalPath<Transform>(mountLabelS[count].gameObject,"Value").gameObject;
				GameObject value2 = PublicFunction.GetComponentByLocalPath<Transform>(mountLabelS[count].gameObject,"AddValue").gameObject;
				mountLabelS[count].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)values.GetValue(i)).name);
				value1.GetComponent<UILabel>().text = string.Format("[b]{0}",dic2[(CommonDefine.HeroProperty)(int)values.GetValue(i)]);	
				if(dic1.ContainsKey((CommonDefine.HeroProperty)(int)values.GetValue(i)))
				{

					value2.GetComponent<UILabel>().text = string.Format("[b]{0}",dic1[(CommonDefine.HeroProperty)(int)values.GetValue(i)]);						
				}
				else
				{
					value2.GetComponent<UILabel>().text = string.Format("[b]{0}",0);	
				}
				count++;
			}
			else if(dic1.ContainsKey((CommonDefine.HeroProperty)(int)values.GetValue(i)))
			{
				GameObject value1 = PublicFunction.GetComponentByLocalPath<Transform>(mountLabelS[count].gameObject,"Value").gameObject;
				GameObject value2 = PublicFunction.GetComponentByLocalPath<Transform>(mountLabelS[count].gameObject,"AddValue").gameObject;
				mountLabelS[count].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)values.GetValue(i)).name);
				value2.GetComponent<UILabel>().text = string.Format("[b]{0}",dic1[(CommonDefine.HeroProperty)(int)values.GetValue(i)]);
				value1.GetComponent<UILabel>().text = string.Format("[b]{0}",0);	
				count++;
			}
		}
		for(int i = count; i < mountLabelS.Length;i++)
		{
			mountLabelS[i].gameObject.SetActive(false);
		}
	}

    /// <summary>
    /// Does nothing unless the artifact is in HeroArtifactDic. The left column is rebuilt for the
    /// previous star, and the right column is the artifact's current StarPro.
    /// </summary>
    void ShowArtifactUpgradeStar(ulong artifactID)
    {
        ArtifactProxy artifactProxy = Facade.Instance.RetrieveProxy(ArtifactProxy.NAME) as ArtifactProxy;
        if (artifactProxy.HeroArtifactDic.ContainsKey(artifactID))
        {
            ArtifactProxy.EquipBase artifact = artifactProxy.HeroArtifactDic[artifactID];

            // The star row for dwStar minus one supplies the pre-upgrade rates. It also supplies
            // the pre-upgrade skill checked below.
            ArtifactStar star = DBStore.instance.getArtifactStarbyTypeAndStar((int)artifact.Artifact.StarId, (int)artifact.ServerEquipInfo.dwStar - 1);
            ArtifactProxy.EquipBase preArtifact = new ArtifactProxy.EquipBase();
            Dictionary<CommonDefine.HeroProperty, int> strenDic = new Dictionary<CommonDefine.HeroProperty, int>();
            // CalculateStarPro is called on a fresh EquipBase, so the result depends only on the
            // arguments. These are the current strengthening stats with the previous star row. The
            // empty dictionary created just above is replaced by the result.
            strenDic = preArtifact.CalculateStarPro(artifact.StrengthenPro, star, artifact.Artifact);
            // Row order follows the key order of the StarPro dictionary.
            List<CommonDefine.HeroProperty> property = new List<CommonDefine.HeroProperty>(artifact.StarPro.Keys);

            GameObject obj1 = Game.GetResourceManager().GetIconByKey(null, (int)artifact.Artifact.Id, IconType.ItemIcon, 10, IconSize.Thick);
            obj1.transform.parent = artifactIconPar;
            obj1.transform.localScale = Vector3.one;
            obj1.transform.localPosition = Vector3.zero;
            obj1.GetComponent<UIIconManager>().SetStar((int)artifact.ServerEquipInfo.dwStar);

            for (int i = 0; i < artifactProperty.Length; i++)
            {
                if (i < property.Count)
                {
                    UILabel proLabel1 = PublicFunction.GetComponentByLocalPath<UILabel>(artifactProperty[i].gameObject, "Value");
                    UILabel proLabel2 = PublicFunction.GetComponentByLocalPath<UILabel>(artifactProperty[i].gameObject, "AddValue");
                    artifactProperty[i].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)property[i]).name);
                    // A property missing from the previous result shows "+0".
                    proLabel1.text = string.Format("[b]+{0}", 0);
                    if (strenDic.ContainsKey(property[i]))
                    {
                        proLabel1.text = string.Format("[b]+{0}", strenDic[property[i]]);
                    }

                    proLabel2.text = string.Format("[b]+{0}", artifact.StarPro[property[i]]);
                    artifactProperty[i].gameObject.SetActive(true);
                }
                else
                {
                    artifactProperty[i].gameObject.SetActive(false);
                }
            }

            // The skill line is written only when the current star grants a skill. It is written
            // when that skill's level differs from the previous star's first skill, or when the
            // previous star listed none. Otherwise artifactSkillUp keeps whatever text it already
            // had.
            if (artifact.Star.SkillId.Count > 0)
            {
                Skill skillCell = DBStore.instance.getSkill(artifact.Star.SkillId[0]);
                if (star.SkillId.Count > 0)
                {
                    Skill preSkillCell = DBStore.instance.getSkill(star.SkillId[0]);
                    if (preSkillCell != null && skillCell != null && preSkillCell.SkillLevel != skillCell.SkillLevel)
                    {
                        artifactSkillUp.text = Game.GetLanguageByKey("Artifact00068", Game.GetLanguageByKey(skillCell.NameID), skillCell.SkillLevel);
                    }
                }
                else
                {
                    if (skillCell != null)
                    {
                        artifactSkillUp.text = Game.GetLanguageByKey("Artifact00068", Game.GetLanguageByKey(skillCell.NameID), skillCell.SkillLevel);
                    }
                }

            }

        }
    }

    /// <summary>
    /// Repositions the sprites through SetStar, then shows the first star sprites and hides the
    /// rest. A value outside 0 to 6 only repositions them.
    /// </summary>
    void ShowArtifactStar(int star)
    {
        SetStar(artifactStar, star, 10);
        switch (star)
        {
            case 0:
                artifactStar[0].gameObject.SetActive(false);
                artifactStar[1].gameObject.SetActive(false);
                artifactStar[2].gameObject.SetActive(false);
                artifactStar[3].gameObject.SetActive(false);
                artifactStar[4].gameObject.SetActive(false);
                artifactStar[5].gameObject.SetActive(false);
                break;
            case 1:
                artifactStar[0].gameObject.SetActive(true);
                artifactStar[1].gameObject.SetActive(false);
                artifactStar[2].gameObject.SetActive(false);
                artifactStar[3].gameObject.SetActive(false);
                artifactStar[4].gameObject.SetActive(false);
                artifactStar[5].gameObject.SetActive(false);
                break;
            case 2:
                artifactStar[0].gameObject.SetActive(true);
                artifactStar[1].gameObject.SetActive(true);
                artifactStar[2].gameObject.SetActive(false);
                artifactStar[3].gameObject.SetActive(false);
                artifactStar[4].gameObject.SetActive(false);
                artifactStar[5].gameObject.SetActive(false);
                break;
            case 3:
                 artifactStar[0].gameObject.SetActive(true);
                 artifactStar[1].gameObject.SetActive(true);
                 artifactStar[2].gameObject.SetActive(true);
                artifactStar[3].gameObject.SetActive(false);
                artifactStar[4].gameObject.SetActive(false);
                artifactStar[5].gameObject.SetActive(false);
                break;
            case 4:
                artifactStar[0].gameObject.SetActive(true);
                artifactStar[1].gameObject.SetActive(true);
                artifactStar[2].gameObject.SetActive(true);
                artifactStar[3].gameObject.SetActive(true);
                artifactStar[4].gameObject.SetActive(false);
                artifactStar[5].gameObject.SetActive(false);
                break;
            case 5:
                artifactStar[0].gameObject.SetActive(true);
                artifactStar[1].gameObject.SetActive(true);
                artifactStar[2].gameObject.SetActive(true);
                artifactStar[3].gameObject.SetActive(true);
                artifactStar[4].gameObject.SetActive(true);
                artifactStar[5].gameObject.SetActive(false);
                break;
            case 6:
                artifactStar[0].gameObject.SetActive(true);
                artifactStar[1].gameObject.SetActive(true);
                artifactStar[2].gameObject.SetActive(true);
                artifactStar[3].gameObject.SetActive(true);
                artifactStar[4].gameObject.SetActive(true);
                artifactStar[5].gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Works only when starSum is between 1 and starObj.Length minus 1, and it moves every sprite,
    /// not just the visible ones. The step is the first sprite's width plus half the gap w, with
    /// the gap halved by integer division.
    /// </summary>
    void SetStar(UISprite[] starObj, int starSum, int w)
    {
        if (starSum > 0 && starSum < starObj.Length)
        {
            if (starSum % 2 != 0)
            {
                // For an odd count, the start is the step times half the count. With width 20, w
                // 10 and starSum 3, the step is 25, x is -25, and positions are -26, -1 and 24,
                // because "* i-1" evaluates as (step × i) − 1.
                int x = (-(starSum / 2) * (starObj[0].width + w / 2));
                for (int i = 0; i < starObj.Length; i++)
                {
                    starObj[i].transform.localPosition = new Vector3(x + (starObj[0].width + w / 2) * i-1, 0);
                }
            }
            else
            {

                // For an even count, the start uses the full gap. With width 20, w 10 and starSum
                // 2, x is -30 / 2 × 1 = -15 and positions are -16, 9 and so on with a step of 25.
                int x = -(starObj[0].width + w) / 2 * (starSum / 2);
                for (int i = 0; i < starObj.Length; i++)
                {
                    starObj[i].transform.localPosition = new Vector3(x + (starObj[0].width + w / 2) * i-1, 0);
                }
            }
        }
    }
}
