/*
 * Scene action that starts the PvP camera move toward a destination fight spot and ends when the
 * scene system's PvP camera callback calls onFinish.
 */
using Battle;

namespace Battle
{
    public class PlayPvpInitCameraAction : SceneAction
	{
		public int destFightSpotIdx = 0;
		private BattleHudSys mBattleHudSys;

		public PlayPvpInitCameraAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return false;
		}

		private void onFinish()
		{
			NotifyActionEventHappen(GetEndEvent());
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{   
			mBattleHudSys = battleHudSys;

			battleSceneSys.PlayPvpCamera(destFightSpotIdx, 
				new BattleSceneSys.PvpInitCamMoveFinishDelegate(onFinish));
		}
	}
}
