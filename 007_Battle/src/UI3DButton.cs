/*
 * Static registry that maps scene objects to click callbacks and dispatches them from an Update
 * that something else must call each frame. On a left-button press it first casts a short ray from
 * the UI camera, and stops if the nearest hit is on the UI layer. Otherwise it casts from the main
 * camera up to 500 units and runs the callback registered for the hit collider's own GameObject.
 */
using System.Collections.Generic;
using UnityEngine;
//3D物件消息射线
public static class UI3DButton
{
    
    public delegate void Callback(GameObject go);//可设置回调
    private static Dictionary<GameObject, Callback> mTriggers = new Dictionary<GameObject, Callback>();
    private  static Camera m_camera = null;
    /// <summary>
    /// The first registration wins; a second Add for the same object is ignored, so call Remove
    /// before replacing a callback.
    /// </summary>
    public static void Add(GameObject obj, Callback callback)
    {
    	if(!mTriggers.ContainsKey(obj))
    	{
    		mTriggers.Add(obj,callback);
    	}
    }

    public static void Remove(GameObject obj)
    {
        if(mTriggers.ContainsKey(obj))
        {
            mTriggers.Remove(obj);
        }
    }

    public static void Clear()
    {
        mTriggers.Clear();
    }
    public  static void Update()
    {
        if(Input.GetMouseButtonDown(0) )//防止穿透
        {
             if(isHandClickUI(null))
             {
                   return;
             }
            GameObject go = GetRayModel(500f);
            // Only an exact match works: a hit on a child's collider does not reach a callback
            // registered on its parent.
            if(go != null&&mTriggers.ContainsKey(go))
            {
                mTriggers[go](go);
            }
        }
        
    }

    public static GameObject GetRayModel(float distance = 500f)
    {
        Ray ray;
        // Requires a camera tagged MainCamera.
        ray = UnityEngine.Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit rayhit;
        if (Physics.Raycast(ray, out rayhit, distance))
        {
            return rayhit.collider.gameObject;
        }
        return null;
    }

    public static bool isHandClickUI(GameObject ignoreGo = null)
    {

        if (m_camera == null)
        {
            // Found by scene path and cached; while it is missing, the search repeats on each call
            // and clicks are never treated as UI.
            GameObject theCamera = GameObject.Find("UIRoot(Clone)/UICamera");
            if (theCamera != null)
            {
                m_camera = theCamera.GetComponent<Camera>();
            }
        }

        if (null != m_camera)
        {

            Ray ray = m_camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit rayHit;
            // Only the nearest hit within 3 units is tested.
            if (Physics.Raycast(ray, out rayHit, 3))
            {
                // A hit on ignoreGo counts as not UI, so the click passes through to the scene.
                if (ignoreGo != null && rayHit.collider.gameObject == ignoreGo)
                {
                    return false;
                }
                return rayHit.collider.gameObject.layer == LayerMask.NameToLayer("UI");
            }
            return false;
        }
        else
        {     
            return false;
        }
    }

}
