using UnityEngine;

namespace Battle
{
    /// <summary>
    /// 与输入协议字段不同的特效综合信息类
    /// </summary>
    public class BattleEffectInfo
    {
        /// <summary>
        /// 送给射击源的特效
        /// </summary>
        public int actorId;                        // 附着的人

        /// <summary>
        /// 送给被射击目标的特效
        /// </summary>
        public bool useDestPos;                    // 使用目的位置
        /// <summary>
        /// Read only when useDestPos is true; otherwise destActorId and destCamp pick the target.
        /// </summary>
        public Vector3 destPos;                    // 目的1
        /// <summary>
        /// destPos的模式为场景模式，场景特效有个旋转角度
        /// </summary>
        public float rotAngleWhenSceneEffect;

        public int destActorId;
        public Camp destCamp;

        public bool onlyRunOneInOneActor;

        // 特效开始时的配置参数
        public EffectStartConfig effectStartCfg = new EffectStartConfig();

        // 特效结束时的配置参数
        public EffectDestConfig effectDestCfg = new EffectDestConfig();
    }
}
