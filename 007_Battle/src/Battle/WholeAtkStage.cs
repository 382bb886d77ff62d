/*
 * Lays out all attacks of one turn in sequence. The first AttackInfo and every later Chase or
 * eForward entry each start a group. GenerateAtkAndItsNestedAndCounterAtks builds each group from
 * its attack, the counters directly after it and PostAllCounterAtksStage, starting from the event
 * the previous group returned. If the first attacker survives, MoveBackStage returns it to its
 * spot. One empty action is triggered from the root, after all groups and after the move back, and
 * its end event is returned.
 */
using SanGuo.Battle;
using SanGuo.DB;
namespace Battle
{
	public class WholeAtkStage
	{
		public WholeAtkStage()
		{

		}

		public Event GenerateActionTree(Event rootEvt, WholeAttackInfo wholeAtkInfo)
		{
			Event theFirstEvt = rootEvt;

			Event theLastAtkAnimEndEvt;
			EmptyAction theEmptyAction = new EmptyAction();
			rootEvt.AddTriggeredAction(theEmptyAction);

			bool lastAtkIsCounterAtk = false;
			#region 正常攻击阶段
			#region 第一次攻击
			//第一次攻击
			theFirstEvt = GenerateAtkAndItsNestedAndCounterAtks(theFirstEvt, wholeAtkInfo, 0, out theLastAtkAnimEndEvt, out lastAtkIsCounterAtk);
			#endregion

			#region 后续攻击
			// Counter entries are skipped here because the preceding group already built them;
			// only Chase and eForward start a new group.
			for(int theAtkIdx = 1; theAtkIdx < wholeAtkInfo.atkInfoList.Count; theAtkIdx++)
			{
				if(wholeAtkInfo.atkInfoList[theAtkIdx].atk.type == Attack.eType.Chase)
				{
					theFirstEvt = GenerateAtkAndItsNestedAndCounterAtks(theFirstEvt, wholeAtkInfo, theAtkIdx, out theLastAtkAnimEndEvt, out lastAtkIsCounterAtk);
				}
				else if(wholeAtkInfo.atkInfoList[theAtkIdx].atk.type == Attack.eType.eForward)
				{
					theFirstEvt = GenerateAtkAndItsNestedAndCounterAtks(theFirstEvt, wholeAtkInfo, theAtkIdx, out theLastAtkAnimEndEvt, out lastAtkIsCounterAtk);
				}
			}
			#endregion


			Event prevEvt = theFirstEvt;
			prevEvt.AddTriggeredAction(theEmptyAction);
			#endregion

			#region 移回，该阶段可无, theLastAtkAnimEndEvt可为rootEvt

			// The move back uses the first attack's info, so it returns the turn's first attacker.
			if(wholeAtkInfo.atkInfoList[0].attackerUnit.isDead == false)
			{
				MoveBackStage theMoveBackStage = new MoveBackStage();

				Event rootEvtForMoveBackStage;
				// After a counter the move back waits for the whole chain; otherwise it starts
				// from the last attack animation's end event, so it can run alongside the group's
				// closing steps.
				if(lastAtkIsCounterAtk)
				{
					rootEvtForMoveBackStage = theFirstEvt;
				}
				else
				{
					rootEvtForMoveBackStage = theLastAtkAnimEndEvt;
				}
				Event lastCallListEvt = theMoveBackStage.GenerateActionTree(rootEvtForMoveBackStage, wholeAtkInfo.atkInfoList[0]);

				lastCallListEvt.AddTriggeredAction(theEmptyAction);
			}
			#endregion

			return theEmptyAction.GetEndEvent();
		}

		/// <summary>
		/// Generates action tree.
		/// </summary>
		/// <returns>The <see cref="Event"/>.</returns>
		/// <param name="rootEvt">Root event.</param>
		/// <param name="wholeAtkInfo">Whole atk info.</param>
		/// <param name="atkInfoIdx">Atk info idx.</param>
		/// <param name="lastAtkAnimEndEvt">Last atk that because of sp dmg animation start's event.</param>
		/// <param name="lastAtkIsCounterAtk">Flag indicated the final atk in whole attack info is a counter attack.</param>
		private Event GenerateAtkAndItsNestedAndCounterAtks(
			Event rootEvt, WholeAttackInfo wholeAtkInfo, 
			int atkInfoIdx, out Event lastAtkAnimEndEvt, out bool lastAtkIsCounterAtk)
		{
			// Example: with atkInfoList A C C F, where C is a counter, and atkInfoIdx 0, A is
			// built first. Both C are chained after it, each with its own move back when that unit
			// is alive. The scan stops at F, and the group closes using A's info.
			// lastAtkAnimEndEvt ends at the second counter's animation end.
			lastAtkIsCounterAtk = false;

			Event theFirstEvt = rootEvt;
			AttackInfo theAtkInfoWithNesteds = wholeAtkInfo.atkInfoList[atkInfoIdx];

			AtkStage theAtkStage = new AtkStage();
			theFirstEvt = theAtkStage.GenerateActionTree(theFirstEvt, theAtkInfoWithNesteds);
			lastAtkAnimEndEvt = theAtkStage.GetAtkAnimEndEvt();
			
			//是否有遍历到后续的反击攻击
			#region 处理反击序列
			AtkStage theCounterAtkStage;
			
			MoveBackStage theCounterAtkMoveBackStage;
			Event theCounterAtkStageFirstEvt;
			for(int theCounterAtkIdx = atkInfoIdx + 1; theCounterAtkIdx < wholeAtkInfo.atkInfoList.Count; theCounterAtkIdx++)
			{
				if(wholeAtkInfo.atkInfoList[theCounterAtkIdx].atk.type == Attack.eType.Counter)
				{
					lastAtkIsCounterAtk = true;
					theCounterAtkStage = new AtkStage();
					theCounterAtkStageFirstEvt = theCounterAtkStage.GenerateActionTree(theFirstEvt, wholeAtkInfo.atkInfoList[theCounterAtkIdx]);
					lastAtkAnimEndEvt = theCounterAtkStage.GetAtkAnimEndEvt();

					// A dead counter attacker gets no move back, and the chain continues from the
					// end of its attack stage.
					if(wholeAtkInfo.atkInfoList[theCounterAtkIdx].attackerUnit.isDead)//反击者死亡
					{
						theFirstEvt = theCounterAtkStageFirstEvt;
					}
					else
					{
						//反击者没死亡，则移回。
						theCounterAtkMoveBackStage = new MoveBackStage();
						theFirstEvt = theCounterAtkMoveBackStage.GenerateActionTree(theCounterAtkStageFirstEvt, wholeAtkInfo.atkInfoList[theCounterAtkIdx]);
					}
				}
				else if(wholeAtkInfo.atkInfoList[theCounterAtkIdx].atk.type == Attack.eType.eCounterPrepare)
				{
					continue;
				}
				else
				{
					break;
				}
			}
			#endregion
			
			#region “特写镜头 -> 战斗镜头”和“解除保护状态”
			
			PostAllCounterAtksStage thePostAllCounterAtksStage = new PostAllCounterAtksStage();
			theFirstEvt = thePostAllCounterAtksStage.GenerateActionTree(theFirstEvt, theAtkInfoWithNesteds);
			
			#endregion

			return theFirstEvt;
		}
		
	}//End of class
	
}
