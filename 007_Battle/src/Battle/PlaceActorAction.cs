/*
 * Scene action that places an actor on a camp spot and ends at once. If the placement replaced
 * another actor, that actor's buff icons, blood bar and entry in the shared HUD id list are
 * removed. If the placed actor has no blood bar in use, it gets one, an id entry, cleared buff
 * icons and a camp colour.
 */
using Battle;
using UnityEngine;

namespace Battle
{
    public class PlaceActorAction : SceneAction
    {
        public int actorId;
        public Camp camp;
        public int spotIdx;

        public PlaceActorAction()
        {
        }

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            int oldActorId;
            if (battleSceneSys.PlaceActorAndGetWhetherReplaceOrNot(actorId, camp, spotIdx, out oldActorId))
            {
                battleHudSys.ClearBuffIcon(oldActorId);
                battleHudSys.RemoveOneBloodHud(oldActorId);
                // Swap-with-last removal from HudActorIdMgr: with ids [5, 8, 3] and count 3,
                // removing 5 lowers count to 2 and copies 3 into slot 0, giving [3, 8]; order is
                // not kept.
                for (var actorIdIdx = 0; actorIdIdx < HudActorIdMgr.hudActorCommonIdCount; ++actorIdIdx)
                {
                    if (HudActorIdMgr.hudActorCommonIdArr[actorIdIdx] == oldActorId)
                    {
                        HudActorIdMgr.hudActorCommonIdCount--;
                        HudActorIdMgr.hudActorCommonIdArr[actorIdIdx] = HudActorIdMgr.hudActorCommonIdArr[HudActorIdMgr.hudActorCommonIdCount];
                        break;
                    }
                }
            }


            if (!battleHudSys.IsOneBloodHudInUsing(actorId))
            {
                battleHudSys.CreateOneBloodHudFromPool(actorId);


                HudActorIdMgr.hudActorCommonIdArr[HudActorIdMgr.hudActorCommonIdCount++] = actorId;

                battleHudSys.ClearBuffIcon(actorId);

                BloodHud.ColorMode colorMode;
                // Self gets green, Enemy red; any other camp gets no colour and logs an error.
                switch (camp)
                {
                    case Camp.Self:
                        colorMode = BloodHud.ColorMode.Green;
                        break;
                    case Camp.Enemy:
                        colorMode = BloodHud.ColorMode.Red;
                        break;
                    default:
                        colorMode = BloodHud.ColorMode.None;
                        Debug.LogError("wrong!");
                        break;
                }
                battleHudSys.SetBloodHudColor(actorId, colorMode);
            }
            
        }
    }
}
