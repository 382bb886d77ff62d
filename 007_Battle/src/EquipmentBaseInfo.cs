/*
 * Builds a client-side snapshot of one equipped item from a server EquipKV record, combining table
 * data from DBStore with player and bag state fetched through the Facade proxies. The main
 * constructor fills the quench lines and gem slots first, then derives each action flag and the
 * property breakdown from them. Per-source property dictionaries are computed separately and then
 * merged into allProperty, from which the combat score is taken. Player-level thresholds from the
 * equip-base table are applied last and override flags already computed.
 */
using System;
using System.Collections.Generic;

using SanGuo.DB;
using SanGuo.Protocol;

using CALNEREN.Patterns;

public class EquipmentBaseInfo
{
	public int tid;
	/// <summary>
	/// Average quench percentage on a 0 to 100 scale, rounded to one decimal by AverageQuench.
	/// </summary>
	public float percent;
	public uint level;
	public int pos;
	public bool quenchBl;
	public bool intensifyBl;
	public bool godCastBl;
	public bool gemUpgradeBl;
	public bool gemInlayBl;
	public List<QuenchesData> quenches = new List<QuenchesData>();
	public List<uint> gem = new List<uint>();
	/// <summary>
	/// Starts with three slots because the constructor writes gem results by stone index instead of
	/// appending.
	/// </summary>
	public List<bool> gemUpgrade = new List<bool>(){false,false,false};
	public List<uint> keys = new List<uint>() {0,0,0};
	public float equipFighing;
	public bool equipLook;
	public bool quenchesBl;

	public SanGuo.DB.Equip equipData = new SanGuo.DB.Equip ();
	/// <summary>
	/// Holds one entry per quench line: 0 by default, 1 for each index the server listed in
	/// serverStates.
	/// </summary>
	public List<byte> states = new List<byte>();
	
	public Dictionary<CommonDefine.HeroProperty,int> allProperty = new Dictionary<CommonDefine.HeroProperty,int>();
	public Dictionary<CommonDefine.HeroProperty,int> basisProperty = new Dictionary<CommonDefine.HeroProperty,int>();
	public Dictionary<CommonDefine.HeroProperty,int> addProperty = new Dictionary<CommonDefine.HeroProperty,int>();
	public Dictionary<CommonDefine.HeroProperty,int> concealProperty = new Dictionary<CommonDefine.HeroProperty,int>();
	public Dictionary<CommonDefine.HeroProperty,int> quenchesProperty = new Dictionary<CommonDefine.HeroProperty,int>();
	public Dictionary<CommonDefine.HeroProperty,int> gemProperty = new Dictionary<CommonDefine.HeroProperty,int>();
	
	/// <summary>
	/// Order matters here: states must get one slot per quench line before serverStates indices are
	/// written into it, and allProperty can only be merged after the five per-source dictionaries
	/// exist.
	/// </summary>
	public EquipmentBaseInfo (SanGuo.Protocol.EquipKV info,int heroLevel, List<byte> serverStates)
	{
		pos = (int)info.pos;
		tid = (int)info.equipment.tid;
		level = info.equipment.level;
		equipData = DBStore.instance.getEquip (tid);
		for (int i = 0; i < info.equipment.quenches.Count; i++) {
			quenches.Add (SetQuenchesData(info.equipment.quenches[i],equipData));
			states.Add(0);
		}
		
		for (int j = 0; j < serverStates.Count; j++) {
			// Each value in serverStates is an index into states, not a flag, so it marks that
			// quench line as 1.
			states[serverStates[j]] = 1;
		}
		quenchBl = JudgeQuench (tid, quenches);
		intensifyBl = JudgeIntensify ((int)level, tid, heroLevel);
		godCastBl = JudgeGodCast ((int)level, heroLevel, tid);
		for (int i = 0; i < info.equipment.stones.Count; i++) {
			gem.Add(info.equipment.stones[i]);
			// A zero stone id is an empty slot and never counts as upgradable.
			if(info.equipment.stones[i] != 0)
			{
				gemUpgrade[i] = JudgeGemUpgrade((int)info.equipment.stones[i]);
			}
			else
			{
				gemUpgrade[i] = false;
			}
		}
		percent = AverageQuench (quenches);
		basisProperty = CalculateEquipmentBasisProperty (equipData);
		addProperty = CalculateEquipmentAddProperty ((int)level, equipData);
		concealProperty = CalculateEquipmentConcealProperty ((int)level, equipData);
		quenchesProperty = CalculateEquipmentQuenchesProperty (quenches);
		gemProperty = CalculateEquipmentGemProperty (gem);
		allProperty = CalculateEquipmentAllProperty (basisProperty, addProperty, concealProperty, quenchesProperty,gemProperty);
		equipFighing = CommonDefine.ComputeFight (allProperty);
	
		gemInlayBl = IfGemInlay (gem, tid); 
		quenchesBl = IfQuenches (quenches, tid);
		gemUpgradeBl = ifGemUpgrade (gemUpgrade,tid);

		// These player-level gates run after the Judge and If methods and can only turn flags off.
		// Equip-base rows 11, 12 and 13 gate god cast, quench, and gem actions respectively.
		Facade facade = Facade.Instance;
		PlayerProxy proxy_player = facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		if(proxy_player.level < DBStore.instance.getEquipBase(11).Value)
		{
			godCastBl = false;
		}
		if(proxy_player.level < DBStore.instance.getEquipBase(12).Value)
		{
			quenchesBl = false;
			quenchBl = false;
		}
		if(proxy_player.level < DBStore.instance.getEquipBase(13).Value)
		{
			gemInlayBl = false;
			gemUpgradeBl = false;
		}
		equipLook = EquipLook ((int)info.pos);
	}
	
