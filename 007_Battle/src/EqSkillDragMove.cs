/*
 * Lets an equipped-skill slot be dragged with NGUI touch events. If the touch has moved past a
 * small threshold when dragging starts, the slot is copied under the same parent, the copy is kept
 * only for a filled slot, and the drag is handed to it; a smaller movement is treated as a click
 * and forwarded to EqSkillComponent.OnClickEqSkill. While dragging, the object sits under the
 * drag-drop root and follows each delta scaled by the UIRoot. On release, the drop target decides
 * whether the skill window hears about the move or a locked-slot message is posted.
 */
using CALNEREN.Patterns;
using SanGuo.Protocol;
using UnityEngine;

public class EqSkillDragMove : MonoBehaviour {

    /// <summary>
    /// Clone the game object and attach the clone to the cursor now that the drag event has
    /// started.
    /// </summary>

    public bool cloneOnDrag = true;
    [HideInInspector]
    public float pressAndHoldDelay = 1f;

    protected Transform mTrans;
    protected Transform mParent;
    protected Collider mCollider;
    protected UIButton mButton;
    protected UIRoot mRoot;
    protected UIGrid mGrid;
    protected UITable mTable;
    protected float mPressTime = 0f;
    protected UIDragScrollView mDragScrollView;

    /// <summary>
    /// int.MinValue means no drag is in progress; OnDragDropStart stores the current touch id, and
    /// OnDrag and OnDragEnd ignore any other touch.
    /// </summary>
    protected int mTouchID = int.MinValue;
    /// <summary>
    /// Protected and called directly on the copy in OnDragStart, so the copy's cached fields are
    /// set before its own OnDragDropStart runs, without waiting for Unity to call Start.
    /// </summary>
    protected virtual void Start(){
        mTrans = transform;
        mCollider = collider;
        mButton = GetComponent<UIButton>();

        mDragScrollView = GetComponent<UIDragScrollView>();
    }

    /// <summary>
    /// Remember the press time so we can do press and hold
    /// </summary>

    void OnPress (bool isPressed)
    {
        if (isPressed)
        {
            mPressTime = RealTime.time;
        }
    }


    void OnDragStart ()
    {
        // Ignored while disabled or while this object already owns a touch.
        if (!enabled || mTouchID != int.MinValue) return;


        // sqrMagnitude above 10 means the touch has travelled more than about 3.16 pixels in
        // total: a delta of (3, 3) gives 18 and starts a drag, (2, 2) gives 8 and counts as a
        // click.
        if (UICamera.currentTouch.totalDelta.sqrMagnitude > 10f)
        {
            if(cloneOnDrag){
                // AddChild with this GameObject as prefab instantiates a copy under the same
                // parent, so the original stays in the slot row while the copy moves.
                GameObject go = NGUITools.AddChild(transform.parent.gameObject,gameObject);
                go.transform.localPosition = transform.localPosition;
                go.transform.localRotation = transform.localRotation;
                go.transform.localScale = transform.localScale;
                // eqSkill is assigned explicitly so the copy carries the same slot data as the
                // original.
                go.GetComponent<EqSkillComponent>().eqSkill = GetComponent<EqSkillComponent>().eqSkill;
                UIButtonColor uiBtnColor = go.GetComponent<UIButtonColor>();
                if(uiBtnColor != null ){
                    uiBtnColor.defaultColor = GetComponent<UIButtonColor>().defaultColor;
                }
                if(go.GetComponent<EqSkillComponent>().eqSkill.openSate == SkillTreeProxy.RoleEqSkill.OpenSate.FILL ){
                    // Setting depth 7 on the copy's first UISprite and making it the touch's
                    // dragged object lets the copy receive the later OnDrag and OnDragEnd events.
                    go.GetComponentInChildren<UISprite>().depth = 7;
                    UICamera.currentTouch.dragged = go;
                }else {
                    Destroy(go);
                }

                EqSkillDragMove dragMove = go.GetComponent<EqSkillDragMove>();
                dragMove.Start();
                dragMove.OnDragDropStart();
            }else{
                // Without cloning, the slot object itself is dragged.
                OnDragDropStart();
            }

        }else{
            // SendMessage reaches OnClickEqSkill on this object's EqSkillComponent even though
            // that method is private.
            gameObject.SendMessage("OnClickEqSkill",gameObject);
        }


    }

    void OnDrag (Vector2 delta)
    {
        if (!enabled || mTouchID != UICamera.currentTouchID) return;
        // pixelSizeAdjustment turns screen-pixel deltas into UIRoot units so the object keeps pace
        // with the finger; mRoot is only set in OnDragDropStart, which must run first.
        OnDragDropMove(delta *  mRoot.pixelSizeAdjustment);
    }

