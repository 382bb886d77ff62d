/*
 * Lets a skill slot be dragged onto an equip slot, following NGUI's drag-and-drop pattern.
 * OnDragStart treats a small first move as a click and forwards it upward as OnClickItem; a larger
 * move starts a drag, by default of a clone stripped down to its icon sprite. The dragged object
 * is re-parented under the drag root and follows the touch in OnDrag. On release, if it lands on a
 * child of "equipSkills", it tells the skill tree mediator which item goes to which slot, and it
 * is destroyed whatever the surface.
 */
using UnityEngine;
using System;
using SanGuo.DB;
using CALNEREN.Patterns;

public class SkillItemDragMove : MonoBehaviour
{
	public bool cloneOnDrag = true;
	protected Transform mTrans;
	protected Transform mParent;
	protected Collider mCollider;
	protected UIButton mButton;
	protected UIRoot mRoot;
	protected UIGrid mGrid;
	protected UITable mTable;
	[HideInInspector]
  	public float pressAndHoldDelay = 1f;
  	protected float mPressTime = 0f;
	protected UIDragScrollView mDragScrollView;
	/// <summary>
	/// Find all needed components.
	/// </summary>
	
	protected virtual void Start ()
	{
		mTrans = transform;
		mCollider = collider;
		mButton = GetComponent<UIButton>();
		mDragScrollView = GetComponent<UIDragScrollView>();
	}
	/// <summary>
	/// Remember the touch.
	/// </summary>
	
	protected int mTouchID = int.MinValue;

  	void OnPress(bool isPressed)
  	{     
      	if(isPressed)
       	{
           	mPressTime = RealTime.time;
        }
  	}

	void OnDragStart ()
	{
		// mTouchID stays int.MinValue until OnDragDropStart stores a touch id, so an object that
		// is already dragging ignores new drag starts.
		if (!enabled || mTouchID != int.MinValue) return;

		// A first delta with squared length over 10 (about 3.16 pixels) counts as a drag; anything
		// smaller is handled as a click.
		if(UICamera.currentTouch.delta.sqrMagnitude > 10.0f)
		{
			if (cloneOnDrag)
			{

				
				GameObject clone = NGUITools.AddChild(transform.parent.gameObject, gameObject);
				
				clone.transform.localPosition = transform.localPosition;
				clone.transform.localRotation = transform.localRotation;
				clone.transform.localScale    = transform.localScale;
				clone.GetComponent<SkillItemComponent>().skillData   = GetComponent<SkillItemComponent>().skillData;
				UIButtonColor bc = clone.GetComponent<UIButtonColor>();
				
				if (bc != null)
				{
						bc.defaultColor = GetComponent<UIButtonColor>().defaultColor;
				}
				
				// Only learned physical skills can be dragged, and other clones are destroyed.
				// Destroy is deferred to the end of the frame, so the clone still receives the
				// Start and OnDragDropStart calls below.
				if(clone.GetComponent<SkillItemComponent>().skillData.level < 1 || clone.GetComponent<SkillItemComponent>().skillData.stree.SkillType != (int)SkillTreeProxy.SkillType.PHYSICAL)
				{
						Destroy(clone);
				}else{
						UISprite[] sprites = clone.GetComponentsInChildren<UISprite>();
						// Labels and every sprite not named "icon" are removed, leaving only the
						// icon, which is then drawn at depth 7.
						foreach(var item in clone.GetComponentsInChildren<UILabel>())
						{
								Destroy(item.gameObject);
						}
						
						foreach(var item in sprites)
						{
								if(item.name != "icon")
								{
										Destroy(item.gameObject);
								}
						}
						clone.GetComponentInChildren<UISprite>().depth  = 7;
						// Makes the clone the touch's drag target, so later OnDrag and OnDragEnd
						// events go to it instead of the original.
						UICamera.currentTouch.dragged = clone;
				}
				
				SkillItemDragMove mc = clone.GetComponent<SkillItemDragMove>();

				// Start is called directly because the new clone has not run it yet, and
				// OnDragDropStart needs mTrans.
				mc.Start();
				mc.OnDragDropStart();
			}
			else
			{
				OnDragDropStart();
			}
		}					
		else
		{
			// A short move is forwarded as a click to the object two levels up, passing this item.
			gameObject.transform.parent.transform.parent.SendMessage("OnClickItem",gameObject);
		}
	}

	
	void OnDrag (Vector2 delta)
	{
		// Only the touch recorded in OnDragDropStart moves the object; pixelSizeAdjustment scales
		// the screen delta into UI units.
		if (!enabled || mTouchID != UICamera.currentTouchID) return;
		OnDragDropMove(delta * mRoot.pixelSizeAdjustment);
	}
	
