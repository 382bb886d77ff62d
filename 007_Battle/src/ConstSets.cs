// Small constant sets (audio ids, item/cost kinds, server routing kinds, layers) the UI code names as ints.
// Members are numbered from 1 in the order they are first used; 'OK'/'SUCCESS'/'NONE' members are 0.

public static class SkillEvent {
    /// <summary>
    /// Each member is only a distinct tag given in first-use order, so code must match it by name;
    /// its number says nothing about when the event fires, and comparing two members with &lt; or
    /// &gt; has no meaning.
    /// </summary>
    public const int CamObj2 = 1;
    public const int CamOriginal = 2;
    public const int CamOriginalFadeIn = 3;
    public const int CamEnd = 4;
    public const int AtkAnimStart = 5;
    public const int AtkAnimEnd1 = 6;
    public const int End1RngAtkStart = 7;
    public const int End1RngAtkEnd = 8;
    public const int AtkAnimEnd2 = 9;
    public const int GmshIni = 10;
    public const int GmshEnd = 11;
    public const int CamIni = 12;
    public const int CamObj1 = 13;
    public const int EffObj1Attach = 14;
    public const int EffObj1Detach = 15;
}

public static class AutoType {
    /// <summary>
    /// The cast makes the constant follow the enum member at compile time, but a caller in another
    /// assembly keeps the number it was compiled with until it is rebuilt, as with every const
    /// here.
    /// </summary>
    public const int Money = (int)ErrorCodeWnd.CoinType.GOLD; // 2: silver, the coin the auto-wash costs (the HUD and equip windows send 2 for it)
}

public static class BossConfig {
    public static class BossStatus {
        /// <summary>
        /// BSS_COLLECT and BSS_ATTACT use 1 and 2, the same numbers as BossRank's BSR_DONATE and
        /// BSR_CHALLENGE, so a status and a rank are told apart only by where the value is kept.
        /// </summary>
        public const int BSS_COLLECT = 1;
        public const int BSS_ATTACT = 2;
    }
    public static class BossRank {
        public const int BSR_DONATE = 1;
        public const int BSR_CHALLENGE = 2;
    }
}

public static class Code {
    /// <summary>
    /// SUCCESS has the same 0 as EERRORCODE.UM_EC_OK and PlayerErrorCode.NUll, so a result compared
    /// against any of the three gives the same answer.
    /// </summary>
    public const int SUCCESS = 0;
}

public static class ConstDefine {
    public static class PackItemType {
        public const int MountEquip = 1;
    }
    public static class PackItemEquipPart {
        /// <summary>
        /// The six mount slots run from 1 to 6 with no gap, so a loop from MountHead to
        /// MountFetters visits each slot exactly once.
        /// </summary>
        public const int MountHead = 1;
        public const int MountBody = 2;
        public const int MountNeck = 3;
        public const int MountLegsGuard = 4;
        public const int MountFeet = 5;
        public const int MountFetters = 6;
    }
}

public static class CostType {
    /// <summary>
    /// There are seven cost kinds, numbered 1 to 7 with no gap; none is 0, so a cost kind read as 0
    /// matches no member.
    /// </summary>
    public const int COSTTYPE_DIAMOND = 1;
    public const int COSTTYPE_GOLD = 2;
    public const int COSTTYPE_HONOUR = 3;
    public const int COSTTYPE_GONG = 4;
    public const int COSTTYPE_EXPLOIT = 5;
    public const int COSTTYPE_NATION_CONTRIBUTION = 6;
    public const int COSTTYPE_JADE = 7;
}

public static class CreateGuildType {
    public const int Simple = 1;
}

public static class Difficulty {
    // PVEProxy's difficulties: a chapter's SceneLine / 100 + 1, normal 1 and hard 2.
    public const int DIFFICULTY_2 = 2;
    public const int DIFFICULTY_1 = 1;
}

public static class EERRORCODE {
    public const int UM_EC_OK = 0;
}

public static class ELayer {
    public const int ModelRT = 1;
}

public static class EShopType {
    /// <summary>
    /// Unlike the members counted from 1, PEAK_SHOP carries 15, so its number is kept as given
    /// rather than renumbered.
    /// </summary>
    public const int PEAK_SHOP = 15;
}

