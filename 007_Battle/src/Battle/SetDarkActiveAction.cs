/*
 * Scene action that starts or ends the dark effect and ends when the tween's finish callback
 * fires. When starting, it passes the list of actor ids to keep bright, which defaults to empty.
 */
using System.Collections.Generic;
using Battle;

namespace Battle
{
    public class SetDarkActiveAction : SceneAction
	{
		public bool active = false;
		public List<int> brightActorIdListIfActiveIsTrue = new List<int>();

		public SetDarkActiveAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return false;
		}

		private void onChangingDarkFinish(object userData)
		{
			NotifyActionEventHappen(GetEndEvent());
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{	
			if (active)
			{
				battleSceneSys.StartDark(brightActorIdListIfActiveIsTrue, 
				    new UTween.ChangeFinishDelegate(onChangingDarkFinish));
			}
			else
			{
				battleSceneSys.EndDark(new UTween.ChangeFinishDelegate(onChangingDarkFinish));
			}
		}
	}
}
