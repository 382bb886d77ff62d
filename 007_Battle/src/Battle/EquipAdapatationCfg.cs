/*
 * Serializable data for attaching equipment models: for each asset, the bone to bind to, a local
 * position, rotation and scale, and pairs of animation names for the main model and the equipment
 * model.
 */
using UnityEngine;

namespace Battle
{
    [System.Serializable]
    public class AnimSync
    {
        public string MainModelAnim;
        public string EquipModelAnim;
    }

    [System.Serializable]
    public class EquipAdapatationInfo
    {
        public string assetId;
        public string bindBoneName;
        public Vector3 localPos;
        public Vector3 localRot;
        public Vector3 localScale = Vector3.one;
        public AnimSync[] animSyncArr;
    }

    public class EquipAdapatationCfg : MonoBehaviour
    {
        public EquipAdapatationInfo[] equipAdapatationInfo;
    }
}
