/*
 * Tracks one focused GameObject and tells listeners when it changes. Focus ignores the object that
 * is already focused; InternalFocus fires OnItemCancelFocused for the old object and then
 * OnItemFocused for the new one.
 */
using UnityEngine;

/// <summary>
/// Attach this script to the camera and it will focus on the specified target.
/// </summary>

public class CameraFocusOnTarget : MonoBehaviour
{
    public GameObject FocusedObject
    {
        get { return mfocusedObject; }
        set { mfocusedObject = value; }
    }

    public delegate void OnFocusChange(GameObject go);
    public OnFocusChange OnItemFocused;
    public OnFocusChange OnItemCancelFocused;

    Transform focusedItem;
    public GameObject mfocusedObject;

    public void Focus(GameObject target)
    {
        if (target != mfocusedObject)
        {
            InternalFocus(target, true);
        }
    }

    private void InternalFocus(GameObject target, bool isManual = false)
    {
        if (null != target && target != mfocusedObject)
        {
            // The focus only moves when both callbacks are assigned. Without them mfocusedObject
            // stays as it was, while focusedItem below is still updated.
            if (null != OnItemFocused && null != OnItemCancelFocused)
            {
                if (mfocusedObject != null)
                {
                    
                    OnItemCancelFocused(mfocusedObject);
                }

                OnItemFocused(target);
                mfocusedObject = target;
            }
        }
        focusedItem = target != null ? target.transform : null;
    }


}
