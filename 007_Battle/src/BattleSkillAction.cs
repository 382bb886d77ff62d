/*
 * A BattleAction whose Parse receives a BuffEffect but builds no actions and keeps no state.
 */
using UnityEngine;
using Battle;
using SanGuo.Battle;
using SanGuo.DB;

public class BattleSkillAction : BattleAction
{
    public BattleSkillAction()
    {
    }

    public void Parse(BuffEffect buffEffect)
    {
    }
}//end of class BattleSkillAction
