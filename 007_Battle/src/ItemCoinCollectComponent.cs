/*
 * Plays the reward animation in which item and coin icons pop up, fly into a bag sprite, and the
 * bag then closes. ShowAnim spawns one icon per entry, in rows of five or at given positions, and
 * starts a staggered scale-in. Each scale-in ends in OnScaleEnd, which waits preFlayDelay and
 * moves the icon to a random spot in the bag hole; OnFlyEnd then shrinks and fades it while the
 * bag bounces. OnScaleEnd2 destroys each icon, and once mFlyItems is empty it stops the bounce and
 * runs ShowBagSpriteOut, whose end destroys this object and calls playEndCallBack. Clicking the
 * background ends everything the same way.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class ItemCoinCollectComponent : MonoBehaviour
{

    /// <summary>
    /// 背景板
    /// </summary>
    public UISprite bgSprite;
    /// <summary>
    /// 左边包够
    /// </summary>
    public UISprite leftBagSprite;
    /// <summary>
    /// 右边包够
    /// </summary>
    public UISprite rightBagSprite;
    /// <summary>
    /// 每行道具个数
    /// </summary>
    public static int ONE_LINE_COUNT = 5;
    /// <summary>
    /// 单个道具宽
    /// </summary>
    public static int ITEM_WITH = 140;
    /// <summary>
    /// 道具飞行速度
    /// </summary>
    public float itemFlySpeed = 960;
    /// <summary>
    /// 道具依次飞行的间隔时间
    /// </summary>
    public float itemGapTime = 0.1f;
    /// <summary>
    /// 道具弹出来与飞走的间歇时间
    /// </summary>
    public float preFlayDelay = 1f;
    /// <summary>
    /// 道具出现时的放大到正常大小的时间
    /// </summary>
    public float itemScaleTime = 0.5f;
    /// <summary>
    /// 背包左边(右边没去反)洞口的位置
    /// </summary>
    public Vector3 bagHolePos = new Vector3(100, 100, 0);
    /// <summary>
    /// 洞口一半的x轴的长度
    /// </summary>
    public float bagHoleRandX = 90;
    /// <summary>
    /// 洞口一半的y轴的长度
    /// </summary>
    public float bagHoleRandY = 30;
    /// <summary>
    /// 道具飞起来时的移动曲线类型
    /// </summary>
    public iTween.EaseType flyEaseType = iTween.EaseType.easeInBack;

    private ErrorCodeWnd.ItemCoinCollect mItemCoinCollect;
    /// <summary>
    /// 道具飞行时缩小到的尺寸
    /// </summary>
    public Vector3 itemScale = new Vector3(0.5f,0.5f,0.5f);
    /// <summary>
    /// 道具飞入时背包弹动的尺寸
    /// </summary>
    public Vector3 bagScale = new Vector3(0.95f,0.95f,0.95f);
    /// <summary>
    /// 道具飞入背包后淡出到的透明度
    /// </summary>
    public float itemFadeTo = 0.2f;
    /// <summary>
    /// 背包关闭时，自身缩小到的Scale
    /// </summary>
    public Vector3 bagScale1 = new Vector3(0.6f,0.6f,0.6f);
    /// <summary>
    /// Icons still animating. OnScaleEnd2 removes each one, and an empty list is the signal to
    /// close the bag.
    /// </summary>
    private List<GameObject> mFlyItems = new List<GameObject>();
    void Start()
    {
		
	}
	
	void Update () {
	
	}

    /// <summary>
    /// Skip handler: destroys any remaining icons and this object, then fires the end callback, so
    /// callers are notified whether or not the animation finished.
    /// </summary>
    public void OnClickBGSprite(GameObject go)
    {
        foreach (GameObject go1 in mFlyItems)
        {
            if (go1 != null)
            {
                Destroy(go1);
            }
        }
        mFlyItems.Clear();

        Destroy(this.gameObject);
        if (mItemCoinCollect.playEndCallBack != null)
        {
            mItemCoinCollect.playEndCallBack();
        }
    }
    /// <summary>
    /// 开始播放动画
    /// </summary>
    /// <param name="itemCoinCollect"></param>
    public void ShowAnim(ErrorCodeWnd.ItemCoinCollect itemCoinCollect)
    {
        UIEventListener.Get(bgSprite.gameObject).onClick = OnClickBGSprite;
        mFlyItems.Clear();
        this.mItemCoinCollect = itemCoinCollect;
        // Both bags start at zero scale; ShowBagSpriteIn grows only the one on the anchored side.
        this.leftBagSprite.transform.localScale = Vector3.zero;
        this.rightBagSprite.transform.localScale = Vector3.zero;
        int lineCount = (int)Math.Ceiling(itemCoinCollect.collects.Count * 1.0 / ONE_LINE_COUNT);
        // -ONE_LINE_COUNT / 2 is integer division: -5 / 2 = -2, so the columns sit at -280, -140,
        // 0, 140 and 280.
        float x = -ONE_LINE_COUNT / 2 * ITEM_WITH; ;
        float y = 0;
        if (lineCount > 1)
        {
            // Rows are shifted up by half the line count. 7 items make 2 lines and y = 140, so row
            // 0 sits at 140 and row 1 at 0; a single line stays at y 0.
            y = lineCount / 2f * ITEM_WITH; ;
        }

        for (int i = 0; i < itemCoinCollect.collects.Count; i++)//生成n条飞行的道具或金币
        {
            ErrorCodeWnd.ItemCoinCollectInfo itemInfo = itemCoinCollect.collects[i];
            GameObject icon = null;
            // Type 0 is an item icon and type 1 a coin icon. Any other type yields no icon, and
            // the entry is skipped.
            if (itemInfo.type == 0)
            {
                icon = IconManager.GetInstance().GetIconByKey(null, (int)itemInfo.tid, IconType.ItemIcon, 5 * (itemCoinCollect.collects.Count - i), IconSize.Fine);
            }
            else if (itemInfo.type == 1)
            {
                icon = IconManager.GetInstance().GetIconByKey(null, (int)itemInfo.tid, IconType.CoinIcon, 5 * (itemCoinCollect.collects.Count - i), IconSize.Fine);
            }
            if (icon != null)
            {
                if (itemInfo.count > 0)
                {
                    icon.GetComponent<UIIconManager>().SetIconCount(itemInfo.count);
                }
                icon.transform.parent = this.gameObject.transform;
                icon.layer = this.gameObject.layer;
                icon.name = itemInfo.tid.ToString();
                Hashtable table = new Hashtable();
                if (itemCoinCollect.playItemScale)
                {
                    icon.transform.localScale = Vector3.zero;
                    table.Add("time", itemScaleTime);
                }
                else
                {
                    icon.transform.localScale = Vector3.one;
                    table.Add("time", 0);
                }
                if (mItemCoinCollect.useItemPos)
                {
                    // With useItemPos, the icon starts at the given world position and already at
                    // its target scale. The scale tween then only times the itemGapTime * i delay
                    // before OnScaleEnd.
                    icon.transform.position = itemInfo.pos;
                    table.Add("delay", itemGapTime * i);
                    icon.transform.localScale = itemInfo.localScale;
                    table.Add("scale", itemInfo.localScale);
                }
                else
                {
                    icon.transform.localPosition = new Vector3(x + i % ONE_LINE_COUNT * ITEM_WITH, y - (i / ONE_LINE_COUNT * ITEM_WITH), 0);
                    // The delay follows the column. LEFT gives 0, 0.1 … 0.4 s from left to right;
                    // otherwise column 0 waits 0.5 s down to 0.1 s for column 4, with the default
                    // gap of 0.1.
                    if (mItemCoinCollect.bagAnchor == ErrorCodeWnd.POSANCHOR.LEFT)
                    {
                        table.Add("delay", itemGapTime * ( i % ONE_LINE_COUNT));
                    }
                    else
                    {
                        table.Add("delay", itemGapTime * (ONE_LINE_COUNT - i % ONE_LINE_COUNT));
                    }
                    table.Add("scale", Vector3.one);
                }
                table.Add("easetype", iTween.EaseType.easeOutBack);
                table.Add("islocal", true);
                table.Add("loopType", "none");
                table.Add("oncomplete", "OnScaleEnd");
                table.Add("oncompletetarget", this.gameObject);
                // iTween calls OnScaleEnd on this object by name, so renaming any callback in the
                // chain breaks it silently.
                table.Add("oncompleteparams", icon);

                iTween.ScaleTo(icon, table);
                mFlyItems.Add(icon);
            }
        }
        // The bag opens while the icons are scaling in.
        ShowBagSpriteIn();
    }
    /// <summary>
    /// 道具全部飞完后回调 背包缩小并淡出
    /// </summary>
    public void ShowBagSpriteOut()
    {
        Hashtable scaleTable = new Hashtable();
        scaleTable.Add("scale", bagScale1);
        scaleTable.Add("time", 0.25f);
        scaleTable.Add("easetype", iTween.EaseType.linear);
        scaleTable.Add("islocal", true);
        scaleTable.Add("loopType", "none");
        // The end of the scale tween destroys everything; the fade has no callback and runs for
        // the same 0.25 s.
        scaleTable.Add("oncomplete", "ShowBagSpriteOutEnd");
        scaleTable.Add("oncompletetarget", this.gameObject);

        Hashtable fadeTable = new Hashtable();
        fadeTable.Add("alpha", 0f);
        fadeTable.Add("time", 0.25f);
        fadeTable.Add("easetype", iTween.EaseType.linear);
        fadeTable.Add("islocal", true);
        fadeTable.Add("loopType", "none");

        // Only the anchored bag animates, and its scale completion is what ends the whole
        // animation.
        if (mItemCoinCollect.bagAnchor == ErrorCodeWnd.POSANCHOR.LEFT)
        {
            scaleTable.Add("oncompleteparams", leftBagSprite.gameObject);
            iTween.ScaleTo(leftBagSprite.gameObject, scaleTable);
            iTween.FadeTo(leftBagSprite.gameObject, fadeTable);
        }
        else
        {
            scaleTable.Add("oncompleteparams", rightBagSprite.gameObject);
            iTween.ScaleTo(rightBagSprite.gameObject, scaleTable);
            iTween.FadeTo(rightBagSprite.gameObject, fadeTable);
        }
    }
    /// <summary>
    /// 背包消失完回掉
    /// </summary>
    /// <param name="go"></param>
    public void ShowBagSpriteOutEnd(GameObject go) 
    {
        // Destroy is deferred to the end of the frame, so the callback below still runs.
        Destroy(this.gameObject);
        if (mItemCoinCollect.playEndCallBack != null)
        {
            mItemCoinCollect.playEndCallBack();
        }
    }
    /// <summary>
    /// 背包张开
    /// </summary>
    public void ShowBagSpriteIn()
    {
        // Grows the anchored bag from the zero scale set in ShowAnim to full size over 0.5 s.
        Hashtable table = new Hashtable();
        table.Add("scale", Vector3.one);
        table.Add("time", 0.5f);
        table.Add("easetype", iTween.EaseType.easeOutBack);
        table.Add("islocal", true);
        table.Add("loopType", "none");
        if (mItemCoinCollect.bagAnchor == ErrorCodeWnd.POSANCHOR.LEFT)
        {
            iTween.ScaleTo(leftBagSprite.gameObject, table);
        }
        else
        {
            iTween.ScaleTo(rightBagSprite.gameObject, table);
        }
    }
    /// <summary>
    /// 道具缩放到正常大小并移动到背包前完成回调
    /// </summary>
    /// <param name="go"></param>
    public void OnScaleEnd(GameObject go)
    {
        Hashtable table = new Hashtable();
        Vector3 moveToPos = Vector3.zero;
        Vector3 bagHolePos1 = Vector3.zero;
        if (mItemCoinCollect.bagAnchor == ErrorCodeWnd.POSANCHOR.LEFT)
        {
            // The target is the bag's position in this object's local space plus the hole offset;
            // the right bag mirrors the x offset.
            bagHolePos1 = transform.InverseTransformPoint(leftBagSprite.transform.position) + new Vector3(bagHolePos.x, bagHolePos.y, 0);
        }
        else
        {
            bagHolePos1 = transform.InverseTransformPoint(rightBagSprite.transform.position) + new Vector3(-bagHolePos.x, bagHolePos.y, 0);
        }
        // A random spot within ±bagHoleRandX/2 and ±bagHoleRandY/2 (±45 and ±15 with the
        // defaults), so the icons do not all land on one point.
        moveToPos = new Vector3(bagHolePos1.x + UnityEngine.Random.Range(-bagHoleRandX / 2, bagHoleRandX / 2), bagHolePos1.y + UnityEngine.Random.Range(-bagHoleRandY / 2, bagHoleRandY / 2), 0);
        float distance = Vector3.Distance(moveToPos, go.transform.localPosition);
        // Constant speed: 480 units at 960 per second take 0.5 s. The shrink to itemScale uses the
        // same delay and time, so both end together.
        float time = distance / itemFlySpeed;
        table.Add("delay", preFlayDelay );
        table.Add("position", moveToPos );
        table.Add("time", time);
        table.Add("easetype", flyEaseType);
        table.Add("islocal", true);
        table.Add("loopType", "none");
        table.Add("oncomplete", "OnFlyEnd");
        table.Add("oncompletetarget", this.gameObject);
        table.Add("oncompleteparams", go);
        iTween.MoveTo(go, table);

        Hashtable table1 = new Hashtable();
        table1.Add("delay", preFlayDelay);
        table1.Add("scale", itemScale);
        table1.Add("time", time);
        table1.Add("easetype", iTween.EaseType.linear);
        table1.Add("islocal", true);
        table1.Add("loopType", "none");
        iTween.ScaleTo(go, table1);
    }
    public void OnScaleEnd2(GameObject go)
    {
        // The last icon to finish triggers the bag close.
        if (mFlyItems.Contains(go))
        {
            mFlyItems.Remove(go);
        }
        Destroy(go);
        UISprite sprite = null;
        if (mFlyItems.Count == 0)
        {
            if (mItemCoinCollect.bagAnchor == ErrorCodeWnd.POSANCHOR.LEFT)
            {
                sprite = leftBagSprite;
                // The pivot moves to the bag's bottom-left or bottom-right corner before closing,
                // so the bag shrinks toward that corner.
                sprite.pivot = UIWidget.Pivot.BottomLeft;
            }
            else
            {
                sprite = rightBagSprite;
                sprite.pivot = UIWidget.Pivot.BottomRight;
            }
            // The looping bounce started in OnFlyEnd is removed and the scale reset to one;
            // otherwise it would run alongside the close tween.
            iTween tween = sprite.gameObject.GetComponent<iTween>();
            if (tween != null)
            {
                Destroy(tween);
                tween = null;
            }
            sprite.transform.localScale = Vector3.one;
            ShowBagSpriteOut();
        }
       
    }
    public void OnFlyEnd(GameObject go)
    {
        // Shrinks the arrived icon to zero in 0.2 s while fading it to itemFadeTo. The end of the
        // scale hands the icon to OnScaleEnd2.
        Hashtable table = new Hashtable();
        table.Add("scale",Vector3.zero );
        table.Add("time", 0.2f);
        table.Add("easetype", iTween.EaseType.linear);
        table.Add("islocal", true);
        table.Add("loopType", "none");
        table.Add("oncomplete", "OnScaleEnd2");
        table.Add("oncompletetarget", this.gameObject);
        table.Add("oncompleteparams", go);
        iTween.ScaleTo(go, table);

        Hashtable table1 = new Hashtable();
        table1.Add("alpha", itemFadeTo);
        table1.Add("time", 0.2f);
        table1.Add("easetype", iTween.EaseType.linear);
        table1.Add("islocal", true);
        table1.Add("loopType", "none");
        iTween.FadeTo(go, table1);

        UISprite sprite = null;
        if (mItemCoinCollect.bagAnchor == ErrorCodeWnd.POSANCHOR.LEFT)
        {
            sprite = leftBagSprite;
        }
        else
        {
            sprite = rightBagSprite;
        }
        // The bounce starts only if the bag has no tween yet, and later arrivals reuse the running
        // ping-pong loop until OnScaleEnd2 removes it. The pivot is centred so the bounce pulses
        // in place.
        if (sprite.gameObject.GetComponent<iTween>() == null)
        {
            sprite.pivot = UIWidget.Pivot.Center;
            Hashtable table2 = new Hashtable();
            table2.Add("scale", bagScale);
            table2.Add("time", 0.05f);
            table2.Add("easetype", iTween.EaseType.linear);
            table2.Add("islocal", true);
            table2.Add("loopType", iTween.LoopType.pingPong );
            iTween.ScaleTo(sprite.gameObject, table2);
        }
    }
}
