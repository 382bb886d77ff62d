/*
 * Subclass of BattleAction that inherits its action-tree builders and unit lookup.
 */
using UnityEngine;

using SanGuo.Battle;

public class BattleBuffAction : BattleAction
{
	public BattleBuffAction()
	{
	}

	public void Parse(BuffEffect buffEffect)
	{
	}
}
