/*
 * Builds the client-side view of one hero card from a server THeroCard: its template row, skill
 * gift, equipment, per-source stat dictionaries, total fight value, UI prompt flags and the items
 * the hero would give back if recycled. The constructor drives everything in a fixed order. It
 * copies card fields and resolves the skin gift, then loads equipment and fills each source
 * dictionary from proxies and DBStore tables. After that it sums fight, evaluates the prompt
 * flags, builds the recycle lists, and finally may clear prompts for low-level heroes. Most stat
 * builders sum (id, count) pairs per property and then fold in a Fight entry through
 * CommonDefine.ComputeFight. Later reads of level, exp and position go through serverInfo, so that
 * card must stay assigned.
 */
using UnityEngine; 
using CALNEREN.Patterns;
using System;
using System.Collections.Generic;
using SanGuo.Protocol;
using SanGuo.DB;

///<summary>
/// 主角和将领的基本信息
///</summary>

public class HeroBaseInfo{
    
    /// <summary>
    /// Tags each recycle entry so CalculateItemData can route it to the matching per-type list;
    /// that switch has a case for every one of these five values.
    /// </summary>
    public enum RecycleItemType{
        Soul,//将魂
        Gem,//宝石
        HeroItem,//将领碎片
        EquipItem,//装备碎片
        Quenching,//淬炼材料
    }

    /// <summary>
    /// Filled by SetHeroName. The leader card gets the player's name and every other card gets the
    /// NameID of a Hero table row. It stays empty until the constructor reaches that step.
    /// </summary>
    public string nameID = string.Empty;

	public uint curLevelExpMax;         //当前熟练度
	public uint curLevelExpDiff;        // 升级需要的熟练度
	public uint grade;
	/// <summary>
	/// Set by TrialsState: true only when the card's state flag is set while its position is 0.
	/// </summary>
	private bool trialsState;           // 试用标记
    
    public bool allState;//上场将领只有五个，该属性表示六个将领中是否有将领上阵
    public bool is_leader;
	/// <summary>
	/// Copied from the card at construction. mainState and mainStatePos read serverInfo.pos
	/// instead, so assigning mainStatePos does not change this copy.
	/// </summary>
	private uint pos;       //大于0上阵 ////将领上阵位置1-5表示正常上阵位置 0表示下阵 6表示是试用英雄的位置
	/// <summary>
	/// Backing field for Star, copied from the card at construction. The recycle lookups read this
	/// copy, while the prompt checks in the constructor pass info.star directly.
	/// </summary>
	private byte star;      //将领资质星级
    public uint activityPos;//副本上阵索引

    public uint tid;
    public ulong uid;
    //皮肤的tid
    public uint skinID;

    public float maxfighting;            // 具体将领的最大战斗力（baseFighting + awakeFIghting + equipFighting）
    public float heroFighting;          

    public HeroGift heroGift = new HeroGift();//将领当前技能
    public HeroGift skinHeroGift = new HeroGift();//皮肤猪肉技能，如果非猪肉技能，和将领技能等级相同

    public int SkillID;                 // 将领普通技能ID
    public int GiftSkillID;             // 将领的神技ID
    public int AngerSkillID;            // 将领的怒技ID
    public uint gift_id;                 // 将领当前技能ID
    public uint skin_Gift_ID;          // 皮肤技能ID，如果不是皮肤的话，和gift_id相等 
    public SanGuo.DB.Hero heroData = new SanGuo.DB.Hero();			// 当前TID所对应的将领数据
	
	public Dictionary<CommonDefine.HeroProperty, int> heroProperty = new Dictionary<CommonDefine.HeroProperty, int>();                    // 所有div加成的搜总和,除了，天赋、装备、宝物
    /// <summary>
    /// mountProperty and guildFlagProperty are filled only for the leader card. For every other
    /// card the constructor sets both to null, and DealHeroMaxfighting and CalculateHeroAllProperty
    /// skip null sources.
    /// </summary>
    public Dictionary<CommonDefine.HeroProperty, int> mountProperty = new Dictionary<CommonDefine.HeroProperty, int>();                   // 坐骑
    public Dictionary<CommonDefine.HeroProperty, int> guildFlagProperty = new Dictionary<CommonDefine.HeroProperty, int>();               // 战旗
    public Dictionary<CommonDefine.HeroProperty, int> allProperty = new Dictionary<CommonDefine.HeroProperty, int>();                     // 单独对应每个将领所有基本属性（property + mount + equipmentproperty(只有自己身上的武器 + artifactproperty + talantproperty + relicsproperty)
    public Dictionary<CommonDefine.HeroProperty, int> equipmentProperty = new Dictionary<CommonDefine.HeroProperty, int>();               // 装备属性总和
    public Dictionary<CommonDefine.HeroProperty, int> artifactProperty = new Dictionary<CommonDefine.HeroProperty, int>();               // 宝物总和
    public Dictionary<CommonDefine.HeroProperty, int> relicsProperty = new Dictionary<CommonDefine.HeroProperty, int>();                 // 整个PLayer的古迹属性总和 
    public Dictionary<CommonDefine.HeroProperty, int> talentProperty = new Dictionary<CommonDefine.HeroProperty, int>();                 // 天赋属性总和
    public Dictionary<CommonDefine.HeroProperty, int> campProperty = new Dictionary<CommonDefine.HeroProperty, int>();                 // 阵营属性总和

    /// <summary>
    /// Read by CalculateHeroArtifactProperty. The constructor adds no entries, so at construction
    /// the artifact sum is built from this field's initial empty dictionary.
    /// </summary>
    public Dictionary<ulong, ArtifactProxy.EquipBase> artifactBaseDic = new Dictionary<ulong, ArtifactProxy.EquipBase>();
    /// <summary>
    /// Replaced in the constructor by a TalentData built from the card. Its AlleProperty becomes
    /// talentProperty, and its TalentDB and AwakeDB Return lists feed the hero-fragment recycle.
    /// </summary>
    public TalentProxy.TalentData talentBase = new TalentProxy.TalentData();


