/*
 * Data holders for one movement order in battle. The shared base carries collision-check switches
 * and an exclusion dictionary, and the two subclasses name the moving actor and its destination,
 * which is either another actor or a camp spot index, along with attack-animation and speed
 * settings. They contain no logic, and each instance creates its own list and dictionary, so
 * orders never share collections.
 */
using System.Collections.Generic;

namespace Battle {
	public class ActorMovingInfo {
		public bool shouldCheckCollide = false;
		public bool changeDirBeforeMove = true;
		public Dictionary<int, int> collideCheckExcludeActorIdDic = new Dictionary<int, int>();
	}

	public class ActorMovingToActorInfo : ActorMovingInfo {
		public int moveActorId;
		public bool isForAtk;
		public string atkAnim;

		public int destActorId;

		public bool useMoveSpeed = false;
		public ActorMoveMode actorMoveMode = ActorMoveMode.Fast;
		public float moveSpeedOrMoveTime = 1.0f;
	}

	public class ActorMovingToSpotInfo : ActorMovingInfo {
		// The skill table's MovePlace values.
		public enum ActorMoveTo {
			SceneForward = 1,
			EnemyCenterVerticalExtends = 2,
			EnemyCenterHorizontalExtends = 3,
			EnemyCenterVerticalBalanced = 4,
			EnemyCenterHorizontalBalanced = 5,
			SceneCenter = 6,
			EnemyCenter = 7,
		}
		public int moveActorId;
		public Camp destSpotCamp;
		public int destSpotIdx;
		public bool isForAtk;
		public string atkAnim;
		public List<int> hitActorIdList = new List<int>();
		public PointActorMoveTo pointActorMoveTo;

		public bool useMoveSpeed = false;
		public ActorMoveMode actorMoveMode = ActorMoveMode.Fast;
		public float moveSpeedOrMoveTime = 1.0f;
	}
}
