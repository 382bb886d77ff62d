/*
 * Action that opens the PVE result window on the max UI layer, fetches its mediator from the
 * Facade and shows the win or loss result, ending at once.
 */
using System;
using Battle;
using CALNEREN.Patterns;
using UnityEngine;

namespace Battle
{
    public class ShowBattleResultWndAction : Action
	{
		public bool win = false;
		
		public ShowBattleResultWndAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return true;
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			Game.GetUIManager().OpenWnd(PVEResultWnd.NAME, true, false, null, EUILayer.MaxLayer);
			PVEResultWnd wnd = Facade.Instance.RetrieveMediator(PVEResultWnd.NAME) as PVEResultWnd;
			wnd.ShowResultWnd(win);
		}
	}
}
