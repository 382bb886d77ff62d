/*
 * Holds per-battle report state in a lazily created singleton: the art scene reference, a debug
 * flag, whether a fight report exists, three replay, clear and destroy callbacks, and the scene
 * resource info. Clear returns all of it to its empty state.
 */
using System;
using UnityEngine;

namespace Battle
{
    /// <summary>
    /// 战报数据业务类
    /// </summary>
    public class BattleDataTable
    {
        // 战斗场景资源加载代理
        public BattleResLoadingDelegate battleResLoadingEvent;

        // 战斗场景资源的引用信息
        public string artScene;

        // 战斗内部调试代码，与后端无关，与鼠标器UI按钮相关
        public int debugFlag;

        //战报是否已经存在
        public bool fightReportExist;

        public delegate void ReplayDelegate();
        public ReplayDelegate replayDelegate;

        public delegate void ClearDelegate();
        public ClearDelegate clearDelegate;

        public delegate void DestroyDelegate();
        public DestroyDelegate destoryDelegate;

        //场景与角色特效资源引用信息
        public BattleSceneResInfo battleSceneInfo = new BattleSceneResInfo();

        #region 单体模式
        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private BattleDataTable( )
        {
            fightReportExist = false;
        }
        private static BattleDataTable msInstance = null;
        public static BattleDataTable Instance
        {
            get
            {
                // Created on first access and then kept; Clear never discards it.
                if (msInstance == null)
                {
                    msInstance = new BattleDataTable( );
                }
                return msInstance;
            }
        }
        #endregion

        // 清除静态数据
        public void Clear()
        {
            // battleSceneInfo is emptied in place rather than replaced, so anyone holding this
            // object still holds it after Clear.
            battleSceneInfo.Clear();

            battleResLoadingEvent = null;
            artScene = String.Empty;
            debugFlag = 0; fightReportExist = false;
            replayDelegate = null; clearDelegate = null; destoryDelegate = null;
        }
    }
}
