/*
 * Lets a hero occupying a formation slot be dragged to another slot. Pressing or hovering scales
 * the slot's hero item with a tween. Starting a drag clones that item under the window's move
 * parent and adds a second instance of this component to the clone. That clone then receives the
 * drag events, follows the touch, and on release tells the window either to move the hero to the
 * target slot or to close the selection, before destroying itself.
 */
using UnityEngine;

/// <summary>
/// 武将的item拖动
/// </summary>
public class TopArenaEmbattleItemMove : MonoBehaviour {
	[HideInInspector]
	public UI_EmbattleHeroItem item;
	private Transform mTrans;
	Transform mParent;
	Collider mCollider;
	Collider2D mCollider2D;
	UIButton mButton;
	UIRoot mRoot;
	UIGrid mGrid;
	UITable mTable;
	float mPressTime = 0f;
	UIDragScrollView mDragScrollView;
	private Transform tweenTarget;
	/// <summary>
	/// int.MinValue means no drag is active; otherwise it holds the touch ID that owns the drag, so
	/// events from other touches are ignored.
	/// </summary>
	private int mTouchID = int.MinValue;
	private Vector3 hover = new Vector3(1f, 1f, 1f);
	private Vector3 pressed = new Vector3(0.8f, 0.8f, 0.8f);
	private float duration = 0.2f;
	private Vector3 mScale = Vector3.one;
	[HideInInspector]
	public ulong uid;
	[HideInInspector]
	public int tid;
	[HideInInspector]
	public bool ifEmbattle;//是否已经上过阵了
	[HideInInspector]
	public int pos;//位置
	[HideInInspector]
	public TopArenaEmbattleWndComponent taew;

	private bool isMove = true;

	void Start()
	{
		mTrans = transform;
		mCollider = collider;
		mCollider2D = collider2D;
		mButton = GetComponent<UIButton>();
		mDragScrollView = GetComponent<UIDragScrollView>();
	}
	
