// Enums and small holders the windows and managers use as types: UI layers, icon kinds and sizes, camp
// systems, equip-item signs, and the few names the code qualifies with a namespace.

/// <summary>
/// Window layers. Windows opened without a fixed layer stack up from UILayer1 (BaseWnd.OpenWnd);
/// the always-on overlays sit on GuideLayer and LoadLayer; anything at or past Max is pulled down
/// to LoadLayer (UIManager.AddUI). MaxLayer means "no layer chosen yet".
/// </summary>
public enum EUILayer
{
    UILayer1 = 1,
    GuideLayer = 97,
    LoadLayer = 98,
    Max = 99,
    MaxLayer = 100,
}

/// <summary>Icon frame sizes: ONE uses the item frame set, the others the hero frame set (IconManager).</summary>
public enum IconSize
{
    ONE,
    Fine,
    Thick,
}

/// <summary>What an icon shows; IconManager.JudgeIconType picks the table and atlas from it.</summary>
public enum IconType
{
    HeroIcon,
    ItemIcon,
    EquipIcon,
    GemIcon,
    HeroDebrisIcon,
    MountEquipIcon,
    HeroSkillIcon,
    MonsterIcon,
    CoinIcon,
}

/// <summary>The systems whose instruction page CampInstructionWnd shows.</summary>
public enum CampSys
{
    CampTurntable,
    CampBattle,
    CampGrain,
    CampMine,
    CampRes = CampMine,
    Arena,
    Guild,
    GuildPVE,
    GuildWar,
    HeroTrail,
    Mount,
    Relics,
    SnowMan,
    TalentChooseCard,
    WuShuang,
}

/// <summary>The marker UI_EquipItem shows on an equipment slot.</summary>
public enum EquipItemSign
{
    none,
    lift,
    higherUp,
    higherEquip,
}

/// <summary>The graphics mode named "high": the best-looking of GameConfig's modes.</summary>
public static class GameGraphicPerformanceMode
{
    public const GameConfig.GraphicPerformanceMode HIGH = GameConfig.GraphicPerformanceMode.Perfect;
}

namespace SanGuo.Common
{
    /// <summary>Item kinds as DB item records store them.</summary>
    public static class EItemType
    {
        public const int EIT_HeroDebris = 1;
    }
}

namespace SanGuo.Audio
{
    /// <summary>The UI sound ids under this namespace; the same values as the global EAudioUIType.</summary>
    public static class EAudioUIType
    {
        public const int Cancel = global::EAudioUIType.Cancel;
    }
}

namespace SanGuoCommand
{
    /// <summary>Shop notification ids that the shop windows name under this namespace.</summary>
    public static class CommandList
    {
        public const int ERRORCODE_FLYANIPLAY = global::GameCommand.PLAY_ITEM_COIN_COLLECT;
        public const int RESPONSE_FRAGOBJEFF = (int)NET_ID_DEFINE.ID.AckShopDataGet; // MallProxy forwards the replies under their ids
        public const int RESPONSE_SHOPREFRESH = (int)NET_ID_DEFINE.ID.AckRefreshShopList;
        public const int UPDATE_RESOURCE = (int)NET_ID_DEFINE.ID.GSNtyUpdateRoleInfo;
    }
}

/// <summary>Account kinds TDGAAccount.SetAccountType takes; the client names none.</summary>
public enum AccountType
{
}

/// <summary>Player genders TDGAAccount.SetGender takes; the client names none.</summary>
public enum Gender
{
}