	void OnDragEnd ()
	{
		if (!enabled || mTouchID != UICamera.currentTouchID) return;
		OnDragDropRelease(UICamera.hoveredObject);
	}
	/// <summary>
	/// Perform the dragging.
	/// </summary>

	protected virtual void OnDragDropStart()
	{
		// If we have a scroll view, disable it
		if (mDragScrollView != null) mDragScrollView.enabled = false;

		// Disable the collider and the button
		if (mButton != null) mButton.isEnabled = false;
		else if (mCollider != null) mCollider.enabled = false;

		// Remember the touch
		mTouchID = UICamera.currentTouchID;

		// Remember the parent and the root
		mParent = mTrans.parent;
		// mRoot must be found here, because OnDrag reads it.
		mRoot = NGUITools.FindInParents<UIRoot>(mParent);
		mGrid = NGUITools.FindInParents<UIGrid>(mParent);
		mTable = NGUITools.FindInParents<UITable>(mParent);

		// Re-parent this object to the drag root
		if (UIDragDropRoot.root != null) 
		mTrans.parent = UIDragDropRoot.root;

		// z is reset to 0 after re-parenting, so the dragged widget stays in the UI plane.
		Vector3 pos = mTrans.localPosition;
		pos.z = 0f;
		mTrans.localPosition = pos;
		
		TweenPosition tp = GetComponent<TweenPosition>();
    	if (tp != null) tp.enabled = false;
    	
    	SpringPosition sp = GetComponent<SpringPosition>();
    	if (sp != null) sp.enabled = false;
    	
		// Notify the widget that the parent has changed
		NGUITools.MarkParentAsChanged(gameObject);

		if (mTable != null) mTable.repositionNow = true;
		if (mGrid != null) mGrid.repositionNow = true;
		
	}

		
		
	/// <summary>
	/// Update the position of the dragged object.
	/// </summary>
	protected virtual void OnDragDropMove (Vector3 delta)
	{
		mTrans.localPosition += delta;
	}

	/// <summary>
	/// Drop the dragged object onto the specified surface.
	/// </summary>

	protected virtual void OnDragDropRelease (GameObject surface)
	{
		if ( surface != null )
		{
				int itemID = 0;
					int dropPOS = 0;
					
				// The "(Clone)" suffix is removed before parsing, so "skillItem3(Clone)" gives
				// itemID 3.
				string selfName = gameObject.name.Replace("(Clone)", string.Empty);
				int.TryParse(selfName.Substring("skillItem".Length),out itemID);
				EqSkillComponent item = surface.gameObject.GetComponent<EqSkillComponent>();
				// Only surfaces whose parent is named "equipSkills" count; the slot index comes
				// from the surface name after "skill", so "skill2" gives 2.
				if((surface.transform.parent.gameObject).name == "equipSkills")
				{
						int.TryParse(surface.gameObject.name.Substring("skill".Length),out dropPOS);
						SkillTreeWnd skillWnd = Facade.Instance.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
						if(skillWnd != null)
						{
								skillWnd.SetWillEquipSkillInfo(itemID,dropPOS,0);
						}
						
				}
						
		}
		

		

		NGUITools.Destroy(gameObject);
		
	}
}
