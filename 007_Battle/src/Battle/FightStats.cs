/*
 * Plain container of per-unit snapshots (unit type, hp, atk, tid, level, skinID, campTitle) held
 * in two lists, one for the own side and one for the enemy side.
 */
using System.Collections.Generic;

namespace Battle
{
    public class FightStats
    {
        public class UnitStat
        {
            public SanGuo.Battle.UnitEX.UnitType unitType;
            public uint hp;
            public uint atk;
            public uint tid;
            public uint level;
            public uint skinID;
            public uint campTitle;
        }
        public List<UnitStat> selfUnitStatsList = new List<UnitStat>();
        public List<UnitStat> enemyUnitStatsList = new List<UnitStat>();
    }
}
