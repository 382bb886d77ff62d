/*
 * Holds a single effect asset id, set once by the constructor and read by whoever keeps this
 * entry.
 */
using UnityEngine;

namespace Battle
{
    /// <summary>
    /// 这个数据表与bild文件等级对应
    /// ID相同的效果即使换了level照样要使用先前加载的数据
    /// 若自己加载，而不使用该数据表，可能同一回合被加载2份
    /// </summary>
    public class BattleEffectResInfo
    {    
        public string effectAssetId;          // 子弹路径和名字

        public BattleEffectResInfo(string effectAssetID)
        {
            effectAssetId = effectAssetID;
        }
    }
}
