/*
 * HUD action that finishes immediately after asking BattleHudSys to set up the league carbon HUD.
 */
using UnityEngine;

namespace Battle
{
	public class LeagueCarbonUI : HudAction
	{
		protected override bool IsImmediateEnd ()
		{
			return true;
		}
		
		protected override void onDoAction (BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			battleHudSys.InitLeagueCarbonHud();
		}
	}
	
	
	
}
