/*
 * Turns one buff tick (a BuffEffect) into a chain of playback actions hung off a root event. It
 * also updates the client-side UnitEX copy of the affected unit, so later parses see its new hp,
 * anger, death and dizzy state. Parse runs fixed stages in order: hit effect, silk-bag text,
 * buff-name fly word, then an hp or anger change, a death, or a death followed by rebirth, and
 * finally the cleanup when the buff detaches. Each stage is attached to lastEvt, and only the
 * stages that reassign lastEvt make later ones wait for them. A single EmptyAction is the join
 * point, and its end event is returned to the caller.
 */
using System.Collections.Generic;
using UnityEngine;
using Battle;
using SanGuo.Battle;
using SanGuo.DB;

public class BattleBuffEffectAction : BattleAction
{
    public BattleBuffEffectAction()
    {
    }

    /// <summary>
    /// dic must contain buffEffect.unit, or a UnityException is thrown after only the empty action
    /// has been attached to rootEvt. When waitAnimEnd is true, the same join action is also
    /// triggered from the end of the hit effect and of the Hit animation.
    /// </summary>
    public Battle.Event Parse(Battle.Event rootEvt, BuffEffect buffEffect, bool waitAnimEnd, Dictionary<uint, UnitEX> dic)
    {
        // Attached to rootEvt first so the returned event exists on every path, even one that adds
        // nothing else; later branches attach this same instance again to the ends of animations,
        // death or rebirth.
        EmptyAction emptyAc = new EmptyAction();
        rootEvt.AddTriggeredAction(emptyAc);

        Battle.Event lastEvt = rootEvt;

        // Stored in the inherited mUnitDic before any of the Create helpers below is called.
        mUnitDic = dic;
        UnitEX unit = null;
        if (!dic.TryGetValue(buffEffect.unit, out unit))
        {
            throw new UnityException("Wrong! unit id = " + buffEffect.unit);
        }

        // The buff id is used as a skill element id; that row supplies every display field used
        // below: effects, texts, icons and big and small types.
        uint buffId = buffEffect.buff;
        SkillElement buffElem = DBStore.instance.getSkillElement((int)buffId);
        if (!string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[buffElem.HittingEffect]))
        {
            // The effect tree starts at lastEvt, which is still rootEvt here, and lastEvt moves to
            // its endEvt so all later stages wait for it; finishEvt, when present, only receives
            // the join action.
            EffectEvtGrp effectAcGrp = CreateActorEffectActionTree(lastEvt, buffElem.HittingEffect, (int)buffEffect.unit,
            0, false);
            lastEvt = effectAcGrp.endEvt;
            if (waitAnimEnd && (effectAcGrp.finishEvt != null))
            {
                effectAcGrp.finishEvt.AddTriggeredAction(emptyAc);
            }

            BattlePlayer.RecordEffectAssetId(buffElem.HittingEffect);
        }





        //add silkBagShow
        if (buffElem!=null)
        {
            if (!string.IsNullOrEmpty(buffElem.SilkBagShow))
            {
                // Queued on the unit's own queue with priority 1, while the hp change below uses
                // priority 0 on the same queue id. Styled as Crit with a dark outline of (52, 35,
                // 0) out of 255 and a gradient from (255, 233, 156) at the top to (255, 108, 0) at
                // the bottom.
                Battle.ShowSpecialTextAction silkBagShowAc = new Battle.ShowSpecialTextAction();
                silkBagShowAc.actorId = (int)unit.uid;
                silkBagShowAc.textId = buffElem.SilkBagShow;
                silkBagShowAc.flyWordStyle = "Crit";
                silkBagShowAc.isQueuedShow = true;
                silkBagShowAc.queueId = (int)unit.uid;
                silkBagShowAc.queuePriority = 1;
                silkBagShowAc.strokeCustomEffect = true;
                silkBagShowAc.strokeEffectStyle = UILabel.Effect.Outline;
                silkBagShowAc.strokeColor = new Color(52.0f / 255, 35.0f / 255, 0);
                silkBagShowAc.frontCustomSize = 20;
                silkBagShowAc.frontStyle = FontStyle.Normal;
                silkBagShowAc.applyCustomGradient = true;
                silkBagShowAc.gradientTopColor = new Color(1, 233.0f / 255, 156.0f / 255);
                silkBagShowAc.gradientBottomColor = new Color(1, 108.0f / 255, 0);
                lastEvt.AddTriggeredAction(silkBagShowAc);
                // lastEvt moves to the end of the text, so the fly word and the hp or anger change
                // start only after it.
                lastEvt = silkBagShowAc.GetEndEvent();
            }
        }

