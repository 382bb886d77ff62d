/*
 * Scene action that asks the scene system to remove all dead bodies in one call, ending at once.
 */
using Battle;
using UnityEngine;

namespace Battle
{
    public class RemoveAllDeadBodysAction : SceneAction
	{
		public RemoveAllDeadBodysAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return true;
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
            battleSceneSys.RemoveAllDeadBodys();
		}
	}
}
