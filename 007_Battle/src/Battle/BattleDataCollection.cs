/*
 * Carries one battle's setup options and the callbacks the battle calls back into. It holds only
 * public fields and delegate types with no logic of its own, so every value is set and read by
 * code elsewhere.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Battle
{
    /// <summary>
    /// [临时]制作提交界面要用的回调
    /// </summary>
    public class BattleDataCollection 
    {
        // 战斗场景资源加载代理 
        public BattleResLoadingDelegate battleResLoadingEvent;


        public bool selfIsAttacker = true;

        public bool needPlot;

        public int sceneID = 0;

        public bool needAjustFormation;

        // 是否在选择主角积分章节中
        public bool isChoosingMainActorScene = false;

        // 是否在选择主角的战斗场景中,且战斗进行中ion效果
        public List<string> choosingMainActorSceneEffectList;

        public bool isLocalClientFight = false;

        public bool hasGuide = false;

        public BattleGuideType guideType;

        public bool showJumpBtn;
        public List<uint> upgradeActorTidList = null;


        public int fightMusicId = 0;  //战场音乐

        public bool guideSpeedBtn = false;

        public bool fightAgainstCityDoor = false;

        /// <summary>
        /// Called with whether the battle was won, and stays null until a caller assigns it.
        /// </summary>
        public delegate void AllFightEndDelegate(bool win);
        /// <summary>
        /// 全部战斗结束的回调委托
        /// </summary>
        public AllFightEndDelegate allFightEndDel = null;

        /// <summary>
        /// Receives the win flag, the fight statistics and allEnd, which tells whether every fight
        /// of this battle is over.
        /// </summary>
        public delegate void CalculateAccountDelegate(bool win, FightStats fightStats, bool allEnd);
        /// <summary>
        /// 计算结算数据的回调委托
        /// </summary>
        public CalculateAccountDelegate calculateAccountDel = null;

        public delegate void ExitBattleDelegate();
        /// <summary>
        /// 退出战斗的回调委托，应该由外部战斗初始化模块提供
        /// </summary>
        public ExitBattleDelegate exitBattleDel = null;

        public bool disableExitBtn = false;
    }
}
