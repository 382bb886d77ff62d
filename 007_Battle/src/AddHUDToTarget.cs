using UnityEngine;

/// <summary>
/// Attaching this script to an object will ensure that it's always positioned at the
/// same place on the screen as the target, no matter the position of the camera.
/// </summary>

public class AddHUDToTarget : MonoBehaviour
{
    public Transform target;
    public Vector2 offSet = Vector2.one;
    public bool updateWithTarget = true;

    Transform mTrans;
    Camera mGameCam;
    Camera mUICam;
    bool mVisible = true;
    Vector3 mPos;

    /// <summary>
    /// Keeps a UI widget pinned over a world-space target. With no target, the object destroys
    /// itself.
    /// </summary>
    void Start()
    {
        if (target == null)
        {
            GameObject.Destroy(this.gameObject);
            return;
        }
        mTrans = transform;
        mGameCam = Camera.mainCamera;
        mUICam = Game.GetUIManager().GetUICamera();

        UpdatePos();

    }

    // Update is called once per frame
    void Update()
    {
        if (!updateWithTarget)
        {
            return;
        }

        UpdatePos();
    }

    public void UpdatePos()
    {
        if (target == null)
        {
            GameObject.Destroy(this.gameObject);
            return;
        }

        if (mGameCam == null)
        {
            mGameCam = Camera.mainCamera;
        }
        if (mGameCam == null)
        {
            return;
        }

        // Projects through the game camera to viewport space. z <= 0 means the point is behind the
        // camera, and x/y outside 0..1 means it is off screen.
        mPos = mGameCam.WorldToViewportPoint(target.position + new Vector3(offSet.x, offSet.y, 0.0f));
        // Determine the visibility
        bool visible = mPos.z > 0f && mPos.x > 0f && mPos.x < 1f && mPos.y > 0f && mPos.y < 1f;

        // If the flag changed, toggle the widgets
        if (mVisible != visible)
        {
            mVisible = visible;
            UIWidget[] widgets = gameObject.GetComponentsInChildren<UIWidget>();

            foreach (UIWidget w in widgets)
            {
                w.enabled = mVisible;
            }

        }

        if (!float.IsNaN(mPos.x) && !float.IsNaN(mPos.y))
        {
            // Maps the same viewport point into the UI camera's world space. z is zeroed so the
            // widget stays on the UI plane.
            mPos = mUICam.ViewportToWorldPoint(mPos);
            mPos.z = 0f;
            mTrans.position = mPos;
        }
    }
}
