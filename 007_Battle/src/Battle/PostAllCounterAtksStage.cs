/*
 * Closes one attack group after its main attack and any counters. It stops the brave effect,
 * returns guarders and guardees to their spots, tells the UI that the own main actor's skill is
 * done, and restores the normal battle camera after a close-up. The stored AttackInfo is shared
 * with CreateUnguardActionTree, so GenerateActionTree must set it first. The brave stop and the
 * unguard branches start from rootEvt in parallel, while the UI notice and the camera restore are
 * chained one after another. The root, each unguard branch and the end of that chain all trigger
 * the same empty action, and its end event is returned.
 */
using System;
using System.Collections.Generic;
using SanGuo.Battle;
using SanGuo.DB;
namespace Battle
{
	/// <summary>
	/// 所有攻击完成的收尾步骤
	/// </summary>
	public class PostAllCounterAtksStage
	{
		/// <summary>
		/// Set at the start of GenerateActionTree and read by CreateUnguardActionTree for unit
		/// lookups.
		/// </summary>
		private AttackInfo mAtkInfo;

		public PostAllCounterAtksStage()
		{

		}

		/// <summary>
		/// Generates the action tree.
		/// </summary>
		/// <returns>The action tree.</returns>
		/// <param name="rootEvt">Root evt.</param>
		/// <param name="atkInfo">Atk info.</param>
		public Event GenerateActionTree(Event rootEvt, AttackInfo atkInfo)
		{
			mAtkInfo = atkInfo;
			EmptyAction theEmptyAct = new EmptyAction();
			rootEvt.AddTriggeredAction(theEmptyAct);

			Event theFirstEvt = rootEvt;

			#region 拿下意识牌
			SkillElement theSkillElem;
			// The brave flag set by CollectAtkInfo is always cleared here. The buff effect is only
			// stopped and removed from ForeverActorEffectIdRecorder when its resource name is
			// non-empty.
			if(atkInfo.attackerUnit.isBrave)
			{
				theSkillElem = DBStore.instance.getSkillElement((int)atkInfo.braveSkillElemId);
				if(! string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[theSkillElem.BuffEffect]))
				{
					ForeverActorEffectIdRecorder.Instance.Remove((int)atkInfo.attackerUnit.uid, theSkillElem.BuffEffect);

					BattleAction.CreateStopActorEffectActionTree(theFirstEvt, (int)atkInfo.attackerUnit.uid, theSkillElem.BuffEffect);
				}
				atkInfo.attackerUnit.isBrave = false;
			}
			#endregion

			//处理被击者的保护者返回至原位置。
			#region 处理被击者的保护者返回至原位置 
			Event afterGuardedUnguardEvt;
			// Each guard gets its own unguard branch from the root, and every branch ends at the
			// shared empty action.
			foreach(Guard theGuardItem in atkInfo.atk.guards)
			{
				afterGuardedUnguardEvt = CreateUnguardActionTree(theFirstEvt, theGuardItem);
				afterGuardedUnguardEvt.AddTriggeredAction(theEmptyAct);
			}
			#endregion
			
			#region 通知界面手动主角技能已全部播放完毕
			// Only for the own side's actor on a non-counter attack; this end notice matches the
			// start notice in PreWholeAtkStage, but without the round-index check.
			if(atkInfo.attackerUnit.unitType == UnitEX.UnitType.Actor
			   && atkInfo.attackerUnit.isSelf
			   && atkInfo.atk.type != Attack.eType.Counter)
			{
				NotifyUIMainActorFinishPlaySkillAction notifyMainActorFinishPlaySkillAct = new NotifyUIMainActorFinishPlaySkillAction();
				notifyMainActorFinishPlaySkillAct.launchingSkillId = atkInfo.atk.skill;
				theFirstEvt.AddTriggeredAction(notifyMainActorFinishPlaySkillAct);
				theFirstEvt = notifyMainActorFinishPlaySkillAct.GetEndEvent();

				// In jump-to-end mode the manual logic is notified directly while the tree is
				// built; otherwise the notice action's EnqueueOperQueue is called instead.
				if(atkInfo.battleAction.isInJumpToEndMode)
				{
					atkInfo.battleAction.battleManualLogic.NotifyMainActorFinishActing(atkInfo.atk.skill, true);
				}
				else
				{
					notifyMainActorFinishPlaySkillAct.EnqueueOperQueue();
				}
			}
			#endregion

