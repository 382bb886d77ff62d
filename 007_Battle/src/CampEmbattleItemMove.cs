/*
 * Lets a player drag a hero out of one formation slot and drop it on another. Dragging a filled
 * slot (non-zero uid) spawns a copy of the slot's item under the sibling "MovePart" object. It
 * adds a new instance of this component to that copy, copies tid, uid, pos and tfw onto it, and
 * hands the current touch to it. The copy follows the pointer. On release it asks tfw to move the
 * hero if it lands on a different EmbattleFormationPos, or to close the selection otherwise, and
 * then the copy destroys itself.
 */
using UnityEngine;

public class CampEmbattleItemMove : MonoBehaviour
{
	[HideInInspector]
	public TrialHeroItem item;
    [HideInInspector]
    public ulong uid;
    [HideInInspector]
    public int tid;
    [HideInInspector]
    public bool ifEmbattle;
    [HideInInspector]
    public int pos;
    [HideInInspector]
    public UI_CampEmbattle tfw;

    private Transform mTrans;
    private Transform mParent;
    private Collider mCollider;
    private Collider2D mCollider2D;
    private UIButton mButton;
    private UIRoot mRoot;
    private UIGrid mGrid;
    private UITable mTable;
    private float mPressTime = 0f;
    private UIDragScrollView mDragScrollView;

    /// <summary>
    /// int.MinValue means this instance owns no drag. OnDragDropStart stores the touch ID here, so
    /// OnDrag and OnDragEnd ignore other touches. The original slot keeps MinValue, so it ignores
    /// the drag events as well.
    /// </summary>
    private int mTouchID = int.MinValue;  
    // Use this for initialization
    protected virtual void Start () 
    {
        mTrans = transform;
        mCollider = collider;
        mCollider2D = collider2D;
        mButton = GetComponent<UIButton>();
        mDragScrollView = GetComponent<UIDragScrollView>();
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            mPressTime = RealTime.time;
        }
    }

    void OnDragStart()
    {
        if (!enabled || mTouchID != int.MinValue) return;

        // Empty slots carry uid 0, so nothing is dragged from them.
        if (uid == 0)
        {
            return;
        }
        
        GameObject child = NGUITools.AddChild(
            base.transform.parent.FindChild("MovePart").gameObject,
            base.gameObject.GetComponent<EmbattleFormationPos>().item);
        child.transform.localPosition = gameObject.GetComponent<EmbattleFormationPos>().transform.localPosition;
        child.transform.localScale = Vector3.one;
        child.GetComponent<TrialHeroItem>().moveSp.gameObject.SetActive(true);

        // Redirecting the current touch's dragged object makes UICamera send the remaining OnDrag
        // and OnDragEnd events to the copy instead of this slot.
        UICamera.currentTouch.dragged = child;
		child.AddComponent<CampEmbattleItemMove>();
        child.GetComponent<CampEmbattleItemMove>().tid = base.GetComponent<CampEmbattleItemMove>().tid;
        child.GetComponent<CampEmbattleItemMove>().uid = base.GetComponent<CampEmbattleItemMove>().uid;
        child.GetComponent<CampEmbattleItemMove>().pos = base.GetComponent<CampEmbattleItemMove>().pos;
        child.GetComponent<CampEmbattleItemMove>().tfw = base.GetComponent<CampEmbattleItemMove>().tfw;

        // Start is called by hand because Unity would only run it later, and OnDragDropStart needs
        // mTrans, the colliders and mButton filled right away.
        child.GetComponent<CampEmbattleItemMove>().Start();
        child.GetComponent<CampEmbattleItemMove>().OnDragDropStart();


        tfw.MSGSelectItem(uid);
    }

    void OnDrag(Vector2 delta)
    {
        if (!enabled || mTouchID != UICamera.currentTouchID) return;
        // The screen-pixel delta is converted to UI units: a 10-pixel move with a
        // pixelSizeAdjustment of 2 moves the copy 20 local units.
        OnDragDrogMove((Vector3)delta * mRoot.pixelSizeAdjustment);
    }

    void OnDragEnd()
    {
        if (!enabled || mTouchID != UICamera.currentTouchID) return;
        OnDragDropRelease(UICamera.hoveredObject);
    }

    void OnDragDropStart()
    {
        if (mDragScrollView != null) mDragScrollView.enabled = false;

        // Disabling the button or collider keeps the copy out of raycasts, so
        // UICamera.hoveredObject at release is the slot underneath rather than the copy itself.
        if (mButton != null)
        {
            mButton.isEnabled = false;
        }
        else if (mCollider != null)
        {
            mCollider.enabled = false;
        }
        else if (mCollider2D != null)
        {
            mCollider2D.enabled = false;
        }

        mTouchID = UICamera.currentTouchID;
        mParent = mTrans.parent;
        // mRoot has to be found here because OnDrag scales every delta by its pixelSizeAdjustment.
        mRoot = NGUITools.FindInParents<UIRoot>(mParent);
        mTable = NGUITools.FindInParents<UITable>(mParent);

        // When a drag root exists, the copy is reparented under it for the duration of the move.
        if (UIDragDropRoot.root != null) mTrans.parent = UIDragDropRoot.root;

        Vector3 pos = mTrans.localPosition;
        mTrans.localPosition = pos;

        TweenPosition tp = GetComponent<TweenPosition>();
        if (tp != null) tp.enabled = false;

        SpringPosition sp = GetComponent<SpringPosition>();
        if (sp != null) sp.enabled = false;

        NGUITools.MarkParentAsChanged(gameObject);

        if (mTable != null) mTable.repositionNow = true;
        if (mGrid != null) mGrid.repositionNow = true;
    }

    void OnDragDrogMove(Vector3 delta)
    {
        mTrans.localPosition += delta;
    }

    void OnDragDropRelease(GameObject surface)
    {
        if (surface != null)
        {
            EmbattleFormationPos embattlePos = surface.GetComponent<EmbattleFormationPos>();
            if (embattlePos != null)
            {
                // Dropping back onto the same position counts as a cancel, not a move.
                if (embattlePos.pos != this.pos)
                {
                    // Passes the dragged hero's uid, source pos and tid, followed by the target
                    // slot's muid, pos and mtid.
                    tfw.SetHeroEnterCamp(uid , pos , tid , embattlePos.muid , embattlePos.pos , embattlePos.mtid);
                }
                else
                {
                    tfw.MSGCloseItem(uid);
                }
            }
            else
            {
                tfw.MSGCloseItem(uid);
            }
        }
        else
        {
            tfw.MSGCloseItem(uid);
        }
        // Every branch above reaches this line, so the copy never outlives the drop.
        NGUITools.Destroy(gameObject); 
    }
}
