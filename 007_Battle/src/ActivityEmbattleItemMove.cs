/*
 * Drags a hero from one embattle formation slot to another, and animates the slot's hero item on
 * press and hover. Once a drag passes a small threshold, OnDragStart clones the slot's item under
 * ebsWCom.movePar and gives the clone its own copy of this component, carrying the source's uid,
 * tid, pos and ebsWCom. It then hands the touch to the clone, so the clone receives the following
 * OnDrag and OnDragEnd calls. On release the clone checks what is under the pointer. A different
 * EmbattleFormationPos makes it call ebsWCom.SetHeroEnterCamp; anything else makes it call
 * MSGCloseItem. The clone then destroys itself.
 */
using UnityEngine;

public class ActivityEmbattleItemMove : MonoBehaviour
{
    [HideInInspector]public UI_EmbattleHeroItem item;
    private Transform mTrans;
    private Transform mParent;
    private Collider  mCollider;
    private Collider2D mCollider2D;
    private UIButton mButton;
    private UIRoot mRoot;
    private UIGrid mGrid;
    private UITable mTable;
    /// <summary>
    /// int.MinValue means no drag owns this component. OnDragDropStart sets it to the dragging
    /// touch, after which OnDragStart refuses new drags and OnDrag/OnDragEnd answer only that
    /// touch.
    /// </summary>
    private int mTouchID = int.MinValue;
    private float mPressTime = 0f;
    /// <summary>
    /// Multipliers applied to mScale. For example, pressed shrinks the target to 0.8 of mScale over
    /// duration seconds.
    /// </summary>
    private Vector3 hover = new Vector3(1f, 1f, 1f);
    private Vector3 pressed = new Vector3(0.8f, 0.8f, 0.8f);
    private float duration = 0.2f;
    private Vector3 mScale = Vector3.one;
    private UIDragScrollView mDragScrollView;

    [HideInInspector]public ulong uid;
    [HideInInspector]public int tid;
    [HideInInspector]public bool ifEmbattle;
    [HideInInspector]public int pos;
    [HideInInspector]public UI_ActivityEmbattleWnd ebsWCom;

    /// <summary>
    /// Resolved on the first press or hover to the transform of the EmbattleFormationPos's item, so
    /// the tween scales the hero item rather than this slot.
    /// </summary>
    private Transform tweenTarget;

    private bool isMove = true;
    /// <summary>
    /// The drag clone calls this directly, before OnDragDropStart, because that method reads mTrans
    /// and the colliders cached here.
    /// </summary>
    protected virtual void Start ()
    {

        mTrans = transform;
        mCollider = GetComponent<Collider>();
        mCollider2D = GetComponent<Collider2D>();
        mButton = GetComponent<UIButton>();
        mDragScrollView = GetComponent<UIDragScrollView>();
    }

    /// <summary>
    /// Snaps any running scale tween back to mScale and stops it, so a hidden item is not left
    /// half-shrunk.
    /// </summary>
    private void OnDisable()
    {
        if (tweenTarget != null)
        {
            TweenScale tc = tweenTarget.GetComponent<TweenScale>();

            if (tc != null)
            {
                tc.value = mScale;
                tc.enabled = false;
            }
        }
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
            mPressTime = RealTime.time;
        // Needs an EmbattleFormationPos on the same object, and a non-null item on it, before
        // animating.
        if (isMove && enabled &&gameObject.GetComponent<EmbattleFormationPos>().item!= null)
        {
            if (tweenTarget == null)
                tweenTarget = gameObject.GetComponent<EmbattleFormationPos>().item.transform;
            // Pressed gives mScale*0.8. A release while still highlighted gives mScale*hover
            // (1,1,1). Otherwise the target returns to mScale.
            TweenScale tc = TweenScale.Begin(tweenTarget.gameObject, duration, isPressed ? Vector3.Scale(mScale, pressed) : (UICamera.IsHighlighted(gameObject) ? Vector3.Scale(mScale, hover) : mScale));
            tc.method = UITweener.Method.EaseInOut;
        }
    }

    void OnHover(bool isOver)
    {
        if (enabled && gameObject.GetComponent<EmbattleFormationPos>().item != null)
        {
            if (tweenTarget == null)
                tweenTarget = gameObject.GetComponent<EmbattleFormationPos>().item.transform;
            TweenScale tc = TweenScale.Begin(tweenTarget.gameObject, duration, isOver ? Vector3.Scale(mScale, hover) : mScale);
            tc.method = UITweener.Method.EaseInOut;
        }
    }

    void OnSelect(bool isSelected)
    {
        if (enabled)
        {
            // Deselection always clears the hover scale, while selection highlights only under the
            // controller scheme.
            if (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller)
                OnHover(isSelected);
        }
    }

    private void OnEnable()
    {
        // Restores the hover scale only if a tween target was already resolved earlier.
        if (isMove && tweenTarget != null)
            OnHover(UICamera.IsHighlighted(gameObject));
    }

