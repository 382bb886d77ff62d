/*
 * Two kinds of battle source data, report and ground, numbered 0 and 1.
 */
using ProtoBuf;

namespace Battle
{
    public enum BattleSourceDataType
    {
        kBattleSourceDataType_Report,
        kBattleSourceDataType_Ground,
    }
}
