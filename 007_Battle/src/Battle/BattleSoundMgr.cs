/*
 * Loads the audio clips a skill needs and looks them up by sound table id, along with each id's
 * volume. Load removes duplicate ids and reads each id's Sound row from DBStore. It groups ids
 * that share one resource key so each key is loaded once, and passes the key-to-ids map through
 * the loader as user data. onLoadFinish then maps every id in a group to the same clip. Volumes
 * are recorded during Load, before any clip arrives, and entries build up across calls until
 * Release clears them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;

namespace Battle
{
    public class BattleSoundMgr
    {
        // Sound资源加载完后的回调委托
        public delegate void LoadFinishDelegate();

        /// <summary>
        /// Callback stored by Load only when there is something to load; onLoadFinish calls it but
        /// does not clear it.
        /// </summary>
        private BattleSoundMgr.LoadFinishDelegate mLoadFinishDel;

        private Dictionary<int, AudioClip> mSoundAssetDic;      // key = SoundCfg表Id，Value = AudioClip实例
        private Dictionary<int, float> mSoundVolumeDic;         // key = SoundCfg表Id，Value = 音效声音大小
        
        private BattleSoundMgr()
        {
            mSoundAssetDic = new Dictionary<int, AudioClip>();
            mSoundVolumeDic = new Dictionary<int, float>();
        }

        private static BattleSoundMgr msInstance = null;
        public static BattleSoundMgr Instance {
            get {
                if (msInstance == null) {
                    msInstance = new BattleSoundMgr();
                }
                return msInstance;
            }
        }

        /// <summary>
        /// Load对应技能需要的音效资源
        /// </summary>
        /// <param name="audioIdList">需要播放的音效Id列表</param>
        /// <param name="loadFinishDel">音效资源加载完毕回调函数</param>
        public void Load(List<int> audioIdList, BattleSoundMgr.LoadFinishDelegate loadFinishDel)
        {
            Sound sound;
            List<string> keyList = new List<string>();
            Dictionary<string, List<int>> keyToAudioIdListDic = new Dictionary<string, List<int>>();
            // 去掉重复Id
            Dictionary<int, int> tempDict = new Dictionary<int, int>();
            foreach(int audioId in audioIdList) {
                if (!tempDict.ContainsKey(audioId)) {
                    tempDict.Add(audioId, 0);
                    // Ids with no Sound row are skipped, so they get neither a clip nor a volume.
                    sound = DBStore.instance.getSound(audioId);
                    if (sound != null) {
                        List<int> audioIdList_;
                        // Example: ids 5 and 9 that both have key "hit" give one entry "hit" ->
                        // [5, 9] and a single key in keyList.
                        if (keyToAudioIdListDic.TryGetValue(sound.Key, out audioIdList_)) {
                            audioIdList_.Add(audioId);
                        } else {
                            audioIdList_ = new List<int>();
                            audioIdList_.Add(audioId);
                            keyToAudioIdListDic.Add(sound.Key, audioIdList_);
                            keyList.Add(sound.Key);
                        }
                        mSoundVolumeDic[audioId] = sound.Volume;
                    }
                }
            }
            // 存在技能需要的音效资源
            if (keyList.Count > 0) {
                mLoadFinishDel = loadFinishDel;
                // The grouping map travels as user data so onLoadFinish can fan each loaded asset
                // back out to its ids.
                Game.GetResourceManager().LoadResListByKeys(keyList, onLoadFinish, keyToAudioIdListDic);
            } else {
                if (loadFinishDel != null) {
                    // With nothing to load, the callback runs at once, inside Load itself.
                    loadFinishDel();
                }
            }
        }

        /// <summary>
        /// 音效资源加载完毕
        /// </summary>
        /// <param name="objDic">已加载资源，Key = 资源Key-AssetBundle名（表中Key字段），Value = 资源引用Object实例</param>
        /// <param name="userData">用户自定义数据</param>
        private void onLoadFinish(Dictionary<string, UnityEngine.Object> objDic, object userData)
        {
            Dictionary<string, List<int>> keyToAudioIdListDic = userData as Dictionary<string, List<int>>;
            List<int> audioIdList;
            string key;
            UnityEngine.Object obj;
            AudioClip audioClip;
            foreach(KeyValuePair<string, UnityEngine.Object> kv in objDic) {
                key = kv.Key;
                obj = kv.Value;
                // If the asset is not an AudioClip, the cast gives null, and null is stored for
                // those ids.
                audioClip = obj as AudioClip;
                if (keyToAudioIdListDic.TryGetValue(key, out audioIdList)) {
                    foreach(int audioId in audioIdList) {
                        mSoundAssetDic[audioId] = audioClip;
                    }
                }
            }
            if (mLoadFinishDel != null) {
                mLoadFinishDel();
            }
        }

        /// <summary>
        /// 根据SoundCfg表Id返回对应的Sound资源
        /// </summary>
        /// <param name="id">SoundCfg表Id</param>
        public AudioClip GetAudioClip(int id)
        {
            AudioClip clip;
            if (mSoundAssetDic.TryGetValue(id, out clip)) {
                return clip;
            } else {
                // Null also covers ids that were skipped and ids whose load has not finished.
                return null;
            }
        }

        /// <summary>
        /// 返回Id对应的声音属性
        /// </summary>
        /// <param name="id">SoundCfg表Id</param>
        public float GetVolume(int id)
        {
            float volume;
            if (mSoundVolumeDic.TryGetValue(id, out volume)) {
                return volume;
            } else {
                Debug.LogWarning("Id not found!!!");
                // After the warning, an unknown id falls back to full volume 1.0.
                return 1.0f;
            }
        }

        /// <summary>Clear掉所有音效资源</summary>
        public void Release()
        {
            mSoundAssetDic.Clear();
            mSoundVolumeDic.Clear();
        }

    }
}
