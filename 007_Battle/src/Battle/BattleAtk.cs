/*
 * Turns one turn's attack list into a chained tree of battle actions. CollectWholeAttackInfo walks
 * the list and builds an AttackInfo for each attack through CollectAtkInfo. That step groups
 * damage by target, looks up the skill, decides whether a close-up camera plays, creates one
 * placeholder action per skill event and detects a brave state buff. GenerateActionTree then
 * passes the resulting WholeAttackInfo through PreWholeAtkStage, WholeAtkStage and
 * PostWholeAtkStage in that order, each starting from the event the previous one returned. Any
 * exception during collection or generation is logged, and the caller's root event is returned
 * instead.
 */
using System;
using System.Collections.Generic;
using Battle;
using SanGuo.Battle;
using SanGuo.DB;

namespace Battle
{
	public class BattleAtk : BattleAction
	{
		public BattleAtk()
		{

		}

		/// <summary>
		/// Collect attack info for generating info tree. 
		/// </summary>
		/// <returns>whole atk info contains attack info for each atk instance.</returns>
		/// <param name="atkList">Atk list R F F F R. R = counter atk, F = forward atk, first atk in atk list is a forward atk.</param>
		/// <param name="unitDic">Unit dic.</param>
		private WholeAttackInfo CollectWholeAttackInfo(List<Attack> atkList, Dictionary<uint, UnitEX> unitDic)
		{
			// Builds one AttackInfo per attack, skipping counter-prepare entries and keeping list
			// order, so atkInfoList can be shorter than atkList. Example for the list F P P R F,
			// where P is a counter prepare: the first F gets nestedAtkList [P, P] and both P are
			// skipped. R gets a null nested list and becomes the last counter. The final F gets an
			// empty nested list.
			WholeAttackInfo theWholeAtkInfo = new WholeAttackInfo();
			theWholeAtkInfo.battleAction = this;
			theWholeAtkInfo.unitDic = unitDic;
			// Indexes the first entry directly, so an empty atkList throws here;
			// GenerateActionTree catches that and returns its root event.
			theWholeAtkInfo.firstAtk = atkList[0];
			theWholeAtkInfo.firstAttackerUnit = GetUnitByID(theWholeAtkInfo.firstAtk.attacker);
			theWholeAtkInfo.atkInfoList = new List<AttackInfo>(atkList.Count);
			theWholeAtkInfo.hasSpecialCam = false;

			AttackInfo theAtkInfo;
			AttackInfo lastCounterAtk = null;
			for(int theAtkIdx = 0; theAtkIdx < atkList.Count; theAtkIdx++)
			{
				//Don't handle counter prepare.
				if(atkList[theAtkIdx].type == Attack.eType.eCounterPrepare)
					continue;

				theAtkInfo = CollectAtkInfo(atkList[theAtkIdx]);
				theAtkInfo.unitDic = unitDic;
				// One close-up anywhere in the turn marks the whole turn as having a special
				// camera.
				if(theAtkInfo.specialCamera)
				{
					theWholeAtkInfo.hasSpecialCam = true;
				}

				#region fills theAtkInfo.nestedAtkList.
				if(atkList[theAtkIdx].type == Attack.eType.Chase
				   || atkList[theAtkIdx].type == Attack.eType.eIncRage
				   || atkList[theAtkIdx].type == Attack.eType.Normal
				   || atkList[theAtkIdx].type == Attack.eType.eForward)
				{
					theAtkInfo.nestedAtkList = new List<Attack>();
					// Collects only the counter-prepare entries directly after this attack; the
					// first entry of any other type ends the scan, even if more prepares come
					// later.
					for(int nestedAtkIdx = theAtkIdx + 1; nestedAtkIdx < atkList.Count; nestedAtkIdx++)
					{
						if(atkList[nestedAtkIdx].type == Attack.eType.eCounterPrepare)
						{
							theAtkInfo.nestedAtkList.Add(atkList[nestedAtkIdx]);
						}
						else
						{
							break;
						}
					}//End of for(int nestedAtkIdx = theAtkIdx + 1; nestedAtkIdx < atkList.Count; nestedAtkIdx++)
				}
				else//End of if
				{
					theAtkInfo.nestedAtkList = null;

					// Every counter is first marked as not last and remembered; after the loop
					// only the final counter of the whole list, not of each group, is set to true.
					if(atkList[theAtkIdx].type == Attack.eType.Counter)
					{
						theAtkInfo.isLastCounterAtk = false;
						lastCounterAtk = theAtkInfo;
					}
				}
				#endregion
				
				theWholeAtkInfo.atkInfoList.Add(theAtkInfo);
			}//End of for(int theAtkIdx = 0; theAtkIdx < atkList.Count; theAtkIdx++)

			if(lastCounterAtk != null)
			{
				lastCounterAtk.isLastCounterAtk = true;
			}

			return theWholeAtkInfo;
		}

