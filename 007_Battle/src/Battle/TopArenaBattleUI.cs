/*
 * A HUD action that ends at once and passes its list of fight-result flags to
 * BattleHudSys.InitTopArenaHud. The list starts empty and is exposed through a property, so
 * callers can fill it or replace it.
 */
using System.Collections.Generic;

namespace Battle
{
    /// <summary>
    /// 竞技场对战UI
    /// </summary>
    public class TopArenaBattleUI : HudAction
    {
        public List<bool> mFightResultList { get; set; }

        public TopArenaBattleUI()
        {
            mFightResultList = new List<bool>();
        }

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleHudSys.InitTopArenaHud(mFightResultList);
        }
    }
}
