/*
 * Hands its ActorListInfo to the scene system's CreateAllActor to create the actors and ends at
 * once without waiting.
 */
using UnityEngine;

namespace Battle {
	public class CreateAllActorAction : SceneAction {
		public ActorListInfo actorListInfo = new ActorListInfo();
		
		protected override bool IsImmediateEnd()	{
			return true;
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys , BattleHudSys battleHudSys) {
			battleSceneSys.CreateAllActor(actorListInfo);
		}
	} //end of CreateAllActorAction
} //end of namespace