		/// <summary>
		/// Collects attack info from attack instance.
		/// </summary>
		/// <returns>The atk info.</returns>
		/// <param name="atk">Atk.</param>
		private AttackInfo CollectAtkInfo(Attack atk)
		{
			// Fills a fresh AttackInfo for one attack. The order matters: damage grouping must run
			// before the target array and the camera choice, because both read destUnitCount, and
			// the skill must be loaded before its camera ids and rates are read. Throws when the
			// attack has no target units or the skill id is not found in DBStore.
			AttackInfo theAtkInfo = new AttackInfo();
			theAtkInfo.battleAction = this;
			theAtkInfo.atk = atk;

			theAtkInfo.attackerUnit = GetUnitByID(atk.attacker);

			//Analyzes attack & gets mDestUnitDamageListDic.
			AnalyzeDestUnitDamageListDic(atk, out theAtkInfo.destUnitDamageListDic);
			theAtkInfo.destUnitCount = theAtkInfo.destUnitDamageListDic.Count;
			// destUnitCount counts units after guard swaps and dodge padding, so it is zero only
			// when the attack names no targets, no guards and no damages.
			if(theAtkInfo.destUnitCount == 0)
			{
				throw new UnityEngine.UnityException("mainAtk.damages.count == 0");
			}

			theAtkInfo.destUnitExArr = new UnitEX[theAtkInfo.destUnitCount];
			int theDestUnitExArrIdx = 0;
			// Units are stored in the dictionary's enumeration order, so destUnitExArr[i] has no
			// fixed relation to the order of atk.targets.
			foreach(KeyValuePair<uint, List<Damage>> theItem in theAtkInfo.destUnitDamageListDic)
			{
				theAtkInfo.destUnitExArr[theDestUnitExArrIdx] = GetUnitByID(theItem.Key);
				theDestUnitExArrIdx++;
			}

			theAtkInfo.skillId = (int)theAtkInfo.atk.skill;
			theAtkInfo.skill = DBStore.instance.getSkill(theAtkInfo.skillId);
			if(theAtkInfo.skill == null)
			{
				throw new UnityEngine.UnityException("Skill not found! Skill id = " + theAtkInfo.skillId);
			}

			theAtkInfo.passiveEffectListDic = CreatePassiveEffectListDic(atk);

			//尽量播放触发机制指定的特写，达不到指定概率就不播放。
			#region 判断本次攻击是否播放特写
			if(theAtkInfo.attackerUnit.isSelf)
			{
				// A close-up is only considered for the own side's attacks; counters, counter
				// prepares and any turn with a global battle camera id set never get one.
				if(theAtkInfo.atk.type == Attack.eType.Counter
				   || theAtkInfo.atk.type == Attack.eType.eCounterPrepare
				   || string.IsNullOrEmpty(BattleGlobal.battleCameraId) == false)
				{
					theAtkInfo.specialCamera = false;
				}
				else
				{
					bool haveCamIdFound = false;
					List<int> theCamIdList = theAtkInfo.skill.CameraId;
					if(theCamIdList.Count > 0)
					{
						// The camera id list is indexed by target count: one target uses entry 0,
						// two use entry 1, three or more use entry 2. If that entry does not exist
						// no close-up plays, so a skill with two camera ids hitting three units
						// gets none.
						if(theAtkInfo.destUnitCount == 1)
						{
							theAtkInfo.camId = theCamIdList[0];
							haveCamIdFound = true;
						}
						else if(theAtkInfo.destUnitCount == 2)
						{
							if(theCamIdList.Count > 1)
							{
								theAtkInfo.camId = theCamIdList[1];
								haveCamIdFound = true;
							}
							else
								haveCamIdFound = false;
						}
						else
						{
							if(theCamIdList.Count > 2)
							{
								theAtkInfo.camId = theCamIdList[2];
								haveCamIdFound = true;
							}
							else
								haveCamIdFound = false;
						}
					}
					else//End of if(theCamIdList.Count > 0)
					{
						haveCamIdFound = false;
					}//End of else...

					if(haveCamIdFound)
					{
						// When the global special-camera switch is on or the main-actor choosing
						// scene is active, the close-up always plays without a random roll.
						if(Game.Instance().battleSpecialCamera
						   || BattleGlobal.isChoosingMainActorScene)
						{
							theAtkInfo.specialCamera = true;
						}
						else
						{
							float theRate;
							HarmType theHarmType = HarmType.Normal;
							// Finds the strongest outcome across all damages. Normal rises to Crit
							// on the first critical hit, and any fatal damage gives Die and stops
							// the scan. Example: damages crit, normal, dead give Crit and then
							// Die.
							foreach(Damage theDamage in atk.damages)
							{
								if(theHarmType == HarmType.Normal)
								{
									if(theDamage.status == Status.Status_Dead)
									{
										theHarmType = HarmType.Die;
										break;
									}
									else if(theDamage.crit)
									{
										theHarmType = HarmType.Crit;
									}
								}
								else if(theHarmType == HarmType.Crit)//End of if(theHarmType == HarmType.Normal)
								{
									if(theDamage.status == Status.Status_Dead)
									{
										theHarmType = HarmType.Die;
										break;
									}
								}
								else//End of if(theHarmType == HarmType.Crit)
								{
									break;
								}//End of else...
							}//End of foreach(Damage theDamage in atk.damages)

							// CameraRate holds one stored rate per outcome, with index 0 for
							// normal, 1 for crit and 2 for die, each divided by
							// BattleGlobal.CONST_FLOAT_100000. A missing list or missing entry
							// gives rate 0.
							if(theAtkInfo.skill.CameraRate == null)
								theRate = 0.0f;
							else
							{
								switch(theHarmType)
								{
								case HarmType.Normal:
									if(theAtkInfo.skill.CameraRate.Count > 0)
										theRate = (float)theAtkInfo.skill.CameraRate[0] / BattleGlobal.CONST_FLOAT_100000;
									else
										theRate = 0.0f;
									break;
								case HarmType.Crit:
									if(theAtkInfo.skill.CameraRate.Count > 1)
										theRate = (float)theAtkInfo.skill.CameraRate[1] / BattleGlobal.CONST_FLOAT_100000;
									else
										theRate = 0.0f;
									break;
								case HarmType.Die:
									if(theAtkInfo.skill.CameraRate.Count > 2)
										theRate = (float)theAtkInfo.skill.CameraRate[2] / BattleGlobal.CONST_FLOAT_100000;
									else
										theRate = 0.0f;
									break;
								default:
									theRate = 1.0f;
									break;
								}
							}//End of if(theAtkInfo.skill.CameraRate == null) else

							// The close-up plays when the random draw falls below the rate, so a
							// higher stored rate makes close-ups more frequent.
							float theRand = (float)Util.rand.NextDouble();
							if(theRand < theRate)
							{
								theAtkInfo.specialCamera = true;
							}
							else
							{
								theAtkInfo.specialCamera = false;
							}
						}
					}//End of if(haveCamIdFound)
					else
					{
						theAtkInfo.specialCamera = false;
					}//End of else...
				}
			}
			else
			{
				theAtkInfo.specialCamera = false;
			}
			#endregion
			

			#region 构建所有全局事件触发器对应的Action，以后方便拿出使用
			// Creates one EmptyAction per skill event so later stages can look them up by
			// SkillEvent and attach their own steps to them. MoveBackStage uses CamObj2 and
			// CamOriginal, and PostAllCounterAtksStage uses CamOriginalFadeIn and CamEnd. Each
			// AttackInfo gets its own set.
			theAtkInfo.globalEvtActionDic = new Dictionary<int, EmptyAction>();

			EmptyAction theAtkAnimStartAction = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.AtkAnimStart, theAtkAnimStartAction);

