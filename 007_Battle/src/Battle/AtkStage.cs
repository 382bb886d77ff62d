/*
 * Turns one attack's result data into a tree of timed battle actions. GenerateActionTree hangs
 * these pieces off the events of earlier actions: aura effects, screen darkening or a scripted
 * camera, banners, the start, move and attack animations, per-target hit reactions with HP, anger,
 * buff and fly-word changes, deaths or rebirths, and nested follow-up attacks. A cursor event,
 * pointEvt, moves forward as each stage is chained. Every branch the attack must outlast is wired
 * into a per-hit EmptyAction or into the final EmptyAction, whose end event is returned. The
 * private helpers build the move toward the targets, the attack effect's own and destination
 * parts, and the nested attacks; some of them read mAtkInfo, so they depend on GenerateActionTree
 * having stored it. While building, the code also writes hp, anger, absorbHP, isDizzy and isDead
 * on the units, so each later hit and target starts from the values the earlier ones produced.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using SanGuo.Battle;

namespace Battle
{
	/// <summary>
	/// Holds the state of one attack while it is turned into actions. GenerateActionTree must run
	/// before GetAtkAnimEndEvt returns anything but null, and before the private helpers that read
	/// mAtkInfo.
	/// </summary>
	public class AtkStage
	{
		/// <summary>
		/// Set at the start of GenerateActionTree. CreateNestedAtkActionTree,
		/// CreateChangeDirAndMoveActorActionForAttack and one buff-change call in the
		/// passive-effect loop reach battleAction through this field instead of through a
		/// parameter.
		/// </summary>
		private AttackInfo mAtkInfo;
		/// <summary>
		/// End event of the attack animation. When the skill has no AttackAction, it is the cursor
		/// event reached after the start and move stages. It stays null until GenerateActionTree
		/// runs.
		/// </summary>
		private Event mAtkEndEvt;
		/// <summary>
		/// Chooses what each hit hangs from. One option is the attack animation's named time events
		/// "AtkHit1", "AtkHit2" and so on. The other is the end events of the attack effect's
		/// destination sub-effects, keyed by their attackId.
		/// </summary>
		private enum HitTimePoint
		{
			TriggeredByAtkAnimTimeEvent,
			TriggeredByAtkEffectArriveEvent,
		}
		public AtkStage()
		{
		}
		
		/// <summary>
		/// Returns the event stored by the most recent GenerateActionTree call.
		/// </summary>
		public Event GetAtkAnimEndEvt()
		{
			return mAtkEndEvt;
		}
		
		/// <summary>
		/// Wires the whole attack under rootEvt and returns the end event of empAcLastEvt. Stages
		/// are chained by moving pointEvt forward: aura, camera entry or darkening, UI event pairs,
		/// start animation, move, attack animation, per-target hits, then nested attacks. Throws
		/// UnityException for a counter attack that uses a special camera, and for an unknown
		/// damage type.
		/// </summary>
		public Event GenerateActionTree(Event rootEvt, AttackInfo atkInfo)
		{
			mAtkInfo = atkInfo;
			
			// Final collector. rootEvt triggers it here, and the end of each branch the attack has
			// to wait for is added as a further trigger below. Its end event is the method's
			// result.
			EmptyAction empAcLastEvt = new EmptyAction();
			rootEvt.AddTriggeredAction(empAcLastEvt);
			// lastEvt threads the anger changes of the attacking unit: each InOutParamEndEvent
			// takes the previous lastEvt as anotherParentEvt and then becomes lastEvt. pointEvt is
			// the cursor that the next stage hangs from.
			Event lastEvt = rootEvt;
			Event pointEvt = rootEvt;
			
			//因为psd有bug，可能策划会在不同的天赋中引用到同一个技能元素，为了保证这种情况下依然能够正确的播放技能特效
			++BattleGlobal.attackerNumber;
			
			//英雄光环播特效
			if(atkInfo.attackerUnit.isBrave)
			{
				// A brave unit's aura effect plays first. The cursor moves to the effect's end, so
				// every later stage on the cursor waits for it.
				SkillElement braveSkillElem = DBStore.instance.getSkillElement((int)atkInfo.braveSkillElemId);
				if(!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[braveSkillElem.BuffEffect]))
				{
					// Recording the effect id under the unit's uid lets a later rebirth of that
					// unit remove it through GetActorEffectIdList.
					ForeverActorEffectIdRecorder.Instance.Record((int)atkInfo.attackerUnit.uid,braveSkillElem.BuffEffect);
					EffectEvtGrp braveBuffEffectAcEvtGrp = BattleAction.CreateActorEffectActionTree(pointEvt,braveSkillElem.BuffEffect,(int)atkInfo.attackerUnit.uid,0,true);
					pointEvt = braveBuffEffectAcEvtGrp.endEvt;	
				}
			}
			
			// Own-side normal attacks with an attack animation and no special camera darken the
			// scene. The attacking unit, every damaged target and every guarded unit stay bright.
			// The matching undarkening near the end of the method checks the same conditions.
			if(!atkInfo.specialCamera && atkInfo.atk.type == Attack.eType.Normal && 
			   atkInfo.attackerUnit.isSelf)
			{
				if(!string.IsNullOrEmpty(atkInfo.skill.AttackAction))
				{
					Action setDarkActiveAcOfBgn = new SetDarkActiveAction();
					(setDarkActiveAcOfBgn as SetDarkActiveAction).active = true;
					foreach(KeyValuePair<uint,List<Damage>> pair in atkInfo.destUnitDamageListDic)
					{
						(setDarkActiveAcOfBgn as SetDarkActiveAction).brightActorIdListIfActiveIsTrue.Add((int)pair.Key);
					}
					(setDarkActiveAcOfBgn as SetDarkActiveAction).brightActorIdListIfActiveIsTrue.Add((int)atkInfo.attackerUnit.uid);
					if(atkInfo.atk.guards.Count > 0){
		            	foreach(Guard guard in atkInfo.atk.guards){
		            		(setDarkActiveAcOfBgn as SetDarkActiveAction).brightActorIdListIfActiveIsTrue.Add((int)guard.unit);	
		            	}
		            }
					
					// It hangs from rootEvt rather than the cursor, so it runs alongside the aura,
					// and its end feeds empAcLastEvt.
					rootEvt.AddTriggeredAction(setDarkActiveAcOfBgn);
					setDarkActiveAcOfBgn.GetEndEvent().AddTriggeredAction(empAcLastEvt);
				}
			}
			
			// These two values place the skill-name banner. With a special camera it goes on the
			// camera entry's end with a 0.3 s offset; otherwise it goes on rootEvt with no offset.
			Event newRootEvt;
			float newRootTime;//newRootEvt会在这个相对时间向量处触发。
			if(atkInfo.specialCamera)
			{
				// A special-camera attack cannot be a counter; reaching this point with a counter
				// throws.
				if(atkInfo.atk.type == Attack.eType.Counter)
				{
					throw new UnityException("wrong!");
				}
				
				// CloneAllAction runs before the config's action lists are read below and filled
				// with this attack's actor ids.
				CameraCfg camCfg = BattleCameraCfgMgr.Instance.GetCameraCfg(atkInfo.camId);
				camCfg.CloneAllAction();
				EnterOrExitCameraSpecialModeAction enterCamSpecialModeAc = new EnterOrExitCameraSpecialModeAction();
				enterCamSpecialModeAc.enter = true;
				enterCamSpecialModeAc.transparentMarkId = camCfg.transparentMaskId;
				
				// The attacking unit is added with true and the other targets with false. A target
				// equal to the attacking unit is skipped, so a self-targeting skill does not list
				// that unit twice.
				enterCamSpecialModeAc.AddActorId((int)atkInfo.attackerUnit.uid,true);
				foreach(UnitEX unitEx in atkInfo.destUnitExArr)
				{
					if(unitEx.uid != atkInfo.attackerUnit.uid)
					{
						enterCamSpecialModeAc.AddActorId((int)unitEx.uid,false);
					}
				}	
				
				// The cursor moves to the end of the camera entry, so the UI pairs and the start
				// animation follow it.
				pointEvt.AddTriggeredAction(enterCamSpecialModeAc);
				pointEvt = enterCamSpecialModeAc.GetEndEvent();
				
				newRootEvt = enterCamSpecialModeAc.GetEndEvent();
				newRootTime = 0.3f;
				
				List<ChangeCameraFocusAction> chgCamFocusAcList = 
					camCfg.GetChangeCamFocusActionList();
				// Each focus action gets the ids its entity needs. The first two cases fill
				// focusActorIdList, the team-center cases only set attackerId, and the
				// before-attack center also takes the attack animation name. The when-attack
				// center fills the list with the attacking unit and all targets but leaves
				// attackerId unset.
				foreach(ChangeCameraFocusAction camFocusAc in chgCamFocusAcList)
				{
					switch(camFocusAc.cameraFocusEntity)
					{
						case CameraFocusEntity.Attacker:
							camFocusAc.attackerId = (int)atkInfo.attackerUnit.uid;
							camFocusAc.focusActorIdList.Add((int)atkInfo.attackerUnit.uid);
							break;
						case CameraFocusEntity.Target:
							camFocusAc.attackerId = (int)atkInfo.attackerUnit.uid;
							foreach(UnitEX unitEx in atkInfo.destUnitExArr)
							{
								camFocusAc.focusActorIdList.Add((int)unitEx.uid);
							}
							break;
						case CameraFocusEntity.TargetTeamCenter:
							camFocusAc.attackerId = (int)atkInfo.attackerUnit.uid;
							break;
						case CameraFocusEntity.AttackerTeamCenter:
							camFocusAc.attackerId = (int)atkInfo.attackerUnit.uid;
							break;
						case CameraFocusEntity.AttackerTargetCenterBeforeAttack:
							camFocusAc.attackerId = (int)atkInfo.attackerUnit.uid;
							camFocusAc.atkAnim = atkInfo.skill.AttackAction;
							foreach(UnitEX unitEx in atkInfo.destUnitExArr)
							{
								camFocusAc.focusActorIdList.Add((int)unitEx.uid);
							}
							break;
						case CameraFocusEntity.AttackerTargetCenterWhenAttack:
							camFocusAc.focusActorIdList.Add((int)atkInfo.attackerUnit.uid);
							foreach(UnitEX unitEx in atkInfo.destUnitExArr)
							{
								camFocusAc.focusActorIdList.Add((int)unitEx.uid);
							}
							break;
					}
				}
				
				List<ChangeCameraPositionAction> chgCamPosAcList =
					camCfg.GetChangeCamPositionActionList();
				// Each relative position gets the attacking unit's id, the target ids, or both,
				// depending on its coordinate system. Other systems keep their configured values.
				foreach(ChangeCameraPositionAction camPosAc in chgCamPosAcList)
				{
					foreach(RelativeAnimCurvePos pn in camPosAc.relativePosList)
					{
						switch(pn.coordinateSys)
						{
						case CoordinateSystem.AttackerForward:
						case CoordinateSystem.AttackerCampForward:
						case CoordinateSystem.AttackerOriginForward:
							pn.attackActorId = (int)atkInfo.attackerUnit.uid;
							break;
						case CoordinateSystem.TargetForward:
							foreach(UnitEX unitEx in atkInfo.destUnitExArr)
							{
								pn.targetActorIdList.Add((int)unitEx.uid);
							}
							break;
						case CoordinateSystem.AttackerToTarget:
						case CoordinateSystem.TargetToAttacker:
							pn.attackActorId = (int)atkInfo.attackerUnit.uid;
							foreach(UnitEX unitEx in atkInfo.destUnitExArr)
							{
								pn.targetActorIdList.Add((int)unitEx.uid);
							}
							break;
						}
					}
				}
				
				// Only the first trace entity is resolved to the attacking unit's id here. Traces
				// on other entities keep the traceActorId the config holds.
				List<ChangeCameraTraceAction> chgCamTraceAcList =
					camCfg.GetChangeCamTraceActionList();
				foreach(ChangeCameraTraceAction camTraceAc in chgCamTraceAcList)
				{
					CameraTraceEntity camTraceEnt = camTraceAc.camTraceEnt;
					switch(camTraceEnt)
					{
						case CameraTraceEntity.Attacker:
							camTraceAc.traceActorId = (int)atkInfo.attackerUnit.uid;
							break;
					}
				}
				
				// The exit actions receive the same actor set and flags as the entry action above.
				List<EnterOrExitCameraSpecialModeAction> exitCamAcList =
					camCfg.GetExitCamActionList();
				foreach(EnterOrExitCameraSpecialModeAction exitCamAc in exitCamAcList)
				{
					exitCamAc.AddActorId((int)atkInfo.attackerUnit.uid,true);
					foreach(UnitEX unitEx in atkInfo.destUnitExArr)
					{
						if(unitEx.uid != atkInfo.attackerUnit.uid)
						{
							exitCamAc.AddActorId((int)unitEx.uid,false);	
						}
					}
				}
				
				// Links the camera config to the UI: each configured end event triggers the global
				// UI action named by its globalEvent value.
				List<CameraCfg.EventDesc> endEvtDescList = camCfg.GetEndEvtDescList();
				foreach(CameraCfg.EventDesc endEvtDesc in endEvtDescList)
				{
					int globalEvts = (int)endEvtDesc.evtInfo.globalEvent;
					endEvtDesc.evt.AddTriggeredAction(atkInfo.globalEvtActionDic[globalEvts]);	
				}
				
				// The reverse link: the end of each global UI action triggers the config's root
				// EmptyAction for that event, so parts of the camera timeline wait for UI events.
				Dictionary<int,EmptyAction> rootEmptyAcDic = camCfg.GetRootEmptyAcDic();
				foreach(KeyValuePair<int,EmptyAction> kv in rootEmptyAcDic)
				{
					int globalEvts = kv.Key;
					atkInfo.globalEvtActionDic[globalEvts].GetEndEvent().AddTriggeredAction(kv.Value);
				}
			}
			else
			{
				// Without a special camera, banners hang directly from rootEvt at time 0.
				newRootEvt = rootEvt;
				newRootTime = 0.0f;
			}
			
			if(atkInfo.specialCamera)
			{
				// A special-camera attack inserts three begin/end pairs of global UI actions on
				// the cursor: passive show, skill name and attack action. The end of each pair
				// also feeds empAcLastEvt, and the cursor moves past it so the next stage waits.
				Action bgn_1_Action = atkInfo.globalEvtActionDic[GlobalUIEvent.TextEvt_BattlePassiveShowBgn];
				Action end_1_Action = atkInfo.globalEvtActionDic[GlobalUIEvent.TextEvt_BattlePassiveShowEnd];
				pointEvt.AddTriggeredAction(bgn_1_Action);
				bgn_1_Action.GetEndEvent().AddTriggeredAction(end_1_Action);
				pointEvt = end_1_Action.GetEndEvent();
				pointEvt.AddTriggeredAction(empAcLastEvt);
			}
			
			ShowSkillNameAction showAtkName = null;
			// The banner shows only for normal attacks that have an attack animation and a NameID.
			// Own-side units slide it in from the left, others from the right.
			if(!string.IsNullOrEmpty(atkInfo.skill.AttackAction) && 
				atkInfo.atk.type == Attack.eType.Normal && 
				!string.IsNullOrEmpty(atkInfo.skill.NameID))
			{
				showAtkName = new ShowSkillNameAction();
				showAtkName.nameId = atkInfo.skill.NameID;
				if(atkInfo.attackerUnit.isSelf)
				{
					showAtkName.dir = BattleSkillNameUI.Direction.FromLeft;
				}
				else
				{
					showAtkName.dir = BattleSkillNameUI.Direction.FromRight;
				}
				
				// newRootTime is passed as the trigger delay, so with a special camera the banner
				// appears 0.3 s after the camera entry ends.
				newRootEvt.AddTriggeredAction(showAtkName,newRootTime,true);
			}
			
			//秘宝
			if(BattleGlobal.RoundIndex >= 3 && atkInfo.skill.Element.Count > 0)
			{
				// From round index 3 on, a skill whose first element has SilkBagShow text shows
				// that text over the attacking unit at newRootEvt. An element the store does not
				// return is skipped.
				SkillElement skillElem = DBStore.instance.getSkillElement(atkInfo.skill.Element[0]);
				if(skillElem != null)
				{
					if(!string.IsNullOrEmpty(skillElem.SilkBagShow))
					{
						ShowSpecialTextAction kill = new ShowSpecialTextAction();
						kill.actorId = (int)atkInfo.attackerUnit.uid;
						kill.textId = skillElem.SilkBagShow;
						kill.flyWordStyle = "Crit";
						kill.isQueuedShow = true;
						kill.queueId = (int)atkInfo.attackerUnit.uid;
						kill.queuePriority = 1;
						
						kill.strokeCustomEffect = true;
						kill.strokeEffectStyle = UILabel.Effect.Outline;
						// Colour components are 8-bit channel values divided by 255 to fit Unity's
						// 0–1 range; for example, 233 / 255 ≈ 0.914.
						kill.strokeColor = new Color(52 / 255.0f , 35 / 255.0f , 0);
						
						kill.frontCustomSize = 20;
						kill.frontStyle = FontStyle.Normal;
						
						kill.applyCustomGradient = true;
						kill.gradientTopColor = new Color(1.0f,233 / 255.0f,156 / 255.0f);
						kill.gradientBottomColor = new Color(1.0f,108 / 255.0f,0.0f);
						
						newRootEvt.AddTriggeredAction(kill);	
					}
				}
			}
			
			UnLoopAnimAction attackerAtkUnLoopAcOfBgn = null;
			UnLoopAnimAction attackerAtkUnLoopAcOfMid = null;
			UnLoopAnimAction attackerIdleUnLoopAcOfEnd = null;
			UnLoopAnimAction attackerIdleUnLoopAcOfEnd2 = null;
			// A counter puts a queued "Counter" text over the attacking unit at the cursor. Its
			// queue priority is 1000, against the 1 used for the round text above.
			if(atkInfo.atk.type == Attack.eType.Counter)
			{
				ShowSpecialTextAction zuhe = new ShowSpecialTextAction();
				zuhe.actorId = (int)atkInfo.attackerUnit.uid;
				zuhe.textId = "Counter";
				zuhe.flyWordStyle = "6";
				zuhe.isQueuedShow = true;
				zuhe.queueId = (int)atkInfo.attackerUnit.uid;
				zuhe.queuePriority = 1000;
				
				pointEvt.AddTriggeredAction(zuhe);
			}
			
			// Start-stage collector. The cursor, the pre-start turn and the start animation all
			// trigger it, and the cursor jumps to its end once the stage is built. The start
			// effect is not wired into it.
			EmptyAction empAcLastEvtOfBgn = new EmptyAction();
			pointEvt.AddTriggeredAction(empAcLastEvtOfBgn);
			// Fast movers with a start animation first turn toward the targets, unless the only
			// target is the attacking unit itself. The cursor moves to that turn's end, so the
			// start animation waits for the turn.
			if(atkInfo.skill.MoveType == (int)ActorMoveMode.Fast && 
				!string.IsNullOrEmpty(atkInfo.skill.StartAction))
			{
				if(!(atkInfo.destUnitExArr.Length == 1 && 
					atkInfo.destUnitExArr[0].uid == atkInfo.attackerUnit.uid))
				{
					ChangeActorLookDirAction changeAttackerDirToTarget = new ChangeActorLookDirAction();
					changeAttackerDirToTarget.actorId = (int)atkInfo.attackerUnit.uid;
					changeAttackerDirToTarget.isInstant = false;
					changeAttackerDirToTarget.changeActorDirMode = ChangeActorDirMode.UseActorId;
					foreach(UnitEX unitEx in atkInfo.destUnitExArr)
					{
						changeAttackerDirToTarget.destActorIdList.Add((int)unitEx.uid);
					}
					changeAttackerDirToTarget.GetEndEvent().AddTriggeredAction(empAcLastEvtOfBgn);
					
					pointEvt.AddTriggeredAction(changeAttackerDirToTarget);
					pointEvt = changeAttackerDirToTarget.GetEndEvent();
				}
			}
			
			// The cursor is set to the start animation's start event, not its end, so the start
			// effect below begins together with the animation.
			if(!string.IsNullOrEmpty(atkInfo.skill.StartAction))
			{
				attackerAtkUnLoopAcOfBgn = new UnLoopAnimAction();
				attackerAtkUnLoopAcOfBgn.actorId = (int)atkInfo.attackerUnit.uid;
				attackerAtkUnLoopAcOfBgn.anim = atkInfo.skill.StartAction;
				attackerAtkUnLoopAcOfBgn.isCross = true;
				attackerAtkUnLoopAcOfBgn.fadeLength = 0.1f;
				attackerAtkUnLoopAcOfBgn.GetEndEvent().AddTriggeredAction(empAcLastEvtOfBgn);
				
				pointEvt.AddTriggeredAction(attackerAtkUnLoopAcOfBgn);
				pointEvt = attackerAtkUnLoopAcOfBgn.GetStartEvent();
			}
			
			// The start effect plays only when a start animation exists and the effect name maps
			// to a non-empty resource name. Its asset id is then recorded with BattlePlayer.
			if(!string.IsNullOrEmpty(atkInfo.skill.StartAction) && 
			   !string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[atkInfo.skill.StartEffect]))
			{
				BattleAction.CreateActorEffectActionTree(pointEvt,atkInfo.skill.StartEffect,(int)atkInfo.attackerUnit.uid,0,false);
				BattlePlayer.RecordEffectAssetId(atkInfo.skill.StartEffect);
			}
			
			// Everything after this point waits for the start-stage collector.
			pointEvt = empAcLastEvtOfBgn.GetEndEvent();
			
			if(atkInfo.specialCamera)
			{
				Action bgn_2_Action = atkInfo.globalEvtActionDic[GlobalUIEvent.TextEvt_AttackerAddSkillNameBgn];
				Action end_2_Action = atkInfo.globalEvtActionDic[GlobalUIEvent.TextEvt_AttackerAddSkillNameEnd];
				pointEvt.AddTriggeredAction(bgn_2_Action);
				bgn_2_Action.GetEndEvent().AddTriggeredAction(end_2_Action);
				pointEvt = end_2_Action.GetEndEvent();
				pointEvt.AddTriggeredAction(empAcLastEvt);
			}
			
			// Non-Fast skills with an attack animation move to the target. The helper returns the
			// turn that runs after the move, and the cursor follows that turn's end.
			if(!string.IsNullOrEmpty(atkInfo.skill.AttackAction) &&
		   	   atkInfo.skill.MoveType != (int)ActorMoveMode.Fast)
			{
				Action mvActOfBgn = CreateChangeDirAndMoveActorActionForAttack(
					pointEvt,atkInfo.attackerUnit.uid,atkInfo.skill.AttackAction,atkInfo.destUnitExArr,atkInfo.skill,
				    atkInfo.atk.type == Attack.eType.Counter);
				if(mvActOfBgn != null)
				{
					pointEvt = mvActOfBgn.GetEndEvent();
					
					// Normal and PresetTime moves start an Idle crossfade at that point, and the
					// attack animation is chained to the Idle's start so the two blend. Instant
					// moves skip the Idle.
					if(atkInfo.skill.MoveType != (int)ActorMoveMode.Instant)
					{
						attackerIdleUnLoopAcOfEnd2 = new UnLoopAnimAction();
						attackerIdleUnLoopAcOfEnd2.actorId = (int)atkInfo.attackerUnit.uid;
						attackerIdleUnLoopAcOfEnd2.anim = "Idle";
						attackerIdleUnLoopAcOfEnd2.isCross = true;
						attackerIdleUnLoopAcOfEnd2.fadeLength = 0.1f;
						pointEvt.AddTriggeredAction(attackerIdleUnLoopAcOfEnd2);
						pointEvt = attackerIdleUnLoopAcOfEnd2.GetStartEvent();
					}
				}
			}
			
			if(!string.IsNullOrEmpty(atkInfo.skill.AttackAction))
			{
				
				if(atkInfo.specialCamera)
				{
					Action bgn_3_Action = atkInfo.globalEvtActionDic[GlobalUIEvent.TextEvt_AttackerAtkActionBgn];
					Action end_3_Action = atkInfo.globalEvtActionDic[GlobalUIEvent.TextEvt_AttackerAtkActionEnd];
					pointEvt.AddTriggeredAction(bgn_3_Action);
					bgn_3_Action.GetEndEvent().AddTriggeredAction(end_3_Action);
					pointEvt = end_3_Action.GetEndEvent();
					pointEvt.AddTriggeredAction(empAcLastEvt);
				}
				
				// The attack animation cannot be interrupted and crossfades in over 0.05 s. Its
				// end triggers empAcLastEvt and a 0.1 s Idle crossfade, and mAtkEndEvt records
				// that end.
				attackerAtkUnLoopAcOfMid = new UnLoopAnimAction();
				attackerAtkUnLoopAcOfMid.GetEndEvent().AddTriggeredAction(empAcLastEvt);
				attackerAtkUnLoopAcOfMid.actorId = (int)atkInfo.attackerUnit.uid;
				attackerAtkUnLoopAcOfMid.anim = atkInfo.skill.AttackAction;
				attackerAtkUnLoopAcOfMid.isCross = true;
				attackerAtkUnLoopAcOfMid.fadeLength = 0.05f;
				attackerAtkUnLoopAcOfMid.canBeInterrupted = false;
				
				pointEvt.AddTriggeredAction(attackerAtkUnLoopAcOfMid);
				pointEvt = attackerAtkUnLoopAcOfMid.GetEndEvent();
				
				attackerIdleUnLoopAcOfEnd = new UnLoopAnimAction();
				attackerIdleUnLoopAcOfEnd.actorId = (int)atkInfo.attackerUnit.uid;
				attackerIdleUnLoopAcOfEnd.anim = "Idle";
				attackerIdleUnLoopAcOfEnd.isCross = true;
				attackerIdleUnLoopAcOfEnd.fadeLength = 0.1f;
				attackerAtkUnLoopAcOfMid.GetEndEvent().AddTriggeredAction(attackerIdleUnLoopAcOfEnd);
				
				mAtkEndEvt = attackerAtkUnLoopAcOfMid.GetEndEvent();
			}
			else
			{
				// Without an attack animation, the attack-end event is the cursor after the start
				// and move stages.
				mAtkEndEvt = pointEvt;	
			}
			
			//用于完成攻击效果时对攻击者的主效果进行纠正
			int attackerHpBeforeAtk = atkInfo.attackerUnit.hp;
			
			// Fast movers turn to their own camp's forward direction once the attack animation
			// ends, because the cursor sits at that end here.
			if(!string.IsNullOrEmpty(atkInfo.skill.AttackAction) && 
			   atkInfo.skill.MoveType == (int)ActorMoveMode.Fast)
			{
				ChangeActorLookDirAction changeAttackerDirToForward = new ChangeActorLookDirAction();
				changeAttackerDirToForward.GetEndEvent().AddTriggeredAction(empAcLastEvt);
				changeAttackerDirToForward.actorId = (int)atkInfo.attackerUnit.uid;
				changeAttackerDirToForward.isInstant = false;
				changeAttackerDirToForward.changeActorDirMode = ChangeActorDirMode.UseCampForward;
				if(atkInfo.attackerUnit.isSelf)
				{
					changeAttackerDirToForward.campThatUsedItsForward = Camp.Self;
				}
				else
				{
					changeAttackerDirToForward.campThatUsedItsForward = Camp.Enemy;
				}
				
				pointEvt.AddTriggeredAction(changeAttackerDirToForward);
				pointEvt = changeAttackerDirToForward.GetEndEvent();
			}
			
			// Hits default to the animation's time events; the attack effect can switch them to
			// bullet arrival below.
			HitTimePoint hitTimePointType = HitTimePoint.TriggeredByAtkAnimTimeEvent;
			
			bool isAtkEffectArriveHitPoint = false;
			if(!string.IsNullOrEmpty(atkInfo.skill.AttackAction) && 
			   !string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[atkInfo.skill.AttackEffect]))
			{
				// Plays the attack effect's non-destination sub-effects on the attacking unit from
				// the attack animation's start. It also reports whether any sub-effect has a
				// destination; if so, hits wait for the per-target destination effects built in
				// the target loop. The animation action is non-null here because AttackAction is
				// non-empty.
				pointEvt = CreateActorEffectActionTreeExcludeDestEffect(attackerAtkUnLoopAcOfMid.GetStartEvent(),atkInfo.skill.AttackEffect,(int)atkInfo.attackerUnit.uid,
				                                                        out isAtkEffectArriveHitPoint).GetEndEvent();
				pointEvt.AddTriggeredAction(empAcLastEvt);
				BattlePlayer.RecordEffectAssetId(atkInfo.skill.AttackEffect);
			}
					
			if(isAtkEffectArriveHitPoint)
			{
				hitTimePointType = HitTimePoint.TriggeredByAtkEffectArriveEvent;	
			}
			
			// Per-attack state shared by all targets follows. Several flags make a step happen
			// once for the whole attack rather than once per target.
			Dictionary<int,Event> endEvtDicCreateInSingleDestActor = null;
			Event costTimeCalClearStatusEvt = null;
			Event newRootEvt2 = null;
			Event overallRootEvt = null;
			// Hit i, counted from 0, uses the time event "AtkHit" + (i+1). A three-hit skill
			// therefore needs "AtkHit1" to "AtkHit3" on its attack animation.
			string hittingEffectTimeName = "AtkHit";
			// Per-hit collector. Every reaction, shake, jump, effect, buff change, fly-word chain,
			// death and rebirth in the target loop triggers it. Its end feeds empAcLastEvt and
			// becomes the cursor after the loop.
			EmptyAction empAcProcOnceHitOrDodgeOrImmu = new EmptyAction();
			empAcProcOnceHitOrDodgeOrImmu.GetEndEvent().AddTriggeredAction(empAcLastEvt);
			// Makes the attacking unit's passive effects join only one target's list: that of the
			// first target to reach its last hit.
			bool firstInvokeProcOnceHitOrAvoid = false;
			// Makes the anger change from atk.anger get built only once, at the first hit
			// processed.
			bool hasInvokedDestEffectTree = false;
			// Filled by the first target's scene hitting effect, then reused as a plain delay for
			// later targets instead of rebuilding the scene effect.
			float showDelayTime = 0.0f;
			// Stays false for every hit of the first target and turns true after it, so only the
			// first target builds the scene hitting effect.
			bool hasInvokedCamSmallMove = false;
			// Makes the camera small-move pair get wired only once per attack, even though the
			// first hit of each target then hangs from its end.
			bool hasInvokedAtkHitCamSmallMove = false;
			EmptyAction multiAtkCamShakeEmpAc = null;
			// Only non-counter attacks with nested attacks get this collector. The last hit of
			// each target triggers it, and its end starts the nested attacks.
			if(atkInfo.atk.type != Attack.eType.Counter && 
				atkInfo.nestedAtkList != null &&
			   atkInfo.nestedAtkList.Count > 0)
			{
				multiAtkCamShakeEmpAc = new EmptyAction();
			}
			
			Action startShowMainHpAc = atkInfo.globalEvtActionDic[GlobalUIEvent.DirectorEvt_StartShowMainHpOnHitPoint];
			Action endShowMainHpAc = atkInfo.globalEvtActionDic[GlobalUIEvent.DirectorEvt_EndShowMainHpOnHitPoint];
			// With a special camera, the main-HP UI pair runs from the start of the attack
			// animation and ends in empAcLastEvt. The same two actions go to the destination
			// effect tree, so bullets leave after the pair.
			if(atkInfo.specialCamera && !string.IsNullOrEmpty(atkInfo.skill.AttackAction))
			{
				attackerAtkUnLoopAcOfMid.GetStartEvent().AddTriggeredAction(startShowMainHpAc);
				startShowMainHpAc.GetEndEvent().AddTriggeredAction(endShowMainHpAc);
				endShowMainHpAc.GetEndEvent().AddTriggeredAction(empAcLastEvt);
			}
			
			// Fetched once per attack. The small-move pair is wired on the first hit, and the hit
			// small move on the end of each target's last reaction.
			Action beginCamSmallMoveAc = atkInfo.globalEvtActionDic[GlobalUIEvent.DirectorEvt_BeginCamSmallMove];
			Action endCamSmallMoveAc = atkInfo.globalEvtActionDic[GlobalUIEvent.DirectorEvt_EndCamSmallMove];
			Action beginAtkHitCamSmallMoveAc = atkInfo.globalEvtActionDic[GlobalUIEvent.DirectorEvt_BeginAtkHitCamSmallMove];
			// Each pass handles one target. Its UnitEX comes from battleAction and is updated in
			// place as the hits are built.
			foreach(KeyValuePair<uint,List<Damage>> pair in atkInfo.destUnitDamageListDic)
			{
				uint destUnitId = pair.Key;
				// Builds ids unique per target and attack, using the counter incremented at the
				// start of this method. For example, target 12 on attack number 5 gives "12_5" and
				// "12_5_2"; the latter names this target's forever total-damage figure.
				string prefix1 = string.Format("{0}_{1}", destUnitId, BattleGlobal.attackerNumber);
				string hitAnimAcEndEvt = prefix1 + "_2";
				UnitEX unitEx = atkInfo.battleAction.GetUnitByID(destUnitId);
				List<Damage> damageList = pair.Value;
				
				// When hits follow bullet arrival, each target gets its own destination effect
				// tree. Hit i reads key i+1 from the returned map, so the effect needs destination
				// sub-effects with attackIds 1 to hitCount; a missing key throws
				// KeyNotFoundException.
				if(isAtkEffectArriveHitPoint && !string.IsNullOrEmpty(atkInfo.skill.AttackAction))
				{
					if(atkInfo.specialCamera)
					{
						endEvtDicCreateInSingleDestActor = CreateActorDestEffectActionTree(
							attackerAtkUnLoopAcOfMid.GetStartEvent(),atkInfo.skill.AttackEffect,(int)atkInfo.attackerUnit.uid,(int)destUnitId,
						    startShowMainHpAc,endShowMainHpAc);
					}
					else
					{
						endEvtDicCreateInSingleDestActor = CreateActorDestEffectActionTree(
							attackerAtkUnLoopAcOfMid.GetStartEvent(),atkInfo.skill.AttackEffect,(int)atkInfo.attackerUnit.uid,(int)destUnitId,
						    null,null);
					}
				}
				
				// Ends up holding this target's last hit reaction. The death, rebirth and pose
				// steps after the hit loop hang from it.
				UnLoopAnimAction attackerHitReactionAnim = null;
				
				Property anim_dodgeProperty = null;
				// checkResult and hittingEffectCfgId come from the first damage's state buffs and
				// stay in force for every hit on this target.
				bool checkResult = false;
				string hittingEffectCfgId = string.Empty;
				//为可以从客户端recover的战报提供支持，在客户端吧受击点设置好
				int hitCount = damageList.Count;
				// Running total for a multi-hit target: |HP change| plus the absorb change of each
				// hit. For example, hits of −120 and −80 with no absorb give 120 after the first
				// hit and 200 after the second.
				int sumOfUnstatusMultiHit = 0;
				// Becomes true once the total figure is created on the first hit; later hits only
				// update it.
				bool needMakeFlyWordForTotalHurt = false;
				ShowFigureAction setFlyWordContentActionOfBgn = null;
				for(int i=0;i<hitCount;i++)
				{
					// Scans the first damage's stateBuffs in order and keeps the first one
					// CheckTriggerTenacity accepts. If none is accepted, or the list is empty,
					// checkResult ends false.
					if(i == 0)
					{
						foreach(uint buffId in damageList[i].stateBuffs)
						{
							checkResult = CheckTriggerTenacity((int)buffId);
							if(checkResult)
							{
								SkillElement skillElem = DBStore.instance.getSkillElement((int)buffId);
								hittingEffectCfgId = skillElem.ActionEffect;
								break;
							}
						}	
					}
					
					// This hit's reaction animation on the target; the clip it plays depends on
					// the damage below.
					UnLoopAnimAction hitAc = new UnLoopAnimAction();
					hitAc.GetEndEvent().AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
					hitAc.actorId = (int)destUnitId;
					bool needPlayHitAnim;
					// A dead status plays Hit on every hit but the last, which plays Die. For
					// counters the choice depends only on isLastCounterAtk, so a counter that is
					// not the last never plays Die.
					if(damageList[i].status == SanGuo.Battle.Status.Status_Dead)
					{
						needPlayHitAnim = true;
						if(atkInfo.atk.type == Attack.eType.Counter)
						{
							if(atkInfo.isLastCounterAtk)
							{
								hitAc.anim = "Die";
							}
							else
							{
								hitAc.anim = "Hit";
							}
						}
						else
						{
							if(i == hitCount -1)
							{
								hitAc.anim = "Die";
							}
							else
							{
								hitAc.anim = "Hit";
							}
						}
						hitAc.isCross = false;
					}
					else if(damageList[i].type == Damage.eType.Normal)
					{
						// Normal damage plays Hit when the HP property is negative, or zero with
						// hurt set. So −50 hits and 0 with hurt hits, while +30 or no HP property
						// does not. Without a hit, the target crossfades over 0.3 s to Dizzy if
						// dizzy, else to Idle.
						anim_dodgeProperty = FindProperty(damageList[i].props,Property.eType.PROP_HP);
						if(anim_dodgeProperty != null)
						{
							if(anim_dodgeProperty.value < 0 || 
							   (anim_dodgeProperty.value == 0 && anim_dodgeProperty.hurt))
							{
								needPlayHitAnim = true;
							}
							else
							{
								needPlayHitAnim = false;
							}
						}
						else
						{
							needPlayHitAnim = false;
						}
						
						if(needPlayHitAnim)
						{
							hitAc.anim = "Hit";
							hitAc.isCross = false;
						}
						else
						{
							// isDizzy reflects the buff trees built for earlier hits of this
							// attack, which update it after each hit.
							if(unitEx.isDizzy)
							{
								hitAc.anim = "Dizzy";
							}
							else
							{
								hitAc.anim = "Idle";
							}
							hitAc.isCross = true;
							hitAc.fadeLength = 0.3f;
						}
					}
					else if(damageList[i].type == Damage.eType.Dodge)
					{
						// A dodge ducks and shows "Dodge". The text is queued only when the target
						// has a single damage entry, so multi-hit dodges show at once.
						needPlayHitAnim = false;
						hitAc.anim = "Duck";
						hitAc.isCross = false;
						
						bool isQueued;
						if(damageList.Count > 1)
						{
							isQueued = false;
						}
						else
						{
							isQueued = true;
						}
						ShowSpecialTextAction zuhe = new ShowSpecialTextAction();
						zuhe.actorId = (int)destUnitId;
						zuhe.textId = "Dodge";
						zuhe.flyWordStyle = "std";
						zuhe.isQueuedShow = isQueued;
						zuhe.queueId = (int)destUnitId;
						zuhe.queuePriority = 1;
						
						hitAc.GetStartEvent().AddTriggeredAction(zuhe);
					}
					else if((int)damageList[i].type == 1000)
					{
						// Type 1000 is the damage AnalyzeDestUnitDamageListDic gives a target with
						// no damages. It ducks when SkillEffectType is 4 and otherwise crossfades
						// to Idle.
						needPlayHitAnim = false;
						if(atkInfo.skill.SkillEffectType == 4)
						{
							hitAc.anim = "Duck";
							hitAc.isCross = false;
						}
						else
						{
							hitAc.anim = "Idle";
							hitAc.isCross = true;
							hitAc.fadeLength = 0.3f;
						}
					}
					else
					{
						// Any other damage type aborts the build.
						throw new UnityException("wrong");
					}
					
					// Normal damage that plays Hit shakes the camera: a crit uses amplitude 0.24
					// for 3 cycles, otherwise 0.1 for 2 cycles, both with a cycle time of 0.08.
					// With an attack animation, the target also gets a jump tied to hit index i,
					// whether or not it plays Hit.
					if(damageList[i].type == Damage.eType.Normal)
					{
						if(needPlayHitAnim)
						{
							if(damageList[i].crit)
							{
								ShakeCameraAction shakeAc = new ShakeCameraAction();
								shakeAc.GetEndEvent().AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
								shakeAc.maxAmplitude = 0.24f;
								shakeAc.cycleTime = 0.08f;
								shakeAc.cycleCount = 3;
								
								hitAc.GetStartEvent().AddTriggeredAction(shakeAc);
							}
							else
							{
								ShakeCameraAction shakeAc = new ShakeCameraAction();
								shakeAc.GetEndEvent().AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
								shakeAc.maxAmplitude = 0.1f;
								shakeAc.cycleTime = 0.08f;
								shakeAc.cycleCount = 2;
								
								hitAc.GetStartEvent().AddTriggeredAction(shakeAc);
							}
						}
						
						if(!string.IsNullOrEmpty(atkInfo.skill.AttackAction))
						{
							MakeActorJumpAction jumpAc = new MakeActorJumpAction();
							jumpAc.GetEndEvent().AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
							jumpAc.atkActorId = (int)atkInfo.attackerUnit.uid;
							jumpAc.jumpActorId = (int)destUnitId;
							jumpAc.atkAnim = atkInfo.skill.AttackAction;
							jumpAc.multiAtkHitIndex = i;
						
							hitAc.GetStartEvent().AddTriggeredAction(jumpAc);
						}	
					}
					
					// The point this hit hangs from. Without an attack animation it is the cursor,
					// so all hits start together; otherwise it is the time event or bullet arrival
					// for hit i.
					overallRootEvt = pointEvt;
					if(!string.IsNullOrEmpty(atkInfo.skill.AttackAction))
					{
						switch(hitTimePointType)
						{
							case HitTimePoint.TriggeredByAtkAnimTimeEvent:
								overallRootEvt = attackerAtkUnLoopAcOfMid.GetTimeEvent(hittingEffectTimeName + (i+1).ToString());
								break;
							case HitTimePoint.TriggeredByAtkEffectArriveEvent:
								overallRootEvt = endEvtDicCreateInSingleDestActor[i+1];
								break;
						}
					}
					
					// With a special camera and animation timing, the first hit of each target
					// waits for the camera small move. The begin/end pair is wired once, and its
					// end replaces the hit point.
					if(atkInfo.specialCamera && i == 0 &&
						hitTimePointType != HitTimePoint.TriggeredByAtkEffectArriveEvent)
					{
						if(hasInvokedAtkHitCamSmallMove == false)
						{
							hasInvokedAtkHitCamSmallMove = true;
							overallRootEvt.AddTriggeredAction(beginCamSmallMoveAc);
							beginCamSmallMoveAc.GetEndEvent().AddTriggeredAction(endCamSmallMoveAc);
							endCamSmallMoveAc.GetEndEvent().AddTriggeredAction(empAcLastEvt);
						}
						overallRootEvt =  endCamSmallMoveAc.GetEndEvent();
					}
					
					// The anger change from atk.anger hangs from the first hit processed. The
					// helper returns the new anger, which is stored on the unit, and its finish
					// event is chained after lastEvt. A negative result is only logged.
					if(hasInvokedDestEffectTree == false)
					{
						if(atkInfo.atk.anger != 0)
						{
							InOutParamEndEvent changeAngerFinishEvent = new InOutParamEndEvent();
							changeAngerFinishEvent.anotherParentEvt = lastEvt;
							
							atkInfo.attackerUnit.anger =
								atkInfo.battleAction.CreateChangeAngerHudActionTree(overallRootEvt,(int)atkInfo.attackerUnit.uid,atkInfo.attackerUnit.anger,atkInfo.atk.anger,changeAngerFinishEvent);
							
							lastEvt = changeAngerFinishEvent.endEvt;
							
							if(atkInfo.attackerUnit.anger < 0)
							{
								Debug.LogWarning("------attackerId = " + atkInfo.attackerUnit.uid + 
									", attackerModel = " + atkInfo.attackerUnit.model + 
									", attackerUnit.anger = " + atkInfo.attackerUnit.anger + 
									", mainAtk.anger = " + atkInfo.atk.anger);
							}
						}
						hasInvokedDestEffectTree = true;
					}
					
					newRootEvt2 = null;
					// A tenacity buff plays its ActionEffect on the target from the hit point. The
					// reaction is then rooted at empEvt, which both the hit point and the effect's
					// endEvt trigger.
					if(checkResult && !string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[hittingEffectCfgId]))
					{
						EmptyAction empEvt = new EmptyAction();
						overallRootEvt.AddTriggeredAction(empEvt);
						
						EffectEvtGrp stateBuffEffectAcEvtGrp = BattleAction.CreateActorEffectActionTree(overallRootEvt,hittingEffectCfgId,(int)destUnitId,0,false);
						stateBuffEffectAcEvtGrp.endEvt.AddTriggeredAction(empEvt);
						
						newRootEvt2 = empEvt.GetEndEvent();
						if(stateBuffEffectAcEvtGrp.finishEvt != null)
						{
							stateBuffEffectAcEvtGrp.finishEvt.AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
						}
					}
					
					// With a hitting effect, the first target also builds the scene hitting
					// effect, which reports showDelayTime; later targets put a DelayAction of that
					// length in its place. The actor hitting effect plays for every target, and
					// its empEvt replaces any tenacity root set above.
					if(!string.IsNullOrEmpty(atkInfo.skill.AttackAction) && 
						!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[atkInfo.skill.HittingEffect]))
					{
						EmptyAction empEvt = new EmptyAction();
						overallRootEvt.AddTriggeredAction(empEvt);
						if(hasInvokedCamSmallMove)
						{
							DelayAction empDelayAc = new DelayAction(showDelayTime);
							overallRootEvt.AddTriggeredAction(empDelayAc);
							empDelayAc.GetEndEvent().AddTriggeredAction(empEvt);
						}
						else
						{
							Camp atkCamp = unitEx.isSelf ? Camp.Self : Camp.Enemy;
							EffectEvtGrp sceneHittingEffectEvtGrp = atkInfo.battleAction.CreateSceneHittingEffectActionTree(overallRootEvt,atkInfo.skill.HittingEffect,atkCamp,(int)destUnitId,out showDelayTime);
							sceneHittingEffectEvtGrp.endEvt.AddTriggeredAction(empEvt);
							if(sceneHittingEffectEvtGrp.finishEvt != null)
							{
								sceneHittingEffectEvtGrp.finishEvt.AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
							}
						}
						
						EffectEvtGrp hittingEffectEvtGrp = BattleAction.CreateActorEffectActionTree(overallRootEvt,atkInfo.skill.HittingEffect,(int)destUnitId,0,false);
						hittingEffectEvtGrp.endEvt.AddTriggeredAction(empEvt);
						newRootEvt2 = empEvt.GetEndEvent();
							
						if(hittingEffectEvtGrp.finishEvt != null)
						{
							hittingEffectEvtGrp.finishEvt.AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
						}
					}
					
					// The reaction, buff changes and passive buffs start from the effect root if
					// one was built, otherwise from the bare hit point.
					if(newRootEvt2 == null)
					{
						costTimeCalClearStatusEvt = overallRootEvt;
					}
					else
					{
						costTimeCalClearStatusEvt = newRootEvt2;
					}
					
					// The last hit of each target triggers the nested-attack collector, so nested
					// attacks follow the last hits.
					if(i == hitCount - 1 && atkInfo.atk.type != Attack.eType.Counter &&
						atkInfo.nestedAtkList != null && atkInfo.nestedAtkList.Count > 0)
					{
						costTimeCalClearStatusEvt.AddTriggeredAction(multiAtkCamShakeEmpAc);
					}					
					
					costTimeCalClearStatusEvt.AddTriggeredAction(hitAc);
					
					// Builds the buff changes of normal damage and updates isDizzy from the
					// reported status, so later hits and the final pose see it. Other statuses
					// leave isDizzy unchanged.
					if(damageList[i].type == Damage.eType.Normal)
					{
						BattleAction.DizzyStatus status1;
						Event buffChgSetMaskEvt = atkInfo.battleAction.CreateBuffChangeActionTree(costTimeCalClearStatusEvt,(int)destUnitId,damageList[i].buffs,out status1);

						if(status1 == BattleAction.DizzyStatus.attachDizzy)
						{
							unitEx.isDizzy = true;
						}
						else if(status1 == BattleAction.DizzyStatus.dettachDizzy)
						{
							unitEx.isDizzy = false;
						}
						
						buffChgSetMaskEvt.AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
					}
					
					// The last reaction is kept for after the loop. With a special camera, its end
					// starts the hit small move. Buff changes of type 2 have their effects parsed
					// from that end.
					if(i == hitCount - 1)
					{
						attackerHitReactionAnim = hitAc;
						if(atkInfo.specialCamera)
						{
							attackerHitReactionAnim.GetEndEvent().AddTriggeredAction(beginAtkHitCamSmallMoveAc);
						}
						
						foreach(BuffChange buffChg in damageList[i].buffs)
						{
							if((int)buffChg.type == 2)
							{
								Event skillBaseMaskEvtOfReceiver2 = InterCmdCtrl.ParseBuffEffect(attackerHitReactionAnim.GetEndEvent(),destUnitId,buffChg.effects,atkInfo.unitDic,
									atkInfo.battleAction.isInJumpToEndMode,atkInfo.battleAction.battleManualLogic);
								skillBaseMaskEvtOfReceiver2.AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
							}
						}
					}
						
					// Two fly-word chains start at the reaction, one for the target and one for
					// the attacking unit. Each Create call hands back the event the next text
					// hangs from, so texts on the same unit play in sequence.
					Event startFlyWord = hitAc.GetStartEvent();
					Event startFlyWordForAttacker = hitAc.GetStartEvent();
						
					if(damageList[i].type == Damage.eType.Normal)
					{
						foreach(Property prop in damageList[i].props)
						{
							if(prop.prop == (uint)Property.eType.PROP_HP)
							{
								// The absorb change paired with this HP change is the last
								// PROP_HPABSORB in the same damage.
								Property absorbHp = null;
								foreach(Property prop2 in damageList[i].props)
								{
									if(prop2.prop == (uint)Property.eType.PROP_HPABSORB)
									{
										absorbHp = prop2;	
									}
								}
								
								bool isQueuedFlyWord;
								bool isMultiAtk;
								// With several hits, numbers show unqueued and flagged as
								// multi-attack, and they add to the running total. A single hit
								// queues its number.
								if(hitCount > 1)
								{
									isQueuedFlyWord = false;
									sumOfUnstatusMultiHit += Mathf.Abs(prop.value);
									sumOfUnstatusMultiHit += (absorbHp != null ? absorbHp.value : 0);
									isMultiAtk = true;
								}
								else
								{
									isQueuedFlyWord = true;
									isMultiAtk = false;
								}
								
								// originHp is the hp left by earlier hits. The helper returns the
								// new hp, which is stored back, and absorbHP accumulates
								// deltaAbsorbHP the same way.
								ChangeHpParam param = new ChangeHpParam();
								param.actorId = (int)destUnitId;
								param.originHp = unitEx.hp;
								param.maxHp = unitEx.hpMax;
								param.deltaAbsorbHP = (absorbHp != null ? absorbHp.value : 0);
								unitEx.absorbHP += param.deltaAbsorbHP;
								param.absorbHP = unitEx.absorbHP;
								param.hurtVal = prop.value;
								param.isHurt = prop.hurt;
								param.isCrit = damageList[i].crit;
								param.isParry = damageList[i].parry;
								param.isQueuedShow = isQueuedFlyWord;
								param.queueId = (int)destUnitId;
								param.queuePriority = 0;
								
								param.isMultiAtk = isMultiAtk;
								unitEx.hp = atkInfo.battleAction.CreateChangeHpActionTree(startFlyWord,param,out startFlyWord);
							}
							else if(prop.prop == (uint)Property.eType.PROP_HPABSORB)
							{
								// An absorb change with no HP change in the same damage shows as a
								// zero-damage hurt carrying only the shield delta. When an HP
								// change exists, the HP branch already handled it. In multi-hit
								// totals it adds |value|.
								bool hasHpDamage = false;
								foreach(Property prop2 in damageList[i].props)
								{
									if(prop2.prop == (uint)Property.eType.PROP_HP)
									{
										hasHpDamage = true;
										break;
									}
								}
									
								if(!hasHpDamage)
								{
									if(hitCount > 1)
									{
										sumOfUnstatusMultiHit += Mathf.Abs(prop.value);
									}
									
									ChangeHpParam param = new ChangeHpParam();
									param.actorId = (int)destUnitId;
									param.originHp = unitEx.hp;
									param.maxHp = unitEx.hpMax;
									unitEx.absorbHP += prop.value;
									param.absorbHP = unitEx.absorbHP;
									param.deltaAbsorbHP = prop.value;
									param.hurtVal = 0;
									param.isHurt = true;
									param.isCrit = damageList[i].crit;
									param.isParry = damageList[i].parry;
									param.isQueuedShow = true;
									param.queueId = (int)destUnitId;
									param.queuePriority = 0;
									param.isMultiAtk = false;
									unitEx.hp = atkInfo.battleAction.CreateChangeHpActionTree(startFlyWord,param,out startFlyWord);
								}
							}
							else if(prop.prop == (uint)Property.eType.PROP_ANGER)
							{
								// A target anger change updates the HUD and adds an "Angery-Blue"
								// number to the target's chain with priority 100, signed negative
								// when hurt is set.
								unitEx.anger = atkInfo.battleAction.CreateChangeAngerHudActionTree(startFlyWord,(int)destUnitId,unitEx.anger,prop.value,null);
								SgnBeforeZero sgn;
								if(prop.hurt)
								{
									sgn = SgnBeforeZero.Negetive;
								}
								else
								{
									sgn = SgnBeforeZero.Positive;
								}
								startFlyWord = atkInfo.battleAction.CreateFlyWordAction(startFlyWord,(int)destUnitId,"Angery-Blue",prop.value,true,sgn,
								                                                        BattleGlobal.flyWordStyle_Status,true,(int)destUnitId,100,FlyWorldGradientType.Buff,false);
							}
							else if(prop.prop == (uint)Property.eType.RageAdd)
							{
								// RageAdd produces nothing here.
								continue;
							}
							else if(prop.prop == (uint)Property.eType.RageLost)
							{
								// RageLost moves anger: the attacking unit's anger changes by
								// value and the target's by −value, both at the reaction start.
								// For example, value 20 gives +20 and −20. The first change joins
								// the lastEvt chain.
								InOutParamEndEvent changeAngerFinishEvent = new InOutParamEndEvent();
								changeAngerFinishEvent.anotherParentEvt = lastEvt;
								
								atkInfo.attackerUnit.anger = atkInfo.battleAction.CreateChangeAngerHudActionTree(hitAc.GetStartEvent(),(int)atkInfo.attackerUnit.uid,
								                                                                 atkInfo.attackerUnit.anger,prop.value,changeAngerFinishEvent);
								
								lastEvt = changeAngerFinishEvent.endEvt;
								
								unitEx.anger = atkInfo.battleAction.CreateChangeAngerHudActionTree(hitAc.GetStartEvent(),(int)destUnitId,
								                                                                 unitEx.anger,-prop.value,null);	
							}
							else
							{
								// These two values show as an HP-style change on the attacking
								// unit, with the absorb delta taken from a resume property if
								// present. The add value counts as non-hurt and the adder as hurt.
								// The queue is the target's when a non-Fast skill hits one target,
								// otherwise the attacking unit's. This writes that unit's hp,
								// which the check after the loop compares.
								if(prop.prop == (uint)Property.eType._normalAtkCrazyValueAdd || 
									 prop.prop == (uint)Property.eType._baoji_value_adder )
								{
									int actorId4UseOfBeginAcOnCritOrMultiAtk;
									if(atkInfo.skill.MoveType != (int)ActorMoveMode.Fast &&
									   atkInfo.destUnitDamageListDic.Count == 1)
									{
										actorId4UseOfBeginAcOnCritOrMultiAtk = (int)destUnitId;
									}
									else
									{
										actorId4UseOfBeginAcOnCritOrMultiAtk = (int)atkInfo.attackerUnit.uid;
									}
									Property crazyDataResumeProp = null;
									foreach(Property prop2 in damageList[i].props)
									{
										if(prop2.prop == (uint)Property.eType._normalAtkCrazyValueResume)
										{
											crazyDataResumeProp = prop2;
										}
									}
									
									ChangeHpParam param = new ChangeHpParam();
									param.actorId = (int)atkInfo.attackerUnit.uid;
									param.originHp = atkInfo.attackerUnit.hp;
									param.deltaAbsorbHP = (crazyDataResumeProp == null ? 0 : crazyDataResumeProp.value);
									atkInfo.attackerUnit.absorbHP += param.deltaAbsorbHP;
									param.absorbHP = atkInfo.attackerUnit.absorbHP;
									param.maxHp = atkInfo.attackerUnit.hpMax;
									param.hurtVal = prop.value;
									if(prop.prop == (uint)Property.eType._normalAtkCrazyValueAdd)
									{
										param.isHurt = false;
									}
									else
									{
										param.isHurt = true;
									}
									param.isCrit = false;
									param.isQueuedShow = true;
									param.queueId = actorId4UseOfBeginAcOnCritOrMultiAtk;
									param.queuePriority = 1;
									atkInfo.attackerUnit.hp = atkInfo.battleAction.CreateChangeHpActionTree(startFlyWordForAttacker,param,out startFlyWordForAttacker);
								}
								
								// Every property code reaching here, the two above included, is
								// looked up as a SkillBase id. An id the store does not return is
								// logged and skipped.
								SkillBase skillBase = DBStore.instance.getSkillBase((int)prop.prop);
								if(skillBase == null)
								{
									Debug.LogError("skillBase == null , skillBase Id = " + prop.prop);
									continue;
								}
								
								bool isPercentFormat;
								// A BuffName shows a priority-9 fly word, on the attacking unit
								// for Target 1 or on the target for Target 2; other Target values
								// show none. Percent format applies when the property code is a
								// key of propTypeThatShowPercentDic.
								if(!string.IsNullOrEmpty(skillBase.BuffName))
								{
									if(BattleGlobal.propTypeThatShowPercentDic.ContainsKey(prop.prop))
									{
										isPercentFormat = true;
									}
									else
									{
										isPercentFormat = false;
									}
									
									SgnBeforeZero sgn;
									if(prop.hurt)
									{
										sgn = SgnBeforeZero.Negetive;
									}
									else
									{
										sgn = SgnBeforeZero.Positive;
									}
									
									if(skillBase.Target == 1)
									{
										startFlyWordForAttacker = atkInfo.battleAction.CreateFlyWordAction(startFlyWordForAttacker,(int)atkInfo.attackerUnit.uid,
										                                                                      skillBase.BuffName,prop.value,true,sgn,skillBase.FlySyle.ToString(),true,(int)atkInfo.attackerUnit.uid,9,FlyWorldGradientType.Attack,
										                                                                      isPercentFormat);
									}
									else if(skillBase.Target == 2)
									{
										startFlyWord = atkInfo.battleAction.CreateFlyWordAction(startFlyWord,(int)destUnitId,
										                                                          skillBase.BuffName,prop.value,true,sgn,skillBase.FlySyle.ToString(),true,(int)destUnitId,9,FlyWorldGradientType.Attack,
										                                                          isPercentFormat);
									}
								}
								
								// The SkillBase hitting effect plays on the target and its attack
								// effect on the attacking unit, both from the reaction start. Only
								// the hitting effect's ends feed the collector.
								if(!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[skillBase.HittingEffect]))
								{
									EffectEvtGrp hittingEffectAcEvtGrp = BattleAction.CreateActorEffectActionTree(hitAc.GetStartEvent(),skillBase.HittingEffect,(int)destUnitId,0,false);
									BattlePlayer.RecordEffectAssetId(skillBase.HittingEffect);
									
									if(hittingEffectAcEvtGrp.finishEvt != null)
									{
										hittingEffectAcEvtGrp.finishEvt.AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
									}
									
									hittingEffectAcEvtGrp.endEvt.AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
								}
								
								if(!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[skillBase.AttackEffect]))
								{
									BattleAction.CreateActorEffectActionTree(hitAc.GetStartEvent(),skillBase.AttackEffect,(int)atkInfo.attackerUnit.uid,0,false);
									BattlePlayer.RecordEffectAssetId(skillBase.AttackEffect);
								}
							}
						}
					
						// Extra damage to other units is shown on this target's fly word chain; a
						// unit it drops to 0 HP or below dies after this hit's reaction.
						if(damageList[i].damageother != null)
						{
							foreach(Damage dm in damageList[i].damageother)
							{
								// Only HP changes and absorb-only changes of the other units are
								// shown, always queued and never as multi-attack. Their hp and
								// absorbHP update like a main target's.
								UnitEX uex = atkInfo.battleAction.GetUnitByID(dm.unit);
								foreach(Property prop in dm.props)
								{
									if(prop.prop == (uint)Property.eType.PROP_HP)
									{
										bool isQueuedFlyWord;
										bool isMultiAtk;
										isQueuedFlyWord = true;
										isMultiAtk = false;
										
										Property absorbHp = null;
										foreach(Property prop2 in dm.props)
										{
											if(prop2.prop == (uint)Property.eType.PROP_HPABSORB)
											{
												absorbHp = prop2;	
											}
										}
										
										ChangeHpParam param = new ChangeHpParam();
										param.actorId = (int)dm.unit;
										param.originHp = uex.hp;
										param.maxHp = uex.hpMax;
										param.deltaAbsorbHP = (absorbHp != null ? absorbHp.value : 0);
										uex.absorbHP += param.deltaAbsorbHP;
										param.absorbHP = uex.absorbHP;
										param.hurtVal = prop.value;
										param.isHurt = prop.hurt;
										param.isCrit = dm.crit;
										param.isParry = dm.parry;
										param.isQueuedShow = isQueuedFlyWord;
										param.queueId = (int)dm.unit;
										param.queuePriority = 0;
										param.isMultiAtk = isMultiAtk;
										uex.hp = atkInfo.battleAction.CreateChangeHpActionTree(startFlyWord,param,out startFlyWord);
										
										// The death hangs from this target's reaction end, with no
										// reaction action passed and no delay.
										if(uex.hp <= 0)
										{
											Event containerEvt = atkInfo.battleAction.CreateActorDieActionTree(hitAc.GetEndEvent(),param.actorId,null,0.0f);
											containerEvt.AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
										}
									}
									else if(prop.prop == (uint)Property.eType.PROP_HPABSORB)
									{
										bool hasHpDamage = false;
										foreach(Property prop2 in dm.props)
										{
											if(prop2.prop == (uint)Property.eType.PROP_HP)
											{
												hasHpDamage = true;
												break;
											}
										}
										
										if(!hasHpDamage)
										{
											ChangeHpParam param = new ChangeHpParam();
											param.actorId = (int)dm.unit;
											param.originHp = uex.hp;
											param.maxHp = uex.hpMax;
											param.deltaAbsorbHP = prop.value;
											uex.absorbHP += param.deltaAbsorbHP;
											param.absorbHP = uex.absorbHP;
											param.hurtVal = 0;
											param.isHurt = true;
											param.isCrit = dm.crit;
											param.isParry = dm.parry;
											param.isQueuedShow = true;
											param.queueId = (int)dm.unit;
											param.queuePriority = 0;
											param.isMultiAtk = false; 
											uex.hp = atkInfo.battleAction.CreateChangeHpActionTree(startFlyWord,param,out startFlyWord);
										}
									}
								}
							}
						}
					}
					
					Event lastEvtOfEffectTree = null;
					// On a multi-hit target, the first hit creates a forever "DoubleHitTotalHurt"
					// figure with the running total. Later hits take their update point from their
					// own reaction start.
					if(hitCount > 1)
					{
						if(needMakeFlyWordForTotalHurt)
						{
							lastEvtOfEffectTree = hitAc.GetStartEvent();
						}
						else
						{
							EmptyAction empac_0_Action = new EmptyAction();
							setFlyWordContentActionOfBgn = new ShowFigureAction();
							setFlyWordContentActionOfBgn.GetEndEvent().AddTriggeredAction(empac_0_Action);
							setFlyWordContentActionOfBgn.actorId = (int)destUnitId;
							setFlyWordContentActionOfBgn.preWordId = string.Empty;
							setFlyWordContentActionOfBgn.figurePrefix = "HurtCrit";
							setFlyWordContentActionOfBgn.gradientColorType = FlyWorldGradientType.Attack;
							// The int is copied at build time, so each figure action carries the
							// total up to and including this hit.
							setFlyWordContentActionOfBgn.figure = sumOfUnstatusMultiHit;
							setFlyWordContentActionOfBgn.showSgn = false;
							setFlyWordContentActionOfBgn.sgnBeforeZero = SgnBeforeZero.None;
							setFlyWordContentActionOfBgn.postWordId = string.Empty;
							setFlyWordContentActionOfBgn.alignMode = CharacterCombination.AlignMode.Left;
							setFlyWordContentActionOfBgn.flyWordStyle = "DoubleHitTotalHurt";
							// Being forever, under the per-target id, lets later hits update the
							// same figure and lets the last hit stop it.
							setFlyWordContentActionOfBgn.isForever = true;
							setFlyWordContentActionOfBgn.idWhenForever = hitAnimAcEndEvt;
							setFlyWordContentActionOfBgn.isQueuedShow = false;
							hitAc.GetStartEvent().AddTriggeredAction(setFlyWordContentActionOfBgn);
							
							lastEvtOfEffectTree = empac_0_Action.GetEndEvent();
							needMakeFlyWordForTotalHurt = true;
						}
					}
					
					if(i == hitCount - 1)
					{
						// On the last hit, the target's passive effects run. The attacking unit's
						// passive effects are appended for the first target that gets here. When
						// the target has a stored list, AddRange appends to that same list object,
						// not to a copy.
						List<PassiveEffect> passiveEffectList;
						List<PassiveEffect> isInvokeEffectListOnHitPointIfNotEmpty = null;
						if(atkInfo.passiveEffectListDic.TryGetValue(destUnitId,out passiveEffectList))
						{
							isInvokeEffectListOnHitPointIfNotEmpty = passiveEffectList;
						}
						else
						{
							isInvokeEffectListOnHitPointIfNotEmpty = new List<PassiveEffect>();
						}
						
						if(firstInvokeProcOnceHitOrAvoid == false)
						{
							firstInvokeProcOnceHitOrAvoid = true;
							if(atkInfo.passiveEffectListDic.TryGetValue(atkInfo.attackerUnit.uid,out passiveEffectList))
							{
								isInvokeEffectListOnHitPointIfNotEmpty.AddRange(passiveEffectList);
							}
						}
						
						if(isInvokeEffectListOnHitPointIfNotEmpty != null)
						{
							// With an attack animation, passive effects on the target start 0.3 s
							// after the target's fly words.
							if(!string.IsNullOrEmpty(atkInfo.skill.AttackAction))
							{
								DelayAction empAc = new DelayAction(0.3f);
								startFlyWord.AddTriggeredAction(empAc);
								startFlyWord = empAc.GetEndEvent();
							}
							
							foreach(PassiveEffect pe in isInvokeEffectListOnHitPointIfNotEmpty)
							{
								// Damage and Status passives play the element's hitting effect,
								// change anger or HP on their owner, and show the element's
								// BuffName with its FlyOrder, each on the owner's fly-word chain.
								// When the element lookup fails it is logged; its effect and text
								// are skipped, but the property change still applies.
								if(pe.type == (uint)Attack.ePassiveEffectResType.Damage ||
								   pe.type == (uint)Attack.ePassiveEffectResType.Status)
								{
									SkillElement skillElemOfPassiveEffect = DBStore.instance.getSkillElement((int)pe.elem);
									if(skillElemOfPassiveEffect == null)
									{
										Debug.LogError("SkillElem id = "  + pe.elem);
									}
									if(skillElemOfPassiveEffect != null &&
										!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[skillElemOfPassiveEffect.HittingEffect]))
									{
										if(pe.isAttacker == (uint)Attack.ePassiveEffectOpName.Attacker)
										{
											startFlyWordForAttacker = BattleAction.CreateActorEffectActionTree(startFlyWordForAttacker,skillElemOfPassiveEffect.HittingEffect,(int)atkInfo.attackerUnit.uid,0,false).endEvt;
										}
										else
										{
											startFlyWord = BattleAction.CreateActorEffectActionTree(startFlyWord,skillElemOfPassiveEffect.HittingEffect,(int)destUnitId,0,false).endEvt;
										}
									}
									
									// Anger changes on the attacking unit join the lastEvt chain;
									// the target's do not.
									if(pe.change.prop == (uint)Property.eType.PROP_ANGER)
									{
										if(pe.isAttacker == (uint)Attack.ePassiveEffectOpName.Attacker)
										{
											InOutParamEndEvent changeAngerFinishEvent = new InOutParamEndEvent();
											changeAngerFinishEvent.anotherParentEvt = lastEvt;
											
											atkInfo.attackerUnit.anger =
												atkInfo.battleAction.CreateChangeAngerHudActionTree(startFlyWordForAttacker,(int)atkInfo.attackerUnit.uid,atkInfo.attackerUnit.anger,pe.change.value,changeAngerFinishEvent);
											
											lastEvt = changeAngerFinishEvent.endEvt;
										}
										else
										{
											unitEx.anger =
											atkInfo.battleAction.CreateChangeAngerHudActionTree(startFlyWord,(int)destUnitId,unitEx.anger,pe.change.value,null);	
										}
									}
									else if(pe.change.prop == (uint)Property.eType.PROP_HP)
									{
										if(pe.isAttacker == (uint)Attack.ePassiveEffectOpName.Attacker)
										{
											ChangeHpParam param = new ChangeHpParam();
											param.actorId = (int)atkInfo.attackerUnit.uid;
											param.originHp = atkInfo.attackerUnit.hp;
											param.deltaAbsorbHP = 0;
											param.absorbHP = atkInfo.attackerUnit.absorbHP;
											param.maxHp = atkInfo.attackerUnit.hpMax;
											param.hurtVal = pe.change.value;
											param.isHurt = pe.change.hurt;
											param.isCrit = false;
											param.isQueuedShow = true;
											param.queueId = (int)atkInfo.attackerUnit.uid;
											param.queuePriority = 1;
											param.isMultiAtk = false;
											atkInfo.attackerUnit.hp = 
												atkInfo.battleAction.CreateChangeHpActionTree(startFlyWordForAttacker,param,out startFlyWordForAttacker);
										}
										else
										{
											ChangeHpParam param = new ChangeHpParam();
											param.actorId = (int)destUnitId;
											param.originHp = unitEx.hp;
											param.maxHp = unitEx.hpMax;
											param.hurtVal = pe.change.value;
											param.isHurt = pe.change.hurt;
											param.deltaAbsorbHP = 0;
											param.absorbHP = unitEx.absorbHP;
											param.isCrit = false;
											param.isQueuedShow = true;
											param.queueId = (int)destUnitId;
											param.queuePriority = 0;
											param.isMultiAtk = false;
											unitEx.hp = 
												atkInfo.battleAction.CreateChangeHpActionTree(startFlyWord,param,out startFlyWord);
										}
									}
									
									if(skillElemOfPassiveEffect != null && 
										!string.IsNullOrEmpty(skillElemOfPassiveEffect.BuffName))
									{
										bool isPercentFormat;
										if(BattleGlobal.propTypeThatShowPercentDic.ContainsKey(pe.change.prop))
										{
											isPercentFormat = true;
										}
										else
										{
											isPercentFormat = false;
										}
										
										SgnBeforeZero sgn;
										if(pe.change.hurt)
										{
											sgn = SgnBeforeZero.Negetive;
										}
										else
										{
											sgn = SgnBeforeZero.Positive;
										}
										if(pe.isAttacker == (uint)Attack.ePassiveEffectOpName.Attacker)
										{
											startFlyWordForAttacker = atkInfo.battleAction.CreateFlyWordAction(startFlyWordForAttacker,(int)atkInfo.attackerUnit.uid,
											                                                                      skillElemOfPassiveEffect.BuffName,pe.change.value,true,sgn,skillElemOfPassiveEffect.FlySyle.ToString(),true,(int)atkInfo.attackerUnit.uid,
											                                                                      skillElemOfPassiveEffect.FlyOrder,FlyWorldGradientType.Attack,isPercentFormat);
										}
										else
										{
											startFlyWord = atkInfo.battleAction.CreateFlyWordAction(startFlyWord,(int)destUnitId,
											                                                          skillElemOfPassiveEffect.BuffName,pe.change.value,true,sgn,skillElemOfPassiveEffect.FlySyle.ToString(),true,(int)destUnitId,
											                                                          skillElemOfPassiveEffect.FlyOrder,FlyWorldGradientType.Attack,isPercentFormat);
										}
									}
								}
								else if(pe.buffChange != null)
								{
									// Other passives that carry a buffChange apply it from the
									// reaction root and update the owner's dizzy flag. The
									// attacking unit's buff end feeds the per-hit collector; the
									// target's feeds empAcLastEvt directly.
									List<BuffChange> buffChgList = new List<BuffChange>();
									buffChgList.Add(pe.buffChange);
									if(pe.isAttacker == (uint)Attack.ePassiveEffectOpName.Attacker)
									{
										BattleAction.DizzyStatus status1;
										Event mvStatusEvt = atkInfo.battleAction.CreateBuffChangeActionTree(costTimeCalClearStatusEvt,(int)atkInfo.attackerUnit.uid,buffChgList,out status1);
										if(status1 == BattleAction.DizzyStatus.attachDizzy)
										{
											atkInfo.attackerUnit.isDizzy = true;
										}
										else if(status1 == BattleAction.DizzyStatus.dettachDizzy)
										{
											atkInfo.attackerUnit.isDizzy = false;
										}
										mvStatusEvt.AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
									}
									else
									{
										BattleAction.DizzyStatus status1;
										Event mvStatusEvt = mAtkInfo.battleAction.CreateBuffChangeActionTree(costTimeCalClearStatusEvt,(int)destUnitId,buffChgList,out status1);
										if(status1 == BattleAction.DizzyStatus.attachDizzy)
										{
											unitEx.isDizzy = true;
										}
										else if(status1 == BattleAction.DizzyStatus.dettachDizzy)
										{
											unitEx.isDizzy = false;
										}
										mvStatusEvt.AddTriggeredAction(empAcLastEvt);
									}
								}
							}
						}
					}
					
					// The ends of both fly-word chains feed the collector, so the attack waits for
					// every text.
					startFlyWord.AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
					startFlyWordForAttacker.AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
					
					// Each hit's figure update is triggered 0.3 s after its update point and also
					// by the end of the first hit's figure action. On the last hit, the stop is
					// triggered 1.2 s after the reaction starts and by the end of that update.
					if(hitCount > 1 && needMakeFlyWordForTotalHurt)
					{
						SetForeverFlyFigureContentAction setFlyWordContentAction = 
							new SetForeverFlyFigureContentAction();
						setFlyWordContentAction.idWhenForever = hitAnimAcEndEvt;
						setFlyWordContentAction.preWordId = string.Empty;
						setFlyWordContentAction.figurePrefix = "HurtCrit";
						setFlyWordContentAction.figure = sumOfUnstatusMultiHit;
						setFlyWordContentAction.showSgn = false;
						setFlyWordContentAction.sgnBeforeZero = SgnBeforeZero.None;
						setFlyWordContentAction.postWordId = string.Empty;
						setFlyWordContentAction.gradientType = FlyWorldGradientType.Attack;
						setFlyWordContentAction.alignMode = CharacterCombination.AlignMode.Left;
						
						lastEvtOfEffectTree.AddTriggeredAction(setFlyWordContentAction,0.3f,true);
						setFlyWordContentActionOfBgn.GetEndEvent().AddTriggeredAction(setFlyWordContentAction);
						setFlyWordContentAction.GetEndEvent().AddTriggeredAction(empAcLastEvt);
						
						if(i == hitCount - 1)
						{
							StopForeverFlyWordAction stopLastFlyWordOfBgn = new StopForeverFlyWordAction();
							stopLastFlyWordOfBgn.GetEndEvent().AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
							stopLastFlyWordOfBgn.flyWordType = FlyWordType.Figure;
							stopLastFlyWordOfBgn.idWhenForever = hitAnimAcEndEvt;
							hitAc.GetStartEvent().AddTriggeredAction(stopLastFlyWordOfBgn,1.2f,true);
							setFlyWordContentAction.GetEndEvent().AddTriggeredAction(stopLastFlyWordOfBgn);
						}
					}
				}
				
				// After the first target, later targets reuse showDelayTime instead of building
				// another scene hitting effect.
				if(!hasInvokedCamSmallMove)
				{
					hasInvokedCamSmallMove = true;
				}
				
				// A target dies when its last damage has dead status, or when it is already
				// flagged dead. For counters, the dead status counts only on the last counter
				// attack.
				bool needDieEvt;
				if(damageList[hitCount - 1].status == SanGuo.Battle.Status.Status_Dead)
				{
					if(atkInfo.atk.type == Attack.eType.Counter)
					{
						if(atkInfo.isLastCounterAtk)
						{
							needDieEvt = true;
						}
						else
						{
							needDieEvt = false;
						}
					}
					else
					{
						needDieEvt = true;
					}
				}
				else if(unitEx.isDead)
				{
					needDieEvt = true;
				}
				else
				{
					needDieEvt = false;
				}
				
				if(needDieEvt)
				{
					// Without rebirth data, the target dies after its last reaction. With rebirth
					// data, its recorded forever effects and buff icons are cleared at the
					// reaction start, and the rebirth tree follows the reaction.
					Rebirth rebirthInfo = 
						damageList[hitCount - 1].rebirth;
					if(rebirthInfo == null)
					{
						// Kill slow motion, used only without a special camera. Time scale drops
						// to 0.2× at the last reaction's start, motion blur runs for 2.0 s of
						// unscaled time, then the blur stops and the stored time scale returns.
						if(!atkInfo.specialCamera &&
							atkInfo.battleAction.IsWillPlayKillSlowEffect(unitEx))
						{
							ChangeTimeScaleAction changeTimeScaleAc1_Action = new ChangeTimeScaleAction();
							changeTimeScaleAc1_Action.changeTimeScaleMode = ChangeTimeScaleAction.ChangeTimeScaleMode.UseTimeScaleMultiple;
							changeTimeScaleAc1_Action.multiple = 0.2f;
							
							attackerHitReactionAnim.GetStartEvent().AddTriggeredAction(changeTimeScaleAc1_Action);
							
							SetCamMotionBlurActiveAction startCamMotionBlurAc = new SetCamMotionBlurActiveAction();
							startCamMotionBlurAc.active = true;
							changeTimeScaleAc1_Action.GetEndEvent().AddTriggeredAction(startCamMotionBlurAc);
							
							DelayAction empDelayAc = new DelayAction();
							empDelayAc.delayTime = 2.0f;
							empDelayAc.effectByTimeScale = false;
							startCamMotionBlurAc.GetEndEvent().AddTriggeredAction(empDelayAc);
							
							SetCamMotionBlurActiveAction stopCamMotionBlurAc = new SetCamMotionBlurActiveAction();
							stopCamMotionBlurAc.active = false;
							empDelayAc.GetEndEvent().AddTriggeredAction(stopCamMotionBlurAc);
							
							ChangeTimeScaleAction changeTimeScaleAc2_Action = new ChangeTimeScaleAction();
							changeTimeScaleAc2_Action.changeTimeScaleMode = ChangeTimeScaleAction.ChangeTimeScaleMode.UseStoredTimeScale;
							stopCamMotionBlurAc.GetEndEvent().AddTriggeredAction(changeTimeScaleAc2_Action);
							
							changeTimeScaleAc2_Action.GetEndEvent().AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
						}
						
						// The death tree hangs from the last reaction's end, with that reaction
						// and 0.3 passed in; isDead is then set for later checks on this unit.
						Event dieEvt = atkInfo.battleAction.CreateActorDieActionTree(
							attackerHitReactionAnim.GetEndEvent(),(int)destUnitId,attackerHitReactionAnim,0.3f);
						dieEvt.AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
						unitEx.isDead = true;
					}
					else
					{
						// Effect ids recorded by ForeverActorEffectIdRecorder for this unit, such
						// as a brave aura, are removed when its last reaction starts.
						RemoveAllForeverActorEffectAction removeActorAcForeverEffectAc = new RemoveAllForeverActorEffectAction();
						removeActorAcForeverEffectAc.actorId = (int)destUnitId;
						removeActorAcForeverEffectAc.actorEffectList = ForeverActorEffectIdRecorder.Instance.GetActorEffectIdList((int)destUnitId);
						attackerHitReactionAnim.GetStartEvent().AddTriggeredAction(removeActorAcForeverEffectAc);
						
						ClearBuffIconAction clearBuffIconAc = new ClearBuffIconAction();
						clearBuffIconAc.actorId = (int)destUnitId;
						attackerHitReactionAnim.GetStartEvent().AddTriggeredAction(clearBuffIconAc);
						
						// Own-side actor units that are reborn get −100 on both skill masks.
						if(unitEx.isSelf && unitEx.unitType == UnitEX.UnitType.Actor)
						{
							AddOrMinusAllSkillMaskAction addMinusSkillMask = new AddOrMinusAllSkillMaskAction();
							addMinusSkillMask.maskChangeForAngerSkill = - 100;
							addMinusSkillMask.maskChangeForNormSkill = - 100;
							attackerHitReactionAnim.GetStartEvent().AddTriggeredAction(addMinusSkillMask);
							addMinusSkillMask.EnqueueOperQueue();
						}
						
						Event rebirthEvt = 
							atkInfo.battleAction.CreateRebirthActionTree(attackerHitReactionAnim.GetEndEvent(),(int)destUnitId,rebirthInfo);
						rebirthEvt.AddTriggeredAction(empAcProcOnceHitOrDodgeOrImmu);
					}
				}
				else
				{
					// A surviving target crossfades over 0.2 s after its last reaction: to Dizzy
					// if dizzy, otherwise to Idle. A target that is also the attacking unit skips
					// the Idle step.
					if(destUnitId != atkInfo.attackerUnit.uid && !unitEx.isDizzy)
					{
						UnLoopAnimAction reactionAc_3_Action = new UnLoopAnimAction();
						reactionAc_3_Action.actorId = (int)destUnitId;
						reactionAc_3_Action.anim = "Idle";
						reactionAc_3_Action.isCross = true;
						reactionAc_3_Action.fadeLength = 0.2f;
						attackerHitReactionAnim.GetEndEvent().AddTriggeredAction(reactionAc_3_Action);
					}
					
					if(unitEx.isDizzy)
					{
						UnLoopAnimAction reactionAc_4_Action = new UnLoopAnimAction();
						reactionAc_4_Action.actorId = (int)destUnitId;
						reactionAc_4_Action.anim = "Dizzy";
						reactionAc_4_Action.isCross = true;
						reactionAc_4_Action.fadeLength = 0.2f;
						attackerHitReactionAnim.GetEndEvent().AddTriggeredAction(reactionAc_4_Action);	
					}
				}
			}
			// The cursor now waits for the per-hit collector.
			pointEvt = empAcProcOnceHitOrDodgeOrImmu.GetEndEvent();
			
			// Turns the darkening off after all hits, under the same conditions that turned it on.
			if(!atkInfo.specialCamera &&
				atkInfo.atk.type == Attack.eType.Normal && 
				atkInfo.attackerUnit.isSelf &&
			   !string.IsNullOrEmpty(atkInfo.skill.AttackAction))
			{
				SetDarkActiveAction setDarkActiveAcOfEnd = new SetDarkActiveAction();
				setDarkActiveAcOfEnd.active = false;
				
				empAcProcOnceHitOrDodgeOrImmu.GetEndEvent().AddTriggeredAction(setDarkActiveAcOfEnd);
				setDarkActiveAcOfEnd.GetEndEvent().AddTriggeredAction(empAcLastEvt);
			}
			
			empAcProcOnceHitOrDodgeOrImmu.GetEndEvent().AddTriggeredAction(empAcLastEvt);
			
			//修正攻击者的HP并删除为了动画效果而显示的血量HUD
			if(atkInfo.attackerUnit.hp != attackerHpBeforeAtk + atkInfo.atk.hp)
			{
				Debug.LogWarning("纠正攻击者血量HUD并修改攻击者血量, attackerUnit.hp = " + atkInfo.attackerUnit.hp + ", attackerHpBeforeAtk = " + 
					attackerHpBeforeAtk + ", mainAtk.hp = " + atkInfo.atk.hp);
				// Runs when the attacking unit's hp differs from the hp saved before the hits plus
				// atk.hp. The HUD is then rebuilt from the saved value with atk.hp. For example,
				// 1000 before and atk.hp −200 expect 800, so an hp of 760 triggers this; the value
				// CreateChangeBloodHudAction returns becomes the hp.
				atkInfo.attackerUnit.hp = atkInfo.battleAction.CreateChangeBloodHudAction(pointEvt,(int)atkInfo.attackerUnit.uid,attackerHpBeforeAtk,
					atkInfo.attackerUnit.hpMax,atkInfo.atk.hp,0);
			}
			
			// Nested attacks start when the shake collector ends and finish into empAcLastEvt.
			if(atkInfo.atk.type != Attack.eType.Counter && 
				atkInfo.nestedAtkList != null &&
				atkInfo.nestedAtkList.Count > 0)
			{
				Event actTreeEvt = CreateNestedAtkListActionTree(multiAtkCamShakeEmpAc.GetEndEvent(),atkInfo.nestedAtkList);
				actTreeEvt.AddTriggeredAction(empAcLastEvt);
				
			}
			// The caller continues from the end of the final collector.
			return empAcLastEvt.GetEndEvent();
		}
		
		/// <summary>
		/// Starts every nested attack from the same rootEvt, side by side. Returns the end of an
		/// EmptyAction triggered by rootEvt and by the end of each nested attack; an empty list
		/// leaves only the rootEvt trigger.
		/// </summary>
		private Event CreateNestedAtkListActionTree(Event rootEvt,List<Attack> nestedAtkList)
		{
			Action emptyAc = new EmptyAction();
			rootEvt.AddTriggeredAction(emptyAc);
			
			{
				Event pointEvt;
				int nestedAtkCount = nestedAtkList.Count;
				for(int j=0;j<nestedAtkCount;j++)
				{
					pointEvt = CreateNestedAtkActionTree(rootEvt,nestedAtkList[j]);
					pointEvt.AddTriggeredAction(emptyAc);
				}
			}
			
			return emptyAc.GetEndEvent();
		}
		
		private Event CreateNestedAtkActionTree(Event rootEvt,Attack nestedAtk)
		{
			//逻辑上目前只有普攻才有连击
			Event attackerEndEvt = rootEvt;
			// Builds one nested attack without animation. Only the first damage of each target is
			// used, and only if its type is Normal; its buff, HP and anger changes all start at
			// rootEvt, since attackerEndEvt never changes. Dodges and type-1000 damages show
			// nothing.
			Action emptyAc = new EmptyAction();
			rootEvt.AddTriggeredAction(emptyAc);
			Damage damage;
			uint id;
			UnitEX unitEx;
			Event evt1;
			Dictionary<uint,List<Damage>> destUnitDamageListDicOfNestedAtk;
			// Groups the nested attack's damages by unit, with guards applied and empty lists
			// filled.
			AnalyzeDestUnitDamageListDic(nestedAtk,out destUnitDamageListDicOfNestedAtk);
			foreach(KeyValuePair<uint,List<Damage>> pair in destUnitDamageListDicOfNestedAtk)
			{
				evt1 = attackerEndEvt;
				id = pair.Key;
				
				unitEx = mAtkInfo.battleAction.GetUnitByID(id);
				// Reading index 0 relies on AnalyzeDestUnitDamageListDic leaving no empty list.
				damage = pair.Value[0];
				if(damage.type == Damage.eType.Normal)
				{
					BattleAction.DizzyStatus status1;
					Event mvStatusEvt = 
						mAtkInfo.battleAction.CreateBuffChangeActionTree(evt1,(int)id,damage.buffs,out status1);
					if(status1 == BattleAction.DizzyStatus.attachDizzy)
					{
						unitEx.isDizzy = true;
					}
					else if(status1 == BattleAction.DizzyStatus.dettachDizzy)
					{
						unitEx.isDizzy = false;
					}
					mvStatusEvt.AddTriggeredAction(emptyAc);
					
					// HP and anger changes of one target are chained through ptEvt, so their
					// numbers appear in order. The chain's end and the buff end both trigger the
					// returned EmptyAction.
					Event ptEvt = evt1;
					foreach(Property prop in damage.props)
					{
						if(prop.prop == (uint)Property.eType.PROP_HP)
						{
							ChangeHpParam param = new ChangeHpParam();
							param.actorId = (int)id;
							param.originHp = unitEx.hp;
							param.maxHp = unitEx.hpMax;
							param.deltaAbsorbHP = 0;
							param.absorbHP = unitEx.absorbHP;
							param.hurtVal = prop.value;
							param.isHurt = prop.hurt;
							param.isCrit = damage.crit;	
							param.isQueuedShow = true;
							param.queueId = (int)id;
							param.queuePriority = 0;
							param.isMultiAtk = false;
							unitEx.hp = 
								mAtkInfo.battleAction.CreateChangeHpActionTree(ptEvt,param,out ptEvt);
						}
						else if(prop.prop == (uint)Property.eType.PROP_ANGER)
						{
							unitEx.anger = 
								mAtkInfo.battleAction.CreateChangeAngerHudActionTree(ptEvt,(int)id,unitEx.anger,prop.value,null);	
							SgnBeforeZero sgn;
							if(prop.hurt)
							{
								sgn = SgnBeforeZero.Negetive;
							}
							else
							{
								sgn = SgnBeforeZero.Positive;
							}
							ptEvt = mAtkInfo.battleAction.CreateFlyWordAction(ptEvt,(int)id,"Angery-Blue",prop.value,true,sgn,
								BattleGlobal.flyWordStyle_Status,true,(int)id,100,FlyWorldGradientType.Buff,false);
						}
					}
					ptEvt.AddTriggeredAction(emptyAc);
				}
			}
			return emptyAc.GetEndEvent();
		}
		
		/// <summary>
		/// Builds the move from evt toward unitArr[0], using all of unitArr for collision exclusion
		/// and facing, and returns the turn that runs after the move ends. MoveType must be Normal,
		/// Instant or PresetTime; for any other value no move action exists and the first access to
		/// it throws NullReferenceException. The caller skips Fast skills.
		/// </summary>
		private Action CreateChangeDirAndMoveActorActionForAttack(Event evt,uint attackerID,string atkAnim,UnitEX[] unitArr,Skill skill,bool isCounterAtk)
		{
			ChangeActorLookDirAction returnAct = null;
			MoveActorToSpotAction newMvAction1 = null;
			MoveActorToActorAction newMvAction2 = null;
			bool isMvToSpot;
			// Only SceneForward with a non-Fast mode moves to the first target actor; every other
			// place moves to a spot.
			if(skill.MovePlace == (int)ActorMovingToSpotInfo.ActorMoveTo.SceneForward &&
				skill.MoveType != (int)ActorMoveMode.Fast)
			{
				isMvToSpot = false;
			}
			else
			{
				isMvToSpot = true;
			}
			
			returnAct = new ChangeActorLookDirAction();
			returnAct.actorId = (int)attackerID;
			
			switch(skill.MoveType)
			{
				// Normal moves run in Fast mode at speed 20 and turn before moving, except for
				// counters.
				case (int)ActorMoveMode.Normal:
					returnAct.isInstant = false;
					if(isMvToSpot)
					{
						newMvAction1 = new MoveActorToSpotAction();
						newMvAction1.actorMovingToSpotInfo.actorMoveMode = ActorMoveMode.Fast;
						newMvAction1.actorMovingToSpotInfo.useMoveSpeed = true;
						newMvAction1.actorMovingToSpotInfo.moveSpeedOrMoveTime = 20.0f;
						if(isCounterAtk == false)
						{
							newMvAction1.actorMovingToSpotInfo.changeDirBeforeMove = true;
						}
						else
						{
							newMvAction1.actorMovingToSpotInfo.changeDirBeforeMove = false;
						}
					}
					else
					{
						newMvAction2 = new MoveActorToActorAction();
						newMvAction2.actorMovingToActorInfo.actorMoveMode = ActorMoveMode.Fast;
						newMvAction2.actorMovingToActorInfo.useMoveSpeed = true;
						newMvAction2.actorMovingToActorInfo.moveSpeedOrMoveTime = 20.0f;
						if(isCounterAtk == false)
						{
							newMvAction2.actorMovingToActorInfo.changeDirBeforeMove = true;
						}
						else
						{
							newMvAction2.actorMovingToActorInfo.changeDirBeforeMove = false;
						}
					}
					break;
				// Instant moves jump at once with no pre-move turn, and the final turn is instant
				// as well.
				case (int)ActorMoveMode.Instant:
					returnAct.isInstant = true;
					if(isMvToSpot)
					{
						newMvAction1 = new MoveActorToSpotAction();
						newMvAction1.actorMovingToSpotInfo.actorMoveMode = ActorMoveMode.Instant;
						newMvAction1.actorMovingToSpotInfo.useMoveSpeed = false;
						newMvAction1.actorMovingToSpotInfo.moveSpeedOrMoveTime = 0.0f;
						newMvAction1.actorMovingToSpotInfo.changeDirBeforeMove = false;
					}
					else
					{
						newMvAction2 = new MoveActorToActorAction();
						newMvAction2.actorMovingToActorInfo.actorMoveMode = ActorMoveMode.Instant;
						newMvAction2.actorMovingToActorInfo.useMoveSpeed = false;
						newMvAction2.actorMovingToActorInfo.moveSpeedOrMoveTime = 0.0f;
						newMvAction2.actorMovingToActorInfo.changeDirBeforeMove = false;
					}
					break;
				// PresetTime uses the move-and-animate variants, which play skill.MoveAction
				// during the move and turn first, except for counters.
				case (int)ActorMoveMode.PresetTime:
					returnAct.isInstant = false;
					if(isMvToSpot)
					{
						newMvAction1 = new MoveActorToSpotAndAnimAction();
						MoveActorToSpotAndAnimAction newMvAction1Derived = 
							newMvAction1 as MoveActorToSpotAndAnimAction;
						newMvAction1Derived.anim = skill.MoveAction;
						if(isCounterAtk == false)
						{
							newMvAction1Derived.actorMovingToSpotInfo.changeDirBeforeMove = true;
						}
						else
						{
							newMvAction1Derived.actorMovingToSpotInfo.changeDirBeforeMove = false;
						}
					}
					else
					{
						newMvAction2 = new MoveActorToActorAndAnimAction();
						MoveActorToActorAndAnimAction newMvAction2Derived = 
							newMvAction2 as MoveActorToActorAndAnimAction;
						newMvAction2Derived.anim = skill.MoveAction;
						if(isCounterAtk == false)
						{
							newMvAction2Derived.actorMovingToActorInfo.changeDirBeforeMove = true;
						}
						else
						{
							newMvAction2Derived.actorMovingToActorInfo.changeDirBeforeMove = false;
						}
					}
					break;
			}
			
			// A spot move goes to the first target's camp and position index. It checks collisions
			// while ignoring every target, and lists every target as a hit actor.
			if(isMvToSpot)
			{
				newMvAction1.actorMovingToSpotInfo.moveActorId = (int)attackerID;
				if(unitArr[0].isSelf)
				{
					newMvAction1.actorMovingToSpotInfo.destSpotCamp = Camp.Self;
				}
				else
				{
					newMvAction1.actorMovingToSpotInfo.destSpotCamp = Camp.Enemy;
				}
				newMvAction1.actorMovingToSpotInfo.destSpotIdx = unitArr[0].pos;
				newMvAction1.actorMovingToSpotInfo.isForAtk = true;
				newMvAction1.actorMovingToSpotInfo.atkAnim = atkAnim;
				newMvAction1.actorMovingToSpotInfo.shouldCheckCollide = true;
				foreach(UnitEX unitEx in unitArr)
				{
					newMvAction1.
						actorMovingToSpotInfo.collideCheckExcludeActorIdDic.Add((int)unitEx.uid,0);
					newMvAction1.
						actorMovingToSpotInfo.hitActorIdList.Add((int)unitEx.uid);
				}
			}
			else
			{
				// An actor move goes to the first target and ignores every target in collision
				// checks.
				newMvAction2.actorMovingToActorInfo.moveActorId = (int)attackerID;
				newMvAction2.actorMovingToActorInfo.destActorId = (int)unitArr[0].uid;
				newMvAction2.actorMovingToActorInfo.isForAtk = true;
				newMvAction2.actorMovingToActorInfo.atkAnim = atkAnim;
				newMvAction2.actorMovingToActorInfo.shouldCheckCollide = true;
				foreach(UnitEX unitEx in unitArr)
				{
					newMvAction2.
						actorMovingToActorInfo.collideCheckExcludeActorIdDic.Add((int)unitEx.uid,0);
				}
			}
			
			ChangeActorDirMode changeActorDirMode;
			// The center places set where the spot is taken and make the final turn use a camp's
			// forward. These cases touch only newMvAction1, which exists because they never select
			// the actor move. Extends and Balanced map to the same PointActorMoveTo here. Other
			// places turn toward the targets.
			switch(skill.MovePlace)
			{
				case (int)ActorMovingToSpotInfo.ActorMoveTo.EnemyCenterVerticalExtends:
					newMvAction1.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Verticle;
					changeActorDirMode = ChangeActorDirMode.UseCampForward;
					break;
				case (int)ActorMovingToSpotInfo.ActorMoveTo.EnemyCenterHorizontalExtends:
					newMvAction1.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Horizontal;
					changeActorDirMode = ChangeActorDirMode.UseCampForward;
					break;
				case (int)ActorMovingToSpotInfo.ActorMoveTo.EnemyCenterVerticalBalanced:
					newMvAction1.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Verticle;
					changeActorDirMode = ChangeActorDirMode.UseCampForward;
					break;
				case (int)ActorMovingToSpotInfo.ActorMoveTo.EnemyCenterHorizontalBalanced:
					newMvAction1.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Horizontal;
					changeActorDirMode = ChangeActorDirMode.UseCampForward;
					break;
				case (int)ActorMovingToSpotInfo.ActorMoveTo.SceneCenter:
					newMvAction1.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.SceneCenter;
					changeActorDirMode = ChangeActorDirMode.UseCampForward;
					break;
				case (int)ActorMovingToSpotInfo.ActorMoveTo.EnemyCenter:
					newMvAction1.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.TeamCenter;
					changeActorDirMode = ChangeActorDirMode.UseCampForward;
					break;
				default:
					changeActorDirMode = ChangeActorDirMode.UseActorId;
					break;
			}
			
			if(isMvToSpot)
			{
				evt.AddTriggeredAction(newMvAction1);
			}
			else
			{
				evt.AddTriggeredAction(newMvAction2);
			}
			
			// The move animation and move effect start when the pre-move rotation ends, not when
			// the move action starts.
			Event newPointEvt;
			if(isMvToSpot)
			{
				newPointEvt = newMvAction1.GetRotateEndBeforeMoveEvent();
			}
			else
			{
				newPointEvt = newMvAction2.GetRotateEndBeforeMoveEvent();
			}
			
			// Only Normal moves play MoveAction as a separate animation; PresetTime plays it
			// inside the move action.
			if(skill.MoveType == (int)ActorMoveMode.Normal && 
			   !string.IsNullOrEmpty(skill.MoveAction))
			{
				UnLoopAnimAction newAc1 = new UnLoopAnimAction();
				newAc1.actorId = (int)attackerID;
				newAc1.anim = skill.MoveAction;
				newAc1.isCross = false;
				
				newPointEvt.AddTriggeredAction(newAc1);
			}
			
			if(!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[skill.MoveEffect]))
			{
				BattleAction.CreateActorEffectActionTree(newPointEvt,skill.MoveEffect,(int)attackerID,0,false);
				BattlePlayer.RecordEffectAssetId(skill.MoveEffect);
			}
			
			UnitEX unitExOfAttacker = mAtkInfo.battleAction.GetUnitByID(attackerID);
			returnAct.changeActorDirMode = changeActorDirMode;
			switch(changeActorDirMode)
			{
				case ChangeActorDirMode.UseActorId:
					foreach(UnitEX unitEx in unitArr)
					{
						returnAct.destActorIdList.Add((int)unitEx.uid);
					}
					break;
				// Camp-forward turns use the camp opposite the first target's: a target on the own
				// side selects the Enemy camp's forward.
				case ChangeActorDirMode.UseCampForward:
					if(unitArr[0].isSelf)
					{
						returnAct.campThatUsedItsForward = Camp.Enemy;
					}
					else
					{
						returnAct.campThatUsedItsForward = Camp.Self;
					}
					break;
			}
			// The turn hangs from the end of the move, and the caller continues from the turn's
			// end.
			if(isMvToSpot)
			{
				newMvAction1.GetEndEvent().AddTriggeredAction(returnAct);
			}
			else
			{
				newMvAction2.GetEndEvent().AddTriggeredAction(returnAct);
			}
			return returnAct;
		}
		
		/// <summary>
		/// Plays, at each sub-effect's triggerTime after rootEvt, every sub-effect of actorEffectId
		/// on actorId that has no destination and is not in fixed-scene-position mode. Destination
		/// sub-effects only set hasDestEffect. The returned EmptyAction is triggered by rootEvt and
		/// by each played sub-effect's end. The sound plays here only without a destination;
		/// otherwise CreateActorDestEffectActionTree plays it, once per target.
		/// </summary>
		private Action CreateActorEffectActionTreeExcludeDestEffect(Event rootEvt,string actorEffectId,int actorId,out bool hasDestEffect)
		{
			ActorEffectCfg actorEffectCfg = ActorEffectCfgMgr.Instance.GetActorEffectCfg(actorEffectId);
			ActorEffectCfg.SubEffectInfo[] subEffectInfoArr = actorEffectCfg.subEffectInfoArr;
			EmptyAction returnAcEvt = new EmptyAction();
			rootEvt.AddTriggeredAction(returnAcEvt);
			hasDestEffect = false;
			
			EffectAction effectAc1;
			foreach(ActorEffectCfg.SubEffectInfo subEffInfo in subEffectInfoArr)
			{
				// A destination sets the flag even for a sub-effect in fixed-scene-position mode.
				if(subEffInfo.effectDestConfig.hasDest)
				{
					hasDestEffect = true;
				}
				else if(!subEffInfo.effectStartConfig.isFixedScenePositionMode)
				{
					effectAc1 = new EffectAction();
					effectAc1.effectId = subEffInfo.subEffectAssetId;
					effectAc1.battleEffectInfo.actorId = actorId;
					effectAc1.battleEffectInfo.destActorId = 0;
					effectAc1.battleEffectInfo.effectStartCfg = subEffInfo.effectStartConfig;
					effectAc1.battleEffectInfo.effectDestCfg = subEffInfo.effectDestConfig;
					
					rootEvt.AddTriggeredAction(effectAc1,subEffInfo.effectStartConfig.triggerTime,true);
					effectAc1.GetEndEvent().AddTriggeredAction(returnAcEvt);
				}
			}
			
			if(!hasDestEffect)
			{
				PlayEffectSoundAction playEffSoundAc = new PlayEffectSoundAction();
				playEffSoundAc.bigEffectId = actorEffectId;
				rootEvt.AddTriggeredAction(playEffSoundAc);
			}
			
			return returnAcEvt;
		}
		
		/// <summary>
		/// Plays each destination sub-effect not in fixed-scene-position mode, from actorId to
		/// destActorId, and returns each one's end event keyed by attackId. Passing both global
		/// actions delays the bullets until the second action ends; passing either as null plays
		/// them from rootEvt at their triggerTime. A repeated attackId makes Dictionary.Add throw
		/// ArgumentException.
		/// </summary>
		private Dictionary<int,Event> CreateActorDestEffectActionTree(Event rootEvt,string actorEffectId,int actorId,int destActorId,
		                                                              Action beforeSendBulletGobalEventAction1,Action beforeSendBulletGobalEventAction2)
		{
			Dictionary<int,Event> attackIdAndEventMap = new Dictionary<int, Event>();
			ActorEffectCfg actorEffectCfg = ActorEffectCfgMgr.Instance.GetActorEffectCfg(actorEffectId);
			ActorEffectCfg.SubEffectInfo[] subEffectInfoArr = actorEffectCfg.subEffectInfoArr;
			EffectAction effectAc1;
			bool isDealWithBulletArrive;
			
			if(beforeSendBulletGobalEventAction1 != null && beforeSendBulletGobalEventAction2 != null)
			{
				isDealWithBulletArrive = true;
			}
			else
			{
				isDealWithBulletArrive = false;
			}
			
			// In the delayed mode, the first global action fires at the triggerTime of the
			// destination sub-effect with attackId 1, or at once if there is none. Later bullets
			// keep their offsets from that time: triggers of 0.4, 0.6 and 0.8, with attackId 1 at
			// 0.4, fire 0.0, 0.2 and 0.4 after the second action ends.
			float firstBulletStartTime = 0.0f;
			if(isDealWithBulletArrive)
			{
				bool hasDestEffect = false;
				foreach(ActorEffectCfg.SubEffectInfo subEffInfo in subEffectInfoArr)
				{
					if(subEffInfo.effectDestConfig.hasDest &&
						!subEffInfo.effectStartConfig.isFixedScenePositionMode &&
						subEffInfo.effectDestConfig.attackId == 1)
					{
						firstBulletStartTime = subEffInfo.effectStartConfig.triggerTime;
						rootEvt.AddTriggeredAction(beforeSendBulletGobalEventAction1,subEffInfo.effectStartConfig.triggerTime,true);
						hasDestEffect = true;
						break;
					}
				}
				
				if(!hasDestEffect)
				{
					firstBulletStartTime = 0.0f;
					rootEvt.AddTriggeredAction(beforeSendBulletGobalEventAction1);
				}
			}
			
			foreach(ActorEffectCfg.SubEffectInfo subEffInfo in subEffectInfoArr)
			{
				if(subEffInfo.effectDestConfig.hasDest && 
						!subEffInfo.effectStartConfig.isFixedScenePositionMode)
				{
					effectAc1 = new EffectAction();
					effectAc1.effectId = subEffInfo.subEffectAssetId;
					effectAc1.battleEffectInfo.actorId = actorId;
					effectAc1.battleEffectInfo.destActorId = destActorId;
					effectAc1.battleEffectInfo.effectStartCfg = subEffInfo.effectStartConfig;
					effectAc1.battleEffectInfo.effectDestCfg = subEffInfo.effectDestConfig;
					
					if(isDealWithBulletArrive)
					{
						beforeSendBulletGobalEventAction2.GetEndEvent().AddTriggeredAction(effectAc1,subEffInfo.effectStartConfig.triggerTime - firstBulletStartTime,true);
					}
					else
					{
						rootEvt.AddTriggeredAction(effectAc1,subEffInfo.effectStartConfig.triggerTime,true);
					}
					
					// Hit i in the target loop of GenerateActionTree reads key i+1 from this map.
					attackIdAndEventMap.Add(effectAc1.battleEffectInfo.effectDestCfg.attackId,effectAc1.GetEndEvent());
				}
			}
			
			PlayEffectSoundAction playEffSoundAc2 = new PlayEffectSoundAction();
			playEffSoundAc2.bigEffectId = actorEffectId;
			// The sound starts with the bullets: after the second global action in the delayed
			// mode, otherwise at rootEvt.
			if(isDealWithBulletArrive)
			{
				beforeSendBulletGobalEventAction2.GetEndEvent().AddTriggeredAction(playEffSoundAc2);
			}
			else
			{
				rootEvt.AddTriggeredAction(playEffSoundAc2);
			}
			
			return attackIdAndEventMap;
		}
		
		//整个攻击目标身上只要有被附加任何一个定的状态的buff则播完命中特效得到硬直
		private bool CheckTriggerTenacity(int skillElemId)
		{
			// Returns true only for an element whose BigType is 7 and SmallType is 1; it is
			// checked only against the first damage's stateBuffs.
			SkillElement skillElem = DBStore.instance.getSkillElement(skillElemId);
			if(skillElem.BigType == 7 && skillElem.SmallType == 1)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Returns the first property whose code equals type, or null when none matches or the list
		/// is empty.
		/// </summary>
		private Property FindProperty(List<Property> props ,Property.eType type)
		{
			foreach(Property prop in props)
			{
				if(prop.prop == (uint)type)
				{
					return prop;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Maps each unit id to its damages for one attack. Targets start with empty lists, each
		/// guard swaps the guarded unit for its guarder, and damages are appended by unit, adding
		/// units not yet present. For example, targets 3 and 4, guard 4→7 and damage for 3 only
		/// give {3:[d3], 7:[type 1000]}. A repeated id in atk.targets makes Dictionary.Add throw.
		/// </summary>
		private void AnalyzeDestUnitDamageListDic(Attack atk,out Dictionary<uint,List<Damage>> damageResult)
		{
			damageResult = new Dictionary<uint, List<Damage>>();
			foreach(uint targetId in atk.targets)
			{
				damageResult.Add(targetId,new List<Damage>());
			}
			
			foreach(Guard guardInfo in atk.guards)
			{
				// Removing an absent unit does nothing, and a guarder already present keeps its
				// list.
				damageResult.Remove(guardInfo.unit);
				if(!damageResult.ContainsKey(guardInfo.guarder))
				{
					damageResult.Add(guardInfo.guarder,new List<Damage>());
				}
		    }
			
			List<Damage> damages = atk.damages;
			
			List<Damage> list;
			foreach(Damage damage in damages)
			{
				if(damageResult.ContainsKey(damage.unit))
				{
					list = damageResult[damage.unit];
					list.Add(damage);
				}
				else
				{
					list = new List<Damage>();
					list.Add(damage);
					damageResult.Add(damage.unit,list);
				}
			}
			
			//避免除了BUFF变化以外没有任何伤害或天赋修改数据的目的地角色没有任何表现。
			Damage overridenDmg;
			// Only the lists change during this loop, not the dictionary, so enumerating it stays
			// valid.
			foreach(KeyValuePair<uint,List<Damage>> pair in damageResult)
			{
				list = pair.Value;
				if(list.Count == 0)
				{
					// The type-1000 entry lets the hit loop still build a reaction for a unit with
					// no damages.
					overridenDmg = new Damage();
					overridenDmg.unit = pair.Key;
					overridenDmg.type = (Damage.eType)1000;
					overridenDmg.status = SanGuo.Battle.Status.Normal;
					overridenDmg.crit = false;
					list.Add(overridenDmg);
				}
			}			
		}
	}
}
