/*
 * Manager class with only an empty constructor and no state.
 */
using UnityEngine;
using SanGuo.Battle;
using SanGuo;
using SanGuo.Plot;
using SanGuo.DB;


namespace Battle
{
	public class StoryLineMgr
	{

        public StoryLineMgr()
		{
		}
	}
}