public static class E_GameSet {
    /// <summary>
    /// Both operands are constants, so the difference is fixed at compile time; changing either
    /// GameCommand.SHOW_ERRORCODESTRINGTIPS or E_ProxyId.ty_GameSet moves WndTips with it.
    /// </summary>
    public const int WndTips = GameCommand.SHOW_ERRORCODESTRINGTIPS - E_ProxyId.ty_GameSet; // 5: PopTextTipsNotify, 1114117
}

public static class E_GuideType {
    public const int step6end = 1;
}

public static class GameConst {
    public static class ROLE_BASE_ID {
        /// <summary>
        /// Each member holds the number of a RoleBase EnumKeys member cast to int, which is the
        /// key's number and not the configured cost, cooldown or pack size itself.
        /// </summary>
        public const int MAGICAL_BOX_NOMAL_USE_TEN = (int)SanGuo.DB.RoleBase.EnumKeys.ROLEBASE_ARTIFACTMONEYTREASURETENCOST;
        public const int MAGICAL_BOX_NOMAL_USE_ONE = (int)SanGuo.DB.RoleBase.EnumKeys.ROLEBASE_ARTIFACTMONEYTREASUREONCECOST;
        public const int MAGICAL_BOX_RARE_USE_TEN = (int)SanGuo.DB.RoleBase.EnumKeys.ROLEBASE_ARTIFACTGOLDTREASURETENCOST;
        public const int MAGICAL_BOX_RARE_USE_ONE = (int)SanGuo.DB.RoleBase.EnumKeys.ROLEBASE_ARTIFACTGOLDTREASUREONCECOST;
        public const int MAGICALBOX_RARE_TEN_REPLACE_ITEM = (int)SanGuo.DB.RoleBase.EnumKeys.ROLEBASE_ARTIFACTGOLDTREASURETENCOSTITEM;
        public const int MAGICAL_BOX_NOMAL_REFRESH_SECOND = (int)SanGuo.DB.RoleBase.EnumKeys.ROLEBASE_ARTIFACTMONEYTREASURECD;
        public const int MAGICAL_BOX_RARE_REFRESH_SECOND = (int)SanGuo.DB.RoleBase.EnumKeys.ROLEBASE_ARTIFACTGOLDTREASURECD;
        public const int ARTIFACTBOXMAX = (int)SanGuo.DB.RoleBase.EnumKeys.ROLEBASE_ARTIFACTMAXPACK;
    }
    public static class AudioSoundId {
        /// <summary>
        /// These audio ids count from 1 within this class only, so the same number in AudioConst,
        /// AudioId or EAudioUIType names a different sound.
        /// </summary>
        public const int ENTER_ACTIVITY = 1;
        public const int CLICK_COMMON = 2;
        public const int INSUFFICIENT = 3;
        public const int MAGICAL_BOX_FLY_POINT = 4;
    }
    public const int MAX_TEN_MAGIL = 1;
}

public static class GameConstDefine {
    public static class ItemID {
        public const int Diamond = 1;
    }
}

public static class GuideSubSystemID {
    public const int SUB_HEROTRIAL_RESURRECTION = 1;
}

public static class IconBgType {
    public const int Level = 1;
    public const int Star = 2;
}

public static class ItemType {
    // The special shop's names for the Item table's types (hero fragment, gem, mount).
    public const int ORE = HERO_FRAGMENT;
    public const int GEM = GEM_TYPE;
    public const int Mounts_Equip = MOUNTS_TYPE;
    public const int HERO_FRAGMENT = 4;
    public const int GEM_TYPE = 5;
    public const int MOUNTS_TYPE = 6;
    public const int MATERIAL = 7;
}

public static class JoystickController {
    /// <summary>Unity layers the joystick code puts objects on.</summary>
    public static class PhysicsLayerState {
        /// <summary>
        /// As a Unity layer index, 8 lies in the range 0 to 31; a physics raycast mask for it is 1
        /// &lt;&lt; 8 = 256, not 8.
        /// </summary>
        public const int wangGe = 8;
    }
}

public static class MemberOPMethod {
    public const int Join = 1;
}

