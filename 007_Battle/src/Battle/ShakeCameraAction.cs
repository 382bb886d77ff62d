/*
 * Scene action that shakes the battle camera with a maximum amplitude, cycle time and cycle count,
 * and ends when the shake-finish callback fires.
 */
using Battle;

namespace Battle
{
    public class ShakeCameraAction : SceneAction
	{
		public float maxAmplitude = 0.0f;
		public float cycleTime = 0.0f;
		public int cycleCount = 0;

		public ShakeCameraAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return false;
		}
		
		private void onShakeFinish()
		{
			NotifyActionEventHappen(GetEndEvent());
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			battleSceneSys.battleCamera.DoShake(maxAmplitude, cycleTime, cycleCount, 
			    new BattleCamera.CameraShakeFinishDelegate(onShakeFinish));
		}
	}
}
