/*
 * Scene action that ends immediately; it carries a public active flag and its onDoAction performs
 * no scene or HUD call.
 */
using Battle;

namespace Battle
{
    public class SetCamMotionBlurActiveAction : SceneAction
	{
		public bool active = false;

		public SetCamMotionBlurActiveAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return true;
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
		}
	}
}
