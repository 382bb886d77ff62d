/*
 * Keeps battle-wide state in static fields shared by the battle code: mode flags, report counters,
 * a set of allowed action flags, a queue of deferred manual-UI operations, the table of skill
 * elements that forbid main-actor skills, and a permutation of lightmap indices. Init must run
 * first, since it builds the dictionaries and the queue that Reset and Release clear. Reset clears
 * per-round flags and queues. Release also zeroes the counters, empties the effect-name table and
 * clears sceneId. Queued UI operations are either dequeued one at a time by
 * ModifyManualUIOperQueue or all applied at once by ExecuteRemainManualUIOperInQueue.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using UnityEngine;

namespace Battle
{
    /// <summary>
    /// 存储一，哟啊用一用的全局变量，草草了事的代码，减轻可读性
    /// </summary>
    public static class BattleGlobal
    {
        // 人物头顶伤害恢复字符类型映射表
        public static Dictionary<uint, int> propTypeThatShowPercentDic = null;

        public static float screenNguiWidth;

        // debug:打开真实级增量流程过程记录
        public static bool isInReplayMode = false;

        // 发动主角技能时，整屏动作描述处在庆贺过程中
        public static bool isInCelebrate = false;

        // 主角积分章节流程已经开始
        public static bool isInStoryLine = false;

        // 退出主角积分章节流程中
        public static bool isExitingStoryLine = false;

        // [临时]当前战斗是否是在一个客户端中进行的
        // 本地客户端战斗感觉自己战斗速度变快是因为战报的项目数少了一半
        public static bool isLocalClientFight;

        // [临时]为了制作固定比例的战斗数据，用的字段
        public static bool isShowJumpBtn;

        // [临时] 是否在选择主角积分章节中
        public static bool isChoosingMainActorScene = false;

        // Divisor of the per-100000 rates in the skill table (Skill.CameraRate).
        public const float CONST_FLOAT_100000 = 100000f;

         // 剧情的进展状态
        public static int plotIdx;
        /// <summary>
        /// Total number of reports and the index of the one being played. Both go back to 0 in Init
        /// and Release but not in Reset.
        /// </summary>
        public static int reportCount = 0;
        public static int curReportIdx = 0;

        /// <summary>
        /// 在最后一个战报的生效后，敌方的残余数量
        /// </summary>
        public static int enemyRemainCountInLastReport = 0;
        /// <summary>
        /// 自己这边的残留残余
        /// </summary>
        public static int selfRemainCount = 0;

        //不允许动作的flag
        static Dictionary<int, int> msAllowActionFlagDic = null;

        //特效名称和特效资源的字符串映射表
        public static StringDictionary effectNameAndResNameDic = null;

        /// 标记队例，用于信息提示面板特殊处理， 这个回合发生了集体动作描述，主角集体动作描述，
        /// 以及硬直等流程后，第一个回合触发操作按钮的特殊处理
        static Queue<CallManualUIOper> mCallManualUIOperQueue;

        #region 这些数据原来是在DataCenter中的。现在通过输入数据得到。

        /// <summary>
        /// One deferred UI operation. The type of operData depends on operType, as
        /// ExecuteRemainManualUIOperInQueue casts it.
        /// </summary>
        public class CallManualUIOper
        {
            public int id;
            public CallManualUIOperType operType;
            public System.Object operData;

            public CallManualUIOper(int theId, CallManualUIOperType theOperType, System.Object theOperData)
            {
                id = theId; operType = theOperType; operData = theOperData;
            }

            /// <summary>
            /// Formats as id_type, for example 7_ChangeAnger, for log output.
            /// </summary>
            public override string ToString()
            {
                return String.Format("{0}_{1}", id, operType);
            }
        }

        /// <summary>
        /// 字符串，战场序列名，技能被使用时，push进去， 演完后被销毁
        /// </summary>
        public static string sceneId;

        /// <summary>
        /// 关卡id
        /// </summary>
        public static uint mLevelID = 0;

        // 当前正在显示的行动回合
        public static int RoundIndex = 0;

        // 正在运行的Action数组
        // 用与刷新时删除激发技能，和暗化所有botton
        public static Dictionary<int, Action> runningActionsDic = null;
        public static bool recordRunningActions = false;

        static public bool debug_JumpBtnClicked = false;

        public enum CallManualUIOperType
        {
            NotifyStartSkill = 0,           // 没什么意义，notifyMainActorStartActing内部实现的流程
            NotifyFinishSkill = 1,          // 该行动的国主角部分完成的时候，更新暗化图标以行动回合什
            ChangeAnger = 2,                // 改变怒气的数字, 时序信息标记中的效果会引起主角怒气变化
            ChangeSkillMaskCount = 3,       // 改变技能图标的暗化计数, 时序信息标记中的效果会引起技能暗化计数刷新
            ChangeDieStatus = 4,//真死 通过时序信息交互动作描述执行后消除
        }     
        #endregion

        #region 刷新在以上三个缓存之外的缓存项目的方法
        /// <summary>
        /// Must run before Reset, Release or any flag or queue method, all of which assume the
        /// collections built here exist. Calling it again rebuilds them empty.
        /// </summary>
        public static void Init()
        {
            // Built only on the first Init; later calls keep the existing table.
            if ( propTypeThatShowPercentDic == null )
            {
                propTypeThatShowPercentDic = new Dictionary<uint, int>();
                propTypeThatShowPercentDic.Add( 10, 0 );
                propTypeThatShowPercentDic.Add( 11, 0 );
                propTypeThatShowPercentDic.Add( 12, 0 );
                propTypeThatShowPercentDic.Add( 13, 0 );
                propTypeThatShowPercentDic.Add( 14, 0 );
                propTypeThatShowPercentDic.Add( 15, 0 );
                propTypeThatShowPercentDic.Add( 28, 0 );
            }

            // For example, a 1920x1080 screen gives 640 * 1.778, about 1138.
            screenNguiWidth = 640f * ( (float)Screen.width / (float)Screen.height );
            isInReplayMode = false;
            isInCelebrate = false;
            isInStoryLine = false;
            isExitingStoryLine = false;
            // Init treats every battle as a local-client fight until other code changes it.
            isLocalClientFight = true;
            plotIdx = -1;
            reportCount = 0;
            curReportIdx = 0; enemyRemainCountInLastReport = 0; selfRemainCount = 0;

            // Key -1 is present after Init, Reset and Release, so IsActionFlagAllowed(-1) is true
            // unless -1 is removed explicitly.
            msAllowActionFlagDic = new Dictionary<int, int>();
            msAllowActionFlagDic.Add( -1, 0 );

            // Ordered by CompareTo, big type first. (2,1) forbids both normal and anger skills;
            // (2,2) and (2,3) forbid only anger skills.
            skillElemThatForbidMainActorSkillDic = new SortedDictionary<SkillElemBigSmallType, ForbidSkillInfo>();
            skillElemThatForbidMainActorSkillDic.Add( new SkillElemBigSmallType( 2, 1 ), new ForbidSkillInfo( true, true ) );
            skillElemThatForbidMainActorSkillDic.Add( new SkillElemBigSmallType( 2, 2 ), new ForbidSkillInfo( false, true ) );
            skillElemThatForbidMainActorSkillDic.Add( new SkillElemBigSmallType( 2, 3 ), new ForbidSkillInfo( false, true ) );
           

            effectNameAndResNameDic = new StringDictionary();

            // Rebuilt by each Init, so operations queued before it are dropped.
            mCallManualUIOperQueue = new Queue<CallManualUIOper>();

            // Cleared before adding because this dictionary is created once when the class loads,
            // and Add would throw on the repeated keys in a second Init.
            battleFontCloseToDic.Clear();
            battleFontCloseToDic.Add( "HurtCrit", 4 );
            battleFontCloseToDic.Add( "Hurt", 4 );
            battleFontCloseToDic.Add( "CureCrit", 4 );
            battleFontCloseToDic.Add( "Cure", 4 );

            willRemoveActorList.Clear();

            runningActionsDic = new Dictionary<int, Action>();
            recordRunningActions = false;
            startSelectSkillModeWhenLocalClientFight = BattleManualLogic.SelectSkillMode.Manual;

            attackerNumber = 0;
        }

        /// <summary>
        /// Clears per-round state only. reportCount, curReportIdx, the remain counts,
        /// isLocalClientFight, the effect-name table and sceneId keep their values.
        /// </summary>
        public static void Reset()
        {
            isInReplayMode = false;
            isInCelebrate = false;
            isInStoryLine = false;
            isExitingStoryLine = false;
            plotIdx = -1;

            // Cleared and re-seeded with -1 so the default flag survives every reset.
            msAllowActionFlagDic.Clear();
            msAllowActionFlagDic.Add( -1, 0 );

            mCallManualUIOperQueue.Clear();

            willRemoveActorList.Clear();

            runningActionsDic.Clear();
            recordRunningActions = false;

            debug_JumpBtnClicked = false;
        }

        /// <summary>
        /// Also zeroes the report counters and empties the effect-name table, but leaves
        /// runningActionsDic and the jump-button debug flag as they are.
        /// </summary>
        public static void Release()
        {
            isInReplayMode = false;
            isInCelebrate = false;
            isInStoryLine = false;
            isExitingStoryLine = false;
            plotIdx = -1;
            reportCount = 0;
            curReportIdx = 0; enemyRemainCountInLastReport = 0; selfRemainCount = 0;

            msAllowActionFlagDic.Clear();
            msAllowActionFlagDic.Add( -1, 0 );

            effectNameAndResNameDic.Clear();
            mCallManualUIOperQueue.Clear();

            // sceneId is set to empty only here; Init and Reset leave it alone.
            sceneId = string.Empty;

            willRemoveActorList.Clear();
        }
        #endregion

        #region 刷新msAllowActionFlagDic的方法
        /// <summary>
        /// Only the key matters; the stored value is always 0.
        /// </summary>
        public static bool IsActionFlagAllowed( int actionFlag )
        {
            return msAllowActionFlagDic.ContainsKey( actionFlag );
        }

        /// <summary>
        /// Duplicates are ignored, so adding a flag twice and removing it once leaves it
        /// disallowed.
        /// </summary>
        public static void AddActionFlagAllowed( int actionFlag )
        {
            if ( !msAllowActionFlagDic.ContainsKey( actionFlag ) )
            {
                msAllowActionFlagDic.Add( actionFlag, 0 );
            }
        }

        public static void RemoveActionFlagAllowed( int actionFlag )
        {
            msAllowActionFlagDic.Remove( actionFlag );
        }

        #endregion
               

        #region 刷新mCallManualUIOperQueue的方法
        /// <summary>
        /// Nothing is queued in replay mode, matching ModifyManualUIOperQueue, which also does
        /// nothing then.
        /// </summary>
        public static void EnManualUIOperQueue( int id, CallManualUIOperType operType, System.Object operData )
        {
            if ( !BattleGlobal.isInReplayMode )
            {
                CallManualUIOper info = new CallManualUIOper( id, operType, operData );
                mCallManualUIOperQueue.Enqueue( info );
            }
        }

        /// <summary>
        /// Removes the oldest entry whatever id and operType are passed. The two arguments appear
        /// only in the error log when the queue is already empty.
        /// </summary>
        public static void ModifyManualUIOperQueue( int id, CallManualUIOperType operType )
        {
            if ( !BattleGlobal.isInReplayMode )
            {
                // Only logs; the dequeue below still happens.
                if ( debug_JumpBtnClicked )
                {
                    Debug.LogError( "(BT11)_In ModifyManualUIOperQueue , debug_JumpBtnClicked == true! isLocalClientFight = " + isLocalClientFight );
                }
                // An empty queue only logs an error, so an unmatched call does not throw.
                if ( mCallManualUIOperQueue.Count > 0 )
                {
                    mCallManualUIOperQueue.Dequeue();
                }
                else
                {
                    Debug.LogError( string.Format( "(BT11)_BattleGlobal.callManualUIOperQueue.Count == 0! param = {0}_{1}\nisLocalClientFight = {2}", 
                        id, operType, isLocalClientFight ) );
                }

            }
        }

        /// <summary>
        /// 有些时候由于表现原因，立刻响应mCallManualUIOperQueue可能会有问题。
        /// 对这些问题，在hurt流程的DoHpTBSMsgToDamageNumber中执行时针对mCallManualUIOperQueue执行modifyManualUIOperQueue
        /// 这里负责执行mCallManualUIOperQueue中剩余的操作
        /// </summary>
        public static void ExecuteRemainManualUIOperInQueue( BattleManualLogic battleManualLogic )
        {
            Debug.LogWarning( "Enter ExecuteRemainManualUIOperInQueue" );
            // Drains the whole queue in FIFO order. Entries already removed by
            // ModifyManualUIOperQueue are not applied here.
            while ( mCallManualUIOperQueue.Count > 0 )
            {
                // Each operData must be boxed as the exact type cast here: uint for ChangeAnger
                // and both Notify types, bool for ChangeDieStatus, and an object[] of two ints for
                // ChangeSkillMaskCount. Unboxing any other type throws InvalidCastException.
                CallManualUIOper outInfo = mCallManualUIOperQueue.Dequeue();
                switch ( outInfo.operType )
                {
                    case BattleGlobal.CallManualUIOperType.ChangeAnger:
                    {                       
                        battleManualLogic.SetAnger( (uint)outInfo.operData );
                        break;
                    }
                    case BattleGlobal.CallManualUIOperType.ChangeDieStatus:
                    {
                        battleManualLogic.SetActorDieStatus((bool)outInfo.operData);
                        break;
                    }
                    case BattleGlobal.CallManualUIOperType.ChangeSkillMaskCount:
                    {
                        // as yields null for a payload that is not an array, and the indexing that
                        // follows then throws.
                        object[] outRef = outInfo.operData as object[];
                        battleManualLogic.AddOrMinusAllSkillMask( (int)outRef[ 0 ], (int)outRef[ 1 ] );
                        break;
                    }
                    case BattleGlobal.CallManualUIOperType.NotifyFinishSkill:
                    {
                        battleManualLogic.NotifyMainActorFinishActing( (uint)outInfo.operData, true ); 
                        break;
                    }
                    case BattleGlobal.CallManualUIOperType.NotifyStartSkill:
                    {
                        battleManualLogic.NotifyMainActorStartActing( (uint)outInfo.operData, true);
                        break;
                    }
                }
            }
        }

        #endregion     

        #region 暗化按钮相关

        /// <summary>
        /// Key type for skillElemThatForbidMainActorSkillDic. SortedDictionary orders and finds
        /// keys through CompareTo, so two separate instances with equal types match the same entry.
        /// </summary>
        public class SkillElemBigSmallType : IComparable<SkillElemBigSmallType>
        {       
            public int bigType = 0;     
            public int smallType = 0; 

            public SkillElemBigSmallType()
            {                
            }

            public SkillElemBigSmallType( int theBigType, int theSmallType )
            {
                bigType = theBigType; smallType = theSmallType;
            }

            /// <summary>
            /// 返回后面具备的大小类型是否小于前面具备的大小类型，都是关于位操作出来的记过，位数越小，值越大
            /// </summary>
            public int CompareTo( SkillElemBigSmallType other )
            {
                // Orders by bigType first, then by smallType. For example, (2,1) compared with
                // (2,3) returns -2.
                if ( bigType == other.bigType )
                {
                    return smallType - other.smallType;
                }
                else
                {
                    return bigType - other.bigType;
                }
            }
        }

        public class ForbidSkillInfo
        {
            public bool forbidNormSkill;
            public bool forbidAngerSkill;

            public ForbidSkillInfo( bool isForbidNormSkill, bool isForbidAngerSkill )
            {
                forbidNormSkill = isForbidNormSkill; forbidAngerSkill = isForbidAngerSkill;
            }
        }

        // 下面的成员数据是固化的，避免动态分配，减低碎片化和GC压力
        // 在独立回合表现中，影响主角头顶提示内容和人物头顶内容的技能
        public static SortedDictionary<SkillElemBigSmallType, ForbidSkillInfo> skillElemThatForbidMainActorSkillDic = null;
        #endregion

        #region 一些magic number
        /// <summary>
        /// Reset to 0 only by Init.
        /// </summary>
        static public int attackerNumber = 0;
        #endregion

        public static BattleManualLogic.SelectSkillMode startSelectSkillModeWhenLocalClientFight;

        /// <summary>
        /// None and FightSpeedNone are the same value, 0. Max is one past the last level,
        /// FightSpeedLV2.
        /// </summary>
        public enum FightSpeedType
        {
            None = 0,
            FightSpeedNone = 0,
            FightSpeedLV1 = 1,
            FightSpeedLV2 = 2,
            Max = 3,
        };

        public static FightSpeedType mFightSpeed = FightSpeedType.FightSpeedNone;

        /// <summary>
        /// Maps each current lightmap slot to the slot it had when InitLightMapIdxArr ran. It stays
        /// null when the scene has no lightmaps.
        /// </summary>
        public static List<int> lightMapInitIdxArr = null;

        public static float nguiScreenHeight;
        
        /// <summary>
        /// 是否被允许更改战斗速度。这个值与《伏魔战纪》的ChangeFightSpeedLv方法的返回值正好相反。
        /// 在《伏魔战纪》里，该方法返回false，表示该方法不允许执行
        /// 因此在《伏魔战纪》里，该方法的执行结果表示是否被允许执行。
        /// 而在本项目里，为了跟名字、更符合语言习惯，解释为是否被引导。
        /// </summary>
        public static bool guideSpeedBtn = false;

        /// <summary>
        /// 为了回放任意速度战报而设置的禁用退出战斗按钮的变量
        /// </summary>
        public static bool disableExitBtn = false;

        /// <summary>
        /// 程序启动时加载的战场摄像机的资源id
        /// </summary>
        public static string battleCameraId;

        /// <summary>
        /// 程序启动时加载的战场spot组资源ID
        /// </summary>
        public static string battleSpotGrpId;

        /// <summary>
        /// 主角技能适合在城门对垒情况下使用
        /// </summary>
        public static bool fightAgainstCityDoor = false;

        /// <summary>
        /// 新加载头顶即将消失的角色的列表
        /// </summary>
        public static List<int> willRemoveActorList = new List<int>();

        /// <summary>
        /// Fills the list with 0..n-1 for the scene's n lightmaps. With no lightmaps, the previous
        /// list, possibly null, is left in place.
        /// </summary>
        public static void InitLightMapIdxArr()
        {
            int lightMapLen = LightmapSettings.lightmaps.Length;
            if ( lightMapLen > 0 )
            {
                lightMapInitIdxArr = new List<int>( lightMapLen );
                for ( int i = 0; i < lightMapLen; i++ )
                {
                    lightMapInitIdxArr.Add( i );
                }
            }
        }

        /// <summary>
        /// Swaps entries only, so the list stays a permutation. For example, with three lightmaps,
        /// SwapLightMapIdx(0, 2) turns [0,1,2] into [2,1,0].
        /// </summary>
        public static void SwapLightMapIdx( int curIdx0, int curIdx1 )
        {
            int tempIdx = lightMapInitIdxArr[ curIdx0 ];
            lightMapInitIdxArr[ curIdx0 ] = lightMapInitIdxArr[ curIdx1 ];
            lightMapInitIdxArr[ curIdx1 ] = tempIdx;
        }

        /// <summary>
        /// Returns the current slot holding initIdx by linear search, for example 0 for initIdx 2
        /// after the swap above. An index not in the list yields 0.
        /// </summary>
        public static int GetCurLightMapIdxAccordingInitIdx( int initIdx )
        {
            for ( int i = 0; i < lightMapInitIdxArr.Count; i++ )
            {
                if ( lightMapInitIdxArr[ i ] == initIdx )
                {
                    return i;
                }
            }

            // 不显示除了场景之外所有的环境光
            return 0;
        }

        /// <summary>
        /// Filled by Init with four damage and cure font keys, each mapped to 4.
        /// </summary>
        public static Dictionary<string, int> battleFontCloseToDic = new Dictionary<string,int>() { };

        public static string flyWordStyle_normalHurtHp = "5";
        public static string flyWordStyle_critHurtHp = "Crit";
        public static string flyWordStyle_normalBloodHp = "5";
        public static string flyWordStyle_critBloodHp = "Crit";
        public static string flyWordStyle_Status = "6";
    }
}
