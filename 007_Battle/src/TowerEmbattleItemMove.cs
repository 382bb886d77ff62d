/*
 * Drag-and-drop for a hero sitting in a tower formation slot. Press and hover scale the slot's
 * hero item through TweenScale. Starting a drag clones that hero item under ebsWCom.movePar, adds
 * a new TowerEmbattleItemMove to the clone carrying this slot's uid, tid, pos and window, and
 * hands the touch over to the clone. The clone follows the pointer, and on release it either asks
 * the window to place or swap heroes with the slot underneath or closes the selection. In every
 * case it then destroys itself.
 */
using UnityEngine;

public class TowerEmbattleItemMove : MonoBehaviour
{
    [HideInInspector]
    public UI_EmbattleHeroItem item;

    Transform mTrans;
    Transform mParent;
    Collider mCollider;
    Collider2D mCollider2D;
    UIButton mButton;
    UIRoot mRoot;
    UIGrid mGrid;
    UITable mTable;
    /// <summary>
    /// int.MinValue means no touch owns a drag; OnDragDropStart stores the current touch id, and
    /// OnDrag and OnDragEnd ignore events from any other touch.
    /// </summary>
    int mTouchID = int.MinValue;
    float mPressTime = 0f;

    Vector3 hover = new Vector3(1f, 1f, 1f);
    /// <summary>
    /// Multipliers applied to mScale: a press shrinks the item to 80% and a hover keeps it at full
    /// size.
    /// </summary>
    Vector3 pressed = new Vector3(0.8f, 0.8f, 0.8f);
    float duration = 0.2f;

    Vector3 mScale = Vector3.one;
    UIDragScrollView mDragScrollView;

    [HideInInspector]
    public ulong uid;
    [HideInInspector]
    public int tid;
    [HideInInspector]
    public bool ifEmbattle;
    [HideInInspector]
    public int pos;
    [HideInInspector]
    public TowerEmbattleWndComponent ebsWCom;

    Transform tweenTarget;

    bool isMove=true;

    protected virtual void Start()
    {
        mTrans = transform;
        mCollider = collider;
        mCollider2D = collider2D;
        mButton = GetComponent<UIButton>();
        mDragScrollView = GetComponent<UIDragScrollView>();

    }
    void OnDisable()
    {
        if (tweenTarget != null)
        {
            // Resets the tween to mScale and stops it, so an item disabled in the middle of a
            // press is not left shrunk.
            TweenScale ts = tweenTarget.GetComponent<TweenScale>();
            if (ts != null)
            {
                ts.value = mScale;
                ts.enabled = false;
            }
        }
    }
    void OnPress(bool isPressed)
    {
        
        if(isPressed)
        {
            mPressTime = RealTime.time;   
        }
        // Scaling acts on the hero item held by EmbattleFormationPos, not on this object, and that
        // transform is cached on first use.
        if (isMove&&enabled && gameObject.GetComponent<EmbattleFormationPos>().item != null)
        {
            if (tweenTarget == null) tweenTarget = gameObject.GetComponent<EmbattleFormationPos>().item.transform;
            // A press scales to mScale × 0.8; a release returns to the hover size if the object is
            // still highlighted, otherwise to mScale.
            TweenScale.Begin(tweenTarget.gameObject, duration, isPressed ? Vector3.Scale(mScale, pressed) :
                (UICamera.IsHighlighted(gameObject) ? Vector3.Scale(mScale, hover) : mScale)).method = UITweener.Method.EaseInOut;
        }
    }

    void OnHover(bool isOver)
    {
        if (enabled && gameObject.GetComponent<EmbattleFormationPos>().item != null)
        {
            if (tweenTarget == null) tweenTarget = gameObject.GetComponent<EmbattleFormationPos>().item.transform;
            TweenScale.Begin(tweenTarget.gameObject, duration, isOver ? Vector3.Scale(mScale, hover) : mScale).method =
                UITweener.Method.EaseInOut;
        }
    }

    void OnSelect(bool isSelected)
    {
        if (enabled)
        {
            // Selection drives hover scaling only when deselecting or when the controller scheme
            // is active.
            if (!isSelected || (UICamera.currentScheme == UICamera.ControlScheme.Controller))
                OnHover(isSelected);
        }
    }
    void OnEnable()
    {
        if (isMove && tweenTarget != null) OnHover(UICamera.IsHighlighted(gameObject));
    }

