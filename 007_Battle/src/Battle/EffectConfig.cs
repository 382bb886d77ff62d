/*
 * Loads battle effect configuration from one binary resource and serves it by effect id. The
 * manager requests the resource, then for each record creates a GameObject kept across scene
 * loads, attaches an ActorEffectCfg and lets it read its sub-effects. Each sub-effect reads a
 * start config and a destination config in fixed field order. Lookups first translate an effect id
 * to a resource name and fall back to an empty default config when no record matches.
 */
namespace Battle {
	[System.Serializable]
	public class EffectStartConfig : IBinWriteRead {
		public bool isForever;
		public float lifeTime;
		public string bindBoneName;
		public UnityEngine.Vector3 localPos;
		public UnityEngine.Quaternion localRotation;
		public bool isLocalScale;
		public UnityEngine.Vector3 scale;
		public bool isFollowParent;

		public float triggerTime;
		public float endEventTime;
		public float finishTime;

		public bool isFixedScenePositionMode;
		public FixedScenePosition fixedScenePosition;

		/// <summary>
		/// Field order here is the binary layout and must match the writer exactly; reading one
		/// field out of order shifts every later value.
		/// </summary>
		public void Read(System.IO.BinaryReader br) {
			isForever = br.ReadBoolean();
			lifeTime = br.ReadSingle();
			bindBoneName = br.ReadString();
			localPos = Util.ReadVec3(br);
			localRotation = Util.ReadQuaternion(br);
			isLocalScale = br.ReadBoolean();
			scale = Util.ReadVec3(br);
			isFollowParent = br.ReadBoolean();
			triggerTime = br.ReadSingle();
			endEventTime = br.ReadSingle();
			finishTime = br.ReadSingle();
			isFixedScenePositionMode = br.ReadBoolean();
			fixedScenePosition = (FixedScenePosition)br.ReadInt32();
		}
	}

	[System.Serializable]
	public class EffectDestConfig : IBinWriteRead {
		public bool hasDest;
		public int attackId;
		public FixedPosition HitDestFixedPos;
		public float hitDestDistance;
		public MoveMode moveMode;
		public float speed;
		public float angle;

		/// <summary>
		/// Enum fields are stored as Int32 values and cast directly to their enum types.
		/// </summary>
		public void Read(System.IO.BinaryReader br) {
			hasDest = br.ReadBoolean();
			attackId = br.ReadInt32();
			HitDestFixedPos = (FixedPosition)br.ReadInt32();
			hitDestDistance = br.ReadSingle();
			moveMode = (MoveMode)br.ReadInt32();
			speed = br.ReadSingle();
			angle = br.ReadSingle();
		}
	}

	public class ActorEffectCfg : UnityEngine.MonoBehaviour, IBinWriteRead {
		public SubEffectInfo[] subEffectInfoArr;

		/// <summary>
		/// Layout: an Int32 count followed by that many sub-effect records; a count of zero yields
		/// an empty array.
		/// </summary>
		public void Read(System.IO.BinaryReader br) {
			int subEffectInfoCount = br.ReadInt32();
			subEffectInfoArr = new SubEffectInfo[subEffectInfoCount];
			for (int i = 0; i < subEffectInfoCount; ++i) {
				subEffectInfoArr[i] = new SubEffectInfo();
				subEffectInfoArr[i].Read(br);
			}
		}

		[System.Serializable]
		public class SubEffectInfo : IBinWriteRead {

			public string subEffectAssetId;
			public EffectStartConfig effectStartConfig;
			public EffectDestConfig effectDestConfig;

			/// <summary>
			/// Each sub-effect is its asset id string, then the start block, then the destination
			/// block.
			/// </summary>
			public void Read(System.IO.BinaryReader br) {
				subEffectAssetId = br.ReadString();
				effectStartConfig = new EffectStartConfig();
				effectStartConfig.Read(br);
				effectDestConfig = new EffectDestConfig();
				effectDestConfig.Read(br);
			}
		}
	}

	public class ActorEffectCfgMgr
	{
		#region Singleton
		private static ActorEffectCfgMgr msEffectCfgMgr = null;
		/// <summary>
		/// Created lazily on first access and kept from then on.
		/// </summary>
		public static ActorEffectCfgMgr Instance
		{
			get
			{
				if (msEffectCfgMgr == null) {
					msEffectCfgMgr = new ActorEffectCfgMgr();
				}
				return msEffectCfgMgr;
			}
		}
		private ActorEffectCfgMgr()
		{
		}
		#endregion

		private System.Collections.Generic.Dictionary<string, ActorEffectCfg> mActorEffectCfgDict;
		private ActorEffectCfg mDefaultActorEffectCfg;

