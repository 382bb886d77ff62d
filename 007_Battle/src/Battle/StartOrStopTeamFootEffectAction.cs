/*
 * Scene action that starts or stops the foot effect for the whole team of one camp, according to
 * the start flag, ending at once.
 */
using Battle;
using UnityEngine;

namespace Battle
{
    public class StartOrStopTeamFootEffectAction : SceneAction
	{
        public bool start = false;
	    public Camp teamCamp = Camp.Self;

		public StartOrStopTeamFootEffectAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return true;
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
            battleSceneSys.StartOrStopTeamFootEffect(start, teamCamp);
		}
	}
}