public static class NameBaseType {
    public const int NAME_BASE_LEVEL_TYPE = 1;
}

public static class OfficialPermission {
    public const int OPenDungeon = 1;
}

public static class PLAYERCAREER {
    public const int INVALIDCAREER = 1;
}

// The equipment windows' notifications: the ids their senders (EquipmentProxy, PlayerBagProxy) send.
public static class PLAYER_ATTRIBUTE {
    /// <summary>
    /// Only RESPONSE_COMPOUND needs a cast, from NetMsgEnum; the EGameEvent members take none, so
    /// they are already int constants.
    /// </summary>
    public const int RESPONSE_COMPOUND = (int)NetMsgEnum.Client_Reslut_ComposeItem;
    public const int RS_MATERIALWNDREFRESH = 2; // heard by EquipCompoundWnd, sent by no code in the project
    public const int PIECEINTENSIFY = EGameEvent.GameEvent_AlterEquipUpLevelSucceed;
    public const int NOTIFICATION_UPSTARREQUESTRESSULT = EGameEvent.GameEvent_AlterEquipUpgradeSucceed;
    public const int RS_EQUIPQUENCH = EGameEvent.GameEvent_AlterEquipQuenchSucceed;
    public const int RS_KOWLEDGEDATA = 6; // heard by EquipmentWnd, sent by no code in the project
    public const int GEMINLAYREQUESTRESULT = EGameEvent.GameEvent_AlterEquipGemInsertSucceed;
}

public static class PromoteType {
    /// <summary>
    /// MountStar is 3 and MountSharp is 4, declared in reverse of their values, so use the names
    /// rather than the order of the lines.
    /// </summary>
    public const int MountSharp = 4;
    public const int MountStar = 3;
}

public static class PromotionType {
    public const int PointWheel = 1;
}

public static class ReqGuildLeaderOP {
    public const int Tleader = 1;
}

public static class ResCommon {
    public static class AudioCommon {
        public const int CLICK_SPLIT = 1;
        public const int CLICK_MUSIC = 2;
    }
}

public static class RoleBaseIDEnum {
    public const int MusicIndex = 1;
}

public static class TYPE_HERO {
    public const int eTypeHeroNor = 1;
}

public static class TalentCfg {
    public const int CARD_ALLCONSUME = 1;
    public const int CARD_ALLPROPORTION = 2;
    public const int CARD_REST = 3;
    public const int CARD_DJQID = 4;
}

public static class Tleader_Permission {
    public const int TE_CAN_MODIliFY_SOMETHING = 1;
}

public static class UILayerConst {
    /// <summary>
    /// LAYER_8 and LAYER_25 carry their numbers in their names, so a value and its name must change
    /// together; as Unity layers, both lie within 0 to 31.
    /// </summary>
    public const int LAYER_8 = 8;
    public const int LAYER_25 = 25;
}

public static class AudioConst {
    public const int UPGRADE_FAIL = 1;
    public const int UI_BTN_SHIJUEMUGUAN = 2;
    public const int BATTLE_UI_MENG_OPEN = 3;
    public const int UI_BTN_NO = 4;
    public const int UI_BTN_CLICK = 5;
    public const int login_btn = 6;
    public const int ui_click = 7;
}

public static class AudioDefine {
    public const int MALE_OF_HERO = 1;
    public const int FEMALE_OF_HERO = 2;
}

public static class AudioFileName {
    public static class ID {
        public const int REDIO = 1;
        public const int BUY = 2;
        public const int CLOSE = 3;
    }
}

public static class AudioId {
    public const int Box = 1;
    public const int Button_Click = 2;
}

public static class Audios {
    public static class UIAudio {
        /// <summary>
        /// UIAudio_000007 carries 7 to match its name, not a count from 1.
        /// </summary>
        public const int UIAudio_000007 = 7;
    }
}

public static class EAudioUIType {
    public const int Click = 1;
    public const int Confirm = 2;
    public const int Cancel = 3;
    public const int Popup = 4;
    public const int Close = 5;
}

public static class EBaseMusic {
    public const int EBM_LOGIN = 1;
}

