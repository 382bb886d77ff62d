/*
 * Drives a spawned effect object through its lifetime and an optional flight to a target point.
 * Init records the lifetime and a destroy callback and must run before MoveTo, which reads the
 * cached transform. MoveTo precomputes a straight-line or parabolic path, and Update then advances
 * the position each frame from the elapsed Time.time. When the lifetime runs out or a flight ends,
 * the effect destroys its own game object through DoDestroy. UnInit clears the flags so Init can
 * run again.
 */
using UnityEngine;
using System;


namespace Battle
{
    [Serializable]
    public class BattleEffect : MonoBehaviour
    {
        // 时间事件消息列表
        public TimeEvent[] timeEventArr;

        private  bool mIsForever;            // 特效是否会永久存在	
        private  float mFinishTime;          // 特效需要存在的时间单位为秒
        private  bool mFinished;             // 内部用，表示时间是否到了，防止下一帧进来多次判断	
        protected Transform mCachedTransorm;

        // 特效生命结束或移动结束代理
        public delegate void EffectDestroyDelegate(BattleEffect effect, System.Object userData);
        EffectDestroyDelegate mEffectDestroyDel;
        System.Object mDestroyUserData;

        // 特效从A点移动到B点的代理
        public delegate void EffectMoveFinishDelegate(BattleEffect effect, System.Object userData);
        public event EffectMoveFinishDelegate effectMoveFinishEvent;

        // 特效自降移动
        bool mIsMoving = false;
        MoveMode mMoveMode;
        System.Object mMovingUserData;      // 发射完成User数据
        Vector3 mForwardSpeedVec3;          // 速度矢量分解中的方向速度矢量f
        Vector3 mNormForward;               // 普通的从起点指向终点方向
        float mAccY;                        // 重力
        float mInitYSpeed;                  // y方向初始速度
        Vector3 mMovingStartPos;            // 开始动作位置
        Vector3 mMovingTranslate;           // 开始动作位置减去原始位置, 为避免重复Alloc, 需要解释这个向量的时候, 直接使用他赋值给另外的变量 
        float mMovingTotalTimeSpan;         // 动作时间跨度
        float mMovingStartTime;             // 动作时间
        bool mInited = false;               // 是否已初始化
        Vector3 mTmpVec3 = Util.zeroVec3;   // 非线性运动使用的临时向量, 为了避免每帧Alloc, 在脚本中使用这个向量

        /// <param name="lifeTime">生命长度</param>
        /// <param name="isForever">永久性</param>
        /// <param name="del">销毁时回调</param>
        /// <param name="effectDestroyUserData">销毁时回调数据</param>
        public void Init(float lifeTime, bool isForever, EffectDestroyDelegate del, System.Object effectDestroyUserData )
        {
            // A second Init is ignored until UnInit clears mInited, so the lifetime and callback
            // keep their first values.
            if ( mInited )
            {
                return;
            }
            mIsForever = isForever;

            // For a forever effect mFinishTime is left as it was, since Update never reads it in
            // that case.
            if ( !isForever )
                mFinishTime = Time.time + lifeTime;

            mFinished = false;
            mCachedTransorm = transform;
            mIsMoving = false;
            mEffectDestroyDel = del;
            mDestroyUserData = effectDestroyUserData;
            mInited = true;
        }


