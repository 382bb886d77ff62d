/*
 * Tells the UI that the own main actor is starting a skill, before the attacks are built. It fires
 * only when the first attacker is the own side's actor, the first attack is not a counter and the
 * round index is at least 3. The notice action is attached to the root, and the root itself is
 * returned, so later stages do not wait for it.
 */
using System;
using SanGuo.Battle;
namespace Battle
{
	/// <summary>
	/// Battle Pre Atk Stage.
	/// </summary>
	public class PreWholeAtkStage
	{
		public PreWholeAtkStage()
		{

		}
		
		/// <summary>
		/// Generates Action Tree.
		/// </summary>
		/// <returns>Result of last action in tree.</returns>
		/// <param name="rootEvt">Root Event.</param>
		public Event GenerateActionTree(Event rootEvt, WholeAttackInfo wholeAtkInfo)
		{
			Event theFirstEvt = rootEvt;

			if(wholeAtkInfo.firstAttackerUnit.unitType == UnitEX.UnitType.Actor
			   && wholeAtkInfo.firstAttackerUnit.isSelf
			   && wholeAtkInfo.firstAtk.type != Attack.eType.Counter
			   && BattleGlobal.RoundIndex >= 3)
			{
				NotifyUIMainActorStartPlaySkillAction notifyUIMainActorStartPlaySkillAct = new NotifyUIMainActorStartPlaySkillAction();
				notifyUIMainActorStartPlaySkillAct.launchingSkillId = wholeAtkInfo.firstAtk.skill;
				theFirstEvt.AddTriggeredAction(notifyUIMainActorStartPlaySkillAct);

				if(wholeAtkInfo.battleAction.isInJumpToEndMode)
				{
					wholeAtkInfo.battleAction.battleManualLogic.NotifyMainActorStartActing(wholeAtkInfo.firstAtk.skill, true);
				}
				else
				{
					notifyUIMainActorStartPlaySkillAct.EnqueueOperQueue();
				}
			}

			return theFirstEvt;
		}
	}
}
