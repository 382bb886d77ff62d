/*
 * Shows a count as a row of sprite lights and animates increases one light at a time. SetCount
 * queues each request as an Oper, and ExecuteOneOperInQueue drains the queue. Decreases and
 * requests without effect are applied at once, and the method then recurses to the next request.
 * An increase with effect schedules one Timer delay per new light, 0.25 s apart; each callback
 * lights the next sprite and plays its ScaleDown effect. After the last light, one more 0.25 s
 * delay resumes the queue, while mExecutingOper makes new requests wait. onInit must run first,
 * since it creates the queues.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Battle
{
    public class AngryHud : EntBase
    {
        public UISprite[] elemArr;      // 清空怒气的时候, 界面要隐藏, 所以这个地方对象池的Active先不要改换
        /// <summary>
        /// Matches elemArr index for index; it is filled in onInit and used to play the effect on
        /// the light just turned on.
        /// </summary>
        private ScaleDown[] mElemScaleDownArr;

        // 当前数量
        private int mCurCount;      // 场景中标记的数量
        // 操作请求队列
        private Queue<Oper> mOperQueue;
        // 加入过程中生成的 Delay Id 队列
        private Queue<int> mDelayIdQueue;
        // Delay 操作之间的歇顿 -- 全局只允许一个
        private int mIntervalDelayId;
        // 是否正在执行Delay队列内的操作, 如果是请求应该放入请求队列, 否则可以直接执行
        private bool mExecutingOper;
        // 是否正在关闭特效, 关闭特效会让Delay队列停止执行
        private bool mIsTryingToCloseEffect;

		/// <summary>
		/// Puts the queue and flag state into one string for logging.
		/// </summary>
		private string GetDebugStr()
		{
			return string.Format("mCurCount={0},mOperQueue.Count={1},mExecutingOper={2},mIsTryingToCloseEffect={3}" ,mCurCount,mOperQueue.Count,mExecutingOper,mIsTryingToCloseEffect);
		}

        protected override void onInit()
        {
			Debug.LogWarning(string.Format("Called onInit, instanceId={0}" , GetInstanceID()));
			
            // 初始化变量
            mCurCount = 0;
            mOperQueue = new Queue<Oper>();
            mDelayIdQueue = new Queue<int>();
            mIntervalDelayId = 0;
            mExecutingOper = false;
            mIsTryingToCloseEffect = false;

            // 里面的节点全部备份, 先行隐藏, 以此确保里面的节点是可以读取的
            int elemCount = elemArr.Length;
            // Each sprite is expected to carry a ScaleDown component, because
            // onOneDelayFinishBeforeAdd calls TakeEffect on it.
            mElemScaleDownArr = new ScaleDown[elemCount];
            for (int i = 0; i < elemCount; i++)
            {
                mElemScaleDownArr[i] = elemArr[i].GetComponent<ScaleDown>();
                // Every light starts hidden so the display agrees with mCurCount = 0.
                elemArr[i].cachedGameObject.SetActive(false);
            }
        }

        protected override void onRelease()
        {
        }

        #region 外部属性
        public int depth
        {
            set
            {
                foreach (UISprite elem in elemArr)
                {
                    elem.depth = value;
                }
            }
        }

        #endregion

        #region 外部接口

        public void SetCount(int count, bool effect)
        {
            // 放入队列
            mOperQueue.Enqueue(new Oper(count, effect));

            // 如果没有在处理队列内的操作, 那么应该对请求进行响应, 否则不需要任何处理, 等队列执行完即可
            if (!mExecutingOper)
            {
                // Passes null because this method has the same signature as the Timer callbacks,
                // which also call it.
                ExecuteOneOperInQueue(null);
            }
        }

        public void OpenEffect()
        {
            mIsTryingToCloseEffect = false;
        }

        public void CloseEffect()
        {
            // Set before the delays are stopped, so any callback that still runs skips TakeEffect
            // and later requests take the instant branch.
            mIsTryingToCloseEffect = true;
            // 干掉这些Delay, 直接定位到至下状态
            while (mDelayIdQueue.Count > 0)
            {
                int id = mDelayIdQueue.Dequeue();
                Timer.Instance.StopDelay(id, true);
            }
            // Also stops the pause that would have resumed the queue.
            Timer.Instance.StopDelay(mIntervalDelayId, true);
        }

        #endregion

        #region 内部接口
        /// <summary>
        /// 操作队列内的第一个
        /// </summary>
        private void ExecuteOneOperInQueue(object userData)
        {
            if (mOperQueue.Count > 0)
            {
                Oper oper = mOperQueue.Dequeue();
                // The animated path is taken only when the request asks for an effect and
                // CloseEffect has not been called since the last OpenEffect.
                if (oper.effect && !mIsTryingToCloseEffect)
                {
                    // 加
                    if (mCurCount < oper.count)
                    {
                        // While set, SetCount only enqueues, and the queue resumes from
                        // onIntervalFinish.
                        mExecutingOper = true;

                        float timeOffset = 0.0f;
                        // Schedules one delay per missing light. For example, mCurCount 2 and
                        // target 5 gives delays at 0, 0.25 and 0.5 s, each carrying 5 as userData.
                        for (int i = mCurCount; i < oper.count; i++)
                        {
                            // 一次的时间
                            int delayId = Timer.Instance.StartDelay(timeOffset, true, onOneDelayFinishBeforeAdd, oper.count);
                            mDelayIdQueue.Enqueue(delayId);

                            timeOffset += 0.25f;
                        }
                    }
                    // 减
                    else if (mCurCount > oper.count)
                    {
                        // Decreases are never animated, even when an effect is requested.
                        mExecutingOper = false;
                        for (int i = oper.count; i < mCurCount; i++)
                        {
                            // 隐藏
                            elemArr[i].cachedGameObject.SetActive(false);
                        }
                        mCurCount = oper.count;

                        // Recursion drains back-to-back instant requests in one call, one stack
                        // frame per request.
                        ExecuteOneOperInQueue(null);
                    }
                    else
                    {
                        mExecutingOper = false;
                        ExecuteOneOperInQueue(null);
                    }
                }
                else
                {
                    if (mCurCount < oper.count)
                    {
                        for (int i = mCurCount; i < oper.count; i++)
                        {
                            // 先亮灯
                            elemArr[i].cachedGameObject.SetActive(true);
                        }
                    }
                    else if (mCurCount > oper.count)
                    {
                        mExecutingOper = true;
                        for (int i = oper.count; i < mCurCount; i++)
                        {
                            // 再关灯
                            elemArr[i].cachedGameObject.SetActive(false);
                        }
                    }

                    mCurCount = oper.count;
                    mExecutingOper = false;
                    ExecuteOneOperInQueue(null);
                }
            }
            else
            {
                mExecutingOper = false;
            }
        }

        private void onOneDelayFinishBeforeAdd(object userData)
        {
            // The boxed target count given to StartDelay, used to detect the last light.
            int count = (int)userData;

            // 前半部分: 先亮一个灯
            elemArr[mCurCount].cachedGameObject.SetActive(true);
            // 再启动特效
            if (!mIsTryingToCloseEffect)
            {
                mElemScaleDownArr[mCurCount].TakeEffect();
            }
            // 灯数+1
            mCurCount++;

            // 如果达到最大, idealCount, 直接 onIntervalFinish
            if (mCurCount == count)
            {
                // The id is kept so CloseEffect can stop this pause.
                mIntervalDelayId = Timer.Instance.StartDelay(0.25f, true, onIntervalFinish, null);
            }
        }

        private void onIntervalFinish(object userData)
        {
            ExecuteOneOperInQueue(null);
        }

        #endregion

        public int count
        {
            // Sets the lights directly, bypassing the queue and without changing mCurCount.
            set
            {
                // 当大于9的时候, 全亮,红色
                if (value > 9)
                {
                    // Above 9, every element is lit and red, including any beyond the ninth.
                    foreach (UISprite elem in elemArr)
                    {
                        elem.cachedGameObject.SetActive(true);
                        elem.color = Color.red;
                    }
                }
                else
                {
                    // 1-3档黄色
                    Color color;
                    if (value >= 1 && value <= 3)
                    {
                        color = Color.yellow;
                    }
                        // 4-6档橙色
                    else if (value >= 4 && value <= 6)
                    {
                        // Halfway between yellow and red gives orange. For example, value 5 lights
                        // sprites 0 to 4 in orange and hides sprites 5 to 8.
                        color = Color.Lerp(Color.yellow, Color.red, 0.5f);
                    }
                        // 7-9档红色	
                    else if (value >= 7 && value <= 9)
                    {
                        color = Color.red;
                    }
                    else
                    {
                        // A value of 0 or below lights nothing, so this color is never shown.
                        color = Color.red;
                    }

                    int i = 0;

                    for (; i < value; i++)
                    {
                        elemArr[i].cachedGameObject.SetActive(true);
                        elemArr[i].color = color;
                    }

                    // Hides up to index 8, so elemArr needs at least 9 entries.
                    for (; i < 9; i++)
                    {
                        elemArr[i].cachedGameObject.SetActive(false);
                    }
                }
            }
        }

        #region 辅助类定义

        /// <summary>
        /// One queued request: the target light count and whether to animate the increase.
        /// </summary>
        private class Oper
        {
            public int count;
            public bool effect;

            public Oper(int theCount, bool theEffect)
            {
                count = theCount;
                effect = theEffect;
            }
        }

        #endregion
    }

}