	void OnDisable()
	{
		// Snaps an interrupted scale tween back to the base scale so the item is not left shrunk
		// after being disabled.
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

	void OnPress (bool isPressed)
	{
		if (isPressed) mPressTime = RealTime.time;
		if (isMove && enabled && gameObject.GetComponent<EmbattleFormationPos>().item != null)
		{
			if (tweenTarget == null) tweenTarget = gameObject.GetComponent<EmbattleFormationPos>().item.transform;
			TweenScale ts = TweenScale.Begin(tweenTarget.gameObject, duration, isPressed ? Vector3.Scale(mScale, pressed) : ( UICamera.IsHighlighted(gameObject) ? Vector3.Scale(mScale, hover) : mScale ));
			ts.method = UITweener.Method.EaseInOut;
		}
	}
	
	void OnHover (bool isOver)
	{
		if (enabled && gameObject.GetComponent<EmbattleFormationPos>().item != null)
		{
			if (tweenTarget == null) tweenTarget = gameObject.GetComponent<EmbattleFormationPos>().item.transform;
			TweenScale ts = TweenScale.Begin(tweenTarget.gameObject, duration, isOver ? Vector3.Scale(mScale, hover) : mScale);
			ts.method = UITweener.Method.EaseInOut;
		}
	}
	
	void OnSelect (bool isSelected)
	{
		if (enabled)
		{
			// A selection only highlights under the controller scheme, while a deselection always
			// restores the normal scale.
			if (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller)
				OnHover(isSelected);
		}
	}
	
	void OnEnable ()
	{
		if (isMove && tweenTarget != null)
		{
			OnHover(UICamera.IsHighlighted(gameObject));
		}
	}

	void OnDragStart ()
	{
		// Blocks a second drag while this instance already tracks a touch.
		if (!enabled || mTouchID != int.MinValue) return;
		
		Vector2 totalDelta = UICamera.currentTouch.delta;
		
		//未上过阵，拖动无效果
		if (uid == 0) return;
		// The clone, not the slot, becomes the dragged object, so the following OnDrag and
		// OnDragEnd calls go to the clone's component.
		GameObject go = NGUITools.AddChild(taew.movePar, gameObject.GetComponent<EmbattleFormationPos>().item);
		go.GetComponent<UIButtonScale>().enabled = false;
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
		UICamera.currentTouch.dragged = go;

		// The component added to the clone copies the slot's hero data. Start is called by hand
		// because Unity has not run it yet, and OnDragDropStart needs the cached transform and
		// colliders.
		go.AddComponent<TopArenaEmbattleItemMove>();
		TopArenaEmbattleItemMove item = go.GetComponent<TopArenaEmbattleItemMove>();
		item.tid = GetComponent<TopArenaEmbattleItemMove>().tid;
		item.uid = GetComponent<TopArenaEmbattleItemMove>().uid;
		item.pos = GetComponent<TopArenaEmbattleItemMove>().pos;
		item.taew = GetComponent<TopArenaEmbattleItemMove>().taew;
		item.Start();
		item.OnDragDropStart();
		taew.MSGSelectItem(uid);
	}
	
	void OnDrag (Vector2 delta)
	{
		if (!enabled || mTouchID != UICamera.currentTouchID) return;
		// Screen pixel delta is multiplied by the root's pixel size adjustment to match the UI's
		// local coordinate scale.
		OnDragDrogMove((Vector3)delta * mRoot.pixelSizeAdjustment);
	}

	void OnDragEnd ()
	{
		if (!enabled || mTouchID != UICamera.currentTouchID) return;
		OnDragDropRelease(UICamera.hoveredObject);
	}

	/// <summary>
	/// Disables the dragged object's button or collider so raycasts pass through it.
	/// UICamera.hoveredObject at release is then the slot underneath.
	/// </summary>
	void OnDragDropStart ()
	{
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
		
		// Locks the drag to the touch that started it; OnDrag and OnDragEnd compare against this
		// value.
		mTouchID = UICamera.currentTouchID;

		mParent = mTrans.parent;

		// The UIRoot is needed by OnDrag to convert screen-pixel deltas into local units.
		mRoot = NGUITools.FindInParents<UIRoot>(mParent);
		mTable = NGUITools.FindInParents<UITable>(mParent);

		// Re-parent the item
		if (UIDragDropRoot.root != null) mTrans.parent = UIDragDropRoot.root;

		Vector3 pos = mTrans.localPosition;
		mTrans.localPosition = pos;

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

		if (mTable != null) mTable.repositionNow = true;
		if (mGrid != null) mGrid.repositionNow = true;
	}
	
	/// <summary>
	/// Drag the object along the specified delta.
	/// </summary>

	void OnDragDrogMove (Vector3 delta)
	{
		mTrans.localPosition += delta;
	}
	
	/// <summary>
	/// Drop the dragged object onto the specified surface.
	/// </summary>
	
	void OnDragDropRelease (GameObject surface)
	{
		if (surface != null)
		{
            EmbattleFormationPos efpos = surface.GetComponent<EmbattleFormationPos>();
            if (efpos != null)
            {
                // Dropping on a different slot passes both the dragged hero and whatever occupies
                // the target to the window, so it can swap or move them; the same slot, a non-slot
                // surface, or no surface only closes the selection.
                if (efpos.pos != pos)
                {
                    taew.SetHeroEnterCamp(uid, pos, tid, efpos.muid, efpos.pos, efpos.mtid);
                }
                else//放在相同位置
                {
                    taew.MSGCloseItem(uid);
                }
			}
			else
			{
                taew.MSGCloseItem(uid);
			}
		}
		else
        {
            taew.MSGCloseItem(uid);
		}
		// The clone is always destroyed after a drop, whatever the outcome.
		NGUITools.Destroy(gameObject);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
