// Raw state values the windows compare server bytes and table fields with.

/// <summary>Stage of a guild-war city (NGLF city info byCityStep), in the order the war runs.</summary>
public enum GuildBattleCityState
{
    eGBCS_NOT_START = 0,
    eGBCS_CITY_ATTACK = 1,
    eGBCS_INNER_ATTACK = 2,
    eGBCS_END = 3,
    eGBCS_INNER_PROTECT = 4,
}

/// <summary>Defence award of a guild-war city (byHasDefendAward): none, or waiting to be assigned.</summary>
public enum GuildBattleCityAwardType
{
    eGBA_NONE = 0,
    eGBA_ASSIGN = 1,
}

/// <summary>Hero-trial battle kinds that HERO_TRIAL_GET_BATTLE_RESULT carries: BATTLE_TYPE_n is n.</summary>
public enum BattleTypeDef
{
    BATTLE_TYPE_1 = 1,
    BATTLE_TYPE_3 = 3,
    BATTLE_TYPE_4 = 4,
}

/// <summary>Reward state of a camp-war task (status / rewardStatus bytes); 2 is claimable.</summary>
public static class NationalTaskSelfStatus
{
    public const byte NT_STAUES_UNACCEPT = 1;
    public const byte NT_STAUES_CANACCEPT = 2;
    public const byte NT_STAUES_ACCEPTED = 3;
}

/// <summary>State of the camp-war national task: NT_NORMAL is the not-yet-open state (status 1).</summary>
public static class NationalTaskStatus
{
    public const byte NT_NORMAL = 1;
}

/// <summary>
/// What a mail attachment is: kItem and kCoin are ItemCoinCollectInfo.type (0 item, 1 coin),
/// kArtifact is the artifact item type of the item table.
/// </summary>
public enum ArtifactType
{
    kItem = 0,
    kCoin = 1,
    kArtifact = PlayerBagProxy.BagItemType.ARTIFACT,
}
