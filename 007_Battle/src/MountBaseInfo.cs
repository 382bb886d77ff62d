/*
 * Holds one mount's grade, star, skin and six equipment slots, taken from the server's mount-info
 * reply, and derives its stat totals from database rows. The reply constructor and
 * RefreshMountData run the same steps in the same order. SetMountEquip fills the slots from the
 * grade's train row, CalculateMountProperty scales the train stats by the star row,
 * CalculateMountEquipProperty sums the opened slots, and CalculateMountAllProperty merges both and
 * adds a fight score, which is cached in fight. Each step reads the result of the one before it,
 * so the order cannot change. IfMountEquipUpgrade separately checks bag stock and the level cap
 * for one equipment item.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using static CommonDefine;
using CALNEREN.Patterns;
using System;
using SanGuo.Protocol;

public class MountBaseInfo
{
    private uint dwGrade;
    private uint dwStar;
    /// <summary>
    /// Ends up holding the server's skin, or the value of role-base row 101 when the server sends
    /// zero.
    /// </summary>
    private uint nskin;
    private List<int> vecEquips = new List<int>();
    /// <summary>
    /// These three maps are replaced as whole objects on each recalculation, not edited in place,
    /// so a reference a caller held earlier keeps the old numbers.
    /// </summary>
    private Dictionary<CommonDefine.HeroProperty, int> allMountProperty = new Dictionary<HeroProperty, int>();
    private Dictionary<CommonDefine.HeroProperty, int> mountProperty = new Dictionary<HeroProperty, int>();
    private Dictionary<CommonDefine.HeroProperty, int> mountEquipPeoperty = new Dictionary<HeroProperty, int>();
    public int tid;
    public int grow;
    private int fight;
    public int addGrow;
    public bool feedBl = false;
    public bool upgradeBl = false;
    private bool upgradeStar = false;
    private bool upgradeGrade = false;
    public bool hasInit = false;
    /// <summary>
    /// The values 1 to 6 are the keys of mountEquip. SetMountEquip stores byte index n under key
    /// n+1, and SelectMountEquip gives index n the type whose value is n+1, so key and equipType
    /// always agree: byte 0 is Horsehair (1) and byte 5 is Saddle (6).
    /// </summary>
    public enum mountEquipType
    {
        Armor = 0x02,
        Saddle = 0x06,
        Stirrup = 0x04,
        Horseshoe = 0x05,
        Horsehair = 0x01,
        Horsewhip = 0x03,
    }
    /// <summary>
    /// openBl comes from the server byte, lvBl tells whether the player's level meets the slot's
    /// required level (kept in openLv), compoundBl comes from CommonDefine.MountEquipContent, and
    /// moneyDic is the cost table from CommonDefine.
    /// </summary>
    public struct MountEquipData
    {
        public mountEquipType equipType;
        public MountsEquipment equip;
        public bool openBl;
        public bool compoundBl;
        public bool lvBl;
        public Dictionary<int, int> moneyDic;
        public int openLv;
    }
    /// <summary>
    /// The map starts with six default entries, so its Values list always has six slots even when
    /// the server sends fewer bytes. A default entry has openBl false and a null equip, and
    /// CalculateMountEquipProperty skips it before it reads equip.
    /// </summary>
    public Dictionary<int, MountEquipData> mountEquip = new Dictionary<int, MountEquipData>()
    {
        {(int)mountEquipType.Armor, new MountEquipData()},
        {(int)mountEquipType.Saddle, new MountEquipData()},
        {(int)mountEquipType.Stirrup, new MountEquipData()},
        {(int)mountEquipType.Horseshoe, new MountEquipData()},
        {(int)mountEquipType.Horsehair, new MountEquipData()},
        {(int)mountEquipType.Horsewhip, new MountEquipData()},
    };

    public MountBaseInfo(NGAckGetMountInfo info)
    {
        nskin = uint.Parse(DBStore.instance.getRoleBase(101).Value);
        this.dwStar = info.dwStar;
        this.dwGrade = info.dwGrade;
        this.nskin = info.nskin;
        if (info.nskin == 0)
        {
            this.nskin = uint.Parse(DBStore.instance.getRoleBase(101).Value);
        }
        // Slots must be filled before the equipment sum, and both sums must exist before the
        // total. Fight is always present because CalculateMountAllProperty adds it.
        SetMountEquip(info.vecEquips, (int)info.dwGrade);
        mountProperty = CalculateMountProperty((int)info.dwGrade, (int)info.dwStar);
        mountEquipPeoperty = CalculateMountEquipProperty(new List<MountEquipData>(mountEquip.Values));
        allMountProperty = CalculateMountAllProperty(mountProperty, mountEquipPeoperty);
        fight = allMountProperty[CommonDefine.HeroProperty.Fight];
        // Set only here, after every derived field has been filled. The parameterless constructor
        // leaves it false.
        hasInit = true;
    }
    /// <summary>
    /// Sets only the default skin. The property maps stay empty, fight stays 0 and hasInit stays
    /// false until callers fill them.
    /// </summary>
    public MountBaseInfo()
    {
        nskin = uint.Parse(DBStore.instance.getRoleBase(101).Value);
    }
    public uint DWGrade
    {
        set { dwGrade = value; }
        get { return dwGrade; }
    }
    public uint DWStar
    {
        set { dwStar = value; }
        get { return dwStar; }
    }
    public uint NSkin
    {
        set { nskin = value; }
        get { return nskin; }
    }
    public List<int> VECEquips
    {
        set { vecEquips = value; }
        get { return vecEquips; }
    }
    public Dictionary<CommonDefine.HeroProperty, int> AllMountProperty
    {
        set { allMountProperty = value; }
        get { return allMountProperty; }
    }
    public Dictionary<CommonDefine.HeroProperty, int> MountProperty
    {
        set { mountProperty = value; }
        get { return mountProperty; }
    }
    public Dictionary<CommonDefine.HeroProperty, int> MountEquipPeoperty
    {
        set { mountEquipPeoperty = value; }
        get { return mountEquipPeoperty; }
    }

    /// <summary>
    /// The setter overwrites the cached score. It is recomputed only in the reply constructor and
    /// in RefreshMountData.
    /// </summary>
    public int mountAllFight
    {
        set { fight = value; }
        get { return fight; }
    }

    public bool UpgradeStar
    {
        set { upgradeStar = value; }
        get { return upgradeStar; }
    }

    public bool UpgradeGrade
    {
        set { upgradeGrade = value; }
        get { return upgradeGrade; }
    }
    private bool equipSatisfy() {
        return false;
    }

    /// <summary>
    /// A nonzero byte marks that slot as opened. An index past 5 matches no case in
    /// SelectMountEquip, so a default entry with openBl false is stored under key n+1 and adds no
    /// stats.
    /// </summary>
    public void SetMountEquip(byte[] info, int grade)
    {
        MountsTrain mountsTrain = DBStore.instance.getMountsTrain(grade);
        for (int n = 0; n < info.Length; n++)
        {
            MountEquipData equipInfo = SelectMountEquip(mountsTrain, n, info[n] != 0);
            mountEquip[n + 1] = equipInfo;
        }
    }
    /// <summary>
    /// Uses the stored dwGrade and dwStar, so callers must set DWGrade and DWStar before calling
    /// when those have changed. It does not touch hasInit.
    /// </summary>
    public void RefreshMountData(byte[] info)
    {
        SetMountEquip(info, (int)dwGrade);
        mountProperty = CalculateMountProperty((int)dwGrade, (int)dwStar);
        mountEquipPeoperty = CalculateMountEquipProperty(new List<MountEquipData>(mountEquip.Values));
        allMountProperty = CalculateMountAllProperty(mountProperty, mountEquipPeoperty);
        fight = allMountProperty[CommonDefine.HeroProperty.Fight];
    }

    /// <summary>
    /// Part 0 to 5 chooses the train row's Slot1 to Slot6 columns. For example, part 2 reads
    /// Slot3EquipId and Slot3RequiredLevel and is typed Horsewhip. lvBl uses the live level from
    /// PlayerProxy, so it reflects the level at call time.
    /// </summary>
    public MountEquipData SelectMountEquip(MountsTrain mountsTrain, int part, bool open = false)
    {
        var equipInfo = new MountEquipData();
        CommonDefine cDef = new CommonDefine();
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        switch (part)
        {
            case 0:
                equipInfo.equipType = mountEquipType.Horsehair;
                equipInfo.equip = DBStore.instance.getMountsEquipment(mountsTrain.Slot1EquipId);
                equipInfo.openBl = open;
                equipInfo.compoundBl = cDef.MountEquipContent(equipInfo.equip.ItemID, 1);
                equipInfo.lvBl = playerProxy.level >= mountsTrain.Slot1RequiredLevel;
                equipInfo.openLv = mountsTrain.Slot1RequiredLevel;
                equipInfo.moneyDic = cDef.MountEquipMoney;
                break;
            case 1:
                equipInfo.equipType = mountEquipType.Armor;
                equipInfo.equip = DBStore.instance.getMountsEquipment(mountsTrain.Slot2EquipId);
                equipInfo.openBl = open;
                equipInfo.compoundBl = cDef.MountEquipContent(equipInfo.equip.ItemID, 1);
                equipInfo.lvBl = playerProxy.level >= mountsTrain.Slot2RequiredLevel;
                equipInfo.openLv = mountsTrain.Slot2RequiredLevel;
                equipInfo.moneyDic = cDef.MountEquipMoney;
                break;
            case 2:
                equipInfo.equipType = mountEquipType.Horsewhip;
                equipInfo.equip = DBStore.instance.getMountsEquipment(mountsTrain.Slot3EquipId);
                equipInfo.openBl = open;
                equipInfo.compoundBl = cDef.MountEquipContent(equipInfo.equip.ItemID, 1);
                equipInfo.lvBl = playerProxy.level >= mountsTrain.Slot3RequiredLevel;
                equipInfo.openLv = mountsTrain.Slot3RequiredLevel;
                equipInfo.moneyDic = cDef.MountEquipMoney;
                break;
            case 3:
                equipInfo.equipType = mountEquipType.Stirrup;
                equipInfo.equip = DBStore.instance.getMountsEquipment(mountsTrain.Slot4EquipId);
                equipInfo.openBl = open;
                equipInfo.compoundBl = cDef.MountEquipContent(equipInfo.equip.ItemID, 1);
                equipInfo.lvBl = playerProxy.level >= mountsTrain.Slot4RequiredLevel;
                equipInfo.openLv = mountsTrain.Slot4RequiredLevel;
                equipInfo.moneyDic = cDef.MountEquipMoney;
                break;
            case 4:
                equipInfo.equipType = mountEquipType.Horseshoe;
                equipInfo.equip = DBStore.instance.getMountsEquipment(mountsTrain.Slot5EquipId);
                equipInfo.openBl = open;
                equipInfo.compoundBl = cDef.MountEquipContent(equipInfo.equip.ItemID, 1);
                equipInfo.lvBl = playerProxy.level >= mountsTrain.Slot5RequiredLevel;
                equipInfo.openLv = mountsTrain.Slot5RequiredLevel;
                equipInfo.moneyDic = cDef.MountEquipMoney;
                break;
            case 5:
                equipInfo.equipType = mountEquipType.Saddle;
                equipInfo.equip = DBStore.instance.getMountsEquipment(mountsTrain.Slot6EquipId);
                equipInfo.openBl = open;
                equipInfo.compoundBl = cDef.MountEquipContent(equipInfo.equip.ItemID, 1);
                equipInfo.lvBl = playerProxy.level >= mountsTrain.Slot6RequiredLevel;
                equipInfo.openLv = mountsTrain.Slot6RequiredLevel;
                equipInfo.moneyDic = cDef.MountEquipMoney;
                break;
        }
        return equipInfo;
    }

    /// <summary>
    /// For each Power entry of the train row, a star growth rate with the same id scales the value
    /// as count * rate / 100000, using integer division. An id with no growth rate keeps its raw
    /// count.
    /// </summary>
    public Dictionary<CommonDefine.HeroProperty, int> CalculateMountProperty(int train, int star)
    {
        var mountProperty = new Dictionary<CommonDefine.HeroProperty, int>();
        MountsTrain mountsTrain = DBStore.instance.getMountsTrain(train);
        MountsStar mountsStar = DBStore.instance.getMountsStar(star);
        for (int i = 0; i < mountsTrain.Power.Count; i++)
        {
            // When the train row lists a stat id twice, the later entry is added to the earlier value.
            if (mountProperty.ContainsKey((CommonDefine.HeroProperty)mountsTrain.Power[i].id))
            {
                bool refreStar = false;
                int prop = 0;
                for (int starI = 0; starI < mountsStar.GrowthRate.Count; starI++)
                {
                    if (mountsStar.GrowthRate[starI].id == mountsTrain.Power[i].id)
                    {
                        // For example, count 500 and rate 120000 give 500 * 120000 / 100000 = 600.
                        // A rate of 100000 leaves the stat unchanged, and the remainder is
                        // dropped.
                        prop = mountsTrain.Power[i].count * mountsStar.GrowthRate[starI].count / 100000;
                        mountProperty[(CommonDefine.HeroProperty)mountsTrain.Power[i].id] += prop;
                        refreStar = true;
                    }
                }
                if (!refreStar)
                {
                    // No growth rate for this id, so the unscaled train value is added.
                    mountProperty[(CommonDefine.HeroProperty)mountsTrain.Power[i].id] += mountsTrain.Power[i].count;
                }

            }
            else
            {
                bool refreStar = false;
                int prop = 0;
                for (int starI = 0; starI < mountsStar.GrowthRate.Count; starI++)
                {
                    if (mountsStar.GrowthRate[starI].id == mountsTrain.Power[i].id)
                    {
                        prop = mountsTrain.Power[i].count * mountsStar.GrowthRate[starI].count / 100000;
                        mountProperty.Add((CommonDefine.HeroProperty)mountsTrain.Power[i].id, prop);
                        refreStar = true;
                    }
                }
                if (!refreStar)
                {
                    mountProperty.Add((CommonDefine.HeroProperty)mountsTrain.Power[i].id, mountsTrain.Power[i].count);
                }
            }
        }
        return mountProperty;

    }

    /// <summary>
    /// Only slots with openBl set contribute. Each Prop entry is added under its id, so two open
    /// slots giving 50 of the same stat produce 100.
    /// </summary>
    public Dictionary<CommonDefine.HeroProperty, int> CalculateMountEquipProperty(List<MountEquipData> info)
    {
        var equipProperty = new Dictionary<CommonDefine.HeroProperty, int>();
        for (int i = 0; i < info.Count; i++)
        {
            if (info[i].openBl)
            {
                for (int j = 0; j < info[i].equip.Prop.Count; j++)
                {
                    if (equipProperty.ContainsKey((CommonDefine.HeroProperty)info[i].equip.Prop[j].id))
                    {
                        equipProperty[(CommonDefine.HeroProperty)info[i].equip.Prop[j].id] += info[i].equip.Prop[j].count;
                    }
                    else
                    {
                        equipProperty.Add((CommonDefine.HeroProperty)info[i].equip.Prop[j].id, info[i].equip.Prop[j].count);
                    }
                }
            }
        }
        return equipProperty;
    }

    /// <summary>
    /// Walks every HeroProperty value, so the result has a key for each, set to 0 when neither map
    /// has it. A null map counts as empty.
    /// </summary>
    public Dictionary<CommonDefine.HeroProperty, int> CalculateMountAllProperty(Dictionary<CommonDefine.HeroProperty, int> mount, Dictionary<CommonDefine.HeroProperty, int> equip)
    {
        var allProperty = new Dictionary<CommonDefine.HeroProperty, int>();
        System.Type type = typeof(CommonDefine.HeroProperty);
        Array arrays = Enum.GetValues(type);
        for (int j = 0; j < arrays.Length; j++)
        {
            // The ContainsKey guard keeps Add from throwing if Enum.GetValues returns the same
            // value more than once.
            if (!allProperty.ContainsKey((CommonDefine.HeroProperty)(int)arrays.GetValue(j)))
            {
                allProperty.Add((CommonDefine.HeroProperty)(int)arrays.GetValue(j), 0);
            }
            if (mount != null && mount.ContainsKey((CommonDefine.HeroProperty)(int)arrays.GetValue(j)))
            {
                allProperty[(CommonDefine.HeroProperty)(int)arrays.GetValue(j)] += mount[(CommonDefine.HeroProperty)(int)arrays.GetValue(j)];

            }
            if (equip != null && equip.ContainsKey((CommonDefine.HeroProperty)(int)arrays.GetValue(j)))
            {
                allProperty[(CommonDefine.HeroProperty)(int)arrays.GetValue(j)] += equip[(CommonDefine.HeroProperty)(int)arrays.GetValue(j)];
            }
        }
        // Fight is itself a HeroProperty member, so the loop above has already added it. The else
        // branch runs, adding ComputeFight's result to whatever Fight value the mount and
        // equipment maps carried.
        if (!allProperty.ContainsKey(CommonDefine.HeroProperty.Fight))
        {
            allProperty.Add(CommonDefine.HeroProperty.Fight, CommonDefine.ComputeFight(allProperty));
        }
        else
        {
            allProperty[CommonDefine.HeroProperty.Fight] += CommonDefine.ComputeFight(allProperty);
        }
        return allProperty;
    }
    /// <summary>
    /// 坐骑装备升级
    /// </summary>
    /// <returns><c>true</c>, if mount equip upgrade was ifed, <c>false</c> otherwise.</returns>
    public bool IfMountEquipUpgrade(int tid, int heroTid)
    {
        bool IfcanUpgrade = false;
        bool ifEnough = false;
        bool ifLevelUp = false;
        PlayerBagProxy playerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        Item itemInfo = DBStore.instance.getItem(tid);
        foreach (KeyValuePair<uint, PlayerBagProxy.PackItem> pair in playerBagProxy.packItems)
        {
            // A bag entry counts as enough when its count plus one reaches the item's
            // CombineCount. For example, CombineCount 3 with 2 held gives 2 + 1 >= 3, which is
            // true. With no bag entry for tid, ifEnough stays false.
            if ((int)pair.Key == tid && pair.Value.serverInfo.count + 1 >= itemInfo.CombineCount)
            {
                ifEnough = true;
            }
        }

        //物品等级小于坐骑阶级最大等级
        if (DBStore.instance.getMountsEquip(tid).Level < DBStore.instance.getMounts(heroTid).MaxLevel)
        {
            // The equipment row's Level must be strictly below the MaxLevel of the mount row
            // chosen by heroTid. Equal levels block the upgrade.
            ifLevelUp = true;
        }
        if (ifEnough && ifLevelUp)
        {
            IfcanUpgrade = true;
        }
        return IfcanUpgrade;
    }
}
