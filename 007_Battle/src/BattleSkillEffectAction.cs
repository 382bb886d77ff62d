using SanGuo.Battle;
using SanGuo.DB;
using UnityEngine;



public class BattleSkillEffectAction : BattleAction
    {
        public BattleSkillEffectAction()
        {
        }

        /// <summary>
        /// Empty; parses nothing.
        /// </summary>
        public void Parse(BuffEffect buffEffect)
        {
        }//end of function Parse
    }//end of class BattleSkillEffectAction
