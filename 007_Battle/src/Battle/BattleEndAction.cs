/*
 * Immediate-end action that opens the PVE result window on the top UI layer, fetches its mediator
 * and shows the outcome held in the win field.
 */
using UnityEngine;

namespace Battle
{
    public class BattleEndAction : Action
    {
        public bool win;
        protected override bool IsImmediateEnd()
        {
            return true;
        }        

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            Game.GetUIManager().OpenWnd(PVEResultWnd.NAME, true, true, null, EUILayer.MaxLayer);
            PVEResultWnd resultWnd = CALNEREN.Patterns.Facade.Instance.RetrieveMediator(PVEResultWnd.NAME) as PVEResultWnd;
            resultWnd.ShowResultWnd(win);
        }
    }
}