			//还原正常战斗镜头			
			if(atkInfo.specialCamera)
			{
				// CollectAtkInfo never sets a close-up for counters, so a counter that reaches
				// this point breaks that rule and is rejected.
				if(atkInfo.atk.type == Attack.eType.Counter)
				{
					throw new UnityEngine.UnityException("wrong!");
				}
				// Reuses the attack's placeholder actions: fade back to the original camera, then
				// end the camera sequence.
				Action theCamOriginalFadeInAction = atkInfo.globalEvtActionDic[SkillEvent.CamOriginalFadeIn];
				Action theCamEndAction = atkInfo.globalEvtActionDic[SkillEvent.CamEnd];
				theFirstEvt.AddTriggeredAction(theCamOriginalFadeInAction);
				theCamOriginalFadeInAction.GetEndEvent().AddTriggeredAction(theCamEndAction);
				theFirstEvt = theCamEndAction.GetEndEvent();

				#region 还原相机变换
				EnterOrExitCameraSpecialModeAction exitCamSpecialModeAct = new EnterOrExitCameraSpecialModeAction();
				exitCamSpecialModeAct.enter = false;
				// The camera config for the chosen camId supplies the transparent mask id. The
				// attacker is added with true and each target with false, skipping the attacker
				// when it is also a target.
				CameraCfg theCamCfg = BattleCameraCfgMgr.Instance.GetCameraCfg(atkInfo.camId);
				exitCamSpecialModeAct.transparentMarkId = theCamCfg.transparentMaskId;
				exitCamSpecialModeAct.AddActorId((int)atkInfo.attackerUnit.uid, true);
				foreach(UnitEX theDestUnitExItem in atkInfo.destUnitExArr)
				{
					if(theDestUnitExItem.uid != atkInfo.attackerUnit.uid)
					{
						exitCamSpecialModeAct.AddActorId((int)theDestUnitExItem.uid, false);
					}
				}
				theFirstEvt.AddTriggeredAction(exitCamSpecialModeAct);
				theFirstEvt = exitCamSpecialModeAct.GetEndEvent();
				#endregion
			}//End of if(atkInfo.specialCamera)
			
			// The end of the chain also triggers the shared empty action, whose end event is where
			// the next step starts.
			theFirstEvt.AddTriggeredAction(theEmptyAct);
			theFirstEvt = theEmptyAct.GetEndEvent();

			return theFirstEvt;
		}

