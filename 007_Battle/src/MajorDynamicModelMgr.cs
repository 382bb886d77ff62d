/*
 * Keeps the player's mount model on display in the main city. The static MajorCreateMount records
 * the requested mount id and rebuilds the model if the manager can be found. Start rebuilds from
 * the recorded id when the manager appears later, so requests made before the scene exists are
 * kept. createMount loads the skin's model asynchronously, parents it under this object using the
 * first configured transform, then loads a shadow under the mount.
 */
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;

public class MajorDynamicModelMgr : MonoBehaviour
{
    static private MajorDynamicModelMgr m_mgr = null;

    /// <summary>
    /// Finds the manager through the "MajorMoveCamera" object: its MajorDoorplate's m_eatBunT
    /// grandparent, then the "NPC/MajorDynamicModelMgr" path. The static m_mgr is refreshed on
    /// every call and set to null when the camera is missing.
    /// </summary>
    public static MajorDynamicModelMgr GetMajorDynamicModelMgr()
    {
        GameObject camGo = GameObject.Find("MajorMoveCamera");

        if (camGo != null)
        {
            MajorDoorplate mMajorDoorplate = camGo.GetComponent<MajorDoorplate>();
            m_mgr = PublicFunction.GetComponentByLocalPath<MajorDynamicModelMgr>(mMajorDoorplate.m_eatBunT.parent.parent.gameObject,
                "NPC/MajorDynamicModelMgr");
        }
        else
        {
            m_mgr = null;
        }

        return m_mgr;
    }

    [System.Serializable]
    public class ModelTransformItem
    {
        public string remark;
        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        public Vector3 localScale;
    }

    public List<ModelTransformItem> m_modelTransList;

    /// <summary>
    /// Static, so it outlives this component; 0 means no mount has been requested.
    /// </summary>
    static int m_lastMountId = 0;

    GameObject mountObj = null;

    void Start()
    {
        GetMajorDynamicModelMgr();

        // Rebuilds the recorded mount only if this instance has no model yet.
        if ((m_lastMountId != 0 ) && (mountObj == null))
        {
            createMount(m_lastMountId);
        }
    }

    public static void MajorCreateMount(int mountId)
    {
        MajorDynamicModelMgr mgr = GetMajorDynamicModelMgr();

        if (mgr != null)
        {
            // Requesting the current id again does nothing, so an unchanged mount is never
            // reloaded.
            if (mountId != m_lastMountId)
            {
                m_lastMountId = mountId;

                mgr.createMount(mountId);
            }
        }
        else
        {
            m_lastMountId = mountId;
        }
    }

    void createMount(int mountId)
    {
        // The old model is removed before loading starts, so no mount shows until the load
        // callback runs, or at all if the skin or resource is missing.
        GameObject.Destroy(mountObj);
        mountObj = null;

        Skin mSkin = DBStore.instance.getSkin(mountId);

        if (mSkin != null)
        {
            Game.GetResourceManager().LoadResByKey(mSkin.Model, (id, obj, userData) =>
            {
                if (obj == null)
                {
                    return;
                }

                mountObj = GameObject.Instantiate(obj) as GameObject;
                NGUITools.SetLayer(mountObj, LayerMask.NameToLayer("Default"));
                
                if (mountObj != null && this.transform != null)
                {

                    Transform tr = mountObj.transform;
                    if (tr != null)
                    {
                        tr.parent = this.transform;
                    
                        // Only the first entry of m_modelTransList is applied; without entries,
                        // the model keeps its prefab transform under this object.
                        if (m_modelTransList != null && m_modelTransList.Count > 0)
                        {
                            tr.localPosition = m_modelTransList[0].localPosition;
                            tr.localEulerAngles = m_modelTransList[0].localEulerAngles;
                            tr.localScale = m_modelTransList[0].localScale;
                        }

                        // The mount transform is passed as user data, so the shadow attaches to
                        // the mount it was loaded for: 0.1 up, no rotation, scaled by 3.
                        Game.GetResourceManager().LoadResByKey("ActorShadow", (_id, _obj, _userData) =>
                        {
                            GameObject shadow = GameObject.Instantiate(_obj) as GameObject;
                            NGUITools.SetLayer(shadow, LayerMask.NameToLayer("Default"));
                            Transform t = shadow.transform;
                            if (t != null && _userData as Transform != null)
                            {
                                t.parent = _userData as Transform;
                                t.localPosition = new Vector3(0, 0.1f, 0);
                                t.localEulerAngles = Vector3.zero;
                                t.localScale = Vector3.one * 3f;
                            }
                        }, tr);


                    }

                }
               
            }, null);
        }
    }
}
