/*
 * Loads the fly-word style templates once and serves them by name. Load requests fourteen config
 * resources through the resource manager. onLoadFinish keeps each loaded object's MultiSegmentFly,
 * keyed by its GameObject name, and then calls the stored finish callback. GetMultiSegmentFly is
 * meant for use after that point. Unload destroys the templates, so the next Load fetches them
 * again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Battle
{
    public class FlyWordCfgMgr
    {
        static private FlyWordCfgMgr msInstance = null;
        /// <summary>
        /// Created lazily on first access. The constructor is private, so this is the only
        /// instance.
        /// </summary>
        static public FlyWordCfgMgr Instance
        {
            get
            {
                if (msInstance == null)
                {
                    msInstance = new FlyWordCfgMgr();
                }
                return msInstance;
            }
        }

        private FlyWordCfgMgr()
        {

        }

        private Dictionary<string, MultiSegmentFly> mMultiSegmentFlyDict;
        private FinishDelegate mLoadFinishDel;
        private object mLoadFinishUserData;

        public void Load(FinishDelegate del, object userData)
        {
            // If the templates are already loaded, the callback runs at once, synchronously, and
            // nothing is requested.
            if(mMultiSegmentFlyDict != null)
            {
                if(del != null)
                {
                    del(userData);
                }
                return;
            }
            
            mLoadFinishDel = del;
            mLoadFinishUserData = userData;

            List<string> cfgFileKeyList = new List<string>();
            cfgFileKeyList.Add("FlyWordCfg_1");
            cfgFileKeyList.Add("FlyWordCfg_2");
            cfgFileKeyList.Add("FlyWordCfg_3");
            cfgFileKeyList.Add("FlyWordCfg_4");
            cfgFileKeyList.Add("FlyWordCfg_5");
            cfgFileKeyList.Add("FlyWordCfg_6");
            cfgFileKeyList.Add("FlyWordCfg_Crit");
            cfgFileKeyList.Add("FlyWordCfg_Dodge_CounterAtk");
            cfgFileKeyList.Add("FlyWordCfg_DoubleHitBigTexture");
            cfgFileKeyList.Add("FlyWordCfg_DoubleHitCount");
            cfgFileKeyList.Add("FlyWordCfg_DoubleHitTotalHurt");
            cfgFileKeyList.Add("FlyWordCfg_multiAtk");
            cfgFileKeyList.Add("FlyWordCfg_NormalHp");
            cfgFileKeyList.Add("FlyWordCfg_std");
            
            // null is passed as user data because the caller's value is kept in
            // mLoadFinishUserData instead.
            Game.GetResourceManager().LoadResListByKeys(cfgFileKeyList, onLoadFinish, null);
        }

        private void onLoadFinish(Dictionary<string, UnityEngine.Object> objDic, object userData)
        {
            mMultiSegmentFlyDict = new Dictionary<string, MultiSegmentFly>();
            MultiSegmentFly tmpMultiSegmentFly;
            GameObject tmpGameObject;

            foreach(var kvp in objDic)
            {
                tmpGameObject = kvp.Value as GameObject;
                tmpMultiSegmentFly = tmpGameObject.GetComponent<MultiSegmentFly>();
                MonoBehaviour.DontDestroyOnLoad(tmpGameObject);
                // Keys are the loaded objects' names, which is what flyWordStyle must match.
                // Dictionary.Add throws if two objects share a name.
                mMultiSegmentFlyDict.Add(tmpGameObject.name, tmpMultiSegmentFly);
            }

            if(mLoadFinishDel != null)
            {
                mLoadFinishDel(mLoadFinishUserData);
                // Cleared after the call so that the manager holds no reference to the caller.
                mLoadFinishDel = null;
                mLoadFinishUserData = null;
            }
        }

        public void Unload()
        {
            foreach(var kvp in mMultiSegmentFlyDict)
            {
                GameObject.Destroy(kvp.Value.gameObject);
            }

            mMultiSegmentFlyDict.Clear();
            mMultiSegmentFlyDict = null;
        }

        public MultiSegmentFly GetMultiSegmentFly(string flyWordStyle)
        {
            MultiSegmentFly tmpMultiSegmentFly;
            if(mMultiSegmentFlyDict.TryGetValue(flyWordStyle, out tmpMultiSegmentFly))
            {
                return tmpMultiSegmentFly;
            }
            // An unknown style is treated as an error rather than given a fallback: callers get a
            // UnityException naming the style.
            throw new UnityException("FlyWordCfg not found! FlyWordStyle = " + flyWordStyle);
        }
    }
}
