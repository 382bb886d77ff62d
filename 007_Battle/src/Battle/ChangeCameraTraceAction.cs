/*
 * Forwards the trace entity, the traceBip flag and the traced actor id to ChangeCameraTrace and
 * ends at once.
 */
using UnityEngine;

namespace Battle {
	public class ChangeCameraTraceAction : SceneAction {
		public CameraTraceEntity camTraceEnt;
		
		public bool traceBip;
		
		public int traceActorId;
		
		protected override bool IsImmediateEnd()	{
			return true;
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
			battleSceneSys.ChangeCameraTrace(camTraceEnt , traceBip , traceActorId);
		}
	}// end of ChangeCameraTraceAction
} //end of namespace
