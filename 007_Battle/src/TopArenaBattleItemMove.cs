/*
 * Drag-and-drop handler for one formation slot in a battle-prepare window, built on NGUI touch
 * events, with hover and select feedback done by TweenScale. When a drag starts on a slot with a
 * nonzero dwFormId while tamwc.isMove is set, it instantiates a copy of the slot under
 * tamwc.movePar, dims the original and hands the touch to the copy. The copy receives its own
 * TopArenaBattleItemMove, follows the drag deltas, and on release asks tamwc to swap the slots or
 * restore the source. Then the copy destroys itself.
 */
using UnityEngine;

public class TopArenaBattleItemMove : MonoBehaviour
{
	[HideInInspector]
	public TopArenaMoveItem item;
		/// <summary>
		/// int.MinValue marks "not dragging"; OnDragDropStart stores the active touch ID here so
		/// OnDrag and OnDragEnd ignore every other touch.
		/// </summary>
		int mTouchID = int.MinValue;

	Transform mTrans;
	Transform mParent;
	Collider mCollider;
	Collider2D mCollider2D;
	UIButton mButton;
	UIRoot mRoot;
	UIGrid mGrid;
	UITable mTable;
	float mPressTime;
	UIDragScrollView mDragScrollView;

	[HideInInspector]public int pos = 0;
	[HideInInspector]public TopArenaBattlePrepareWndComponent tamwc;
	[HideInInspector]public uint dwFormId = 0;
	/// <summary>
	/// With hover at (1,1,1), Vector3.Scale(mScale, hover) returns mScale unchanged, so hovering
	/// tweens back to the rest scale of (1,1,1).
	/// </summary>
	Vector3 hover = new Vector3(1f, 1f, 1f);
	Vector3 pressed = new Vector3(0.8f, 0.8f, 0.8f);
	float duration = 0.2f;
	Vector3 mScale = Vector3.one;
	Transform tweenTarget = null;
	bool isMove = true;

	// Use this for initialization
	void Start () 
	{
		mTrans = transform;
		mCollider = collider;
		mCollider2D = collider2D;
		mButton = GetComponent<UIButton>();
		mDragScrollView = GetComponent<UIDragScrollView>();
	}
	
	void OnDisable ()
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
	
	void OnPress (bool isPressed)
	{
		if (isPressed)
			mPressTime = RealTime.time;

		// The tween target is resolved lazily and kept; since the TopArenaMainItemMove is looked
		// up on this same GameObject, its transform is this object's own transform.
		if (isMove && enabled && gameObject.GetComponent<TopArenaMainItemMove>() != null && tweenTarget == null)
		{
			TopArenaMainItemMove mi = gameObject.GetComponent<TopArenaMainItemMove>();
			tweenTarget = mi.transform;
		}
	}
	
	void OnHover (bool isOver)
	{
		if (enabled && gameObject.GetComponent<TopArenaMainItemMove>() != null)
		{
			if (tweenTarget == null)
			{
				TopArenaMainItemMove mi = gameObject.GetComponent<TopArenaMainItemMove>();
				tweenTarget = mi.transform;
			}
			TweenScale ts = TweenScale.Begin(tweenTarget.gameObject, duration, isOver ? Vector3.Scale(mScale, hover) : mScale);
			ts.method = UITweener.Method.BounceIn;
		}
	}
	
