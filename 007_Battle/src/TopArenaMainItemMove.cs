/*
 * Lets a formation slot in the top-arena main window be dragged onto another slot to swap the two.
 * Hover and select tween the item's scale. A drag that starts on an unlocked slot (nonzero
 * dwFormId) while tamwc.isMove is set clones the item under tamwc.movePar and highlights the
 * clone. It copies pos, dwFormId and tamwc onto the clone's TopArenaMainItemMove and makes the
 * clone NGUI's dragged object. The clone records the touch, moves with the drag deltas and, on
 * release over a TopArenaMoveItem at a different pos, asks tamwc.SetItemEnterCamp to swap the
 * formations. The clone is destroyed in every case.
 */
using UnityEngine;

public class TopArenaMainItemMove : MonoBehaviour {

    [HideInInspector]//显示用的UI类
    public TopArenaMoveItem item;

    /// <summary>
    /// int.MinValue means no drag is in progress. OnDrag and OnDragEnd act only for the touch ID
    /// stored here.
    /// </summary>
    int mTouchID = int.MinValue;

    /// <summary>
    /// Multiplied component-wise with mScale for the hover target. At (1,1,1), hovering and
    /// un-hovering both tween to mScale.
    /// </summary>
    Vector3 hover = new Vector3(1.0f, 1.0f, 1.0f);
    Vector3 pressed = new Vector3(0.8f, 0.8f, 0.8f);
    float duration = 0.2f;

    Vector3 mScale = Vector3.one;

    bool isMove = true;

    private Transform mTrans;

    private Transform mParent;

    private Collider mCollider;

    private Collider2D mCollider2D;

    private UIButton mButton;

    private UIRoot mRoot;

    private UIGrid mGrid;

    private UITable mTable;

    private float mPressTime;

    private UIDragScrollView mDragScrollView;

    [HideInInspector]
    public int pos;

    [HideInInspector]
    public TopArenaMainWndComponent tamwc;

    [HideInInspector]
    public uint dwFormId;  //阵型ID

    // Use this for initialization
    void Start()
    {
        mTrans = gameObject.transform;

        mCollider = gameObject.collider;
        mCollider2D = gameObject.collider2D;

        mButton = gameObject.GetComponent<UIButton>();

        mDragScrollView = gameObject.GetComponent<UIDragScrollView>();

    }

    Transform tweenTarget;

