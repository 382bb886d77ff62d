using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scroll list content: maxNum rows laid out one itemSize apart under this object, each filled by
/// updateItemCallback(row, index) and wired to clickCallback (the row and its buttons); a row copied from the first is
/// named by its index, which the handlers read back. The scroll panel is this object's
/// parent; first is its offset along the list, GetNowSize reads the current one back.
/// With EachPageNum set, a row holds that many items (PublicFunction.SetPUIWrapContent).
/// </summary>
public class PUIWrapContent : MonoBehaviour
{
    public delegate void Callback(GameObject go, int index);

    /// <summary>List directions, passed around as ints.</summary>
    public static class DIR
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;
    }

    public int direction = DIR.Vertical;
    public Vector2 itemSize = new Vector2(100f, 100f);
    public int EachPageNum = 0;
    public int EachPageSpacing = 0;
    public int maxNum = 0;
    public float first = 0f;
    /// <summary>Markers at the top and bottom of the list.</summary>
    public GameObject spriteStart;
    public GameObject spriteEnd;

    public Callback updateItemCallback;
    public UIEventListener.VoidDelegate clickCallback;
    public UIEventListener.VoidDelegate centerCallback;

    /// <summary>First and last row index built by the last Reset.</summary>
    public int from { get; private set; }
    public int to { get; private set; }

    private List<GameObject> mRows = new List<GameObject>();

    void Awake()
    {
        if (spriteStart == null)
        {
            spriteStart = new GameObject("spriteStart");
            spriteStart.transform.parent = transform;
        }
        if (spriteEnd == null)
        {
            spriteEnd = new GameObject("spriteEnd");
            spriteEnd.transform.parent = transform;
        }
    }

    public void Reset()
    {
        Reset(true);
    }

    /// <summary>
    /// Rebuilds every row. With moveToFirst the panel is placed at first; without, it stays where
    /// it is.
    /// </summary>
    public void Reset(bool moveToFirst)
    {
        if (moveToFirst)
            SetOffset(first);
        RefreshList();
    }

    /// <summary>Fills rows 0..maxNum-1 again; rows past maxNum are hidden.</summary>
    public void RefreshList()
    {
        CollectRows();
        GameObject template = mRows.Count > 0 ? mRows[0] : null;
        while (mRows.Count < maxNum)
        {
            GameObject row = template != null ? (GameObject)Object.Instantiate(template) : new GameObject();
            row.name = mRows.Count.ToString();
            row.transform.parent = transform;
            row.transform.localScale = Vector3.one;
            mRows.Add(row);
        }
        for (int i = 0; i < mRows.Count; i++)
        {
            GameObject row = mRows[i];
            bool used = i < maxNum;
            row.SetActive(used);
            if (!used)
                continue;
            row.transform.localPosition = direction == DIR.Vertical
                ? new Vector3(0f, -i * itemSize.y, 0f)
                : new Vector3(i * itemSize.x, 0f, 0f);
            UIEventListener.Get(row).onClick = clickCallback;
            // The rows' buttons go to clickCallback too: its handlers tell them apart by name (a copied row has no clicks of its own).
            if (clickCallback != null)
                foreach (BoxCollider box in row.GetComponentsInChildren<BoxCollider>(true))
                    UIEventListener.Get(box.gameObject).onClick = clickCallback;
            if (updateItemCallback != null)
                updateItemCallback(row, i);
            // Buttons the update callback made (an item's icon) are bound after it; a handler it set stays.
            if (clickCallback != null)
                foreach (BoxCollider box in row.GetComponentsInChildren<BoxCollider>(true))
                    if (UIEventListener.Get(box.gameObject).onClick == null)
                        UIEventListener.Get(box.gameObject).onClick = clickCallback;
        }
        from = 0;
        to = maxNum - 1;
        if (spriteStart != null)
            spriteStart.transform.localPosition = Vector3.zero;
        if (spriteEnd != null)
            spriteEnd.transform.localPosition = direction == DIR.Vertical
                ? new Vector3(0f, -maxNum * itemSize.y, 0f)
                : new Vector3(maxNum * itemSize.x, 0f, 0f);
    }

    /// <summary>Index of a row (or of anything under a row), -1 if it is not in this list.</summary>
    public int GetIndex(GameObject go)
    {
        while (go != null)
        {
            int index = mRows.IndexOf(go);
            if (index >= 0)
                return index;
            go = go.transform.parent != null ? go.transform.parent.gameObject : null;
        }
        return -1;
    }

    /// <summary>The scroll panel's current offset along the list.</summary>
    public float GetNowSize()
    {
        Transform panel = transform.parent;
        if (panel == null)
            return 0f;
        return direction == DIR.Vertical ? panel.localPosition.y : -panel.localPosition.x;
    }

    /// <summary>Scrolls so that row index comes to the top, then reports it to centerCallback.</summary>
    public void SpringList(int index)
    {
        if (index < 0 || index >= maxNum)
            return;
        SetOffset(direction == DIR.Vertical ? index * itemSize.y : index * itemSize.x);
        CollectRows();
        if (centerCallback != null && index < mRows.Count)
            centerCallback(mRows[index]);
    }

    private void SetOffset(float offset)
    {
        Transform panel = transform.parent;
        if (panel == null)
            return;
        Vector3 pos = panel.localPosition;
        if (direction == DIR.Vertical)
            pos.y = offset;
        else
            pos.x = -offset;
        panel.localPosition = pos;
    }

    /// <summary>The rows are this object's children other than the two markers.</summary>
    private void CollectRows()
    {
        mRows.Clear();
        for (int i = 0; i < transform.childCount; i++)
        {
            GameObject child = transform.GetChild(i).gameObject;
            if (child != spriteStart && child != spriteEnd)
                mRows.Add(child);
        }
    }
}
