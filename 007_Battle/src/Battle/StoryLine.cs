/*
 * Turns one plot graph (OnePlot, with nodes keyed by id and starting at startNodeID) into a tree
 * of Actions linked through Events. The tree is bracketed by an enter action, mRootAc, and an exit
 * action, mEndAc. AnalysisOnePlot walks the nodes depth-first, and LinkNode builds each node's
 * actions and hangs them off the event its parent ends with. Every leaf triggers the exit action.
 * Along the way, plot role ids are mapped to battle actor ids: battle roles are looked up in the
 * report position table, and extern roles get ids that avoid existing battle actors. The effects
 * and sounds used are recorded as well. The role lookups depend on maps that AnalysisOnePlot
 * creates, so it must run before them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SanGuo.Plot;

namespace Battle
{
    public class StoryLine
    {
        Action mRootAc;
        Action mEndAc;
        /// <summary>
        /// Maps each new extern id to the plot's original extern id. GetRoleID fills it the first
        /// time it meets an extern role, and AnalysisOnePlot recreates it.
        /// </summary>
        public Dictionary<int, int> storyLineNewAndOldExternIdDic;
        /// <summary>
        /// The reverse map, so that later nodes naming the same extern role get the same new id.
        /// </summary>
        Dictionary<int, int> mStoryLineOldAndNewExternIdDic;
        /// <summary>
        /// Used as a set of effect names. The value is always 0.
        /// </summary>
        public Dictionary<string, int> effectIdDic;
        /// <summary>
        /// Used as a set of background-music and plot-sound ids. The value is always 0.
        /// </summary>
        public Dictionary<int, int> soundIdDic;

        /// <summary>
        /// Ids already taken by battle actors. An extern id that matches a key here is replaced.
        /// </summary>
        Dictionary<int, int> mBattleActorIdDic;

        int mMainActorId;

        ReportBattlePosHashArr mReportBattlePosHashArr;
        /// <summary>
        /// Selects which report's position table enemy roles are looked up in.
        /// </summary>
        int mReportIdx;
        int mPlotIdx;

        /// <summary>
        /// Set by the InitNode and used as fightSpotIdx for every move action.
        /// </summary>
        int mBaseFightSpotIdx;

        float mSayTipTimeFactor = 1f;
        public bool runningAfterPlot;
        public Action exitAction;

        public StoryLine(
            Dictionary<int, int> battleActorIdDic,
            int mainActorId,
            ReportBattlePosHashArr reportBattlePosHashArr,
            int reportIdx,
            bool isBeforeReport)
        {
            bool fadeDownWhenEnd;
            // Only the plot before the first report enters without fading down. For example,
            // reportIdx 2 after its report gives true.
            if (0 == reportIdx && isBeforeReport)
            {
                fadeDownWhenEnd = false;
            }
            else
            {
                fadeDownWhenEnd = true;
            }
            this.mRootAc = new EnterOrExitStoryLineAction(true, fadeDownWhenEnd, reportIdx, isBeforeReport);
            // The exit action starts with fadeDown set to true, and an InitNode may overwrite it.
            this.mEndAc = new EnterOrExitStoryLineAction(false, true, reportIdx, isBeforeReport);
            this.exitAction = this.mEndAc;

            this.mBattleActorIdDic = battleActorIdDic;

            this.mMainActorId = mainActorId;

            this.mReportBattlePosHashArr = reportBattlePosHashArr;
            this.mReportIdx = reportIdx;
            // For example, reportIdx 3 after its report gives 3*2+1 = 7, and the plot before
            // report 0 gives 0.
            this.mPlotIdx = this.mReportIdx * 2 + (isBeforeReport ? 0 : 1);
        }

        /// <summary>
        /// Shows the skip button off rootEvt, passing 6 seconds as the time argument of
        /// AddTriggeredAction.
        /// </summary>
        Event CreateShowJumpStoryLineBtnActionTree(Event rootEvt)
        {
            ChangeUIPartVisibleAction act = new ChangeUIPartVisibleAction();
            act.battleUIPart = BattleUIPart.StoryLineJumpBtn;
            act.visible = true;
            const float stayTime = 6f;
            rootEvt.AddTriggeredAction(act, stayTime, true);
            return act.GetEndEvent();
        }

        public Action GetRootAction()
        {
            return this.mRootAc;
        }

        public Action GetEndAction()
        {
            return this.mEndAc;
        }

        public void AnalysisOnePlot(OnePlot onePlot)
        {
            // All actions built here are created between setting this flag to mPlotIdx and
            // resetting it to -1 at the end.
            Action.SetFlagThatUsedForFutureAction(mPlotIdx);
            CreateShowJumpStoryLineBtnActionTree(this.mRootAc.GetEndEvent());
            // Maps a node id to the first action built for it. A later visit links to that action
            // instead of building the node again, so a node reached from several parents has a
            // single chain.
            Dictionary<int, Action> nodeIdAndItsFirstAcDic = new Dictionary<int, Action>();
            // Serves only as a visited set; its values stay 0.
            Dictionary<int, int> nodeIdAndCountDic = new Dictionary<int,int>();

            this.storyLineNewAndOldExternIdDic = new Dictionary<int, int>();
            this.mStoryLineOldAndNewExternIdDic = new Dictionary<int, int>();
            this.effectIdDic = new Dictionary<string, int>();
            this.soundIdDic = new Dictionary<int, int>();

            // These three stacks are kept in step: a node, its id, and the event its actions hang
            // off.
            Stack<LogicBaseFNode> logicNodeStack = new Stack<LogicBaseFNode>();
            Stack<int> logicNodeIdStack = new Stack<int>();
            Stack<Event> rootEvtStack = new Stack<Event>();
            LogicBaseFNode tempLogicNode;
            int tempNodeId;
            Event tempRootEvt;

            LogicBaseFNode startNode = onePlot.nodeDic[onePlot.startNodeID];
            logicNodeStack.Push(startNode);
            logicNodeIdStack.Push(onePlot.startNodeID);
            rootEvtStack.Push(this.mRootAc.GetEndEvent());
            while (logicNodeStack.Count > 0)
            {
                tempLogicNode = logicNodeStack.Pop();
                tempNodeId = logicNodeIdStack.Pop();
                tempRootEvt = rootEvtStack.Pop();

                bool isVisitedNode;
                // For example, if A and B both lead to C, C is built on its first pop. The second
                // pop only hooks C's first action onto the other parent's event, and C's children
                // are not pushed again, which also stops cycles.
                if (nodeIdAndCountDic.ContainsKey(tempNodeId))
                {
                    isVisitedNode = true;
                }
                else
                {
                    isVisitedNode = false;
                    nodeIdAndCountDic[tempNodeId] = 0;
                }

                Event tempEvtA;
                try
                {
                    tempEvtA = this.LinkNode(tempRootEvt, tempLogicNode, tempNodeId, nodeIdAndItsFirstAcDic);
                }
                catch (UnityException unityEx)
                {
                    // The rethrown message names the plot file and the node's class, followed by
                    // the original message.
                    throw new UnityException(string.Format("出问题的文件是{0},出问题的节点类型是{1},详细信息为下\n{2}",
                        onePlot.fileName, tempLogicNode.className, unityEx.Message));
                }
                if (!isVisitedNode)
                {
                    if (tempLogicNode.childrenID.Count > 0)
                    {
                        LogicBaseFNode tempLogicNodeB;
                        foreach (int tempNodeIdB in tempLogicNode.childrenID)
                        {
                            if (onePlot.nodeDic.TryGetValue(tempNodeIdB, out tempLogicNodeB))
                            {
                                logicNodeStack.Push(tempLogicNodeB);
                                logicNodeIdStack.Push(tempNodeIdB);
                                rootEvtStack.Push(tempEvtA);
                            }
                            else
                            {
                                // A child id that is missing from nodeDic aborts the whole
                                // analysis.
                                throw new UnityException(
                                    string.Format("{0} 的某个儿子节点不在字典中，儿子节点ID = {1}",
                                    tempLogicNode.GetType().ToString(), tempNodeIdB));
                            }
                        }
                    }
                    else
                    {
                        // Every leaf triggers mEndAc, so a plot with several leaves hooks the exit
                        // action onto each of their end events.
                        tempEvtA.AddTriggeredAction(this.mEndAc);
                    }
                }
            }

            Action.SetFlagThatUsedForFutureAction(-1);
        }

        /// <summary>
        /// Returns the event the node's children should hang off. For an already built node it only
        /// adds the link and returns null. Every other branch records its first action in
        /// nodeIdAndItsFirstAcDic.
        /// </summary>
        Event LinkNode(Event rootEvt, LogicBaseFNode node, int nodeId, Dictionary<int, Action> nodeIdAndItsFirstAcDic)
        {
            Event retEvt;
            Action firstAc;
            if (nodeIdAndItsFirstAcDic.TryGetValue(nodeId, out firstAc))
            {
                rootEvt.AddTriggeredAction(firstAc);
                return null;
            }
            if (node is StartFNode)
            {
                EmptyAction emptyAc = new EmptyAction();
                rootEvt.AddTriggeredAction(emptyAc);
                retEvt = emptyAc.GetEndEvent();
                nodeIdAndItsFirstAcDic.Add(nodeId, emptyAc);
            }
            else if (node is InitNode)
            {
                InitNode initNode = node as InitNode;
                EmptyAction emptyAc = new EmptyAction();
                EmptyAction comboAc = new EmptyAction();

                // The InitNode sets values for the whole story line: base fight spot, say-tip time
                // factor and the running flag.
                this.mBaseFightSpotIdx = initNode.initPos;
                this.mSayTipTimeFactor = initNode.sayTipTimeFactor;
                this.runningAfterPlot = initNode.initRun;

                // The exit action takes its fade and lightmap/skybox settings from the InitNode.
                EnterOrExitStoryLineAction startStoryLinkAct = this.mEndAc as EnterOrExitStoryLineAction;
                startStoryLinkAct.fadeDown = initNode.fadeWhenEnd;

                startStoryLinkAct.willChangeLightMap = initNode.willChangeLightMap;
                startStoryLinkAct.destLightMapIdx = initNode.destLightMapIdx;
                startStoryLinkAct.destSkyBoxName = initNode.destSkyBoxName;

                rootEvt.AddTriggeredAction(emptyAc);
                nodeIdAndItsFirstAcDic.Add(nodeId, emptyAc);

                RoleID role;
                int actorId;
                MoveRoleAction moveRoleAc;
                ChangeRoleRotationAction rotAc;
                // For each role: an instant move, then an instant rotation, then the Idle
                // animation. Each Idle's start event triggers comboAc, and so does the camera's
                // end event. comboAc's end is what the children link to.
                foreach (RolePosNode rolePosNode in initNode.targetList)
                {
                    role = this.GetRoleID(rolePosNode.id);
                    actorId = this.GetActorId(role);
                    moveRoleAc = new MoveRoleAction();
                    moveRoleAc.actorId = actorId;
                    moveRoleAc.moveRoleMode = MoveRoleMode.Instant;
                    moveRoleAc.fightSpotIdx = this.mBaseFightSpotIdx;
                    switch (rolePosNode.posMode)
                    {
                        case RolePosNode.PosMode.BattlePos:
                            moveRoleAc.posMode = RolePosMode.BattlePos;
                            moveRoleAc.battlePos = this.GetBattlePos(rolePosNode.battlePos);
                            break;
                        case RolePosNode.PosMode.WorldPos:
                            moveRoleAc.posMode = RolePosMode.WorldPos;
                            moveRoleAc.worldPos = rolePosNode.worldPos;
                            break;
                    }
                    emptyAc.GetEndEvent().AddTriggeredAction(moveRoleAc);

                    rotAc = new ChangeRoleRotationAction();
                    rotAc.actorId = actorId;
                    rotAc.angle = rolePosNode.angle;
                    rotAc.isInstant = true;
                    moveRoleAc.GetEndEvent().AddTriggeredAction(rotAc);

                    UnLoopAnimAction onFieldLoopAnimAc = new UnLoopAnimAction();
                    onFieldLoopAnimAc.actorId = actorId;
                    onFieldLoopAnimAc.anim = "Idle";
                    onFieldLoopAnimAc.isCross = false;
                    rotAc.GetEndEvent().AddTriggeredAction(onFieldLoopAnimAc);

                    onFieldLoopAnimAc.GetStartEvent().AddTriggeredAction(comboAc);
                }

                // The camera prefab is loaded while the tree is built, not when the action runs.
                // It is cached by id.
                StoryCamDataMgr.Instance.Load(initNode.cameraResID);
                ExecuteStoryCameraAction storyCamAc = new ExecuteStoryCameraAction();
                storyCamAc.camResId = initNode.cameraResID;
                // The camera action resolves plot role ids through this story line's mapping.
                storyCamAc.getActorIdFromOrgRoleIdDel = this.GetActorIdFromOrgRoleId;
                emptyAc.GetEndEvent().AddTriggeredAction(storyCamAc);
                storyCamAc.GetEndEvent().AddTriggeredAction(comboAc);

                retEvt = comboAc.GetEndEvent();
            }
            else if (node is TipsNode)
            {
                TipsNode tipsNode = node as TipsNode;
                RoleID role = this.GetRoleID(tipsNode.id);

                int actorId = this.GetActorId(role);

                ShowSayTipAction sayTipAc = new ShowSayTipAction();
                sayTipAc.actorId = actorId;
                sayTipAc.text = Game.GetLanguageByKey(tipsNode.lanID);
                // The display time is twice showTime; for example, 1.5 becomes 3. Children follow
                // the show-finish event rather than the action's end event.
                sayTipAc.timeSpan = tipsNode.showTime * 2f;
                rootEvt.AddTriggeredAction(sayTipAc);
                retEvt = sayTipAc.GetShowFinishEvent();
                nodeIdAndItsFirstAcDic.Add(nodeId, sayTipAc);
            }
            else if (node is AnimationNode)
            {
                AnimationNode ttNode = node as AnimationNode;
                RoleID role = this.GetRoleID(ttNode.id);
                int actorId = this.GetActorId(role);

                UnLoopAnimAction unLoopAnimAc = new UnLoopAnimAction();
                unLoopAnimAc.actorId = actorId;
                unLoopAnimAc.anim = ttNode.anim;
                // The role returns to Idle after the one-shot animation.
                unLoopAnimAc.willPlayAnimAfterUnLoopAnimFinish = true;
                unLoopAnimAc.animThatPlayAfterUnLoopAnimFinish = "Idle";
                rootEvt.AddTriggeredAction(unLoopAnimAc);

                retEvt = unLoopAnimAc.GetEndEvent();
                nodeIdAndItsFirstAcDic.Add(nodeId, unLoopAnimAc);
            }
            else if (node is MoveNode)
            {
                MoveNode moveNode = node as MoveNode;
                RoleID role = this.GetRoleID(moveNode.id);
                int actorId = this.GetActorId(role);

                MoveRoleAction moveActorAc = new MoveRoleAction();
                moveActorAc.actorId = actorId;
                // battlePos and worldPos are both filled whatever the posMode. Values that match
                // no case in the switches below keep their defaults.
                moveActorAc.battlePos = this.GetBattlePos(moveNode.battlePos);

                moveActorAc.fightSpotIdx = this.mBaseFightSpotIdx;

                switch (moveNode.moveMode)
                {
                    case MoveNode.MoveMode.Flash:
                        moveActorAc.moveRoleMode = MoveRoleMode.Instant;
                        break;
                    case MoveNode.MoveMode.Run:
                        moveActorAc.moveRoleMode = MoveRoleMode.Run;
                        break;
                }
                switch (moveNode.posMode)
                {
                    case MoveNode.PosMode.BattlePos:
                        moveActorAc.posMode = RolePosMode.BattlePos;
                        break;
                    case MoveNode.PosMode.WorldPos:
                        moveActorAc.posMode = RolePosMode.WorldPos;
                        break;
                }
                moveActorAc.speed = moveNode.speed;
                moveActorAc.worldPos = moveNode.worldPos;

                rootEvt.AddTriggeredAction(moveActorAc);
                retEvt = moveActorAc.GetEndEvent();
                nodeIdAndItsFirstAcDic.Add(nodeId, moveActorAc);
            }
            else if (node is RotationNode)
            {
                RotationNode rotNode = node as RotationNode;
                RoleID role = this.GetRoleID(rotNode.id);
                int actorId = this.GetActorId(role);

                ChangeRoleRotationAction changeRotAc = new ChangeRoleRotationAction();
                changeRotAc.actorId = actorId;
                changeRotAc.angle = rotNode.angle;
                // A node that is not smooth rotates instantly.
                changeRotAc.isInstant = !rotNode.smooth;
                rootEvt.AddTriggeredAction(changeRotAc);

                retEvt = changeRotAc.GetEndEvent();
                nodeIdAndItsFirstAcDic.Add(nodeId, changeRotAc);
            }
            else if (node is TimeDelayNode)
            {
                TimeDelayNode ttNode = node as TimeDelayNode;
                DelayAction delayAc = new DelayAction(ttNode.delayTime);
                rootEvt.AddTriggeredAction(delayAc);

                retEvt = delayAc.GetEndEvent();
                nodeIdAndItsFirstAcDic.Add(nodeId, delayAc);
            }
            else if (node is CameraNode)
            {
                CameraNode ttNode = node as CameraNode;
                StoryCamDataMgr.Instance.Load(ttNode.cameraResID);
                ExecuteStoryCameraAction storyCamAc = new ExecuteStoryCameraAction();
                storyCamAc.camResId = ttNode.cameraResID;
                storyCamAc.getActorIdFromOrgRoleIdDel = this.GetActorIdFromOrgRoleId;
                rootEvt.AddTriggeredAction(storyCamAc);

                retEvt = storyCamAc.GetEndEvent();
                nodeIdAndItsFirstAcDic.Add(nodeId, storyCamAc);
            }
            else if (node is EffectNode)
            {
                EffectNode effNode = node as EffectNode;
                RoleID roleId = this.GetRoleID(effNode.personID);
                int actorId = this.GetActorId(roleId);
                Action effectFirstAc;
                retEvt = this.CreateEffectActionTree(rootEvt, effNode.effectName, actorId, effNode.worldPos, out effectFirstAc);
                BattlePlayer.RecordEffectAssetId(effNode.effectName);
                // Each effect name is recorded with BattlePlayer on every occurrence, but is added
                // to effectIdDic only once.
                if (!this.effectIdDic.ContainsKey(effNode.effectName))
                {
                    this.effectIdDic.Add(effNode.effectName, 0);
                }
                nodeIdAndItsFirstAcDic.Add(nodeId, effectFirstAc);
            }
            else if (node is StopEffectNode)
            {
                StopEffectNode stopStoryEffectNode = node as StopEffectNode;
                RoleID roleId = this.GetRoleID(stopStoryEffectNode.personID);
                int actorId = this.GetActorId(roleId);
                Action stopFirstAc;
                retEvt = this.CreateStopActorEffectActionTree(rootEvt, actorId, stopStoryEffectNode.actorEffectId, out stopFirstAc);
                nodeIdAndItsFirstAcDic.Add(nodeId, stopFirstAc);
            }
            else if (node is ChangeScreenNode)
            {
                ChangeScreenNode ttNode = node as ChangeScreenNode;
                MakeCameraFadeAction fadeAc = new MakeCameraFadeAction();
                fadeAc.fadeToDark = ttNode.toBlack;
                fadeAc.fadeTime = ttNode.durTime;
                fadeAc.effectByTimeScale = false;
                rootEvt.AddTriggeredAction(fadeAc);

                retEvt = fadeAc.GetEndEvent();
                nodeIdAndItsFirstAcDic.Add(nodeId, fadeAc);
            }
            else if (node is ChangeLightMapNode)
            {
                ChangeLightMapNode ttNode = node as ChangeLightMapNode;
                ChangeLightMapAction changeLightMapAc = new ChangeLightMapAction();
                changeLightMapAc.lightMapIndex = ttNode.lightMapIndex;
                changeLightMapAc.skyBoxName = ttNode.skyBoxName;
                rootEvt.AddTriggeredAction(changeLightMapAc);

                retEvt = changeLightMapAc.GetEndEvent();
                nodeIdAndItsFirstAcDic.Add(nodeId, changeLightMapAc);
            }
            else if (node is BkgMusicNode)
            {
                BkgMusicNode ttNode = node as BkgMusicNode;
                PlayBkgMusicAction playBkgMusicAc = new PlayBkgMusicAction();
                playBkgMusicAc.musicId = ttNode.musicId;
                // Background music and plot sounds share soundIdDic.
                if (!this.soundIdDic.ContainsKey(ttNode.musicId))
                {
                    this.soundIdDic.Add(ttNode.musicId, 0);
                }
                rootEvt.AddTriggeredAction(playBkgMusicAc);

                retEvt = playBkgMusicAc.GetEndEvent();
                nodeIdAndItsFirstAcDic.Add(nodeId, playBkgMusicAc);
            }
            else if (node is SoundNode)
            {
                SoundNode ttNode = node as SoundNode;
                PlayPlotSoundAction playPlotSoundAc = new PlayPlotSoundAction();
                playPlotSoundAc.soundId = ttNode.soundId;
                playPlotSoundAc.is3D = ttNode.is3D;
                playPlotSoundAc.volume = ttNode.volume;
                playPlotSoundAc.channel = ttNode.channel;
                playPlotSoundAc.delay = ttNode.delay;
                if (!this.soundIdDic.ContainsKey(ttNode.soundId))
                {
                    this.soundIdDic.Add(ttNode.soundId, 0);
                }
                rootEvt.AddTriggeredAction(playPlotSoundAc);

                retEvt = playPlotSoundAc.GetEndEvent();
                nodeIdAndItsFirstAcDic.Add(nodeId, playPlotSoundAc);
            }
            else
            {
                // An unknown node type logs an error and becomes an empty action, so its children
                // still get linked.
                Debug.LogError("有剧情节点不识别");
                EmptyAction emptyAc = new EmptyAction();
                rootEvt.AddTriggeredAction(emptyAc);
                retEvt = emptyAc.GetEndEvent();
                nodeIdAndItsFirstAcDic.Add(nodeId, emptyAc);
            }

            return retEvt;
        }

        /// <summary>
        /// Builds an empty first action. From its end it triggers the effect's sound, a finish
        /// action, and each sub-effect delayed by its triggerTime. Every sub-effect's end also
        /// triggers the finish action, whose end event is returned. A missing config throws with
        /// the effect id as the message, which AnalysisOnePlot then wraps.
        /// </summary>
        protected Event CreateEffectActionTree(Event rootEvt, string actorEffectId, int actorId, UnityEngine.Vector3 destPos, out Action firstAc)
        {
            firstAc = new EmptyAction();
            rootEvt.AddTriggeredAction(firstAc);

            PlayEffectSoundAction soundAc = new PlayEffectSoundAction();
            soundAc.bigEffectId = actorEffectId;
            firstAc.GetEndEvent().AddTriggeredAction(soundAc);

            EmptyAction finishEmptyAc = new EmptyAction();
            firstAc.GetEndEvent().AddTriggeredAction(finishEmptyAc);

            ActorEffectCfg actorEffectCfg = ActorEffectCfgMgr.Instance.GetActorEffectCfg(actorEffectId);
            if (actorEffectCfg == null)
            {
                throw new UnityException(actorEffectId);
            }
            ActorEffectCfg.SubEffectInfo[] infoArr = actorEffectCfg.subEffectInfoArr;
            EffectAction effectAc;
            foreach(ActorEffectCfg.SubEffectInfo info in infoArr)
            {
                effectAc = new EffectAction();
                effectAc.effectId = info.subEffectAssetId;
                effectAc.battleEffectInfo.onlyRunOneInOneActor = false;
                effectAc.battleEffectInfo.actorId = actorId;
                effectAc.battleEffectInfo.useDestPos = true;
                effectAc.battleEffectInfo.destPos = destPos;
                effectAc.battleEffectInfo.rotAngleWhenSceneEffect = 0;
                effectAc.battleEffectInfo.effectStartCfg = info.effectStartConfig;
                effectAc.battleEffectInfo.effectDestCfg = info.effectDestConfig;
                firstAc.GetEndEvent().AddTriggeredAction(effectAc, info.effectStartConfig.triggerTime, true);
                effectAc.GetEndEvent().AddTriggeredAction(finishEmptyAc);
            }

            return finishEmptyAc.GetEndEvent();
        }

        protected Event CreateStopActorEffectActionTree(Event rootEvt, int actorId, string actorEffectId, out Action firstAc)
        {
            // One StopEffectAction per sub-effect, all hung off the first action's end. The same
            // event is returned, so children start together with the stops rather than after them.
            firstAc = new EmptyAction();
            rootEvt.AddTriggeredAction(firstAc);

            ActorEffectCfg actorEffectCfg = ActorEffectCfgMgr.Instance.GetActorEffectCfg(actorEffectId);
            ActorEffectCfg.SubEffectInfo[] infoArr = actorEffectCfg.subEffectInfoArr;

            StopEffectAction stopEffectAc;
            foreach (ActorEffectCfg.SubEffectInfo info in infoArr)
            {
                stopEffectAc = new StopEffectAction();
                stopEffectAc.actorId = actorId;
                stopEffectAc.effectId = info.subEffectAssetId;
                firstAc.GetEndEvent().AddTriggeredAction(stopEffectAc);
            }

            return firstAc.GetEndEvent();
        }

        Event CreatePlaceBattleActorActions(Event rootEvt, OnePlot onePlot)
        {
            return null;
        }

        /// <summary>
        /// Passed as a delegate to camera actions.
        /// </summary>
        int GetActorIdFromOrgRoleId(SanGuo.Plot.RoleID orgRoleId)
        {
            RoleID roleId = this.GetRoleID(orgRoleId);
            return this.GetActorId(roleId);
        }
        int GetActorId(RoleID roleId)
        {
            int actorId;
            switch (roleId.mode)
            {
                case RoleID.Mode.Battle:
                    ReportBattlePos reportBattlePos;
                    // Own-camp roles are looked up in report 0, and other camps in mReportIdx. A
                    // missing entry throws.
                    if (roleId.battlePos.camp == Camp.Self)
                    {
                        reportBattlePos = this.mReportBattlePosHashArr.GetReportBattlePos(0,
                            roleId.battlePos.camp, roleId.battlePos.gridNumber);
                    }
                    else
                    {
                        reportBattlePos = this.mReportBattlePosHashArr.GetReportBattlePos(this.mReportIdx,
                            roleId.battlePos.camp, roleId.battlePos.gridNumber);
                    }
                    if (reportBattlePos == null)
                    {
                        throw new UnityException("wrong!");
                    }
                    actorId = reportBattlePos.actorId;
                    break;
                case RoleID.Mode.Extern:
                    actorId = roleId.newExternId;
                    break;
                default:
                    throw new UnityException("wrong!");
            }

            return actorId;
        }

        RoleID GetRoleID(SanGuo.Plot.RoleID orgRoleId)
        {
            RoleID roleId = new RoleID();

            switch (orgRoleId.mode)
            {
                case SanGuo.Plot.RoleID.Mode.Battle:
                    roleId.mode = RoleID.Mode.Battle;
                    roleId.battlePos = this.GetBattlePos(orgRoleId.battlePos);
                    break;
                case SanGuo.Plot.RoleID.Mode.Extern:
                    roleId.mode = RoleID.Mode.Extern;
                    roleId.oldExternId = orgRoleId.externID;
                    // Extern id 0 stands for the main actor, and a role seen before reuses its
                    // mapping. Otherwise the old id is kept unless a battle actor already has it,
                    // in which case random ids from Util.rand.Next(10000, 15000) are drawn until
                    // one is free. For example, extern 3 with battle actor 3 gets something like
                    // 12017. The new pair is stored in both maps.
                    if (0 == orgRoleId.externID)
                    {
                        roleId.newExternId = this.mMainActorId;
                    }
                    else if (this.mStoryLineOldAndNewExternIdDic.ContainsKey(roleId.oldExternId))
                    {
                        roleId.newExternId = this.mStoryLineOldAndNewExternIdDic[roleId.oldExternId];
                    }
                    else
                    {
                        roleId.newExternId = roleId.oldExternId;
                        while (this.mBattleActorIdDic.ContainsKey(roleId.newExternId))
                        {
                            roleId.newExternId = Util.rand.Next(10000, 15000);
                        }
                        this.storyLineNewAndOldExternIdDic.Add(roleId.newExternId, roleId.oldExternId);
                        this.mStoryLineOldAndNewExternIdDic.Add(roleId.oldExternId, roleId.newExternId);
                    }
                    break;
            }

            return roleId;
        }

        BattlePos GetBattlePos(SanGuo.Plot.BattlePos orgBattlePos)
        {
            BattlePos battlePos = new BattlePos();
            // A camp outside Self and Enemy leaves the default value, and gridIndex is copied
            // unchanged as gridNumber.
            switch (orgBattlePos.camp)
            {
                case SanGuo.Plot.BattlePos.Camp.Self:
                    battlePos.camp = Camp.Self;
                    break;
                case SanGuo.Plot.BattlePos.Camp.Enemy:
                    battlePos.camp = Camp.Enemy;
                    break;
            }
            battlePos.gridNumber = orgBattlePos.gridIndex;
            return battlePos;
        }
    }
}
