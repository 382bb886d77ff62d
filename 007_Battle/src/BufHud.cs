/*
 * Shows buff icons from a fixed pool of sprites laid out in two centred rows. Callers turn icon
 * ids on and off with SetIconActive, which reference-counts each id; a new id is queued, and
 * RePosition hands free pooled sprites to queued ids and then lays out every shown icon in order
 * of first activation. Ids that find no free sprite wait in the queue until one is returned. Init
 * must run first, and Clear resets the pool when anything has changed since the last Clear.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BufHud : MonoBehaviour
{
    /// <summary>
    /// Sorts ascending by order, so the earliest activation is placed first.
    /// </summary>
    class IconInfo : IComparable<IconInfo>
    {
        public int order;
        public int refCount;
        public UISprite icon;
        public bool isShowing;

        public int CompareTo(IconInfo other)
        {
            return order - other.order;
        }
    }

    /// <summary>
    /// Pool size must be even, with half on each row.
    /// </summary>
    public UISprite[] iconArr;
    private Stack<UISprite> mIconStack;
    private Dictionary<string, IconInfo> mUsedIconInfoDic;
    /// <summary>
    /// Ids waiting for a free sprite, in activation order.
    /// </summary>
    private Queue<string> mWaitingIconIdQueue;

    private Camera mCam;
    private Transform mFollowTrans;
    private Vector2 mOffset;

    private GameObject mCachedGameObj;

    private int mTotalMaxIconCount;
    private int mMaxIconCountInLine;

    public int iconWidth;
    public int iconHeight;

    private int mOrder;
    /// <summary>
    /// Set by any change; lets Clear skip its work when nothing happened.
    /// </summary>
    private bool mDirty;

    public void Init()
    {
        mCachedGameObj = gameObject;
        mUsedIconInfoDic = new Dictionary<string, IconInfo>();
        mWaitingIconIdQueue = new Queue<string>();
        mCachedGameObj.SetActive(false);

        mTotalMaxIconCount = iconArr.Length;
        mMaxIconCountInLine = mTotalMaxIconCount / 2;
        // Odd pool sizes throw, since each row holds exactly half.
        if (mMaxIconCountInLine * 2 != mTotalMaxIconCount)
        {
            throw new UnityException("必须为偶数");
        }

        mIconStack = new Stack<UISprite>(mTotalMaxIconCount);
        foreach (var iconItem in iconArr)
        {
            iconItem.width = iconWidth;
            iconItem.height = iconHeight;
            mIconStack.Push(iconItem);
        }
        mOrder = 0;
        mDirty = false;
    }

    public void SetDepth(int depth)
    {
        foreach (var icon in iconArr)
        {
            icon.depth = depth;
        }
    }

    public void SetIconActive(string iconId, bool active)
    {
        mDirty = true;
        if (active)
        {
            IconInfo iconInfo;
            // A repeat activation only raises the count and leaves the layout as it is.
            if (mUsedIconInfoDic.TryGetValue(iconId, out iconInfo))
            {
                ++iconInfo.refCount;
            }
            else
            {
                iconInfo = new IconInfo();
                // Order comes from a running counter that only Clear resets.
                iconInfo.order = ++mOrder;
                iconInfo.icon = null;
                iconInfo.isShowing = false;
                iconInfo.refCount = 1;
                mWaitingIconIdQueue.Enqueue(iconId);
                mUsedIconInfoDic.Add(iconId, iconInfo);
                // The new id gets a sprite at once if one is free; otherwise it waits in the
                // queue.
                RePosition();
            }
        }
        else
        {
            IconInfo iconInfo;
            if (mUsedIconInfoDic.TryGetValue(iconId, out iconInfo))
            {
                --iconInfo.refCount;
                // At count 0 the id leaves the dictionary. If it was still waiting, its queue
                // entry stays and RePosition later skips it, because the lookup fails.
                if (iconInfo.refCount == 0)
                {
                    mUsedIconInfoDic.Remove(iconId);
                    // Only a shown icon returns its sprite and triggers a relayout, which may hand
                    // that sprite to a waiting id.
                    if (iconInfo.isShowing)
                    {
                        NGUITools.SetActiveSelf(iconInfo.icon.cachedGameObject, false);
                        mIconStack.Push(iconInfo.icon);
                        RePosition();
                    }
                }
            }
        }
    }

    void RePosition()
    {
        mDirty = true;
        // Stops when either the queue or the pool runs out. The isShowing check also skips a
        // second queue entry for an id that was removed and then activated again.
        while (mWaitingIconIdQueue.Count > 0 && mIconStack.Count > 0)
        {
            string iconId = mWaitingIconIdQueue.Dequeue();
            IconInfo iconInfo;
            if (mUsedIconInfoDic.TryGetValue(iconId, out iconInfo) && !iconInfo.isShowing)
            {
                iconInfo.icon = mIconStack.Pop();
                iconInfo.icon.spriteName = iconId;
                NGUITools.SetActiveSelf(iconInfo.icon.cachedGameObject, true);
                iconInfo.isShowing = true;
            }
        }

        List<IconInfo> iconInfoList = new List<IconInfo>();
        foreach (var kv in mUsedIconInfoDic)
        {
            IconInfo iconInfo = kv.Value;
            if (iconInfo.isShowing)
            {
                iconInfoList.Add(iconInfo);
            }
        }
        iconInfoList.Sort();
        if (iconInfoList.Count > 0)
        {
            float iconWidth = this.iconWidth;
            float iconHeight = this.iconHeight;
            int firstLineCount;
            int secondLineCount;
            if (iconInfoList.Count > mMaxIconCountInLine)
            {
                firstLineCount = mMaxIconCountInLine;
                secondLineCount = iconInfoList.Count - mMaxIconCountInLine;
            }
            else
            {
                firstLineCount = iconInfoList.Count;
                secondLineCount = 0;
            }
            float halfIconWidth = iconWidth * 0.5f;
            // Each row is centred on 0. Example: a pool of 8 with six icons 40 wide puts the first
            // row at -60, -20, 20 and 60, and the second row of two at -20 and 20.
            float firstLineStartX = -(iconWidth * firstLineCount) * 0.5f + halfIconWidth;
            float secondLineStartX = -(iconWidth * secondLineCount) * 0.5f + halfIconWidth;
            Vector3 pos = new Vector3(0, 0, 0);
            int iconIndex = 0;
            float nextX = firstLineStartX;
            foreach (IconInfo icon in iconInfoList)
            {
                pos.x = nextX;
                icon.icon.cachedTransform.localPosition = pos;
                ++iconIndex;
                // After half the pool, placement moves to the second row, one pixel more than an
                // icon's height higher.
                if (iconIndex == mMaxIconCountInLine)
                {
                    nextX = secondLineStartX;
                    pos.y = iconHeight + 1;
                }
                else
                {
                    nextX += iconWidth;
                }
            }
            // The whole HUD is active only while at least one icon is shown.
            if (!mCachedGameObj.activeSelf)
            {
                mCachedGameObj.SetActive(true);
            }
        }
        else
        {
            if (mCachedGameObj.activeSelf)
            {
                mCachedGameObj.SetActive(false);
            }
        }
    }

    public void Clear()
    {
        // Resets the counter, dictionary and queue, hides every sprite and returns all of them to
        // the stack.
        if (mDirty)
        {
            mOrder = 0;
            mCachedGameObj.SetActive(false);
            mUsedIconInfoDic.Clear();
            mWaitingIconIdQueue.Clear();
            mIconStack.Clear();
            foreach (UISprite icon in iconArr)
            {
                NGUITools.SetActiveSelf(icon.cachedGameObject, false);
                mIconStack.Push(icon);
            }
            mDirty = false;
        }
    }
}
