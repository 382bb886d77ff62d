/*
 * Passes every focus setting it holds to one ChangeCameraFocus call, including the focus entity,
 * dummy point, height offset, actor list and attacker animation. The action ends when that call
 * reports its focus change finished.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Battle {
	public class ChangeCameraFocusAction : SceneAction {
		public bool isInstant;
		
		public float changeTime;
		
		public BattleCameraChangeFocusMode changeMode;
		
		public List<int> focusActorIdList = new List<int>();
		
		public CameraFocusEntity cameraFocusEntity;

		public FixedPosition dummyPoint;
		
		public float heightOffset;

		public int attackerId;

		public string atkAnim;
		
		protected override bool IsImmediateEnd()	{
			return false;
		}

		/// <summary>
		/// Private, so it is only reached as the callback given in onDoAction.
		/// </summary>
		private void onChangeCameraFocusFinish()	{
			NotifyActionEventHappen(GetEndEvent());
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
			battleSceneSys.ChangeCameraFocus(cameraFocusEntity , dummyPoint , heightOffset , focusActorIdList , attackerId , atkAnim , isInstant , changeTime , changeMode , onChangeCameraFocusFinish);
		}
	}// end of ChangeCameraFocusAction
} //end of namespace
