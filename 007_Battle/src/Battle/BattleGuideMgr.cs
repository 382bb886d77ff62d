/*
 * Lazily created singleton that loads the strict tutorial and an optional tip guide through
 * Resources.Load and hands them out. The load methods must run before the getters return anything
 * but null.
 */
using UnityEngine;

namespace Battle
{
    public class BattleGuideMgr
    {
        #region 单体模式
        private BattleGuideMgr()
        {
            mBattleGuide = null;
            mGuideTip = null;
        }

        private static BattleGuideMgr msInstance = null;

        public static BattleGuideMgr Instance
        {
            get
            {
                if ( msInstance == null )
                {
                    msInstance = new BattleGuideMgr();
                }
                return msInstance;
            }
        }
        #endregion

        public void LoadStrictGuide()
        {
            // 战斗加载时会读取该文件
            // 该类是数据容器类，里面有若干个Segment类对象
            mBattleGuide = Resources.Load<BattleGuide>( "BattleGuide" );
        }
        /// <summary>
        /// 主动引导资源id
        /// </summary>       
        public void LoadTipGuide( string tipGuideId )
        {
            mGuideTip = Resources.Load<GuideTip>( tipGuideId );
        }

        /// <summary>
        /// Returns the first segment whose report and round indices both match, scanning in array
        /// order. Returns null if nothing is loaded or nothing matches.
        /// </summary>
        public BattleGuide.Segment GetStrictGuideSegment( int reportIdx, int roundIdx )
        {
            if ( mBattleGuide != null )
            {
                foreach ( BattleGuide.Segment seg in mBattleGuide.segmentArr )
                {
                    if ( seg.triggerReportIdx == reportIdx && seg.triggerRoundIdx == roundIdx )
                    {
                        return seg;
                    }
                }
            }

            return null;
        }

        public GuideTip GetTipGuide()
        {
            return mGuideTip;
        }

        /// <summary>
        /// 新手教程
        /// </summary>
        private BattleGuide mBattleGuide;

        /// <summary>
        /// 主动引导
        /// </summary>
        private GuideTip mGuideTip;
    }
}
