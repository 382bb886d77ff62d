/*
 * Copies alpha to every UIWidget under this object each frame, in the editor too. It uses a list
 * cached in Awake or the first Update, so widgets added later are not changed.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIAlphaAni : MonoBehaviour {
    public float alpha = 1.0f;

    private UIWidget[] mWidgets;
    private void Awake()
    {
        mWidgets = gameObject.GetComponentsInChildren<UIWidget>();
    }
    // Update is called once per frame
    void Update () {
        if (mWidgets == null)
        {
            mWidgets = gameObject.GetComponentsInChildren<UIWidget>();
        }

        foreach (var widget in mWidgets)
        {
            widget.alpha = alpha;
        }
        
    }
}
