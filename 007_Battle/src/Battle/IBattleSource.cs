/*
 * Contract for a battle data source. It supplies ground info and both formations, takes
 * manual-control and skill choices per unit, and TryGetNextAction's result tells whether the
 * output data holds an action, whether a skill choice is awaited, whether a fight has ended, or
 * whether nothing is ready yet.
 */
using SanGuo.Battle;

namespace Battle
{
    public enum NextActionType
    {
        kNextActionType_Action,         // 可执行动作
        kNextActionType_WaitSkill,      // 进行中，等待技能选择
        kNextActionType_OneFightEnd,    // 一场战斗结束（一波怪死光）
        kNextActionType_AllFightEnd,    // 战斗过程完成（死光怪物，或者怪还没死己方死光）
        // 目前以上两种情况已经可以区分胜负了
        
        kNull,                          // 无动作（动作还未生成完或者有异常（参见errCode）
    }

    public interface IBattleSource
    {
        GroundInfo GetGroundInfo();

        /// <summary>
        /// 自动战斗解锁事件
        /// </summary>
        void SetManual(uint unitId);

        void SelectSkill(uint unitId, uint skillId);
        Form GetSelfForm();
        void SetSelfForm(Form form);
        Form GetEnemyForm();
        NextActionType TryGetNextAction(out object data);
        byte[] GetRecord();
        byte[] GetReport();

        Stats GetStats();
        bool CheckVersion();
        BattleSourceErr GetLastErr();
    }

}
