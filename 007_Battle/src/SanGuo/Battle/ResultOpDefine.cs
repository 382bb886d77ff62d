/*
 * Plain data holders for battle playback. UnitEX is the mutable client copy of one unit;
 * BattleBuffEffectAction reads its hp, anger and absorb values and writes back hp, anger, isDead
 * and isDizzy. DamageEX pairs a unit id and a hit outcome with a list of PropertyEx entries, each
 * naming a property, a value and whether it counts as hurt.
 */
using System;
using System.Collections.Generic;
using SanGuo.DB;

namespace SanGuo.Battle
{
    public class UnitEX
    {
        /// <summary>
        /// New units start as self, type Hero, scale 1, with empty name and model strings and an
        /// empty anger skill list. Fields not set here keep C# defaults: skinID, level, tid,
        /// maxAnger and every flag except isSelf are 0 or false, and mountResId is null.
        /// </summary>
        public UnitEX()
        {
            name = String.Empty;
            model = String.Empty;
            scale = 1.0f;
            hp = 0;
            hpMax = 0;
            anger = 0;
            uid = 0;
            pos = 0;
            isSelf = true;
            unitType = UnitType.Hero;
            angerSkillList = new List<uint>();
            campTitle = 0;
            absorbHP = 0;
        }

        public enum UnitType
        {
            Actor = 1,
            Hero = 2,
            Monstser = 3,
            Npc = 4,
        }

        public string name;
        public string model;
        public float scale;
        public uint skinID;
        public int hp;
        public int hpMax;
        public int anger;
        public int maxAnger;
        public uint level;
        public uint campTitle;
        public uint uid;
        public uint tid;
        public int posBeforeGuardIfIsGuarder;
        public int pos;
        public bool isGuarder;
        public bool isSelf;
        public UnitType unitType;
        public string mountResId;

        public int absorbHP
        {
            get;
            set;
        }

        public int deltaAbsorbHP
        {
            get;
            set;
        }

        public List<uint> angerSkillList;
        public uint normSkill;
        public int minAngerForAngerSkill;
        public bool isDizzy;

        public bool isDead;
        public bool isBrave;
        public bool isBoss;
        public bool hasDeadBody;
    }

    public class DamageEX
    {
        public enum eType
        {
            Normal = 0,
            Missed = 1,
            Dodge = 2
        }
        public uint unit;
        public eType type;
        /// <summary>
        /// Initialized inline, so every new DamageEX has an empty, non-null list.
        /// </summary>
        public List<PropertyEx> props = new List<PropertyEx>();
    }

    public class PropertyEx
    {
        public enum eType
        {
            /// <summary>
            /// Only two members, numbered 0 and 1, distinct from the raw prop codes 4 and 5 that
            /// BattleBuffEffectAction compares against.
            /// </summary>
            PROP_HP = 0,
            PROP_ANGER = 1
        }
        public eType prop;
        public int value;
        public bool hurt;
    }
}
