using System;
/// <summary>
/// 时间点事件
/// </summary>
namespace Battle
{
    /// <summary>
    /// Serializable so it can be loaded from actor data.
    /// </summary>
    [Serializable]
    public class TimeEvent
    {
        /// <summary>
        /// 事件Id
        /// </summary>
        public string eventId;
        /// <summary>
        /// 距离开始的时间,单位：ms
        /// </summary>
        public float timeSinceStart;
    }

    [Serializable]
    public class AtkTimeEvent : TimeEvent
    {
        /// <summary>
        /// 攻击时的触发方向和幅度
        /// </summary>
        public float atkImpulse;
    }
}
