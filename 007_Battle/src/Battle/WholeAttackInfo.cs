using System.Collections.Generic;
using SanGuo.Battle;
namespace Battle
{
	/// <summary>
	/// Class contains one turn battle attack info.
	/// </summary>
	public class WholeAttackInfo
	{
		public BattleAction battleAction;
		/// <summary>
		/// Unit Collection.
		/// </summary>
		public Dictionary<uint, UnitEX> unitDic;
		public Attack firstAtk;
		public UnitEX firstAttackerUnit;
		/// <summary>
		/// Holds one entry for each attack in the turn except counter-prepares, which live in the
		/// nestedAtkList of the entry before them.
		/// </summary>
		public List<AttackInfo> atkInfoList;
		public bool hasSpecialCam;
	}
}
