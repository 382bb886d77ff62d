/*
 * Lazily created singleton for EquipAdapatationCfg assets. Load reads every such asset under the
 * Resources path EquipAdapatationTable, and GetActorEffectCfg looks one up by string key.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Battle
{
    public class EquipAdapatationCfgMgr
    {
        #region singletion
        static EquipAdapatationCfgMgr msInstance = null;
        public static EquipAdapatationCfgMgr Instance
        {
            get
            {
                if (msInstance == null)
                {
                    msInstance = new EquipAdapatationCfgMgr();
                }
                return msInstance;
            }
        }

        /// <summary>
        /// Private so that Instance is the only way to obtain the object.
        /// </summary>
        private EquipAdapatationCfgMgr()
        {

        }
        #endregion

        public void Load()
        {
            EquipAdapatationCfg[] objarr = Resources.LoadAll<EquipAdapatationCfg>("EquipAdapatationTable");
            foreach(EquipAdapatationCfg acfg in objarr)
            {

            }
        }

        public void Unload()
        {
            
        }

        private Dictionary<string, EquipAdapatationCfg> mEquipAdapatationCfgDict;
        public EquipAdapatationCfg GetActorEffectCfg(string actorEffectId)
        {
            // Dictionary indexer lookup, which throws KeyNotFoundException for an absent key
            // instead of returning null.
            return mEquipAdapatationCfgDict[actorEffectId];
        }
    }
}
