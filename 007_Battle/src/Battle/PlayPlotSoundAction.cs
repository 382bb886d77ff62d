/*
 * Action derived from Action rather than SceneAction. It passes sound id, 3D flag, volume, channel
 * and delay to the scene system's PlayPlotSound and ends at once.
 */
using System;
using Battle;

namespace Battle
{
    public class PlayPlotSoundAction : Action
	{
		public int soundId = 0;
        public bool is3D = false;
        public float volume = 0.0f;
        public int channel = 0;
        public float delay = 0.0f;

		public PlayPlotSoundAction()
		{
		}

		protected override bool IsImmediateEnd()
		{
			return true;
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
            battleSceneSys.PlayPlotSound(soundId, is3D, volume, channel, delay);
		    
		}
	}
}