        // Needs both a buff name and a change. A hurt change shows a minus sign, and the value is
        // shown as a percent when change.prop is a key of propTypeThatShowPercentDic.
        if (!string.IsNullOrEmpty(buffElem.BuffName) && (buffEffect.change != null))
        {
            // flyLastEvt is not written back to lastEvt, so this fly word plays alongside the
            // stages that follow rather than before them.
            Battle.Event flyLastEvt = CreateFlyWordAction(lastEvt, (int)buffEffect.unit, buffElem.BuffName,
                        buffEffect.change.value, true, buffEffect.change.hurt ? SgnBeforeZero.Negetive : SgnBeforeZero.Positive,
                        buffElem.FlySyle.ToString(),
                        true, (int)buffEffect.unit, buffElem.FlyOrder,FlyWorldGradientType.Buff,
                        BattleGlobal.propTypeThatShowPercentDic.ContainsKey(buffEffect.change.prop));
        }


        // Any status other than Normal goes to the death-or-rebirth branch further down.
        if (buffEffect.status == SanGuo.Battle.Status.Normal)
        {
            if (buffEffect.change != null)
            {
                // 4 属性血量
                if (buffEffect.change.prop == 4)
                {
                    // Built from the unit's values before the change; queueId is the unit id,
                    // which places the hp number on the same queue as the silk-bag text.
                    Battle.ChangeHpParam param = new Battle.ChangeHpParam();
                    param.actorId = (int)buffEffect.unit;
                    param.originHp = unit.hp;
                    param.deltaAbsorbHP = 0;
                    param.absorbHP = unit.absorbHP;
                    param.maxHp = unit.hpMax;
                    param.hurtVal = buffEffect.change.value;
                    param.isHurt = buffEffect.change.hurt;
                    param.isCrit = false;
                    param.isQueuedShow = true;
                    param.queueId = (int)buffEffect.unit;
                    param.queuePriority = 0;

                    Battle.Event hpChangeLastEvt;

                    // Damage case. A value of -120, or 0 with hurt set, plays Hit and starts the
                    // hp tree at the animation's start event. A value of 50, or 0 without hurt,
                    // skips the animation and starts at lastEvt.
                    if (buffEffect.change.value < 0 || (buffEffect.change.value == 0 && buffEffect.change.hurt))
                    {
                        // normal attack hp change
                        Battle.UnLoopAnimAction hitAnimAc = new Battle.UnLoopAnimAction();
                        hitAnimAc.actorId = (int)buffEffect.unit;
                        hitAnimAc.anim = "Hit";
                        hitAnimAc.isCross = false;

                        lastEvt.AddTriggeredAction(hitAnimAc);

                        // The helper returns the new hp, which is written back to the UnitEX so
                        // the next parsed effect starts from it.
                        unit.hp = CreateChangeHpActionTree(hitAnimAc.GetStartEvent(), param, out hpChangeLastEvt);
						// lastEvt moves past the Hit animation only when waitAnimEnd is true;
						// otherwise the detach cleanup starts together with the animation.
						if(waitAnimEnd)
						{
							lastEvt = hitAnimAc.GetEndEvent();
							lastEvt.AddTriggeredAction(emptyAc);
						}
                    }
                    else
                    {
                        unit.hp = CreateChangeHpActionTree(lastEvt, param, out hpChangeLastEvt);
                    }

                }
                //5 属性怒气
                else if (buffEffect.change.prop == 5)
                {

                    // Writes back the anger value the helper returns; the HUD tree and the fly
                    // word after it both start from the same lastEvt.
                    unit.anger = CreateChangeAngerHudActionTree(lastEvt, (int)buffEffect.unit, unit.anger, buffEffect.change.value, null);

                    // Uses the fixed label Angery-Blue, fly order 100 and no percent, whatever the
                    // buff's own FlySyle and FlyOrder are; lastEvt then moves to the end of this
                    // fly word.
                    lastEvt = CreateFlyWordAction(lastEvt, (int)buffEffect.unit, 
                    "Angery-Blue", buffEffect.change.value, true, 
                    buffEffect.change.hurt ? SgnBeforeZero.Negetive : SgnBeforeZero.Positive,
                    BattleGlobal.flyWordStyle_Status, 
                    true, 
                    (int)buffEffect.unit, 
                    100,
                    FlyWorldGradientType.Buff,false
                    );
                    
                }             
                
            }

        }
        else
        {
            // With no rebirth data the unit dies and stays dead.
            if(buffEffect.rebirth==null)
            {
                // Slow-motion chain that runs beside the death: multiply the time scale by 0.2,
                // turn motion blur on, wait 2 s not scaled by time, turn blur off, restore the
                // stored time scale, then fire the join action.
                if (IsWillPlayKillSlowEffect(unit))
                {
                    Battle.ChangeTimeScaleAction action = new ChangeTimeScaleAction();
                    action.changeTimeScaleMode = ChangeTimeScaleAction.ChangeTimeScaleMode.UseTimeScaleMultiple;
                    action.multiple = 0.2f;
                    lastEvt.AddTriggeredAction(action);

                    var setActiveAC = new SetCamMotionBlurActiveAction();
                    setActiveAC.active = true;
                    action.GetEndEvent().AddTriggeredAction(setActiveAC);

                    Battle.DelayAction delayAction = new DelayAction();
                    delayAction.delayTime = 2f;
                    delayAction.effectByTimeScale = false;
                    setActiveAC.GetEndEvent().AddTriggeredAction(delayAction);

                    setActiveAC = new SetCamMotionBlurActiveAction();
                    setActiveAC.active = false;
                    delayAction.GetEndEvent().AddTriggeredAction(setActiveAC);

                    action = new ChangeTimeScaleAction();
                    action.changeTimeScaleMode = ChangeTimeScaleAction.ChangeTimeScaleMode.UseStoredTimeScale;
                    setActiveAC.GetEndEvent().AddTriggeredAction(action);

                    action.GetEndEvent().AddTriggeredAction(emptyAc);
                }
                if (buffEffect.change != null)
                {
                    // Same parameters as the Normal-status hp change but with no Hit animation;
                    // its end event is not waited on.
                    ChangeHpParam param = new ChangeHpParam();
                    param.actorId = (int)buffEffect.unit;
                    param.originHp = unit.hp;
                    param.maxHp = unit.hpMax;
                    param.hurtVal = buffEffect.change.value;
                    param.isHurt = buffEffect.change.hurt;
                    param.deltaAbsorbHP = 0;
                    param.absorbHP = unit.absorbHP;
                    param.isCrit = false;
                    param.isQueuedShow = true;
                    param.queueId = (int)buffEffect.unit;
                    param.queuePriority = 0;

                    Battle.Event hpChangeLastEvt;
                    unit.hp = CreateChangeHpActionTree(lastEvt, param, out hpChangeLastEvt);
                }


                // The die tree also starts at lastEvt, so it runs alongside the hp change, and 0.3
                // is passed as its last argument. The join action hangs on its end, and isDead is
                // set on the model right away, while the tree is being built.
                lastEvt = CreateActorDieActionTree(lastEvt, (int)buffEffect.unit, null, 0.3f);
                lastEvt.AddTriggeredAction(emptyAc);
                unit.isDead = true;
            }
            else
            {
                // Rebirth path. When the Die animation starts, every permanent effect recorded for
                // the unit is removed and its buff icons are cleared.
                Battle.UnLoopAnimAction diePlayAnimAC = new UnLoopAnimAction();
                diePlayAnimAC.actorId = (int)buffEffect.unit;
                diePlayAnimAC.anim = "Die";
                diePlayAnimAC.isCross = false;
                lastEvt.AddTriggeredAction(diePlayAnimAC);

                RemoveAllForeverActorEffectAction removeAllForeverAC = new RemoveAllForeverActorEffectAction();
                removeAllForeverAC.actorId = (int)buffEffect.unit;
                // The list is read now, while the tree is being built, not when the action runs.
                removeAllForeverAC.actorEffectList = ForeverActorEffectIdRecorder.Instance.GetActorEffectIdList((int)buffEffect.unit);
                diePlayAnimAC.GetStartEvent().AddTriggeredAction(removeAllForeverAC);

                ClearBuffIconAction clearBuffIconAC = new ClearBuffIconAction();
                clearBuffIconAC.actorId = (int)buffEffect.unit;
                diePlayAnimAC.GetStartEvent().AddTriggeredAction(clearBuffIconAC);

                // Rebirth starts when Die ends; on this path the unit is never marked dead.
                lastEvt = CreateRebirthActionTree(diePlayAnimAC.GetEndEvent(), (int)buffEffect.unit, buffEffect.rebirth);
                lastEvt.AddTriggeredAction(emptyAc);
            }
        }

