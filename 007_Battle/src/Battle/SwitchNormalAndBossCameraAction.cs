/*
 * Scene action that switches the camera to the boss view or back to the normal view, passing 1.0f
 * as the first argument in both cases. It ends when the camera-change callback fires.
 */
using Battle;

namespace Battle
{
    public class SwitchNormalAndBossCameraAction : SceneAction
	{
		public bool willBecomeBossCam = false;

        public SwitchNormalAndBossCameraAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return false;
		}

		void onChangeCamFinish()
		{
			NotifyActionEventHappen(GetEndEvent());
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			if (willBecomeBossCam)
			{
				battleSceneSys.ChangeToBossCam(1.0f, new BattleCamera.CameraActionFinishDelegate(onChangeCamFinish));
			}
			else
			{
				battleSceneSys.ChangeToNormalCam(1.0f, new BattleCamera.CameraActionFinishDelegate(onChangeCamFinish));
			}
		}
	}
}
