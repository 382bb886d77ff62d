using UnityEngine;
using SanGuo.Battle;
using SanGuo;
using Utilz;
using SanGuo.Plot;
using SanGuo.DB;
using SanGuo.Data;


namespace Battle
{
	/// <summary>
	/// Holds no state and does nothing yet.
	/// </summary>
	public class StoryLineMgr
	{

        public StoryLineMgr()
		{
		}
	}
}
