/*
 * Runs a camera move animation built from a list of RelativeAnimCurvePos steps, each giving a
 * relative position, coordinate system, timing and target actors. The move only happens while the
 * camera is in special mode; otherwise the action ends straight away.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Battle {
	public class RelativeAnimCurvePos {
		public bool isInstant;
		
		public float changeTime;
		
		public Vector3 relPosition;
		
		public CoordinateSystem coordinateSys;
		
		public List<int> targetActorIdList = new List<int>();
		
		public int attackActorId;

		public bool willZoom;

		/// <summary>
		/// Copies target ids one by one into the clone's own list, so changing either copy's list
		/// leaves the other untouched.
		/// </summary>
		public RelativeAnimCurvePos Clone()	{
			RelativeAnimCurvePos ret = new RelativeAnimCurvePos();
			ret.isInstant = isInstant;
			ret.changeTime = changeTime;
			ret.relPosition = relPosition;
			ret.coordinateSys = coordinateSys;
			ret.attackActorId = attackActorId;
			ret.willZoom = willZoom;
			foreach (int targetActorId in targetActorIdList) {
				ret.targetActorIdList.Add(targetActorId);
			}
			return ret;
		}
	} //end of RelativeAnimCurvePos

	public class ChangeCameraPositionAction : SceneAction {
		public List<RelativeAnimCurvePos> relativePosList = new List<RelativeAnimCurvePos>();
		
		protected override bool IsImmediateEnd()	{
			return false;
		}

		private void onChangeCameraFocusFinish()	{
			NotifyActionEventHappen(GetEndEvent());
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
			// Outside special mode nothing moves and the end event fires at once.
			if (!battleSceneSys.battleCamera.isInSpecialMode) {
				NotifyActionEventHappen(GetEndEvent());
			} else {
				battleSceneSys.ModifyAndExecuteCameraMoveAnim(relativePosList , onChangeCameraFocusFinish);
			}
		}
	}// end of ChangeCameraPositionAction
} //end of namespace
