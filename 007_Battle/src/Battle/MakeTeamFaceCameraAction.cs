/*
 * Turns each actor in a camp's six slots toward the camera's ground-level position and ends only
 * after every one has reported back.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Battle {
	public class MakeTeamFaceCameraAction : SceneAction {
		public Camp camp;

		/// <summary>
		/// Used as a set of actors still turning: each finish removes one, and the end event fires
		/// when it empties.
		/// </summary>
		private Dictionary<int , int> mActorThatIsChangingDic = new Dictionary<int , int>();
		
		protected override bool IsImmediateEnd()	{
			return false;
		}

		public void onChangeActorLookDirFinish(int actorId)	{
			mActorThatIsChangingDic.Remove(actorId);
			if (mActorThatIsChangingDic.Count == 0) {
				NotifyActionEventHappen(GetEndEvent());
			}
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys)	{
			mActorThatIsChangingDic.Clear();
			Vector3 focusPos = battleSceneSys.battleCamera.camera.transform.position;
			focusPos.y = 0.0f;
			bool idIsInvalid;
			int actorId;
			for (int i = 0; i < 6; i++) {
				actorId = battleSceneSys.GetActorId(camp , i , out idIsInvalid);
				if (!idIsInvalid) {
					// Add throws on a repeated key, so the six slots must yield distinct ids.
					mActorThatIsChangingDic.Add(actorId , 0);
				}
			}
			foreach (KeyValuePair<int , int> node in mActorThatIsChangingDic) {
				actorId = node.Key;
				battleSceneSys.ChangeLookDirection(actorId , focusPos , false , true , 360.0f , onChangeActorLookDirFinish);
			}
		}
	} //end of MakeTeamFaceCameraAction
} //end of namespace
