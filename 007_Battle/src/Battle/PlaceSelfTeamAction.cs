/*
 * Scene action that puts the self team on the given road spot in one call and ends at once.
 */
using Battle;

namespace Battle
{
    public class PlaceSelfTeamAction : SceneAction
	{
		public int roadSpot = 0;

		public PlaceSelfTeamAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return true;
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			battleSceneSys.PlaceSelfTeamOnSpot(roadSpot);
		}
	}
}
