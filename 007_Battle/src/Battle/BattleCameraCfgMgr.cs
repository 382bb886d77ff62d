/*
 * Loads camera configuration prefabs once and keeps them by integer id for the battle. Load first
 * fetches a comma-separated text asset listing ids, turns each distinct id into a resource key
 * with the BattleCamCfg_ prefix, and loads all of those keys in one batch; onLoadFinish then
 * builds the dictionary and fires the stored callback. A non-null dictionary marks the loaded
 * state, so a second Load just calls back at once, and Unload sets it back to null so the next
 * Load reloads. GetCameraCfg needs loading to have finished first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Battle
{
    /// <summary>
    /// 摄像机Cfg管理类
    /// </summary>
    public class BattleCameraCfgMgr
    {
        /// <summary>
        /// Null until the batch load finishes; Load checks whether it is null to decide whether to
        /// load again.
        /// </summary>
        private Dictionary<int, CameraCfg> mCamCfgDict;

        /// <summary>
        /// Callback and its argument are kept from Load until onLoadFinish calls them, then
        /// cleared.
        /// </summary>
        private FinishDelegate mLoadFinishDel;
        private object mLoadFinishUserData;

        private BattleCameraCfgMgr()
        {

        }

        private static BattleCameraCfgMgr msInstance = null;

        public static BattleCameraCfgMgr Instance
        {
            get
            {
                if (msInstance == null)
                {
                    msInstance = new BattleCameraCfgMgr();
                }
                return msInstance;
            }
        }
        /// <summary>
        /// 加载资源
        /// </summary>
        public void Load(FinishDelegate del, object userData)
        {
            if (null != mCamCfgDict)
            {
                if (null != del) del(userData);
                return;
            }
            mLoadFinishDel = del;
            mLoadFinishUserData = userData;
            Game.GetResourceManager().LoadResByKey("BattleCamCfgList", onLoadCfgListTextFinish, null);
        }

        /// <summary>摄像机资源加载完毕</summary>
        private void onLoadCfgListTextFinish(string key, UnityEngine.Object obj, object userData)
        {
            TextAsset ta = obj as TextAsset;
            // The text is split on commas only. An id list such as "1,2,1" gives three entries,
            // the repeated 1 is dropped below, and the keys are BattleCamCfg_1 and BattleCamCfg_2.
            string[] cfgArr = ta.text.Split(',');
            List<string> keyList = new List<string>();
            Dictionary<string, int> tempDic = new Dictionary<string, int>();
            for (int i = 0, count = cfgArr.Length; i < count; ++i)
            {
                if (!tempDic.ContainsKey(cfgArr[i]))
                {
                    keyList.Add("BattleCamCfg_" + cfgArr[i]);
                    tempDic.Add(cfgArr[i], 0);
                }
            }
            Game.GetResourceManager().LoadResListByKeys(keyList, onLoadFinish, null);
        }

        private void onLoadFinish(Dictionary<string, UnityEngine.Object> objDic, object userData)
        {
            mCamCfgDict = new Dictionary<int, CameraCfg>();
            GameObject go;
            CameraCfg camCfg;
            int camId;
            foreach (var kv in objDic)
            {
                go = kv.Value as GameObject;
                // The id comes from the prefab's object name, not from the resource key, so the
                // name must be a plain integer or int.Parse throws.
                camId = int.Parse(go.name);
                if (!mCamCfgDict.ContainsKey(camId))
                {
                    camCfg = go.GetComponent<CameraCfg>();
                    // Kept across scene loads so the configs stay usable until Unload destroys
                    // them.
                    GameObject.DontDestroyOnLoad(go);
                    camCfg.CreateActionTreeTemplate();
                    mCamCfgDict.Add(camId, camCfg);
                }
            }
            if (mLoadFinishDel != null)
            {
                mLoadFinishDel(mLoadFinishUserData);
                mLoadFinishDel = null;
                mLoadFinishUserData = null;
            }
        }

        /// <summary>
        /// 卸载资源
        /// </summary>
        public void Unload()
        {
            foreach (var cfg in mCamCfgDict)
            {
                GameObject.Destroy(cfg.Value.gameObject);
            }
            mCamCfgDict.Clear();
            mCamCfgDict = null;
        }

        /// <summary>
        /// 根据Id返回对应的CameraCfg
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns></returns>
        public CameraCfg GetCameraCfg(int id)
        {
            CameraCfg camCfg;
            if (mCamCfgDict.TryGetValue(id, out camCfg))
            {
                return camCfg;
            }
            else
            {
                // An unknown id throws instead of returning null.
                throw new UnityException("CameraCfg not found! CameraCfg Id = " + id);
            }
        }
    }
}