        void Update()
        {
            // 未初始化
            if ( !mInited )
                return;

            // 已经完成一次LifeFinish
            if ( mFinished ) 
                return;

            bool needCalMove = false;
            // 恩，首先是看Effect的生命周期是否结束了
            float curTime = Time.time;
            // Lifetime is checked before movement: if it expires mid-flight, the effect is
            // destroyed through the life path and effectMoveFinishEvent is never raised.
            if ( mIsForever ) 
                needCalMove = true;
            else if ( curTime > mFinishTime )
            {
                // 如果没有永久性, 而且时间也到了, 那么就是LifeFinish
                EffectLifeFinish();
                mFinished = true;             
                needCalMove = false;
            }
            else
                needCalMove = true;

            if ( needCalMove && mIsMoving )
            {
                switch ( mMoveMode )
                {
                    case MoveMode.StraightLine:
                        {
                            // Fraction of the flight elapsed. For example, 10 units at speed 5
                            // give a 2 s span, so 1 s after the start lerp is 0.5 and the effect
                            // sits halfway.
                            float lerp = ( curTime - mMovingStartTime ) / mMovingTotalTimeSpan;
                            if ( lerp < 1.0f )
                            {
                                mCachedTransorm.position = mMovingStartPos + mMovingTranslate * lerp;
                            }
                            else
                            {
                                mIsMoving = false;
                                mCachedTransorm.position = mMovingStartPos + mMovingTranslate;
                            }
                            break;
                        }

                    case MoveMode.Parabola:
                        {
                            float t = curTime - mMovingStartTime;
                            // Clamping t to the span makes the final frame land exactly on the
                            // target computed in MoveTo.
                            if ( t >= mMovingTotalTimeSpan )
                            {
                                t = mMovingTotalTimeSpan;
                                mIsMoving = false;
                            }

                            // Vertical offset comes from constant acceleration, and the horizontal
                            // offset grows linearly with the forward velocity, so the path is a
                            // parabola in the vertical plane through start and destination.
                            float y = mInitYSpeed * t + 0.5f * mAccY * t * t;
                            Vector3 verticalOffset = mForwardSpeedVec3 * t;
                            mTmpVec3.Set( 0.0f, y, 0.0f );
                            mTmpVec3 += verticalOffset;
                            mCachedTransorm.position = mMovingStartPos + mTmpVec3;

                            // 速度方向 
                            float yCompNewSpeed = mInitYSpeed + mAccY * t;
                            Vector3 yDirVelocVec = Util.upVec3 * yCompNewSpeed;
                            Vector3 newVeloc = mForwardSpeedVec3 + yDirVelocVec;
                            // Faces the effect along its current velocity, the time derivative of
                            // the position above, so a projectile turns nose-down as it falls.
                            mCachedTransorm.rotation = Quaternion.LookRotation( newVeloc.normalized );

                            break;
                        }
                    default:
                        break;
                }

                // Both move modes clear mIsMoving on their last frame. The event fires before
                // destruction, and DoDestroy(true) then also calls the destroy callback, so code
                // listening to both gets two calls.
                if ( !mIsMoving )
                {
                    if ( effectMoveFinishEvent != null )
                    {
                        // 调用回调函数
                        effectMoveFinishEvent( this, mMovingUserData );                        
                    }
                    EffectMoveFinish();
                }
            }
        }

        // 恢复未初始化的状态
        public void UnInit()
        {
            if ( !mInited )
            {
                return;
            }
            // Clears only the state flags. Lifetime, callbacks and event subscribers stay until
            // the next Init overwrites the callbacks.
            mIsMoving = false;
            mFinished = false;
            mInited = false;
        }

        public void DoDestroy( bool callBackDestroyDelegate )
        {
            if ( callBackDestroyDelegate && mEffectDestroyDel != null )
            {
                // 调用回调函数
                mEffectDestroyDel( this, mDestroyUserData );
            }

            // Detaching first takes the effect out of its parent's hierarchy at once, because
            // Object.Destroy only removes the object at the end of the frame.
            if ( mCachedTransorm != null )
            {
                // 先把父亲的结点重设为空
                mCachedTransorm.parent = null;
            }

            // 再删除自己
            UnityEngine.Object.Destroy( gameObject );
        }

        private void EffectLifeFinish()
        {
            DoDestroy( true );
        }

        private void EffectMoveFinish()
        {
            DoDestroy( true );
        }


