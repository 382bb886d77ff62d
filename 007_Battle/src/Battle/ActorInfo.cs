/*
 * Plain data holders for an actor's asset id, numeric id, scale and optional mount asset, plus a
 * list that groups several such entries.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Battle {
	public class ActorInfo {
		public string assetId;
		public int id;
		public float scale;
		public bool hasMount;
		public string mountAssetId;
		public ActorInfo () { }
	}

	public class ActorListInfo {
		public List<ActorInfo> actorInfoList = new List<ActorInfo> ();
		public ActorListInfo () { }
	}
}
