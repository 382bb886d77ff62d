/*
 * Builds trees of battle presentation actions: each Create method hangs actions off a given Event
 * through AddTriggeredAction and returns an end event, or a computed HP or anger value, so the
 * caller can chain the next step. Units come from mUnitDic through GetUnitByID, so the dictionary
 * must be filled before any method that looks a unit up. The rebirth and death trees adjust
 * BattleGlobal's remaining-unit counts while the tree is built, and IsWillPlayKillSlowEffect reads
 * those counts. Effect trees merge sub-effect ends through an EmptyAction and may add a
 * DelayAction for a finish event, while isInJumpToEndMode decides whether UI-facing actions notify
 * battleManualLogic at once or are queued.
 */
using System.Collections.Generic;
using UnityEngine;
using SanGuo.Battle;
using SanGuo.DB;

using Battle;

using Event = Battle.Event;
using ActorSkillEffectConfigMgr = Battle.ActorEffectCfgMgr;

public class BattleAction
{
    public static readonly float DELAY_TIME = 0.1f;
    /// <summary>
    /// When true, anger changes, skill-mask changes and the main actor's death notify
    /// battleManualLogic immediately; otherwise those actions are put on an operation queue.
    /// </summary>
    public bool isInJumpToEndMode = false;                                                
    public Battle.BattleManualLogic battleManualLogic;
	/// <summary>
	/// Output of CreateBuffChangeActionTree: attachDizzy or dettachDizzy when an element with
	/// BigType 2 and SmallType 1 is attached or detached, Unchange otherwise; the last such element
	/// in the list decides the result.
	/// </summary>
	public enum DizzyStatus
	{
		attachDizzy,
		Unchange,
		dettachDizzy,
	}

	/// <summary>
	/// Units keyed by id, read only through GetUnitByID.
	/// </summary>
	protected Dictionary<uint, UnitEX> mUnitDic;


    /// <summary>
    /// If the unit is marked dead, it is placed back at its spot and the remaining-unit count that
    /// CreateActorDieActionTree lowered is raised again, and every later step hangs off the
    /// placement's end. The rebirth element's hit effect then plays if it is configured, followed
    /// by an Idle crossfade; the Idle start drives the HP figure and bar, and the figure's end
    /// waits kWaitRevive seconds. The returned event is the end of that wait.
    /// </summary>
    public Event CreateRebirthActionTree(Event rootEvt, int actorId, Rebirth rebirth)
    {
            UnitEX unitEx = this.GetUnitByID((uint)actorId);
            if (unitEx.isDead == true)
            {
                PlaceActorAction placeActorAc = new PlaceActorAction();
                placeActorAc.actorId = actorId;
                if (unitEx.isSelf == true)
                {
                    placeActorAc.camp = Camp.Self;
                }
                else
                {
                    placeActorAc.camp = Camp.Enemy;
                }
                placeActorAc.spotIdx = unitEx.pos;
                rootEvt.AddTriggeredAction(placeActorAc);
                rootEvt = placeActorAc.GetEndEvent();

                unitEx.isDead = false;
				if (unitEx.isSelf == true)
				{
					BattleGlobal.selfRemainCount++;
				}
				else
				{
					// Enemy revivals count only while the current report is the last one, matching
					// the decrement in CreateActorDieActionTree.
					if (BattleGlobal.curReportIdx == BattleGlobal.reportCount - 1)
						++BattleGlobal.enemyRemainCountInLastReport;
				}
            }

		// Pause after the HP figure ends and before the returned end event fires.
		const float kWaitRevive = 1.3f;
		DelayAction delayAc = new DelayAction(kWaitRevive);
		{
			UnLoopAnimAction unLoopAnimAc = new UnLoopAnimAction();
			unLoopAnimAc.actorId = actorId;
			unLoopAnimAc.anim = "Idle";
			unLoopAnimAc.isCross = true;
            unLoopAnimAc.fadeLength = 0.2f;

            ChangeHpParam param = new ChangeHpParam();
            param.actorId = actorId;
            // With originHp 0 and a positive hurtVal, CreateChangeHpActionTree picks the Cure
            // prefix and the bar ends at the revived HP clamped to hpMax.
            param.originHp = 0;
            param.deltaAbsorbHP = 0;
            param.maxHp = unitEx.hpMax;
            param.hurtVal = (int)rebirth.hp;
            param.isHurt = false;
            param.isCrit = false;
            param.isQueuedShow = true;
            param.queueId = actorId;
            param.queuePriority = 1;

            Event cheHpEndEvt;
            // Built on the Idle animation's start, so the figure and bar appear as the actor
            // stands up. The unit's hp becomes the clamped value: hpMax 1000 and rebirth.hp 1200
            // give hp 1000, while the figure shows 1200.
            unitEx.hp = CreateChangeHpActionTree(unLoopAnimAc.GetStartEvent(), param, out cheHpEndEvt);
            cheHpEndEvt.AddTriggeredAction(delayAc);

			uint skillElemId = rebirth.elem;
            SkillElement skillElem = DBStore.instance.getSkillElement((int)skillElemId);
			if (skillElem == null)
				rootEvt.AddTriggeredAction(unLoopAnimAc);
			else
			{
				// An empty resource name for the hit effect means there is nothing to play, so
				// Idle starts straight after placement.
				if (string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[skillElem.HittingEffect]))
					rootEvt.AddTriggeredAction(unLoopAnimAc);
				else
				{
					Event effEndEvt = (CreateActorEffectActionTree(rootEvt, skillElem.HittingEffect, actorId, 0).endEvt);
					effEndEvt.AddTriggeredAction(unLoopAnimAc);
					BattlePlayer.RecordEffectAssetId(skillElem.HittingEffect);
				}

				if (string.IsNullOrEmpty(skillElem.BuffName) == false)
				{
					// The buff-name fly-word starts from rootEvt in parallel with the effect, with
					// queue priority 0.
					CreateFlyWordAction(rootEvt,
						actorId, skillElem.BuffName,
						0, false, SgnBeforeZero.None,
						skillElem.FlySyle.ToString(),
						true, actorId, 0,
						FlyWorldGradientType.Buff, false);
				}
			}
        }