    void OnDragStart()
    {

        if (!enabled || mTouchID != int.MinValue)
            return;
        // A squared total delta over 100 means more than 10 pixels. For example, a total of (6,8)
        // gives exactly 100, which counts as a click and sends OnClick to the pressed object.
        if (UICamera.currentTouch.totalDelta.sqrMagnitude > 100f)
        {
            Vector2 delta = UICamera.currentTouch.delta;
            // A uid of 0 is treated as an empty slot, so nothing is dragged.
            if (uid == 0)
                return;

            GameObject go = NGUITools.AddChild(ebsWCom.movePar, gameObject.GetComponent<EmbattleFormationPos>().item);  
            // Turns off the clone's own button scaling and resets any copied mid-tween scale, so
            // only the drag code changes it.
            go.GetComponent<UIButtonScale>().enabled = false;
            TweenScale ts = go.GetComponent<TweenScale>();
            if (ts != null)
            {
                ts.value = mScale;
                ts.enabled = false;
            }
            
            go.transform.localScale = Vector3.one;
            // Starts the clone at the slot's local position.
            go.transform.localPosition = gameObject.GetComponent<EmbattleFormationPos>().transform.localPosition;
            go.transform.localScale = Vector3.one;
            go.GetComponent<UI_EmbattleHeroItem>().moveSp.gameObject.SetActive(true);
            // From here on, NGUI sends drag events for this touch to the clone instead of this
            // slot.
            UICamera.currentTouch.dragged = go;
            go.AddComponent<ActivityEmbattleItemMove>();
            ActivityEmbattleItemMove moveTemp = go.GetComponent<ActivityEmbattleItemMove>();

            moveTemp.tid = GetComponent<ActivityEmbattleItemMove>().tid;
            moveTemp.uid = GetComponent<ActivityEmbattleItemMove>().uid;
         
            moveTemp.pos = GetComponent<ActivityEmbattleItemMove>().pos;
            moveTemp.ebsWCom = GetComponent<ActivityEmbattleItemMove>().ebsWCom;
            // Order matters: Start caches mTrans, which OnDragDropStart needs in order to
            // reparent.
            moveTemp.Start();
            moveTemp.OnDragDropStart();

            // Tells the window which hero uid was picked up.
            ebsWCom.MSGSelectItem(uid);
        }
        else 
        {
            UICamera.Notify(UICamera.currentTouch.pressed, "OnClick", null);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (!enabled || mTouchID != UICamera.currentTouchID)
            return;
        // Screen delta times pixelSizeAdjustment gives UI units. mRoot is set in OnDragDropStart,
        // so this runs on the drag clone.
        OnDragDropMove((Vector3)delta * mRoot.pixelSizeAdjustment);
    }

    void OnDragEnd()
    {
        if (!enabled || mTouchID != UICamera.currentTouchID)
            return;
        // Whatever the pointer is over at release is the drop surface.
        OnDragDropRelease(UICamera.hoveredObject);
    }

    private void OnDragDropStart ()
    {
        if (mDragScrollView != null)
            mDragScrollView.enabled = false;

        // Disable the collider so that it doesn't catch events while being dragged
        if (mButton != null) mButton.isEnabled = false;
        else if (mCollider != null) mCollider.enabled = false;
        else if (mCollider2D != null) mCollider2D.enabled = false;

        // Records the owning touch and the original parent, root and table before reparenting.
        mTouchID = UICamera.currentTouchID;
        mParent = mTrans.parent;
        mRoot = NGUITools.FindInParents<UIRoot>(mParent);
        mTable = NGUITools.FindInParents<UITable>(mParent);

        // Re-parent the item
        if (UIDragDropRoot.root != null)
            mTrans.parent = UIDragDropRoot.root;

        Vector3 pos = mTrans.localPosition;
        mTrans.localPosition = pos;

        // Stops position tweens and springs so they don't pull the dragged item away from the
        // pointer.
        TweenPosition tp = GetComponent<TweenPosition>();
        if (tp != null) tp.enabled = false;

        SpringPosition sp = GetComponent<SpringPosition>();
        if (sp != null) sp.enabled = false;

        // Lets widgets under the moved object re-find their panel after the reparent.
        NGUITools.MarkParentAsChanged(gameObject);

        // Notify the table and the grid that the content has changed
        if (mTable != null) mTable.repositionNow = true;
        if (mGrid != null) mGrid.repositionNow = true;

    }

    private void OnDragDropMove(Vector3 delta)
    {
        mTrans.localPosition += delta;
    }

    private void OnDragDropRelease (GameObject surface)
    {
        if(surface != null )
        {
            EmbattleFormationPos comp = surface.GetComponent<EmbattleFormationPos>();
            if (comp != null)
            {
                // Dropping back onto its own slot counts as a cancel.
                if (comp.pos != this.pos)
                {
                    // Passes the dragged hero's uid, slot and tid, together with the target slot's
                    // muid, slot and mtid.
                    ebsWCom.SetHeroEnterCamp(uid, pos, tid, comp.muid, comp.pos, comp.mtid);

                }
                else
                {
                    ebsWCom.MSGCloseItem(uid);
                }

            }
            else
            {
                ebsWCom.MSGCloseItem(uid);
            }
        }
        else
        {
            ebsWCom.MSGCloseItem(uid);
        }

        // Reached in every branch, so the clone never outlives its drop.
        NGUITools.Destroy(gameObject);
    }
}
