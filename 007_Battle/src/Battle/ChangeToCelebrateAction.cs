
/*
 * Sets the global BattleGlobal.isInCelebrate flag and ends at once; nothing here clears the flag.
 */
namespace Battle {
	public class ChangeToCelebrateAction : SceneAction {
		protected override bool IsImmediateEnd()	{
			return true;
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
			BattleGlobal.isInCelebrate = true;
		}
	}  // end of ChangeToCelebrateAction
} //end of namespace
