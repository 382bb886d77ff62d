/*
 * Keeps the client's copy of the player's heroes and hero fragments in step with game-server
 * messages. For most ids, HandleMSG drops a reply with a nonzero error number, deserializes the
 * buffer with ProtocolSerializer and applies it through the Alter* and Set* methods. Those methods
 * recompute a hero's properties, prompt flags and the player's total battle power, and HandleMSG
 * then sends a notification with the same id for listeners. The hero table mHeroBaseInfo is the
 * shared state that SetHeroFragment, HeroUpgrade, EquipUpgrade and the battle-power sums all read,
 * so the hero-list reply loads it before the fragment table and the counters are rebuilt. The
 * static Send* methods serialize request objects into a MemoryStream and pass them to the net
 * manager for the game server.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using CALNEREN.Interfaces;
using SanGuo.Protocol;
using SanGuo.DB;

/// <summary>
/// Proxy registered under NAME; other code reaches the same instance through
/// Facade.RetrieveProxy(HeroProxy.NAME), as this class does with PlayerProxy and PlayerBagProxy.
/// </summary>
public class HeroProxy : NetProxy
{
	/// <summary>
	/// Registration key passed to the base constructor; changing it breaks every RetrieveProxy
	/// lookup that uses HeroProxy.NAME.
	/// </summary>
	public static string NAME = "HeroProxy";
	/// <summary>Message type of the hero requests: 4, the game-server kind the other proxies send with.</summary>
	enum eSubmitAgent
	{
		Http = 4,
	}

	public HeroProxy()
		: base(NAME)
	{
	}

    //剩余上阵位置
    public int EmbattleBl()
    {
        // max takes the FormNum of each FormDic entry whose RoleLevel the player level reaches,
        // and the loop stops at the first entry it does not reach. The entries are therefore
        // expected in rising RoleLevel order. Example: entries (1→2), (10→3), (20→4) with player
        // level 15 give max 3, and 2 embattled heroes leave 1. If no entry is reached, max stays 0
        // and the result is minus the lineup size.
        int num = 0;
        int max = 0;
        PlayerProxy PlayerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        foreach (KeyValuePair<int, Form> form in DBStore.instance.FormDic())
        {
            if (PlayerProxy.level >= form.Value.RoleLevel)
            {
                max = form.Value.FormNum;
                continue;
            }
            break;
        }
        return max - embattleHero.Count;
    }
    private bool mIsInfoUpdata = false;						

	
	/// <summary>
	/// Owned heroes keyed by each hero's tid, which is the key used when the hero list or an added
	/// hero is stored; every Alter* and Set* method looks heroes up through this key.
	/// </summary>
	private Dictionary<ulong, HeroBaseInfo> mHeroBaseInfo = new Dictionary<ulong, HeroBaseInfo>();
	/// <summary>
	/// Fragment entries keyed by fragment item id (a hero's Frag or a bag item's tid).
	/// SetHeroFragment rebuilds this table; bag lists and hero add/delete messages update it.
	/// </summary>
	private Dictionary<uint, PlayerBagProxy.HeroPackItem> mHeroFragmentItem = new Dictionary<uint, PlayerBagProxy.HeroPackItem>();
    /// <summary>
    /// Last fashion-buy-info reply, replaced whenever that reply arrives; the buy-fashion handler
    /// reads and appends to it.
    /// </summary>
    NGAckFashionBuyInfo fashionBuyInfo;
	public NGAckFashionBuyInfo FashionBuyInfo
    {
        get
        {
            return fashionBuyInfo;
        }
    }
	/// <summary>
	/// Records which reply last changed hero data: 0 after the hero list, 1 after level-up, 2 after
	/// break-up, star-up or fragment conversion, and 3 after fight-soul level-up. Exposed through
	/// Type.
	/// </summary>
	private int type;

    /// <summary>
    /// Lineup heroes, rebuilt only by the hero-list reply from heroes whose mainState is set. Add
    /// and delete messages leave it unchanged, and the setter replaces the whole list.
    /// </summary>
    List<HeroBaseInfo> embattleHero = new List<HeroBaseInfo>();
	public List<HeroBaseInfo> EmbattleHero
	{
        get {
            return embattleHero;
        }
        set {
            embattleHero = value;
        }
	}
    /// <summary>
    /// Set from outside through ConsumeItem; the break-up handler also reassigns it from the
    /// property.
    /// </summary>
    private Dictionary<uint, uint> consumeItem;

     /// <summary>
     /// Stays unassigned until the fashion-icon reply arrives; that reply then fills it with the
     /// owned hero keys followed by the icon ids it carries.
     /// </summary>
     List<ulong> mPlayerHeadIcon;
     public List<ulong> PlayerHeadIcon
     {
         get
         {
             return mPlayerHeadIcon;
         }
     }
	/// <summary>
	/// Returned by ListMSGInterests so these ids are routed to HandleMSG, which has one branch for
	/// each of them.
	/// </summary>
	private List<int> mListMSGInitersts = new List<int>()
	{
		(int)NGCmdType.NG_ACK_HEROLIST,
		(int)NGCmdType.NG_NTY_ADDHERO,
		(int)NGCmdType.NG_NTY_DELHERO,
		(int)NGCmdType.NG_ACK_HEROLEVELUP,
		(int)NGCmdType.NG_ACK_HEROBREARUP,
		(int)NET_ID_DEFINE.ID.AckBagItems,
		(int)NET_ID_DEFINE.ID.AckHeroStarUp,
		(int)CGCmdID.REQ_ACKCHANGEFRAGCONVERT,
		(int)NET_ID_DEFINE.ID.AckHeroFightSoulUpLevel,
		(int)NGCmdType.REQ_ACKFASHIONBUYINFO,
		(int)NGCmdType.NG_ACK_BUYHEROFASHION,
		(int)NGCmdType.NG_ACK_WEARHEROFASHION,
		(int)NGCmdType.NG_ACK_FASHIONICON,
	};
	public void RemoveHeroData(int id){
	}
	
	public override void OnRegister()
	{
		base.OnRegister();
	}
	
	void Init()
	{
        // int.TryParse leaves roleMaxLevel at 0 when the row's Value is not an integer. When the
        // row is missing, the field keeps its previous value.
        RoleBase role = DBStore.instance.getRoleBase((int)RoleBase.EnumKeys.ROLEBASE_MAXROLELEVEL);
        if (role != null)
		    int.TryParse(role.Value, out roleMaxLevel);
	}

	/// <summary>
	/// Filled by Init each time a hero-list reply arrives.
	/// </summary>
	public int roleMaxLevel;
	public Dictionary<ulong, HeroBaseInfo> heroBaseInfo
	{
		get{return mHeroBaseInfo;}
	}

	public Dictionary<uint, PlayerBagProxy.HeroPackItem> heroFragmentItemDic
	{
		get{return mHeroFragmentItem;}
	}
	
    public Dictionary<uint, uint> ConsumeItem
    {
        get { return consumeItem; }
        set { consumeItem = value; }
    }

	public HeroBaseInfo getHeroBaseInfo(ulong id)
	{
		// An unknown id yields a new default HeroBaseInfo instead of null. A known id returns the
		// cached object itself, so changes made by callers change the cache.
		HeroBaseInfo idInfo = new HeroBaseInfo();
		if (mHeroBaseInfo.ContainsKey (id))
		{
			idInfo = mHeroBaseInfo [id];
		}
		
		return idInfo;
	}
	public TTrialsAttr getHeroAttr(ulong id)
	{
		// An unknown id returns a default attr. Both current and original HP come from the hero's
		// total HP, the position is fixed at 0, and the byte and uint casts keep only the low bits
		// of wider values.
		TTrialsAttr attr = new TTrialsAttr();
		if (mHeroBaseInfo.ContainsKey (id))
		{
			attr.grade = (byte)mHeroBaseInfo[id].grade;
			attr.nAnger = (byte)mHeroBaseInfo[id].heroProperty[CommonDefine.HeroProperty.Anger];
			attr.nCurHp = (uint)mHeroBaseInfo[id].allProperty[CommonDefine.HeroProperty.HP];
			attr.nLevel = mHeroBaseInfo[id].heroLevel;
			attr.nOriHp = (uint)mHeroBaseInfo[id].allProperty[CommonDefine.HeroProperty.HP];
            attr.npos = 0;
			attr.unHeroTid = (uint)id;
		}
		return attr;
	}

	public HeroBaseInfo getPlayerHeroBaseInfo()
	{
		// The default object is replaced by the lookup of the main role's id, so a missing main
		// hero yields getHeroBaseInfo's default.
		HeroBaseInfo idInfo = new HeroBaseInfo();
		PlayerProxy p = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
		idInfo = getHeroBaseInfo (p.mainRoleID);
		
		return idInfo;
	}

	public bool isInfoUpdata
	{
		get{return mIsInfoUpdata;}
	}
	
	public int Type
	{
		get{return type;}
	}
	
	public bool InHeroList(int tid)
	{
		// Scans every owned hero and compares its tid, cast to int, with tid; the loop does not
		// stop at the first match.
		bool b = false;
		foreach(var hero in mHeroBaseInfo)
		{
			if((int)hero.Value.tid == tid)
				b = true;
		}
		return b;
	}

    /// <summary>
    /// Number of heroes whose starBl is set, as counted by the last HeroUpgrade call.
    /// </summary>
    int heroOperation;
    public int HeroOperation()
    {
        // The fragment part is counted live on each call. An entry counts when its hero is not
        // recruited, its quality is at most HeroRedPrompt and the bag holds at least CombineCount
        // pieces. Example: 2 heroes able to star up plus one unrecruited fragment with 30 of 30
        // pieces gives 3.
        int blen = 0;
        foreach (var item in mHeroFragmentItem)
        {
            if (!item.Value.isRecruit && item.Value.clientInfo.Quality <= (int)CommonDefine.HeroTalentValue.HeroRedPrompt && item.Value.serverInfo.count >= item.Value.itemInfo.CombineCount)
            {
                blen++;
            }
        }
        return heroOperation + blen;
    }
    public void HeroUpgrade()
    {
        // Recount from scratch, using whatever starBl values the Alter* methods or RefreshHeroList
        // last set.
        this.heroOperation = 0;
        foreach (KeyValuePair<ulong, HeroBaseInfo> info in mHeroBaseInfo)
        {
            if (info.Value.starBl)
            {
                this.heroOperation++;
            }
        }
    }
    int equipOperation;
    public void EquipUpgrade()
    {
        // Counts equipment slots on all heroes that are visible (equipLook) and have an action
        // pending, each slot at most once. Parts above Seal count for a gem inlay or god cast.
        // Parts up to Seal count for god cast, or when both quench flags are set.
        equipOperation = 0;
        foreach (var info in mHeroBaseInfo)
        {
            for (int i = 0; i < info.Value.equipBaseInfo.Count; i++)
            {
                if (info.Value.equipBaseInfo[i].equipData.Part > (int)CommonDefine.EquipPart.Seal)
                {
                    if (info.Value.equipBaseInfo[i].equipLook)
                    {
                        if (info.Value.equipBaseInfo[i].gemInlayBl
                            || info.Value.equipBaseInfo[i].godCastBl
                            )
                        {
                            equipOperation++;
                        }
                    }
                }
                else
                {
                    if (info.Value.equipBaseInfo[i].equipLook)
                    {
                        if ((info.Value.equipBaseInfo[i].quenchesBl && info.Value.equipBaseInfo[i].quenchBl)
                            || info.Value.equipBaseInfo[i].godCastBl
                            )
                        {
                            equipOperation++;
                        }

                    }
                }

            }
        }
    }
    
    public int EquipOperation { get { return equipOperation; } }

    public void RefreshHeroList()
    {
        // Recomputes every hero's prompt flags and every equipment flag, then lets the level gates
        // below clear some of them, and finally recounts both totals.
        foreach (var info in mHeroBaseInfo)
        {

            info.Value.intensifyBl = info.Value.ExceedHero(info.Value.heroLevel, info.Value.skinHeroGift, info.Value.Star);
            info.Value.upgradeBl = info.Value.UpgradeHero(info.Value.heroLevel, info.Value.heroData, (int)info.Value.curLevelExpDiff);
            info.Value.starBl = info.Value.HeroStarUpgrade(info.Value.Star, (int)info.Value.tid, info.Value.heroLevel);
            info.Value.talentBase.Refresh();
            for (int i = 0; i < info.Value.equipBaseInfo.Count; i++)
            {
                info.Value.equipBaseInfo[i].quenchBl = info.Value.equipBaseInfo[i].JudgeQuench(info.Value.equipBaseInfo[i].tid, info.Value.equipBaseInfo[i].quenches);
                info.Value.equipBaseInfo[i].intensifyBl = info.Value.equipBaseInfo[i].JudgeIntensify((int)info.Value.equipBaseInfo[i].level, info.Value.equipBaseInfo[i].tid, info.Value.heroLevel);
                info.Value.equipBaseInfo[i].equipLook = info.Value.equipBaseInfo[i].EquipLook(info.Value.equipBaseInfo[i].pos);
                info.Value.equipBaseInfo[i].godCastBl = info.Value.equipBaseInfo[i].JudgeGodCast((int)info.Value.equipBaseInfo[i].level, info.Value.heroLevel, info.Value.equipBaseInfo[i].tid);
                // Gem slots with id 0 are empty and get no upgrade prompt. gemUpgrade is filled
                // before ifGemUpgrade reads it to set gemUpgradeBl.
                for (int j = 0; j < info.Value.equipBaseInfo[i].gem.Count; j++)
                {
                    if (info.Value.equipBaseInfo[i].gem[j] != 0u)
                    {
                        info.Value.equipBaseInfo[i].gemUpgrade[j] = info.Value.equipBaseInfo[i].JudgeGemUpgrade((int)info.Value.equipBaseInfo[i].gem[j]);
                    }
                    else
                    {
                        info.Value.equipBaseInfo[i].gemUpgrade[j] = false;
                    }
                }
                info.Value.equipBaseInfo[i].gemInlayBl = info.Value.equipBaseInfo[i].IfGemInlay(info.Value.equipBaseInfo[i].gem, info.Value.equipBaseInfo[i].tid);
                info.Value.equipBaseInfo[i].quenchesBl = info.Value.equipBaseInfo[i].IfQuenches(info.Value.equipBaseInfo[i].quenches, info.Value.equipBaseInfo[i].tid);
                info.Value.equipBaseInfo[i].gemUpgradeBl = info.Value.equipBaseInfo[i].ifGemUpgrade(info.Value.equipBaseInfo[i].gemUpgrade, info.Value.equipBaseInfo[i].tid);
                // The gates run after the flags are computed so they override them. Each clears
                // its flags while the player level is below the Value of that EquipBase row (11,
                // 12 or 13).
                PlayerProxy PlayerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
                if (PlayerProxy.level < DBStore.instance.getEquipBase(11).Value)
                {
                    info.Value.equipBaseInfo[i].godCastBl = false;
                }
                if (PlayerProxy.level < DBStore.instance.getEquipBase(12).Value)
                {
                    info.Value.equipBaseInfo[i].quenchesBl = false;
                    info.Value.equipBaseInfo[i].quenchBl = false;
                }
                if (PlayerProxy.level < DBStore.instance.getEquipBase(13).Value)
                {
                    info.Value.equipBaseInfo[i].gemInlayBl = false;
                    info.Value.equipBaseInfo[i].gemUpgradeBl = false;
                }
                // Called once per equipment slot, after the gates; a hero with no equipment
                // entries does not reach this call.
                info.Value.SetPromptOpen();
            }
        }
        HeroUpgrade();
        EquipUpgrade();
    }
	
	public void AlterLevel(ulong id, int lv, int exp)
	{
		HeroBaseInfo baseInfo = new HeroBaseInfo();
		// An unknown id only logs an error and returns, leaving all state unchanged.
		if(!mHeroBaseInfo.ContainsKey(id))
		{
			Debug.LogError( "武将ID错误" );
			return;
		}
		baseInfo = mHeroBaseInfo[id];
		baseInfo.heroLevel = (byte)lv;
		baseInfo.heroCurLevelExp = (uint)exp;
		// Base properties are rebuilt first because the total property, the experience cap and the
		// fighting value that follow all derive from them and the new level.
		baseInfo.heroProperty = CommonDefine.CalculateHeroBasisData(baseInfo.skinID, lv, baseInfo.skinHeroGift, baseInfo.serverInfo.umapSkillLevel, (int)baseInfo.grade, baseInfo.Star);
        baseInfo.talentBase.HeroLevelUpgrade(lv);
        baseInfo.talentProperty = baseInfo.talentBase.AlleProperty;
        PlayerProxy PlayerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        // For the leader, the player's level is synced and equipment visibility and equipment
        // properties are recomputed before the total property sums them.
        if (baseInfo.is_leader)
        {
            PlayerProxy.playerBaseInfo.level = lv;
            for (int i = 0; i < baseInfo.equipBaseInfo.Count; i++)
            {
                baseInfo.equipBaseInfo[i].equipLook = baseInfo.equipBaseInfo[i].EquipLook(baseInfo.equipBaseInfo[i].pos);
            }
            baseInfo.equipmentProperty = baseInfo.CalculateHeroEquipmentProperty(baseInfo.equipBaseInfo);
        }
        baseInfo.allProperty = baseInfo.CalculateHeroAllProperty(baseInfo.heroProperty, baseInfo.equipmentProperty, baseInfo.mountProperty, baseInfo.guildFlagProperty, baseInfo.artifactProperty);
        baseInfo.curLevelExpMax = baseInfo.CurLevelExpMax(baseInfo.heroData, baseInfo.heroLevel);
        baseInfo.DealHeroMaxfighting();
        // Experience is clamped to the new level's cap. Example: cap 500 and exp 620 give exp 500
        // and diff 0; cap 500 and exp 120 give diff 380.
        baseInfo.heroCurLevelExp = baseInfo.heroCurLevelExp > baseInfo.curLevelExpMax ? baseInfo.curLevelExpMax : baseInfo.heroCurLevelExp;
        baseInfo.curLevelExpDiff = baseInfo.curLevelExpMax - baseInfo.heroCurLevelExp;
        baseInfo.CalculateRecycle(baseInfo);
        baseInfo.upgradeBl = baseInfo.UpgradeHero(baseInfo.heroLevel, baseInfo.heroData, (int)baseInfo.curLevelExpDiff);
        baseInfo.intensifyBl = baseInfo.ExceedHero(baseInfo.heroLevel, baseInfo.skinHeroGift, baseInfo.Star);
        baseInfo.starBl = baseInfo.HeroStarUpgrade(baseInfo.Star, (int)baseInfo.tid, baseInfo.heroLevel);
        baseInfo.SetPromptOpen();
        if (baseInfo.is_leader)
        {
            PlayerProxy.playerBaseInfo.curLevelExpMax = DBStore.instance.getRoleExp(lv).ExpNeed;
        }
        // Total battle power is the sum of maxfighting over heroes with mainState set, written to
        // the player's info. Example: lineup heroes at 1200 and 800 give 2000.
        int pow = 0;
        foreach (var item in mHeroBaseInfo)
        {
            if (item.Value.mainState)
            {
                pow += (int)item.Value.maxfighting;
            }
        }

        PlayerProxy.playerBaseInfo.battlePower = (uint)pow;
    }
	
	public void AlterGrade(ulong id, int grade_id)
	{
		HeroBaseInfo baseInfo = new HeroBaseInfo();
		// id has to be an owned hero key, because the dictionary indexer throws otherwise.
		baseInfo = mHeroBaseInfo [id];
        // The skin gift id is captured before it advances, so the window below receives the
        // pre-break-up value.
        int skinid = (int)baseInfo.skin_Gift_ID;
		baseInfo.grade = (uint)grade_id;
		// The current gift row is read before gift_id is overwritten, so both gift ids step to
		// their rows' NextID, and the gift objects are reloaded from the new ids.
		HeroGift heroGift = DBStore.instance.getHeroGift((int)baseInfo.gift_id);
        baseInfo.gift_id = (uint)heroGift.NextID;
        baseInfo.skin_Gift_ID = (uint)DBStore.instance.getHeroGift((int)(baseInfo.skin_Gift_ID)).NextID;
        baseInfo.heroGift = DBStore.instance.getHeroGift(heroGift.NextID);
        baseInfo.skinHeroGift = DBStore.instance.getHeroGift((int)baseInfo.skin_Gift_ID);
        baseInfo.heroProperty = CommonDefine.CalculateHeroBasisData(baseInfo.skinID, baseInfo.heroLevel, baseInfo.skinHeroGift, baseInfo.serverInfo.umapSkillLevel, (int)baseInfo.grade, baseInfo.Star);
		baseInfo.allProperty = baseInfo.CalculateHeroAllProperty(baseInfo.heroProperty, baseInfo.equipmentProperty, baseInfo.mountProperty, baseInfo.guildFlagProperty, baseInfo.artifactProperty);
        baseInfo.curLevelExpMax = baseInfo.CurLevelExpMax(baseInfo.heroData, baseInfo.heroLevel);
        baseInfo.heroCurLevelExp = baseInfo.heroCurLevelExp > baseInfo.curLevelExpMax ? baseInfo.curLevelExpMax : baseInfo.heroCurLevelExp;
        baseInfo.curLevelExpDiff = baseInfo.curLevelExpMax - baseInfo.heroCurLevelExp;
        baseInfo.DealHeroMaxfighting();
        baseInfo.upgradeBl = baseInfo.UpgradeHero(baseInfo.heroLevel, baseInfo.heroData, (int)baseInfo.curLevelExpDiff);
        baseInfo.intensifyBl = baseInfo.ExceedHero(baseInfo.heroLevel, baseInfo.skinHeroGift, baseInfo.Star);
        baseInfo.starBl = baseInfo.HeroStarUpgrade(baseInfo.Star, (int)baseInfo.tid, baseInfo.heroLevel);
        PlayerProxy PlayerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        int pow = 0;
        foreach (var item in mHeroBaseInfo)
        {
            if (item.Value.mainState)
            {
                pow += (int)item.Value.maxfighting;
            }
        }
        PlayerProxy.playerBaseInfo.battlePower = (uint)pow;
        baseInfo.CalculateRecycle(baseInfo);
        // The operation string is "1_", then the hero id, then the old skin gift id. Example: hero
        // 1001 with skin gift 305 gives "1_1001_305".
        string operation = string.Format("{0}_{1}_{2}", 1, id, skinid);
        Game.GetUIManager().OpenWnd(UpgradeWnd.NAME, true, false, operation, EUILayer.MaxLayer);
	}

    public void AlterStar(ulong id, byte star)
    {
        HeroBaseInfo baseInfo = new HeroBaseInfo();
        // Same precondition as AlterGrade: id has to be an owned key.
        baseInfo = mHeroBaseInfo[id];
        baseInfo.Star = star;
        // These prompt flags are computed from the new star before the properties are rebuilt.
        baseInfo.upgradeBl = baseInfo.UpgradeHero(baseInfo.heroLevel, baseInfo.heroData, (int)baseInfo.curLevelExpDiff);
        baseInfo.intensifyBl = baseInfo.ExceedHero(baseInfo.heroLevel, baseInfo.skinHeroGift, baseInfo.Star);
        baseInfo.starBl = baseInfo.HeroStarUpgrade(baseInfo.Star, (int)baseInfo.tid, baseInfo.heroLevel);
        baseInfo.heroProperty = CommonDefine.CalculateHeroBasisData(baseInfo.skinID, baseInfo.heroLevel, baseInfo.skinHeroGift, baseInfo.serverInfo.umapSkillLevel, (int)baseInfo.grade, baseInfo.Star);
        baseInfo.allProperty = baseInfo.CalculateHeroAllProperty(baseInfo.heroProperty, baseInfo.equipmentProperty, baseInfo.mountProperty, baseInfo.guildFlagProperty, baseInfo.artifactProperty);
        baseInfo.DealHeroMaxfighting();
        int pow = 0;
        foreach (var item in mHeroBaseInfo)
        {
            if (item.Value.mainState)
            {
                pow += (int)item.Value.maxfighting;
            }
        }
        PlayerProxy PlayerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        PlayerProxy.playerBaseInfo.battlePower = (uint)pow;
        baseInfo.CalculateRecycle(baseInfo);
        // Example: hero 1001 gives "5_1001" for the upgrade window.
        string operation = string.Format("{0}_{1}", 5, id);
        Game.GetUIManager().OpenWnd(UpgradeWnd.NAME, true, false, operation, EUILayer.MaxLayer);
    }

    public void AlterHeroSoul(ulong id, uint skillID, uint SkillLevel)
    {
        HeroBaseInfo baseInfo = new HeroBaseInfo();
        baseInfo = mHeroBaseInfo[id];
        // Every skill entry with a matching id takes the new level, and the base properties then
        // read these levels.
        for (int i = 0; i < baseInfo.serverInfo.umapSkillLevel.Count; i++)
        {
            if (baseInfo.serverInfo.umapSkillLevel[i].id == skillID)
            {
                baseInfo.serverInfo.umapSkillLevel[i].count = SkillLevel;
            }
        }
        baseInfo.heroProperty = CommonDefine.CalculateHeroBasisData(baseInfo.skinID, baseInfo.heroLevel, baseInfo.skinHeroGift, baseInfo.serverInfo.umapSkillLevel, (int)baseInfo.grade, baseInfo.Star);
        baseInfo.allProperty = baseInfo.CalculateHeroAllProperty(baseInfo.heroProperty, baseInfo.equipmentProperty, baseInfo.mountProperty, baseInfo.guildFlagProperty, baseInfo.artifactProperty);
        baseInfo.DealHeroMaxfighting();
        int pow = 0;
        foreach (var item in mHeroBaseInfo)
        {
            if (item.Value.mainState)
            {
                pow += (int)item.Value.maxfighting;
            }
        }
        PlayerProxy PlayerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        PlayerProxy.playerBaseInfo.battlePower = (uint)pow;
        baseInfo.CalculateRecycle(baseInfo);
    }
    public void AlterHeroFashion(uint heroID, uint primaryKey)
    {
        // heroID widens to the ulong key, and an unknown hero is ignored.
        if (heroBaseInfo.ContainsKey(heroID))
        {
            HeroBaseInfo baseinfo = heroBaseInfo[heroID];
            baseinfo.skinID = primaryKey;
            // The skin gift is rebuilt from the GiftID of hero-table row primaryKey at the current
            // gift level. Only the skin fields change here; heroProperty and allProperty keep
            // their values until a later recompute reads skinID and skinHeroGift.
            baseinfo.skinHeroGift = baseinfo.CalculateHeroGift(DBStore.instance.getHero((int)primaryKey).GiftID, baseinfo.heroGift.GiftLv);
            baseinfo.skin_Gift_ID = (uint)baseinfo.skinHeroGift.GiftID;
        }
       
    }
	
	public void SetHeroExp(ulong id, uint exp)
	{
		HeroBaseInfo baseInfo = new HeroBaseInfo();
		// id has to be an owned key.
		baseInfo = mHeroBaseInfo[id];
		baseInfo.heroCurLevelExp = exp;
        if (mHeroBaseInfo[id].is_leader)
        {
            PlayerProxy PlayerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
            // The leader's player info gets the unclamped exp. Example: cap 500 and exp 620 leave
            // the player at 620 and the hero at 500.
            PlayerProxy.playerBaseInfo.curLevelExp = (int)exp;
        }
        // The clamp uses the hero's existing curLevelExpMax, which is not recalculated here.
        baseInfo.heroCurLevelExp = baseInfo.heroCurLevelExp > baseInfo.curLevelExpMax ? baseInfo.curLevelExpMax : baseInfo.heroCurLevelExp;
	}
	
	public void SetAccountValue(ulong id, int lv, uint exp)
	{
		// SetHeroExp runs first, and AlterLevel then overwrites the hero's exp and clamps it
		// against the new level's cap. SetHeroExp throws for an unknown id before AlterLevel's own
		// check is reached.
		SetHeroExp(id, exp);
		AlterLevel(id, lv, (int)exp);
	}
	
	public void SetGuildFlagValue(int lv)
	{
        GuildFlagLv guildFlag = DBStore.instance.getGuildFlagLv(lv);
        PlayerProxy PlayerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        // The guild flag's property goes onto the main role's hero only. The total property and
        // fighting value are then recomputed before battle power is summed again.
        mHeroBaseInfo[PlayerProxy.mainRoleID].guildFlagProperty = mHeroBaseInfo[PlayerProxy.mainRoleID].CalculateGuildFlag(guildFlag);
        mHeroBaseInfo[PlayerProxy.mainRoleID].allProperty = mHeroBaseInfo[PlayerProxy.mainRoleID].CalculateHeroAllProperty(mHeroBaseInfo[PlayerProxy.mainRoleID].heroProperty, mHeroBaseInfo[PlayerProxy.mainRoleID].equipmentProperty, mHeroBaseInfo[PlayerProxy.mainRoleID].mountProperty, mHeroBaseInfo[PlayerProxy.mainRoleID].guildFlagProperty, mHeroBaseInfo[PlayerProxy.mainRoleID].artifactProperty);
        mHeroBaseInfo[PlayerProxy.mainRoleID].DealHeroMaxfighting();
        int pow = 0;
        foreach (var item in mHeroBaseInfo)
        {
            if (item.Value.mainState)
            {
                pow += (int)item.Value.maxfighting;
            }
        }
        PlayerProxy.playerBaseInfo.battlePower = (uint)pow;
	}

	public void SetHeroFragment()
	{
		PlayerBagProxy packProxy = (PlayerBagProxy)Facade.RetrieveProxy(PlayerBagProxy.NAME);
		// Replacing the dictionary means a table obtained earlier through heroFragmentItemDic
		// keeps the old entries.
		mHeroFragmentItem = new Dictionary<uint, PlayerBagProxy.HeroPackItem>();
		mHeroFragmentItem.Clear ();
		Dictionary<int, Hero> heroDic = DBStore.instance.HeroDic ();
		// Every hero-table row except leaders and hidden heroes gets an entry. It is recruited
		// when the row's key is an owned hero key, and it takes the bag's server info for its
		// fragment when the bag has one; otherwise the count is 0 and the tid is the fragment id.
		foreach(KeyValuePair<int, Hero> hero in heroDic)
		{
			PlayerBagProxy.HeroPackItem pack = new PlayerBagProxy.HeroPackItem();
			pack.serverInfo = new TPackItem();
			pack.clientInfo = hero.Value;
            if (hero.Value.HeroType == (int)CommonDefine.HeroType.Leader)
            {
                continue;
            }
            else
            {
                if (hero.Value.Display == (int)CommonDefine.HeroIsDisplay.notDisplay)
                {
                    continue;
                }
            }
            pack.itemInfo = DBStore.instance.getItem(hero.Value.Frag);
			if( mHeroBaseInfo != null )
			{
				if(mHeroBaseInfo.ContainsKey((ulong)hero.Key))
				{
					pack.isRecruit = true;
					if(packProxy.heroFragmentItems != null)
					{
						if(packProxy.heroFragmentItems.ContainsKey((uint)hero.Value.Frag))
						{
							pack.serverInfo = packProxy.heroFragmentItems[(uint)hero.Value.Frag].serverInfo;
						}
						else
						{
							pack.serverInfo.count = 0;
							pack.serverInfo.tid = (uint)hero.Value.Frag;
						}
					}
					else
					{
						pack.serverInfo.count = 0;
						pack.serverInfo.tid = (uint)hero.Value.Frag;
					}
				}
				else
				{
					pack.isRecruit = false;
					if(packProxy.heroFragmentItems != null)
					{
						if(packProxy.heroFragmentItems.ContainsKey((uint)hero.Value.Frag))
						{
							pack.serverInfo = packProxy.heroFragmentItems[(uint)hero.Value.Frag].serverInfo;
						}
						else
						{
							pack.serverInfo.count = 0;
							pack.serverInfo.tid = (uint)hero.Value.Frag;
						}
					}
					else
					{
						pack.serverInfo.count = 0;
						pack.serverInfo.tid = (uint)hero.Value.Frag;
					}
				}
			}
			else
			{
				pack.isRecruit = false;
				if(packProxy.heroFragmentItems != null)
				{
					if(packProxy.heroFragmentItems.ContainsKey((uint)hero.Value.Frag))
					{
						pack.serverInfo = packProxy.heroFragmentItems[(uint)hero.Value.Frag].serverInfo;
					}
					else
					{
						pack.serverInfo.count = 0;
						pack.serverInfo.tid = (uint)hero.Value.Frag;
					}
				}
				else
				{
					pack.serverInfo.count = 0;
					pack.serverInfo.tid = (uint)hero.Value.Frag;
				}
			}
			// Heroes sharing a fragment id overwrite one another, so the last one enumerated wins.
			if(!mHeroFragmentItem.ContainsKey((uint)hero.Value.Frag))
			{
				mHeroFragmentItem.Add((uint)hero.Value.Frag, pack);
			}
			else
			{
				mHeroFragmentItem[(uint)hero.Value.Frag] = pack;
			}
		}
	}

    /// <summary>
    /// Each fight-soul reply appends an entry whose id is the hero id and whose count is the skill
    /// id; nothing in this class clears it.
    /// </summary>
    public List<IDCount> upSoulSkill = new List<IDCount>();
	
	public override IList<int> ListMSGInterests ()
	{
		return mListMSGInitersts;
	}
	
	public override void HandleMSG (INotification notification)
	{
		
		// Each branch tests the id on its own. A return on a nonzero error number ends the whole
		// call, which matches no other branch since the ids differ.
		if (notification.ID == (int)NGCmdType.NG_ACK_HEROLIST)
		{
			// Runs before the error check, so roleMaxLevel is refreshed even when the reply
			// carries an error.
			Init();
			NetEventData data = notification.Body as NetEventData;
			
			if (data.head.uMsgErrno != 0)
			{
				return;
			}
			
			MemoryStream stream = new MemoryStream();
			stream.Write(data.buf, 0, data.len);
			stream.Seek(0, System.IO.SeekOrigin.Begin);

			SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();
			
			NGAckHeroList ack = new NGAckHeroList();
			
			ack = ser.Deserialize(stream, null, typeof(NGAckHeroList)) as NGAckHeroList;
			
			//英雄数据
			mHeroBaseInfo.Clear();
			embattleHero.Clear();
			// The hero table and the lineup are both rebuilt from this reply. Tids in the reply
			// must be unique, because Add throws on a duplicate key.
			for (int i = 0; i < ack.heroList.Count; ++i)
			{
				HeroBaseInfo hero = new HeroBaseInfo(ack.heroList[i]);

				mHeroBaseInfo.Add(hero.tid, hero);
                if (hero.mainState)
				    embattleHero.Add(hero);
			}
			// Fragments are rebuilt after the heroes are loaded so their recruit flags reflect the
			// new list, and the counters are refreshed before listeners are notified.
			SetHeroFragment();
            type = 0;
            
            HeroUpgrade();
            EquipUpgrade();
           
            SendNotification((int)NGCmdType.NG_ACK_HEROLIST);
		}
		
		if (notification.ID == (int)NGCmdType.NG_NTY_ADDHERO)
		{
			NetEventData data = notification.Body as NetEventData;
			
			if (data.head.uMsgErrno != 0)
			{
				return;
			}
			
			MemoryStream stream = new MemoryStream();
			stream.Write(data.buf, 0, data.len);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			
			SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();
			
			NGNtyAddHero ack = new NGNtyAddHero();

            ack = ser.Deserialize(stream, null, typeof(NGNtyAddHero)) as NGNtyAddHero;

			// Add throws if the tid is already owned. The fragment to mark recruited is found
			// through the hero-table row of the hero's skinID.
			for(int i = 0; i < ack.heroList.Count; ++i)
			{
				HeroBaseInfo hero = new HeroBaseInfo(ack.heroList[i]);
				mHeroBaseInfo.Add(hero.tid, hero);
                if (mHeroFragmentItem.ContainsKey((uint)DBStore.instance.getHero((int)hero.skinID).Frag))
                {
                    mHeroFragmentItem[(uint)DBStore.instance.getHero((int)hero.skinID).Frag].isRecruit = true;
                }
			}
            HeroUpgrade();
            EquipUpgrade();
			SendNotification((int)NGCmdType.NG_NTY_ADDHERO);
		}
        if (notification.ID == (int)NGCmdType.NG_NTY_DELHERO)
        {
            NetEventData data = notification.Body as NetEventData;

            if (data.head.uMsgErrno != 0)
            {
                return;
            }

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);

            SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();

            NGNtyDelHero ack = new NGNtyDelHero();

            ack = ser.Deserialize(stream, null, typeof(NGNtyDelHero)) as NGNtyDelHero;

            // The fragment to mark unrecruited is found through the hero-table row keyed by the
            // removed id.
            for (int i = 0; i < ack.heroIdList.Count; i++ )
            {
                if (mHeroBaseInfo.ContainsKey(ack.heroIdList[i]))
                {
                    mHeroBaseInfo.Remove(ack.heroIdList[i]);
                }
                if (mHeroFragmentItem.ContainsKey((uint)DBStore.instance.getHero((int)ack.heroIdList[i]).Frag))
                {
                    mHeroFragmentItem[(uint)DBStore.instance.getHero((int)ack.heroIdList[i]).Frag].isRecruit = false;
                }
             }
            HeroUpgrade();
            EquipUpgrade();
            SendNotification((int)NGCmdType.NG_NTY_DELHERO);
        }
		
		if (notification.ID == (int)NGCmdType.NG_ACK_HEROLEVELUP)
		{
			NetEventData data = notification.Body as NetEventData;
			
			// A failed level-up just skips the update instead of returning.
			if (data.head.uMsgErrno == 0)
			{
				MemoryStream stream = new MemoryStream();
				stream.Write(data.buf, 0, data.len);
				stream.Seek(0, System.IO.SeekOrigin.Begin);
				
				SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();
				
				NGAckHeroLevelUp ack = new NGAckHeroLevelUp();
				
				ack = ser.Deserialize(stream, null, typeof(NGAckHeroLevelUp)) as NGAckHeroLevelUp;
				AlterLevel(ack.uid, (int)ack.level, (int)ack.exp);
                type = 1;
                HeroUpgrade();
                EquipUpgrade();
                SendNotification((int)NGCmdType.NG_ACK_HEROLEVELUP);
			}
		}

       
		
		if (notification.ID == (int)NGCmdType.NG_ACK_HEROBREARUP)
		{
            HeroProxy heroProxy = (HeroProxy)Facade.RetrieveProxy(HeroProxy.NAME);
            PlayerBagProxy bagProxy = (PlayerBagProxy)Facade.RetrieveProxy(PlayerBagProxy.NAME);
			NetEventData data = notification.Body as NetEventData;
			MemoryStream stream = new MemoryStream();
			if (data.head.uMsgErrno != 0)
			{
				return;
			}
			stream.Write(data.buf, 0, data.len);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
            consumeItem = heroProxy.ConsumeItem;
			SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();
			
			NGAckHeroBreakUp ack = new NGAckHeroBreakUp();
			
			ack = ser.Deserialize(stream, null, typeof(NGAckHeroBreakUp)) as NGAckHeroBreakUp;

			// AlterGrade opens the upgrade window before this handler sets type and sends its
			// notification.
			AlterGrade(ack.uid, (int)ack.grade);
			
            type = 2;
            HeroUpgrade();
            EquipUpgrade();
			SendNotification((int)NGCmdType.NG_ACK_HEROBREARUP);
		}

        if (notification.ID == (int)NET_ID_DEFINE.ID.AckBagItems)
        {
            NetEventData data = notification.Body as NetEventData;
            // HandleAckBagList does its own null and error checks, and this branch sends no
            // notification.
            HandleAckBagList(data);
        }

        if (notification.ID == (int)NET_ID_DEFINE.ID.AckHeroStarUp)
        {
            NetEventData data = notification.Body as NetEventData;

            if (data.head.uMsgErrno != 0)
            {
                return;
            }

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            type = 2;
            SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();

            NGAckHeroStarUp ack = new NGAckHeroStarUp();

            ack = ser.Deserialize(stream, null, typeof(NGAckHeroStarUp)) as NGAckHeroStarUp;
            // AlterStar recomputes the hero and opens the upgrade window before the notification
            // goes out.
            AlterStar(ack.uid, (byte)ack.star);

            SendNotification((int)NET_ID_DEFINE.ID.AckHeroStarUp);
        }

        if (notification.ID == (int)CGCmdID.REQ_ACKCHANGEFRAGCONVERT)
        {
            NetEventData data = notification.Body as NetEventData;

            if (data.head.uMsgErrno != 0)
            {
                return;
            }

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            // Only type and the notification change here; the hero and fragment tables are left as
            // they are.
            type = 2;
            SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();

            ReqAckChangeFragConvert ack = new ReqAckChangeFragConvert();

            ack = ser.Deserialize(stream, null, typeof(ReqAckChangeFragConvert)) as ReqAckChangeFragConvert;

            SendNotification((int)CGCmdID.REQ_ACKCHANGEFRAGCONVERT);
        }

        

        if (notification.ID == (int)NET_ID_DEFINE.ID.AckHeroFightSoulUpLevel)
        {
            NetEventData data = notification.Body as NetEventData;

            if (data.head.uMsgErrno != 0)
            {
                return;
            }

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            type = 3;
            SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();

            NGAckFightSoulLevelUp ack = new NGAckFightSoulLevelUp();

            ack = ser.Deserialize(stream, null, typeof(NGAckFightSoulLevelUp)) as NGAckFightSoulLevelUp;
            // The reply's current level becomes the skill's level, and the hero and skill ids are
            // recorded in upSoulSkill.
            AlterHeroSoul(ack.dwHeroId, ack.dwSkillId, ack.dwCurrentLevel);
            IDCount idCount = new IDCount();
            idCount.id = (int)ack.dwHeroId;
            idCount.count = (int)ack.dwSkillId;
            upSoulSkill.Add(idCount);
            SendNotification((int)NET_ID_DEFINE.ID.AckHeroFightSoulUpLevel);
        }
        if (notification.ID == (int)NGCmdType.REQ_ACKFASHIONBUYINFO)
        {
            NetEventData data = notification.Body as NetEventData;

            if (data.head.uMsgErrno != 0)
            {
                return;
            }

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);

            SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();

            NGAckFashionBuyInfo ack = new NGAckFashionBuyInfo();

            ack = ser.Deserialize(stream, null, typeof(NGAckFashionBuyInfo)) as NGAckFashionBuyInfo;
            // Replaces any earlier reply; FashionBuyInfo and the buy handler both read this
            // object.
            fashionBuyInfo = ack;


            SendNotification((int)NGCmdType.REQ_ACKFASHIONBUYINFO);
        }
        if (notification.ID == (int)NGCmdType.NG_ACK_BUYHEROFASHION)
        {
            NetEventData data = notification.Body as NetEventData;

            if (data.head.uMsgErrno != 0)
            {
                return;
            }

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);

            SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();

            NGAckBuyHeroFashion ack = new NGAckBuyHeroFashion();

            ack = ser.Deserialize(stream, null, typeof(NGAckBuyHeroFashion)) as NGAckBuyHeroFashion;

            // Acts only when the stored info belongs to the same hero. For the entry whose primary
            // key matches, an owned-fashion record is appended if its fashion id is not yet
            // listed, using the entry's forever flag and a remaining time of 99999. A listed
            // fashion produces no notification.
            if (fashionBuyInfo.dwHeroId == ack.dwHeroId)
            {
                bool isHas = false;
                for (int i = 0; i < fashionBuyInfo.vecHeroFashionInfo.Count; i++)
                {
                    if (fashionBuyInfo.vecHeroFashionInfo[i].dwPrimaryKey == ack.dwPaimaryKey)
                    {
                        for (int j = 0; j < fashionBuyInfo.vecFashionHas.Count; j++)
                        {
                            if (fashionBuyInfo.vecHeroFashionInfo[i].dwFashionHeroId == fashionBuyInfo.vecFashionHas[j].dwFashionId)
                            {
                                isHas = true;
                            }
                        }
                        if (!isHas)
                        {
                            SFashionHas fashionHas = new SFashionHas();
                            fashionHas.byForeverFlag = fashionBuyInfo.vecHeroFashionInfo[i].byForeverFlag;
                            fashionHas.dwFashionId = fashionBuyInfo.vecHeroFashionInfo[i].dwFashionHeroId;
                            fashionHas.dwTimeRemain = 99999;
                            fashionBuyInfo.vecFashionHas.Add(fashionHas);
                            SendNotification((int)NGCmdType.NG_ACK_BUYHEROFASHION);
                        }
                    }
                }
            }
        }

        if (notification.ID == (int)NGCmdType.NG_ACK_WEARHEROFASHION)
        {
            NetEventData data = notification.Body as NetEventData;

            if (data.head.uMsgErrno != 0)
            {
                return;
            }

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);

            SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();

            NGAckWearHeroFashion ack = new NGAckWearHeroFashion();

            ack = ser.Deserialize(stream, null, typeof(NGAckWearHeroFashion)) as NGAckWearHeroFashion;
            // The reply's fashion id is used as the hero-table key for the new skin.
            AlterHeroFashion(ack.dwHeroID, ack.dwFashionID);
            SendNotification((int)NGCmdType.NG_ACK_WEARHEROFASHION);
        }

        if (notification.ID == (int)NGCmdType.NG_ACK_FASHIONICON)
        {
            NetEventData data = notification.Body as NetEventData;

            if (data.head.uMsgErrno != 0)
            {
                return;
            }

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, System.IO.SeekOrigin.Begin);

            SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();

            NGAckFashionICon ack = new NGAckFashionICon();

            ack = ser.Deserialize(stream, null, typeof(NGAckFashionICon)) as NGAckFashionICon;

            // The list holds the owned hero keys in dictionary order, then the reply's icon ids in
            // order, with no duplicates removed. Example: heroes 1001 and 1002 plus icon 2001 give
            // [1001, 1002, 2001].
            mPlayerHeadIcon = new List<ulong>(mHeroBaseInfo.Keys);
            for (int i = 0; i < ack.heroIcon.Count; i++)
            {

                mPlayerHeadIcon.Add(ack.heroIcon[i]);
            }

            SendNotification((int)NGCmdType.NG_ACK_FASHIONICON);
        }
	}

    /// <summary>
    /// Merges bag items of the hero-fragment type into the fragment table. A known fragment has its
    /// count updated and is marked recruited only if its hero is owned. An unknown fragment gets a new entry, marked
    /// recruited only if its item id is also a hero key.
    /// </summary>
    void HandleAckBagList(NetEventData data)
    {
        
		// A null data object is ignored without any change.
		if (data != null)
		{
			if(data.head.uMsgErrno != 0)
			{
				return;
			}
			
			SanGuo.Protocol.NGAckBagList ack = new SanGuo.Protocol.NGAckBagList();
			
			MemoryStream stream = new MemoryStream();
			stream.Write(data.buf, 0, data.len);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			SanGuo.Protocol.ProtocolSerializer ser = new SanGuo.Protocol.ProtocolSerializer();
			ack = ser.Deserialize(stream, null, typeof(SanGuo.Protocol.NGAckBagList)) as SanGuo.Protocol.NGAckBagList;
            PlayerBagProxy.PackItemChange packItemChange = new PlayerBagProxy.PackItemChange();
			foreach(var item in ack.items)
			{
                Item itemInfo = DBStore.instance.getItem((int)item.tid);
                // Items with no table row, or whose type is not the hero-fragment type, are
                // skipped.
                if (itemInfo != null && itemInfo.ItemType == (int)PlayerBagProxy.BagItemType.HERO_FRAG)
				{
					if (mHeroFragmentItem.ContainsKey(item.tid))
					{
						// The count is replaced by the bag's value, not added to it.
						mHeroFragmentItem[item.tid].serverInfo.count = item.count;
						mHeroFragmentItem[item.tid].isRecruit = mHeroBaseInfo.ContainsKey((ulong)itemInfo.CombineResult);
					}
					else
					{
						PlayerBagProxy.HeroPackItem fragment = new PlayerBagProxy.HeroPackItem();
						fragment.serverInfo = new TPackItem();
						fragment.serverInfo.count = item.count;
						fragment.serverInfo.tid = item.tid;
						if (mHeroBaseInfo.ContainsKey(item.tid))
						{
							fragment.isRecruit = true;
						}
						else
						{
							fragment.isRecruit = false;
						}
						fragment.itemInfo = itemInfo;
						// The hero row comes from the item's CombineResult. Leader and display
						// filtering from SetHeroFragment are not applied to entries created here.
						fragment.clientInfo = DBStore.instance.getHero(itemInfo.CombineResult);
						mHeroFragmentItem.Add(item.tid, fragment);
					}
				}
            
			}
		}
    }

    public void SendReqHeroList()
    {
        // The request has no body, so null is passed instead of a stream.
        Game.GetNetManager().SendProtocolToGS(null, (int)NET_ID_DEFINE.ID.ReqHeroList, (int)eSubmitAgent.Http);
    }

    public void SendReqHeroBreakUp(ulong uid)
    {
        // Serializes the request into a MemoryStream and passes it with the request id; the null
        // assignments afterwards only drop the local references.
        NGReqHeroBreakUp req = new NGReqHeroBreakUp();
        req.uid = uid;
        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, (int)NET_ID_DEFINE.ID.ReqHeroBreakUp, (int)eSubmitAgent.Http);

        ser = null;
        req = null;
        stream = null;
    }

    public static void SendReqHeroLevelUp(ulong uid, int max_lv)
    {
        NGReqHeroLevelUp req = new NGReqHeroLevelUp();
        req.uid = uid;
        // The ushort cast keeps the low 16 bits, so 70000 would be sent as 4464.
        req.max_lv = (ushort)max_lv;
        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, (int)NET_ID_DEFINE.ID.ReqHeroLevelUp, (int)eSubmitAgent.Http);

        ser = null;
        req = null;
        stream = null;
    }

    public static void SendReqHeroStarUp(ulong uid)
    {
        NGReqHeroStarUp req = new NGReqHeroStarUp();
        // Only the hero uid is sent; the reply's new star is applied through AlterStar.
        req.uid = uid;
        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, (int)NET_ID_DEFINE.ID.ReqHeroStarUp, (int)eSubmitAgent.Http);

        ser = null;
        req = null;
        stream = null;
    }
    public static void SendReqHeroFightSoulUp(uint dwHeroId, uint dwSkillId, uint dwCurrentLevel)
    {
        // Sends the skill's current level along with the hero and skill ids; the reply's
        // dwCurrentLevel is written back through AlterHeroSoul.
        NGReqFightSoulLevelUp req = new NGReqFightSoulLevelUp();
        req.dwCurrentLevel = dwCurrentLevel;
        req.dwHeroId = dwHeroId;
        req.dwSkillId = dwSkillId;
        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, (int)NET_ID_DEFINE.ID.ReqHeroFightSoulUpLevel, (int)eSubmitAgent.Http);

        ser = null;
        req = null;
        stream = null;
    }
    /// <summary>
    /// 信息请求
    /// </summary>
    public static void SendReqHeroFashionInfo(uint dwHeroID)
    {
        // The hero id sent here selects which hero's fashion info the server returns; the buy
        // handler later compares the stored reply's hero id with the buy reply's.
        NGReqFashionBuyInfo reqHeroFashion = new NGReqFashionBuyInfo();
        reqHeroFashion.dwHeroId = dwHeroID;
        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream, reqHeroFashion);
        Game.GetNetManager().SendProtocolToGS(stream, (int)NGCmdType.REQ_FASHIONBUYINFO, (int)eSubmitAgent.Http);
        reqHeroFashion = null;
        stream = null;
        ser = null;

    }
    /// <summary>
    /// 购买请求
    /// </summary>
    public static void SendReqBuyHeroFashion(uint dwHeroID, uint dwPaimaryKey)
    {
        // dwPaimaryKey is the value the buy handler matches against the stored entries'
        // dwPrimaryKey.
        NGReqBuyHeroFashion reqBuyHeroFashion = new NGReqBuyHeroFashion();
        reqBuyHeroFashion.dwHeroId = dwHeroID;
        reqBuyHeroFashion.dwPaimaryKey = dwPaimaryKey;
        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream, reqBuyHeroFashion);
        Game.GetNetManager().SendProtocolToGS(stream, (int)NGCmdType.NG_REQ_BUYHEROFASHION, (int)eSubmitAgent.Http);
        reqBuyHeroFashion = null;
        stream = null;
        ser = null;
    }
    /// <summary>
    /// 穿戴请求
    /// </summary>
    public static void SendReqWearHeroFashion(uint dwHeroID, uint dwFashionID)
    {
        // The wear reply's fashion id is passed to AlterHeroFashion, which looks it up as a
        // hero-table row.
        NGReqWearHeroFashion reqWearHeroFashion = new NGReqWearHeroFashion();
        reqWearHeroFashion.dwHeroID = dwHeroID;
        reqWearHeroFashion.dwFashionID = dwFashionID;
        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream, reqWearHeroFashion);
        Game.GetNetManager().SendProtocolToGS(stream, (int)NGCmdType.NG_REQ_WEARHEROFASHION, (int)eSubmitAgent.Http);
        reqWearHeroFashion = null;
        stream = null;
        ser = null;
    }

    public static void SendReqFashionIcon()
    {
        // Like the hero-list request, this one has no body.
        Game.GetNetManager().SendProtocolToGS(null, (int)NGCmdType.NG_REQ_FASHIONICON, (int)eSubmitAgent.Http);
        
    }
    /// <summary>
    /// 碎片合成
    /// </summary>
    public static void SendReqChangeFragConvert(int fragItemID, int count)
    {
        // One message class serves as both request and reply. The uint casts map negative ints to
        // large values, so a count of -1 would be sent as 4294967295.
        ReqAckChangeFragConvert ReqChangeFragConvert = new ReqAckChangeFragConvert();
        ReqChangeFragConvert.fragmentID = (uint)fragItemID;
        ReqChangeFragConvert.count = (uint)count;
        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream, ReqChangeFragConvert);
        Game.GetNetManager().SendProtocolToGS(stream, (int)CGCmdID.REQ_CHANGEFRAGCONVERT, (int)eSubmitAgent.Http);

        ser = null;
        ReqChangeFragConvert = null;
        stream = null;
    }
}
