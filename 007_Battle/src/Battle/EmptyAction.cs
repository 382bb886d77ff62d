/*
 * Action with no effect that ends immediately, so it only passes its start on to its end event.
 */
using System;

namespace Battle
{
    public class EmptyAction : Action
    {
        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
           
        }
    }
}