    /// <summary>
    /// Order matters here. serverInfo must be set first because heroLevel and heroCurLevelExp read
    /// it, and is_leader must be set before CurLevelExpMax and SetHeroName. Equipment must be
    /// loaded before equipmentProperty is summed and before the recycle and prompt steps read
    /// equipBaseInfo. Relics, camp and talent must be assigned before CalculateHeroAllProperty,
    /// which reads them from fields. SetPromptOpen runs last so it can clear flags computed just
    /// before it.
    /// </summary>
    public HeroBaseInfo(THeroCard info){
        serverInfo = info;
        uid = info.uuid;
        tid = info.tid;

        skinID = info.dwFashionId;//就是皮肤ID，界面显示多个地方用的是这个ID
        // A zero fashion id means the hero wears no skin, so the hero's own tid stands in as
        // skinID. The skinID == tid test below relies on this.
        if (skinID == 0)
        {
            skinID = tid;
        }
        star = info.star;

        allState = info.state;

        grade = info.grade;
        is_leader = info.is_leader;

        pos = info.pos;
        //天赋技能
        gift_id = info.gift_id;
        heroGift = DBStore.instance.getHeroGift((int)gift_id);
        // Without a skin, the skin gift is the same object as heroGift. With a skin, the skin
        // hero's gift chain is walked to the entry whose GiftLv equals the current gift level, so
        // skin skills keep the hero's level. For example, a current gift at level 3 selects the
        // level-3 gift in the skin's chain.
        if (skinID == tid)//如果不是皮肤 则直接赋值
        {
            skin_Gift_ID = gift_id;
            skinHeroGift = heroGift;
        }
        else
        {
            skinHeroGift = CalculateHeroGift(DBStore.instance.getHero((int)skinID).GiftID, heroGift.GiftLv);
            skin_Gift_ID = (uint)skinHeroGift.GiftID;
        }
     
        tid = info.tid;

        quenchCount = info.quenchCount;

        // Passes the card's state flag and position, so the trial mark is set only for a flagged
        // card sitting at position 0.
        trialsState = TrialsState(info.state,info.pos);
        heroData = SetHeroData(info.tid);
        talentBase = new TalentProxy.TalentData(info);
        // Base stats are computed for skinID rather than tid. They also take the skin gift, the
        // card's level and skill levels, grade and star, so a skinned hero shows the skin's base
        // numbers.
        heroProperty = CommonDefine.CalculateHeroBasisData(skinID, info.level, skinHeroGift, info.umapSkillLevel, (int)grade, star);

        // The leader takes the player's name. Any other card looks up a Hero row by the value
        // passed, which here is the card uuid cast to int.
        nameID = SetHeroName((int)info.uuid);
        // Only the base Fight is read here, right after CalculateHeroBasisData returns. The
        // dictionary indexer throws if that result has no Fight key.
        heroFighting = heroProperty[CommonDefine.HeroProperty.Fight];
        curLevelExpMax = CurLevelExpMax(heroData, info.level);
        // Clamps the card's exp to the level maximum so that the unsigned subtraction below cannot
        // wrap. For example, a maximum of 1000 with exp 1200 becomes exp 1000 and a diff of 0,
        // while exp 400 gives a diff of 600.
        info.exp = (info.exp > curLevelExpMax ? curLevelExpMax : info.exp);
        curLevelExpDiff = curLevelExpMax - info.exp;


        // Quench states are passed only when the equipment proxy holds an entry for this hero uid
        // whose quencheDatas list is non-null. Otherwise each item gets an empty state list. The
        // indexer is used only after ContainsKey, so a missing uid never throws here.
        EquipmentProxy tempEquipProxy = Facade.Instance.RetrieveProxy(EquipmentProxy.NAME) as EquipmentProxy;
        HeroQuenchesData tempQuenchProxy = new HeroQuenchesData();
        if (tempEquipProxy.HeroQuenchesData.ContainsKey(info.uuid))
        {
            tempQuenchProxy = tempEquipProxy.HeroQuenchesData[info.uuid];
            if (tempQuenchProxy.quencheDatas != null)
            {
                SetEquipInfo(info.equips,tempQuenchProxy.quencheDatas);
            }
            else
            {
                SetEquipInfo(info.equips);
            }
        }
        else
        {
            SetEquipInfo(info.equips);
        }

        // Only the leader card carries mount and guild-flag bonuses. The flag row is looked up by
        // the player's current guild flag level. A null row still yields a dictionary holding just
        // a Fight entry computed from an empty set.
        if (info.is_leader)
        {
            MountProxy tempmountProxy = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;
            mountProperty = tempmountProxy.mountBaseInfo.AllMountProperty;

            PlayerProxy tempPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            GuildFlagLv tempGuildFlagLv = DBStore.instance.getGuildFlagLv(tempPlayerProxy.playerBaseInfo.guildFlagLevel);
            guildFlagProperty = CalculateGuildFlag(tempGuildFlagLv);
        }
        else
        {
            mountProperty = null;
            guildFlagProperty = null;
        }

        // equipBaseInfo was filled by SetEquipInfo above, so this sum sees every worn item.
        // talentProperty is taken straight from talentBase rather than computed with
        // CalculateHeroTalentProperty.
        equipmentProperty = CalculateHeroEquipmentProperty(equipBaseInfo);
        artifactProperty = CalculateHeroArtifactProperty(artifactBaseDic);
        relicsProperty = CalculateHeroRelics();
        campProperty = CalculateCamp();
        talentProperty = talentBase.AlleProperty;
        // allProperty has no Fight entry. The relic, talent and camp parts it includes are read
        // from the fields just assigned, not from these arguments.
        allProperty = CalculateHeroAllProperty(heroProperty, equipmentProperty, mountProperty, guildFlagProperty, artifactProperty);
        
        // Must come after all eight source fields are assigned, because it reads them directly.
        DealHeroMaxfighting();//将领属性展示用

        //开始保存提示状态
        intensifyBl = ExceedHero(info.level, skinHeroGift, info.star);
        upgradeBl = UpgradeHero(info.level, heroData, (int)curLevelExpDiff);
        starBl = HeroStarUpgrade(info.star, (int)info.tid, info.level);
        // The recycle lists are filled on this same instance; a leader card leaves them empty.
        CalculateRecycle(this);
        //结束
        SetPromptOpen();//是否开启状态数值
    }

    /// <summary>
    /// Leaves every field at its initializer and computes nothing. serverInfo stays unassigned, so
    /// the properties that wrap it have no card to read until one is set.
    /// </summary>
    public HeroBaseInfo()
    {
    }

    /// <summary>
    /// 获取具体可取到的最大的铜钱条件下的等级所对应的天赋
    /// </summary>
    /// <param name="giftID"></param>
    /// <param name="level"></param>
    public HeroGift CalculateHeroGift(int giftID,int level)
    {
        // Recursive walk along NextID. If the row for giftID already has GiftLv equal to level,
        // that row is returned; otherwise the same test runs on its NextID. For example, chain 101
        // (lv1), 102 (lv2), 103 (lv3) with level 3 returns 103 after two recursive calls. The
        // chain has to reach the requested level, because reaching it is the only stopping test.
        HeroGift tempGift = new HeroGift();
        if (DBStore.instance.getHeroGift(giftID).GiftLv == level)//判断条件是等级而不是ID
        {
            tempGift = DBStore.instance.getHeroGift(giftID);
        }
        else
        {
            tempGift = CalculateHeroGift(DBStore.instance.getHeroGift(giftID).NextID, level);
        }
        return tempGift;
    }


    /// <summary>
    /// 计算最终玩家的战斗力
    /// </summary>
    public void DealHeroMaxfighting()
    {
        // Starts from zero and adds the Fight entry of each of the eight source dictionaries,
        // skipping any source that is null or lacks Fight. For example, a non-leader with base
        // 5000, equipment 1200 and talent 300 gets 6500, since its mount and guild-flag sources
        // are null. allProperty is not used because it has no Fight entry.
        maxfighting = 0;
        if (heroProperty != null)
        {
            if (heroProperty.ContainsKey(CommonDefine.HeroProperty.Fight))
            {
                maxfighting += heroProperty[CommonDefine.HeroProperty.Fight];
            }
        }
        if (equipmentProperty != null)
        {
            if (equipmentProperty.ContainsKey(CommonDefine.HeroProperty.Fight))
            {
                maxfighting += equipmentProperty[CommonDefine.HeroProperty.Fight];
            }
        }
        if (mountProperty != null)
        {
            if (mountProperty.ContainsKey(CommonDefine.HeroProperty.Fight))
            {
                maxfighting += mountProperty[CommonDefine.HeroProperty.Fight];
            }
        }
        if (guildFlagProperty != null)
        {
            if (guildFlagProperty.ContainsKey(CommonDefine.HeroProperty.Fight))
            {
                maxfighting += guildFlagProperty[CommonDefine.HeroProperty.Fight];
            }
        }
        if (artifactProperty != null)
        {
            if (artifactProperty.ContainsKey(CommonDefine.HeroProperty.Fight))
            {
                maxfighting += artifactProperty[CommonDefine.HeroProperty.Fight];
            }
        }
        if (relicsProperty != null)
        {
            if (relicsProperty.ContainsKey(CommonDefine.HeroProperty.Fight))
            {
                maxfighting += relicsProperty[CommonDefine.HeroProperty.Fight];
            }
        }
        if (talentProperty != null)
        {
            if (talentProperty.ContainsKey(CommonDefine.HeroProperty.Fight))
            {
                maxfighting += talentProperty[CommonDefine.HeroProperty.Fight];
            }
        }
        if (campProperty != null)
        {
            if (campProperty.ContainsKey(CommonDefine.HeroProperty.Fight))
            {
                maxfighting += campProperty[CommonDefine.HeroProperty.Fight];
            }
        }
    }

    #region 从服务器拿到的初始信息
    /// <summary>
    /// The card these properties read and write. The constructor keeps it and reads it again during
    /// recycle for skill levels.
    /// </summary>
    public THeroCard serverInfo;//预主角服务器发来的消息
    /// <summary>
    /// These properties write straight through to serverInfo, so setting heroLevel or
    /// heroCurLevelExp changes the stored card itself. Nothing here recomputes curLevelExpMax,
    /// stats, prompts or recycle lists after such a write.
    /// </summary>
    public ulong heroUid
    {
        get { return serverInfo.uuid; }
        set { serverInfo.uuid = value; }
    }
   
    public byte heroLevel
    {
        get { return serverInfo.level; }
        set { serverInfo.level = value; }
    }
    public uint heroCurLevelExp
    {
        get { return serverInfo.exp; }
        set { serverInfo.exp = value; }
    }
    public bool mainState
    {
        // True for any nonzero position, so the trial slot 6 also counts as on the field.
        get { return serverInfo.pos != 0; }
    }
    ///<summary>
    /// 大于0上阵状态
    /// 小于等于0.下阵状态
    /// 等于6试用英雄
    ///</summary>
    public byte mainStatePos
    {
        get { return serverInfo.pos; }
        set { serverInfo.pos = value; }
    }
    public bool heroTrialsState//无用的
    {
        get { return trialsState;}
        set { trialsState = value; }
    }
    public byte Star
    {
        // Reads and writes the private copy taken at construction, not serverInfo.star.
        get { return star; }
        set { star = value; }
    }//英雄按参数排列顺序

