/*
 * Caches battle actor, mount and shadow assets loaded through the game's resource manager, keyed
 * by asset ID. LoadActorRes and LoadMountRes request only keys that are neither cached nor
 * repeated within the same request, and pass the caller's finish delegate along as user data. The
 * actor callback stores each prefab with its dead-body flag, then starts the shadow load, and the
 * delegate runs only once the shadow arrives; the mount callback stores the mounts and runs the
 * delegate at once. The getters read these caches, and UnloadAsset empties them, so lookups fail
 * until the assets are loaded again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Battle
{
    public class BattleActorResInfo
    {
        public string assetID;
        public string name;
    }

    public class BattleActorResMgr
    {
        public delegate void ResLoadFinishDelegate();

        /// <summary>
        /// Filled only by onActorAssetListLoadFinish, which adds the same keys to
        /// mActorAssetHasDeadBodyDict.
        /// </summary>
        Dictionary<string, UnityEngine.Object> mActorAssetDict = new Dictionary<string, UnityEngine.Object>();
        UnityEngine.Object mShadowAsset = null;
        Dictionary<string, UnityEngine.Object> mMountAssetDict = new Dictionary<string, UnityEngine.Object>();


        UnityEngine.Material mCharBodyCollideMat = null;

        /// <summary>
        /// Per actor asset ID, the hasDeadBody value read from the prefab's BattleActor when it was
        /// loaded.
        /// </summary>
        Dictionary<string, bool> mActorAssetHasDeadBodyDict = new Dictionary<string, bool>();

        #region AssetLoad
        /// <summary>
        /// Throws if any loaded object is not a GameObject. Dictionary.Add throws on a key that is
        /// already present, so the filter in LoadActorRes is what keeps these keys unique.
        /// </summary>
        void onActorAssetListLoadFinish(Dictionary<string, UnityEngine.Object> objDic, System.Object userData)
        {
            foreach (KeyValuePair<string, UnityEngine.Object> kvp in objDic)
            {
                GameObject gameObj = kvp.Value as GameObject;
                if (gameObj == null)
                    throw new UnityEngine.UnityException(string.Format("key = {0} , gameObj == null", kvp.Key));
                // For this one asset key, every particle system in the hierarchy, inactive ones
                // included, is switched off on the loaded asset before it is cached.
                if (kvp.Key.Equals("Model1076"))
                {
                    ParticleSystem[] arr = gameObj.GetComponentsInChildren<ParticleSystem>(true);
                    foreach (ParticleSystem ps in arr)
                    {
                        ps.gameObject.SetActive(false);
                    }
                }
                // Every actor prefab needs a BattleActor component: without one, GetComponent
                // returns null and the next line throws.
                BattleActor actor = gameObj.GetComponent<BattleActor>();
                actor.InitOnRes();
                mActorAssetHasDeadBodyDict.Add(kvp.Key, actor.hasDeadBody);
                mActorAssetDict.Add(kvp.Key, kvp.Value);
            }
            //加载shadow
            Game.GetResourceManager().LoadResByKey("ActorShadow", onActorShadowAssetLoadFinish, userData);
        }

        void onActorShadowAssetLoadFinish(string key, UnityEngine.Object obj, System.Object userData)
        {
            mShadowAsset = obj;

            // userData is the delegate given to LoadActorRes, carried through the list load and
            // into this shadow load. A null delegate is skipped.
            ResLoadFinishDelegate del = (ResLoadFinishDelegate)userData;
            if (del != null)
                del();
        }

        void onMountListLoadFinish(Dictionary<string, UnityEngine.Object> objDic, System.Object userData)
        {
            foreach (KeyValuePair<string, UnityEngine.Object> kvp in objDic)
            {
                mMountAssetDict.Add(kvp.Key, kvp.Value);
            }
            // Unlike the actor path, this runs the delegate right away, with no shadow load in
            // between.
            ResLoadFinishDelegate del = (ResLoadFinishDelegate)userData;
            if (del != null)
                del();
        }

        public void LoadMountRes(List<string> mountResIdList, ResLoadFinishDelegate del)
        {
            // Example: with ["A","B","A"] requested and "B" already cached, only ["A"] is sent.
            // keyDic serves only as a set for this call's duplicates.
            List<string> unloadedKeyList = new List<string>(mountResIdList.Count);
            Dictionary<string, int> keyDic = new Dictionary<string, int>();
            foreach (string key in mountResIdList)
            {
                if (!mMountAssetDict.ContainsKey(key) && !keyDic.ContainsKey(key))
                {
                    unloadedKeyList.Add(key);
                    keyDic.Add(key, 0);
                }
            }
            Game.GetResourceManager().LoadResListByKeys(unloadedKeyList, onMountListLoadFinish, del);
        }

        public void LoadActorRes(List<BattleActorResInfo> battleActorResInfoList, ResLoadFinishDelegate del)
        {
            List<string> unloadedKeyList = new List<string>(battleActorResInfoList.Count);
            Dictionary<string, int> keyDic = new Dictionary<string, int>();
            foreach (BattleActorResInfo info in battleActorResInfoList)
            {
                // The same filtering as LoadMountRes, applied to assetID; name plays no part here.
                if (!mActorAssetDict.ContainsKey(info.assetID) && !keyDic.ContainsKey(info.assetID))
                {
                    unloadedKeyList.Add(info.assetID);
                    keyDic.Add(info.assetID, 0);
                }
            }
            Game.GetResourceManager().LoadResListByKeys(unloadedKeyList, onActorAssetListLoadFinish, del);
        }
        #endregion

        /// <summary>
        /// Forgets every cached reference, so later mount and dead-body lookups throw and actor
        /// lookups return null until the assets are loaded again.
        /// </summary>
        public void UnloadAsset()
        {
            mShadowAsset = null;
            mActorAssetDict.Clear();
            mActorAssetHasDeadBodyDict.Clear();
            mMountAssetDict.Clear();
        }

        public UnityEngine.Object GetActorAsset(string assetId)
        {
            // A null or empty ID returns null without logging. An unknown ID logs an error and
            // returns null, while the mount and dead-body lookups throw.
            if (string.IsNullOrEmpty(assetId))
                return null;
            UnityEngine.Object asset;
            if (mActorAssetDict.TryGetValue(assetId, out asset))
                return asset;
            Debug.LogError(string.Format("角色资源 {0} 不存在!!!", assetId));
            return null;
        }

        public UnityEngine.Object GetMountAsset(string assetId)
        {
            UnityEngine.Object asset;
            // Throws for any ID that is not cached, including after UnloadAsset.
            if (mMountAssetDict.TryGetValue(assetId, out asset))
                return asset;
            throw new UnityException(string.Format("{0} is not found", assetId));
        }

        public UnityEngine.Object GetShadowAsset()
        {
            return mShadowAsset;
        }

        public UnityEngine.Material GetActorCollideMat()
        {
            return mCharBodyCollideMat;
        }

        public bool IsActorAssetHasDeadBody(string assetId)
        {
            bool hasDeadBody;
            // The flag is fixed at load time and throws for IDs that are not loaded.
            if (mActorAssetHasDeadBodyDict.TryGetValue(assetId,out hasDeadBody))
                return hasDeadBody;
            else
                throw new UnityException(string.Format("mActorAssetHasDeadBodyDict 中不存在 {0}",assetId));
        }
    }
}
