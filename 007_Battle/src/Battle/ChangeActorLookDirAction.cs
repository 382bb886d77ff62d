/*
 * Turns one actor to face a point chosen by changeActorDirMode. The point is the mean of scene
 * spots, the mean of actor positions, a step along a camp's forward, or the camera position at
 * ground height. ScenePointInfo names a spot by camp and index. The point is handed to
 * ChangeLookDirection, and the action ends when its callback fires.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Battle {
	public class ScenePointInfo {
		public Camp camp;
		
		public int spotIdx;
	} // end of ScenePointInfo

	public class ChangeActorLookDirAction : SceneAction {
		public int actorId;
		
		public bool isInstant;
		
		public ChangeActorDirMode changeActorDirMode;
		
		public List<ScenePointInfo> destPointInfoList = new List<ScenePointInfo>();
		
		public List<int> destActorIdList = new List<int>();
		
		public Camp campThatUsedItsForward;

		protected override bool IsImmediateEnd()	{
			return false;
		}

		public void onChangeActorLookDirFinish(int actorId)	{
			NotifyActionEventHappen(GetEndEvent());
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
			Vector3 destFocusPos = Vector3.zero;
			Vector3 focusPos;
			switch (changeActorDirMode) {
				case ChangeActorDirMode.UseScenePointInfo:
					// The focus is the average of the spot positions; spots at (0,0,0) and (2,0,4)
					// give (1,0,2).
					int destPointCount = destPointInfoList.Count;
					for (int i = 0; i < destPointCount; i++) {
						focusPos = battleSceneSys.GetActorSpotPos(destPointInfoList[i].camp , destPointInfoList[i].spotIdx);
						destFocusPos += focusPos;
					}
					destFocusPos = destFocusPos / (float)destPointCount;
					break;
				case ChangeActorDirMode.UseActorId:
					int totalActorCount = destActorIdList.Count;
					for (int i = 0; i < totalActorCount; i++) {
						focusPos = battleSceneSys.GetActorPos(destActorIdList[i]);
						destFocusPos += focusPos;
					}
					destFocusPos = destFocusPos / (float)totalActorCount;
					break;
				case ChangeActorDirMode.UseCampForward:
					Vector3 destCampForward = battleSceneSys.GetCampForward(campThatUsedItsForward);
					Vector3 currActorPos = battleSceneSys.GetActorPos(actorId);
					// Adding the camp's forward to the actor's own position gives a point straight
					// ahead along that forward, so the actor ends up facing the camp's direction.
					destFocusPos = currActorPos + destCampForward;
					break;
				case ChangeActorDirMode.FaceCamera:
					destFocusPos = battleSceneSys.battleCamera.camera.transform.position;
					destFocusPos.y = 0.0f;
					break;
			}
			battleSceneSys.ChangeLookDirection(actorId , destFocusPos , isInstant , false , 0.0f , onChangeActorLookDirFinish);
		}
	} // end of ChangeActorLookDirAction
} //end of namespace
