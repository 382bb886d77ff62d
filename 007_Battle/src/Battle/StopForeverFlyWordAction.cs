/*
 * Asks the HUD to stop the forever fly word matching flyWordType and idWhenForever, the id the
 * show actions pass when isForever is set, and ends at once.
 */
using UnityEngine;

using SanGuo.DB;

namespace Battle {
	public class StopForeverFlyWordAction : HudAction {
		public FlyWordType flyWordType;
		
		public string idWhenForever;
		
		protected override bool IsImmediateEnd()	{
			return true;
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys)	{
			battleHudSys.StopForeverFlyWord(flyWordType , idWhenForever);
		}
	}
}//end of namespace