    #endregion
    /// <summary>
    /// 设置将领新手提示是否开启
    /// </summary>
    public void SetPromptOpen()
    {
        // Below the level held in hero base row 36, this forces off the hero strengthen and
        // upgrade prompts and every equipment prompt flag, including each gemUpgrade entry. starBl
        // is left as computed, since HeroStarUpgrade applies its own gate from row 37. At or above
        // the level nothing changes.
        if (heroLevel < DBStore.instance.getHeroBase(36).Value)
        {
            intensifyBl = false;
            upgradeBl = false;


            for (int i = 0; i < equipBaseInfo.Count; i++)
            {
                equipBaseInfo[i].quenchBl = false;
                equipBaseInfo[i].intensifyBl = false;
                equipBaseInfo[i].godCastBl = false;
                equipBaseInfo[i].gemUpgradeBl = false;
                equipBaseInfo[i].gemInlayBl = false;
                equipBaseInfo[i].quenchesBl = false;
                for (int j = 0; j < equipBaseInfo[i].gemUpgrade.Count; j++)
                {
                    equipBaseInfo[i].gemUpgrade[j] = false;
                }
            }
        }
    }
    /// <summary>
    /// 赋值将领身上装备的基本信息
    /// </summary>
    /// <param name="equipKV">Equip kV.</param>
    public float equipFighting;
    /// <summary>
    /// SetEquipInfo appends here without clearing. After construction it holds one entry per
    /// EquipKV of the card, ordered by pos, and the gem and equipment recycle steps iterate it.
    /// </summary>
    public List<EquipmentBaseInfo> equipBaseInfo = new List<EquipmentBaseInfo>();
    private void SetEquipInfo(List<EquipKV> equipKV, List<EquipQuenchesData> quencheDatas = null)
    {
        // For each worn item, quench states are gathered from every quench record whose equipment
        // id equals the item's tid and concatenated if several match. They are passed with the
        // hero level to EquipmentBaseInfo, and equipFighting accumulates each item's equipFighing.
        // With no quench data every item gets an empty state list.
        equipFighting = 0f;
        for (int i = 0; i < equipKV.Count; i++)
        {
            List<byte> tempEquipQuenchState = new List<byte>();
            if (quencheDatas != null)
            {
                for (int j = 0; j < quencheDatas.Count; j++)
                {
                    if (quencheDatas[j].equipment == equipKV[i].equipment.tid)
                    {
                        tempEquipQuenchState.AddRange(quencheDatas[j].states);
                    }
                }
            }
          
            EquipmentBaseInfo tempEquipment = new EquipmentBaseInfo(equipKV[i],heroLevel,tempEquipQuenchState);
            equipBaseInfo.Add(tempEquipment);
            equipFighting += tempEquipment.equipFighing;
        }
        // Ordering by slot position lets later code and the UI walk the list in slot order.
        equipBaseInfo.Sort(SortEquip);
    }
    /// <summary>
    /// 装备列表排序
    /// </summary>
    /// <returns>The equip.</returns>
    /// <param name="a">A.</param>
    /// <param name="b">B.</param>
    private int SortEquip(EquipmentBaseInfo a, EquipmentBaseInfo b)
    {
        // Sorts ascending by pos: a.pos 2 and b.pos 5 return -3, so a comes first. Equal positions
        // return 0, and List.Sort is not stable, so such items keep no fixed relative order.
        return a.pos - b.pos;
    }

    /// <summary>
    /// 计算将领是否可以超越--将领界面使用
    /// 当前等级/材料/银币是否满足和当前星级是否满足
    /// </summary>
    /// <returns><c>true</c> if this instance can exceed the specified level gift star; otherwise, <c>false</c>.</returns>
    /// <param name="level">Level.</param>
    /// <param name="gift">Gift.</param>
    /// <param name="star">Star.</param>
    public bool ExceedHero(int level, HeroGift gift, byte star)
    {
        // Returns true only when all four checks pass: silver covers the first Cost entry, level
        // reaches GiftLvLimit, star reaches NeedStar, and every GiftItem is owned in enough
        // quantity. silverBl starts false, so a gift with an empty Cost list fails. A gift with
        // NextID 0 always fails regardless of the other checks.
        bool tempBl = false;
        bool levelBl = false;
        bool starBl = false;
        bool silverBl = false;
        PlayerBagProxy bagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        List<bool> itemBl = new List<bool>();

        if (gift.Cost.Count > 0)
        {
            if (playerProxy.silver < gift.Cost[0].count)
            {
                silverBl = false;
            }
            else
            {
                silverBl = true;
            }
        }
        if (level >= gift.GiftLvLimit)
        {
            levelBl = true;
        }

        if (star >= gift.NeedStar)
        {
            starBl = true;
        }
        // Each required item starts as missing. A zero required count counts as met. An id with no
        // item row, or with an ItemType outside 1 to 6, stays missing and makes the whole result
        // false.
        for (int i = 0; i < gift.GiftItem.Count; i++)
        {
            itemBl.Add(false);
            if (gift.GiftItem[i].count != 0)
            {
                if (DBStore.instance.getItem(gift.GiftItem[i].id) != null)
                {
                    switch (DBStore.instance.getItem(gift.GiftItem[i].id).ItemType)
                    {
                        // Hero fragments are checked against heroFragmentItems, and a needed count
                        // above the owned count marks the item missing. Each break after the
                        // foreach leaves only the switch, not the for loop, so every GiftItem is
                        // still examined.
                        case 4://英雄碎片
                            if (bagProxy.heroFragmentItems.ContainsKey((uint)gift.GiftItem[i].id))
                            {
                                foreach (var item in bagProxy.heroFragmentItems)
                                {
                                    if (gift.GiftItem[i].id == (int)item.Key)
                                    {
                                        if (gift.GiftItem[i].count > item.Value.serverInfo.count)
                                        {
                                            itemBl[i] = false;
                                            break;
                                        }
                                        else
                                        {
                                            itemBl[i] = true;
                                        }
                                    }
                                }
                                if (itemBl[i] == false)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                itemBl[i] = false;
                            }
                            if (itemBl[i] == false)
                            {
                                break;
                            }
                            break;

                        case 1:
                        case 2:
                        case 3:
                        case 5:
                        case 6:
                            // Other bag items are tested with ContainsKey on the id, but the scan
                            // then matches entries on clientInfo.ItemID. The first matching stack
                            // that is short ends the scan with false; otherwise a match leaves it
                            // true. Needing 5 against a single stack of 3 gives false.
                            if (bagProxy.packItems.ContainsKey((uint)gift.GiftItem[i].id))
                            {
                                foreach (var item in bagProxy.packItems)
                                {
                                    if (gift.GiftItem[i].id == item.Value.clientInfo.ItemID)
                                    {
                                        if (gift.GiftItem[i].count > item.Value.serverInfo.count)
                                        {
                                            itemBl[i] = false;
                                            break;
                                        }
                                        else
                                        {
                                            itemBl[i] = true;
                                        }
                                    }
                                }
                                if (itemBl[i] == false)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                itemBl[i] = false;
                            }
                            if (itemBl[i] == false)
                            {
                                break;
                            }
                            break;

                    }
                }
            }
            else
            {
                itemBl[i] = true;
            }
        }
        // One missing item, or any failed level, star or silver check, is enough for false.
        if (itemBl.Contains(false) || levelBl == false || starBl == false || silverBl == false)
        {
            tempBl = false;
        }
        else
        {
            tempBl = true;
        }

        // A gift with no next level cannot be advanced, so this overrides any earlier true.
        if (gift.NextID == 0)
        {
            tempBl = false;
        }
        return tempBl;
    }
    /// <summary>
    /// Strengthen prompt taken from ExceedHero; upgradeBl comes from UpgradeHero. SetPromptOpen may
    /// force both off for low-level heroes.
    /// </summary>
    public bool intensifyBl;//强化
    public bool upgradeBl;//提升

