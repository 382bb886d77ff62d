using System.Collections.Generic;
using SanGuo.Battle;
using SanGuo.DB;
namespace Battle
{
	/// <summary>
	/// Class containing necessary data for a battle attacking & counter attacking.
	/// </summary>
	public class AttackInfo
	{
		public BattleAction battleAction;
		public Dictionary<uint, UnitEX> unitDic;
		public Attack atk;
		public UnitEX attackerUnit;
		/// <summary>
		/// Filled by AnalyzeDestUnitDamageListDic, so every key has at least one Damage; a target
		/// with no real damage gets a single Miss entry.
		/// </summary>
		public Dictionary<uint, List<Damage>> destUnitDamageListDic; //target UID, target UID is unique.
		public int destUnitCount;
		public UnitEX[] destUnitExArr;
		public int skillId;
		public Skill skill;
		public Dictionary<uint, List<PassiveEffect>> passiveEffectListDic;

		public bool specialCamera;
		
		public Dictionary<int, EmptyAction> globalEvtActionDic;

		public int camId;
		
		public uint braveSkillElemId;

		/// <summary>
		/// Only non-null when atk is major attack or counter attack.
		/// </summary>
		public List<Attack> nestedAtkList;

		/// <summary>
		/// Set true only on the last eCounter info in the whole turn; all other counter infos stay
		/// false.
		/// </summary>
		public bool isLastCounterAtk;
	}
}
