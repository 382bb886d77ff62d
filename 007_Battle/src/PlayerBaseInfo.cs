/*
 * Holds one player's identity, level, currencies, recovery timers and purchase counts as public
 * mutable fields, filled in one pass from the login init notification. The filling constructor
 * copies each value from NGNtyLoginInitInfo, casting most of them to int. It looks up the
 * experience needed for the current level in DBStore. It also swaps a name that merely repeats the
 * user ID for a localized default, and records that swap in isOrgimalName. The parameterless
 * constructor leaves every field at its default.
 */
using System;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using OneBuf.Meta;
using SanGuo.DB;
using SanGuo.Protocol;

public class PlayerBaseInfo
{
    /// <summary>
    /// Starts as an empty string, so an object built with the parameterless constructor never has a
    /// null name.
    /// </summary>
    public string name = string.Empty;
    public uint mainRoleID;
    public uint playerPicID;
    public int level;
    public int curLevelExp;
    public int curLevelExpMax;
    public int vipExp;
    public int vipLevel;
    public int power;
    public int powerMax;
    public int stamina;
    public int staminaMax;
    public int silver;
    public int diamond;
    public int jade;
    public int gong;
    public int honour;
    public int soul;
    public int exploit;
    public int nationContribute;//国家贡献
    public int dwEquipBenediction;
    public int talentCoin;
    public int heroCount;
    public byte campCount;//阵法格数
    public byte campTotalCount;//可拥有的阵法格数上限
    public uint battlePower;
    public uint lastPowerUpdateTime;
    public uint lastStaminaUpdateTime;
    public uint powerRecoverGap;
    public uint staminaRecoverGap;
    public int resurrection;//复活
    public uint userID;
    public int leagueID;
    public int campID;
    public int campScore;
    public int campGrainCar;
    public int guildFlagLevel;

    public int dwHeroCoin;

    /// <summary>
    /// Set to true only when the name sent by the server equals the user ID written as decimal
    /// text, in which case the stored name has already been replaced.
    /// </summary>
    public bool isOrgimalName = false;
 
    public byte powerBuyCount;   
    public byte staminaBuyCount; 
    public byte goldBuyCount;    

	/// <summary>
	/// info, info.name and info.stRecoverTime must be non-null, because the constructor
	/// dereferences them without checks.
	/// </summary>
	public PlayerBaseInfo(NGNtyLoginInitInfo info)
	{
        this.name = info.name;
        this.mainRoleID = info.mainRoleID;
        this.playerPicID = info.playerPicID;
        this.level = info.level;
        this.curLevelExp = (int)info.exp;
        this.vipLevel = info.vipLevel;
        this.power = (int)info.power;
        this.powerMax = (int)info.powerMax;
        this.stamina = (int)info.stamina;
        this.staminaMax = (int)info.staminaMax;
        this.silver = info.silver;
        this.diamond = (int)info.diamond;
        this.jade = (int)info.jade;
        this.gong = (int)info.gong;
        this.honour = (int)info.honour;
        this.vipExp = (int)info.vipExp;
        this.heroCount = info.heroCount;
        this.campCount = info.campCount;
        this.campTotalCount = info.campTotalCount;
        this.battlePower = info.battlePower;
        this.dwHeroCoin = (int)info.dwHeroCoin;
        // This reads the level field, which was assigned above, so the level must be copied first.
        // A level missing from the table leaves curLevelExpMax at 0 rather than failing.
        RoleExp currentRoleExp = DBStore.instance.getRoleExp(level);
        if (currentRoleExp != null)
            this.curLevelExpMax = currentRoleExp.ExpNeed;
        else
            this.curLevelExpMax = 0;
        this.lastPowerUpdateTime = info.stRecoverTime.recoverStartTime;
        // Both timestamps start from recoverStartTime, but the stamina one is assigned again from
        // info.fodder further down, and that later value is the one kept.
        this.lastStaminaUpdateTime = info.stRecoverTime.recoverStartTime;
        this.powerRecoverGap = info.stRecoverTime.apRecoverGap;
        this.staminaRecoverGap = info.stRecoverTime.staminaRecoverGap;
        this.userID = info.userID;
        // userID must already be assigned for this check. For example, userID 10234 with name
        // "10234" sets the flag and replaces the name with the text for key "LoginUI0019". Any
        // other name is kept as sent, and the comparison is ordinal.
        if (this.name.Equals(this.userID.ToString()))
        {
            isOrgimalName = true;
            this.name = Game.GetLanguageByKey("LoginUI0019");
        }
        this.soul = (int)info.soul;
        this.exploit = (int)info.exploit;
        this.resurrection = info.resurrection;
        this.lastStaminaUpdateTime = info.fodder;
        this.nationContribute = (int)info.nationContribute;
        this.dwEquipBenediction = (int)info.dwEquipBenediction;
        this.leagueID = (int)info.leagueID;
        this.campID = (int)info.campID;
        this.campScore = (int)info.campScore;
        this.campGrainCar = (int)info.campGrainCar;
        this.guildFlagLevel = (int)info.guildFlagLevel;
        this.powerBuyCount = info.powerBuyCount;
        this.staminaBuyCount = info.staminaBuyCount;
        this.goldBuyCount = info.goldBuyCount;
	}

	/// <summary>
	/// Every field keeps its default here: numbers are 0, flags are false, and name is empty.
	/// </summary>
	public PlayerBaseInfo()
	{
		
	}

}
