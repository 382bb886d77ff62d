/*
 * Starts a background music track by id, passing replayIfSame along, and ends at once.
 */
using UnityEngine;


namespace Battle {

	public class PlayBkgMusicAction : Action {
		public int musicId;

		public bool replayIfSame;

		protected override bool IsImmediateEnd()	{
			return true;
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
			battleSceneSys.PlayBkgMusic(musicId , replayIfSame);
		}
	}
}//end of namespace