    /// <summary>
    /// Stops any scale tween and restores mScale, so a disabled item is not left mid-tween.
    /// </summary>
    void OnDisable()
    {
        if (tweenTarget != null)
        {
            TweenScale sc = tweenTarget.GetComponent<TweenScale>();
            if (sc != null)
            {
                sc.value = mScale;
                sc.enabled = false;
            }
        }
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            mPressTime = RealTime.time;
        }
        if (isMove && (enabled) && gameObject.GetComponent<TopArenaMainItemMove>() != null && tweenTarget == null)
        {
            tweenTarget = gameObject.GetComponent<TopArenaMainItemMove>().transform;
        }
    }

    void OnHover(bool isOver)
    {
        if ((enabled) && gameObject.GetComponent<TopArenaMainItemMove>() != null)
        {
            if (tweenTarget == null)
            {
                tweenTarget = gameObject.GetComponent<TopArenaMainItemMove>().transform;
            }
            TweenScale ts = TweenScale.Begin(tweenTarget.gameObject, duration, isOver ? Vector3.Scale(mScale, hover) : mScale);
            ts.method = UITweener.Method.EaseInOut;
        }
    }
    void OnSelect(bool isSelected)
    {
        if (enabled)
        {
            // Deselecting always un-hovers, while selecting hovers only under the controller
            // scheme.
            if (!isSelected || (UICamera.currentScheme == UICamera.ControlScheme.Controller))
            {
                OnHover(isSelected);
            }
        }
    }

    void OnEnable()
    {
        if (isMove && tweenTarget != null)
        {
            OnHover(UICamera.IsHighlighted(gameObject));
        }
    }

    void OnDragStart()
    {
        // A second drag start is ignored while a touch already owns this item.
        if (!enabled || mTouchID != int.MinValue)
            return;

        Vector2 v2 = UICamera.currentTouch.delta;
        if(!tamwc.isMove)
            return;
        if (dwFormId == 0)//阵型没解锁
            return;
        // AddChild instantiates a copy of this item under movePar. The original slot stays where
        // it is.
        GameObject go = NGUITools.AddChild(tamwc.movePar, gameObject);

        // Stops any hover tween carried over into the clone so it starts at base scale.
        TweenScale ts = go.GetComponent<TweenScale>();
        if (ts != null)
        {
            ts.value = mScale;
            ts.enabled = false;
        }
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = transform.localPosition;
        go.transform.localScale = Vector3.one;

        //设置背景
        GameObject bgObj = PublicFunction.GetComponentByLocalPath<Transform>(go, "BG").gameObject;         
        bgObj.GetComponent<UISprite>().spriteName = "SG_UI_BTOPPVP_BK2bright";
        GameObject selectObj = PublicFunction.GetComponentByLocalPath<Transform>(go, "Select").gameObject;     
        selectObj.SetActive(true);

		// NGUI now routes the following OnDrag and OnDragEnd events to the clone, not the
		// original.
		UICamera.currentTouch.dragged = go;

        go.AddComponent<TopArenaMainItemMove>();  
        TopArenaMainItemMove trag = go.GetComponent<TopArenaMainItemMove>();
        trag.dwFormId = gameObject.GetComponent<TopArenaMainItemMove>().dwFormId;
        trag.pos = gameObject.GetComponent<TopArenaMainItemMove>().pos;
        trag.tamwc = gameObject.GetComponent<TopArenaMainItemMove>().tamwc;
        // Start is called by hand so the transform, collider and button caches exist before
        // OnDragDropStart uses them in the same call.
        trag.Start();
        trag.OnDragDropStart();     	
    }

    void OnDrag(Vector2 delta)
    {
        if (!enabled || mTouchID != UICamera.currentTouchID)
            return;
        // mRoot is set only in OnDragDropStart, so movement needs that call first.
        // pixelSizeAdjustment converts screen pixels to UI units: a delta of (10,0) with an
        // adjustment of 2 moves the item 20 units.
        OnDragDrogMove((Vector3)delta * mRoot.pixelSizeAdjustment);
    }
    void OnDragEnd()
    {
        if (!enabled || mTouchID != UICamera.currentTouchID)
            return;
        OnDragDropRelease(UICamera.hoveredObject);
    }

    //初始化拖动
    void OnDragDropStart()
    {
        // Turning off the clone's input lets UICamera.hoveredObject on release be the slot under
        // it, not the clone itself.
        if (mDragScrollView != null)
            mDragScrollView.enabled = false;

        if (mButton != null)
            mButton.isEnabled = false;
        else if (mCollider != null)
            mCollider.enabled = false;
        else if (mCollider2D != null)
            mCollider2D.enabled = false;


        mTouchID = UICamera.currentTouchID;
        mParent = mTrans.parent;
        mRoot = NGUITools.FindInParents<UIRoot>(mParent);
        mTable = NGUITools.FindInParents<UITable>(mParent);


        // Reparents to the drag-drop root when one exists, so the clone draws above the slot list.
        if (UIDragDropRoot.root != null)
            mTrans.parent = UIDragDropRoot.root;

        Vector3 pos = mTrans.localPosition;
        mTrans.localPosition = pos;

        TweenPosition tp = GetComponent<TweenPosition>();
        if (tp != null)
            tp.enabled = false;

        SpringPosition sp = GetComponent<SpringPosition>();
        if (sp != null)
            sp.enabled = false;

        NGUITools.MarkParentAsChanged(gameObject);

        // Asks any parent table or grid to re-lay out without this item.
        if (mTable != null)
            mTable.repositionNow = true;
        if (mGrid != null)
            mGrid.repositionNow = true;
    }

    /// <summary>
    /// 拖动中 
    /// </summary>
    void OnDragDrogMove(Vector3 delta)
    {
        mTrans.localPosition += delta;
    }

    //结束拖动
    void OnDragDropRelease(GameObject surface)
    {
    
        // Only a TopArenaMoveItem at a different pos triggers the swap. Drops anywhere else change
        // nothing.
        if (surface != null)
        {
            TopArenaMoveItem tami = surface.GetComponent<TopArenaMoveItem>();
            if (tami != null) 
            {
                if(tami.pos != pos)
                    tamwc.SetItemEnterCamp(dwFormId, pos, tami.dwFormId, tami.pos);  //切换阵型           
            }
        }
        // The clone is removed after every release, whether or not a swap happened.
        NGUITools.Destroy(gameObject);  //删除拖动Item
    }

	// Update is called once per frame
	void Update () {
	
	}
}