public static class Buy_Alive_Type {
    public const int BUY_ALIVE_ITEM = 1;
    public const int BUY_ALIVE_DIAMOND = 2;
}

public static class CampActivityBase {
    public static class EnumID {
        public const int CampthroughNum = 1;
    }
}

public static class CampRes {
    /// <summary>
    /// CAMP_NONE is the 0 member the header reserves; REFRESH is 2, and no member here holds 1.
    /// </summary>
    public const int CAMP_NONE = 0;
    public const int REFRESH = 2;
}

public static class ChatSetupID {
    public const int LiaoTIanCap = 1;
    public const int LiaoTIanCap2 = 2;
    public const int ALL = 3;
}

// The chat window's channels (HRSceneChatWndComponent.ChatType, whose tab GunMain1-4 marks each): world 1, private 2,
// guild 3, camp 7; 4 is the system notice the window shows as such.
public static class ChetchankangID {
    public const int KANTuwang = 3;
    public const int WORLD1 = 1;
    public const int Lego = 2;
    public const int Xitong = 7;
    public const int Zhenying = 4;
    public const int JuntuanZhanChap = 6;
    public const int Paiming = 7;
    public const int Paimingzb = 8;
    public const int Chouka = 9;
    public const int Xitong1 = 10;
}

public static class EMSG_CONNECTION_TYPE {
    public const int MSG_CONNECTION_TCP = 1;
}

public static class ENUM_UPGRADE_TYPE {
    /// <summary>
    /// GUILD_UPGRADE is the only member but holds 2, so keep that number rather than renumbering it
    /// from 1.
    /// </summary>
    public const int GUILD_UPGRADE = 2;
}

public static class E_MODULE_SWITCH {
    public const int FUNCTION_ACTIVITY = 1;
    public const int FUNCTION_MATERIAL = 2;
}

public static class HNetType {
    public const int HET_GAMESVR = 1;
}

public static class HeroPosition {
    public const int HERO_POS_CAMPRES = 1;
    public const int HERO_POS_CAMPRES1 = 2;
    public const int HERO_POS_CAMPRES2 = 3;
}

public static class HeroPropertyPage {
    public static class PageType {
        public const int PT_PROPERTY = 1;
    }
}

public static class ME {
    public const int PT_ID_GATE = 1;
}

public static class MessageHead {
    /// <summary>
    /// As a ushort const, 1 converts into a ushort field or parameter with no cast; a value above
    /// 65535 would not compile.
    /// </summary>
    public const ushort CUR_PROTO_VERSION = 1;
}

public static class OPERATION {
    /// <summary>
    /// Request and ack ids come in pairs from NET_ID_DEFINE.ID, e.g. OP_REQ_RANK_LIST with
    /// OP_ACK_RANK_LIST; OP_NOTIFY_NPC alone is a literal, 14, and is not tied to that enum.
    /// </summary>
    public const int OP_ACK_RANK_LIST = (int)NET_ID_DEFINE.ID.AckRankList;
    public const int OP_ACK_COMM_PLAYER_DETAIL_ACK = (int)NET_ID_DEFINE.ID.AckRolesShowInfo;
    public const int OP_ACK_NEW_ZONE_RANKS = (int)NET_ID_DEFINE.ID.AckZoneRanks;
    public const int NG_ACK_LEAGUE_LIST = (int)NET_ID_DEFINE.ID.AckLeagueList;
    public const int NG_REQ_LEAGUE_LIST = (int)NET_ID_DEFINE.ID.ReqLeagueList;
    public const int OP_REQ_NEW_ZONE_RANKS = (int)NET_ID_DEFINE.ID.ReqZoneRanks;
    public const int OP_REQ_COMM_PLAYER_DETAIL_REQ = (int)NET_ID_DEFINE.ID.ReqRolesShowInfo;
    public const int OP_REQ_RANK_LIST = (int)NET_ID_DEFINE.ID.ReqRankList;
    public const int OP_ACK_SELL_ITEM = (int)NET_ID_DEFINE.ID.AckSellItem;
    public const int OP_ACK_SELL_HERO = (int)NET_ID_DEFINE.ID.AckSellHero;
    public const int NG_ACK_EQUIP_RECYCLE = (int)NET_ID_DEFINE.ID.AckEquipRecycle;
    public const int OP_REQ_SELL_ITEM = (int)NET_ID_DEFINE.ID.ReqSellItem;
    public const int OP_REQ_SELL_HERO = (int)NET_ID_DEFINE.ID.ReqSellHero;
    public const int OP_NOTIFY_NPC = 14;
    public const int NG_REQ_EQUIP_RECYCLE = (int)NET_ID_DEFINE.ID.ReqEquipRecycle;
}

