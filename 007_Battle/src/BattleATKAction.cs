/*
 * Builds the graph of timed actions that plays one battle attack on screen, including its
 * follow-up attacks, guard swaps, hits, deaths and camera work. Parse takes an ordered list of
 * Attack records and treats the first as the main attack. ParseAttack then hangs animation,
 * movement, effect, fly-word, HUD, buff and camera actions on Battle.Event nodes, so each action
 * starts when the events it was added to fire. Unit state (isBrave, isDizzy, isDead, anger, hp,
 * pos) is changed while the graph is being built, so later branches see each unit as it will be at
 * that point of playback. Parse must run first because it stores the unit dictionary that every
 * unit lookup here reads; msAttackNumber and mCounterAtkDieList carry state across the recursive
 * ParseAttack calls.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using SanGuo.Battle;
using Battle;
using CoordinateSystem = Battle.CoordinateSystem;
using Action = Battle.Action;

/// <summary>
/// mUnitDic, GetUnitByID, isInJumpToEndMode, battleManualLogic and the Create*ActionTree helpers
/// are not declared in this class, so they come from BattleAction or its bases.
/// </summary>
public class BattleATKAction: BattleAction
{
	/// <summary>
	/// Hit severity, ordered Normal, Crit, Die; ParseAttack uses the highest one found in the main
	/// attack's damages as the index into the skill's CameraRate list.
	/// </summary>
	private enum HarmType
	{
		Normal,
		Crit,
		Die,
	}
	
	/// <summary>
	/// Source of each hit's timing: either the "AtkHit{n}" time events of the attacker's attack
	/// animation, or the arrival events of the attack effect's destination sub-effects, keyed by
	/// attackId.
	/// </summary>
	private enum HitTimePoint
	{
		TriggeredByAtkAnimTimeEvent,
		TriggeredByAtkEffectArriveEvent,
	}
	
	private class EventDesc
	{
		public enum EventType
		{
			Start,
			End,
			TimeEvent,
		}
		
		public string timeEvtId;
		public UnityEngine.Event evt;
	}
	
	/// <summary>
	/// Marker value cast into Damage.eType for targets that got no damage entry; ParseAttack
	/// compares it as an int to choose a Duck or Idle reaction for such targets.
	/// </summary>
	private const int EmptyDamage = 1000;
	
	/// <summary>
	/// Ids of units that were given a death sequence while building the current attack graph;
	/// instance state shared between the main ParseAttack call and its recursive counter-attack
	/// calls.
	/// </summary>
	private List<uint> mCounterAtkDieList = new List<uint>();
	
	private Dictionary<int, int> mGuarderDic = new Dictionary<int, int>();
	
	public BattleATKAction()
	{
	}

	/// <summary>
	/// Entry point for one attack record list; atkList[0] is the main attack and must exist. The
	/// returned event fires when the whole built sequence, including follow-up and nested attacks,
	/// is done, so the caller can chain the next attack after it.
	/// </summary>
	public Battle.Event Parse(Battle.Event rootEvt, List<Attack> atkList, Dictionary<uint, UnitEX> unitDic)
	{
		Battle.Event evt = rootEvt;
		
		// Stored before any GetUnitByID call so that every later lookup, including those in the
		// recursive ParseAttack calls, resolves ids against this battle's units.
		mUnitDic = unitDic;
		
		Attack firstAttack = atkList[0];
		UnitEX atkerUnitEx = GetUnitByID(firstAttack.attacker);
		
		bool isBraveAtk = false;
		string bravekEffectId = string.Empty;
		
		// Only the first state buff that passes CheckTriggerBrave is used, because of the break;
		// the attacker is flagged brave and its buff effect is played before the attack starts.
		foreach(uint stateBuffId in firstAttack.stateBuffs)
		{
			isBraveAtk = CheckTriggerBrave((int)stateBuffId);
			if(isBraveAtk)
			{
				atkerUnitEx.isBrave = true;
				SkillElement sk = DBStore.instance.getSkillElement((int)stateBuffId);
				bravekEffectId = sk.BuffEffect;
                if (!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[bravekEffectId]))
				{
					// Recording the effect lets the Remove call after the attack find it, and it
					// also lets a rebirth in ParseAttack clear it through GetActorEffectIdList.
					ForeverActorEffectIdRecorder.Instance.Record((int)atkerUnitEx.uid, bravekEffectId);
					// evt moves to the end of the brave effect tree, so the whole attack is built
					// to start only after that effect has ended.
					evt = CreateActorEffectActionTree(evt, bravekEffectId, (int)atkerUnitEx.uid, 0, true).endEvt;
				}
				break;
			}
		}
		
		// Followers are sorted by type: Nest records are passed to ParseAttack as its
		// counter-attack list and replayed after the hits, Passive records are passed as its
		// nested list and played from the last hit; any other type is dropped.
		List<Attack> nestedAtkList = new List<Attack>();
		List<Attack> passiveListlist = new List<Attack>();
		if(atkList.Count > 1)
		{
			// Starts at 1 because index 0 is the main attack.
			for(int i = 1; i < atkList.Count; i++)
			{
				if(atkList[i].type == Attack.eType.Nest)
				{
					nestedAtkList.Add(atkList[i]);
				}
				else if(atkList[i].type == Attack.eType.Passive)
				{
					passiveListlist.Add(atkList[i]);
				}
			}
		}
		
		// Positional mapping: nestedAtkList becomes counterAtkList, passiveListlist becomes
		// nestedAtkList, isCounterAtk and isLastCounterAtk are false, and a special camera is
		// requested.
		Battle.Event endEvt = ParseAttack(evt, firstAttack, nestedAtkList, false, false, passiveListlist, true);
		
		// The stop action is hung on the end event of the attack, so the brave effect lasts
		// exactly as long as the sequence; isBrave is reset so the flag only covers this Parse
		// call.
		if(atkerUnitEx.isBrave)
		{
			if(!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[bravekEffectId]))
			{
				ForeverActorEffectIdRecorder.Instance.Remove((int)atkerUnitEx.uid, bravekEffectId);
				CreateStopActorEffectActionTree(endEvt, (int)atkerUnitEx.uid, bravekEffectId);
			}
			atkerUnitEx.isBrave = false;
		}
		
		return endEvt;
	}
	
	/// <summary>
	/// Static, so it grows across all instances and every ParseAttack call, counters included;
	/// ParseAttack builds per-target ids from it to keep the forever fly words of different attacks
	/// apart.
	/// </summary>
	private static int msAttackNumber = 0;
	
	/// <summary>
	/// Maps each affected unit id to its damage entries in three passes: targets get empty lists,
	/// each guard's protected unit is replaced by its guarder, and damages are appended (a unit not
	/// yet present gets its own key). Example: targets {3,4}, a guard of 4 by 7, damages for 3 and
	/// twice for 7 give {3:[d], 7:[d,d]}. Any list left empty gets one EmptyDamage marker, so every
	/// list ends non-empty.
	/// </summary>
	private void AnalyzeDestUnitDamageListDic(Attack atk, out Dictionary<uint, List<Damage>> damageResult)
	{
		damageResult = new Dictionary<uint, List<Damage>>();
		
		List<Damage> damageList;
		foreach(uint k in atk.targets)
		{
			damageResult.Add(k, new List<Damage>());
		}
		
		foreach(Guard guard in atk.guards)
		{
			// Removing a unit that is not a key does nothing, but Add throws ArgumentException if
			// the guarder is already a key, for example when it is also a target or guards two
			// units.
			damageResult.Remove(guard.unit);
			damageResult.Add(guard.guarder, new List<Damage>());
		}
		
		List<Damage> dmList = atk.damages;
		foreach(Damage damage in dmList)
		{
			if(damageResult.ContainsKey(damage.unit))
			{
				damageList = damageResult[damage.unit] as List<Damage>;
				damageList.Add(damage);
			}
			else
			{
				damageList = new List<Damage>();
				damageList.Add(damage);
				damageResult.Add(damage.unit, damageList);
			}
		}
		
		// Fills empty lists so ParseAttack can always read damageList[0] and damageList[Count -
		// 1]; a target whose damages all went to its guarder was removed above and gets no marker.
		Damage nullDamage;
		foreach(KeyValuePair<uint, List<Damage>> t in damageResult)
		{
			damageList = t.Value;
			if(damageList.Count == 0)
			{
				nullDamage = new Damage();
				nullDamage.unit = t.Key;
				// Status Normal and crit false keep the marker out of the death and crit branches
				// in ParseAttack.
				nullDamage.type = (Damage.eType)EmptyDamage;
				nullDamage.status = Status.Normal;
				nullDamage.crit = false;
				damageList.Add(nullDamage);
			}
		}
	}
	
	/// <summary>
	/// Linear search that returns the first property whose prop code equals the given type, or null
	/// when there is none.
	/// </summary>
	private Property FindProperty(List<Property> props, Property.eType type)
	{
		foreach(Property p in props)
		{
			if(p.prop == (uint)type)
			{
				return p;
			}
		}
		return null;
	}
	
	/// <summary>
	/// True when the skill element's BigType and SmallType pair is 7 and 3; Parse uses it to flag
	/// the attacker's brave state.
	/// </summary>
	private bool CheckTriggerBrave(int skillElemId)
	{
		SkillElement skillElem = DBStore.instance.getSkillElement(skillElemId);
		if(skillElem.BigType == 7 && skillElem.SmallType == 3)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Same check as CheckTriggerBrave but for the pair 7 and 1; ParseAttack uses it on the first
	/// damage's state buffs to play the tenacity action effect on the target.
	/// </summary>
	private bool CheckTriggerTenacity(int skillElemId)
	{
		SkillElement skillElem = DBStore.instance.getSkillElement(skillElemId);
		if(skillElem.BigType == 7 && skillElem.SmallType == 1)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Groups the attack's passive effects by unit id, keeping their order within each unit, so
	/// ParseAttack can play them on a target after its last hit.
	/// </summary>
	private Dictionary<uint, List<PassiveEffect>> CreatePassiveEffectListDic(Attack atk)
	{
		Dictionary<uint, List<PassiveEffect>> passiveEffectListDic = new Dictionary<uint, List<PassiveEffect>>();
		List<PassiveEffect> passiveEffectList;
		foreach(PassiveEffect passiveEffect in atk.passiveEffects)
		{
			if(passiveEffectListDic.TryGetValue(passiveEffect.unit, out passiveEffectList))
			{
				passiveEffectList.Add(passiveEffect);
			}
			else
			{
				passiveEffectList = new List<PassiveEffect>();
				passiveEffectList.Add(passiveEffect);
				passiveEffectListDic.Add(passiveEffect.unit, passiveEffectList);
			}
		}
		return passiveEffectListDic;
	}
	
	/// <summary>
	/// Builds the full sequence for one attack from rootEvent and returns its final event.
	/// counterAtkList holds follow-up attacks replayed one after another once the hits end;
	/// nestedAtkList holds attacks started from the last hit of each target. isCounterAtk marks a
	/// recursive replay, which skips the UI notifications, skill name, guards and nested attacks.
	/// isLastCounterAtk decides whether a death in a counter plays Die or Hit. specialCamera is
	/// only a request and is dropped for enemies or missing camera data.
	/// </summary>
	private Battle.Event ParseAttack(Battle.Event rootEvent, Attack mainAtk, List<Attack> counterAtkList, bool isCounterAtk, bool isLastCounterAtk, List<Attack> nestedAtkList, 
													bool specialCamera)
	{
		msAttackNumber++;
		
		Dictionary<uint, List<Damage>> damageResult;
		// destUnitCount below counts the keys built here, guarders included, so a guard changes
		// which units are hit but not the count.
		AnalyzeDestUnitDamageListDic(mainAtk, out damageResult);
		
		int destUnitCount = damageResult.Count;
		if(destUnitCount == 0)
		{
			// Reached only when the attack has no targets, guards or damages, because each of
			// these adds a key.
			throw new UnityException("mainAtk.damages.count == 0");
		}
		
		// Array order follows the dictionary's enumeration order; element 0 is used later as the
		// move and facing target.
		UnitEX[] destUnitArr = new UnitEX[destUnitCount];
		int unitArrIdx = 0;
		foreach(KeyValuePair<uint, List<Damage>> t in damageResult)
		{
			destUnitArr[unitArrIdx] = GetUnitByID(t.Key) as UnitEX;
			unitArrIdx++;
		}
		
		int skillDBId = (int)mainAtk.skill;
		Skill skillDBEntry = DBStore.instance.getSkill(skillDBId);
		if(skillDBEntry == null)
		{
			throw new UnityException("Skill not found! Skill id = " + skillDBId);
		}
		
		Dictionary<uint, List<PassiveEffect>> passiveEffectListDic = CreatePassiveEffectListDic(mainAtk);
		
		// Gate actions keyed by global event id; with a special camera, the camera config's end
		// events trigger the matching gate and its own actions follow the gate, so the camera can
		// hold the attack at fixed points. Each pair is inserted into the main chain (first to
		// second, then onward), and without a special camera they are never triggered.
		Dictionary<int, EmptyAction> rootEmptyAcDic = new Dictionary<int, EmptyAction>();
		
		EmptyAction rootEmptyAction1 = new EmptyAction();
		rootEmptyAcDic.Add(10, rootEmptyAction1);
		
		EmptyAction rootEmptyAction2 = new EmptyAction();
		rootEmptyAcDic.Add(20, rootEmptyAction2);
		
		EmptyAction rootEmptyAction3 = new EmptyAction();
		rootEmptyAcDic.Add(30, rootEmptyAction3);
		
		EmptyAction rootEmptyAction4 = new EmptyAction();
		rootEmptyAcDic.Add(40, rootEmptyAction4);
		
		EmptyAction rootEmptyAction5 = new EmptyAction();
		rootEmptyAcDic.Add(50, rootEmptyAction5);
		
		EmptyAction rootEmptyAction6 = new EmptyAction();
		rootEmptyAcDic.Add(60, rootEmptyAction6);
		
		EmptyAction rootEmptyAction62 = new EmptyAction();
		rootEmptyAcDic.Add(62, rootEmptyAction62);
		
		EmptyAction rootEmptyAction63 = new EmptyAction();
		rootEmptyAcDic.Add(63, rootEmptyAction63);
		
		EmptyAction rootEmptyAction65 = new EmptyAction();
		rootEmptyAcDic.Add(65, rootEmptyAction65);
		
		EmptyAction rootEmptyAction7 = new EmptyAction();
		rootEmptyAcDic.Add(70, rootEmptyAction7);
		
		EmptyAction rootEmptyAction8 = new EmptyAction();
		rootEmptyAcDic.Add(80, rootEmptyAction8);
		
		EmptyAction rootEmptyAction9 = new EmptyAction();
		rootEmptyAcDic.Add(90, rootEmptyAction9);
		
		EmptyAction rootEmptyAction10 = new EmptyAction();
		rootEmptyAcDic.Add(100, rootEmptyAction10);
		
		EmptyAction rootEmptyAction11 = new EmptyAction();
		rootEmptyAcDic.Add(110, rootEmptyAction11);
		
		EmptyAction rootEmptyAction12 = new EmptyAction();
		rootEmptyAcDic.Add(120, rootEmptyAction12);
		
		// Zero-delay action that the root and almost every branch end also trigger, used as the
		// common point the whole attack converges on; its end event is what the normal path
		// returns.
		DelayAction nextAtkDelayAction = new DelayAction(0f);
		rootEvent.AddTriggeredAction(nextAtkDelayAction);
		
		uint atkerID = mainAtk.attacker;
		UnitEX atkerUnit = GetUnitByID(atkerID);
		
		Battle.Event cur = rootEvent;
		
		// Only for an Actor-type unit of the own side on a main (non-counter) attack; in
		// jump-to-end mode the manual logic is told directly instead of queuing the UI operation.
		if(atkerUnit.unitType == UnitEX.UnitType.Actor && atkerUnit.isSelf && !isCounterAtk)
		{
			NotifyUIMainActorStartPlaySkillAction nUIMainActorStartPlaySkillAction = new NotifyUIMainActorStartPlaySkillAction();
			nUIMainActorStartPlaySkillAction.launchingSkillId = mainAtk.skill;
			rootEvent.AddTriggeredAction(nUIMainActorStartPlaySkillAction);
			if(isInJumpToEndMode)
			{
				battleManualLogic.NotifyMainActorStartActing(mainAtk.skill, true);
			}
			else
			{
				nUIMainActorStartPlaySkillAction.EnqueueOperQueue();
			}
		}
		
		// Enemy attacks never use the special camera.
		if(!atkerUnit.isSelf)
		{
			specialCamera = false;
		}
		
		// The camera id depends on how many units are hit: 1 uses CameraId[0], 2 uses CameraId[1],
		// 3 or more use CameraId[2]. If the needed entry is absent, for example 3 targets with
		// only 2 ids, the special camera is dropped.
		int dbSpecialCamId = 0;
		if(specialCamera)
		{
			List<int> dbCamId = skillDBEntry.CameraId;
			if(dbCamId.Count > 0)
			{
				if(destUnitCount == 1)
				{
					dbSpecialCamId = dbCamId[0];
				}
				else if(destUnitCount == 2)
				{
					if(dbCamId.Count > 1)
					{
						dbSpecialCamId = dbCamId[1];
					}
					else
					{
						specialCamera = false;
					}
				}
				else
				{
					if(dbCamId.Count > 2)
					{
						dbSpecialCamId = dbCamId[2];
					}
					else
					{
						specialCamera = false;
					}
				}
			}
			else
			{
				specialCamera = false;
			}
		}
		
		// The random roll is made only when both global flags are off; with battleSpecialCamera or
		// isChoosingMainActorScene set, a special camera that survived the checks above is kept
		// without a roll.
		if(specialCamera && !Game.Instance().battleSpecialCamera
			&& !BattleGlobal.isChoosingMainActorScene)
		{
			float percent;
			HarmType maxHarm = HarmType.Normal;
			// Finds the worst result in the main attack: a death stops the scan at once, while a
			// crit keeps scanning because a later death can still raise it to Die.
			foreach(Damage damage in mainAtk.damages)
			{
				if(maxHarm == HarmType.Normal)
				{
					if(damage.status == Status.Status_Dead)
					{
						maxHarm = HarmType.Die;
						break;
					}
					if(damage.crit)
					{
						maxHarm = HarmType.Crit;
					}
				}
				else if(maxHarm == HarmType.Crit)
				{
					if(damage.status == Status.Status_Dead)
					{
						maxHarm = HarmType.Die;
						break;
					}
				}
				else
				{
					break;
				}
			}
			
			// With a null rate list the percent is 0, and since NextDouble is never below 0 the
			// special camera is then always dropped.
			if(skillDBEntry.CameraRate == null)
			{
				percent = 0;
			}
			else
			{
				switch(maxHarm)
				{
					case HarmType.Normal:
					if(skillDBEntry.CameraRate.Count > 0)
					{
						// The rates are stored scaled by 100000, so a value of 30000 gives 0.3,
						// meaning a 30% chance for a normal hit.
						percent = skillDBEntry.CameraRate[0] / 100000f;
					}
					else
					{
						percent = 0;
					}
					break;
					
					case HarmType.Crit:
					if(skillDBEntry.CameraRate.Count > 1)
					{
						percent = skillDBEntry.CameraRate[1] / 100000f;
					}
					else
					{
						percent = 0;
					}
					break;
					
					case HarmType.Die:
					if(skillDBEntry.CameraRate.Count > 2)
					{
						percent = skillDBEntry.CameraRate[2] / 100000f;
					}
					else
					{
						percent = 0;
					}
					break;
					
					default:
					percent = 1;
					break;
				}
			}
			
			// NextDouble is in [0, 1), so a percent of 0.3 passes for rolls 0.0 to 0.2999 and
			// fails otherwise.
			float tRate = (float)Util.rand.NextDouble();
			if(tRate < percent)
			{
				specialCamera = true;
			}
			else
			{
				specialCamera = false;
			}
		}
		
		// Own major attacks without a special camera darken the scene except for the targets, the
		// attacker and the guarded units; the matching active=false action is added after the last
		// hit, and the end feeds nextAtkDelayAction so the attack waits for it.
		if(!specialCamera && !isCounterAtk && mainAtk.type == Attack.eType.Major && atkerUnit.isSelf)
		{
			SetDarkActiveAction notBrightAcIfIdAcIsFalse = new SetDarkActiveAction();
			notBrightAcIfIdAcIsFalse.active = true;
			foreach(KeyValuePair<uint, List<Damage>> tt in damageResult)
			{
				notBrightAcIfIdAcIsFalse.brightActorIdListIfActiveIsTrue.Add((int)tt.Key);
			}
			notBrightAcIfIdAcIsFalse.brightActorIdListIfActiveIsTrue.Add((int)atkerID);
			
			if(mainAtk.guards.Count > 0)
			{
				foreach(Guard guard in mainAtk.guards)
				{
					notBrightAcIfIdAcIsFalse.brightActorIdListIfActiveIsTrue.Add((int)guard.unit);
				}
			}
			rootEvent.AddTriggeredAction(notBrightAcIfIdAcIsFalse);
			notBrightAcIfIdAcIsFalse.GetEndEvent().AddTriggeredAction(nextAtkDelayAction);
		}
		
		Battle.Event skillNameStartPointEvt;
		float skillNameShowDelay;
		CameraCfg camCfg = null;
		if(specialCamera)
		{
			// Recursive counter-attack calls always pass specialCamera as false, so this throw
			// only guards that rule.
			if(isCounterAtk)
			{
				throw new UnityException("wrong!");
			}
			
			camCfg = BattleCameraCfgMgr.Instance.GetCameraCfg(dbSpecialCamId);
			// The config's actions are patched below with this attack's actor ids, so they are
			// cloned first and each use gets its own copies.
			camCfg.CloneAllAction();
			
			EnterOrExitCameraSpecialModeAction enterSpecialCamModeAction = new EnterOrExitCameraSpecialModeAction();
			enterSpecialCamModeAction.enter = true;
			enterSpecialCamModeAction.transparentMarkId = camCfg.transparentMaskId;
			enterSpecialCamModeAction.AddActorId((int)atkerID, true);
			foreach(UnitEX unit in destUnitArr)
			{
				if(unit.uid != atkerID)
				{
					enterSpecialCamModeAction.AddActorId((int)unit.uid, false);
				}
			}
			
			cur.AddTriggeredAction(enterSpecialCamModeAction);
			cur = enterSpecialCamModeAction.GetEndEvent();
			
			// With a special camera the skill name appears 0.3 s after camera mode is entered;
			// otherwise it appears at once from rootEvent.
			skillNameStartPointEvt = enterSpecialCamModeAction.GetEndEvent();
			skillNameShowDelay = 0.3f;
			
			// Each focus action gets the actor ids that match its focus kind; the team-center
			// kinds only need the attacker id.
			List<ChangeCameraFocusAction> changeCamFocusActionList = camCfg.GetChangeCamFocusActionList();
			foreach(ChangeCameraFocusAction changeCamFocusAction in changeCamFocusActionList)
			{
				switch(changeCamFocusAction.cameraFocusEntity)
				{
					case CameraFocusEntity.Attacker:
					changeCamFocusAction.attackerId = (int)atkerID;
					changeCamFocusAction.focusActorIdList.Add((int)atkerID);
					break;
					
					case CameraFocusEntity.Target:
					changeCamFocusAction.attackerId = (int)atkerID;
					foreach(UnitEX unit in destUnitArr)
					{
						changeCamFocusAction.focusActorIdList.Add((int)unit.uid);
					}
					break;
					
					case CameraFocusEntity.TargetTeamCenter:
					changeCamFocusAction.attackerId = (int)atkerID;
					break;
					
					case CameraFocusEntity.AttackerTeamCenter:
					changeCamFocusAction.attackerId = (int)atkerID;
					break;
					
					case CameraFocusEntity.AttackerTargetCenterBeforeAttack:
					changeCamFocusAction.attackerId = (int)atkerID;
					changeCamFocusAction.atkAnim = skillDBEntry.AttackAction;
					foreach(UnitEX unit in destUnitArr)
					{
						changeCamFocusAction.focusActorIdList.Add((int)unit.uid);
					}
					break;
					
					case CameraFocusEntity.AttackerTargetCenterWhenAttack:
					changeCamFocusAction.focusActorIdList.Add((int)atkerID);
					foreach(UnitEX unit in destUnitArr)
					{
						changeCamFocusAction.focusActorIdList.Add((int)unit.uid);
					}
					break;
				}
			}
			
			// Relative camera curve points are anchored to the attacker, the targets or both,
			// depending on their coordinate system; other systems are left unchanged.
			List<ChangeCameraPositionAction> changeCamPosActionList = camCfg.GetChangeCamPositionActionList();
			foreach(ChangeCameraPositionAction changeCamPosAction in changeCamPosActionList)
			{
				foreach(RelativeAnimCurvePos curvePos in changeCamPosAction.relativePosList)
				{
					switch(curvePos.coordinateSys)
					{
						case CoordinateSystem.AttackerForward:
						case CoordinateSystem.AttackerCampForward:
						case CoordinateSystem.AttackerOriginForward:
						curvePos.attackActorId = (int)atkerID;
						break;
						
						case CoordinateSystem.TargetForward:
						foreach(UnitEX unit in destUnitArr)
						{
							curvePos.targetActorIdList.Add((int)unit.uid);
						}
						break;
						
						case CoordinateSystem.AttackerToTarget:
						case CoordinateSystem.TargetToAttacker:
						curvePos.attackActorId = (int)atkerID;
						foreach(UnitEX unit in destUnitArr)
						{
							curvePos.targetActorIdList.Add((int)unit.uid);
						}
						break;
					}
				}
			}
			
			List<ChangeCameraTraceAction> changeCamTraceActionList = camCfg.GetChangeCamTraceActionList();
			foreach(ChangeCameraTraceAction changeCamTraceAction in changeCamTraceActionList)
			{
				CameraTraceEntity camTraceEntity = changeCamTraceAction.camTraceEnt;
				switch(camTraceEntity)
				{
					case CameraTraceEntity.Attacker:
					changeCamTraceAction.traceActorId = (int)atkerID;
					break;
				}
			}
			
			// The config's exit actions must restore the same actors that the enter action added:
			// the attacker flagged true, the other targets flagged false.
			List<EnterOrExitCameraSpecialModeAction> exitCamActionList = camCfg.GetExitCamActionList();
			foreach(EnterOrExitCameraSpecialModeAction exitCamAction in exitCamActionList)
			{
				exitCamAction.AddActorId((int)atkerID, true);
				foreach(UnitEX unit in destUnitArr)
				{
					if(unit.uid != atkerID)
					{
						exitCamAction.AddActorId((int)unit.uid, false);
					}
				}
			}
			
			// The global event id of each config end event must be one of the fifteen gate keys
			// above, or the dictionary indexer throws KeyNotFoundException.
			List<CameraCfg.EventDesc> endEvtDescList = camCfg.GetEndEvtDescList();
			foreach(CameraCfg.EventDesc evtDesc in endEvtDescList)
			{
				int globalEventId = (int)evtDesc.evtInfo.globalEvent;
				evtDesc.evt.AddTriggeredAction(rootEmptyAcDic[globalEventId]);
			}
			
			// The config's own gates run after the matching root gate ends, which is how camera
			// segments are placed between the attack's phases.
			Dictionary<int, EmptyAction> rootEmptyAcDic2 = camCfg.GetRootEmptyAcDic();
			foreach(KeyValuePair<int, EmptyAction> kv in rootEmptyAcDic2)
			{
				int cfgId = kv.Key;
				rootEmptyAcDic[cfgId].GetEndEvent().AddTriggeredAction(kv.Value);
			}
		}
		else
		{
			skillNameStartPointEvt = rootEvent;
			skillNameShowDelay = 0;
		}
		
		// First gate pair, hit before any attack motion, so the camera opening can play before the
		// attacker acts.
		if(specialCamera)
		{
			cur.AddTriggeredAction(rootEmptyAction1);
			rootEmptyAction1.GetEndEvent().AddTriggeredAction(rootEmptyAction2);
			cur = rootEmptyAction2.GetEndEvent();
			cur.AddTriggeredAction(nextAtkDelayAction);
		}
		
		ShowSkillNameAction ssna = null;
		// The skill name is shown only for main major attacks whose skill has a NameID, sliding in
		// from the left for the own side and from the right for the enemy.
		if(!isCounterAtk && mainAtk.type == Attack.eType.Major && !string.IsNullOrEmpty(skillDBEntry.NameID))
		{
			ssna = new ShowSkillNameAction();
			ssna.nameId = skillDBEntry.NameID;
			if(atkerUnit.isSelf)
			{
				ssna.dir = BattleSkillNameUI.Direction.FromLeft;
			}
			else
			{
				ssna.dir = BattleSkillNameUI.Direction.FromRight;
			}
			skillNameStartPointEvt.AddTriggeredAction(ssna, skillNameShowDelay, true);
		}
		
		// Counter replays are only built from a main attack with a non-empty counter list; a
		// counter itself never waits for further counters.
		bool needWaitAfterAtk;
		if(isCounterAtk)
		{
			needWaitAfterAtk = false;
		}
		else
		{
			if(counterAtkList == null)
			{
				needWaitAfterAtk = false;
			}
			else
			{
				if(counterAtkList.Count == 0)
				{
					needWaitAfterAtk = false;
				}
				else
				{
					needWaitAfterAtk = true;
				}
			}
		}
		
		UnLoopAnimAction startAnim = null;
		UnLoopAnimAction idleAnim = null;
		UnLoopAnimAction atkAnim = null;
		UnLoopAnimAction hitAnim = null;
		
		if(isCounterAtk)
		{
			// The counter text is queued per attacker with priority 1000, so it takes its place in
			// that actor's queue of fly words.
			ShowSpecialTextAction counterAstAction = new ShowSpecialTextAction();
			counterAstAction.actorId = (int)atkerID;
			counterAstAction.textId = "Counter";
			counterAstAction.flyWordStyle = "6";
			counterAstAction.isQueuedShow = true;
			counterAstAction.queueId = (int)atkerID;
			counterAstAction.queuePriority = 1000;
			cur.AddTriggeredAction(counterAstAction);
		}
		
		// Joins the preparation phase: the look-direction change, the start animation and every
		// guard move trigger it, and the attack movement starts from its end.
		EmptyAction afterAtkActionEnd = new EmptyAction();
		cur.AddTriggeredAction(afterAtkActionEnd);
		
		// With MoveType 4 the attacker stays in place and only turns toward the targets; the turn
		// is skipped when the attacker is its own only target.
		if(skillDBEntry.MoveType == 4)
		{
			if(destUnitArr.Length != 1 || destUnitArr[0].uid != atkerID)
			{
				ChangeActorLookDirAction changeLookDirActionSameTimeAsFlire = new ChangeActorLookDirAction();
				changeLookDirActionSameTimeAsFlire.actorId = (int)atkerID;
				changeLookDirActionSameTimeAsFlire.isInstant = false;
				changeLookDirActionSameTimeAsFlire.changeActorDirMode = ChangeActorDirMode.UseActorId;
				foreach(UnitEX unit in destUnitArr)
				{
					changeLookDirActionSameTimeAsFlire.destActorIdList.Add((int)unit.uid);
				}
				changeLookDirActionSameTimeAsFlire.GetEndEvent().AddTriggeredAction(afterAtkActionEnd);
				cur.AddTriggeredAction(changeLookDirActionSameTimeAsFlire);
				
				cur = changeLookDirActionSameTimeAsFlire.GetEndEvent();
			}
		}
		
		if(!string.IsNullOrEmpty(skillDBEntry.StartAction))
		{
			startAnim = new UnLoopAnimAction();
			startAnim.actorId = (int)atkerID;
			startAnim.anim = skillDBEntry.StartAction;
			startAnim.isCross = true;
			startAnim.fadeLength = 0.1f;
			startAnim.GetEndEvent().AddTriggeredAction(afterAtkActionEnd);
			cur.AddTriggeredAction(startAnim);
			// cur becomes the start, not the end, of the start animation, so the start effect and
			// the guard moves run alongside it; its end still feeds afterAtkActionEnd.
			cur = startAnim.GetStartEvent();
		}
		
		if(!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[skillDBEntry.StartEffect]))
		{
			CreateActorEffectActionTree(cur, skillDBEntry.StartEffect, (int)atkerID, 0, false);
			BattlePlayer.RecordEffectAssetId(skillDBEntry.StartEffect);
		}
		
		// Guards are only played for main attacks; each guard's end also feeds afterAtkActionEnd,
		// so the attack waits until the guarders are in place.
		if(!isCounterAtk)
		{
			foreach(Guard guard in mainAtk.guards)
			{
				Battle.Event endEvt = CreateGuardActionTree(cur, guard);
				endEvt.AddTriggeredAction(afterAtkActionEnd);
			}
		}
		
		cur = afterAtkActionEnd.GetEndEvent();
		
		// Second gate pair, between the preparation phase and the move toward the target.
		if(specialCamera)
		{
			cur.AddTriggeredAction(rootEmptyAction3);
			rootEmptyAction3.GetEndEvent().AddTriggeredAction(rootEmptyAction4);
			cur = rootEmptyAction4.GetEndEvent();
			cur.AddTriggeredAction(nextAtkDelayAction);
		}
		
		// For every MoveType except 4 the attacker moves and then turns; the returned action is
		// the final turn, so cur advances past both.
		if(skillDBEntry.MoveType != 4)
		{
			Battle.Action tarngetBefAtkMoveActionSameTimeAsFire = CreateChangeDirAndMoveActorActionForAttack(cur, atkerID, skillDBEntry.AttackAction, destUnitArr, skillDBEntry, isCounterAtk);
			
			if(tarngetBefAtkMoveActionSameTimeAsFire != null)
			{
				cur = tarngetBefAtkMoveActionSameTimeAsFire.GetEndEvent();
				
				// MoveType 3 is built as an instant move, so the crossfade back to Idle after the
				// move is skipped for it.
				if(skillDBEntry.MoveType != 3)
				{
					idleAnim = new UnLoopAnimAction();
					idleAnim.actorId = (int)atkerID;
					idleAnim.anim = "Idle";
					idleAnim.isCross = true;
					idleAnim.fadeLength = 0.1f;
					cur.AddTriggeredAction(idleAnim);
					cur = idleAnim.GetStartEvent();
				}
			}
		}
		
		// Every skill needs an attack animation, because the hit timing below reads its time
		// events.
		if(string.IsNullOrEmpty(skillDBEntry.AttackAction))
		{
			throw new UnityException(string.Format("skillId = {0}, attackerModel = {1}", skillDBEntry.ID, atkerUnit.model));
		}
		
		// Third gate pair, right before the attack animation.
		if(specialCamera)
		{
			cur.AddTriggeredAction(rootEmptyAction5);
			rootEmptyAction5.GetEndEvent().AddTriggeredAction(rootEmptyAction6);
			cur = rootEmptyAction6.GetEndEvent();
			cur.AddTriggeredAction(nextAtkDelayAction);
		}
		// The attack animation cannot be interrupted; its end feeds nextAtkDelayAction and starts
		// an Idle crossfade.
		atkAnim = new UnLoopAnimAction();
		atkAnim.GetEndEvent().AddTriggeredAction(nextAtkDelayAction);
		atkAnim.actorId = (int)atkerID;
		atkAnim.anim = skillDBEntry.AttackAction;
		atkAnim.isCross = true;
		atkAnim.fadeLength = 0.05f;
		atkAnim.canBeInterrupted = false;
		cur.AddTriggeredAction(atkAnim);
		cur = atkAnim.GetEndEvent();
		
		idleAnim = new UnLoopAnimAction();
		idleAnim.actorId = (int)atkerID;
		idleAnim.anim = "Idle";
		idleAnim.isCross = true;
		idleAnim.fadeLength = 0.1f;
		atkAnim.GetEndEvent().AddTriggeredAction(idleAnim);
		
		// Snapshot used after the hits to check that the attacker's hp changed by exactly
		// mainAtk.hp.
		int atkerHpBeforeAtk = atkerUnit.hp;
		
		// An attacker that did not move turns back to its camp's forward direction while the
		// attack animation plays.
		if(skillDBEntry.MoveType == 4)
		{
			ChangeActorLookDirAction changeAtkerDirActionSameTimeAsAtkAnim = new ChangeActorLookDirAction();
			changeAtkerDirActionSameTimeAsAtkAnim.GetEndEvent().AddTriggeredAction(nextAtkDelayAction);
			changeAtkerDirActionSameTimeAsAtkAnim.actorId = (int)atkerID;
			changeAtkerDirActionSameTimeAsAtkAnim.isInstant = false;
			changeAtkerDirActionSameTimeAsAtkAnim.changeActorDirMode = ChangeActorDirMode.UseCampForward;
			if(atkerUnit.isSelf)
			{
				changeAtkerDirActionSameTimeAsAtkAnim.campThatUsedItsForward = Camp.Self;
			}
			else
			{
				changeAtkerDirActionSameTimeAsAtkAnim.campThatUsedItsForward = Camp.Enemy;
			}
			
			cur.AddTriggeredAction(changeAtkerDirActionSameTimeAsAtkAnim);
			cur = changeAtkerDirActionSameTimeAsAtkAnim.GetEndEvent();
		}
		
		HitTimePoint hitTimePoint = HitTimePoint.TriggeredByAtkAnimTimeEvent;
		bool hasAtkEffectDest = false;
		// Sub-effects without a destination start with the attack animation; if any sub-effect has
		// a destination, hits are timed by those effects' arrival instead of the animation's
		// AtkHit events.
		if(!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[skillDBEntry.AttackEffect]))
		{
			cur = CreateActorEffectActionTreeExcludeDestEffect(atkAnim.GetStartEvent(), skillDBEntry.AttackEffect, (int)atkerID, out hasAtkEffectDest).GetEndEvent();
			cur.AddTriggeredAction(nextAtkDelayAction);
			BattlePlayer.RecordEffectAssetId(skillDBEntry.AttackEffect);
			
			if(hasAtkEffectDest)
			{
				hitTimePoint = HitTimePoint.TriggeredByAtkEffectArriveEvent;
			}
		}
		
		// Per-attack state shared by all targets: hitEffectHasBeenCreated and hitEffectDelayTime
		// make only the first target spawn the scene hitting effect, and angerHasBeenChanged makes
		// the attacker's anger change apply once.
		Dictionary<int, Battle.Event> effect0DestArrivedEventDic = null;
		Battle.Event hittingEffect0EvtBeforeHitActor = null;
		Battle.Event hittingEffect0EvtAfterHitActor = null;
		Battle.Event position3EvtOfHit0Anim = null;
		string hitEffectId = skillDBEntry.HittingEffect;
		string hitAnimEventId = "AtkHit";
		// Join of the whole hit phase: reactions, shakes, jumps, effects, buffs, fly words, deaths
		// and rebirths all feed it, and the post-hit steps hang on its end.
		EmptyAction afterHitLastGuy = new EmptyAction();
		afterHitLastGuy.GetEndEvent().AddTriggeredAction(nextAtkDelayAction);
		bool angerHasBeenChanged = false;
		bool hitEffectHasBeenCreated = false;
		float hitEffectDelayTime = 0f;
		bool addedGetAngerAction = false;
		bool hasAddedBravePassive = false;
		Battle.Action curNestedAtkStartEvt = null;
		// Created only when nested attacks will be built; the last hit of each target triggers it,
		// and CreateNestedAtkListActionTree starts from its end.
		if(!isCounterAtk && nestedAtkList.Count > 0)
		{
			curNestedAtkStartEvt = new EmptyAction();
		}
		EmptyAction nestedAtkListEnd = new EmptyAction();
		
		// Gate pair 11/12 starts with the attack animation; CreateActorDestEffectActionTree also
		// uses it to delay the projectiles.
		if(specialCamera)
		{
			atkAnim.GetStartEvent().AddTriggeredAction(rootEmptyAction11);
			rootEmptyAction11.GetEndEvent().AddTriggeredAction(rootEmptyAction12);
			rootEmptyAction12.GetEndEvent().AddTriggeredAction(nextAtkDelayAction);
		}
		
		foreach(KeyValuePair<uint, List<Damage>> kv in damageResult)
		{
			uint destUnitId = kv.Key;
			// Per-target ids built from the unit id and msAttackNumber; for unit 5 in attack 12
			// they are "5_12" for the multi-hit text, "5_12_1" for the hit count and "5_12_2" for
			// the total damage.
			string hitActorAnimEvtId = string.Format("{0}_{1}", destUnitId, msAttackNumber);
			string eatGhostAnimEvtId = string.Format("{0}_{1}", hitActorAnimEvtId, 1);
			string multiHitTimesAnimEvtId = string.Format("{0}_{1}", hitActorAnimEvtId, 2);
			UnitEX destUnit = GetUnitByID(destUnitId);
			List<Damage> damageList = kv.Value;
			
			// Each target gets its own destination effects aimed at it; the returned dictionary
			// maps attackId to arrival events, and attackId n marks hit n.
			if(hasAtkEffectDest)
			{
				if(specialCamera)
				{
					effect0DestArrivedEventDic = CreateActorDestEffectActionTree(atkAnim.GetStartEvent(), skillDBEntry.AttackEffect, (int)atkerID, (int)destUnitId, rootEmptyAction11, rootEmptyAction12);
				}
				else
				{
					effect0DestArrivedEventDic = CreateActorDestEffectActionTree(atkAnim.GetStartEvent(), skillDBEntry.AttackEffect, (int)atkerID, (int)destUnitId, null, null);					
				}
			}

			hittingEffect0EvtBeforeHitActor = null;
			hittingEffect0EvtAfterHitActor = null;
			hitAnim = null;
			UnLoopAnimAction ouncerAnimCtrl = null;
			Property detailPropOfDamage = null;
			bool isTenacityAtk = false;
			string actionBuffEffectId = string.Empty;
			// One reaction per damage entry, always at least one because of the marker added in
			// AnalyzeDestUnitDamageListDic.
			int hitTimesAfterCalDamage = damageList.Count;
			int cumHurt = 0;
			bool isMultiHitAtk = false;
			ShowSpecialTextAction multiHitSpecialText = null;
			ShowFigureAction multiHitTimesFigure = null;
			ShowFigureAction multiHitTotalHurtFigure = null;
			
			for(int i = 0; i < hitTimesAfterCalDamage; i++)
			{
				if(i == 0)
				{
					// Tenacity is decided once per target from the first damage's state buffs; the
					// first match supplies the action effect played before each hit reaction.
					foreach(uint bId in damageList[i].stateBuffs)
					{
						isTenacityAtk = CheckTriggerTenacity((int)bId);
						if(isTenacityAtk)
						{
							SkillElement sk = DBStore.instance.getSkillElement((int)bId);
							actionBuffEffectId = sk.ActionEffect;
							break;
						}
					}
				}
				
				// The target's reaction animation for this hit; its end feeds afterHitLastGuy.
				ouncerAnimCtrl = new UnLoopAnimAction();
				ouncerAnimCtrl.GetEndEvent().AddTriggeredAction(afterHitLastGuy);
				ouncerAnimCtrl.actorId = (int)destUnitId;
				
				// A fatal entry plays Die only on the last hit of a main attack or in the last
				// counter attack, otherwise Hit; for example a death flagged on hit 2 of 3 plays
				// Hit. hasAddedBravePassive acts as the "this hit hurt" flag that gates the camera
				// shake.
				if(damageList[i].status == Status.Status_Dead)
				{
					hasAddedBravePassive = true;
					
					if(isCounterAtk)
					{
						if(isLastCounterAtk)
						{
							ouncerAnimCtrl.anim = "Die";
						}
						else
						{
							ouncerAnimCtrl.anim = "Hit";
						}
					}
					else
					{
						if(i == hitTimesAfterCalDamage - 1)
						{
							ouncerAnimCtrl.anim = "Die";
						}
						else
						{
							ouncerAnimCtrl.anim = "Hit";
						}
					}
					ouncerAnimCtrl.isCross = false;
				}
				else if(damageList[i].type == Damage.eType.Damage)
				{
					// A hit counts as harmful when its Hp change is negative or is zero with the
					// hurt flag set; for example -120 plays Hit, while +50 (a heal) or no Hp
					// property crossfades to Dizzy or Idle over 0.3 s.
					detailPropOfDamage = FindProperty(damageList[i].props, Property.eType.Hp);
					bool isHarmAtk = true;
					if(detailPropOfDamage == null)
					{
						isHarmAtk = false;
						hasAddedBravePassive = false;
					}
					else
					{
						if(detailPropOfDamage.value < 0 || (detailPropOfDamage.value == 0 && detailPropOfDamage.hurt))
						{
							isHarmAtk = true;
							hasAddedBravePassive = true;
						}
						else
						{
							isHarmAtk = false;
							hasAddedBravePassive = false;
						}
					}
					
					if(isHarmAtk)
					{
						ouncerAnimCtrl.anim = "Hit";
						ouncerAnimCtrl.isCross = false;
					}
					else
					{
						if(destUnit.isDizzy)
						{
							ouncerAnimCtrl.anim = "Dizzy";
						}
						else
						{
							ouncerAnimCtrl.anim = "Idle";
						}
						ouncerAnimCtrl.isCross = true;
						ouncerAnimCtrl.fadeLength = 0.3f;
					}
				}
				else if(damageList[i].type == Damage.eType.Miss)
				{
					// The Dodge text joins the target's fly word queue only when the target has a
					// single entry; with several entries it shows right away.
					hasAddedBravePassive = false;
					ouncerAnimCtrl.anim = "Duck";
					ouncerAnimCtrl.isCross = false;
					
					bool queueShowDodge;
					if(damageList.Count > 1)
					{
						queueShowDodge = false;
					}
					else
					{
						queueShowDodge = true;
					}
					
					ShowSpecialTextAction showDodgeTextActionSameTimeAsHitAnim = new ShowSpecialTextAction();
					showDodgeTextActionSameTimeAsHitAnim.actorId = (int)destUnitId;
					showDodgeTextActionSameTimeAsHitAnim.textId = "Dodge";
					showDodgeTextActionSameTimeAsHitAnim.flyWordStyle = "std";
					showDodgeTextActionSameTimeAsHitAnim.isQueuedShow = queueShowDodge;
					showDodgeTextActionSameTimeAsHitAnim.queueId = (int)destUnitId;
					showDodgeTextActionSameTimeAsHitAnim.queuePriority = 1;
					ouncerAnimCtrl.GetStartEvent().AddTriggeredAction(showDodgeTextActionSameTimeAsHitAnim);
				}
				else if((int)damageList[i].type == EmptyDamage)
				{
					// Targets that got only the EmptyDamage marker duck when the skill's
					// SkillEffectType is 4, and otherwise stay in Idle.
					hasAddedBravePassive = false;
					if(skillDBEntry.SkillEffectType == 4)
					{
						ouncerAnimCtrl.anim = "Duck";
						ouncerAnimCtrl.isCross = false;
					}
					else
					{
						ouncerAnimCtrl.anim = "Idle";
						ouncerAnimCtrl.isCross = true;
						ouncerAnimCtrl.fadeLength = 0.3f;
					}
				}
				else
				{
					// Any other damage type cannot be played, so building stops here.
					throw new UnityException("wrong");
				}
				
				if(damageList[i].type == Damage.eType.Damage)
				{
					// Harmful hits shake the camera: a crit uses amplitude 0.24 for 3 cycles of
					// 0.08 s, a normal hit uses 0.1 for 2 cycles.
					if(hasAddedBravePassive)
					{
						if(damageList[i].crit)
						{
							ShakeCameraAction heavyShakeSameTimeAsHitAction = new ShakeCameraAction();
							heavyShakeSameTimeAsHitAction.GetEndEvent().AddTriggeredAction(afterHitLastGuy);
							heavyShakeSameTimeAsHitAction.maxAmplitude = 0.24f;
							heavyShakeSameTimeAsHitAction.cycleTime = 0.08f;
							heavyShakeSameTimeAsHitAction.cycleCount = 3;
							ouncerAnimCtrl.GetStartEvent().AddTriggeredAction(heavyShakeSameTimeAsHitAction);
						}
						else
						{
							ShakeCameraAction lightShakeSameTimeAsHitAnim = new ShakeCameraAction();
							lightShakeSameTimeAsHitAnim.GetEndEvent().AddTriggeredAction(afterHitLastGuy);
							lightShakeSameTimeAsHitAnim.maxAmplitude = 0.1f;
							lightShakeSameTimeAsHitAnim.cycleTime = 0.08f;
							lightShakeSameTimeAsHitAnim.cycleCount = 2;
							ouncerAnimCtrl.GetStartEvent().AddTriggeredAction(lightShakeSameTimeAsHitAnim);
						}
					}
					
					// Every Damage-type entry gets a jump, harmless ones included;
					// multiAtkHitIndex tells the jump which hit of the attack animation it belongs
					// to.
					MakeActorJumpAction jumpActionSameTimeAsHitAction = new MakeActorJumpAction();
					jumpActionSameTimeAsHitAction.GetEndEvent().AddTriggeredAction(afterHitLastGuy);
					jumpActionSameTimeAsHitAction.atkActorId = (int)atkerID;
					jumpActionSameTimeAsHitAction.jumpActorId = (int)destUnitId;
					jumpActionSameTimeAsHitAction.atkAnim = skillDBEntry.AttackAction;
					jumpActionSameTimeAsHitAction.multiAtkHitIndex = i;
					ouncerAnimCtrl.GetStartEvent().AddTriggeredAction(jumpActionSameTimeAsHitAction);
				}
				
				position3EvtOfHit0Anim = null;
				switch(hitTimePoint)
				{
					case HitTimePoint.TriggeredByAtkAnimTimeEvent:
					// Hit i is timed by the attack animation's time event "AtkHit" plus i+1, so
					// the first hit uses "AtkHit1".
					position3EvtOfHit0Anim = atkAnim.GetTimeEvent(hitAnimEventId + (i + 1).ToString());
					break;
					
					case HitTimePoint.TriggeredByAtkEffectArriveEvent:
					// The arrival dictionary must have key i+1 for every hit, or the indexer
					// throws KeyNotFoundException.
					position3EvtOfHit0Anim = effect0DestArrivedEventDic[i + 1];
					break;
				}

				// With a special camera and animation timing, the first hit of every target goes
				// through gate pair 62/63, which is wired only once, so the camera can act on the
				// first impact.
				if(specialCamera && i == 0 && hitTimePoint != HitTimePoint.TriggeredByAtkEffectArriveEvent)
				{
					if(!addedGetAngerAction)
					{
						addedGetAngerAction = true;
						
						position3EvtOfHit0Anim.AddTriggeredAction(rootEmptyAction62);
						rootEmptyAction62.GetEndEvent().AddTriggeredAction(rootEmptyAction63);
						rootEmptyAction63.GetEndEvent().AddTriggeredAction(nextAtkDelayAction);
					}
					position3EvtOfHit0Anim = rootEmptyAction63.GetEndEvent();
				}
				
				if(!angerHasBeenChanged)
				{
					// The attacker's anger is changed once, at the first hit event of the first
					// target; the returned value becomes the new stored anger, and a negative
					// result is only logged.
					if(mainAtk.anger != 0)
					{
						atkerUnit.anger = CreateChangeAngerHudActionTree(position3EvtOfHit0Anim, (int)atkerID, atkerUnit.anger, mainAtk.anger, null);
						if(atkerUnit.anger < 0)
						{
							Debug.LogWarning(string.Format("------attackerId = {0}, attackerModel = {1}, attackerUnit.anger = {2}, mainAtk.anger = {3}",
									atkerUnit.uid, atkerUnit.model, atkerUnit.anger, mainAtk.anger));
						}
					}
					angerHasBeenChanged = true;
				}
				
				hittingEffect0EvtBeforeHitActor = null;
				
				if(isTenacityAtk && !string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[actionBuffEffectId]))
				{
					// The target's reaction waits for both the hit event and the end of the
					// tenacity effect, with astEmptyAction joining the two.
					EmptyAction astEmptyAction = new EmptyAction();
					position3EvtOfHit0Anim.AddTriggeredAction(astEmptyAction);
					EffectEvtGrp actionBuffEffect = CreateActorEffectActionTree(position3EvtOfHit0Anim, actionBuffEffectId, (int)destUnitId, 0, false);
					actionBuffEffect.endEvt.AddTriggeredAction(astEmptyAction);
					hittingEffect0EvtBeforeHitActor = astEmptyAction.GetEndEvent();
					if(actionBuffEffect.finishEvt != null)
					{
						actionBuffEffect.finishEvt.AddTriggeredAction(afterHitLastGuy);
					}
				}
				
				// hte0Empty joins the hit event, the scene hitting effect (or its replay delay)
				// and the per-actor hitting effect, so the reaction starts after them.
				if(!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[skillDBEntry.HittingEffect]))
				{
					EmptyAction hte0Empty = new EmptyAction();
					position3EvtOfHit0Anim.AddTriggeredAction(hte0Empty);
					
					if(hitEffectHasBeenCreated)
					{
						// Targets after the first do not spawn the scene effect again; they wait
						// the delay measured when it was created.
						DelayAction thisHitDelay = new DelayAction(hitEffectDelayTime);
						position3EvtOfHit0Anim.AddTriggeredAction(thisHitDelay);
						
						thisHitDelay.GetEndEvent().AddTriggeredAction(hte0Empty);
					}
					else
					{
						// Despite its name, atkerCamp holds the camp of the target.
						Camp atkerCamp = destUnit.isSelf ? Camp.Self : Camp.Enemy;
						EffectEvtGrp hitEffect0ActionTree = CreateSceneHittingEffectActionTree(position3EvtOfHit0Anim, skillDBEntry.HittingEffect, atkerCamp, (int)destUnitId, out hitEffectDelayTime);
						hitEffect0ActionTree.endEvt.AddTriggeredAction(hte0Empty);
						if(hitEffect0ActionTree.finishEvt != null)
						{
							hitEffect0ActionTree.finishEvt.AddTriggeredAction(afterHitLastGuy);
						}
					}
					
					EffectEvtGrp hitActorEffect0ActionTree = CreateActorEffectActionTree(position3EvtOfHit0Anim, skillDBEntry.HittingEffect, (int)destUnitId, 0, false);
					hitActorEffect0ActionTree.endEvt.AddTriggeredAction(hte0Empty);
					hittingEffect0EvtBeforeHitActor = hte0Empty.GetEndEvent();
					if(hitActorEffect0ActionTree.finishEvt != null)
					{
						hitActorEffect0ActionTree.finishEvt.AddTriggeredAction(afterHitLastGuy);
					}
				}
				
				// The reaction starts right at the hit event when no pre-hit effect was built;
				// when both the tenacity and the hitting effect exist, only the hitting effect's
				// join is waited on.
				if(hittingEffect0EvtBeforeHitActor == null)
				{
					hittingEffect0EvtAfterHitActor = position3EvtOfHit0Anim;
				}
				else
				{
					hittingEffect0EvtAfterHitActor = hittingEffect0EvtBeforeHitActor;
				}
				
				// Nested attacks start from the last hit of each target, through the single start
				// action created above.
				if(i == hitTimesAfterCalDamage - 1 && !isCounterAtk && nestedAtkList.Count > 0)
				{
					hittingEffect0EvtAfterHitActor.AddTriggeredAction(curNestedAtkStartEvt);
				}
				
				hittingEffect0EvtAfterHitActor.AddTriggeredAction(ouncerAnimCtrl);
				
				if(damageList[i].type == Damage.eType.Damage)
				{
					DizzyStatus dizzyStatusAfterHit;
					// Buff changes play when the reaction starts; isDizzy is updated now so that
					// later animations built for this target choose Dizzy or Idle correctly.
					Battle.Event buffChgEvt2 = CreateBuffChangeActionTree(hittingEffect0EvtAfterHitActor, (int)destUnitId, damageList[i].buffs, out dizzyStatusAfterHit);
					if(dizzyStatusAfterHit == DizzyStatus.attachDizzy)
					{
						destUnit.isDizzy = true;
					}
					else if(dizzyStatusAfterHit == DizzyStatus.dettachDizzy)
					{
						destUnit.isDizzy = false;
					}
					buffChgEvt2.AddTriggeredAction(afterHitLastGuy);	
				}
				
				// hitAnim keeps the last reaction; death, rebirth and the return to Idle hang on
				// it, and Position3 buffs are played after it ends.
				if(i == hitTimesAfterCalDamage - 1)
				{
					hitAnim = ouncerAnimCtrl;
					if(specialCamera)
					{
						hitAnim.GetEndEvent().AddTriggeredAction(rootEmptyAction65);
					}
					foreach(BuffChange bc in damageList[i].buffs)
					{
						if(bc.type == BuffChange.eType.Position3)
						{
							Battle.Event position3EventAfterHit0Anim = InterCmdCtrl.ParseBuffEffect(hitAnim.GetEndEvent(), destUnitId, bc.effects, mUnitDic, isInJumpToEndMode, battleManualLogic);
							
							position3EventAfterHit0Anim.AddTriggeredAction(afterHitLastGuy);
						}
					}
				}
				
				Battle.Event fejEvtBeforeHitAnim = null;
				// Multi-hit display: the first hit creates three forever fly words (text, count,
				// total) and joins them in showDoubleHitEmptyAction; later hits update the shared
				// ids from their own reaction start instead.
				if(hitTimesAfterCalDamage > 1)
				{
					if(isMultiHitAtk)
					{
						fejEvtBeforeHitAnim = ouncerAnimCtrl.GetStartEvent();
					}
					else
					{
						EmptyAction showDoubleHitEmptyAction = new EmptyAction();
						
						multiHitSpecialText = new ShowSpecialTextAction();
						multiHitSpecialText.GetEndEvent().AddTriggeredAction(showDoubleHitEmptyAction);
						multiHitSpecialText.actorId = (int)destUnitId;
						multiHitSpecialText.textId = "SG_UI_Bfight_doublehit";
						multiHitSpecialText.flyWordStyle = "DoubleHitBigTexture";
						multiHitSpecialText.depth = 0;
						multiHitSpecialText.isForever = true;
						multiHitSpecialText.idWhenForever = hitActorAnimEvtId;
						multiHitSpecialText.isQueuedShow = false;
						ouncerAnimCtrl.GetStartEvent().AddTriggeredAction(multiHitSpecialText);
						
						multiHitTimesFigure = new ShowFigureAction();
						multiHitTimesFigure.GetEndEvent().AddTriggeredAction(showDoubleHitEmptyAction);
						multiHitTimesFigure.actorId = (int)destUnitId;
						multiHitTimesFigure.preWordId = string.Empty;
						multiHitTimesFigure.figurePrefix = "HurtCrit";
						multiHitTimesFigure.figure = i + 1;
						multiHitTimesFigure.showSgn = false;
						multiHitTimesFigure.sgnBeforeZero = SgnBeforeZero.None;
						multiHitTimesFigure.postWordId = string.Empty;
						multiHitTimesFigure.flyWordStyle = "DoubleHitCount";
						multiHitTimesFigure.isForever = true;
						multiHitTimesFigure.idWhenForever = eatGhostAnimEvtId;
						multiHitTimesFigure.isQueuedShow = false;
						ouncerAnimCtrl.GetStartEvent().AddTriggeredAction(multiHitTimesFigure);
						
						multiHitTotalHurtFigure = new ShowFigureAction();
						multiHitTotalHurtFigure.GetEndEvent().AddTriggeredAction(showDoubleHitEmptyAction);
						multiHitTotalHurtFigure.actorId = (int)destUnitId;
						multiHitTotalHurtFigure.preWordId = string.Empty;
						multiHitTotalHurtFigure.figurePrefix = "HurtCrit";
						// cumHurt is still 0 here, because the Hp sum is added further down in
						// this iteration; the 0.3 s update below shows the real total.
						multiHitTotalHurtFigure.figure = cumHurt;
						multiHitTotalHurtFigure.showSgn = false;
						multiHitTotalHurtFigure.sgnBeforeZero = SgnBeforeZero.None;
						multiHitTotalHurtFigure.postWordId = string.Empty;
						multiHitTotalHurtFigure.alignMode = CharacterCombination.AlignMode.Left;
						multiHitTotalHurtFigure.flyWordStyle = "DoubleHitTotalHurt";
						multiHitTotalHurtFigure.isForever = true;
						multiHitTotalHurtFigure.idWhenForever = multiHitTimesAnimEvtId;
						multiHitTotalHurtFigure.isQueuedShow = false;
						ouncerAnimCtrl.GetStartEvent().AddTriggeredAction(multiHitTotalHurtFigure);
						
						fejEvtBeforeHitAnim = showDoubleHitEmptyAction.GetEndEvent();
						
						isMultiHitAtk = true;
					}

					if(isMultiHitAtk)
					{
						// Sets the hit count to i+1, for example 2 on the second hit; it waits
						// both for the count figure's display and for this hit's start event.
						SetForeverFlyFigureContentAction sffFigureDoubleHitEatGhost = new SetForeverFlyFigureContentAction();
						sffFigureDoubleHitEatGhost.idWhenForever = eatGhostAnimEvtId;
						sffFigureDoubleHitEatGhost.preWordId = string.Empty;
						sffFigureDoubleHitEatGhost.figurePrefix = "HurtCrit";
						sffFigureDoubleHitEatGhost.figure = i + 1;
						sffFigureDoubleHitEatGhost.showSgn = false;
						sffFigureDoubleHitEatGhost.sgnBeforeZero = SgnBeforeZero.None;
						sffFigureDoubleHitEatGhost.postWordId = string.Empty;
						
						fejEvtBeforeHitAnim.AddTriggeredAction(sffFigureDoubleHitEatGhost);
						multiHitTimesFigure.GetEndEvent().AddTriggeredAction(sffFigureDoubleHitEatGhost);
						
						if(i == hitTimesAfterCalDamage - 1)
						{
							// On the last hit the text and count words are stopped 1.2 s after the
							// last reaction starts, but not before their own show or update has
							// ended.
							StopForeverFlyWordAction sffTextDoubleHitEatGhost = new StopForeverFlyWordAction();
							sffTextDoubleHitEatGhost.GetEndEvent().AddTriggeredAction(afterHitLastGuy);
							sffTextDoubleHitEatGhost.flyWordType = FlyWordType.SpecialText;
							sffTextDoubleHitEatGhost.idWhenForever = hitActorAnimEvtId;
							ouncerAnimCtrl.GetStartEvent().AddTriggeredAction(sffTextDoubleHitEatGhost, 1.2f, true);
							multiHitSpecialText.GetEndEvent().AddTriggeredAction(sffTextDoubleHitEatGhost);
							
							StopForeverFlyWordAction sffFigureDoubleHit = new StopForeverFlyWordAction();
							sffFigureDoubleHit.GetEndEvent().AddTriggeredAction(afterHitLastGuy);
							sffFigureDoubleHit.flyWordType = FlyWordType.Figure;
							sffFigureDoubleHit.idWhenForever = eatGhostAnimEvtId;
							ouncerAnimCtrl.GetStartEvent().AddTriggeredAction(sffFigureDoubleHit, 1.2f, true);
							sffFigureDoubleHitEatGhost.GetEndEvent().AddTriggeredAction(sffFigureDoubleHit);
						}
					}
				}
				
				// Two chains start at the reaction: fejEvtAfterHitAnim for fly words on the target
				// and flyWordEvent for words on the attacker; each CreateFlyWordAction returns the
				// next link, so words on one actor play in order.
				Battle.Event fejEvtAfterHitAnim = ouncerAnimCtrl.GetStartEvent();
				Battle.Event flyWordEvent = ouncerAnimCtrl.GetStartEvent();
				if(damageList[i].type == Damage.eType.Damage)
				{
					foreach(Property p in damageList[i].props)
					{
						if(p.prop == (uint)Property.eType.Hp)
						{
							if(hitTimesAfterCalDamage > 1)
							{
								// The total adds absolute Hp changes, for example -100 then -150
								// gives 250; single-hit targets skip this.
								cumHurt += Mathf.Abs(p.value);
							}
						}
						else if(p.prop == (uint)Property.eType.Anger)
						{
							destUnit.anger = CreateChangeAngerHudActionTree(fejEvtAfterHitAnim, (int)destUnitId, destUnit.anger, p.value, null);
							SgnBeforeZero sgnBeforeZero;
							if(p.hurt)
							{
								sgnBeforeZero = SgnBeforeZero.Negetive;
							}
							else
							{
								sgnBeforeZero = SgnBeforeZero.Positive;
							}
							fejEvtAfterHitAnim = CreateFlyWordAction(fejEvtAfterHitAnim, (int)destUnitId, "Angery-Blue", p.value, true, sgnBeforeZero, BattleGlobal.flyWordStyle_Status,
										true, (int)destUnitId);
						}
						else if(p.prop == (uint)Property.eType.MaxHp)
						{
						}
						else
						{
							// Other property codes are treated as SkillBase ids; Target 1 shows
							// the fly word on the attacker, Target 2 on the target, and other
							// values show none.
							SkillBase skillBaseDBEntry = DBStore.instance.getSkillBase((int)p.prop);
							if(skillBaseDBEntry == null)
							{
								Debug.LogError("skillBase == null , skillBase Id = " + p.prop);
							}
							else
							{
								if(!string.IsNullOrEmpty(skillBaseDBEntry.BuffName))
								{
									bool showPercent;
									if(BattleGlobal.propTypeThatShowPercentDic.ContainsKey(p.prop))
									{
										showPercent = true;
									}
									else
									{
										showPercent = false;
									}
									SgnBeforeZero propSgnBeforeZero;
									if(p.hurt)
									{
										propSgnBeforeZero = SgnBeforeZero.Negetive;
									}
									else
									{
										propSgnBeforeZero = SgnBeforeZero.Positive;
									}
									if(skillBaseDBEntry.Target == 1)
									{
										flyWordEvent = CreateFlyWordAction(flyWordEvent, (int)atkerID, skillBaseDBEntry.BuffName, p.value, true, propSgnBeforeZero, skillBaseDBEntry.FlySyle.ToString(),
													true, (int)atkerID, 9, FlyWorldGradientType.None, showPercent);
									}
									else if(skillBaseDBEntry.Target == 2)
									{
										fejEvtAfterHitAnim = CreateFlyWordAction(fejEvtAfterHitAnim, (int)destUnitId, skillBaseDBEntry.BuffName, p.value, true, propSgnBeforeZero, skillBaseDBEntry.FlySyle.ToString(),
													true, (int)destUnitId, 9, FlyWorldGradientType.None, showPercent);
									}
								}
								
								if(!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[skillBaseDBEntry.HittingEffect]))
								{
									EffectEvtGrp propHitEffect = CreateActorEffectActionTree(ouncerAnimCtrl.GetStartEvent(), skillBaseDBEntry.HittingEffect, (int)destUnitId, 0, false);
									BattlePlayer.RecordEffectAssetId(skillBaseDBEntry.HittingEffect);
									if(propHitEffect.finishEvt != null)
									{
										propHitEffect.finishEvt.AddTriggeredAction(afterHitLastGuy);
									}
									propHitEffect.endEvt.AddTriggeredAction(afterHitLastGuy);
								}
								
								if(!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[skillBaseDBEntry.AttackEffect]))
								{
									CreateActorEffectActionTree(ouncerAnimCtrl.GetStartEvent(), skillBaseDBEntry.AttackEffect, (int)atkerID, 0, false);
									BattlePlayer.RecordEffectAssetId(skillBaseDBEntry.AttackEffect);
								}
							}
						}
					}
				}
				
				List<PassiveEffect> passiveEffectList;
				// Passive effects of this target play 0.3 s after the last reaction starts,
				// chained one after another on the target.
				if(i == hitTimesAfterCalDamage - 1 && passiveEffectListDic.TryGetValue(destUnitId, out passiveEffectList))
				{
					DelayAction passiveEffectDelayAction = new DelayAction(0.3f);
					fejEvtAfterHitAnim.AddTriggeredAction(passiveEffectDelayAction);
					fejEvtAfterHitAnim = passiveEffectDelayAction.GetEndEvent();
					foreach(PassiveEffect passiveEffect in passiveEffectList)
					{
						SkillElement passiveElemDBEntry = DBStore.instance.getSkillElement((int)passiveEffect.elem);
						if(!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[passiveElemDBEntry.HittingEffect]))
						{
							fejEvtAfterHitAnim = CreateActorEffectActionTree(fejEvtAfterHitAnim, passiveElemDBEntry.HittingEffect, (int)destUnitId, 0, false).endEvt;
						}
						
						if(passiveEffect.change.prop == (uint)Property.eType.Anger)
						{
							destUnit.anger = CreateChangeAngerHudActionTree(fejEvtAfterHitAnim, (int)destUnitId, destUnit.anger, passiveEffect.change.value, null);
						}
						
						if(!string.IsNullOrEmpty(passiveElemDBEntry.BuffName))
						{
							bool showPercent;
							if(BattleGlobal.propTypeThatShowPercentDic.ContainsKey(passiveEffect.change.prop))
							{
								showPercent = true;
							}
							else
							{
								showPercent = false;
							}
							SgnBeforeZero passiveSgnBeforeZero;
							if(passiveEffect.change.hurt)
							{
								passiveSgnBeforeZero = SgnBeforeZero.Negetive;
							}
							else
							{
								passiveSgnBeforeZero = SgnBeforeZero.Positive;
							}
							fejEvtAfterHitAnim = CreateFlyWordAction(fejEvtAfterHitAnim, (int)destUnitId, passiveElemDBEntry.BuffName, passiveEffect.change.value, true, passiveSgnBeforeZero,
										passiveElemDBEntry.FlySyle.ToString(), true, (int)destUnitId, passiveElemDBEntry.FlyOrder, FlyWorldGradientType.None, showPercent);
						}
					}
				}
				
				// Both fly word chains must end before the hit phase is done.
				fejEvtAfterHitAnim.AddTriggeredAction(afterHitLastGuy);
				flyWordEvent.AddTriggeredAction(afterHitLastGuy);
				
				// The total is updated 0.3 s after this hit's start, with the sum including this
				// hit; on the last hit it is stopped 1.2 s after the reaction starts.
				if(hitTimesAfterCalDamage > 1 && isMultiHitAtk)
				{
					SetForeverFlyFigureContentAction sffFigureTotalCumHurt = new SetForeverFlyFigureContentAction();
					sffFigureTotalCumHurt.idWhenForever = multiHitTimesAnimEvtId;
					sffFigureTotalCumHurt.preWordId = string.Empty;
					sffFigureTotalCumHurt.figurePrefix = "HurtCrit";
					sffFigureTotalCumHurt.figure = cumHurt;
					sffFigureTotalCumHurt.showSgn = false;
					sffFigureTotalCumHurt.sgnBeforeZero = SgnBeforeZero.None;
					sffFigureTotalCumHurt.postWordId = string.Empty;
					sffFigureTotalCumHurt.alignMode = CharacterCombination.AlignMode.Left;

					fejEvtBeforeHitAnim.AddTriggeredAction(sffFigureTotalCumHurt, 0.3f, true);
					multiHitTotalHurtFigure.GetEndEvent().AddTriggeredAction(sffFigureTotalCumHurt);
					sffFigureTotalCumHurt.GetEndEvent().AddTriggeredAction(nextAtkDelayAction);
					
					if(i == hitTimesAfterCalDamage - 1)
					{
						StopForeverFlyWordAction sffFigureTotalCumHurtStop = new StopForeverFlyWordAction();
						sffFigureTotalCumHurtStop.GetEndEvent().AddTriggeredAction(afterHitLastGuy);
						sffFigureTotalCumHurtStop.flyWordType = FlyWordType.Figure;
						sffFigureTotalCumHurtStop.idWhenForever = multiHitTimesAnimEvtId;
						ouncerAnimCtrl.GetStartEvent().AddTriggeredAction(sffFigureTotalCumHurtStop, 1.2f, true);
						sffFigureTotalCumHurt.GetEndEvent().AddTriggeredAction(sffFigureTotalCumHurtStop);
					}
				}
			}
			
			if(!hitEffectHasBeenCreated)
			{
				// Set after the first target's hits, so every hit of the first target spawns the
				// scene effect and later targets replay the stored delay.
				hitEffectHasBeenCreated = true;
			}
			
			bool isDie;
			// A fatal last entry means death unless this is a non-last counter attack; a unit
			// already marked dead by an earlier attack in this build also plays death.
			if(damageList[hitTimesAfterCalDamage - 1].status == Status.Status_Dead)
			{
				if(isCounterAtk)
				{
					if(isLastCounterAtk)
					{
						isDie = true;
					}
					else
					{
						isDie = false;
					}
				}
				else
				{
					isDie = true;
				}
			}
			else if(destUnit.isDead)
			{
				isDie = true;
			}
			else
			{
				isDie = false;
			}
			
			if(isDie)
			{
				Rebirth rebirth = damageList[hitTimesAfterCalDamage - 1].rebirth;
				if(rebirth == null)
				{
					// Without a special camera, a kill that IsWillPlayKillSlowEffect approves runs
					// at 0.2 time scale with motion blur for 2 s of unscaled time, then the stored
					// time scale returns.
					if(!specialCamera && IsWillPlayKillSlowEffect(destUnit))
					{
						ChangeTimeScaleAction slowDownTimeScaleAction = new ChangeTimeScaleAction();
						slowDownTimeScaleAction.changeTimeScaleMode = ChangeTimeScaleAction.ChangeTimeScaleMode.UseTimeScaleMultiple;
						slowDownTimeScaleAction.multiple = 0.2f;
						hitAnim.GetStartEvent().AddTriggeredAction(slowDownTimeScaleAction);
						
						SetCamMotionBlurActiveAction motionBlurOnAction = new SetCamMotionBlurActiveAction();
						motionBlurOnAction.active = true;
						slowDownTimeScaleAction.GetEndEvent().AddTriggeredAction(motionBlurOnAction);
						
						DelayAction slowMotionDelayAction = new DelayAction();
						slowMotionDelayAction.delayTime = 2f;
						slowMotionDelayAction.effectByTimeScale = false;
						motionBlurOnAction.GetEndEvent().AddTriggeredAction(slowMotionDelayAction);
						
						SetCamMotionBlurActiveAction motionBlurOffAction = new SetCamMotionBlurActiveAction();
						motionBlurOffAction.active = false;
						slowMotionDelayAction.GetEndEvent().AddTriggeredAction(motionBlurOffAction);
						
						ChangeTimeScaleAction resumeTimeScaleAction = new ChangeTimeScaleAction();
						resumeTimeScaleAction.changeTimeScaleMode = ChangeTimeScaleAction.ChangeTimeScaleMode.UseStoredTimeScale;
						motionBlurOffAction.GetEndEvent().AddTriggeredAction(resumeTimeScaleAction);
						resumeTimeScaleAction.GetEndEvent().AddTriggeredAction(afterHitLastGuy);
					}
					
					// The unit is marked dead at build time, so later attacks in the same build
					// treat it as dead.
					mCounterAtkDieList.Add(destUnitId);
					Battle.Event dieEvt = CreateActorDieActionTree(hitAnim.GetEndEvent(), (int)destUnitId, hitAnim, 0.3f);
					dieEvt.AddTriggeredAction(afterHitLastGuy);
					destUnit.isDead = true;
				}
				else
				{
					// A rebirth clears the unit's recorded forever effects and buff icons when its
					// last reaction starts, then plays the rebirth after that reaction.
					RemoveAllForeverActorEffectAction removeAllEffectAction = new RemoveAllForeverActorEffectAction();
					removeAllEffectAction.actorId = (int)destUnitId;
					removeAllEffectAction.actorEffectList = ForeverActorEffectIdRecorder.Instance.GetActorEffectIdList((int)destUnitId);
					hitAnim.GetStartEvent().AddTriggeredAction(removeAllEffectAction);
					
					ClearBuffIconAction clearBuffIconAction = new ClearBuffIconAction();
					clearBuffIconAction.actorId = (int)destUnitId;
					hitAnim.GetStartEvent().AddTriggeredAction(clearBuffIconAction);
					
					Battle.Event rebirthEvt = CreateRebirthActionTree(hitAnim.GetEndEvent(), (int)destUnitId, rebirth);
					rebirthEvt.AddTriggeredAction(afterHitLastGuy);
				}
			}
			else
			{
				// A surviving target goes back to Dizzy if stunned, otherwise to Idle, unless it
				// is the attacker hitting itself while not stunned.
				if(destUnitId != atkerID && !destUnit.isDizzy)
				{
					UnLoopAnimAction backToIdleAnim = new UnLoopAnimAction();
					backToIdleAnim.actorId = (int)destUnitId;
					backToIdleAnim.anim = "Idle";
					backToIdleAnim.isCross = true;
					backToIdleAnim.fadeLength = 0.2f;
					hitAnim.GetEndEvent().AddTriggeredAction(backToIdleAnim);
				}
				
				if(destUnit.isDizzy)
				{
					UnLoopAnimAction backToDizzyAnim = new UnLoopAnimAction();
					backToDizzyAnim.actorId = (int)destUnitId;
					backToDizzyAnim.anim = "Dizzy";
					backToDizzyAnim.isCross = true;
					backToDizzyAnim.fadeLength = 0.2f;
					hitAnim.GetEndEvent().AddTriggeredAction(backToDizzyAnim);
				}
			}
		}
		
		cur = afterHitLastGuy.GetEndEvent();
		
		// Undoes the scene darkening added at the start for own major attacks.
		if(!specialCamera && !isCounterAtk && mainAtk.type == Attack.eType.Major && atkerUnit.isSelf)
		{
			SetDarkActiveAction darkenResumeActionSameTimeAsHitAim = new SetDarkActiveAction();
			darkenResumeActionSameTimeAsHitAim.active = false;
			afterHitLastGuy.GetEndEvent().AddTriggeredAction(darkenResumeActionSameTimeAsHitAim);
			darkenResumeActionSameTimeAsHitAim.GetEndEvent().AddTriggeredAction(nextAtkDelayAction);
		}
		
		// Joins the end of the hit phase, the counter replays and the attacker's move back.
		EmptyAction endAfterHitAnimAction = new EmptyAction();
		endAfterHitAnimAction.GetEndEvent().AddTriggeredAction(nextAtkDelayAction);
		afterHitLastGuy.GetEndEvent().AddTriggeredAction(endAfterHitAnimAction);
		
		// The attacker's hp must equal the snapshot plus mainAtk.hp, for example 500 + (-30) =
		// 470; if it does not, the HUD change is rebuilt from the snapshot and the returned value
		// is stored.
		if(atkerUnit.hp != atkerHpBeforeAtk + mainAtk.hp)
		{
			Debug.LogWarning(string.Format("纠正攻击者血量HUD并修改攻击者血量, attackerUnit.hp = {0}, attackerHpBeforeAtk = {1}, mainAtk.hp = {2}", 
							atkerUnit.hp, atkerHpBeforeAtk, mainAtk.hp));
			atkerUnit.hp = CreateChangeBloodHudAction(cur, (int)atkerID, atkerHpBeforeAtk, atkerUnit.hpMax, mainAtk.hp, 0);
		}
		
		if(!isCounterAtk && nestedAtkList.Count > 0)
		{
			// The nested attacks start when the last hit of every target has triggered the start
			// action, and end at nestedAtkListEnd.
			Battle.Event nalEvtTree = CreateNestedAtkListActionTree(curNestedAtkStartEvt.GetEndEvent(), nestedAtkList);
			nalEvtTree.AddTriggeredAction(nestedAtkListEnd);
		}
		
		Battle.Event counterAtkTreeEnd = null;
		
		if(!isCounterAtk)
		{
			mCounterAtkDieList.Clear();
		}
		
		if(needWaitAfterAtk)
		{
			if(isCounterAtk)
			{
				throw new UnityException("wrong!");
			}
			// Counters never use the special camera, so after gate pair 9/10, hit 0.3 s after the
			// hit phase, the camera mode is left before the first counter.
			if(specialCamera)
			{
				cur.AddTriggeredAction(rootEmptyAction9, 0.3f, true);
				rootEmptyAction9.GetEndEvent().AddTriggeredAction(rootEmptyAction10);
				cur = rootEmptyAction10.GetEndEvent();
				
				EnterOrExitCameraSpecialModeAction exitCamActionBeforeCounter = new EnterOrExitCameraSpecialModeAction();
				exitCamActionBeforeCounter.enter = false;
				exitCamActionBeforeCounter.transparentMarkId = camCfg.transparentMaskId;
				exitCamActionBeforeCounter.AddActorId((int)atkerID, true);
				foreach(UnitEX unit in destUnitArr)
				{
					if(unit.uid != atkerID)
					{
						exitCamActionBeforeCounter.AddActorId((int)unit.uid, false);
					}
				}
				
				cur.AddTriggeredAction(exitCamActionBeforeCounter);
				cur = exitCamActionBeforeCounter.GetEndEvent();
			}
			
			// Counters play one after another, each starting from the previous one's end; only the
			// last gets isLastCounterAtk, which lets deaths in it play Die.
			for(int i = 0; i < counterAtkList.Count; i++)
			{
				bool lastCounterAtk;
				if(i == counterAtkList.Count - 1)
				{
					lastCounterAtk = true;
				}
				else
				{
					lastCounterAtk = false;
				}
				counterAtkTreeEnd = ParseAttack(cur, counterAtkList[i], null, true, lastCounterAtk, null, false);
				counterAtkTreeEnd.AddTriggeredAction(nextAtkDelayAction);
				counterAtkTreeEnd.AddTriggeredAction(endAfterHitAnimAction);
				cur = counterAtkTreeEnd;
			}
		}
		
		if(!isCounterAtk && mCounterAtkDieList.Contains(atkerID))
		{
			Battle.Event cloneAcLib = endAfterHitAnimAction.GetEndEvent();
			foreach(Guard guard in mainAtk.guards)
			{
				Battle.Event t = CreateUnguardActionTree(endAfterHitAnimAction.GetEndEvent(), guard);
				t.AddTriggeredAction(nextAtkDelayAction);
				cur = t;
			}
			
			if(specialCamera)
			{
				EnterOrExitCameraSpecialModeAction exitCamAction = new EnterOrExitCameraSpecialModeAction();
				exitCamAction.enter = false;
				exitCamAction.transparentMarkId = camCfg.transparentMaskId;
				exitCamAction.AddActorId((int)atkerID, true);
				foreach(UnitEX unit in destUnitArr)
				{
					if(unit.uid != atkerID)
					{
						exitCamAction.AddActorId((int)unit.uid, false);
					}
				}
				
				cloneAcLib.AddTriggeredAction(exitCamAction);
				exitCamAction.GetEndEvent().AddTriggeredAction(nextAtkDelayAction);
			}
			return nextAtkDelayAction.GetEndEvent();
		}
		
		idleAnim = new UnLoopAnimAction();
		idleAnim.actorId = (int)atkerID;
		idleAnim.anim = "Idle";
		
		// An attacker that did not move crossfades to Idle after the counters, or after the attack
		// animation when there are none; guards are undone when the hit phase ends.
		if(skillDBEntry.MoveType == 4)
		{
			idleAnim.isCross = true;
			idleAnim.fadeLength = 0.3f;
			if(needWaitAfterAtk)
			{
				counterAtkTreeEnd.AddTriggeredAction(idleAnim);
			}
			else
			{
				atkAnim.GetEndEvent().AddTriggeredAction(idleAnim);
			}
			idleAnim.GetStartEvent().AddTriggeredAction(nestedAtkListEnd);
			
			if(!isCounterAtk)
			{
				foreach(Guard guard in mainAtk.guards)
				{
					Battle.Event endEvt = CreateUnguardActionTree(endAfterHitAnimAction.GetEndEvent(), guard);
					endEvt.AddTriggeredAction(nestedAtkListEnd);
				}
			}
		}
		else
		{
			// An attacker that moved runs back to its own spot, marked Origin, once
			// nestedAtkListEnd fires; that happens after the attack animation, the counters and,
			// with a special camera, gate pair 7/8.
			idleAnim.isCross = false;
			MoveActorToSpotAction fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd = new MoveActorToSpotAction();
			fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd.actorMovingToSpotInfo.moveActorId = (int)atkerID;
			fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd.actorMovingToSpotInfo.changeDirBeforeMove = false;
			fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd.actorMovingToSpotInfo.actorMoveMode = ActorMoveMode.Fast;
			fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd.actorMovingToSpotInfo.useMoveSpeed = false;
			fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd.actorMovingToSpotInfo.moveSpeedOrMoveTime = 0f;
			if(atkerUnit.isSelf)
			{
				fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd.actorMovingToSpotInfo.destSpotCamp = Camp.Self;
			}
			else
			{
				fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd.actorMovingToSpotInfo.destSpotCamp = Camp.Enemy;
			}
			fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd.actorMovingToSpotInfo.destSpotIdx = atkerUnit.pos;
			fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd.actorMovingToSpotInfo.isForAtk = false;
			fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Origin;
			fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd.GetEndEvent().AddTriggeredAction(endAfterHitAnimAction);
			fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd.GetEndEvent().AddTriggeredAction(nextAtkDelayAction);
			if(isCounterAtk)
			{
				atkAnim.GetEndEvent().AddTriggeredAction(nestedAtkListEnd);
				nestedAtkListEnd.GetEndEvent().AddTriggeredAction(fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd);
				fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd.GetEndEvent().AddTriggeredAction(idleAnim);
			}
			else
			{
				foreach(Guard guard in mainAtk.guards)
				{
					Battle.Event endEvt = CreateUnguardActionTree(endAfterHitAnimAction.GetEndEvent(), guard);
					endEvt.AddTriggeredAction(nextAtkDelayAction);
				}
				
				Battle.Event eventAfterHitAnimOrCounter;
				if(needWaitAfterAtk)
				{
					eventAfterHitAnimOrCounter = counterAtkTreeEnd;
				}
				else
				{
					eventAfterHitAnimOrCounter = atkAnim.GetEndEvent();
				}
				
				if(specialCamera)
				{
					eventAfterHitAnimOrCounter.AddTriggeredAction(rootEmptyAction7);
					rootEmptyAction7.GetEndEvent().AddTriggeredAction(rootEmptyAction8);
					rootEmptyAction8.GetEndEvent().AddTriggeredAction(nestedAtkListEnd);
				}
				else
				{
					eventAfterHitAnimOrCounter.AddTriggeredAction(nestedAtkListEnd);
				}
				nestedAtkListEnd.GetEndEvent().AddTriggeredAction(fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd);
				fireFromTarget2CastPosActionSameTimeAsLastHitAnimEnd.GetEndEvent().AddTriggeredAction(idleAnim);
			}
			
			// When the attacker starts Idle after the move back, it turns instantly to its camp's
			// forward direction; cur follows that turn.
			ChangeActorLookDirAction changeActorLookDirActionAtSameTimeAsCurPosAction = new ChangeActorLookDirAction();
			changeActorLookDirActionAtSameTimeAsCurPosAction.actorId = (int)atkerID;
			changeActorLookDirActionAtSameTimeAsCurPosAction.isInstant = true;
			changeActorLookDirActionAtSameTimeAsCurPosAction.changeActorDirMode = ChangeActorDirMode.UseCampForward;
			if(atkerUnit.isSelf)
			{
				changeActorLookDirActionAtSameTimeAsCurPosAction.campThatUsedItsForward = Camp.Self;
			}
			else
			{
				changeActorLookDirActionAtSameTimeAsCurPosAction.campThatUsedItsForward = Camp.Enemy;
			}
			
			idleAnim.GetStartEvent().AddTriggeredAction(changeActorLookDirActionAtSameTimeAsCurPosAction);
			
			cur = changeActorLookDirActionAtSameTimeAsCurPosAction.GetEndEvent();
		}
		
		// The attack cannot end before the nested attacks and the final Idle have started.
		nestedAtkListEnd.GetEndEvent().AddTriggeredAction(nextAtkDelayAction);
		
		if(atkerUnit.unitType == UnitEX.UnitType.Actor && atkerUnit.isSelf && !isCounterAtk)
		{
			NotifyUIMainActorFinishPlaySkillAction nUIMainActorFinishPlaySkillAction = new NotifyUIMainActorFinishPlaySkillAction();
			nUIMainActorFinishPlaySkillAction.launchingSkillId = mainAtk.skill;
			cur.AddTriggeredAction(nUIMainActorFinishPlaySkillAction);
			cur = nUIMainActorFinishPlaySkillAction.GetEndEvent();
			if(isInJumpToEndMode)
			{
				battleManualLogic.NotifyMainActorFinishActing(mainAtk.skill, true);
			}
			else
			{
				nUIMainActorFinishPlaySkillAction.EnqueueOperQueue();
			}
		}
		
		// nextAtkDelayAction is triggered one more time from the current end, and its end becomes
		// the result.
		cur.AddTriggeredAction(nextAtkDelayAction);
		cur = nextAtkDelayAction.GetEndEvent();
		
		if(specialCamera)
		{
			if(isCounterAtk)
			{
				throw new UnityException("wrong!");
			}
			
			// If the counters already used gate pair 9/10 it is not wired again; the camera mode
			// is then left at the very end.
			if(!needWaitAfterAtk)
			{
				cur.AddTriggeredAction(rootEmptyAction9);
				rootEmptyAction9.GetEndEvent().AddTriggeredAction(rootEmptyAction10);
				cur = rootEmptyAction10.GetEndEvent();
			}
			
			EnterOrExitCameraSpecialModeAction exitCamAction = new EnterOrExitCameraSpecialModeAction();
			exitCamAction.enter = false;
			exitCamAction.transparentMarkId = camCfg.transparentMaskId;
			exitCamAction.AddActorId((int)atkerID, true);
			foreach(UnitEX unit in destUnitArr)
			{
				if(unit.uid != atkerID)
				{
					exitCamAction.AddActorId((int)unit.uid, false);
				}
			}
			
			cur.AddTriggeredAction(exitCamAction);
			cur = exitCamAction.GetEndEvent();
		}
		
		return cur;
	}
	
	/// <summary>
	/// Starts every nested attack from the same event, so they run in parallel; the returned event
	/// fires after theNestedAtkStartEvt, which all of them trigger.
	/// </summary>
	private Battle.Event CreateNestedAtkListActionTree(Battle.Event rootEvt, List<Attack> nestedAtkList)
	{
		Battle.Action theNestedAtkStartEvt = new EmptyAction();
		rootEvt.AddTriggeredAction(theNestedAtkStartEvt);
		
		int nestedAtkCount = nestedAtkList.Count;
		for(int i = 0; i < nestedAtkCount; i++)
		{
			Battle.Event nestedAtkEvt = CreateNestedAtkActionTree(rootEvt, nestedAtkList[i]);
			nestedAtkEvt.AddTriggeredAction(theNestedAtkStartEvt);
		}
		
		return theNestedAtkStartEvt.GetEndEvent();
	}
	
	/// <summary>
	/// A nested attack only plays each target's first damage entry: its buff changes and anger
	/// changes with fly words; Hp and other properties are ignored.
	/// </summary>
	private Battle.Event CreateNestedAtkActionTree(Battle.Event rootEvt, Attack nestedAtk)					
	{
		Battle.Event cur = rootEvt;
		
		EmptyAction theNestedAtkStart = new EmptyAction();
		rootEvt.AddTriggeredAction(theNestedAtkStart);
		
		Damage damage;
		uint destUnitId;
		UnitEX destUnitEx;
		Battle.Event curTmp;

		Dictionary<uint, List<Damage>> damageResult;
		AnalyzeDestUnitDamageListDic(nestedAtk, out damageResult);
		foreach(KeyValuePair<uint, List<Damage>> kv in damageResult)
		{
			// curTmp restarts at rootEvt for each target, so the targets play in parallel while
			// the fly words of one target play in order.
			curTmp = cur;
			destUnitId = kv.Key;
			destUnitEx = GetUnitByID(destUnitId);
			List<Damage> damageList = kv.Value;
			damage = damageList[0];
			
			if(damage.type == Damage.eType.Damage)
			{
				DizzyStatus dizzyStatusAfterHit;
				Battle.Event buffChgEvt2 = CreateBuffChangeActionTree(curTmp, (int)destUnitId, damage.buffs, out dizzyStatusAfterHit);
				if(dizzyStatusAfterHit == DizzyStatus.attachDizzy)
				{
					destUnitEx.isDizzy = true;
				}
				else if(dizzyStatusAfterHit == DizzyStatus.dettachDizzy)
				{
					destUnitEx.isDizzy = false;
				}
				buffChgEvt2.AddTriggeredAction(theNestedAtkStart);
				
				foreach(Property p in damage.props)
				{
					if(p.prop == (uint)Property.eType.Hp)
					{
					}
					else if(p.prop == (uint)Property.eType.Anger)
					{
						destUnitEx.anger = CreateChangeAngerHudActionTree(curTmp, (int)destUnitId, destUnitEx.anger, p.value, null);
						SgnBeforeZero sgnBeforeZero;
						if(p.hurt)
						{
							sgnBeforeZero = SgnBeforeZero.Negetive;
						}
						else
						{
							sgnBeforeZero = SgnBeforeZero.Positive;
						}
						curTmp = CreateFlyWordAction(curTmp, (int)destUnitId, "Angery-Blue", p.value, true, sgnBeforeZero, BattleGlobal.flyWordStyle_Status,
										true, (int)destUnitId);
					}
					else
					{
					}
				}
				curTmp.AddTriggeredAction(theNestedAtkStart);
			}
		}
		
		return theNestedAtkStart.GetEndEvent();
	}
	
	/// <summary>
	/// The protected unit moves behind its spot and the guarder runs to that spot, both at speed 15
	/// starting at once; the guard element's name flies over the guarder. The guarder's pos is
	/// swapped at build time and the old one saved for CreateUnguardActionTree; the result is the
	/// end of the guarder's move.
	/// </summary>
	private Battle.Event CreateGuardActionTree(Battle.Event rootEvt, Guard guard)
	{
		float actionTriggeringTime = 0;
		
		MoveActorToSpotAction bbBeforeAtkMoveAction;
		UnitEX targetUnitEx = GetUnitByID(guard.unit);
		bbBeforeAtkMoveAction = new MoveActorToSpotAction();
		bbBeforeAtkMoveAction.actorMovingToSpotInfo.actorMoveMode = ActorMoveMode.Fast;
		bbBeforeAtkMoveAction.actorMovingToSpotInfo.changeDirBeforeMove = false;
		if(targetUnitEx.isSelf)
		{
			bbBeforeAtkMoveAction.actorMovingToSpotInfo.destSpotCamp = Camp.Self;
		}
		else
		{
			bbBeforeAtkMoveAction.actorMovingToSpotInfo.destSpotCamp = Camp.Enemy;
		}
		bbBeforeAtkMoveAction.actorMovingToSpotInfo.destSpotIdx = targetUnitEx.pos;
		bbBeforeAtkMoveAction.actorMovingToSpotInfo.isForAtk = false;
		bbBeforeAtkMoveAction.actorMovingToSpotInfo.moveActorId = (int)guard.unit;
		bbBeforeAtkMoveAction.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Behind;
		bbBeforeAtkMoveAction.actorMovingToSpotInfo.useMoveSpeed = true;
		bbBeforeAtkMoveAction.actorMovingToSpotInfo.moveSpeedOrMoveTime = 15;
		
		rootEvt.AddTriggeredAction(bbBeforeAtkMoveAction, actionTriggeringTime, true);
		
		UnitEX guarderUnitEx = GetUnitByID(guard.guarder);
		int passiveelemDBId = (int)guard.elem;
		SkillElement passiveElemDBEntry = DBStore.instance.getSkillElement(passiveelemDBId);
		CreateFlyWordAction(rootEvt, (int)guard.guarder, passiveElemDBEntry.BuffName, 0, false, SgnBeforeZero.None, passiveElemDBEntry.FlySyle.ToString(), true, 
							(int)guard.guarder, passiveElemDBEntry.FlyOrder);
		
		// Later steps built for this attack, such as the move targets, see the guarder at the
		// protected unit's spot.
		guarderUnitEx.isGuarder = true;
		guarderUnitEx.posBeforeGuardIfIsGuarder = guarderUnitEx.pos;
		guarderUnitEx.pos = targetUnitEx.pos;
		MoveActorToSpotAction t2OriPosActionSameTimeAsFlyAction;
		t2OriPosActionSameTimeAsFlyAction = new MoveActorToSpotAction();
		t2OriPosActionSameTimeAsFlyAction.actorMovingToSpotInfo.actorMoveMode = ActorMoveMode.Fast;
		t2OriPosActionSameTimeAsFlyAction.actorMovingToSpotInfo.changeDirBeforeMove = false;
		if(targetUnitEx.isSelf)
		{
			t2OriPosActionSameTimeAsFlyAction.actorMovingToSpotInfo.destSpotCamp = Camp.Self;
		}
		else
		{
			t2OriPosActionSameTimeAsFlyAction.actorMovingToSpotInfo.destSpotCamp = Camp.Enemy;
		}
		t2OriPosActionSameTimeAsFlyAction.actorMovingToSpotInfo.destSpotIdx = targetUnitEx.pos;
		t2OriPosActionSameTimeAsFlyAction.actorMovingToSpotInfo.isForAtk = false;
		t2OriPosActionSameTimeAsFlyAction.actorMovingToSpotInfo.moveActorId = (int)guard.guarder;
		t2OriPosActionSameTimeAsFlyAction.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Origin;
		t2OriPosActionSameTimeAsFlyAction.actorMovingToSpotInfo.useMoveSpeed = true;
		t2OriPosActionSameTimeAsFlyAction.actorMovingToSpotInfo.moveSpeedOrMoveTime = 15;
		
		rootEvt.AddTriggeredAction(t2OriPosActionSameTimeAsFlyAction, actionTriggeringTime, true);
		
		UnLoopAnimAction guarderRun = new UnLoopAnimAction();
		guarderRun.actorId = (int)guard.guarder;
		guarderRun.anim = "Run";
		guarderRun.isCross = false;
		
		t2OriPosActionSameTimeAsFlyAction.GetStartEvent().AddTriggeredAction(guarderRun);
		
		UnLoopAnimAction guarderIdle = new UnLoopAnimAction();
		guarderIdle.actorId = (int)guard.guarder;
		guarderIdle.anim = "Idle";
		guarderIdle.isCross = true;
		guarderIdle.fadeLength = 0.05f;
		
		t2OriPosActionSameTimeAsFlyAction.GetEndEvent().AddTriggeredAction(guarderIdle);
		
		return t2OriPosActionSameTimeAsFlyAction.GetEndEvent();
	}
	
	/// <summary>
	/// Restores the guarder's pos first, so the move below targets its original spot. A dead
	/// guarder does not move and the protected unit walks back at once; otherwise the protected
	/// unit starts back when the guarder has turned, and the result is the end of the guarder's
	/// final turn.
	/// </summary>
	private Battle.Event CreateUnguardActionTree(Battle.Event rootEvt, Guard guard)
	{
		MoveActorToSpotAction banshenBackIdleAction = new MoveActorToSpotAction();
		UnitEX targetUnit = GetUnitByID(guard.unit);
		banshenBackIdleAction.actorMovingToSpotInfo.actorMoveMode = ActorMoveMode.Fast;
		banshenBackIdleAction.actorMovingToSpotInfo.changeDirBeforeMove = false;
		if(targetUnit.isSelf)
		{
			banshenBackIdleAction.actorMovingToSpotInfo.destSpotCamp = Camp.Self;
		}
		else
		{
			banshenBackIdleAction.actorMovingToSpotInfo.destSpotCamp = Camp.Enemy;
		}
		banshenBackIdleAction.actorMovingToSpotInfo.destSpotIdx = targetUnit.pos;
		banshenBackIdleAction.actorMovingToSpotInfo.isForAtk = false;
		banshenBackIdleAction.actorMovingToSpotInfo.moveActorId = (int)guard.unit;
		banshenBackIdleAction.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Origin;
		banshenBackIdleAction.actorMovingToSpotInfo.useMoveSpeed = true;
		banshenBackIdleAction.actorMovingToSpotInfo.moveSpeedOrMoveTime = 15;
		
		UnitEX guarderUnit = GetUnitByID(guard.guarder);
		guarderUnit.pos = guarderUnit.posBeforeGuardIfIsGuarder;
		guarderUnit.isGuarder = false;
		if(guarderUnit.isDead)
		{
			rootEvt.AddTriggeredAction(banshenBackIdleAction);
			return banshenBackIdleAction.GetEndEvent();
		}
		
		MoveActorToSpotAction p2OriPosActionSameTimeAsRunAnim;
		p2OriPosActionSameTimeAsRunAnim = new MoveActorToSpotAction();
		p2OriPosActionSameTimeAsRunAnim.actorMovingToSpotInfo.actorMoveMode = ActorMoveMode.Fast;
		p2OriPosActionSameTimeAsRunAnim.actorMovingToSpotInfo.changeDirBeforeMove = true;
		if(guarderUnit.isSelf)
		{
			p2OriPosActionSameTimeAsRunAnim.actorMovingToSpotInfo.destSpotCamp = Camp.Self;
		}
		else
		{
			p2OriPosActionSameTimeAsRunAnim.actorMovingToSpotInfo.destSpotCamp = Camp.Enemy;
		}
		p2OriPosActionSameTimeAsRunAnim.actorMovingToSpotInfo.destSpotIdx = guarderUnit.pos;
		p2OriPosActionSameTimeAsRunAnim.actorMovingToSpotInfo.isForAtk = false;
		p2OriPosActionSameTimeAsRunAnim.actorMovingToSpotInfo.moveActorId = (int)guard.guarder;
		p2OriPosActionSameTimeAsRunAnim.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Origin;
		p2OriPosActionSameTimeAsRunAnim.actorMovingToSpotInfo.useMoveSpeed = true;
		p2OriPosActionSameTimeAsRunAnim.actorMovingToSpotInfo.moveSpeedOrMoveTime = 15;
		
		rootEvt.AddTriggeredAction(p2OriPosActionSameTimeAsRunAnim);
		p2OriPosActionSameTimeAsRunAnim.GetRotateEndBeforeMoveEvent().AddTriggeredAction(banshenBackIdleAction);
		
		UnLoopAnimAction p2OriPosRunAnimSameTimeAsMoving = new UnLoopAnimAction();
		p2OriPosRunAnimSameTimeAsMoving.actorId = (int)guard.guarder;
		p2OriPosRunAnimSameTimeAsMoving.anim = "Run";
		p2OriPosRunAnimSameTimeAsMoving.isCross = false;
		
		p2OriPosActionSameTimeAsRunAnim.GetStartEvent().AddTriggeredAction(p2OriPosRunAnimSameTimeAsMoving);
		
		string idleAnim;
		if(guarderUnit.isDizzy)
		{
			idleAnim = "Dizzy";
		}
		else
		{
			idleAnim = "Idle";
		}
		
		UnLoopAnimAction goBackIdleAnimSameTimeAsOriPositionreached = new UnLoopAnimAction();
		goBackIdleAnimSameTimeAsOriPositionreached.actorId = (int)guard.guarder;
		goBackIdleAnimSameTimeAsOriPositionreached.anim = idleAnim;
		goBackIdleAnimSameTimeAsOriPositionreached.isCross = true;
		goBackIdleAnimSameTimeAsOriPositionreached.fadeLength = 0.05f;
		
		p2OriPosActionSameTimeAsRunAnim.GetEndEvent().AddTriggeredAction(goBackIdleAnimSameTimeAsOriPositionreached);
		
		ChangeActorLookDirAction actorChangeForwardActionSameTimeAsAnim = new ChangeActorLookDirAction();
		actorChangeForwardActionSameTimeAsAnim.actorId = (int)guard.guarder;
		actorChangeForwardActionSameTimeAsAnim.changeActorDirMode = ChangeActorDirMode.UseCampForward;
		actorChangeForwardActionSameTimeAsAnim.campThatUsedItsForward = guarderUnit.isSelf ? Camp.Self : Camp.Enemy;
		actorChangeForwardActionSameTimeAsAnim.isInstant = false;
		p2OriPosActionSameTimeAsRunAnim.GetEndEvent().AddTriggeredAction(actorChangeForwardActionSameTimeAsAnim);
		return actorChangeForwardActionSameTimeAsAnim.GetEndEvent();
	}
	
	/// <summary>
	/// Schedules every destination sub-effect aimed at destActorId and returns their end events
	/// keyed by attackId; a duplicate attackId makes Add throw. With both gate actions given, gate
	/// 1 fires at the trigger time of the attackId 1 projectile and the effects are delayed from
	/// gate 2's end by their trigger time minus that offset. For example, triggers 0.4 (attackId 1)
	/// and 0.6 give gate 1 at 0.4 and effects 0 and 0.2 s after gate 2.
	/// </summary>
	private Dictionary<int, Battle.Event> CreateActorDestEffectActionTree(Battle.Event rootEvt, string actorEffectId, int actorId, 
										int destActorId, 
										Action beforeSendBulletGobalEventAction1, Action beforeSendBulletGobalEventAction2)
	{
		Dictionary<int, Battle.Event> attackIdEvtEndActionPairDic = new Dictionary<int, Battle.Event>();
		ActorEffectCfg actorEffectCfg = ActorEffectCfgMgr.Instance.GetActorEffectCfg(actorEffectId);
		ActorEffectCfg.SubEffectInfo[] subEffectInfoArr = actorEffectCfg.subEffectInfoArr;
		float relayTimeDelay = 0;	//compensation.
		EffectAction thisEffectAction;
		bool enforceRelay;
		
		if(beforeSendBulletGobalEventAction1 != null && beforeSendBulletGobalEventAction2 != null)
		{
			enforceRelay = true;
		}
		else
		{
			enforceRelay = false;
		}
		
		if(enforceRelay)
		{
			bool hasParallelMove = false;
			foreach(ActorEffectCfg.SubEffectInfo subEffectInfo in subEffectInfoArr)
			{
				if(subEffectInfo.effectDestConfig.hasDest && !subEffectInfo.effectStartConfig.isFixedScenePositionMode
					&& subEffectInfo.effectDestConfig.attackId == 1)
				{
					relayTimeDelay = subEffectInfo.effectStartConfig.triggerTime;
					rootEvt.AddTriggeredAction(beforeSendBulletGobalEventAction1, subEffectInfo.effectStartConfig.triggerTime, true);
					hasParallelMove = true;
					break;
				}
			}
			
			// Without an attackId 1 projectile the offset is 0, so gate 1 fires at once and the
			// effects keep their full trigger times after gate 2.
			if(!hasParallelMove)
			{
				relayTimeDelay = 0;
				rootEvt.AddTriggeredAction(beforeSendBulletGobalEventAction1);
			}
		}
		
		foreach(ActorEffectCfg.SubEffectInfo subEffectInfo in subEffectInfoArr)
		{
			if(subEffectInfo.effectDestConfig.hasDest && !subEffectInfo.effectStartConfig.isFixedScenePositionMode)
			{
				thisEffectAction = new EffectAction();
				thisEffectAction.effectId = subEffectInfo.subEffectAssetId;
				thisEffectAction.battleEffectInfo.actorId = actorId;
				thisEffectAction.battleEffectInfo.destActorId = destActorId;
				thisEffectAction.battleEffectInfo.effectStartCfg = subEffectInfo.effectStartConfig;
				thisEffectAction.battleEffectInfo.effectDestCfg = subEffectInfo.effectDestConfig;
				if(enforceRelay)
				{
					beforeSendBulletGobalEventAction2.GetEndEvent().AddTriggeredAction(thisEffectAction, 
									subEffectInfo.effectStartConfig.triggerTime - relayTimeDelay, true);
				}
				else
				{
					rootEvt.AddTriggeredAction(thisEffectAction, subEffectInfo.effectStartConfig.triggerTime, true);
				}
				attackIdEvtEndActionPairDic.Add(thisEffectAction.battleEffectInfo.effectDestCfg.attackId, thisEffectAction.GetEndEvent());
			}
		}
		
		// The effect's sound starts with the projectiles, after gate 2 when relaying.
		PlayEffectSoundAction playEffectSoundAction = new PlayEffectSoundAction();
		playEffectSoundAction.bigEffectId = actorEffectId;
		if(enforceRelay)
		{
			beforeSendBulletGobalEventAction2.GetEndEvent().AddTriggeredAction(playEffectSoundAction);
		}
		else
		{
			rootEvt.AddTriggeredAction(playEffectSoundAction);
		}
		
		return attackIdEvtEndActionPairDic;
	}
	
	/// <summary>
	/// Plays only the sub-effects without a destination and not in fixed scene position mode, and
	/// reports through hasDestEffect whether any destination sub-effect exists. The returned action
	/// ends after all played sub-effects; when destinations exist the sound is left to
	/// CreateActorDestEffectActionTree.
	/// </summary>
	private Action CreateActorEffectActionTreeExcludeDestEffect(Battle.Event rootEvt, string actorEffectId, int actorId, out bool hasDestEffect)
	{
		ActorEffectCfg actorEffectCfg = ActorEffectCfgMgr.Instance.GetActorEffectCfg(actorEffectId);
		ActorEffectCfg.SubEffectInfo[] subEffectInfoArr = actorEffectCfg.subEffectInfoArr;
		
		EmptyAction endEvtOfAllEffect = new EmptyAction();
		rootEvt.AddTriggeredAction(endEvtOfAllEffect);
		
		hasDestEffect = false;
		EffectAction thisEffectAction;
		foreach(ActorEffectCfg.SubEffectInfo subEffectInfo in subEffectInfoArr)
		{
			if(subEffectInfo.effectDestConfig.hasDest)
			{
				hasDestEffect = true;
				continue;
			}
			if(subEffectInfo.effectStartConfig.isFixedScenePositionMode)
			{
				continue;
			}
			
			thisEffectAction = new EffectAction();
			thisEffectAction.effectId = subEffectInfo.subEffectAssetId;
			thisEffectAction.battleEffectInfo.actorId = actorId;
			thisEffectAction.battleEffectInfo.destActorId = 0;
			thisEffectAction.battleEffectInfo.effectStartCfg = subEffectInfo.effectStartConfig;
			thisEffectAction.battleEffectInfo.effectDestCfg = subEffectInfo.effectDestConfig;
			rootEvt.AddTriggeredAction(thisEffectAction, subEffectInfo.effectStartConfig.triggerTime, true);
			thisEffectAction.GetEndEvent().AddTriggeredAction(endEvtOfAllEffect);
		}
		
		if(!hasDestEffect)
		{
			PlayEffectSoundAction playEffectSoundAction = new PlayEffectSoundAction();
			playEffectSoundAction.bigEffectId = actorEffectId;
			rootEvt.AddTriggeredAction(playEffectSoundAction);
		}
		return endEvtOfAllEffect;
	}

	/// <summary>
	/// Builds the attacker's move toward the first target, then a turn at its end, and returns that
	/// turn action. The move goes to the first target actor when MovePlace is 1, otherwise to a
	/// spot at the first target's camp position. MoveType picks a timed move at speed 20 (1), a
	/// move that plays MoveAction (2) or an instant move (3).
	/// </summary>
	private Action CreateChangeDirAndMoveActorActionForAttack(Battle.Event evt, uint attackerID, string atkAnim, UnitEX[] unitArr, Skill skill, bool isCounterAtk)
	{
		ChangeActorLookDirAction changeActorLookDirAction = null;
		MoveActorToSpotAction moveActorToSpotAction = null;
		MoveActorToActorAction moveActorToActorAction = null;
		bool moveByPosition;
		
		if(skill.MovePlace == 1 && skill.MoveType != 4)
		{
			moveByPosition = false;
		}
		else
		{
			moveByPosition = true;
		}
		
		changeActorLookDirAction = new ChangeActorLookDirAction();
		changeActorLookDirAction.actorId = (int)attackerID;
		switch(skill.MoveType)
		{
			case 1:			//move and change dir at same time, dirver by skill anim.
			changeActorLookDirAction.isInstant = false;
			if(moveByPosition)
			{
				moveActorToSpotAction = new MoveActorToSpotAction();
				moveActorToSpotAction.actorMovingToSpotInfo.actorMoveMode = ActorMoveMode.Fast;
				moveActorToSpotAction.actorMovingToSpotInfo.useMoveSpeed = true;
				moveActorToSpotAction.actorMovingToSpotInfo.moveSpeedOrMoveTime = 20;
				// Counter attacks move without turning first; main attacks turn before moving.
				if(isCounterAtk)
				{
					moveActorToSpotAction.actorMovingToSpotInfo.changeDirBeforeMove = false;
				}
				else
				{
					moveActorToSpotAction.actorMovingToSpotInfo.changeDirBeforeMove = true;
				}
			}
			else
			{
				moveActorToActorAction = new MoveActorToActorAction();
				moveActorToActorAction.actorMovingToActorInfo.actorMoveMode = ActorMoveMode.Fast;
				moveActorToActorAction.actorMovingToActorInfo.useMoveSpeed = true;
				moveActorToActorAction.actorMovingToActorInfo.moveSpeedOrMoveTime = 20;
				if(isCounterAtk)
				{
					moveActorToActorAction.actorMovingToActorInfo.changeDirBeforeMove = false;
				}
				else
				{
					moveActorToActorAction.actorMovingToActorInfo.changeDirBeforeMove = true;
				}
			}
			break;
			
			case 3:		//instant move. Do not change dir.
			changeActorLookDirAction.isInstant = true;
			if(moveByPosition)
			{
				moveActorToSpotAction = new MoveActorToSpotAction();
				moveActorToSpotAction.actorMovingToSpotInfo.actorMoveMode = ActorMoveMode.Instant;
				moveActorToSpotAction.actorMovingToSpotInfo.useMoveSpeed = false;
				moveActorToSpotAction.actorMovingToSpotInfo.moveSpeedOrMoveTime = 0;
				moveActorToSpotAction.actorMovingToSpotInfo.changeDirBeforeMove = false;
			}
			else
			{
				moveActorToActorAction = new MoveActorToActorAction();
				moveActorToActorAction.actorMovingToActorInfo.actorMoveMode = ActorMoveMode.Instant;
				moveActorToActorAction.actorMovingToActorInfo.useMoveSpeed = false;
				moveActorToActorAction.actorMovingToActorInfo.moveSpeedOrMoveTime = 0;
				moveActorToActorAction.actorMovingToActorInfo.changeDirBeforeMove = false;
			}
			break;
			
			case 2:			//fast moving. Change dir at the same time.
			changeActorLookDirAction.isInstant = false;
			
			if(moveByPosition)
			{
				moveActorToSpotAction = new MoveActorToSpotAndAnimAction();
				MoveActorToSpotAndAnimAction moveActorToSpotAndAnimAction = moveActorToSpotAction as MoveActorToSpotAndAnimAction;
				moveActorToSpotAndAnimAction.anim = skill.MoveAction;
				if(isCounterAtk)
				{
					moveActorToSpotAndAnimAction.actorMovingToSpotInfo.changeDirBeforeMove = false;
				}
				else
				{
					moveActorToSpotAndAnimAction.actorMovingToSpotInfo.changeDirBeforeMove = true;
				}
			}
			else
			{
				moveActorToActorAction = new MoveActorToActorAndAnimAction();
				MoveActorToActorAndAnimAction moveActorToActorAndAnimAction = moveActorToActorAction as MoveActorToActorAndAnimAction;
				moveActorToActorAndAnimAction.anim = skill.MoveAction;
				if(isCounterAtk)
				{
					moveActorToActorAndAnimAction.actorMovingToActorInfo.changeDirBeforeMove = false;
				}
				else
				{
					moveActorToActorAndAnimAction.actorMovingToActorInfo.changeDirBeforeMove = true;
				}
			}
			break;
		}
		
		// Every target is excluded from the collision check, so the attacker does not stop on the
		// units it is going to hit.
		if(moveByPosition)
		{
			moveActorToSpotAction.actorMovingToSpotInfo.moveActorId = (int)attackerID;
			if(unitArr[0].isSelf)
			{
				moveActorToSpotAction.actorMovingToSpotInfo.destSpotCamp = Camp.Self;
			}
			else
			{
				moveActorToSpotAction.actorMovingToSpotInfo.destSpotCamp = Camp.Enemy;
			}
			moveActorToSpotAction.actorMovingToSpotInfo.destSpotIdx = unitArr[0].pos;
			moveActorToSpotAction.actorMovingToSpotInfo.isForAtk = true;
			moveActorToSpotAction.actorMovingToSpotInfo.atkAnim = atkAnim;
			moveActorToSpotAction.actorMovingToSpotInfo.shouldCheckCollide = true;
			
			foreach(UnitEX unit in unitArr)
			{
				moveActorToSpotAction.actorMovingToSpotInfo.collideCheckExcludeActorIdDic.Add((int)unit.uid, 0);
				moveActorToSpotAction.actorMovingToSpotInfo.hitActorIdList.Add((int)unit.uid);
			}
		}
		else
		{
			moveActorToActorAction.actorMovingToActorInfo.moveActorId = (int)attackerID;
			moveActorToActorAction.actorMovingToActorInfo.destActorId = (int)unitArr[0].uid;
			moveActorToActorAction.actorMovingToActorInfo.isForAtk = true;
			moveActorToActorAction.actorMovingToActorInfo.atkAnim = atkAnim;
			moveActorToActorAction.actorMovingToActorInfo.shouldCheckCollide = true;
			
			foreach(UnitEX unit in unitArr)
			{
				moveActorToActorAction.actorMovingToActorInfo.collideCheckExcludeActorIdDic.Add((int)unit.uid, 0);
			}
		}
		
		ChangeActorDirMode changeActorDirMode;
		// Every case with a move-to point writes it to the spot move, and all of them make the
		// final turn use camp forward; any other MovePlace, such as 1, makes the final turn face
		// the targets.
		switch(skill.MovePlace)
		{
			case 2:					//x dir
			moveActorToSpotAction.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Verticle;
			changeActorDirMode = ChangeActorDirMode.UseCampForward;
			break;
			
			case 3:					//y dir
			moveActorToSpotAction.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Horizontal;
			changeActorDirMode = ChangeActorDirMode.UseCampForward;
			break;
			
			case 4:					//x dir
			moveActorToSpotAction.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Verticle;
			changeActorDirMode = ChangeActorDirMode.UseCampForward;
			break;
			
			case 5:					//y dir
			moveActorToSpotAction.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.Horizontal;
			changeActorDirMode = ChangeActorDirMode.UseCampForward;
			break;
			
			case 6:
			moveActorToSpotAction.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.SceneCenter;
			changeActorDirMode = ChangeActorDirMode.UseCampForward;
			break;
			
			case 7:
			moveActorToSpotAction.actorMovingToSpotInfo.pointActorMoveTo = PointActorMoveTo.TeamCenter;
			changeActorDirMode = ChangeActorDirMode.UseCampForward;
			break;
			
			default:				//target look at attacker
			changeActorDirMode = ChangeActorDirMode.UseActorId;
			break;
		}
		
		if(moveByPosition)
		{
			evt.AddTriggeredAction(moveActorToSpotAction);
		}
		else
		{
			evt.AddTriggeredAction(moveActorToActorAction);
		}
		
		Battle.Event tmpSkillAnimStart;
		if(moveByPosition)
		{
			// The move animation and move effect start once the pre-move rotation ends, not when
			// the move starts.
			tmpSkillAnimStart = moveActorToSpotAction.GetRotateEndBeforeMoveEvent();
		}
		else
		{
			tmpSkillAnimStart = moveActorToActorAction.GetRotateEndBeforeMoveEvent();
		}
		
		if(skill.MoveType == 1 && !string.IsNullOrEmpty(skill.MoveAction))
		{
			UnLoopAnimAction chongFengAnimSameTimeAsMove = new UnLoopAnimAction();
			chongFengAnimSameTimeAsMove.actorId = (int)attackerID;
			chongFengAnimSameTimeAsMove.anim = skill.MoveAction;
			chongFengAnimSameTimeAsMove.isCross = false;
			tmpSkillAnimStart.AddTriggeredAction(chongFengAnimSameTimeAsMove);
		}
		
		if(!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[skill.MoveEffect]))
		{
			CreateActorEffectActionTree(tmpSkillAnimStart, skill.MoveEffect, (int)attackerID, 0, false);
			BattlePlayer.RecordEffectAssetId(skill.MoveEffect);
		}
		
		UnitEX atkerUnitEx = GetUnitByID(attackerID);
		
		changeActorLookDirAction.changeActorDirMode = changeActorDirMode;
		switch(changeActorDirMode)
		{
			case ChangeActorDirMode.UseActorId:
			foreach(UnitEX unit in unitArr)
			{
				changeActorLookDirAction.destActorIdList.Add((int)unit.uid);
			}
			break;
			
			// The attacker faces along the forward direction of the camp opposite the first
			// target; an own-side target gives Camp.Enemy.
			case ChangeActorDirMode.UseCampForward:
			if(unitArr[0].isSelf)
			{
				changeActorLookDirAction.campThatUsedItsForward = Camp.Enemy;
			}
			else
			{
				changeActorLookDirAction.campThatUsedItsForward = Camp.Self;
			}
			break;
		}
		
		if(moveByPosition)
		{
			moveActorToSpotAction.GetEndEvent().AddTriggeredAction(changeActorLookDirAction);
		}
		else
		{
			moveActorToActorAction.GetEndEvent().AddTriggeredAction(changeActorLookDirAction);
		}
		
		return changeActorLookDirAction;
	}
}
