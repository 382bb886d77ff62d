using System.Collections.Generic;

// Plain data the hero and equipment windows fill in and hand to their item widgets.

/// <summary>What UI_CurrentHeroInfo shows for the selected hero.</summary>
public class CurrentHeroData
{
    public int id;
    public string name;
    public string moder;
    public string profession;
    public byte lv;
    public byte star;
    public int grade;
    public int fighting;
    public int curExp;
    public int curExpMax;
    public string expLab;
    public float expSpr;
    public bool is_leader;
}

/// <summary>A hero's figures for UI_EmbattleHeroDetails; skill holds the skill ids, one per skill widget.</summary>
public class EBHeroDate
{
    public string name;
    public int tid;
    public int lv;
    public int stars;
    public int grade;
    public int fighting;
    public int iq;
    public int command;
    public int power;
    public int hp;
    public int atk;
    public int matk;
    public int def;
    public int mdef;
    public int[] skill;
}

/// <summary>The line-up summary UI_EmbattleShowLabel shows.</summary>
public class EmbattleLabelData
{
    public ulong fighting;
    public string limitLab;
    public int sum;
    public int maxSum;
}

/// <summary>One hero in the equipment window's hero list.</summary>
public class EquipHeroData
{
    public ulong uid;
    public string icon;
    public string job;
    public byte lv;
    public byte star;
    public bool ifBattle;
}

/// <summary>One equipment slot of the hero window.</summary>
public class EquipItemData
{
    public int tid;
    public int equipId;
    public string icon;
    public bool add;
    public EquipItemSign type;
}

/// <summary>The equipment the quench page works on.</summary>
public class EquipQuenchData
{
    public ulong uid;
    public EquipmentBaseInfo info;
    public bool btnBl;
}

/// <summary>The equipment icon on the quench page.</summary>
public class EquipQuenchIconData
{
    public int tid;
    public string icon;
    public int star;
    public int lv;
    public float quenchPercent;
}

/// <summary>One quench property line.</summary>
public class EquipQuenchItemData
{
    public int pos;
    public string propertyName;
    public int propertValue;
    public int maxPropertValue;
    public double percent;
    public double addPercent;
    public bool locksp;
    public int locksum;
}

/// <summary>One item of the equipment list.</summary>
public class EquipmentItemData
{
    public int tid;
    public string name;
    public string icon;
    public int pos;
    public int lv;
    public int star;
    public float quench;
    public int lockSum;
    public List<uint> gem;
}

/// <summary>One material of the hero exceed page.</summary>
public class ExceedItemData
{
    public int tid;
    public string icon;
    public int star;
    public int sum;
    public int maxSum;
}

/// <summary>The god-cast page of one equipment.</summary>
public class GodCastData
{
    public ulong heroID;
    public int part;
    public int tid;
    public int lv;
    public float fighting;
    public int addFighting;
    public string property;
    public int value;
    public int addValue;
    public bool btnBl;
}

/// <summary>The equipment shown on the god-cast page.</summary>
public class GodCastEquipData
{
    public string icon;
    public int star;
    public int lv;
    public string name;
}

/// <summary>One god-cast material with the amount owned and needed.</summary>
public class GodCastMaterialData
{
    public int tid;
    public string icon;
    public int star;
    public int value;
    public int maxValue;
}

/// <summary>One hero icon of the hero window's list; bg marks it checked.</summary>
public class HeroItemData
{
    public bool bg;
}

/// <summary>A hero's level-up figures: current values and what the next level adds.</summary>
public class HeroUpgradeData
{
    public ulong uid;
    public int lv;
    public int maxLv;
    public int needExp;
    public int maxExp;
    public int hp;
    public int atk;
    public int def;
    public int matk;
    public int mdef;
    public int addHp;
    public int addAtk;
    public int addDef;
    public int addMatk;
    public int addMdef;
}

/// <summary>One quench property of an equipment (EquipmentBaseInfo.quenches).</summary>
public class QuenchesData
{
    public int propID;
    public int value;
    public int maxValue;
    public int percent;
    public int rawPercent;
    public bool percentBl;
}

/// <summary>The strengthen page of one equipment: current and next-level values and the silver cost.</summary>
public class EquipIntensifyData
{
    public ulong heroID;
    public int part;
    public int tid;
    public string icon;
    public int lv;
    public int maxLv;
    public int star;
    public float fighting;
    public float addFighting;
    public bool btnBl;
    public int maxSFB;
    public double consumeSFB;
    public string property;
    public string property1;
    public string addProperty;
    public int value;
    public int value1;
    public int addValue;
    public int addValue1;
    public int price;
    public int addPrice;
}

/// <summary>A skill as the hero and line-up windows show it.</summary>
public class ShowSkillData
{
    public int tid;
    public string icon;
    public string name;
    public string tips;
    public string tipsValue;
    public string consume;
    public string details;
}

/// <summary>The skill tooltip's content.</summary>
public class SkillTip
{
    public int tid;
    public string icon;
    public string name;
    public string tip;
    public string type;
    public string consume;
}