        // The detach cleanup hangs on whatever lastEvt ended up as above, so it follows the last
        // stage that was awaited.
        if (buffEffect.detach == true)
        {

            if (!string.IsNullOrEmpty(buffElem.BuffEffect))
            {
                // The recorder entry is removed at build time, so any later GetActorEffectIdList
                // call no longer returns this effect.
                ForeverActorEffectIdRecorder.Instance.Remove((int)buffEffect.unit, buffElem.BuffEffect);
                CreateStopActorEffectActionTree(lastEvt, (int)buffEffect.unit, buffElem.BuffEffect);
            }

            if (!string.IsNullOrEmpty(buffElem.BuffIcon))
            {
                SetBuffIconActiveAction switchBuffIconAction = new SetBuffIconActiveAction();
                switchBuffIconAction.actorId = (int)buffEffect.unit;
                switchBuffIconAction.iconId = buffElem.BuffIcon;
                switchBuffIconAction.active = false;

                lastEvt.AddTriggeredAction(switchBuffIconAction);
            }

            // Only the player's own Actor-type unit has skill masks undone.
            if (unit.unitType == UnitEX.UnitType.Actor && unit.isSelf)
            {
                BattleGlobal.SkillElemBigSmallType key = new BattleGlobal.SkillElemBigSmallType();
                key.bigType = buffElem.BigType;
                key.smallType = buffElem.SmallType;
                BattleGlobal.ForbidSkillInfo skillInfo;
                if (BattleGlobal.skillElemThatForbidMainActorSkillDic.TryGetValue(key, out skillInfo))//移除禁用主角技能，步骤1
                {
                    AddOrMinusAllSkillMaskAction addOrMinusMaskAction = new AddOrMinusAllSkillMaskAction();
                    // Passes -1 for each skill kind the table marks as forbidden for this big and
                    // small type, and 0 for a kind it does not forbid.
                    addOrMinusMaskAction.maskChangeForNormSkill = skillInfo.forbidNormSkill ? -1 : 0;
                    addOrMinusMaskAction.maskChangeForAngerSkill = skillInfo.forbidAngerSkill ? -1 : 0;
                    lastEvt.AddTriggeredAction(addOrMinusMaskAction);

                    // In jump-to-end mode the manual UI is notified at once instead of the action
                    // being enqueued on the operation queue.
                    if (isInJumpToEndMode)
                    {
                        addOrMinusMaskAction.NotifyManualUI(battleManualLogic);
                    }
                    else
                    {
                        addOrMinusMaskAction.EnqueueOperQueue();
                    }
                }
            }

            // 解除眩晕       
            if (buffElem.BigType == 2 && buffElem.SmallType == 1)
            {
                // Cleared on the model when the tree is built, not when playback reaches this
                // point.
                unit.isDizzy = false;
            }
        }

        // Callers chain further actions onto this end event.
        return emptyAc.GetEndEvent();
    }

    Battle.Action showBloodAC(uint uid, int val, Battle.Action linAC)
    {
        return linAC;
    }
}
