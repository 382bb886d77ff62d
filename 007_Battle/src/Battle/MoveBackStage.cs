/*
 * Builds the actions that return an attacker to its original spot after its attack. With skill
 * MoveType 4, the attacker only cross-fades to idle in place. Every other move type runs the
 * attacker quickly back to its own camp position, starts idle when the move ends and instantly
 * turns the attacker to face its camp's forward. For a non-counter attack with a close-up camera,
 * the move back waits for the CamObj2 and CamOriginal actions from AttackInfo.globalEvtActionDic.
 */
using System;
using SanGuo.Battle;
using SanGuo.DB;

namespace Battle
{
	public class MoveBackStage
	{
		public MoveBackStage()
		{

		}

		/// <summary>
		/// Generates event tree according to atk info.
		/// </summary>
		/// <returns>The action tree.</returns>
		/// <param name="rootEvt">Root evt.</param>
		/// <param name="atkInfo">Atk info.</param>
		public Event GenerateActionTree(Event rootEvt, AttackInfo atkInfo)
		{
			// The empty action is attached to the root event and, on the move path, also to the
			// move's end event.
			EmptyAction theEmptyAction = new EmptyAction();
			rootEvt.AddTriggeredAction(theEmptyAction);

			Event theFirstEvt = rootEvt;
			UnLoopAnimAction theIdleAnimAction = new UnLoopAnimAction();
			theIdleAnimAction.actorId = (int)atkInfo.attackerUnit.uid;
			theIdleAnimAction.anim = ActorAnimationName.Idle;
			if(atkInfo.skill.MoveType == 4)//跳跃
			{
				theIdleAnimAction.isCross = true;
				theIdleAnimAction.fadeLength = 0.3f;
				theFirstEvt.AddTriggeredAction(theIdleAnimAction);

				// Returns the idle animation's start event, so callers continue as soon as the
				// fade begins.
				theFirstEvt = theIdleAnimAction.GetStartEvent();
			}
			else//平移
			{
				theIdleAnimAction.isCross = false;
				
				MoveActorToSpotAction actorMoveBackAction = new MoveActorToSpotAction();
				actorMoveBackAction.actorMovingToSpotInfo.moveActorId = (int)atkInfo.attackerUnit.uid;
				actorMoveBackAction.actorMovingToSpotInfo.changeDirBeforeMove = false;
				actorMoveBackAction.actorMovingToSpotInfo.actorMoveMode = ActorMoveMode.Fast;
				actorMoveBackAction.actorMovingToSpotInfo.useMoveSpeed = false;
				actorMoveBackAction.actorMovingToSpotInfo.moveSpeedOrMoveTime = 0;
				if(atkInfo.attackerUnit.isSelf)
				{
					actorMoveBackAction.actorMovingToSpotInfo.destSpotCamp = Camp.Self;
				}
				else
				{
					actorMoveBackAction.actorMovingToSpotInfo.destSpotCamp = Camp.Enemy; 
				}
				actorMoveBackAction.actorMovingToSpotInfo.destSpotIdx = atkInfo.attackerUnit.pos;
				actorMoveBackAction.actorMovingToSpotInfo.isForAtk = false;
				actorMoveBackAction.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Origin;

				actorMoveBackAction.GetEndEvent().AddTriggeredAction(theEmptyAction);
				// Counters skip the camera steps; CollectAtkInfo never gives a counter a close-up.
				if(atkInfo.atk.type == Attack.eType.Counter)
				{
					theFirstEvt.AddTriggeredAction(actorMoveBackAction);
				}
				else if(atkInfo.specialCamera)
				{
					Action theCamObj2Action = atkInfo.globalEvtActionDic[SkillEvent.CamObj2];
					Action theCamOriginalAction = atkInfo.globalEvtActionDic[SkillEvent.CamOriginal];
				theFirstEvt.AddTriggeredAction(theCamObj2Action);
					theCamObj2Action.GetEndEvent().AddTriggeredAction(theCamOriginalAction);
					theCamOriginalAction.GetEndEvent().AddTriggeredAction(actorMoveBackAction);
				}
				else
				{
					theFirstEvt.AddTriggeredAction(actorMoveBackAction);
				}

				// Idle starts once the move finishes, and the idle start triggers the facing
				// change, so the returned event is the end of that facing change.
				actorMoveBackAction.GetEndEvent().AddTriggeredAction(theIdleAnimAction);
				
				ChangeActorLookDirAction changeActorDirAction = new ChangeActorLookDirAction();
				changeActorDirAction.actorId = (int)atkInfo.attackerUnit.uid;
				changeActorDirAction.isInstant = true;
				changeActorDirAction.changeActorDirMode = ChangeActorDirMode.UseCampForward;
				if(atkInfo.attackerUnit.isSelf)
				{
					changeActorDirAction.campThatUsedItsForward = Camp.Self;
				}
				else
				{
					changeActorDirAction.campThatUsedItsForward = Camp.Enemy;
				}
				theIdleAnimAction.GetStartEvent().AddTriggeredAction(changeActorDirAction);

				theFirstEvt = changeActorDirAction.GetEndEvent();
			}

			return theFirstEvt;
		}
	}
}
