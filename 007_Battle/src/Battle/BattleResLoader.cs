using UnityEngine;

namespace Battle
{
    public enum AudioSourceType
    {
        EffectSound,
        ModelSound, // 和EffectSound的是一种类型，独立管理，以便在双排传言情况下不干扰另一个team的背景音乐
        BkgMusic,
        /// <summary>
        /// _COUNT is the number of audio source kinds and must stay last.
        /// </summary>
        _COUNT,
    }

    /// <summary>
    /// finish is true on the last call, when progress should be 1.
    /// </summary>
    public delegate void BattleResLoadingDelegate(float progress, bool finish);//此 进度 是[0~1] 单进度条 用以表现 技能跑进度条

    public delegate void FinishDelegate(object userData);
}