	void OnSelect (bool isSelected)
	{
		// Deselection always clears the hover scale, but selection only highlights under the
		// controller scheme.
		if (enabled && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
		{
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
		// Because the copy stores a touch ID when its drag starts, this guard keeps the copy from
		// cloning itself again.
		if (!enabled || mTouchID != int.MinValue) return;
		Vector2 temp =UICamera.currentTouch.delta;
		if(!tamwc.isMove)
		{
			return;
		}

		if(0 == dwFormId)
		{
			return;
		}
		
		// AddChild instantiates this slot under movePar, and that copy is what gets dragged.
		GameObject go = NGUITools.AddChild(tamwc.movePar,gameObject);
		SetItemActive(transform);
		SetItemActive(go.transform);
		TweenScale ts = go.GetComponent<TweenScale>();

		if (ts != null)
		{
			ts.value = mScale;
			ts.enabled = false;
		}
		go.transform.localScale = Vector3.one ;
		// The original's child widgets drop to 0.4 alpha while the copy is being dragged.
		SetItemA();
		go.transform.localPosition = transform.localPosition;
		go.transform.localScale = Vector3.one * 0.75f;
		GameObject BG = PublicFunction.GetComponentByLocalPath<Transform>(go,"BG").gameObject;
		BG.GetComponent<UISprite>().spriteName = "SG_UI_BTOPPVP_BK2bright";
		
		GameObject Select = PublicFunction.GetComponentByLocalPath<Transform>(go,"Select").gameObject;
		Select.SetActive(true);

		// Making the copy the dragged object routes the later OnDrag and OnDragEnd events to the
		// copy, not to this slot.
		UICamera.currentTouch.dragged = go;
		

		go.AddComponent<TopArenaBattleItemMove>();
		TopArenaBattleItemMove tabim = go.GetComponent<TopArenaBattleItemMove>();
		tabim.dwFormId = GetComponent<TopArenaBattleItemMove>().dwFormId;
		tabim.pos = GetComponent<TopArenaBattleItemMove>().pos;
		tabim.tamwc = GetComponent<TopArenaBattleItemMove>().tamwc;
		// Start is called by hand because OnDragDropStart needs mTrans, mButton and the colliders
		// now, before Unity would run Start.
		tabim.Start();
		tabim.OnDragDropStart();
	}

	void SetItemA()
	{
		for(int i = 0;i<transform.childCount;i++)
		{
			if(transform.GetChild(i).GetComponent<UIWidget>()!=null)
			{
				transform.GetChild(i).GetComponent<UIWidget>().alpha = 0.4f;
			}
		}
	}

	void SetItemActive(Transform tf)
	{
		for(int i = 0;i<tf.childCount;i++)
		{
			if (tf.GetChild(i).name == "BattleLogo")
			{
				tf.GetChild(i).gameObject.SetActive(false);
			}
			if (tf.GetChild(i).name == "Exchange")
			{
				tf.GetChild(i).gameObject.SetActive(false);
			}
		}
	}

	void OnDrag (Vector2 delta)
	{
		if (!enabled || mTouchID != UICamera.currentTouchID) return;
		
		// The screen-pixel delta is scaled by the UIRoot's pixel adjustment, from mRoot as found
		// in OnDragDropStart.
		OnDragDrogMove(delta * mRoot.pixelSizeAdjustment);
	}

	void OnDragEnd ()
	{
		if (!enabled || mTouchID != UICamera.currentTouchID) return;
		OnDragDropRelease(UICamera.hoveredObject);
	}

	/// <summary>
	/// Start the dragging.
	/// </summary>
	
	void OnDragDropStart ()
	{
		if (mDragScrollView != null)
		{
			mDragScrollView.enabled = false;
		}

		// The copy's button or collider is switched off so the drop hit-test at release finds the
		// surface under the pointer, not the copy.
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
		
		// If a drag-drop root exists, the copy is reparented there for the rest of the drag.
		if (UIDragDropRoot.root != null)
			mTrans.parent = UIDragDropRoot.root;
		
		Vector3 pos = mTrans.localPosition;
		mTrans.localPosition = pos;
		
		TweenPosition tp = GetComponent<TweenPosition>();
		if (tp != null) tp.enabled = false;
		
		SpringPosition sp = GetComponent<SpringPosition>();
		if (sp != null) sp.enabled = false;
		
		NGUITools.MarkParentAsChanged(gameObject);
		
		if (mTable != null)
			mTable.repositionNow = true;
		
		if (mGrid != null)
			mGrid.repositionNow = true;
	}
	
	/// <summary>
	/// Drag the object along the plane.
	/// </summary>
		
	void OnDragDrogMove (Vector3 delta)
	{
		mTrans.localPosition += delta;
	}
	
	/// <summary>
	/// Drop the dragged object into the specified container, if possible.
	/// </summary>
	
	void OnDragDropRelease (GameObject surface)
	{
		if (surface != null)
		{
			TopArenaMoveItem tami = surface.GetComponent<TopArenaMoveItem>();
		
			if (tami != null)
			{
				// A drop on a different slot passes both form IDs to SetItemEnterCamp and restores
				// both slots. A drop on the same slot, on any other object or on nothing only
				// restores the source slot.
				if(tami.pos!=pos)
				{
					tamwc.SetItemEnterCamp(dwFormId,tami.dwFormId);
					tamwc.SetMoveItemA(tami.pos);
					tamwc.SetMoveItemA(pos);
				}
				else
				{
					tamwc.SetMoveItemA(pos);
				}
				
			}
			else
			{
				tamwc.SetMoveItemA(pos);
			}
		}
		else
		{
			tamwc.SetMoveItemA(pos);
		}
		// The copy is destroyed on every release path, whatever the drop target was.
		NGUITools.Destroy(gameObject);
		
	}
	

}