    /// <summary>
    /// 计算是否满足星级提升的条件
    /// 材料/银币/次新品了/剩余要求是和等级相关的
    /// false升阶条件不足时
    /// </summary>
    /// <returns><c>true</c> if this instance hero star upgrade the specified star tid level; otherwise, <c>false</c>.</returns>
    /// <param name="star">Star.</param>
    /// <param name="tid">Tid.</param>
    /// <param name="level">Level.</param>
     public bool starBl;//升阶
    /// <summary>
    /// Uses the HeroStar row for this hero and its current star. The result is true only when that
    /// row exists, silver covers its first Cost entry, every GiftItemClient requirement is met, the
    /// star is below MaxStar, and level reaches hero base row 37. An empty Cost leaves tempBl
    /// false, which also gives false. The local starBl hides the field of the same name; the
    /// constructor stores the return value in that field.
    /// </summary>
    public bool HeroStarUpgrade(byte star, int tid, int level)
    {
        bool starBl = true;
        bool itemBl = true;
        List<bool> itemStarBl = new List<bool>();
        bool tempBl = false;
        PlayerBagProxy bagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        HeroStar tempData = DBStore.instance.getHeroStarbyHeroIDAndStar(tid, star);
        if (tempData != null && tempData.Cost.Count > 0)
        {
            if (playerProxy.silver < tempData.Cost[0].count)
            {
                tempBl = false;
            }
            else
            {
                tempBl = true;
            }
        }
        if (tempData != null)
        {
            // Same item rules as ExceedHero: zero counts are met, unknown ids or item types
            // outside 1 to 6 stay missing, and the breaks exit only the switch.
            for (int i = 0; i < tempData.GiftItemClient.Count; i++)
            {
                itemStarBl.Add(false);
                if (tempData.GiftItemClient[i].count != 0)
                {
                    if (DBStore.instance.getItem(tempData.GiftItemClient[i].id) != null)
                    {
                        switch (DBStore.instance.getItem(tempData.GiftItemClient[i].id).ItemType)
                        {
                            case 4://英雄碎片
                                if (bagProxy.heroFragmentItems.ContainsKey((uint)tempData.GiftItemClient[i].id))
                                {
                                    foreach (var item in bagProxy.heroFragmentItems)
                                    {
                                        if (tempData.GiftItemClient[i].id == (int)item.Key)
                                        {
                                            if (tempData.GiftItemClient[i].count > item.Value.serverInfo.count)
                                            {
                                                itemStarBl[i] = false;
                                                break;
                                            }
                                            else
                                            {
                                                itemStarBl[i] = true;
                                            }
                                        }
                                    }
                                    if (itemStarBl[i] == false)
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    itemStarBl[i] = false;
                                }
                                if (itemStarBl[i] == false)
                                {
                                    break;
                                }
                                break;

                            case 1:
                            case 2:
                            case 3:
                            case 5:
                            case 6:
                                if (bagProxy.packItems.ContainsKey((uint)tempData.GiftItemClient[i].id))
                                {
                                    foreach (var item in bagProxy.packItems)
                                    {
                                        if (tempData.GiftItemClient[i].id == item.Value.clientInfo.ItemID)
                                        {
                                            if (tempData.GiftItemClient[i].count > item.Value.serverInfo.count)
                                            {
                                                itemStarBl[i] = false;
                                                break;
                                            }
                                            else
                                            {
                                                itemStarBl[i] = true;
                                            }
                                        }
                                    }
                                    if (itemStarBl[i] == false)
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    itemStarBl[i] = false;
                                }
                                if (itemStarBl[i] == false)
                                {
                                    break;
                                }
                                break;
                        }
                    }
                }
                else
                {
                    itemStarBl[i] = true;
                }
            }
            if (itemStarBl.Contains(false))
            {
                starBl = false;
            }
            else
            {
                starBl = true;
            }
        }
        else
        {
            // No star row for this hero and star means there is nothing to upgrade into, so the
            // result is false.
            starBl = false;
        }
        if (starBl == false || tempBl == false)
        {
            itemBl = false;
        }
        else
        {
            itemBl = true;
        }

        // The cap check is skipped when the Hero row is missing. Otherwise a hero already at
        // MaxStar is never flagged.
        if (DBStore.instance.getHero(tid) != null && star >= DBStore.instance.getHero(tid).MaxStar)
        {
            itemBl = false;
        }
       
        // The level gate is applied last, so it overrides every earlier check.
        if (level < DBStore.instance.getHeroBase(37).Value)
        {
            itemBl = false;
        }
        return itemBl;
    }

    /// <summary>
    /// 将领是否可以强化
    /// 强化条件，当前熟练度是否足够升级，当前等级是否可以升级
    /// </summary>
    /// <returns><c>true</c> if this instance upgrade hero the specified lv hero curExp; otherwise, <c>false</c>.</returns>
    /// <param name="lv">Lv.</param>
    /// <param name="hero">Hero.</param>
    /// <param name="curExp">Current exp.</param>
    public bool UpgradeHero(int lv, SanGuo.DB.Hero hero, int curExp)
    {
        bool tempBl = false;
        bool costBl = false;
        bool tempSoulBl = false;
        // curExp is the exp still missing for this level, since the constructor passes
        // curLevelExpDiff. It is divided by role base row 62 and rounded up to a soul cost. For
        // example, 250 missing with a divisor of 100 gives ceil(2.5) = 3, so the player needs at
        // least 3 soul.
        int levelExp = (int)Math.Ceiling(curExp / float.Parse(DBStore.instance.getRoleBase(62).Value));
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (levelExp > playerProxy.soul)
        {
            costBl = false;
        }
        else
        {
            costBl = true;
        }
        // The hero level must stay below both the player's level and the hero's MaxLV. A hero at
        // either cap cannot be flagged even when soul is plentiful.
        if (lv < playerProxy.level && lv < hero.MaxLV)
        {
            tempSoulBl = true;
        }
        else
        {
            tempSoulBl = false;
        }
        if (tempSoulBl && costBl)
        {
            tempBl = true;
        }
        else
        {
            tempBl = false;
        }
        // The player's main role never shows this prompt, whatever the other checks say.
        if (hero.HeroID == playerProxy.mainRoleID)
        {
            tempBl = false;
        }
        return tempBl;
    }

    /// <summary>
    /// 计算战旗属性
    /// </summary>
    /// <returns>The guild flag.</returns>
    /// <param name="info">Info.</param>
    public Dictionary<CommonDefine.HeroProperty, int> CalculateGuildFlag(GuildFlagLv info)
    {
        // Entries with a zero count are skipped, and Add throws if ProValue repeats a property id.
        // A null row yields only a Fight entry computed from the empty dictionary.
        Dictionary<CommonDefine.HeroProperty, int> dictionary = new Dictionary<CommonDefine.HeroProperty, int>();

       
        if (info != null)
        {
            for (int i = 0; i < info.ProValue.Count; i++)
            {
                if (info.ProValue[i].count != 0)
                {
                    dictionary.Add((CommonDefine.HeroProperty)info.ProValue[i].id, info.ProValue[i].count);
                }
            }
        }
        
        // If the table already supplies Fight, ComputeFight's result is added on top of it rather
        // than replacing it. The equipment, talent, awake and camp builders fold Fight the same
        // way.
        if (!dictionary.ContainsKey(CommonDefine.HeroProperty.Fight))
        {
            dictionary.Add(CommonDefine.HeroProperty.Fight, CommonDefine.ComputeFight(dictionary));
        }
        else
        {
            dictionary[CommonDefine.HeroProperty.Fight] += CommonDefine.ComputeFight(dictionary);
        }
        return dictionary;
    }

    /// <summary>
    /// 将领装备所有属性
    /// </summary>
    /// <returns>The hero equipment property.</returns>
    /// <param name="info">Info.</param>
    public Dictionary<CommonDefine.HeroProperty, int> CalculateHeroEquipmentProperty(List<EquipmentBaseInfo> info)
    {
        // Only items whose equipLook is true contribute, and their allProperty values are summed
        // per key. With no such items the result holds just the Fight entry computed from an empty
        // dictionary.
        Dictionary<CommonDefine.HeroProperty, int> dictionary = new Dictionary<CommonDefine.HeroProperty, int>();
        for (int i = 0; i < info.Count; i++)
        {
            if (info[i].equipLook)
            {
                foreach (var item in info[i].allProperty)
                {
                    if (dictionary.ContainsKey(item.Key))
                    {
                        dictionary[item.Key] += item.Value;
                    }
                    else
                    {
                        dictionary.Add(item.Key, item.Value);
                    }
                }
            }
        }
        
        if (!dictionary.ContainsKey(CommonDefine.HeroProperty.Fight))
        {
            dictionary.Add(CommonDefine.HeroProperty.Fight, CommonDefine.ComputeFight(dictionary));
        }
        else
        {
            dictionary[CommonDefine.HeroProperty.Fight] += CommonDefine.ComputeFight(dictionary);
        }
        return dictionary;
    }