    void OnDragEnd()
    {
        if (!enabled || mTouchID != UICamera.currentTouchID) return;
        // hoveredObject is whatever lies under the touch at release and may be null.
        OnDragDropRelease(UICamera.hoveredObject);
    }

    /// <summary>
    /// Notification sent to the dragged object when the drag event starts.
    /// </summary>

    protected virtual void OnDragDropStart ()
    {
        // Disable the drag scroll view
        if (mDragScrollView != null) mDragScrollView.enabled = false;

        // Disable the collider so that it doesn't intercept events
        if (mButton != null) mButton.isEnabled = false;
        else if (mCollider != null) mCollider.enabled = false;

        // Remember the touch
        mTouchID = UICamera.currentTouchID;

        // Parent should be the UIRoot, so that this object isn't clipped by anything
        mParent = mTrans.parent;
        mRoot = NGUITools.FindInParents<UIRoot>(mParent);
        mGrid = NGUITools.FindInParents<UIGrid>(mParent);
        mTable = NGUITools.FindInParents<UITable>(mParent);

        // Without a UIDragDropRoot the object stays under its original parent.
        if (UIDragDropRoot.root != null){
            mTrans.parent = UIDragDropRoot.root;
        }

        // Flatten the z position
        Vector3 pos = mTrans.localPosition;
        pos.z = 0f;
        mTrans.localPosition = pos;

        // Stop position and rotation animation
        TweenPosition tp = GetComponent<TweenPosition>();
        if (tp != null) tp.enabled = false;
        SpringPosition sp = GetComponent<SpringPosition>();
        if (sp != null) sp.enabled = false;

        // Mark all parents as changed
        NGUITools.MarkParentAsChanged(gameObject);
        if (mTable != null) mTable.repositionNow = true;
        if (mGrid != null) mGrid.repositionNow = true;

    }

    /// <summary>
    /// Notification sent to the dragged object when the OnDrag event is received.
    /// </summary>

    protected virtual void OnDragDropMove (Vector3 delta)
    {
        mTrans.localPosition += delta;
    }

    /// <summary>
    /// Notification sent when the drag event has ended.
    /// </summary>

    protected virtual void OnDragDropRelease (GameObject surface)
    {
        // The mediator is looked up by name and may be null, in which case no equip change is
        // sent.
        SkillTreeWnd mainCityWnd = Facade.Instance.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
        EqSkillComponent dragcomp = gameObject.GetComponent<EqSkillComponent>();
        EqSkillComponent dropcomp;
        int dragpos = 0;
        int droppos = 0;
        // A slot with skillPos 0 holds no skill, and a release over nothing is ignored; in both
        // cases the object is only destroyed.
        if(dragcomp.eqSkill.skillPos != 0 && surface != null ){
            dragpos = dragcomp.pos;

            // Only a surface whose parent is named "equipSkills" counts as another slot; any other
            // surface sends the drag position with drop position 0.
            if(surface.transform.parent.gameObject.name == "equipSkills"){
                dropcomp = surface.GetComponent<EqSkillComponent>();
                droppos = dropcomp.pos;

                // Dropping on an open or filled slot passes both positions with type 1, so
                // dragging slot 2 onto slot 5 sends (2, 5, 1).
                if(dropcomp.eqSkill.openSate != SkillTreeProxy.RoleEqSkill.OpenSate.CLOSE ){
                    if(mainCityWnd != null){
                        mainCityWnd.SetWillEquipSkillInfo(dragpos,droppos,1);
                    }
                }
                else if(dropcomp.eqSkill.openSate == SkillTreeProxy.RoleEqSkill.OpenSate.CLOSE )
                {
                    int equipSkillOpenLevel = 0;
                    SkillTreeProxy roleEqSkillProxy = Facade.Instance.RetrieveProxy( SkillTreeProxy.NAME ) as SkillTreeProxy;
                    if( roleEqSkillProxy != null ){
                        // Same zero-based lookup as EqSkillComponent.OnClickEqSkill, with a
                        // different language key for the dropped-on case.
                        equipSkillOpenLevel = roleEqSkillProxy.eqskillOpenLevel[droppos-1];
                                               Facade.Instance.SendNotification(1114117,string.Format(Game.GetLanguageByKey("SkillTree0000017"),equipSkillOpenLevel));
                    }
                }
            }else if(mainCityWnd != null){
                mainCityWnd.SetWillEquipSkillInfo(dragpos,droppos,1);
            }
        }

        // Every path ends here, destroying the copy when cloning or the slot itself when
        // cloneOnDrag is false.
        NGUITools.Destroy( gameObject );


    }

}