		return delayAc.GetEndEvent();
	}

	/// <summary>
	/// The pop-up prefix follows the sign of hurtVal: positive gives Cure, negative gives Hurt or
	/// HurtCrit, and zero falls back on isHurt. The figure is triggered by rootEvt and its end is
	/// returned through endEvt. The HP bar change is added to the same rootEvt, so the figure and
	/// the bar start together. Returns the clamped HP computed by CreateChangeBloodHudAction.
	/// </summary>
	public int CreateChangeHpActionTree(Event rootEvt, ChangeHpParam param, out Event endEvt)
	{
		bool showFigure = false;
		string figurePrefix;

		const string kCure = "Cure";
		const string kHurt = "Hurt";
		const string kHurt_crit = "HurtCrit";

		if (param.hurtVal > 0)
		{
			showFigure = true;
			figurePrefix = kCure;
		}
		else if (param.hurtVal < 0)
		{
			showFigure = true;
			if (param.isCrit == true)
			{
				figurePrefix = kHurt_crit;
			}
			else
			{
				figurePrefix = kHurt;
			}
		}
		else
		{
			if (param.isHurt == true)
			{
				showFigure = true;
				figurePrefix = kHurt;
			}
			else
			{
				showFigure = true;
				figurePrefix = kCure;
			}
		}

		if (showFigure == true)
		{
			ShowFigureAction showFigureAc = new ShowFigureAction();
			showFigureAc.actorId = param.actorId;
			showFigureAc.preWordId = string.Empty;
			showFigureAc.figurePrefix = figurePrefix;
            showFigureAc.gradientColorType = Battle.FlyWorldGradientType.Attack;
			
			// The figure includes deltaAbsorbHP, while the bar below moves by hurtVal alone;
			// hurtVal -300 with deltaAbsorbHP -200 shows -500 but moves the bar by 300.
			showFigureAc.figure = param.hurtVal + param.deltaAbsorbHP;
			showFigureAc.showSgn = true;
			// The sign shown for a zero figure follows isHurt, whatever the value is.
			if (param.isHurt == true)
				showFigureAc.sgnBeforeZero = SgnBeforeZero.Negetive;
			else
				showFigureAc.sgnBeforeZero = SgnBeforeZero.Positive;
			showFigureAc.postWordId = string.Empty;

			// The multi-attack style replaces every crit or normal style.
			if (param.isMultiAtk == true)
			{
				showFigureAc.flyWordStyle = "multiAtk";
			}
			else
			{
				if (param.isHurt == true)
				{
                    if (param.isCrit == true)
						showFigureAc.flyWordStyle = BattleGlobal.flyWordStyle_critHurtHp;
					else
						showFigureAc.flyWordStyle = BattleGlobal.flyWordStyle_normalHurtHp;
				}
				else
				{
                    if (param.isCrit == true)
						showFigureAc.flyWordStyle = BattleGlobal.flyWordStyle_critBloodHp;
					else
						showFigureAc.flyWordStyle = BattleGlobal.flyWordStyle_normalBloodHp;
				}
			}

			if (param.hurtVal < 0)                                            // 吸血和加血情形下都不应当播放暴击文字
			{
				// The Crit and Parry post-words apply only to damage. Parry is checked last, so a
				// parried crit shows Parry.
				if (param.isCrit == true && param.isParry == false)
					showFigureAc.postWordId = "Crit";
				if (param.isParry == true)
					showFigureAc.postWordId = "Parry";
			}

			showFigureAc.isQueuedShow = param.isQueuedShow;
			showFigureAc.queueId = param.queueId;
			showFigureAc.queuePriority = param.queuePriority;



			rootEvt.AddTriggeredAction(showFigureAc);
            endEvt = showFigureAc.GetEndEvent();
		}
		else
		{
            endEvt = rootEvt;
		}

		// The bar hangs off rootEvt, not off the figure's end.
		return CreateChangeBloodHudAction(rootEvt, param.actorId, param.originHp, param.maxHp, param.hurtVal, param.absorbHP);
	}

	/// <summary>
	/// Clamps originHp + changeHp into [0, maxHp], sets the bar and shield fractions against maxHp,
	/// and returns the clamped HP. For example, originHp 400 with changeHp -600 and maxHp 1000
	/// gives 0 and a fraction of 0; originHp 900 with changeHp 300 gives 1000 and a fraction of 1.
	/// A maxHp of 0 makes these float divisions yield NaN or infinity rather than throw.
	/// </summary>
	public int CreateChangeBloodHudAction(Event rootEvt, int actorId, int originHp, int maxHp, int changeHp, int absorbHP)
	{
		ChangeBloodAction changeBloodAc = new ChangeBloodAction();
		changeBloodAc.actorId = actorId;
		changeBloodAc.hasEffect = true;

		int endHp = originHp + changeHp;
		if (endHp < 0)
			endHp = 0;
		else if (endHp > maxHp)
			endHp = maxHp;
		changeBloodAc.percent = ((float)endHp) / maxHp;
		// The shield fraction is not clamped, so a shield larger than maxHp gives a value above 1.
		changeBloodAc.HPAbsorbPercent = ((float)absorbHP) / maxHp;            // 吸收盾对百分比的影响
        
		rootEvt.AddTriggeredAction(changeBloodAc);

		return endHp;
	}

	/// <summary>
	/// Clamps originAnger + changeAnger into [0, maxAnger] and logs a warning on overflow. For
	/// example, maxAnger 100, originAnger 90 and changeAnger 30 log "120 / 100" and return 100. The
	/// result is also pushed to the manual UI logic, either at once or through its queue.
	/// </summary>
	public int CreateChangeAngerHudActionTree(Event rootEvt, int actorId, int originAnger, int changeAnger, InOutParamEndEvent inOutParamEndEvt = null)
	{
		UnitEX mainActorEx = GetUnitByID((uint)actorId);
		ChangeAngerAction changeAngerAc = new ChangeAngerAction();
		changeAngerAc.actorId = actorId;

		int endAnger = originAnger + changeAnger;
		if (endAnger < 0)
			endAnger = 0;
		else if (endAnger > mainActorEx.maxAnger)
		{
			Debug.LogWarning(string.Format("{0} / {1}", endAnger, mainActorEx.maxAnger));
			endAnger = mainActorEx.maxAnger;
		}
		changeAngerAc.angerCount = endAnger;
        // The ready effect shows once the clamped anger reaches minAngerForAngerSkill.
        changeAngerAc.showAngerSkillReadyEffect = (endAnger < mainActorEx.minAngerForAngerSkill) ? false : true;
        changeAngerAc.effect = true;

		rootEvt.AddTriggeredAction(changeAngerAc);
		if (isInJumpToEndMode == true)
            changeAngerAc.NotifyManualUILogic(battleManualLogic);
        else
            changeAngerAc.EnqueueOperQueue(battleManualLogic);
        // When given, the change is also triggered by anotherParentEvt, and its end event is
        // written back so the caller can chain from it.
        if (inOutParamEndEvt != null)
        {
            inOutParamEndEvt.anotherParentEvt.AddTriggeredAction(changeAngerAc);
            inOutParamEndEvt.endEvt = changeAngerAc.GetEndEvent();
        }
		return endAnger;
	}

    /// <summary>
    /// Uses only sub-effects in fixed-scene-position mode, each aimed at destCamp and
    /// oneDestActorId and started triggerTime seconds after rootEvt. Their end events all feed one
    /// EmptyAction, which rootEvt also triggers directly, and that action's end becomes grp.endEvt.
    /// endTime is the largest triggerTime + endEventTime: sub-effects (0.2, 0.5) and (0.4, 0.1)
    /// give 0.7.
    /// </summary>
    public EffectEvtGrp CreateSceneHittingEffectActionTree(Event rootEvt, string actorEffectId, Camp destCamp, int oneDestActorId, out float endTime)
    {
        ActorEffectCfg actorEffectCfg = ActorEffectCfgMgr.Instance.GetActorEffectCfg(actorEffectId);
        ActorEffectCfg.SubEffectInfo[] subEffectInfoArray = actorEffectCfg.subEffectInfoArr;

        EmptyAction emptyAc = new EmptyAction();
        rootEvt.AddTriggeredAction(emptyAc);

        // Stays 0 when no sub-effect is in fixed-scene mode.
        endTime = 0f;
        EffectAction effectAc;
        float tmpTime;

        float finishTime = 0f;
        float tmpFinishTime;
        bool buildFinish = false;
        foreach (ActorEffectCfg.SubEffectInfo subEffectInfo in subEffectInfoArray)
        {
            if (subEffectInfo.effectStartConfig.isFixedScenePositionMode == true)
            {
                effectAc = new EffectAction();
                effectAc.effectId = subEffectInfo.subEffectAssetId;
                effectAc.battleEffectInfo.destCamp = destCamp;
                effectAc.battleEffectInfo.destActorId = oneDestActorId;
                effectAc.battleEffectInfo.effectStartCfg = subEffectInfo.effectStartConfig;
                effectAc.battleEffectInfo.effectDestCfg = subEffectInfo.effectDestConfig;
                rootEvt.AddTriggeredAction(effectAc, subEffectInfo.effectStartConfig.triggerTime, true);

                // 将播放完动效与摆出起始动作结合的事件
                effectAc.GetEndEvent().AddTriggeredAction(emptyAc);
                // 获得结束时间
                tmpTime = subEffectInfo.effectStartConfig.triggerTime + subEffectInfo.effectStartConfig.endEventTime;
                if (tmpTime > endTime)
                    endTime = tmpTime;

                // 一个有动效播完就结束的动效才会使effectAc.finishEvt非空
                // 标志, 有存在的动效播完就向上传播effect绑定结束的事件
                if (!buildFinish && subEffectInfo.effectStartConfig.finishTime > 0.0001f)
                    buildFinish = true;

                // 始终取最大值
                tmpFinishTime = subEffectInfo.effectStartConfig.triggerTime + subEffectInfo.effectStartConfig.finishTime;
                if (finishTime < tmpFinishTime)
                    finishTime = tmpFinishTime;
            }
        }

        EffectEvtGrp grp = new EffectEvtGrp();
        // finishEvt is the end of a DelayAction whose length is the largest triggerTime +
        // finishTime: (0.2, 1.0) and (0.5, 0.3) give 1.2 seconds. Without such a sub-effect it is
        // null, so callers have to check it.
        if (buildFinish && finishTime > 0.0001f)
        {
            DelayAction d = new DelayAction(finishTime);
            rootEvt.AddTriggeredAction(d);            
            grp.finishEvt = d.GetEndEvent();
        }
        else
            grp.finishEvt = null;
        

        grp.endEvt = emptyAc.GetEndEvent();
        return grp;
    }

    /// <summary>
    /// Has the same shape as CreateSceneHittingEffectActionTree, but uses actor-bound sub-effects
    /// tied to actorId and aimed at destActorId. It first starts the effect's sound on rootEvt,
    /// passes onlyRunOneInOneActor to every sub-effect, and returns no end time. It is static, so
    /// it can be called without a BattleAction instance.
    /// </summary>
    static public EffectEvtGrp CreateActorEffectActionTree(Event rootEvt, string actorEffectId,
        int actorId, int destActorId, bool onlyRunOneInOneActor = false)
	{
        PlayEffectSoundAction playEffSndAc = new PlayEffectSoundAction();
        playEffSndAc.bigEffectId = actorEffectId;
        rootEvt.AddTriggeredAction(playEffSndAc);

        ActorEffectCfg actorEffectCfg = ActorSkillEffectConfigMgr.Instance.GetActorEffectCfg(actorEffectId);
        ActorEffectCfg.SubEffectInfo[] subEffectInfoArray = actorEffectCfg.subEffectInfoArr;

		EmptyAction emptyAc = new EmptyAction();
		rootEvt.AddTriggeredAction(emptyAc);

        EffectAction effectAc;
        float finishTime = 0f;
        float tmpFinishTime;
        bool buildFinish = false;
        foreach (ActorEffectCfg.SubEffectInfo subEffectInfo in subEffectInfoArray)
        {
            if (subEffectInfo.effectStartConfig.isFixedScenePositionMode == false)
            {
                effectAc = new EffectAction();
                effectAc.effectId = subEffectInfo.subEffectAssetId;
                effectAc.battleEffectInfo.onlyRunOneInOneActor = onlyRunOneInOneActor;
                effectAc.battleEffectInfo.actorId = actorId;
                effectAc.battleEffectInfo.destActorId = destActorId;
                effectAc.battleEffectInfo.effectStartCfg = subEffectInfo.effectStartConfig;
                effectAc.battleEffectInfo.effectDestCfg = subEffectInfo.effectDestConfig;
                rootEvt.AddTriggeredAction(effectAc, subEffectInfo.effectStartConfig.triggerTime, true);

                // 将播放完动效与摆出起始动作结合的事件
                effectAc.GetEndEvent().AddTriggeredAction(emptyAc);

                // 一个有动效播完就结束的动效才会使effectAc.finishEvt非空
                // 标志, 有存在的动效播完就向上传播effect绑定结束的事件
                if (!buildFinish && subEffectInfo.effectStartConfig.finishTime > 0.0001f)
                    buildFinish = true;

                // 始终取最大值
                tmpFinishTime = subEffectInfo.effectStartConfig.triggerTime + subEffectInfo.effectStartConfig.finishTime;
                if (finishTime < tmpFinishTime)
                    finishTime = tmpFinishTime;
            }
        }

        EffectEvtGrp grp = new EffectEvtGrp();

        if (buildFinish && finishTime > 0.0001f)
        {
            DelayAction d = new DelayAction(finishTime);
            rootEvt.AddTriggeredAction(d);
            grp.finishEvt = d.GetEndEvent();
        }
        else
            grp.finishEvt = null;

        grp.endEvt = emptyAc.GetEndEvent();
		return grp;
	}

	/// <summary>
	/// Adds one StopEffectAction per sub-effect asset, whatever its placement mode, all triggered
	/// by rootEvt. Returns rootEvt itself, so the caller continues from the same point.
	/// </summary>
	static public Event CreateStopActorEffectActionTree(Event rootEvt, int actorId, string actorEffectId)
	{
        ActorEffectCfg actorEffectCfg = ActorSkillEffectConfigMgr.Instance.GetActorEffectCfg(actorEffectId);
        ActorEffectCfg.SubEffectInfo[] subEffectInfoArray = actorEffectCfg.subEffectInfoArr;

        StopEffectAction stopEffectAc;
        foreach (ActorEffectCfg.SubEffectInfo subEffectInfo in subEffectInfoArray)
        {
            stopEffectAc = new StopEffectAction();
            stopEffectAc.actorId = actorId;
            stopEffectAc.effectId = subEffectInfo.subEffectAssetId;
            rootEvt.AddTriggeredAction(stopEffectAc);
        }

        return rootEvt;
	}

	/// <summary>
	/// Handles buff changes in list order. buffChangeEndEvt is triggered by rootEvt and by the end
	/// of each attach's action effect. completeEvt is triggered by the end of buffChangeEndEvt, by
	/// the end of each lasting buff effect, and by the last fly-word. Attach icons, masks and
	/// shield bars start at the end of buffChangeEndEvt, while every detach action starts on
	/// rootEvt.
	/// </summary>
	public Event CreateBuffChangeActionTree(Event rootEvt, int actorId, List<BuffChange> buffChangeArr, out DizzyStatus dizzyStatus)
	{
		dizzyStatus = DizzyStatus.Unchange;
		//前面buff改变部分的最后触发事件
		EmptyAction buffChangeEndEvt = new EmptyAction();

		//完全处理完，以及血量改变过后的结束事件
		EmptyAction completeEvt = new EmptyAction();

		rootEvt.AddTriggeredAction(buffChangeEndEvt);
		// With an empty list, completeEvt is still reached, both through buffChangeEndEvt and
		// through flyWordEvt, which is still rootEvt.
		buffChangeEndEvt.GetEndEvent().AddTriggeredAction(completeEvt);

		//飘字依次串联的事件
		Event flyWordEvt = rootEvt;

		UnitEX atkUnitEx = GetUnitByID((uint)actorId);

		//遍历每一个buff变化，并进行操作
		foreach (BuffChange buffChange in buffChangeArr)
		{
			//attach操作
			if (buffChange.type == BuffChange.eType.kAttach)
			{
				//buff的标记
				uint attachBuffId = buffChange.attach.buff;
				//获取buff的配置
				SkillElement elem = DBStore.instance.getSkillElement((int)attachBuffId);
				//配置文件有动态动效 播放之 并记录资源
				if (string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[elem.ActionEffect]) == false)
				{
					// The action effect plays from rootEvt, and its end also triggers
					// buffChangeEndEvt, which holds back the icon, mask and shield steps for this
					// attach.
					Event effEndEvt = (CreateActorEffectActionTree(rootEvt, elem.ActionEffect, actorId, 0).endEvt);
					effEndEvt.AddTriggeredAction(buffChangeEndEvt);

					BattlePlayer.RecordEffectAssetId(elem.ActionEffect);
				}

				//获得变化幅度
				int changeVal;
				// With no property change, the figure is 0.
				if (buffChange.attach.change == null)//attach.change 状态量
					changeVal = 0;
				else
					changeVal = buffChange.attach.change.value;

				//配置文件有显示名称 
				if (string.IsNullOrEmpty(elem.BuffName) == false)
				{
                    bool showPercent;
                    SgnBeforeZero sgnBeforeZero;
					if (buffChange.attach.change == null)//没有属性改变
					{
						showPercent = false;//不显示百分比
						sgnBeforeZero = SgnBeforeZero.None;//不显示正负值
					}
					else
					{
                        // Shows a percent only for property types listed in
                        // propTypeThatShowPercentDic.
                        if (BattleGlobal.propTypeThatShowPercentDic.ContainsKey(buffChange.attach.change.prop) == true)
                            showPercent = true;
                        else
                            showPercent = false;

						if (buffChange.attach.change.hurt == true)
							sgnBeforeZero = SgnBeforeZero.Negetive;
						else
							sgnBeforeZero = SgnBeforeZero.Positive;
					}

					// FlyOrder becomes the queue priority. Two named attaches produce two
					// fly-words, shown one after the other.
					flyWordEvt = CreateFlyWordAction(flyWordEvt,
						actorId, elem.BuffName,
						changeVal, true, sgnBeforeZero,
						elem.FlySyle.ToString(),
						true, actorId, elem.FlyOrder,
						FlyWorldGradientType.Buff, showPercent);
				}

                Event findBufEndEvt = buffChangeEndEvt.GetEndEvent();
                //配置文件有显示特效buff 且不为空
                if (string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[elem.BuffEffect]) == false)
                {
                    // Lasting effects are recorded per actor, so the death tree can remove them
                    // all and a detach can drop this one.
                    ForeverActorEffectIdRecorder.Instance.Record(actorId, elem.BuffEffect);

                    // Starts after buffChangeEndEvt and runs at most once per actor; its end also
                    // triggers completeEvt.
                    Event effEndEvt = (CreateActorEffectActionTree(buffChangeEndEvt.GetEndEvent(), elem.BuffEffect, actorId, 0, true).endEvt);
                    effEndEvt.AddTriggeredAction(completeEvt);

                    BattlePlayer.RecordEffectAssetId(elem.BuffEffect);
                }
                //配置文件有buff状态栏玩家头上的图标 且不为空
                if (string.IsNullOrEmpty(elem.BuffIcon) == false)
                {
                    SetBuffIconActiveAction showBuffIconAc = new SetBuffIconActiveAction();
                    showBuffIconAc.actorId = actorId;
                    showBuffIconAc.iconId = elem.BuffIcon;
                    showBuffIconAc.active = true;
                    findBufEndEvt.AddTriggeredAction(showBuffIconAc);
                }
				//是主角
				if (atkUnitEx.unitType == UnitEX.UnitType.Actor && atkUnitEx.isSelf == true)
				{
					BattleGlobal.SkillElemBigSmallType eleBigSmaType = new BattleGlobal.SkillElemBigSmallType();
					eleBigSmaType.bigType = elem.BigType;
					eleBigSmaType.smallType = elem.SmallType;
					BattleGlobal.ForbidSkillInfo forbidSkillInfo;
					if (BattleGlobal.skillElemThatForbidMainActorSkillDic.TryGetValue(eleBigSmaType, out forbidSkillInfo) == true)
					{
						AddOrMinusAllSkillMaskAction masktAc = new AddOrMinusAllSkillMaskAction();
						masktAc.maskChangeForNormSkill = (forbidSkillInfo.forbidNormSkill == true) ? 1 : 0;
						masktAc.maskChangeForAngerSkill = (forbidSkillInfo.forbidAngerSkill == true) ? 1 : 0;
						findBufEndEvt.AddTriggeredAction(masktAc);
						if (isInJumpToEndMode == true)
                            masktAc.NotifyManualUI(battleManualLogic);
                        else
                            masktAc.EnqueueOperQueue();
					}
				}

				{
					if (elem.BigType == 2 && elem.SmallType == 1)         // 特殊处理眩晕附加buff
					{
						dizzyStatus = DizzyStatus.attachDizzy;
					}
				}

				//不为空 且改变的是hpabsorb（吸收血量）
				if (buffChange.attach.change != null && buffChange.attach.change.prop == 30u)
				{
					atkUnitEx.absorbHP = buffChange.attach.change.value;

					AttachHPAbsorbAction attAbsorhBufAc = new AttachHPAbsorbAction();
					attAbsorhBufAc.mActorID = actorId;
					// 显示用的比例 = 吸收的总血量 / 最大血量
					attAbsorhBufAc.mPercent = ((float)atkUnitEx.absorbHP / atkUnitEx.hpMax);
					findBufEndEvt.AddTriggeredAction(attAbsorhBufAc);
				}

			}
			else if (buffChange.type == BuffChange.eType.kDetach)//detach操作
			{
				// The detached element supplies the fly-word. Each element listed in detach.buffs
				// then has its effect, icon, stun state and skill mask undone, all started on
				// rootEvt.
				uint detachBuffId = buffChange.detach.elem;
				SkillElement detachElem = DBStore.instance.getSkillElement((int)detachBuffId);
				if (string.IsNullOrEmpty(detachElem.BuffName) == false)
				{
					flyWordEvt = CreateFlyWordAction(flyWordEvt,
						actorId, detachElem.BuffName,
						0, false, SgnBeforeZero.None,
						detachElem.FlySyle.ToString(),
						true, actorId, detachElem.FlyOrder,
						FlyWorldGradientType.Buff, false);
				}
				foreach (uint buffId in buffChange.detach.buffs)
				{
					SkillElement elem = DBStore.instance.getSkillElement((int)buffId);
					//如果配置有显示特效 则停止该特效
					if (string.IsNullOrEmpty(BattleGlobal.effectNameAndResNameDic[elem.BuffEffect]) == false)
					{
						ForeverActorEffectIdRecorder.Instance.Remove(actorId, elem.BuffEffect);
						// The stop actions start on rootEvt, so they do not wait for the
						// fly-words.
						CreateStopActorEffectActionTree(rootEvt, actorId, elem.BuffEffect);
					}
					//有配置玩家头上buff小图标 则停用该buff的小图标
					if (string.IsNullOrEmpty(elem.BuffIcon) == false)
					{
						SetBuffIconActiveAction showBuffIconAc = new SetBuffIconActiveAction();
						showBuffIconAc.actorId = actorId;
						showBuffIconAc.iconId = elem.BuffIcon;
						showBuffIconAc.active = false;
						rootEvt.AddTriggeredAction(showBuffIconAc);
					}
                    
					{
						if (elem.BigType == 2 && elem.SmallType == 1)         // 特殊处理眩晕移除buff
						{
							dizzyStatus = DizzyStatus.dettachDizzy;
						}
					}

					{
						if (atkUnitEx.unitType == UnitEX.UnitType.Actor && atkUnitEx.isSelf == true)
						{
							BattleGlobal.SkillElemBigSmallType eleBigSmaType = new BattleGlobal.SkillElemBigSmallType();
							eleBigSmaType.bigType = elem.BigType;
							eleBigSmaType.smallType = elem.SmallType;
							BattleGlobal.ForbidSkillInfo forbidSkillInfo;
							if (BattleGlobal.skillElemThatForbidMainActorSkillDic.TryGetValue(eleBigSmaType, out forbidSkillInfo) == true)
							{
								AddOrMinusAllSkillMaskAction masktAc = new AddOrMinusAllSkillMaskAction();
								// Reverses the +1 applied when the same element type was attached.
								masktAc.maskChangeForNormSkill = (forbidSkillInfo.forbidNormSkill == true) ? -1 : 0;
								masktAc.maskChangeForAngerSkill = (forbidSkillInfo.forbidAngerSkill == true) ? -1 : 0;
								rootEvt.AddTriggeredAction(masktAc);
								if (isInJumpToEndMode == true)
									masktAc.NotifyManualUI(battleManualLogic);
								else
									masktAc.EnqueueOperQueue();
							}
						}
					}
				}

				//如果该bufchange数据不为空 而且改变的是hpabsorb（吸收血量）
				if (buffChange.attach != null &&
					buffChange.attach.change != null &&
					buffChange.attach.change.prop == 30u)
				{
					atkUnitEx.absorbHP = 0;

					AttachHPAbsorbAction attachHpAbsorbAc = new AttachHPAbsorbAction();
					attachHpAbsorbAc.mActorID = actorId;
					attachHpAbsorbAc.mPercent = 0f;
					rootEvt.AddTriggeredAction(attachHpAbsorbAc);
				}
			}
		}

		// The last fly-word, or rootEvt when none were made, triggers completeEvt, whose end is
		// the end of the whole buff change.
		flyWordEvt.AddTriggeredAction(completeEvt);

		return completeEvt.GetEndEvent();
	}

	//新建并且返回飘字事件
    public Event CreateFlyWordAction(Event rootEvt,
        int actorId, string assetInfoString,
        int changeVal, bool showSgnBeforeFigure, SgnBeforeZero sgnBeforeZero,
        string flyWordStyle,
        bool isQueuedShow, int queueId, int queuePriority,
        FlyWorldGradientType gradientColorType,
        bool showPercent = false)
	{
		// With two or more parts, the first part is the pre-word and the second the figure prefix,
		// and later parts are ignored. With one part, the whole string is a text id for a
		// ShowSpecialTextAction, which ignores the number, the sign, the percent and the gradient.
		// Returns the end event of the action created.
		string[] strArray = assetInfoString.Split('-');
		//像 atk-defdown 这种
		if (strArray.Length > 1)
		{
			string preWordId = strArray[0];
			string figurePrefix = strArray[1];

			ShowFigureAction showFigureAc = new ShowFigureAction();
			showFigureAc.actorId = actorId;
			showFigureAc.figure = changeVal;
			showFigureAc.showSgn = showSgnBeforeFigure;
			showFigureAc.sgnBeforeZero = sgnBeforeZero;
			showFigureAc.showPercent = showPercent;
			showFigureAc.figurePrefix = figurePrefix;
			showFigureAc.flyWordStyle = flyWordStyle;
			showFigureAc.isForever = false;
			showFigureAc.isQueuedShow = isQueuedShow;
			showFigureAc.queuePriority = queuePriority;
			showFigureAc.queueId = queueId;
			showFigureAc.gradientColorType = gradientColorType;

			int len = preWordId.Length;
			//像attdown这种
			if (preWordId.Length > 2 && preWordId[len - 2] == '_' &&
				(preWordId[len - 1] == 'd' || preWordId[len - 1] == 'u')
				)
			{
				if (preWordId[len - 1] == 'd')
					showFigureAc.postWordId = "Down";
				else
					showFigureAc.postWordId = "Up";
			}
			else
                showFigureAc.postWordId = string.Empty;

			showFigureAc.preWordId = preWordId;


			rootEvt.AddTriggeredAction(showFigureAc);
            return showFigureAc.GetEndEvent();
		}
		//像avoid这种
		else
		{
			string textId = strArray[0];
			ShowSpecialTextAction showSpecialTextAc = new ShowSpecialTextAction();
			showSpecialTextAc.actorId = actorId;
			showSpecialTextAc.flyWordStyle = flyWordStyle;
			showSpecialTextAc.isForever = false;
			showSpecialTextAc.textId = textId;
			showSpecialTextAc.isQueuedShow = isQueuedShow;
			showSpecialTextAc.queuePriority = queuePriority;
			showSpecialTextAc.queueId = queueId;

			rootEvt.AddTriggeredAction(showSpecialTextAc);
            return showSpecialTextAc.GetEndEvent();
		}
	}

    /// <summary>
    /// Without a given animation, a Die animation is built on rootEvt. Its start removes lasting
    /// effects, clears buff icons, puts the actor into die status, shakes the camera and, for the
    /// own main actor, notifies the UI. A unit with a body is removed once the animation and the
    /// shake end. Any other unit plays DieEffect, fades out over
    /// removeActorDelayTimeAfterPlayDieAnim, is removed, and then gets its alpha reset to 1.
    /// </summary>
    public Event CreateActorDieActionTree(Event rootEvt, int actorId, 
        UnLoopAnimAction dieAnimAc, float removeActorDelayTimeAfterPlayDieAnim)
	{
		UnitEX unitEx = GetUnitByID((uint)actorId);

		if (dieAnimAc == null)
		{
			dieAnimAc = new UnLoopAnimAction();
			dieAnimAc.actorId = actorId;
			dieAnimAc.anim = "Die";
			dieAnimAc.isCross = false;
			rootEvt.AddTriggeredAction(dieAnimAc);
		}

		{
			RemoveAllForeverActorEffectAction raAc = new RemoveAllForeverActorEffectAction();
			raAc.actorId = actorId;
			// The recorder's list for this actor is read while the tree is built.
			raAc.actorEffectList = ForeverActorEffectIdRecorder.Instance.GetActorEffectIdList(actorId);
			dieAnimAc.GetStartEvent().AddTriggeredAction(raAc);
		}

		{
			ClearBuffIconAction clBufIcAc = new ClearBuffIconAction();
			clBufIcAc.actorId = actorId;
			dieAnimAc.GetStartEvent().AddTriggeredAction(clBufIcAc);
		}

		// 角色死，停掉再播其他任何动作直到角色再次复活
		{
			ChangeActorToDieStatusAction chToAnimAc = new ChangeActorToDieStatusAction();
			chToAnimAc.actorId = actorId;
			dieAnimAc.GetStartEvent().AddTriggeredAction(chToAnimAc);
		}

		if (unitEx.unitType == UnitEX.UnitType.Actor && unitEx.isSelf == true)
		{
			NotifyUIMainActorDieAction notifyUIDieAc = new NotifyUIMainActorDieAction();
			notifyUIDieAc.die = true;
			dieAnimAc.GetStartEvent().AddTriggeredAction(notifyUIDieAc);
			if (isInJumpToEndMode == true)
                notifyUIDieAc.NotifyManualUI(battleManualLogic);
            else
                notifyUIDieAc.EnqueueOperQueue();
		}

		// The counts drop while the tree is built, before the animation plays.
		// IsWillPlayKillSlowEffect for this unit therefore only gives a meaningful answer before
		// this call.
		if (unitEx.isSelf == true)
		{
			BattleGlobal.selfRemainCount--;
		}
		else
		{
			if (BattleGlobal.curReportIdx == BattleGlobal.reportCount - 1)
				--BattleGlobal.enemyRemainCountInLastReport;
		}


		if (unitEx.hasDeadBody == true)
		{
			RemoveActorFromTeamAction removeAc = new RemoveActorFromTeamAction();
			removeAc.actorId = actorId;
			removeAc.mustHide = false;
			dieAnimAc.GetEndEvent().AddTriggeredAction(removeAc);
			// If the caller passes the animation's end as rootEvt, the removal is not attached a
			// second time.
			if (rootEvt != dieAnimAc.GetEndEvent())
				rootEvt.AddTriggeredAction(removeAc);

			ShakeCameraAction shakeAc = new ShakeCameraAction();
			// The removal also waits on the end of the camera shake.
			shakeAc.GetEndEvent().AddTriggeredAction(removeAc);
			shakeAc.maxAmplitude = 0.4f;
			shakeAc.cycleTime = 0.08f;
			shakeAc.cycleCount = 4;
			dieAnimAc.GetStartEvent().AddTriggeredAction(shakeAc);

			return removeAc.GetEndEvent();
		}
		else
		{
			CreateActorEffectActionTree(dieAnimAc.GetStartEvent(), "DieEffect", actorId, 0);

			ChangeActorAlphaAction alphaAc = new ChangeActorAlphaAction();
			alphaAc.actorId = actorId;
			alphaAc.destAlpha = 0f;
			alphaAc.timeSpan = removeActorDelayTimeAfterPlayDieAnim;
			dieAnimAc.GetEndEvent().AddTriggeredAction(alphaAc);

			RemoveActorFromTeamAction removeAc = new RemoveActorFromTeamAction();
			removeAc.actorId = actorId;
			removeAc.mustHide = false;
			alphaAc.GetEndEvent().AddTriggeredAction(removeAc);
			if (rootEvt != dieAnimAc.GetEndEvent())
				rootEvt.AddTriggeredAction(alphaAc);

			// Restores full opacity at once after the removal; the end of this reset is what the
			// method returns.
			alphaAc = new ChangeActorAlphaAction();
			alphaAc.actorId = actorId;
			alphaAc.destAlpha = 1f;
			alphaAc.timeSpan = 0f;
			removeAc.GetEndEvent().AddTriggeredAction(alphaAc);

			ShakeCameraAction shakeCameraAc = new ShakeCameraAction();
			shakeCameraAc.GetEndEvent().AddTriggeredAction(removeAc);
			shakeCameraAc.maxAmplitude = 0.4f;
			shakeCameraAc.cycleTime = 0.08f;
			shakeCameraAc.cycleCount = 4;
			dieAnimAc.GetStartEvent().AddTriggeredAction(shakeCameraAc);

			return alphaAc.GetEndEvent();
		}
	}

	/// <summary>
	/// Throws UnityException with the id when the unit is missing, instead of returning null.
	/// </summary>
	public UnitEX GetUnitByID(uint unitId)
	{
		UnitEX unitEx;
		if (mUnitDic.TryGetValue(unitId, out unitEx) == true)
			return unitEx;
		else
			throw new UnityException(string.Format("unit id not found! unitId = {0}", unitId));
	}

	/// <summary>
	/// True only when the dying unit is the last of its side. On the own side that means
	/// selfRemainCount is 1. On the enemy side it requires the last report and
	/// enemyRemainCountInLastReport at 1, so earlier reports always give false.
	/// </summary>
	public bool IsWillPlayKillSlowEffect(UnitEX unitExThatWillDie)
	{
		if (unitExThatWillDie.isSelf == true)
		{
			if (BattleGlobal.selfRemainCount == 1)
				return true;
			else
				return false;
		}
		else
		{
			if (BattleGlobal.curReportIdx == BattleGlobal.reportCount - 1)
			{
				if (BattleGlobal.enemyRemainCountInLastReport == 1)
					return true;
				else
					return false;
			}
            else
                return false;
		}

	}
}
