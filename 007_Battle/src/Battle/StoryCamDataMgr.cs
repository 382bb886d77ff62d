/*
 * A singleton, created lazily, that caches one instantiated story-camera prefab per resource id
 * and remembers which one is playing. Load instantiates "StoryCamData/" plus the id from Resources
 * only once and keeps the instance across scene loads. It also makes sure the camera has an
 * AudioListener and initialises its StoryITweenLists. GetStoryCamData returns the cached instance
 * or null. SetPlayingStoryItweenLists stops the previous player, and Release stops and destroys
 * every cached instance and empties the cache.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Battle
{
    public class StoryCamDataMgr
    {
        StoryITweenLists mPlayingStoryItweenLists;

        private StoryCamDataMgr(){}
        private static StoryCamDataMgr msInstance = null;
        public static StoryCamDataMgr Instance
        {
            get
            {
                // The instance is created on first access.
                if (StoryCamDataMgr.msInstance == null)
                {
                    StoryCamDataMgr.msInstance = new StoryCamDataMgr();
                }
                return StoryCamDataMgr.msInstance;
            }
        }
        private Dictionary<string, StoryITweenLists> mStoryItweenListsDic = new Dictionary<string, StoryITweenLists>();

        public void Load(string resId)
        {
            // A repeat Load for the same id does nothing, so callers may load once for every node
            // that names a camera.
            if (!this.mStoryItweenListsDic.ContainsKey(resId))
            {
                Object prefab = Resources.Load("StoryCamData/" + resId);
                GameObject obj = Object.Instantiate(prefab, Util.zeroVec3, Util.indentityQuaternion) as GameObject;
                // Instances outlive scene changes and stay alive until Release destroys them.
                Object.DontDestroyOnLoad(obj);
                Camera cam = obj.GetComponentInChildren<Camera>();
                // The listener is added only when the camera lacks one, so no duplicate component
                // is created.
                if (cam.GetComponent<AudioListener>() == null)
                {
                    cam.gameObject.AddComponent<AudioListener>();
                }
                StoryITweenLists storyItweenLists = obj.GetComponent<StoryITweenLists>();
                storyItweenLists.Init();
                this.mStoryItweenListsDic.Add(resId, storyItweenLists);
            }
        }

        public void Release()
        {
            this.mPlayingStoryItweenLists = null;
            StoryITweenLists storyItweenLists;
            foreach (KeyValuePair<string, StoryITweenLists> kvp in this.mStoryItweenListsDic)
            {
                storyItweenLists = kvp.Value;
                // Unity's == reports destroyed objects as null, so entries whose object was
                // already destroyed are skipped.
                if (storyItweenLists != null)
                {
                    storyItweenLists.Stop(false);
                    Object.Destroy(storyItweenLists.gameObject);
                }
            }
            this.mStoryItweenListsDic.Clear();
        }

        public StoryITweenLists GetStoryCamData(string resId)
        {
            StoryITweenLists storyCamData;
            if (this.mStoryItweenListsDic.TryGetValue(resId, out storyCamData))
            {
                return storyCamData;
            }
            else
            {
                return null;
            }
        }

        public void SetPlayingStoryItweenLists(StoryITweenLists storyItweenLists)
        {
            if (this.mPlayingStoryItweenLists != null)
            {
                // The previous player is stopped even when the same instance is set again.
                this.mPlayingStoryItweenLists.Stop(false);
            }
            this.mPlayingStoryItweenLists = storyItweenLists;
        }
    }
}