    /// <summary>
    /// 计算将领天赋所有属性（天赋基础+天赋技能属性）
    /// </summary>
    /// <returns>The hero talent property.</returns>
    /// <param name="talentDB">Talen t d.</param>
    /// <param name="talentSkillList">talentSkillList.</param>
	public Dictionary<CommonDefine.HeroProperty, int> CalculateHeroTalentProperty(SanGuo.DB.Talent talentDB, List<TalentProxy.TalentData.TalentSkillData> talentSkillList)
    {
        // Merges the base and skill dictionaries by walking every HeroProperty value. Keys that
        // are not defined enum values are dropped, and properties that sum to zero are left out.
        // Fight is itself an enum value, so the merged Fight is base Fight plus skill Fight. The
        // constructor does not call this; it uses talentBase.AlleProperty instead.
        Dictionary<CommonDefine.HeroProperty, int> dictionary = new Dictionary<CommonDefine.HeroProperty, int>();
        Dictionary<CommonDefine.HeroProperty, int> dictionaryBaseProperty = new Dictionary<CommonDefine.HeroProperty, int>();
        Dictionary<CommonDefine.HeroProperty, int> dictionarySkillProperty = new Dictionary<CommonDefine.HeroProperty, int>();
        dictionaryBaseProperty = CalculateHeroTalentBaseProperty(talentDB);//天赋基础属性
        dictionarySkillProperty = CalculateHeroTalentSkillProperty(talentSkillList);//天赋技能属性

        System.Type type = typeof(CommonDefine.HeroProperty);
        Array valuesList = Enum.GetValues(type);
        for (int i = 0; i < valuesList.Length; i++)
        {

            int intSum = 0;
            if (dictionaryBaseProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
            {
                intSum += dictionaryBaseProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
            }
            if (dictionarySkillProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
            {
                intSum += dictionarySkillProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
            }

            if (intSum != 0)
            {
                if (dictionary.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                {
                    dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += intSum;
                }
                else
                {
                    dictionary.Add((CommonDefine.HeroProperty)valuesList.GetValue(i), intSum);
                }
            }
        }
        return dictionary;
    }

    /// <summary>
    /// 天赋基础属性
    /// </summary>
    /// <param name="talentDB">Talent d.</param>
    Dictionary<CommonDefine.HeroProperty, int> CalculateHeroTalentBaseProperty(Talent talentDB)
    {
        // A null talent row yields only a computed Fight entry. Repeated property ids in
        // TalentProp are summed rather than rejected.
        Dictionary<CommonDefine.HeroProperty, int> dictionary = new Dictionary<CommonDefine.HeroProperty, int>();
        if (talentDB != null)
        {
            if (talentDB.TalentProp.Count > 0)
            {
                for (int i = 0; i < talentDB.TalentProp.Count; i++)
                {
                    if (dictionary.ContainsKey((CommonDefine.HeroProperty)talentDB.TalentProp[i].id))
                    {
                        dictionary[(CommonDefine.HeroProperty)talentDB.TalentProp[i].id] += talentDB.TalentProp[i].count;
                    }
                    else
                    {
                        dictionary.Add((CommonDefine.HeroProperty)talentDB.TalentProp[i].id, talentDB.TalentProp[i].count);
                    }
                }
            }
        }
        if (!dictionary.ContainsKey(CommonDefine.HeroProperty.Fight))
        {
            dictionary.Add(CommonDefine.HeroProperty.Fight, CommonDefine.ComputeFight(dictionary));
        }
        else
        {
            dictionary[CommonDefine.HeroProperty.Fight] += CommonDefine.ComputeFight(dictionary);
        }
        return dictionary;
    }
    /// <summary>
    /// 计算天赋技能对属性的影响
    /// </summary>
    /// <param name="talentSkillList">Talent skill list.</param>
    Dictionary<CommonDefine.HeroProperty, int> CalculateHeroTalentSkillProperty(List<TalentProxy.TalentData.TalentSkillData> talentSkillList)
    {
        // Only skills marked skillOpen and having a TalentSkill row contribute their Absolute
        // pairs, summed per property. The list itself must be non-null, since Count is read first.
        Dictionary<CommonDefine.HeroProperty, int> dictionary = new Dictionary<CommonDefine.HeroProperty, int>();
        if (talentSkillList.Count > 0)
        {
            for (int i = 0; i < talentSkillList.Count; i++)
            {
                TalentProxy.TalentData.TalentSkillData tempSkill = talentSkillList[i];
                if (tempSkill.skillOpen)
                {
                    TalentSkill skillDB = DBStore.instance.getTalentSkill(talentSkillList[i].skillID);
                    if (skillDB != null)
                    {
                        if (skillDB.Absolute.Count > 0)
                        {
                            for (int j = 0; j < skillDB.Absolute.Count; j++)
                            {
                                if (dictionary.ContainsKey((CommonDefine.HeroProperty)skillDB.Absolute[j].id))
                                {
                                    dictionary[(CommonDefine.HeroProperty)skillDB.Absolute[j].id] += skillDB.Absolute[j].count;
                                }
                                else
                                {
                                    dictionary.Add((CommonDefine.HeroProperty)skillDB.Absolute[j].id, skillDB.Absolute[j].count);
                                }
                            }
                        }
                    }
                }
            }
        }

        if (!dictionary.ContainsKey(CommonDefine.HeroProperty.Fight))
        {
            dictionary.Add(CommonDefine.HeroProperty.Fight, CommonDefine.ComputeFight(dictionary));
        }
        else
        {
            dictionary[CommonDefine.HeroProperty.Fight] += CommonDefine.ComputeFight(dictionary);
        }
        return dictionary;
    }

    /// <summary>
    /// 天赋和觉醒属性和
    /// </summary>
    /// <returns>The hero talent and awake.</returns>
    /// <param name="talent">Talent.</param>
    /// <param name="awake">Awake.</param>
    public Dictionary<CommonDefine.HeroProperty, int> CalculateHeroTalentAndAwake(Dictionary<CommonDefine.HeroProperty, int> talent, Dictionary<CommonDefine.HeroProperty, int> awake)
    {
        // Same enum-driven merge as CalculateHeroTalentProperty: each defined property present in
        // either dictionary is summed and zero totals are dropped. Both arguments must be
        // non-null.
        Dictionary<CommonDefine.HeroProperty, int> dictionary = new Dictionary<CommonDefine.HeroProperty, int>();
        System.Type type = typeof(CommonDefine.HeroProperty);
        Array valuesList = Enum.GetValues(type);
        for (int i = 0; i < valuesList.Length; i++)
        {

            int intSum = 0;
            if (talent.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
            {
                intSum += talent[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
            }
            if (awake.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
            {
                intSum += awake[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
            }

            if (intSum != 0)
            {
                if (dictionary.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                {
                    dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += intSum;
                }
                else
                {
                    dictionary.Add((CommonDefine.HeroProperty)valuesList.GetValue(i), intSum);
                }
            }

        }
        return dictionary;
    }

    /// <summary>
    /// 觉醒属性
    /// </summary>
    /// <param name="awake">Awake.</param>
	public Dictionary<CommonDefine.HeroProperty, int> CalculateHeroAwakeProperty(Awake awake,int level)
    {
        // Absolute entries are summed first. Each nonzero growth then adds
        // HeroGrowProperty(growth, base, level) to the stat and the truncated growth times base to
        // its matching Base stat. Hero base rows 1 to 5 supply the base values for HP, Atk, DEF,
        // Matk and MDEF, as read below. For example, growth 3 with base 1.5 adds (int)4.5 = 4 to
        // the Base stat.
        Dictionary<CommonDefine.HeroProperty, int> dictionary = new Dictionary<CommonDefine.HeroProperty, int>();
        if (awake != null)
        {
            if (awake.Absolute.Count > 0)
            {
                for (int i = 0; i < awake.Absolute.Count; i++)
                {
                    if (dictionary.ContainsKey((CommonDefine.HeroProperty)awake.Absolute[i].id))
                    {
                        dictionary[(CommonDefine.HeroProperty)awake.Absolute[i].id] += awake.Absolute[i].count;
                    }
                    else
                    {
                        dictionary.Add((CommonDefine.HeroProperty)awake.Absolute[i].id, awake.Absolute[i].count);
                    }
                }
            }
            if (awake.HpGrowth != 0)
            {
                float tempHp = DBStore.instance.getHeroBase(1).Value;
                if (dictionary.ContainsKey(CommonDefine.HeroProperty.HP))
                {
                    dictionary[CommonDefine.HeroProperty.HP] += CommonDefine.HeroGrowProperty((float)awake.HpGrowth, tempHp, level);
                }
                else
                {
                   
                    dictionary.Add(CommonDefine.HeroProperty.HP, CommonDefine.HeroGrowProperty((float)awake.HpGrowth, tempHp, level));
                }

                if (dictionary.ContainsKey(CommonDefine.HeroProperty.HpBase))
                {
                    dictionary[CommonDefine.HeroProperty.HpBase] += (int)((float)awake.HpGrowth * tempHp);
                }
                else
                {
                    dictionary.Add(CommonDefine.HeroProperty.HpBase,(int)((float)awake.HpGrowth * tempHp));
                }


            }
            if (awake.MatkGrowth != 0)
            {
                float tempMatk = DBStore.instance.getHeroBase(4).Value;
                if (dictionary.ContainsKey(CommonDefine.HeroProperty.Matk))
                {
                    dictionary[CommonDefine.HeroProperty.Matk] += CommonDefine.HeroGrowProperty((float)awake.MatkGrowth, tempMatk, level);
                }
                else
                {
                    dictionary.Add(CommonDefine.HeroProperty.Matk, CommonDefine.HeroGrowProperty((float)awake.MatkGrowth, tempMatk, level));
                }

                if (dictionary.ContainsKey(CommonDefine.HeroProperty.MatkBase))
                {
                    dictionary[CommonDefine.HeroProperty.MatkBase] += (int)((float)awake.MatkGrowth * tempMatk);
                }
                else
                {
                    dictionary.Add(CommonDefine.HeroProperty.MatkBase, (int)((float)awake.MatkGrowth * tempMatk));
                }

            }
            if (awake.MdefGrowth != 0)
            {
                float tempMdef = DBStore.instance.getHeroBase(5).Value;
                float growMdef = awake.MdefGrowth;
                if (dictionary.ContainsKey(CommonDefine.HeroProperty.MDEF))
                {
                    dictionary[CommonDefine.HeroProperty.MDEF] += CommonDefine.HeroGrowProperty(growMdef, tempMdef, level);
                }
                else
                {
                    dictionary.Add(CommonDefine.HeroProperty.MDEF, CommonDefine.HeroGrowProperty(growMdef, tempMdef, level));
                }

                if (dictionary.ContainsKey(CommonDefine.HeroProperty.MdefBase))
                {
                    dictionary[CommonDefine.HeroProperty.MdefBase] += (int)((float)(growMdef * tempMdef));
                }
                else
                {
                    dictionary.Add(CommonDefine.HeroProperty.MdefBase, (int)(growMdef * tempMdef));
                }
            }
            if (awake.PatkGrowth != 0)
            {
                float tempPatk = DBStore.instance.getHeroBase(2).Value;
                float patkGrow = awake.PatkGrowth;
                if (dictionary.ContainsKey(CommonDefine.HeroProperty.Atk))
                {
                    dictionary[CommonDefine.HeroProperty.Atk] += CommonDefine.HeroGrowProperty(patkGrow, tempPatk, level);
                }
                else
                {
                    dictionary.Add(CommonDefine.HeroProperty.Atk, CommonDefine.HeroGrowProperty(patkGrow, tempPatk, level));
                }

                if (dictionary.ContainsKey(CommonDefine.HeroProperty.PatkBase))
                {
                    dictionary[CommonDefine.HeroProperty.PatkBase] += (int)((float)patkGrow * tempPatk);
                }
                else
                {
                    dictionary.Add(CommonDefine.HeroProperty.PatkBase, (int)(patkGrow * tempPatk));
                }
               

            }
            if (awake.PdefGrowth != 0)
            {
                float tempPdef = DBStore.instance.getHeroBase(3).Value;
                float pdefGrow = awake.PdefGrowth;

                if (dictionary.ContainsKey(CommonDefine.HeroProperty.DEF))
                {
                    dictionary[CommonDefine.HeroProperty.DEF] += CommonDefine.HeroGrowProperty(pdefGrow, tempPdef, level);
                }
                else
                {
                    dictionary.Add(CommonDefine.HeroProperty.DEF, CommonDefine.HeroGrowProperty(pdefGrow, tempPdef, level));
                }

                if (dictionary.ContainsKey(CommonDefine.HeroProperty.PdefBase))
                {
                    dictionary[CommonDefine.HeroProperty.PdefBase] += (int)((float)pdefGrow * tempPdef);
                }
                else
                {
                    dictionary.Add(CommonDefine.HeroProperty.PdefBase, (int)(pdefGrow * tempPdef));
                }
            }
        }
        if (!dictionary.ContainsKey(CommonDefine.HeroProperty.Fight))
        {
            dictionary.Add(CommonDefine.HeroProperty.Fight, CommonDefine.ComputeFight(dictionary));
        }
        else
        {
            dictionary[CommonDefine.HeroProperty.Fight] += CommonDefine.ComputeFight(dictionary);
        }

        return dictionary;
    }

    /// <summary>
    /// 计算当前将领宝物属性总和
    /// </summary>
    /// <returns>The hero artifact property.</returns>
    /// <param name="info">Info.</param>
    public Dictionary<CommonDefine.HeroProperty, int> CalculateHeroArtifactProperty(Dictionary<ulong, ArtifactProxy.EquipBase> info)
    {
        // Sums each artifact's AllProperty per key, with no Fight folding. Fight appears only if
        // an artifact's own dictionary already carries it. An empty input gives an empty result.
        Dictionary<CommonDefine.HeroProperty, int> dictionary = new Dictionary<CommonDefine.HeroProperty, int>();
        foreach (var item in info)
        {
            foreach (var itemProperty in item.Value.AllProperty)
            {
                if (dictionary.ContainsKey(itemProperty.Key))
                {
                    dictionary[itemProperty.Key] += itemProperty.Value;
                }
                else
                {
                    dictionary.Add(itemProperty.Key, itemProperty.Value);
                }
            }
        }

        return dictionary;
    }

    /// <summary>
    /// 计算所有属性的和
    /// </summary>
    /// <returns>The all property.</returns>
    /// <param name="heroProperty">Hero property.</param>
    /// <param name="equipmentProperty">Equipment property.</param>
    /// <param name="mountProperty">Mount property.</param>
    /// <param name="guildFlagProperty">Guild flag property.</param>
    /// <param name="artifactProperty">Artifact property.</param>
    public Dictionary<CommonDefine.HeroProperty, int> CalculateHeroAllProperty(Dictionary<CommonDefine.HeroProperty, int> heroProperty,
                                                                                            Dictionary<CommonDefine.HeroProperty, int> equipmentProperty,
                                                                                                Dictionary<CommonDefine.HeroProperty, int> mountProperty,
                                                                                                    Dictionary<CommonDefine.HeroProperty, int> guildFlagProperty,
                                                                                                        Dictionary<CommonDefine.HeroProperty, int> artifactProperty)
    {
        // Every HeroProperty value except Fight starts at 0, so the result has a key for each
        // property even when no source adds to it. Each non-null source then adds its value. Only
        // the hero, equipment, mount, guild-flag and artifact parts come from the arguments;
        // relics, talent and camp are read from fields. Example: Atk 800 base, 120 equipment and
        // 50 relic gives 970.
        Dictionary<CommonDefine.HeroProperty, int> dictionary = new Dictionary<CommonDefine.HeroProperty, int>();

        System.Type type = typeof(CommonDefine.HeroProperty);
        Array valuesList = Enum.GetValues(type);
        for (int i = 0; i < valuesList.Length; i++)
        {
            if ((int)valuesList.GetValue(i) != (int)CommonDefine.HeroProperty.Fight)
            {
                dictionary.Add((CommonDefine.HeroProperty)valuesList.GetValue(i), 0);
                if (heroProperty != null)
                {
                    if (heroProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += heroProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                }
                if (equipmentProperty != null)
                {
                    if (equipmentProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += equipmentProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                }
                if (mountProperty != null)
                {
                    if (mountProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                    {
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += mountProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                    }
                    
                }
                if (guildFlagProperty != null)
                {
                    if (guildFlagProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                    {
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += guildFlagProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                    }
                    
                }
                if (artifactProperty != null)
                {
                    if (artifactProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += artifactProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                }
                if (relicsProperty != null)
                {
                    if (relicsProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += relicsProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                }
                if (talentProperty != null)
                {
                    if (talentProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += talentProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                }
                if (campProperty != null)
                {
                    if (campProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += campProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                }
            }
        }

        return dictionary;
    }

    /// <summary>
    /// 将领拥有的所有属性（身上加属性的东西）
    /// </summary>
    /// <returns>The hero all property.</returns>
    public Dictionary<CommonDefine.HeroProperty, int> CalculateHeroAllProperty()
    {
        // Same sum as the five-argument overload, but every one of the eight sources is read from
        // this instance's fields. Any field that is null is skipped.
        Dictionary<CommonDefine.HeroProperty, int> dictionary = new Dictionary<CommonDefine.HeroProperty, int>();

        System.Type type = typeof(CommonDefine.HeroProperty);
        Array valuesList = Enum.GetValues(type);
        for (int i = 0; i < valuesList.Length; i++)
        {
            if ((int)valuesList.GetValue(i) != (int)CommonDefine.HeroProperty.Fight)
            {
                dictionary.Add((CommonDefine.HeroProperty)valuesList.GetValue(i), 0);
                if (heroProperty != null)
                {
                    if (heroProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += heroProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                }
                if (equipmentProperty != null)
                {
                    if (equipmentProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += equipmentProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                }
                if (mountProperty != null)
                {
                    if (mountProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                    {
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += mountProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                    }
                    
                }
                if (guildFlagProperty != null)
                {
                    if (guildFlagProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                    {
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += guildFlagProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                    }
                    
                }
                if (artifactProperty != null)
                {
                    if (artifactProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += artifactProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                }
                if (relicsProperty != null)
                {
                    if (relicsProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += relicsProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                }
                if (talentProperty != null)
                {
                    if (talentProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += talentProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                }
                if (campProperty != null)
                {
                    if (campProperty.ContainsKey((CommonDefine.HeroProperty)valuesList.GetValue(i)))
                        dictionary[(CommonDefine.HeroProperty)valuesList.GetValue(i)] += campProperty[(CommonDefine.HeroProperty)valuesList.GetValue(i)];
                }
            }
        }

        return dictionary;
    }

    /// <summary>
    /// 计算古迹属性
    /// </summary>
    public Dictionary<CommonDefine.HeroProperty, int> CalculateHeroRelics()
    {
        // Sums AllProperty over the relics marked IsOpen in the player-wide proxy, with no Fight
        // folding. Every hero built from the same proxy state therefore gets the same relic
        // dictionary.
        Dictionary<CommonDefine.HeroProperty, int> dictionary = new Dictionary<CommonDefine.HeroProperty, int>();
        RelicsProxy relicsProxy = Facade.Instance.RetrieveProxy(RelicsProxy.NAME) as RelicsProxy;
        if (relicsProxy.RelicsList.Count > 0)
        {
            for (int i = 0; i < relicsProxy.RelicsList.Count; i++)
            {
                if (relicsProxy.RelicsList[i].IsOpen)
                {
                    foreach (var item in relicsProxy.RelicsList[i].AllProperty)
                    {
                        if (dictionary.ContainsKey(item.Key))
                        {
                            dictionary[item.Key] += item.Value;
                        }
                        else
                        {
                            dictionary.Add(item.Key, item.Value);
                        }
                    }
                }
            }
        }
        return dictionary;
    }

    /// <summary>
    /// 计算阵营属性（是玩家自己本身的阵营属性加成）
    /// </summary>
    public Dictionary<CommonDefine.HeroProperty, int> CalculateCamp()
    {
        // The rank is read from a static on CampProxy; rank 0 gives an empty dictionary. A missing
        // CampPost row or an empty Absolute list also gives an empty result. Fight is added only
        // when there is at least one Absolute pair.
        CampProxy proxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
        Dictionary<CommonDefine.HeroProperty, int> dictionary = new Dictionary<CommonDefine.HeroProperty, int>();
        if(CampProxy.mLastSelfRank!=0)
        {
            CampPost cp = DBStore.instance.getCampPost(CampProxy.mLastSelfRank);
            if(cp!=null)
            {
                if (cp.Absolute.Count > 0)
                {
                    for(int i = 0; i < cp.Absolute.Count; i++)
                    {
                        if (dictionary.ContainsKey((CommonDefine.HeroProperty)cp.Absolute[i].id))
                        {
                            dictionary[(CommonDefine.HeroProperty)cp.Absolute[i].id] += cp.Absolute[i].count;
                        }
                        else
                        {
                            dictionary.Add((CommonDefine.HeroProperty)cp.Absolute[i].id, cp.Absolute[i].count);
                        }
                    }
                    if (!dictionary.ContainsKey(CommonDefine.HeroProperty.Fight))
                    {
                        dictionary.Add(CommonDefine.HeroProperty.Fight, CommonDefine.ComputeFight(dictionary));
                    }
                    else
                    {
                        dictionary[CommonDefine.HeroProperty.Fight] += CommonDefine.ComputeFight(dictionary);
                    }
                }
                
            }
            
        }
       

        return dictionary;
    }
    #region 私有方法
	/// <summary>
	/// 初始化将领试用状态
	/// </summary>
	/// <param name="bl">If set to <c>true</c> bl.</param>
	bool TrialsState(bool bl,int pos)
    {
        // True only for a card whose state flag is set while its position is 0.
        bool tempBl = false;
        if (bl && pos == 0)
        {
           tempBl = true;
        }
        return tempBl;
    }
    
    /// <summary>
    /// 初始化是否上阵
    /// </summary>
    bool MainState(int pos)
    {
        // Same test as the mainState property, but applied to the position passed in rather than
        // serverInfo.
        bool tempBl = false;
        if (pos != 0)
        {
            tempBl = true;
        }
        return tempBl;
    }

	/// <summary>
	/// 将领数据库数据
	/// </summary>
	/// <param name="tid">Tid.</param>
	SanGuo.DB.Hero SetHeroData(ulong tid)
    {
        // The tid is narrowed to int for the lookup, and the row is returned as found. The
        // constructor later reads ExpIndex, Quality, Frag and Job from it.
        SanGuo.DB.Hero tempHero = DBStore.instance.getHero((int)tid);
       
        return tempHero;
    }

	/// <summary>
	/// 当前等级最大熟练度
	/// </summary>
	/// <returns>The level exp max.</returns>
	/// <param name="heroData">Hero data.</param>
	/// <param name="lv">Lv.</param>
	public uint CurLevelExpMax(SanGuo.DB.Hero heroData, int lv)
    {
        // The leader uses the role exp table indexed by level. Every other card uses the hero exp
        // table for its ExpIndex and level. is_leader must already be set when this runs.
        uint tempExpMax = 0;
        if(is_leader)
        {
            tempExpMax = (uint)DBStore.instance.getRoleExp(lv).ExpNeed;
        }
        else
        {
            tempExpMax = (uint)DBStore.instance.getHeroExpbyExpIndexAndLevel(heroData.ExpIndex, lv).Exp;
        }
		
      
        return tempExpMax;
    }

   
    /// <summary>
    /// 将领名字
    /// </summary>
    /// <returns>The property name.</returns>
    private string SetHeroName(int tid)
    {
        // Depends on is_leader being set. For a non-leader the Hero row must exist, since its
        // NameID is read without a check.
        string tempName = string.Empty;
        if (this.is_leader == true)
        {
            PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            tempName = playerProxy.name;
        }
        else
        {
            SanGuo.DB.Hero temp = DBStore.instance.getHero(tid);
            tempName = temp.NameID;
        }
        return tempName;
    }
    #endregion 私有方法

    public uint quenchCount;//当前淬炼材料的数量（整是这个将领身上没有穿的材料的数量）
    
    public int upgradeSum;//当前是第几次提升将领

    /// <summary>
    /// Every CalculateItemData call appends one entry here without merging, so the same tid can
    /// appear several times. The per-type lists below hold the merged totals.
    /// </summary>
    public List<RecycleItem> recycleItemList = new List<RecycleItem>();//将领回收所得物品统计

    public List<RecycleItem> recycleHeroList = new List<RecycleItem>();//将领回收能带来的将领碎片项（只有)和皮肤（单独列出来的一项）
    public List<RecycleItem> recycleEquipList = new List<RecycleItem>();//将领回收能带来的装备碎片
    public List<RecycleItem> recycleSoulList = new List<RecycleItem>();//将领回收能带来的将魂
    public List<RecycleItem> recycleGemList = new List<RecycleItem>();//将领回收能带来的宝石
    public List<RecycleItem> recycleQuenchList = new List<RecycleItem>();//将领回收能带来的淬炼材料

    /// <summary>
    /// One recycle yield: the item id, the quantity, and which per-type list it belongs to.
    /// </summary>
    public class RecycleItem
    {
        public int tid;
        public int count;
        public RecycleItemType type;
    }

    public void CalculateRecycle(HeroBaseInfo info)
    {
        // A leader card gets no recycle lists. Clearing all six lists first means a repeat call
        // rebuilds them instead of doubling them. Entries go into info's lists, while gem data and
        // talent data are read from this instance, so the constructor passes this.
        if (info.is_leader == false)
        {
            recycleItemList.Clear();
            recycleHeroList.Clear();
            recycleEquipList.Clear();
            recycleSoulList.Clear();
            recycleGemList.Clear();
            recycleQuenchList.Clear();
            CalculateSoulRecycle(info);
            CalculateGemRecycle(info);
            CalculateHeroItemRecycle(info);
            CalculateEquipItemRecycle(info);
            CalculateQuenchRecycle(info);
        }
    }

    /// <summary>
    /// 计算将魂回收//将领经验显示
    /// </summary>
    private void CalculateSoulRecycle(HeroBaseInfo info)
    {
        // Adds RecycleExp from every HeroExp row matching the hero's ExpIndex and current level.
        // It then adds current exp divided by role base row 62 using integer division, which drops
        // the remainder. For example, RecycleExp 500 and exp 250 with a divisor of 100 give 502.
        // The total is recorded under item id 10, and only when it is nonzero.
        int tempSoul = 0;
        SanGuo.DB.Hero temHero = DBStore.instance.getHero((int)info.tid);
    
        foreach (KeyValuePair<int, SanGuo.DB.HeroExp> item in DBStore.instance.HeroExpDic())
        {
            if (item.Value.ExpIndex == info.heroData.ExpIndex && item.Value.Level == info.heroLevel)
            {
                tempSoul += item.Value.RecycleExp;
            }
        }
        tempSoul += (int)info.heroCurLevelExp / int.Parse(DBStore.instance.getRoleBase(62).Value);
        if (tempSoul != 0)
        {
            CalculateItemData(info, 10, tempSoul, RecycleItemType.Soul);
        }
    }

    /// <summary>
    /// 计算宝石回收
    /// </summary>
    /// <param name="info">Info.</param>
    private void CalculateGemRecycle(HeroBaseInfo info)
    {
        // Each nonzero gem id in each worn item yields one of that gem. Two items both holding gem
        // 3001 give a single merged gem entry with count 2.
        for (int i = 0; i < equipBaseInfo.Count; i++)
        {
            
            for (int j = 0; j < equipBaseInfo[i].gem.Count; j++)
            {
                if (equipBaseInfo[i].gem[j] != 0)
                {
                    CalculateItemData(info, (int)equipBaseInfo[i].gem[j], 1, RecycleItemType.Gem);
                }
            }
        }
    }

    private void CalculateItemData(HeroBaseInfo info,int tid,int count,RecycleItemType type)
    {        
		// This object goes into the per-type list only when its tid is new there. When the tid
		// already exists, the existing entry's count grows and this object is dropped. Example:
		// Gem 3001 ×1 recorded twice leaves one gem entry with count 2.
		RecycleItem tempItem = new RecycleItem ();
		tempItem.tid = tid;
		tempItem.count = count;
        tempItem.type = type;
		// recycleItemList gets its own copy, so later merges into the type list leave it alone.
		info.recycleItemList.Add (new RecycleItem { tid = tid, count = count, type = type });
        switch (type)
        {
            case RecycleItemType.Soul:
                    if (info.recycleSoulList.Exists(s => s.tid == tid))
                    {
                        info.recycleSoulList.Find(c => c.tid == tid).count += count;
                    }
                    else
                    {
                        info.recycleSoulList.Add(tempItem);
                    }
                break;
        case RecycleItemType.EquipItem:
                if (info.recycleEquipList.Exists(s => s.tid == tid))
                {
                    info.recycleEquipList.Find(c => c.tid == tid).count += count;
                }
                else
                {
                    info.recycleEquipList.Add(tempItem);
                }
                break;
            case RecycleItemType.Gem:
                if (info.recycleGemList.Exists(s => s.tid == tid))
                {
                    info.recycleGemList.Find(c => c.tid == tid).count += count;
                }
                else
                {
                    info.recycleGemList.Add(tempItem);
                }
                break;
            case RecycleItemType.HeroItem:
                if (info.recycleHeroList.Exists(s => s.tid == tid))
                {
                    info.recycleHeroList.Find(c => c.tid == tid).count += count;
                }
                else
                {
                    info.recycleHeroList.Add(tempItem);
                }
                break;
            case RecycleItemType.Quenching:
                if (info.recycleQuenchList.Exists(s => s.tid == tid))
                {
                    info.recycleQuenchList.Find(c => c.tid == tid).count += count;
                }
                else
                {
                    info.recycleQuenchList.Add(tempItem);
                }
                break;
        }
    }
    /// <summary>
    /// 计算将领回收
    /// </summary>
    /// <param name="info">Info.</param>
    private void CalculateHeroItemRecycle(HeroBaseInfo info)
    {
        
        // Four sources feed hero fragments: every HeroRecycle row matching grade and quality, and
        // the star recycle row for the card's star and quality. Skills with a nonzero level add
        // the RecycleResource from their cost row, and the talent and awake rows add their Return
        // lists. The star and skill parts are paid in the hero's own Frag item, and repeats merge
        // in the per-type list.
        Dictionary<int, HeroRecycle> dictionaryHeroRecycle = DBStore.instance.HeroRecycleDic();
        foreach (KeyValuePair<int, HeroRecycle> item in dictionaryHeroRecycle)
        {
            if (item.Value.Grade == info.grade && item.Value.Quality == info.heroData.Quality)
            {
                for (int i = 0; i < item.Value.Items.Count; i++)
                {
                    CalculateItemData(info, item.Value.Items[i].id, item.Value.Items[i].count, RecycleItemType.HeroItem);
                }
            }
        }
        if (DBStore.instance.getHeroStarRecyclebyStarAndQuality(info.star, info.heroData.Quality) != null)
        {
            CalculateItemData(info, info.heroData.Frag, DBStore.instance.getHeroStarRecyclebyStarAndQuality(info.star, info.heroData.Quality).Frag, RecycleItemType.HeroItem);
        }
      
        //技能回收
        for (int i = 0; i < info.serverInfo.umapSkillLevel.Count; i++)
        {
            // A skill whose id has no HeroSoul row, or whose level is 0, yields nothing. Otherwise
            // the cost row is found by the soul's Cost type and the skill level.
            SanGuo.DB.HeroSoul tempSoul = DBStore.instance.getHeroSoul((int)info.serverInfo.umapSkillLevel[i].id);

            if (tempSoul != null)
            {
                if (info.serverInfo.umapSkillLevel[i].count != 0)
                {

                    SanGuo.DB.SoulCost tempSoulCost = DBStore.instance.getSoulCostbyCostTypeAndSkillLv(tempSoul.Cost, (int)info.serverInfo.umapSkillLevel[i].count);
                    CalculateItemData(info, info.heroData.Frag, tempSoulCost.RecycleResource, RecycleItemType.HeroItem);
                }
            }
        }

        //天赋回收
        if (talentBase != null)
        {
            // Read from this instance's talentBase rather than from info; the constructor passes
            // this, so the two are the same object.
            if (this.talentBase.TalentDB != null)
            {
                if (this.talentBase.TalentDB.Return.Count > 0)
                {
                    for (int i = 0; i < this.talentBase.TalentDB.Return.Count; i++)
                    {
                        CalculateItemData(info, this.talentBase.TalentDB.Return[i].id, this.talentBase.TalentDB.Return[i].count, RecycleItemType.HeroItem);
                    }

                }
            }
            if (this.talentBase.AwakeDB != null)
            {

                if (this.talentBase.AwakeDB.Return.Count > 0)
                {
                    for (int i = 0; i < this.talentBase.AwakeDB.Return.Count; i++)
                    {
                        CalculateItemData(info, this.talentBase.AwakeDB.Return[i].id, this.talentBase.AwakeDB.Return[i].count, RecycleItemType.HeroItem);
                    }
                }
            }
        }
    }

     /// <summary>
     /// 计算装备回收
     /// </summary>
     /// <param name="info">Info.</param>
    private void CalculateEquipItemRecycle(HeroBaseInfo info)
    {
        // For each worn item, every EquipRecycle row matching its star and part and the hero's job
        // contributes. Each of that row's material groups that exists and has items adds them as
        // equipment fragments. When several rows match, they all contribute.
        Dictionary<int, SanGuo.DB.EquipRecycle> dictionarEquipRecycle = DBStore.instance.EquipRecycleDic();
        for (int i = 0; i < info.equipBaseInfo.Count; i++)
        {
            foreach (KeyValuePair<int, SanGuo.DB.EquipRecycle> item in dictionarEquipRecycle)
            {
                if (item.Value.Star == info.equipBaseInfo[i].equipData.Star && item.Value.Job == info.heroData.Job && item.Value.Part == info.equipBaseInfo[i].equipData.Part)
                {
                    for (int x = 0; x < item.Value.MaterialGroup.Count; x++)
                    {
                        EquipMaterialGroup equipMaterialGroup = DBStore.instance.getEquipMaterialGroup(item.Value.MaterialGroup[x]);
                        if (equipMaterialGroup != null && equipMaterialGroup.Items.Count != 0)
                        {
                            for (int j = 0; j < equipMaterialGroup.Items.Count; j++)
                            {
                                CalculateItemData(info, equipMaterialGroup.Items[j].id, equipMaterialGroup.Items[j].count, RecycleItemType.EquipItem);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 计算淬炼回收（是当前将领身上装备的总和，没有计算在背包里面的材料）
    /// </summary>
    /// <param name="info">Info.</param>
    private void CalculateQuenchRecycle(HeroBaseInfo info)
    {
        // A zero count adds nothing. Otherwise the material is returned under the item id held in
        // equip base row 3.
        if (info.quenchCount != 0)
        {
            CalculateItemData(info, DBStore.instance.getEquipBase(3).Value, (int)info.quenchCount, RecycleItemType.Quenching);
        }
    }
}
