/*
 * Passes the root event through unchanged, adding nothing after the attacks.
 */
using SanGuo.Battle;
namespace Battle
{
	public class PostWholeAtkStage
	{
		public PostWholeAtkStage()
		{

		}

		public Event GenerateActionTree(Event rootEvt, WholeAttackInfo wholeAtkInfo)
		{
			return rootEvt;
		}
	}
}