	/// <summary>
	/// Leaves every field at its initializer value, with empty dictionaries and lists and preset
	/// gem and key slots.
	/// </summary>
	public EquipmentBaseInfo ()
	{
	}

	/// <summary>
	/// Returns true when at least one gem slot is empty and the bag holds any item of GEM type.
	/// Parts numbered 4 or below are excluded.
	/// </summary>
	public bool IfGemInlay(List<uint> gem, int tid)
	{
		bool bl = false;
		bool b2 = false;
		bool b4 = false;
		
		for (int i = 0; i < gem.Count; i++) {
			if(gem[i] == 0)
			{
				b2 = true;
			}
		}
		Facade facade = Facade.Instance;
		PlayerBagProxy proxy_bag = facade.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		foreach (var pair in proxy_bag.packItems) {
						if(pair.Value.clientInfo.ItemType == (int)PlayerBagProxy.BagItemType.GEM)
						{
							b4 = true;
						}
				}
		if ((b2 && b4)) 
		{
			bl = true;
		}
		
		if (DBStore.instance.getEquip(tid).Part <= 4) {
			bl = false;		
		}
		
		PlayerProxy proxy_player = facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		
		return bl;
		
	}
	
	public bool IfQuenches(List<QuenchesData> quenches, int tid)
	{
		bool bl = false;
		for (int i = 0; i < quenches.Count; i++) {
			if(quenches[i].percent == 0)
			{
				bl = true;
			}
		}
		if (DBStore.instance.getEquip(tid).Part > 4) {
			bl = false;		
		}
		bl = false;
		return bl;
	}
	
	/// <summary>
	/// True if any gem slot was judged upgradable. As with inlay, parts 4 and below are excluded.
	/// </summary>
	public bool ifGemUpgrade(List<bool> gemUpgrade, int tid)
	{
		bool bl = false;
		for (int i = 0; i < gemUpgrade.Count; i++) {
						if(gemUpgrade[i]){
							bl = true;}
				}
		if (DBStore.instance.getEquip(tid).Part <= 4) {
			bl = false;		
		}
		return bl;
	}
	
	/// <summary>
	/// Maps slot 0 to 5 onto equip-base rows 4 to 9 and returns true once the player level reaches
	/// that row's value. Any other slot number returns false.
	/// </summary>
	public bool EquipLook(int part)
	{
		bool bl = false;
		Facade facade = Facade.Instance;
		PlayerProxy proxy_player = facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		int lockLevel = 0;
		switch (part)
		{
		case 0:
			lockLevel = DBStore.instance.getEquipBase(4).Value;
			if(lockLevel > proxy_player.level){bl = false;}else{bl = true;}
			break;
		case 1:
			lockLevel = DBStore.instance.getEquipBase(5).Value;
			if(lockLevel > proxy_player.level){bl = false;}else{bl = true;}
			break;
		case 2:
			lockLevel = DBStore.instance.getEquipBase(6).Value;
			if(lockLevel > proxy_player.level){bl = false;}else{bl = true;}
			break;
		case 3:
			lockLevel = DBStore.instance.getEquipBase(7).Value;
			if(lockLevel > proxy_player.level){bl = false;}else{bl = true;}
			break;
		case 4:
			lockLevel = DBStore.instance.getEquipBase(8).Value;
			if(lockLevel > proxy_player.level){bl = false;}else{bl = true;}
			break;
		case 5:
			lockLevel = DBStore.instance.getEquipBase(9).Value;
			if(lockLevel > proxy_player.level){bl = false;}else{bl = true;}
			break;
		}
		return bl;
	}
	
