/*
 * Serializable container for the scripted tutorial. Each Segment names the report and round that
 * trigger it, a skill slot, a delay and a text key, and BattleGuideMgr looks segments up by report
 * and round index.
 */
using UnityEngine;
using System;

namespace Battle
{
    public class BattleGuide : MonoBehaviour
    {
        [Serializable]
        public class Segment
        {
            #region 以下赋值是由bytes文件提供的
            // 触发报告序号
            public int triggerReportIdx = 0;
            // 触发回合序号
            public int triggerRoundIdx = 0;
            /// <summary>
            /// 0代表自动技能，1代表第一个技能，2代表第二个技能，3代表第三个技能
            /// </summary>
            public int skillIdx = 0;

            // 少侠的气泡在某个时间上播放，很难给出建议的数值，反正就比1.7大一点点吧
            public float delayTime;         
            #endregion

            #region 以下数据是由池里动态获取
            /// <summary>
            /// 显示的文字
            /// </summary>
            public string languageId;
            #endregion
        }

        // 教学段落列表
        public Segment[] segmentArr = null;
    }
}
