/*
 * Action that reports the fight result by calling the given delegate with the win flag, and ends
 * at once. The call is skipped in replay mode or when no delegate is set.
 */
using System;
using Battle;

namespace Battle
{
    public class SendFightEndMsgAction : Action
	{
		public bool win = false;
        public BattleDataCollection.AllFightEndDelegate allFightEndDel;

		public SendFightEndMsgAction()
		{
		}

		protected override bool IsImmediateEnd()
		{
			return true;
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			if (!BattleGlobal.isInReplayMode)
			{
                if (allFightEndDel != null)
		        {
		            allFightEndDel(win);
		        }
			}
		}
	}
}