		/// <summary>
		/// 创建关于解除被击者保护者的行为树
		/// </summary>
		/// <returns>The unguard action tree.</returns>
		/// <param name="rootEvt">Root evt.</param>
		/// <param name="guard">Guard.</param>
		private Event CreateUnguardActionTree(Event rootEvt, Guard guard)
		{
			// Builds the return of one guard pair. The guardee runs back to its own spot at move
			// speed 15. If the guarder is dead, only that move is attached to the root. Otherwise
			// the guarder turns and then moves back while playing run, and the guardee starts
			// moving once the guarder has finished turning. When the guarder arrives it
			// cross-fades to dizzy or idle and turns toward its camp forward, and the end of that
			// turn is returned.
			UnitEX theGuardeeUnitEx = mAtkInfo.battleAction.GetUnitByID(guard.unit);

			#region 处理被击者自身“取消保护状态”

			MoveActorToSpotAction theUnGuardeeMoveAction = new MoveActorToSpotAction();
			theUnGuardeeMoveAction.actorMovingToSpotInfo.actorMoveMode = ActorMoveMode.Fast;
			theUnGuardeeMoveAction.actorMovingToSpotInfo.changeDirBeforeMove = false;
			if(theGuardeeUnitEx.isSelf)
			{
				theUnGuardeeMoveAction.actorMovingToSpotInfo.destSpotCamp = Camp.Self;
			}
			else
			{
				theUnGuardeeMoveAction.actorMovingToSpotInfo.destSpotCamp = Camp.Enemy;
			}
			theUnGuardeeMoveAction.actorMovingToSpotInfo.destSpotIdx = theGuardeeUnitEx.pos;
			theUnGuardeeMoveAction.actorMovingToSpotInfo.isForAtk = false;
			theUnGuardeeMoveAction.actorMovingToSpotInfo.moveActorId = (int)guard.unit;
			theUnGuardeeMoveAction.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Origin;
			theUnGuardeeMoveAction.actorMovingToSpotInfo.useMoveSpeed = true;
			theUnGuardeeMoveAction.actorMovingToSpotInfo.moveSpeedOrMoveTime = 15f;
			#endregion
			
			#region 获取保护者对象信息
			UnitEX theGuarderUnitEx = mAtkInfo.battleAction.GetUnitByID(guard.guarder);
			// Restores the guarder's stored position and clears its guarder flag before the move
			// is built, so destSpotIdx below reads the original spot; this happens even when the
			// guarder is dead.
			theGuarderUnitEx.pos = theGuarderUnitEx.posBeforeGuardIfIsGuarder;
			theGuarderUnitEx.isGuarder = false;
			
			if(theGuarderUnitEx.isDead)//已死亡
			{
				rootEvt.AddTriggeredAction(theUnGuardeeMoveAction);

				return theUnGuardeeMoveAction.GetEndEvent();
			}
			#endregion
			
			#region 处理保护者自身“取消保护状态”
			MoveActorToSpotAction theUnGuarderMoveAction = new MoveActorToSpotAction();
			theUnGuarderMoveAction.actorMovingToSpotInfo.actorMoveMode = ActorMoveMode.Fast;

			// Unlike the guardee, the guarder turns before moving, and the end of that turn is the
			// event the guardee's move waits for.
			theUnGuarderMoveAction.actorMovingToSpotInfo.changeDirBeforeMove = true;
			if(theGuarderUnitEx.isSelf)
			{
				theUnGuarderMoveAction.actorMovingToSpotInfo.destSpotCamp = Camp.Self;
			}
			else
			{
				theUnGuarderMoveAction.actorMovingToSpotInfo.destSpotCamp = Camp.Enemy;
			}
			theUnGuarderMoveAction.actorMovingToSpotInfo.destSpotIdx = theGuarderUnitEx.pos;
			theUnGuarderMoveAction.actorMovingToSpotInfo.isForAtk = false;
			theUnGuarderMoveAction.actorMovingToSpotInfo.moveActorId = (int)guard.guarder;
			theUnGuarderMoveAction.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Origin;
			theUnGuarderMoveAction.actorMovingToSpotInfo.useMoveSpeed = true;
			theUnGuarderMoveAction.actorMovingToSpotInfo.moveSpeedOrMoveTime = 15f;

			rootEvt.AddTriggeredAction(theUnGuarderMoveAction);
			
			//保护者先“转身”，再“后退”
			theUnGuarderMoveAction.GetRotateEndBeforeMoveEvent().AddTriggeredAction(theUnGuardeeMoveAction);
			
			//保护者开始后退，开始跑
			UnLoopAnimAction theRunAnimAction = new UnLoopAnimAction();
			theRunAnimAction.actorId = (int)guard.guarder;
			theRunAnimAction.anim = ActorAnimationName.Run;
			theRunAnimAction.isCross = false;
			theUnGuarderMoveAction.GetStartEvent().AddTriggeredAction(theRunAnimAction);
			
			//保护者完成后退后切换动画为眩晕 或 待机
			string theGuarderToAnim;
			if(theGuarderUnitEx.isDizzy)
				theGuarderToAnim = ActorAnimationName.Dizzy;
			else
				theGuarderToAnim = ActorAnimationName.Idle;
			UnLoopAnimAction theGuarderAfterMoveAnimAction = new UnLoopAnimAction();
			theGuarderAfterMoveAnimAction.actorId = (int)guard.guarder;
			theGuarderAfterMoveAnimAction.anim = theGuarderToAnim;
			theGuarderAfterMoveAnimAction.isCross = true;
			theGuarderAfterMoveAnimAction.fadeLength = 0.05f;//cross短一些，为了在下个攻击开始前播放眩晕
			theUnGuarderMoveAction.GetEndEvent().AddTriggeredAction(theGuarderAfterMoveAnimAction);

			ChangeActorLookDirAction theGuarderAfterMoveDirAction = new ChangeActorLookDirAction();
			theGuarderAfterMoveDirAction.actorId = (int)guard.guarder;
			theGuarderAfterMoveDirAction.changeActorDirMode = ChangeActorDirMode.UseCampForward;
			if(theGuarderUnitEx.isSelf)
			{
				theGuarderAfterMoveDirAction.campThatUsedItsForward = Camp.Self;
			}
			else
			{
				theGuarderAfterMoveDirAction.campThatUsedItsForward = Camp.Enemy;
			}
			// The guarder turns gradually, unlike the instant turn in MoveBackStage, and the
			// returned event is the end of this turn, not the end of the guardee's move.
			theGuarderAfterMoveDirAction.isInstant = false;
			theUnGuarderMoveAction.GetEndEvent().AddTriggeredAction(theGuarderAfterMoveDirAction);
			
			#endregion
			return theGuarderAfterMoveDirAction.GetEndEvent();
		}
	}//End of class

}