public static class PROTOCOL_TYPE {
    public const int PROTOCOL_ONEBUF = 1;
}

public static class PlayerErrorCode {
    public const int NUll = 0;
}

public static class PlayerInfoHideType {
    public const int PlayerInfoHideType_Friend = (int)ModuleJumpManager.MODULE.ID_MODULE_MAIN_CHAT; // the chat's look-up session RankProxy reads
}

public static class PopUpInstructionType {
    public const int GrainMap = 1;
}

public static class ProtoErrorCode {
    public const int ACK_CAMP_RESULT_ERR_NOTIN_GRAINCAR = 1;
}

public static class PushSettingID {
    /// <summary>
    /// Each chat switch holds the number of a SysSwitch EnumKeys member; the pairs are LitChat with
    /// WORLD, LegoChat with GUILD and ALlChat with PRIVATE, so go by the cast and not by the member
    /// name.
    /// </summary>
    public const int LitChat = (int)SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_WORLD;
    public const int LegoChat = (int)SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_GUILD;
    public const int ALlChat = (int)SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_PRIVATE;
    public const int CampChat = (int)SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_CAMP;
    public const int VIPHide = (int)SanGuo.DB.SysSwitch.EnumKeys.SYSSWITCH_TALKVIP;
}

public static class RoleFormValue {
    /// <summary>
    /// FormType4 to FormType14 map in order to kLeagueFormId1 to kLeagueFormId11, so FormTypeN
    /// names league form N - 3; e.g. FormType7 is kLeagueFormId4.
    /// </summary>
    public const int FormType4 = (int)EmbattleProxy.EmbattleType.kLeagueFormId1;
    public const int FormType5 = (int)EmbattleProxy.EmbattleType.kLeagueFormId2;
    public const int FormType6 = (int)EmbattleProxy.EmbattleType.kLeagueFormId3;
    public const int FormType7 = (int)EmbattleProxy.EmbattleType.kLeagueFormId4;
    public const int FormType8 = (int)EmbattleProxy.EmbattleType.kLeagueFormId5;
    public const int FormType9 = (int)EmbattleProxy.EmbattleType.kLeagueFormId6;
    public const int FormType10 = (int)EmbattleProxy.EmbattleType.kLeagueFormId7;
    public const int FormType11 = (int)EmbattleProxy.EmbattleType.kLeagueFormId8;
    public const int FormType12 = (int)EmbattleProxy.EmbattleType.kLeagueFormId9;
    public const int FormType13 = (int)EmbattleProxy.EmbattleType.kLeagueFormId10;
    public const int FormType14 = (int)EmbattleProxy.EmbattleType.kLeagueFormId11;
}

public static class SGGame {
    public static class eServerID {
        /// <summary>
        /// GAME_SERVER, SERVER_WORLD, SROUTER_BY_TGD, SendToGS and HET_GAMESVR are each the only
        /// member of their set and are all 1, so a value alone can't tell which set it came from.
        /// </summary>
        public const int GAME_SERVER = 1;
    }
}

public static class SRouterType {
    public const int SROUTER_BY_TGD = 1;
}

public static class ServerType {
    public const int SERVER_WORLD = 1;
}

public static class SessionSendType {
    public const int SendToGS = 1;
}

public static class TimeRange {
    /// <summary>
    /// ONE_DAY_SECONDS is 24 * 3600 = 86400 and ONE_HOURSE_SECONDS is 60 * 60 = 3600; these are
    /// int, so a count of days times 86400 overflows past 24855 days.
    /// </summary>
    public const int ONE_DAY_SECONDS = 86400;
    public const int ONE_HOURSE_SECONDS = 3600;
    public const int ONE_MINUTE_SECONDS = 60;
}