	/// <summary>
	/// Averages only lines whose propID is nonzero, then divides by 1000. For example, percents
	/// 50000 and 75000 give 125000 / 2 / 1000 = 62.5. With no such lines the result is 0.
	/// </summary>
	public float AverageQuench(List<QuenchesData> quenches)
	{
		float Percent = 0;
		float sumPercent = 0;
		int num = 0;
		for (int i = 0; i < quenches.Count; i++) {
			if(quenches[i].propID != 0){
				++num;
				sumPercent += quenches[i].percent;
			}
		}
		if(num != 0){
			Percent = sumPercent/num/1000f;
			// Rounds to one decimal by formatting with "0.0" and parsing the text back.
			Percent = float.Parse(Percent.ToString("0.0"));
		}
		return Percent;
	}
	
	/// <summary>
	/// True only when silver covers the cost for the current level and the item can still rise. The
	/// level must be below the player level times hero-base row 18 and below the item's LevelLimit.
	/// Parts 5 and up always fail the second check.
	/// </summary>
	public bool JudgeIntensify(int lv, int tid, int heroLv)
	{
		bool bl = false;
		double needSilver = 0;
		Facade facade = Facade.Instance;
		PlayerProxy proxy_pp = facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		SanGuo.DB.Equip equipProperty = DBStore.instance.getEquip(tid);
		needSilver = CommonDefine.EquipIntensifyCost(equipProperty.CoinCostIndex, lv);
		
		bool b1 = proxy_pp.silver >= needSilver ? true : false;
		bool b2 = false;
		if (equipProperty.Part < 5) {
			b2 = lv < proxy_pp.level * DBStore.instance.getHeroBase(18).Value && lv < equipProperty.LevelLimit ? true : false;
		} else {
				b2 = false;
		}
		if (!b1 || !b2) 
		{
			bl = false;
		} 
		else 
		{
			bl = true; 
		}
		return bl;
	}
	
	/// <summary>
	/// Combines three checks: silver covers the first Cost entry, the bag satisfies every
	/// PlateCostItems requirement, and the open level is met. It then forces false when PlateNewID
	/// is 0 or the player is below equip-base row 11.
	/// </summary>
	public bool JudgeGodCast(int lv, int heroLv, int tid)
	{
		bool bl = false;
		bool b1 = true;
		bool b2 = true;
		bool b3 = true;
		Facade calculate = Facade.Instance;
		PlayerBagProxy proxyBag = calculate.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		PlayerProxy proxy_pp = calculate.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		SanGuo.DB.Equip equipProperty = DBStore.instance.getEquip(tid);
		
		// An item with no Cost entries cannot be god-cast, because b3 becomes false.
		if (equipProperty.Cost.Count > 0) {
			b3 = proxy_pp.silver >= equipProperty.Cost[0].count ? true : false;
		} 
		else 
		{
			b3 = false;
		}

		foreach (var pair in proxyBag.packItems) {
			for (int i = 0; i < equipProperty.PlateCostItems.Count; i++) {
				// A required id missing from the bag keys fails at once. A present id fails only
				// on the bag entry whose ItemID matches it and whose count is too low.
				if(proxyBag.packItems.ContainsKey((uint)equipProperty.PlateCostItems[i].id)){
					if(pair.Value.clientInfo.ItemID == equipProperty.PlateCostItems[i].id) {
						if(pair.Value.serverInfo.count >= equipProperty.PlateCostItems[i].count){

						} else {
							b1 = false;
							break;
						}
					}
				}else{
					b1 = false;
					break;
				}
			}
			if(!b1){
				break;
			}
		}
		
		// Parts below 5 compare the equipment's own level with PlateOpenLevel, and other parts
		// compare the hero level.
		if (equipProperty.Part < 5) {
			if (lv < equipProperty.PlateOpenLevel) {
				b2 = false;
			}
		} 
		else 
		{
			if (heroLv < equipProperty.PlateOpenLevel) {
				b2 = false;
			}
		}
		
		if (!b1 || !b2 || !b3 ) 
		{
			bl = false;
		} 
		else 
		{
			bl = true;		
		}

		if(equipProperty.PlateNewID == 0)
		{
			bl = false;
		}

		if(proxy_pp.level < DBStore.instance.getEquipBase(11).Value)
		{
			bl = false;
		}
		
		return bl;
	}
	
