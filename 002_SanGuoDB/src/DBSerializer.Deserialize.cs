/*
 * Turns a protobuf stream into one of this database's record objects by mapping an integer type
 * key to a strongly typed Read call. The override receives the key, an optional existing instance
 * and the ProtoReader the record comes from. It casts the instance to the key's type, calls the
 * Read overload for that type and hands the result back as object. The method keeps no state
 * between calls, so the only ordering rule is that its key numbering matches the numbering used
 * when types were given keys. Record classes and their nested EnumKeys enums share one key space.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SanGuo.DB;

namespace SanGuo.DB
{
    public sealed partial class DBSerializer : TypeModel
    { 
    	/// <summary>
    	/// Reads one record of the kind numbered by key from source. value is an existing instance
    	/// of that kind, or null. The method returns whatever the matching Read gives back, boxed
    	/// for enum kinds. A non-null value must be of the exact type listed for its key. Otherwise
    	/// the cast throws InvalidCastException before anything is read from source.
    	/// </summary>
    	protected override object Deserialize(int key, object value, ProtoReader source)
    	{ 
    		// Keys run from 0 to 255 with no gaps, one per record type or nested EnumKeys type.
    		// Each number must name the same type this model gives that key when it maps a type to
    		// its key. Inserting a kind in the middle renumbers every kind after it. Without a
    		// matching change on the mapping side, a record would be handed to another type's
    		// reader.
    		switch (key) 
    		{ 
    		// The cast picks the Read overload at compile time, so each case must cast to its own
    		// type. A null value goes through a cast to a class type unchanged, so record kinds
    		// need no null check.
    		case 0: return Read((ActiveRecruitbase)value, source);
    		// Keys follow the type names in alphabetical order with case ignored.
    		// ActiveRecruitbase sorts before ActiveRecruitTimes because b comes before t once case
    		// is ignored, although in ordinal order the capital T would come first. A new kind
    		// placed by that order lands mid-table and shifts every later key, and the mapping
    		// side has to mirror that shift.
    		case 1: return Read((ActiveRecruitTimes)value, source);
    		// source is passed through unchanged in every case. This method reads nothing itself,
    		// so how far the reader advances depends only on the Read overload that the key
    		// selects.
    		case 2: return Read((Activity)value, source);
    		// ActivityBase at 3 is followed directly by its nested ActivityBase.EnumKeys at 4. The
    		// same pairing holds throughout the table, with each EnumKeys key right after the key
    		// of the type that contains it: ArenaBase is 9 and its enum 10, and CampBase is 28 and
    		// its enum 29.
    		case 3: return Read((ActivityBase)value, source);
    		// Every EnumKeys case needs this guard. Casting object to an enum unboxes it, and
    		// unboxing null throws NullReferenceException. So a null value is swapped for
    		// default(ActivityBase.EnumKeys), the enum's zero value, before the read. The enum is
    		// passed by value, so the object this case returns is the boxed result of Read, not
    		// the value passed in. Any new EnumKeys kind added to the table needs the same null
    		// check.
    		case 4: return ((object)value!=null) ? Read((ActivityBase.EnumKeys)value, source) : Read(default(ActivityBase.EnumKeys), source);
    		// After an EnumKeys case the numbering continues with the next record type. The enum
    		// takes a key of its own, so ActivityFight is 5, not 4.
    		case 5: return Read((ActivityFight)value, source);
    		case 6: return Read((ActivityOpen)value, source);
    		case 7: return Read((AllRank)value, source);
    		case 8: return Read((Arena)value, source);
    		case 9: return Read((ArenaBase)value, source);
    		// Worked example: key 10 with a null value takes the right branch and reads into
    		// default(ArenaBase.EnumKeys), so the caller gets back a boxed ArenaBase.EnumKeys and
    		// never null. When value holds a boxed ArenaBase.EnumKeys, that enum is unboxed and
    		// passed in place of the default.
    		case 10: return ((object)value!=null) ? Read((ArenaBase.EnumKeys)value, source) : Read(default(ArenaBase.EnumKeys), source);
    		case 11: return Read((ArenaReward)value, source);
    		case 12: return Read((ArenaTopReward)value, source);
    		case 13: return Read((Artifact)value, source);
    		case 14: return Read((ArtifactSlot)value, source);
    		case 15: return Read((ArtifactStar)value, source);
    		case 16: return Read((ArtifactStrengthen)value, source);
    		case 17: return Read((ArtifactUpgrade)value, source);
    		case 18: return Read((ArtifactWash)value, source);
    		case 19: return Read((Awake)value, source);
    		case 20: return Read((BackGift)value, source);
    		case 21: return Read((BackLogin)value, source);
    		case 22: return Read((BackPay)value, source);
    		case 23: return Read((BossChallengeCost)value, source);
    		case 24: return Read((BossDrop)value, source);
    		case 25: return Read((BossReward)value, source);
    		case 26: return Read((BuyDirect)value, source);
    		case 27: return Read((CampActOpen)value, source);
    		case 28: return Read((CampBase)value, source);
    		case 29: return ((object)value!=null) ? Read((CampBase.EnumKeys)value, source) : Read(default(CampBase.EnumKeys), source);
    		case 30: return Read((CampBattleKillAward)value, source);
    		case 31: return Read((CampBattlePersonalTask)value, source);
    		case 32: return Read((CampBattleSlot)value, source);
    		case 33: return Read((CampBattleSpot)value, source);
    		case 34: return Read((CampBattleSpotLine)value, source);
    		case 35: return Read((CampBattleTask)value, source);
    		case 36: return Read((CampBattleTaskOpen)value, source);
    		case 37: return Read((CampBattleTaskType)value, source);
    		case 38: return Read((CampGrain)value, source);
    		case 39: return Read((CampMine)value, source);
    		case 40: return Read((CampMineProduction)value, source);
    		case 41: return Read((CampMineScore)value, source);
    		case 42: return Read((CampMineUnlock)value, source);
    		case 43: return Read((CampMineUpgrade)value, source);
    		case 44: return Read((CampOfficeRank)value, source);
    		case 45: return Read((CampOfficeRight)value, source);
    		case 46: return Read((CampPost)value, source);
    		case 47: return Read((CampReward)value, source);
    		case 48: return Read((CampRoleReward)value, source);
    		case 49: return Read((CampThrough)value, source);
    		case 50: return Read((CampThroughItem)value, source);
    		case 51: return Read((CampTurntable)value, source);
    		case 52: return Read((ChannelBase)value, source);
    		case 53: return Read((Chapter)value, source);
    		case 54: return Read((ChatBase)value, source);
    		// Worked example: key 55 with a boxed ChatBase.EnumKeys unboxes a copy of it and reads
    		// with that copy as the starting value. The caller's boxed object is left as it was,
    		// and the value that was read exists only in the new box this case returns.
    		case 55: return ((object)value!=null) ? Read((ChatBase.EnumKeys)value, source) : Read(default(ChatBase.EnumKeys), source);
    		case 56: return Read((ChatNotice)value, source);
    		case 57: return Read((Coin)value, source);
    		case 58: return Read((CoinPurchase)value, source);
    		case 59: return Read((CostBase)value, source);
    		case 60: return Read((DailySumPayReward)value, source);
    		// DBStoreList at 61 follows DailySumPayReward at 60 because, with case ignored, Da
    		// sorts before DB. Its all-capital prefix therefore does not move it ahead of the
    		// other D names.
    		case 61: return Read((DBStoreList)value, source);
    		case 62: return Read((DepreFactor)value, source);
    		case 63: return Read((Dropbox)value, source);
    		case 64: return Read((Email)value, source);
    		case 65: return Read((EmailGM)value, source);
    		case 66: return Read((Equip)value, source);
    		// The Base suffix does not decide whether a type has an enum case. FormRestrict,
    		// FunctionOpen, GuideStep, GuideSubStep, GuildLog, PowerSet, SysSwitch and ToolResult
    		// all have EnumKeys cases, while CostBase, ExchangeBase, FundBase and LotteryBase have
    		// none. When adding a key, check whether the type really is a nested enum before
    		// choosing between a plain cast and the null guard.
    		case 67: return Read((EquipBase)value, source);
    		case 68: return ((object)value!=null) ? Read((EquipBase.EnumKeys)value, source) : Read(default(EquipBase.EnumKeys), source);
    		case 69: return Read((EquipCoinCost)value, source);
    		case 70: return Read((EquipMaterialGroup)value, source);
    		case 71: return Read((EquipRecycle)value, source);
    		case 72: return Read((Errorcode)value, source);
    		case 73: return Read((EventRecruit)value, source);
    		case 74: return Read((Exchange)value, source);
    		case 75: return Read((ExchangeBase)value, source);
    		case 76: return Read((FemaleFirstName)value, source);
    		case 77: return Read((FightBorn)value, source);
    		case 78: return Read((FightSet)value, source);
    		case 79: return Read((Form)value, source);
    		case 80: return Read((FormRestrict)value, source);
    		// Enum keys are dense here: 81, 85, 91, 93 and 95 each follow their owner directly.
    		// Removing any one type in this stretch renumbers every later entry, enum cases
    		// included.
    		case 81: return ((object)value!=null) ? Read((FormRestrict.EnumKeys)value, source) : Read(default(FormRestrict.EnumKeys), source);
    		case 82: return Read((FragConvert)value, source);
    		case 83: return Read((Function)value, source);
    		case 84: return Read((FunctionOpen)value, source);
    		case 85: return ((object)value!=null) ? Read((FunctionOpen.EnumKeys)value, source) : Read(default(FunctionOpen.EnumKeys), source);
    		case 86: return Read((Fund)value, source);
    		case 87: return Read((FundBase)value, source);
    		case 88: return Read((Gem)value, source);
    		case 89: return Read((Growing)value, source);
    		case 90: return Read((GuideStep)value, source);
    		case 91: return ((object)value!=null) ? Read((GuideStep.EnumKeys)value, source) : Read(default(GuideStep.EnumKeys), source);
    		case 92: return Read((GuideSubStep)value, source);
    		// Keys 91 and 93 belong to two distinct nested enums, GuideStep.EnumKeys and
    		// GuideSubStep.EnumKeys. The key alone picks which Read overload runs, so the caller
    		// has to send the key of the enum it actually holds.
    		case 93: return ((object)value!=null) ? Read((GuideSubStep.EnumKeys)value, source) : Read(default(GuideSubStep.EnumKeys), source);
    		case 94: return Read((GuildBase)value, source);
    		case 95: return ((object)value!=null) ? Read((GuildBase.EnumKeys)value, source) : Read(default(GuildBase.EnumKeys), source);
    		case 96: return Read((GuildBattleChat)value, source);
    		case 97: return Read((GuildBattleCity)value, source);
    		case 98: return Read((GuildBattleFight)value, source);
    		case 99: return Read((GuildBattlePersonRank)value, source);
    		case 100: return Read((GuildBattleRank)value, source);
    		case 101: return Read((GuildBattleSeverPersonRank)value, source);
    		case 102: return Read((GuildChapter)value, source);
    		case 103: return Read((GuildChapterFight)value, source);
    		case 104: return Read((GuildDungeon)value, source);
    		case 105: return Read((GuildDungeonAward)value, source);
    		case 106: return Read((GuildDungeonBoss)value, source);
    		case 107: return Read((GuildDungeonSpot)value, source);
    		case 108: return Read((GuildFlag)value, source);
    		case 109: return Read((GuildFlagLv)value, source);
    		case 110: return Read((GuildLog)value, source);
    		case 111: return ((object)value!=null) ? Read((GuildLog.EnumKeys)value, source) : Read(default(GuildLog.EnumKeys), source);
    		case 112: return Read((GuildLv)value, source);
    		case 113: return Read((GuildMember)value, source);
    		case 114: return Read((GuildQualifiction)value, source);
    		case 115: return Read((Hero)value, source);
    		case 116: return Read((HeroBase)value, source);
    		case 117: return ((object)value!=null) ? Read((HeroBase.EnumKeys)value, source) : Read(default(HeroBase.EnumKeys), source);
    		case 118: return Read((HeroExp)value, source);
    		case 119: return Read((HeroGift)value, source);
    		case 120: return Read((HeroGiftProp)value, source);
    		case 121: return Read((HeroLabel)value, source);
    		case 122: return Read((HeroRecycle)value, source);
    		case 123: return Read((HeroSkin)value, source);
    		case 124: return Read((HeroSoul)value, source);
    		case 125: return Read((HeroStar)value, source);
    		case 126: return Read((HeroStarRecycle)value, source);
    		case 127: return Read((IDCount)value, source);
    		case 128: return Read((Introduce)value, source);
    		case 129: return Read((Item)value, source);
    		case 130: return Read((KickOutReason)value, source);
    		// Language at 131 and LanguageCN, LanguageEN, LanguageTA and LanguageVT at 132 to 135
    		// are separate types with consecutive keys. The cast picks one Read overload per type,
    		// so each of them needs its own case.
    		case 131: return Read((Language)value, source);
    		case 132: return Read((LanguageCN)value, source);
    		case 133: return Read((LanguageEN)value, source);
    		case 134: return Read((LanguageTA)value, source);
    		case 135: return Read((LanguageVT)value, source);
    		case 136: return Read((LastName)value, source);
    		case 137: return Read((LevelUpReward)value, source);
    		case 138: return Read((LoadingTips)value, source);
    		case 139: return Read((LoginActReward)value, source);
    		case 140: return Read((Lottery)value, source);
    		case 141: return Read((LotteryBase)value, source);
    		case 142: return Read((LuckyCircleBase)value, source);
    		case 143: return Read((LuckyTurntable)value, source);
    		case 144: return Read((LuckyTurntableBase)value, source);
    		case 145: return Read((LuckyTurntableItems)value, source);
    		case 146: return Read((LuckyTurntableValue)value, source);
    		case 147: return Read((MaleFirstName)value, source);
    		case 148: return Read((ModelSound)value, source);
    		case 149: return Read((MonsterBase)value, source);
    		case 150: return Read((MonsterProperty)value, source);
    		case 151: return Read((MonsterStrength)value, source);
    		case 152: return Read((Mounts)value, source);
    		case 153: return Read((MountsEquip)value, source);
    		case 154: return Read((MountsEquipment)value, source);
    		case 155: return Read((MountsStar)value, source);
    		case 156: return Read((MountsTrain)value, source);
    		case 157: return Read((Mysticshop)value, source);
    		case 158: return Read((MysticshopRefreshCost)value, source);
    		case 159: return Read((NewYearActivity)value, source);
    		case 160: return Read((Pay)value, source);
    		case 161: return Read((PeakArena)value, source);
    		case 162: return Read((PeakArenaBase)value, source);
    		// PeakArenaBase.EnumKeys follows the same null-to-default rule. Key 163 with a null
    		// value reads into default(PeakArenaBase.EnumKeys) and returns that boxed enum, so a
    		// caller that checks for null to spot a failed read will not see one here.
    		case 163: return ((object)value!=null) ? Read((PeakArenaBase.EnumKeys)value, source) : Read(default(PeakArenaBase.EnumKeys), source);
    		case 164: return Read((PeakArenaFormat)value, source);
    		case 165: return Read((PeakArenaMatch)value, source);
    		case 166: return Read((PeakArenaReward)value, source);
    		case 167: return Read((Plot)value, source);
    		case 168: return Read((PlotRole)value, source);
    		case 169: return Read((PowerSet)value, source);
    		case 170: return ((object)value!=null) ? Read((PowerSet.EnumKeys)value, source) : Read(default(PowerSet.EnumKeys), source);
    		case 171: return Read((PromotionsBase)value, source);
    		// Keys 170 and 172 are two enum cases with a single record kind, PromotionsBase at
    		// 171, between them. Each owner and its enum still sit on adjacent keys.
    		case 172: return ((object)value!=null) ? Read((PromotionsBase.EnumKeys)value, source) : Read(default(PromotionsBase.EnumKeys), source);
    		case 173: return Read((PromotionsTurn)value, source);
    		case 174: return Read((PushMessages)value, source);
    		case 175: return Read((QuenchProp)value, source);
    		case 176: return Read((QuenchRand)value, source);
    		case 177: return Read((QuestionPoints)value, source);
    		case 178: return Read((QuestionRank)value, source);
    		case 179: return Read((Ranking)value, source);
    		case 180: return Read((RecruitBase)value, source);
    		case 181: return ((object)value!=null) ? Read((RecruitBase.EnumKeys)value, source) : Read(default(RecruitBase.EnumKeys), source);
    		// relics is the type name as declared, in lowercase. It sorts between
    		// RecruitBase.EnumKeys at 181 and RelicsStrength at 183 because case is ignored in the
    		// ordering, and the cast must use that exact spelling.
    		case 182: return Read((relics)value, source);
    		case 183: return Read((RelicsStrength)value, source);
    		case 184: return Read((RelicsTask)value, source);
    		case 185: return Read((RelicsUpgrade)value, source);
    		case 186: return Read((RewardPreview)value, source);
    		case 187: return Read((RideProperty)value, source);
    		case 188: return Read((Rising)value, source);
    		case 189: return Read((RoleBase)value, source);
    		case 190: return ((object)value!=null) ? Read((RoleBase.EnumKeys)value, source) : Read(default(RoleBase.EnumKeys), source);
    		case 191: return Read((RoleExp)value, source);
    		case 192: return Read((RoleModel)value, source);
    		case 193: return Read((RoleNameBase)value, source);
    		// RoleBase.EnumKeys at 190 and RoleNameBase.EnumKeys at 194 are unrelated enums whose
    		// owners have similar names, four keys apart. Swapping their case bodies would send
    		// each value to the other type's Read overload.
    		case 194: return ((object)value!=null) ? Read((RoleNameBase.EnumKeys)value, source) : Read(default(RoleNameBase.EnumKeys), source);
    		case 195: return Read((Scene)value, source);
    		case 196: return Read((SevenDayShop)value, source);
    		case 197: return Read((SevenDayTask)value, source);
    		case 198: return Read((ShareBase)value, source);
    		case 199: return ((object)value!=null) ? Read((ShareBase.EnumKeys)value, source) : Read(default(ShareBase.EnumKeys), source);
    		case 200: return Read((ShieldWord)value, source);
    		case 201: return Read((Shopitem)value, source);
    		case 202: return Read((ShopReset)value, source);
    		case 203: return Read((Shopturn)value, source);
    		case 204: return Read((SignPay)value, source);
    		case 205: return Read((SignReward)value, source);
    		case 206: return Read((Skill)value, source);
    		case 207: return Read((SkillBase)value, source);
    		case 208: return Read((SkillEffecSourceList)value, source);
    		case 209: return Read((SkillElement)value, source);
    		case 210: return Read((SkillGift)value, source);
    		case 211: return Read((SkillPoint)value, source);
    		case 212: return Read((SkillSound)value, source);
    		case 213: return Read((SkillTree)value, source);
    		case 214: return Read((Skin)value, source);
    		case 215: return Read((SnowmanBase)value, source);
    		case 216: return Read((SnowmanQuestion)value, source);
    		case 217: return Read((SoulCost)value, source);
    		case 218: return Read((SoulSkill)value, source);
    		case 219: return Read((Sound)value, source);
    		case 220: return Read((SoundGroup)value, source);
    		case 221: return Read((SoundList)value, source);
    		case 222: return Read((SpeBase)value, source);
    		case 223: return Read((SpeRefCost)value, source);
    		case 224: return Read((SpiritPurchase)value, source);
    		case 225: return Read((StaminaPurchase)value, source);
    		case 226: return Read((StaminaReward)value, source);
    		case 227: return Read((StaminaRewardBase)value, source);
    		case 228: return Read((StarCondition)value, source);
    		case 229: return Read((SysSwitch)value, source);
    		// SysSwitch.EnumKeys at 230 is the first enum case after 199. Counting from 0, 24 of
    		// the 256 keys are EnumKeys cases and the other 232 are record classes.
    		case 230: return ((object)value!=null) ? Read((SysSwitch.EnumKeys)value, source) : Read(default(SysSwitch.EnumKeys), source);
    		case 231: return Read((Talent)value, source);
    		case 232: return Read((TalentBase)value, source);
    		case 233: return ((object)value!=null) ? Read((TalentBase.EnumKeys)value, source) : Read(default(TalentBase.EnumKeys), source);
    		case 234: return Read((TalentDraw)value, source);
    		case 235: return Read((TalentSkill)value, source);
    		case 236: return Read((Task)value, source);
    		case 237: return Read((TaskType)value, source);
    		case 238: return Read((ToolResult)value, source);
    		case 239: return ((object)value!=null) ? Read((ToolResult.EnumKeys)value, source) : Read(default(ToolResult.EnumKeys), source);
    		case 240: return Read((Tower)value, source);
    		case 241: return Read((TowerAward)value, source);
    		case 242: return Read((TowerNormalAward)value, source);
    		case 243: return Read((TrialBase)value, source);
    		case 244: return ((object)value!=null) ? Read((TrialBase.EnumKeys)value, source) : Read(default(TrialBase.EnumKeys), source);
    		case 245: return Read((Trialmove)value, source);
    		case 246: return Read((Upgrade)value, source);
    		case 247: return Read((Vip)value, source);
    		case 248: return Read((VipBase)value, source);
    		// VipBase.EnumKeys at 249 is the last enum key. Every later case, 250 to 255, is a
    		// plain record cast with no null guard.
    		case 249: return ((object)value!=null) ? Read((VipBase.EnumKeys)value, source) : Read(default(VipBase.EnumKeys), source);
    		case 250: return Read((VipCount)value, source);
    		case 251: return Read((VipFunction)value, source);
    		case 252: return Read((VipGift)value, source);
    		case 253: return Read((VipMounts)value, source);
    		// The record cases hand back the Read result exactly as it comes. If that result were
    		// ever null, the caller could not tell it apart from the null that the default branch
    		// gives for an unknown key.
    		case 254: return Read((VipShow)value, source);
    		// 255 is the highest key in use. A kind added after it gets 256, which leaves every
    		// existing number unchanged.
    		case 255: return Read((WelfareBase)value, source);
    		// An unknown key gives null instead of an exception. A caller that does not check the
    		// result just receives null for a key outside 0 to 255.
    		default: return null; 
    		} 
    	}
    }
}
