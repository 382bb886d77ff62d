/*
 * Scene action that turns off camera rotation and zoom and plays the fight-end camera animation.
 * When the animation finishes, it runs CheckOcclusion on the stored scene system and then raises
 * the end event.
 */
using Battle;

namespace Battle
{
    public class PlayFightEndCamAnimAction : SceneAction
	{
		private BattleSceneSys mBattleHudSys;

		public PlayFightEndCamAnimAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return false;
		}

		private void onFinish(BattleCamera cam, object userData)
		{
			mBattleHudSys.CheckOcclusion();
			NotifyActionEventHappen(GetEndEvent());
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			mBattleHudSys = battleSceneSys;

			battleSceneSys.battleCamera.SetRotateActive(false);
			battleSceneSys.battleCamera.SetCamZoomActive(false);
			battleSceneSys.battleCamera.PlayFightEndCamAnim(new BattleCamera.ChangeCamTransFinishDelegate(onFinish));
		}
	}
}