	/// <summary>
	/// Needs enough of the item named by equip-base row 3, at row 1's value per quench line, plus
	/// at least one line not yet at 100000. For example, three lines and a row value of 10 require
	/// a count of 30.
	/// </summary>
	public bool JudgeQuench(int tid, List<QuenchesData> quenches)
	{
		bool bl = false;
		bool b1 = false;
		bool b2 = false;
		Facade calculate = Facade.Instance;
		PlayerBagProxy proxyBag = calculate.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		PlayerProxy proxy_pp = calculate.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		Dictionary<int, EquipBase> Ebdic = DBStore.instance.EquipBaseDic();
		SanGuo.DB.Equip equipProperty = DBStore.instance.getEquip(tid);
		
		// If several bag entries carry that item id, the last one visited decides b1.
		foreach (var pair in proxyBag.packItems) {
			if(pair.Value.clientInfo.ItemID == Ebdic[3].Value)
			{
				if(pair.Value.serverInfo.count < Ebdic[1].Value * quenches.Count)
				{
					b1 = false;
				}
				else
				{
					b1 = true;
				}
			}
		}
		
		for (int i = 0; i < quenches.Count; i++) {
			if(quenches[i].percent != 100000)
			{
				b2 = true;
				break;
			}
		}
		
		if (!b1 || !b2) 
		{
			bl = false;
		} 
		else 
		{
			bl = true;		
		}
		// Quenching applies only to parts 4 and below, and to players at or above equip-base row
		// 12.
		if (equipProperty.Part > 4) {
			bl = false;		
		}
		if(proxy_pp.level < DBStore.instance.getEquipBase(12).Value)
		{
			bl = false;
		}
		return bl;
	}
	
	/// <summary>
	/// tid here is a gem item id. The result is true when the item has a nonzero CombineResult and
	/// the bag entry keyed by that id holds at least CombineCount.
	/// </summary>
	public bool JudgeGemUpgrade(int tid)
	{
		bool bl = false;
		bool b1 = false;
		bool b2 = false;
		Facade calculate = Facade.Instance;
		PlayerBagProxy proxyBag = calculate.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		Item itemProperty = DBStore.instance.getItem(tid);
		
		if (itemProperty.CombineResult == 0) {
			b1 = false;
		}
		else{
			b1 = true;
		}
		foreach (var pair in proxyBag.packItems) {
			if ((uint)tid == pair.Key) {
				if (pair.Value.serverInfo.count >= itemProperty.CombineCount) {
					b2 = true;
				}
				else {
					b2 = false;
				}
			}
		}
		if (!b1||!b2) {
			bl = false;
		}
		else {
			bl = true;
		}
		return bl;
	}
	
	/// <summary>
	/// Copies the server quench line and derives its stat value as PropTopValue * percent / 100000
	/// with integer division. For example, a top value of 500 at 40000 gives 200. If no QuenchProp
	/// row matches both the equip's QuenchPropIndex and the propID, value and maxValue stay 0.
	/// </summary>
	public QuenchesData SetQuenchesData(Quenches info, SanGuo.DB.Equip equip, int rawQuench = 0, bool bl = false)
	{
		QuenchesData qd = new QuenchesData();
		qd.propID = (int)info.propID;
		qd.percent = (int)info.percent;
		qd.rawPercent = rawQuench;
		qd.percentBl = bl;
		Dictionary<int, QuenchProp> qpdic = DBStore.instance.QuenchPropDic();
		foreach (var pair in qpdic) {
			if (pair.Value.Index == equip.QuenchPropIndex && pair.Value.PropID == (int)info.propID) {
				qd.value = (pair.Value.PropTopValue * (int)info.percent / 100000);
				qd.maxValue = pair.Value.PropTopValue;
			}
		}
		return qd;
	}
	
