/*
 * Scene action that, for one actor, stops every forever-flagged sub-effect of each listed actor
 * effect config, and ends at once.
 */
using System.Collections.Generic;
using Battle;
using UnityEngine;

namespace Battle
{
    public class RemoveAllForeverActorEffectAction : SceneAction
	{
		public int actorId = 0;
		public List<string> actorEffectList;

		public RemoveAllForeverActorEffectAction()
		{
		}
		
		protected override bool IsImmediateEnd()
		{
			return true;
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
		    // A null list does nothing; effect ids with no config are skipped.
		    if (actorEffectList != null)
		    {
                foreach (var actorEffectAssetId in actorEffectList)
                {
                    var actorEffectData = ActorEffectCfgMgr.Instance.GetActorEffectCfg(actorEffectAssetId);
                    if (actorEffectData != null)
                    {
                        var subEffectInfoArr = actorEffectData.subEffectInfoArr;
                        foreach (var subEffectInfo in subEffectInfoArr)
                        {
                            // Only sub-effects whose start config is forever are stopped, with
                            // true as the third argument, where StopEffectAction passes false.
                            if (subEffectInfo.effectStartConfig.isForever)
                            {
                                battleSceneSys.StopActorEffect(actorId, subEffectInfo.subEffectAssetId, true);
                            }
                        }
                    }
                }
		    }
		}
	}
}
