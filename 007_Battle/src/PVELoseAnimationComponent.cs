/*
 * Slides the defeat title from just above the top of the UI root down by its own height with
 * iTween, then tells the PVE result window that the animation ended. AllGoToEnd lets a caller skip
 * the slide. Its first call removes the tween, snaps the title to the end position and runs
 * MoveEnd, returning false. Later calls return true. mCallAnimEnd ensures AnimEnd is sent at most
 * once, whether MoveEnd comes from the tween or the skip.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 副本战斗失败组件控制类
/// </summary>
public class PVELoseAnimationComponent : MonoBehaviour {
	public UISprite loseTitleSprite;
	/// <summary>
	/// 上下滚动的长度
	/// </summary>
	private float titleMoveHeight = 420.0f;
	/// <summary>
	/// 上下滚动的时间
	/// </summary>
	public float titleMoveTime = 2.0f;
	public iTween.EaseType titleEaseType = iTween.EaseType.linear;
   
	private PVEUIResultWndComponent mPveUIResultWndCmp;
	private Vector3 mLoseTitleSpritePos;
	private bool mAllGoToEnd = false;
	private bool mCallAnimEnd = false;
	
	public bool AllGoToEnd()
	{
		if(!mAllGoToEnd)
		{
			mAllGoToEnd = true;
			if(loseTitleSprite.GetComponent<iTween>() != null)
			{
				iTween tween = loseTitleSprite.GetComponent<iTween>();
				Destroy(tween);
			}
			loseTitleSprite.transform.localPosition = mLoseTitleSpritePos;
			MoveEnd();
			return false;
		}
		return true;
	}
    
	void Start () {
        Time.timeScale = 1;
	}
    	
	void Update () {
		
	}

	/// <summary>
	/// 开始播放逻缉
	/// </summary>
	/// <param name="pveUIResultWndCmp">动画结束后通知的结算界面</param>
	public void StartAnim (PVEUIResultWndComponent pveUIResultWndCmp) {
		// After a skip, StartAnim does nothing, so the snapped title is not moved again.
		if(!mAllGoToEnd)
		{
			mPveUIResultWndCmp = pveUIResultWndCmp;
			titleMoveHeight = loseTitleSprite.height;
			// The start y is half the root height plus half the sprite height, which puts the
			// sprite just past the top edge. Example: root 720 and sprite 420 give start y 570 and
			// end y 150.
			loseTitleSprite.transform.localPosition = new Vector3(0.0f, Game.GetUIManager().GetUIRootManualHeight()/2 + loseTitleSprite.height/2, 0.0f);
			
			Hashtable tweenHashTable = new Hashtable();
			Vector3 loseTitleSpritePos = loseTitleSprite.transform.localPosition;
			Vector3 endPos = new Vector3(loseTitleSpritePos.x, loseTitleSpritePos.y, loseTitleSpritePos.z) 
				- new Vector3(0.0f, titleMoveHeight, 0.0f);
			// The end position is stored so that AllGoToEnd can snap to it.
			mLoseTitleSpritePos = endPos;
			
			tweenHashTable.Add("position", endPos);
			tweenHashTable.Add("time", titleMoveTime);
			tweenHashTable.Add("easetype", titleEaseType);
			tweenHashTable.Add("islocal", true);
			tweenHashTable.Add("loopType", "none");
			tweenHashTable.Add("oncomplete", "MoveEnd");
			tweenHashTable.Add("oncompletetarget", gameObject);
			tweenHashTable.Add("oncompleteparams", loseTitleSprite.gameObject);		
			iTween.MoveTo (loseTitleSprite.gameObject, tweenHashTable);
		}
	}
	
	public void MoveEnd() {
		// Requires a window from StartAnim. The flag blocks a second AnimEnd when both the tween
		// and a skip call this.
		if(mPveUIResultWndCmp != null && !mCallAnimEnd)
		{
			mCallAnimEnd = true;
			mPveUIResultWndCmp.AnimEnd();
		}
	}
}