    void OnDragStart()
    {
        // A second drag start is ignored while this component already tracks a touch.
        if (!enabled || mTouchID != int.MinValue)
        {
            
            return;
        }

        // A slot whose uid is 0 cannot be dragged.
        if (uid == 0)
        {
            
            return;
        }
        // The clone is placed under movePar at the slot's local position, and its button scaling
        // and scale tween are switched off so they do not rescale it during the drag.
        GameObject go = NGUITools.AddChild(ebsWCom.movePar, gameObject.GetComponent<EmbattleFormationPos>().item);
        (go.GetComponent<UIButtonScale>()).enabled = false;
        TweenScale ts = go.GetComponent<TweenScale>();
        if (ts != null)
        {
            ts.value = mScale;
            ts.enabled = false;
        }

        go.transform.localScale = Vector3.one;
        go.transform.localPosition = gameObject.GetComponent<EmbattleFormationPos>().transform.localPosition;
        go.transform.localScale = Vector3.one;
        go.GetComponent<UI_EmbattleHeroItem>().moveSp.gameObject.SetActive(true);

        // Setting currentTouch.dragged makes NGUI send the rest of this drag's events to the clone
        // instead of this slot.
        UICamera.currentTouch.dragged = go;
        go.AddComponent<TowerEmbattleItemMove>();
        TowerEmbattleItemMove ec = go.GetComponent<TowerEmbattleItemMove>();
        ec.tid = gameObject.GetComponent<TowerEmbattleItemMove>().tid;
        ec.uid = gameObject.GetComponent<TowerEmbattleItemMove>().uid;
        ec.pos = gameObject.GetComponent<TowerEmbattleItemMove>().pos;
        ec.ebsWCom = gameObject.GetComponent<TowerEmbattleItemMove>().ebsWCom;
        // Start is called directly because Unity would only run it on a later frame, and
        // OnDragDropStart needs mTrans and the cached components right away.
        ec.Start();
        ec.OnDragDropStart();
        ebsWCom.MSGSelectItem(uid);

    }
    void OnDrag(Vector2 delta)
    {
        if (!enabled || mTouchID != UICamera.currentTouchID) return;
        // The screen-pixel delta is scaled by the root's pixelSizeAdjustment into local units;
        // mRoot is set in OnDragDropStart.
        OnDragDrogMove((Vector3)delta * mRoot.pixelSizeAdjustment);
    }
    void OnDragEnd()
    {
        if (!enabled || mTouchID != UICamera.currentTouchID)
        {
            return;
        }

        OnDragDropRelease(UICamera.hoveredObject);
    }

    void OnDragDropStart()
    {

        // Turning off the scroll drag and then the first of button, 3D collider or 2D collider
        // that exists lets the pointer reach the surface below, so hoveredObject at release is the
        // drop target.
        if (mDragScrollView != null)
        {
            mDragScrollView.enabled = false;
        }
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
        mRoot = NGUITools.FindInParents<UIRoot>(mParent);
        mTable = NGUITools.FindInParents<UITable>(mParent);

        // When a drag-drop root exists, the clone is moved under it to keep it out of the slot
        // layout.
        if (UIDragDropRoot.root != null)
            mTrans.parent = UIDragDropRoot.root;

        Vector3 pos = mTrans.localPosition;
        mTrans.localPosition = pos;
        // Position tweens and springs are stopped so they cannot pull the clone back while it
        // follows the pointer.
        TweenPosition tp = GetComponent<TweenPosition>();
        if (tp != null)
        {
            tp.enabled = false;
        }

        SpringPosition sp = GetComponent<SpringPosition>();
        if (sp != null)
        {
            sp.enabled = false;
        }

        NGUITools.MarkParentAsChanged(gameObject);

        if (mTable != null)
        {
            // The table, if any, is told to re-lay out now that a child has left it.
            mTable.repositionNow = true;
        }

        if (mGrid != null)
        {
            mGrid.repositionNow = true;
        }

    }

    void OnDragDrogMove(Vector3 delta)
    {
        mTrans.localPosition += delta;

    }

    void OnDragDropRelease(GameObject surface)
    {
        if (surface != null)
        {
       
            EmbattleFormationPos efpos = surface.GetComponent<EmbattleFormationPos>();
            if (efpos != null)
            {
                // Dropping on another slot passes both slots' uid, pos and tid to the window;
                // dropping on the same slot, on a non-slot, or on nothing closes the selection.
                if (efpos.pos != pos)
                {
                    ebsWCom.SetHeroEnterCamp(uid, pos, tid, efpos.muid, efpos.pos, efpos.mtid);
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
        // Only the dragged clone is destroyed; the original slot stays where it was.
        NGUITools.Destroy(gameObject);
    }

}