		private FinishDelegate mTmpDel;
		private object mTmpUserData;
		/// <summary>
		/// A non-null dictionary means the data is already loaded, so the callback runs at once;
		/// otherwise it is stored and invoked once from onLoadFinish.
		/// </summary>
		public void Load(FinishDelegate del, object userData)
		{
			if (null != mActorEffectCfgDict) {
				if (null != del) {
					del(userData);
				}
				return;
			}

			mTmpDel = del;
			mTmpUserData = userData;

			Game.GetResourceManager().LoadResByKey("ActorEffectCfg", onLoadFinish, null);
		}
		/// <summary>
		/// Parses the loaded TextAsset bytes as an Int32 record count followed, for each record, by
		/// a name string and the ActorEffectCfg data. The name becomes both the GameObject name and
		/// the dictionary key, so a duplicate name makes Add throw.
		/// </summary>
		private void onLoadFinish(string key, UnityEngine.Object obj, object userData)
		{
			UnityEngine.GameObject go = new UnityEngine.GameObject("ActorEffectCfgRoot");
			UnityEngine.Object.DontDestroyOnLoad(go);
			UnityEngine.Transform t = go.transform;
			mActorEffectCfgDict = new System.Collections.Generic.Dictionary<string, ActorEffectCfg>();
			// The default config has an empty sub-effect array and is returned when a lookup finds
			// no record.
			mDefaultActorEffectCfg = CreateDefaultActorEffectCfg(t);

			UnityEngine.TextAsset textAsset = obj as UnityEngine.TextAsset;
			byte[] bytes = textAsset.bytes;

			System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes);
			System.IO.BinaryReader br = new System.IO.BinaryReader(ms);

			{
				int actorEffectCfgCount = br.ReadInt32();
				for (int i = 0; i < actorEffectCfgCount; ++i) {
					UnityEngine.GameObject subGameObject = new UnityEngine.GameObject(br.ReadString());
					subGameObject.transform.parent = t;
					UnityEngine.Object.DontDestroyOnLoad(subGameObject);
					// ActorEffectCfg is a MonoBehaviour, so each record needs its own GameObject
					// to hold it.
					ActorEffectCfg actorEffectCfg = subGameObject.AddComponent<ActorEffectCfg>();
					actorEffectCfg.Read(br);
					mActorEffectCfgDict.Add(subGameObject.name, actorEffectCfg);
				}
			}

			br.Close();
			ms.Close();
			// The stored callback is cleared after use so that a later load cannot run it again.
			if (mTmpDel != null) {
				mTmpDel(mTmpUserData);
				mTmpDel = null;
				mTmpUserData = null;
			}
		}

		private ActorEffectCfg CreateDefaultActorEffectCfg(UnityEngine.Transform parent)
		{
			UnityEngine.GameObject subGameObject = new UnityEngine.GameObject("DefaultActorEffectCfg");
			subGameObject.transform.parent = parent;
			UnityEngine.Object.DontDestroyOnLoad(subGameObject);
			ActorEffectCfg actorEffectCfg = subGameObject.AddComponent<ActorEffectCfg>();
			actorEffectCfg.subEffectInfoArr = new ActorEffectCfg.SubEffectInfo[0];
			return actorEffectCfg;
		}
		/// <summary>
		/// Destroys every record GameObject and the default one and nulls the dictionary, so a
		/// later Load reads the resource again.
		/// </summary>
		public void Unload()
		{
			foreach (System.Collections.Generic.KeyValuePair<string, ActorEffectCfg> pair in mActorEffectCfgDict) {
				UnityEngine.Object.Destroy(pair.Value.gameObject);
			}
			mActorEffectCfgDict.Clear();
			mActorEffectCfgDict = null;

			UnityEngine.Object.Destroy(mDefaultActorEffectCfg.gameObject);
			mDefaultActorEffectCfg = null;
		}

		public ActorEffectCfg GetActorEffectCfg(string actorEffectId)
		{
			// Name resolution tries the battle name-to-resource table first, then the resource
			// manager's key lookup if that result is null or empty.
			string realActorEffectId = BattleGlobal.effectNameAndResNameDic[actorEffectId];
			if(string.IsNullOrEmpty(realActorEffectId))
				realActorEffectId =  Game.GetResourceManager().GetFileNameByKey (actorEffectId);
			// Ids that cannot be resolved return null, while resolved names with no loaded record
			// return the empty default config.
			if (string.IsNullOrEmpty(realActorEffectId)) {
				UnityEngine.Debug.LogError(string.Format("ActorEffectCfgMgr.GetActorEffectCfg() , string.IsNullOrEmpty(realActorEffectId) == true , actorEffectId = {0} , realActorEffectId = {1}", actorEffectId, realActorEffectId));
				return null;
			}

			ActorEffectCfg resultActorEffectCfg;
			if (mActorEffectCfgDict.TryGetValue(realActorEffectId, out resultActorEffectCfg)) {
				return resultActorEffectCfg;
			}

			UnityEngine.Debug.LogError(string.Format("actorEffectCfg not found! actorEffectId = {0}, realActorEffectId = {1}", actorEffectId, realActorEffectId));
			return mDefaultActorEffectCfg;
		}
	}
}