        /// <summary>
        /// Requires Init to have cached the transform, and throws if a move is already running.
        /// speed is in units per second along the launch direction, and angleLerp is used only by
        /// Parabola.
        /// </summary>
        public void MoveTo( Vector3 destPos, MoveMode moveMode, float speed, float angleLerp, System.Object userData )
        {
            if ( mIsMoving )
            {
                throw new UnityException( "Is Moving" );
            }

            mMoveMode = moveMode;
            mMovingStartTime = Time.time;
            mMovingStartPos = mCachedTransorm.position;
            mMovingTranslate = destPos - mMovingStartPos;

            switch ( moveMode )
            {
                case MoveMode.StraightLine:
                    {
                        Vector3 normMovingTranslate = mMovingTranslate.normalized;
                        mCachedTransorm.rotation = Quaternion.LookRotation( normMovingTranslate );
                        mMovingTotalTimeSpan = mMovingTranslate.magnitude / speed;
                        break;
                    }
                case MoveMode.Parabola:
                    {
                        /**
                          注意这里采用了新的算法, 魔兽里的算法是: 速度y方向:x方向 = 2:x，在魔兽里x等于2.55f
                          而老的算法是击中目标时的速度大小固定的，已经废弃不用
                         */

                        #region 新的算法

                        // 速度方向 
                        Vector3 normMovingTranslateXZPlane = mMovingTranslate;
                        normMovingTranslateXZPlane.y = 0.0f;
                        mNormForward = normMovingTranslateXZPlane.normalized;
                    
                        // 向角度偏移中间插值方向的向量
                        Vector3 offsetAngleLerpDirVeloc = Vector3.Lerp( mNormForward, Util.upVec3, angleLerp );
                        // angleLerp 0 aims along the ground and 1 aims straight up; Lerp clamps
                        // values outside that range. For example, 0.5 gives a 45-degree elevation
                        // after normalizing.
                        offsetAngleLerpDirVeloc.Normalize();
                        // 射击方向，即发射该抛物线的轨迹时，抛物线的枪口的方向
                        mCachedTransorm.rotation = Quaternion.LookRotation( offsetAngleLerpDirVeloc );
                        
                        // 子弹的初始速度是射击方向向量与speed相乘
                        Vector3 initShootingVeloc = offsetAngleLerpDirVeloc * speed;
                        // 初始速度在水平面向量上的投影mCurForward
                        float witchIsMForwardSpeedMag = Vector3.Dot( initShootingVeloc, mNormForward );               
                        // 初始速度在竖直方向的投影，这里假设射击出去的方向不是竖直向上或向下   
                        mInitYSpeed = Vector3.Dot( initShootingVeloc, Util.upVec3 );
                        // 速度mCurForward方向上的向量
                        mForwardSpeedVec3 = mNormForward * witchIsMForwardSpeedMag;

                        // 计算整个射击过程的持续时间：
                        // 水平面上的移动距离除以水平方向的速度
                        mMovingTotalTimeSpan = normMovingTranslateXZPlane.magnitude / witchIsMForwardSpeedMag;

                        //计算重力加速度
                        float yMovingSpan = mMovingTranslate.y;
                        // The acceleration is solved so the arc ends at the destination height,
                        // from dy = v0*T + 0.5*a*T*T. For example, speed 10 at 45 degrees gives
                        // 7.07 horizontal and vertical speed. 14.14 units of ground distance then
                        // take T = 2 s, and with dy = 0 this yields a = -7.07, so the effect lands
                        // level with its start.
                        mAccY = ( yMovingSpan / mMovingTotalTimeSpan - mInitYSpeed ) / ( 0.5f * mMovingTotalTimeSpan );

                        #endregion
                        break;
                    }
                default:
                    break;
            }
            // Setting mIsMoving last arms Update; the user data is handed to effectMoveFinishEvent
            // on arrival.
            mMovingUserData = userData;
            mIsMoving = true;
        }
    }
}