	//计算装备基础属性
	public Dictionary<CommonDefine.HeroProperty,int> CalculateEquipmentBasisProperty (SanGuo.DB.Equip equip)
	{
		Dictionary<CommonDefine.HeroProperty,int> Base = new Dictionary<CommonDefine.HeroProperty,int>();
		// A null equip or an empty PropID list yields an empty dictionary. Repeated property ids
		// are summed.
		if (equip != null && equip.PropID.Count != 0) {
			for (int i = 0; i < equip.PropID.Count; i++) 
			{
				if(Base.ContainsKey((CommonDefine.HeroProperty)equip.PropID[i])){
					Base[(CommonDefine.HeroProperty)equip.PropID[i]] += equip.PropValue[i];
				}else{
					Base.Add((CommonDefine.HeroProperty)equip.PropID[i], equip.PropValue[i]);
				}
			}
		}
		return Base;
	}
	
	//计算装备强化属性
	public Dictionary<CommonDefine.HeroProperty,int> CalculateEquipmentAddProperty (int lv, SanGuo.DB.Equip equip)
	{
		Dictionary<CommonDefine.HeroProperty,int> Add = new Dictionary<CommonDefine.HeroProperty,int>();
		if (equip != null && equip.PropID.Count != 0) {
			for (int i = 0; i < equip.PropID.Count; i++) 
			{
				if(Add.ContainsKey((CommonDefine.HeroProperty)equip.PropID[i])){
					// The enhancement bonus grows linearly, for example LevelValue 12 at level 5
					// adds 60.
					Add[(CommonDefine.HeroProperty)equip.PropID[i]] += equip.LevelValue[i] * lv;
				}else{
					Add.Add((CommonDefine.HeroProperty)equip.PropID[i], equip.LevelValue[i] * lv);
				}
			}
		}
		return Add;
	}
	
	//计算装备符文属性
	public Dictionary<CommonDefine.HeroProperty,int> CalculateEquipmentConcealProperty (int lv, SanGuo.DB.Equip equip)
	{
		Dictionary<CommonDefine.HeroProperty,int> Conceal = new Dictionary<CommonDefine.HeroProperty,int>();
		// Enhancement level is bucketed by tens, so levels 0 to 9 give no bonus. Level 25 gives
		// bucket 2, which reads ActivePropLevels[1].
		int level = lv / 10;
		if (equip != null && equip.PropID.Count != 0&& level != 0)
		{
			for (int i = 0; i < equip.ActivePropLevels.Count; i++) {
				if(level-1 == i)
				{
					// With exactly two active ids, the entry's id field feeds the first property
					// and its count field feeds the second. Otherwise only the first property
					// receives the id field.
					if(equip.ActivePropID.Count != 2)
					{
						if(Conceal.ContainsKey((CommonDefine.HeroProperty)equip.ActivePropID[0]))
						{
							Conceal[(CommonDefine.HeroProperty)equip.ActivePropID[0]] += equip.ActivePropLevels[i].id;
						}
						else
						{
							Conceal.Add((CommonDefine.HeroProperty)equip.ActivePropID[0], equip.ActivePropLevels[i].id);
						}
					}
					else
					{
						if(Conceal.ContainsKey((CommonDefine.HeroProperty)equip.ActivePropID[0]))
						{
							Conceal[(CommonDefine.HeroProperty)equip.ActivePropID[0]] += equip.ActivePropLevels[i].id;
						}
						else
						{
							Conceal.Add((CommonDefine.HeroProperty)equip.ActivePropID[0], equip.ActivePropLevels[i].id);
						}
						if(Conceal.ContainsKey((CommonDefine.HeroProperty)equip.ActivePropID[1]))
						{
							Conceal[(CommonDefine.HeroProperty)equip.ActivePropID[1]] += equip.ActivePropLevels[i].count;
						}
						else
						{
							Conceal.Add((CommonDefine.HeroProperty)equip.ActivePropID[1], equip.ActivePropLevels[i].count);
						}
					}
				}
			}
		}
		return Conceal;
	}
	
