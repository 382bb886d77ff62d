using UnityEngine;

/// <summary>
/// Script that makes it possible to drag items from one inventory slot into another.
/// </summary>

public class EmbattleItemMove : MonoBehaviour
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
    float mPressTime;
	int mTouchID = int.MinValue;
    UIDragScrollView mDragScrollView;

    [HideInInspector]
    public ulong uid=0;
    [HideInInspector]
    public int tid=0;
    [HideInInspector]
    public bool ifEmbattle = false;
    [HideInInspector]
    public int pos;
    [HideInInspector]
    public NEWEmbattleWndComponent ebsWCom;

    Transform tweenTarget;
    Vector3 hover = new Vector3(1, 1, 1);
    Vector3 pressed = new Vector3(0.8f, 0.8f, 0.8f);
    float duration = 0.2f;
    Vector3 mScale = Vector3.one;

    bool isMove = true;
    /// <summary>
    /// Cache the transform.
    /// </summary>

    protected virtual void Start()
    {
        mTrans = transform;
        mCollider = collider;
        mCollider2D = collider2D;
        mButton = GetComponent<UIButton>();
        mDragScrollView = GetComponent<UIDragScrollView>();

    }


    /// <summary>
    /// Restore the button's scale.
    /// </summary>

    void OnDisable()
    {
        if (tweenTarget != null)
        {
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
        if (isPressed)
        {
            mPressTime = RealTime.time;
        }
        if (!isMove || !enabled)
            return;
        if (this.gameObject.GetComponent<EmbattleFormationPos>().item == null)
            return;
        if (tweenTarget == null)
        {
            tweenTarget = this.gameObject.GetComponent<EmbattleFormationPos>().item.transform;
        }
        TweenScale.Begin(tweenTarget.gameObject, duration, isPressed ? Vector3.Scale(mScale, pressed) : (
            UICamera.IsHighlighted(gameObject) ? Vector3.Scale(mScale, hover) : mScale)).method = UITweener.Method.EaseInOut;

    }

    void OnHover(bool isOver)
    {
        if (!enabled)
            return;
        if (this.gameObject.GetComponent<EmbattleFormationPos>().item == null)
            return;
        if (tweenTarget == null)
        {
            tweenTarget = this.gameObject.GetComponent<EmbattleFormationPos>().item.transform;
        }
        TweenScale.Begin(tweenTarget.gameObject, duration, isOver ? Vector3.Scale(mScale, hover) : mScale).method = UITweener.Method.EaseInOut;
    }
    void OnSelect(bool isSelected)
    {
        if (enabled)
        {
            if (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller)
            {
                OnHover(isSelected);
            }
        }
    }
    /// <summary>
    /// Update the hover scale on enable.
    /// </summary>
    void OnEnable()
    {
        if (isMove && tweenTarget != null)
        {
            OnHover(UICamera.IsHighlighted(gameObject));
        }
    }

    void OnDragStart()
    {
        if (!enabled || mTouchID != int.MinValue)
            return;

        Vector2 delta = UICamera.currentTouch.delta;

        if (uid == 0)
            return;

        GameObject go = NGUITools.AddChild(ebsWCom.movePar, this.gameObject.GetComponent<EmbattleFormationPos>().item);
        go.GetComponent<UIButtonScale>().enabled = false;
        TweenScale ts = go.GetComponent<TweenScale>();
        if (ts != null)
        {
            ts.value = mScale;
            ts.enabled = false;
        }
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = this.gameObject.GetComponent<EmbattleFormationPos>().transform.localPosition;
        go.transform.localScale = Vector3.one;
        go.GetComponent<UI_EmbattleHeroItem>().moveSp.gameObject.SetActive(true);
        UICamera.currentTouch.dragged = go;
        go.AddComponent<EmbattleItemMove>();
        EmbattleItemMove itep = go.GetComponent<EmbattleItemMove>();
        itep.tid = this.GetComponent<EmbattleItemMove>().tid;
        itep.uid = this.GetComponent<EmbattleItemMove>().uid;
        itep.pos = this.GetComponent<EmbattleItemMove>().pos;
        itep.ebsWCom = this.GetComponent<EmbattleItemMove>().ebsWCom;
        itep.Start();
        itep.OnDragDropStart();

        ebsWCom.MSGSelectItem(uid);
    }

    /// <summary>
    /// Move the dragged object.
    /// </summary>

    void OnDrag(Vector2 delta)
    {
        if (!enabled || mTouchID != UICamera.currentTouchID)
            return;

        OnDragDrogMove((Vector3)delta * mRoot.pixelSizeAdjustment);
    }

    /// <summary>
    /// Drop the dragged object.
    /// </summary>

    void OnDragEnd()
    {
        if (!enabled || mTouchID != UICamera.currentTouchID)
            return;

        OnDragDropRelease(UICamera.hoveredObject);
#if UNITY_ANDROID || UNITY_IPHONE || UNITY_WP8
		UICamera.RemoveTouch(mTouchID);
#endif
	}
	
	/// <summary>
	/// Start the drag event and perform the drag.
	/// </summary>

	void OnDragDropStart ()
	{
		// Disable the drag scroll view
		if (mDragScrollView != null) mDragScrollView.enabled = false;

		// Disable the button
		if (mButton != null) mButton.isEnabled = false;
		else if (mCollider != null) mCollider.enabled = false;
		else if (mCollider2D != null) mCollider2D.enabled = false;
		
		// Remember the touch
		mTouchID = UICamera.currentTouchID;

		// Parent should be remembered before reparenting occurs so that we get the flow of events.
		mParent = mTrans.parent;
		mRoot = NGUITools.FindInParents<UIRoot>(mParent);
		mTable = NGUITools.FindInParents<UITable>(mParent);
		
		// Re-parent the item
		if (UIDragDropRoot.root != null)
			mTrans.parent = UIDragDropRoot.root;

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

	void OnDragDrogMove (Vector3 delta)
	{
		mTrans.localPosition += delta;
	}

	/// <summary>
	/// Drop the dragged object onto the specified object.
	/// </summary>

	void OnDragDropRelease (GameObject surface)
	{
        if (surface != null)
        {
            EmbattleFormationPos item = surface.GetComponent<EmbattleFormationPos>();
            if (item != null)
            {
                if (item.pos != this.pos)
                    ebsWCom.SetHeroEnterCamp(uid, pos, tid, item.muid, item.pos, item.mtid);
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
        NGUITools.Destroy(gameObject);
	}
}
