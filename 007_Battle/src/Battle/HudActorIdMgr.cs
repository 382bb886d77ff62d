/*
 * Holds program-wide static state: a fixed 13-slot int array and a count starting at 0.
 */
using UnityEngine;

using SanGuo.DB;

namespace Battle {
	public static class HudActorIdMgr {
		public static int[] hudActorCommonIdArr = new int[13];

		public static int hudActorCommonIdCount = 0;
	}
} //end of namespace