	/// <summary>
	/// Sums quench values per propID, so two lines on the same property add together.
	/// </summary>
	public Dictionary<CommonDefine.HeroProperty,int> CalculateEquipmentQuenchesProperty (List<QuenchesData> quenches)
	{
		Dictionary<CommonDefine.HeroProperty,int> quenchesProperty = new Dictionary<CommonDefine.HeroProperty,int>();
		for (int i = 0; i < quenches.Count; i++) {
			if (quenchesProperty.ContainsKey((CommonDefine.HeroProperty)quenches[i].propID)) {
				quenchesProperty[(CommonDefine.HeroProperty)quenches[i].propID] += quenches[i].value;
			} else {
				quenchesProperty.Add((CommonDefine.HeroProperty)quenches[i].propID, quenches[i].value);
			}
		}

		return quenchesProperty;
	}
	public Dictionary<CommonDefine.HeroProperty,int>  CalculateEquipmentGemProperty (List<uint> gemList)
	{
		Dictionary<CommonDefine.HeroProperty,int> gemProperty = new Dictionary<CommonDefine.HeroProperty,int>();
		for (int i = 0; i < gemList.Count; i++) {
			// Zero marks an empty gem slot and is skipped. Each stone adds its table PropValue to
			// its property.
			if (gemList[i] != 0) {
				SanGuo.DB.Gem gem = DBStore.instance.getGem((int)gemList[i]);
				if (gemProperty.ContainsKey((CommonDefine.HeroProperty)gem.PropID)) {
					gemProperty[(CommonDefine.HeroProperty)gem.PropID] += gem.PropValue;
				} else {
					gemProperty.Add((CommonDefine.HeroProperty)gem.PropID, gem.PropValue);
				}
			}
		}
		return gemProperty;
	}
	
	//汇总所有属性
	public Dictionary<CommonDefine.HeroProperty,int> CalculateEquipmentAllProperty (Dictionary<CommonDefine.HeroProperty,int> basisProperty,Dictionary<CommonDefine.HeroProperty,int> addProperty, Dictionary<CommonDefine.HeroProperty,int> concealProperty, Dictionary<CommonDefine.HeroProperty,int> quenchesProperty,Dictionary<CommonDefine.HeroProperty,int> gemProperty)
	{
		Dictionary<CommonDefine.HeroProperty,int> apDic = new Dictionary<CommonDefine.HeroProperty,int>();
		// Every enum value except the one numbered 99 gets an entry starting at 0, so the result
		// always has the full key set. Keys outside the enum in the source dictionaries are
		// dropped.
		System.Type type = typeof(CommonDefine.HeroProperty);
		Array Arr = Enum.GetValues(type);
		for (int i = 0; i < Arr.Length; i++) {
			if((int)Arr.GetValue(i) != 99)
			{
				apDic.Add((CommonDefine.HeroProperty)((int)Arr.GetValue(i)), 0);
				if(basisProperty.ContainsKey((CommonDefine.HeroProperty)((int)Arr.GetValue(i))))
				{
					apDic[(CommonDefine.HeroProperty)((int)Arr.GetValue(i))] += basisProperty[(CommonDefine.HeroProperty)((int)Arr.GetValue(i))];
				}
				if(addProperty.ContainsKey((CommonDefine.HeroProperty)((int)Arr.GetValue(i))))
				{
					apDic[(CommonDefine.HeroProperty)((int)Arr.GetValue(i))] += addProperty[(CommonDefine.HeroProperty)((int)Arr.GetValue(i))];
				}
				if(concealProperty.ContainsKey((CommonDefine.HeroProperty)((int)Arr.GetValue(i))))
				{
					apDic[(CommonDefine.HeroProperty)((int)Arr.GetValue(i))] += concealProperty[(CommonDefine.HeroProperty)((int)Arr.GetValue(i))];
				}
				if(quenchesProperty.ContainsKey((CommonDefine.HeroProperty)((int)Arr.GetValue(i))))
				{
					apDic[(CommonDefine.HeroProperty)((int)Arr.GetValue(i))] += quenchesProperty[(CommonDefine.HeroProperty)((int)Arr.GetValue(i))];
				}
				if(gemProperty.ContainsKey((CommonDefine.HeroProperty)((int)Arr.GetValue(i))))
				{
					apDic[(CommonDefine.HeroProperty)((int)Arr.GetValue(i))] += gemProperty[(CommonDefine.HeroProperty)((int)Arr.GetValue(i))];
				}


			}
		}
		
		return apDic;
	}
}