			EmptyAction theAtkAnimEnd1Action = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.AtkAnimEnd1, theAtkAnimEnd1Action);

			EmptyAction theEnd1RngAtkStartAction = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.End1RngAtkStart, theEnd1RngAtkStartAction);

			EmptyAction theEnd1RngAtkEndAction = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.End1RngAtkEnd, theEnd1RngAtkEndAction);

			EmptyAction theAtkAnimEnd2Action = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.AtkAnimEnd2, theAtkAnimEnd2Action);

			EmptyAction theGmshIniAction = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.GmshIni, theGmshIniAction);

			EmptyAction theGmshEndAction = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.GmshEnd, theGmshEndAction);

			EmptyAction theCamIniAction = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.CamIni, theCamIniAction);

			EmptyAction theCamObj1Action = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.CamObj1, theCamObj1Action);

			EmptyAction theCamObj2Action = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.CamObj2, theCamObj2Action);

			EmptyAction theCamOriginalAction = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.CamOriginal, theCamOriginalAction);

			EmptyAction theCamOriginalFadeInAction = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.CamOriginalFadeIn, theCamOriginalFadeInAction);

			EmptyAction theCamEndAction = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.CamEnd, theCamEndAction);

			EmptyAction theEffObj1AttachAction = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.EffObj1Attach, theEffObj1AttachAction);

			EmptyAction theEffObj1DetachAction = new EmptyAction();
			theAtkInfo.globalEvtActionDic.Add(SkillEvent.EffObj1Detach, theEffObj1DetachAction);
			#endregion

			bool isCurrStateMatchBraveCond;
			// The first state buff whose skill element passes CheckTriggerBrave marks the attacker
			// unit as brave and records that element id. The flag lives on the shared UnitEX, and
			// PostAllCounterAtksStage clears it after the attack group.
			foreach(uint theStateBuffItem in atk.stateBuffs)
			{
				isCurrStateMatchBraveCond = CheckTriggerBrave((int)theStateBuffItem);
				if(isCurrStateMatchBraveCond)
				{
					theAtkInfo.attackerUnit.isBrave = true;
					theAtkInfo.braveSkillElemId = theStateBuffItem;
					break;
				}
			}

			return theAtkInfo;
		}

		/// <summary>
		/// Generates event tree according to atk info.
		/// </summary>
		/// <returns>The action tree.</returns>
		/// <param name="rootEvt">Root evt.</param>
		/// <param name="atkList">Atk list.</param>
		/// <param name="unitDic">Unit dic.</param>
		public Event GenerateActionTree(Event rootEvt, List<Attack> atkList, Dictionary<uint, UnitEX> unitDic)
		{
			Event theOutputRootEvt = null;

			try
			{
				mUnitDic = unitDic;

				WholeAttackInfo wholeAtkInfo = CollectWholeAttackInfo(atkList, unitDic);
				
				//用于创建水墨角色对话框的阶段
				PreWholeAtkStage thePreWholeAtkStage = new PreWholeAtkStage();
				// Each stage takes the event the previous stage returned as its root, so the pre
				// stage, the attacks and the post stage run one after another.
				Event prepareAtkStageResult = thePreWholeAtkStage.GenerateActionTree(rootEvt, wholeAtkInfo);

				//一般攻击阶段
				WholeAtkStage theWholeAtkStage = new WholeAtkStage();
				Event theAttackStageResult = theWholeAtkStage.GenerateActionTree(prepareAtkStageResult, wholeAtkInfo);
				
				PostWholeAtkStage thePostWholeAtkStage = new PostWholeAtkStage();
				theOutputRootEvt = thePostWholeAtkStage.GenerateActionTree(theAttackStageResult, wholeAtkInfo);
			}
			catch(Exception theException)
			{
				// On any failure only the stack trace is logged and the original root event is
				// returned, so the rest of this turn is not chained; stages may already have
				// attached actions to the root before the throw.
				UnityEngine.Debug.Log("战斗出异常啦：" + theException.StackTrace);
				return rootEvt;
			}

			return theOutputRootEvt;
		}

		/// <summary>
		/// Analyzes Atk data.
		/// </summary>
		/// <param name="atk">Atk.</param>
		/// <param name="damageResult">Damage result. For every dest, includes Miss or Die</param>
		private void AnalyzeDestUnitDamageListDic(Attack atk, out Dictionary<uint, List<Damage>> damageResult)
		{
			// Keys are the units visibly involved in the hit. Example: targets are units 1 and 2,
			// unit 5 guards unit 2, and only unit 1 takes damage. Unit 2 is removed and unit 5
			// added, unit 1 keeps its damage, and unit 5 gets a synthetic dodge, giving keys 1 and
			// 5.
			damageResult = new Dictionary<uint, List<Damage>>();
			#region add missing dest to result
			//Adds targets to result.
			foreach(UInt32 target in atk.targets)
			{
				// Dictionary.Add throws on a repeated target id, which ends collection for the
				// whole turn.
				damageResult.Add(target, new List<Damage>());
			}
			//Adds guarders to result, and removes guardees from result because they are behind...
			foreach(Guard guard in atk.guards)
			{
				// A guarder takes the guardee's place as a target. A guarder that is already a key
				// keeps its entry.
				damageResult.Remove(guard.unit);
				if(!damageResult.ContainsKey(guard.guarder))
				{
					damageResult.Add(guard.guarder, new List<Damage>());
				}
			}
			#endregion
			
			//Populates damage.

			List<Damage> damageList;
			List<Damage> atkDamageList = atk.damages;
			foreach(Damage dmg in atkDamageList)
			{
				// A damage on a unit that is neither a target nor a guarder still gets its own
				// entry, and a removed guardee comes back if it has damage.
				if(damageResult.ContainsKey(dmg.unit))
				{
					damageList = damageResult[dmg.unit];
					damageList.Add(dmg);
				}
				else
				{
					damageList = new List<Damage>();
					damageList.Add(dmg);
					damageResult.Add(dmg.unit, damageList);
				}
			}
			
			//For miss.
			Damage theMissDamage;
			foreach(KeyValuePair<uint, List<Damage>> theItem in damageResult)
			{
				damageList = theItem.Value;
				// Units with no damage get one Dodge damage, so every entry holds at least one
				// damage and later stages can treat a miss like any other hit.
				if(damageList.Count == 0)
				{
					theMissDamage = new Damage();
					theMissDamage.unit = theItem.Key;
					theMissDamage.type = Damage.eType.Dodge;
					theMissDamage.status = Status.Normal;
					theMissDamage.crit = false;

					damageList.Add(theMissDamage);
				}
			}
		}

		/// <summary>
		/// Determines whether the skill element triggers brave.
		/// </summary>
		/// <returns><c>true</c> if the skill element is a brave state buff; otherwise, <c>false</c>.</returns>
		/// <param name="skillElemId">Skill element id.</param>
		private bool CheckTriggerBrave(int skillElemId)
		{
			// Reads the element from DBStore and checks its BigType and SmallType against the
			// single pair of values that counts as brave.
			SkillElement theSkillElem = DBStore.instance.getSkillElement(skillElemId);
			if(theSkillElem.BigType == 7 && 
			   theSkillElem.SmallType == 3)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 创建 被动技能进攻者UID 与 该被动技效果列表 的字典
		/// </summary>
		/// <returns>The passive effect list dic.</returns>
		/// <param name="atk">Atk.</param>
		private Dictionary<uint, List<PassiveEffect>> CreatePassiveEffectListDic(Attack atk)
		{
			// Groups passive effects by the unit they belong to, keeping their original order
			// within each unit's list.
			Dictionary<uint, List<PassiveEffect>> resultDic = new Dictionary<uint, List<PassiveEffect>>();
			List<PassiveEffect> outList;

			foreach(PassiveEffect theItem in atk.passiveEffects)
			{
				if(resultDic.TryGetValue(theItem.unit, out outList))
				{
					outList.Add(theItem);
				}
				else
				{
					outList = new List<PassiveEffect>();
					outList.Add(theItem);
					resultDic.Add(theItem.unit, outList);
				}
			}

			return resultDic;
		}

		#region Nested types
		/// <summary>
		/// The values rise in strength; the scan in CollectAtkInfo only moves upward through them,
		/// and each value picks the matching CameraRate index.
		/// </summary>
		private enum HarmType
		{
			Normal = 0,
			Crit = 1,
			Die = 2
		}
		#endregion
	}//End of class
}
