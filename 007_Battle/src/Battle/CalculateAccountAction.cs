/*
 * Immediate-end action that hides the pause button and calls PlayBkgMusic with 0 and true. Then,
 * if a settlement delegate is set, it hands that delegate the outcome, the fight stats and the
 * allEnd flag, which is true unless changed.
 */
using UnityEngine;

namespace Battle
{
    public class CalculateAccountAction : Action
    {
        public bool win;

        public FightStats fightStats;

        public BattleDataCollection.CalculateAccountDelegate calculateAccountDel;
        
        public bool allEnd = true;

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleHudSys.pauseBtn.SetActive(false);
            battleSceneSys.PlayBkgMusic(0, true);
            if (calculateAccountDel != null)
            {
                calculateAccountDel(win, fightStats,allEnd);
            }
        }
    }
}
