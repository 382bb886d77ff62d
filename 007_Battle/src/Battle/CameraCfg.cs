/*
 * Turns the CameraSegmentCfg components under this GameObject into a tree of camera actions, then
 * hands out fresh copies of that tree. CreateActionTreeTemplate must run first. It indexes
 * segments by start event, starts the tree at one EmptyAction per qualifying global event, and
 * walks trigger links depth-first, attaching each segment's action to the end event of the action
 * that triggers it. CreateCameraMoveAnimActionTree merges runs of position segments into one
 * ChangeCameraPositionAction. CloneAllAction then copies the template into new action objects,
 * rebuilds the end-event descriptors and sorts the copied camera actions by type. The getters
 * return these copies, which the next CloneAllAction clears and refills.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Battle
{
    public class CameraCfg : MonoBehaviour
    {
        /// <summary>
        /// Copied into every exit-special-mode action built by CreateActionTreeTemplate, as its
        /// transparentMarkId.
        /// </summary>
        public int transparentMaskId;

        /// <summary>
        /// Every CameraSegmentCfg on this object or its children, inactive ones included;
        /// CollectData rebuilds it.
        /// </summary>
        private List<CameraSegmentCfg> mCamSegmentCfgList;
        /// <summary>
        /// Template roots, one EmptyAction per integer value of a global start event; root segments
        /// starting on that event hang off its end event.
        /// </summary>
        private Dictionary<int, EmptyAction> mRootEmptyAcDic;
        /// <summary>
        /// Root copies made by CloneAllAction under the same keys as the template roots;
        /// GetRootEmptyAcDic exposes this, not the template.
        /// </summary>
        private Dictionary<int, EmptyAction> mClonedRootEmptyDic = new Dictionary<int, EmptyAction>();

        /// <summary>
        /// Template end events paired with the global event info they stand for; CloneAllAction
        /// accepts at most one entry per owning action.
        /// </summary>
        private List<EventDesc> mEndEvtDescList;
        private List<EventDesc> mClonedEndEvtDescList = new List<EventDesc>();

        /// <summary>
        /// Copied actions of each camera type, collected by CloneAllAction; each clone clears and
        /// refills the same list objects, so a list obtained earlier shows the newest copies.
        /// </summary>
        private List<ChangeCameraFocusAction> mChangeCamFocusAcList = new List<ChangeCameraFocusAction>();
        private List<ChangeCameraPositionAction> mChangeCamPosAcList = new List<ChangeCameraPositionAction>();
        private List<ChangeCameraTraceAction> mChangeCamTraceAcList = new List<ChangeCameraTraceAction>();
        private List<EnterOrExitCameraSpecialModeAction> mExitCamAcList = new List<EnterOrExitCameraSpecialModeAction>();

        public Dictionary<int, EmptyAction> GetRootEmptyAcDic()
        {
            return mClonedRootEmptyDic;
        }

        /// <summary>
        /// Deep-copies the template tree, reading mRootEmptyAcDic and mEndEvtDescList, so
        /// CreateActionTreeTemplate must have run. Each known action class has its own branch that
        /// creates a new object and copies its settings; an unknown class throws, so any new action
        /// type the template can produce needs a branch here as well.
        /// </summary>
        public void CloneAllAction()
        {
            // All outputs are reset first, so copies from an earlier call are no longer reachable
            // through the getters.
            mClonedRootEmptyDic.Clear();
            mClonedEndEvtDescList.Clear();
            mChangeCamFocusAcList.Clear();
            mChangeCamPosAcList.Clear();
            mChangeCamTraceAcList.Clear();
            mExitCamAcList.Clear();

            // Maps an original action's Id to the descriptor on its end event, so the copy of that
            // action can be given a matching descriptor.
            Dictionary<int, EventDesc> actionId2EvtDic = new Dictionary<int, EventDesc>();

            // Two stacks kept in lockstep: every push onto one is matched by a push onto the
            // other, so each pair of pops yields an original and its copy.
            Stack<Action> orgActStack = new Stack<Action>();
            Stack<Action> cloneActStack = new Stack<Action>();

            // Each template root gets a fresh EmptyAction under the same key, seeding both stacks.
            foreach (KeyValuePair<int, EmptyAction> kvp in mRootEmptyAcDic) {
                EmptyAction emptyAction = new EmptyAction();
                mClonedRootEmptyDic.Add(kvp.Key, emptyAction);
                cloneActStack.Push(emptyAction);
                orgActStack.Push(kvp.Value);
            }

            // Only one descriptor per owning action fits in this map, so a duplicate owner Id
            // throws; for example, a segment listing two global trigger events records two
            // descriptors on one action's end event and stops the clone here.
            foreach (EventDesc evtDesc in mEndEvtDescList) {
                if (!actionId2EvtDic.ContainsKey(evtDesc.evt.ownerAction.Id)) {
                    actionId2EvtDic.Add(evtDesc.evt.ownerAction.Id, evtDesc);
                } else {
                    throw new UnityException("Wrong!");
                }
            }


            while (orgActStack.Count > 0) {
                Action org_act = orgActStack.Pop();
                Action clone_act = cloneActStack.Pop();

                EventDesc endEvtDesc;
                // The copy's own end event gets a descriptor holding a cloned EventInfo, so copied
                // descriptors do not share EventInfo objects with the template.
                if (actionId2EvtDic.TryGetValue(org_act.Id, out endEvtDesc)) {
                    mClonedEndEvtDescList.Add(new EventDesc(clone_act.GetEndEvent(), endEvtDesc.evtInfo.Clone()));
                }

                // Sorting uses the copy just popped; roots are EmptyActions and never land in
                // these lists, and delay, fade and time-scale copies are not collected.
                if (clone_act is ChangeCameraFocusAction) {
                    mChangeCamFocusAcList.Add(clone_act as ChangeCameraFocusAction);
                } else if (clone_act is ChangeCameraPositionAction) {
                    mChangeCamPosAcList.Add(clone_act as ChangeCameraPositionAction);
                } else if (clone_act is ChangeCameraTraceAction) {
                    mChangeCamTraceAcList.Add(clone_act as ChangeCameraTraceAction);
                } else if (clone_act is EnterOrExitCameraSpecialModeAction) {
                    mExitCamAcList.Add(clone_act as EnterOrExitCameraSpecialModeAction);
                }

                // A child's start delay stands in the list as a DelayAction node (Event.AddTriggeredAction),
                // which is copied below with its time, so the copies start as late as the template's.
                List<Action> ac_nodes = org_act.GetEndEvent().triggeredActionList;
                // Children are copied in list order and added to the copy's end event in that same
                // order, so both triggered lists line up index by index.
                for (int i = 0; i < ac_nodes.Count; i++) {
                    Action ac_node = ac_nodes[i];
                    orgActStack.Push(ac_node);
                    if (ac_node is EmptyAction) {
                        EmptyAction clonedEmptyAction = new EmptyAction();
                        clone_act.GetEndEvent().AddTriggeredAction(clonedEmptyAction);
                        cloneActStack.Push(clonedEmptyAction);
                    } else if (ac_node is DelayAction) {
                        DelayAction srcDelayAction = ac_node as DelayAction;
                        DelayAction clonedDelayAction = new DelayAction(srcDelayAction.delayTime);
                        clonedDelayAction.effectByTimeScale = srcDelayAction.effectByTimeScale;
                        clone_act.GetEndEvent().AddTriggeredAction(clonedDelayAction);
                        cloneActStack.Push(clonedDelayAction);
                    } else if (ac_node is ChangeCameraFocusAction) {
                        ChangeCameraFocusAction srcFocusAction = ac_node as ChangeCameraFocusAction;

                        ChangeCameraFocusAction clonedFocusAction = new ChangeCameraFocusAction();
                        clonedFocusAction.isInstant = srcFocusAction.isInstant;
                        clonedFocusAction.changeTime = srcFocusAction.changeTime;
                        clonedFocusAction.changeMode = srcFocusAction.changeMode;
                        clonedFocusAction.cameraFocusEntity = srcFocusAction.cameraFocusEntity;
                        clonedFocusAction.dummyPoint = srcFocusAction.dummyPoint;
                        clonedFocusAction.heightOffset = srcFocusAction.heightOffset;
                        // Ids are added one by one into the copy's own focusActorIdList instead of
                        // assigning the source list.
                        foreach (int id in srcFocusAction.focusActorIdList) {
                            clonedFocusAction.focusActorIdList.Add(id);
                        }
                        clone_act.GetEndEvent().AddTriggeredAction(clonedFocusAction);
                        cloneActStack.Push(clonedFocusAction);
                    } else if (ac_node is ChangeCameraPositionAction) {
                        ChangeCameraPositionAction srcPosAction = ac_node as ChangeCameraPositionAction;

                        ChangeCameraPositionAction clonedPosAction = new ChangeCameraPositionAction();
                        foreach (RelativeAnimCurvePos relPos in srcPosAction.relativePosList) {
                            clonedPosAction.relativePosList.Add(relPos.Clone());
                        }
                        clone_act.GetEndEvent().AddTriggeredAction(clonedPosAction);
                        cloneActStack.Push(clonedPosAction);
                    } else if (ac_node is ChangeCameraTraceAction) {
                        ChangeCameraTraceAction srcTraceAction = ac_node as ChangeCameraTraceAction;

                        ChangeCameraTraceAction clonedTraceAction = new ChangeCameraTraceAction();
                        clonedTraceAction.camTraceEnt = srcTraceAction.camTraceEnt;
                        clonedTraceAction.traceBip = srcTraceAction.traceBip;
                        clonedTraceAction.traceActorId = srcTraceAction.traceActorId;
                        clone_act.GetEndEvent().AddTriggeredAction(clonedTraceAction);
                        cloneActStack.Push(clonedTraceAction);
                    } else if (ac_node is EnterOrExitCameraSpecialModeAction) {
                        EnterOrExitCameraSpecialModeAction srcEnterOrExitAction = ac_node as EnterOrExitCameraSpecialModeAction;
                        EnterOrExitCameraSpecialModeAction clonedEnterOrExitAction = srcEnterOrExitAction.Clone();
                        clone_act.GetEndEvent().AddTriggeredAction(clonedEnterOrExitAction);
                        cloneActStack.Push(clonedEnterOrExitAction);
                    } else if (ac_node is MakeCameraFadeAction) {
                        MakeCameraFadeAction srcFadeAction = ac_node as MakeCameraFadeAction;

                        MakeCameraFadeAction clonedFadeAction = new MakeCameraFadeAction();
                        clonedFadeAction.effectByTimeScale = srcFadeAction.effectByTimeScale;
                        clonedFadeAction.fadeToDark = srcFadeAction.fadeToDark;
                        clonedFadeAction.fadeTime = srcFadeAction.fadeTime;
                        clone_act.GetEndEvent().AddTriggeredAction(clonedFadeAction);
                        cloneActStack.Push(clonedFadeAction);
                    } else if (ac_node is ChangeTimeScaleAction) {
                        ChangeTimeScaleAction srcChangeTimeScaleAction = ac_node as ChangeTimeScaleAction;

                        ChangeTimeScaleAction clonedChangeTimeScaleAction = new ChangeTimeScaleAction();
                        clonedChangeTimeScaleAction.changeTimeScaleMode = srcChangeTimeScaleAction.changeTimeScaleMode;
                        clonedChangeTimeScaleAction.timeScale = srcChangeTimeScaleAction.timeScale;
                        clonedChangeTimeScaleAction.multiple = srcChangeTimeScaleAction.multiple;
                        clone_act.GetEndEvent().AddTriggeredAction(clonedChangeTimeScaleAction);
                        cloneActStack.Push(clonedChangeTimeScaleAction);
                    } else {
                        // Hit by any action class without a branch above; the clone stops midway
                        // with the output collections partly filled.
                        throw new UnityException("Unknow Type!!!");
                    }
                }
            }
        }

        public List<ChangeCameraFocusAction> GetChangeCamFocusActionList()
        {
            return mChangeCamFocusAcList;
        }

        public List<ChangeCameraPositionAction> GetChangeCamPositionActionList()
        {
            return mChangeCamPosAcList;
        }

        public List<ChangeCameraTraceAction> GetChangeCamTraceActionList()
        {
            return mChangeCamTraceAcList;
        }

        public List<EnterOrExitCameraSpecialModeAction> GetExitCamActionList()
        {
            return mExitCamAcList;
        }

        public List<EventDesc> GetEndEvtDescList()
        {
            return mClonedEndEvtDescList;
        }

        /// <summary>
        /// Segments grouped by start event: global events keyed by their integer value, user events
        /// by their name string. Filled in CreateActionTreeTemplate and consulted each time a
        /// trigger event is followed.
        /// </summary>
        private Dictionary<int, List<CameraSegmentCfg>> mStartGlobalEvtSegmentListDic = new Dictionary<int, List<CameraSegmentCfg>>();
        private Dictionary<string, List<CameraSegmentCfg>> mStartUserEvtSegmentListDic = new Dictionary<string, List<CameraSegmentCfg>>();

        /// <summary>
        /// Appends to the list for key and creates it on first use, so segments sharing a start
        /// event keep the order in which they were found.
        /// </summary>
        private void AddToDic<T>(Dictionary<T, List<CameraSegmentCfg>> dic, T key, CameraSegmentCfg camSegmentCfg)
        {
            List<CameraSegmentCfg> trueList;
            if (dic.TryGetValue(key, out trueList)) {
                trueList.Add(camSegmentCfg);
            } else {
                trueList = new List<CameraSegmentCfg>();
                trueList.Add(camSegmentCfg);
                dic.Add(key, trueList);
            }
        }

        /// <summary>
        /// Fills mCamSegmentCfgList and clears every segment's isLinked, so the build that follows
        /// starts with all segments unlinked.
        /// </summary>
        private void CollectData()
        {
            mCamSegmentCfgList = new List<CameraSegmentCfg>();
            // Passing true includes inactive children; the search also covers this GameObject
            // itself.
            CameraSegmentCfg[] allSegmentCfgArr = this.gameObject.GetComponentsInChildren<CameraSegmentCfg>(true);
            mCamSegmentCfgList.AddRange(allSegmentCfgArr);

            foreach (CameraSegmentCfg segmentCfg in mCamSegmentCfgList) {
                segmentCfg.isLinked = false;
            }
        }

        /// <summary>
        /// Pairs an Event in the action tree with the EventInfo naming the event it corresponds to.
        /// </summary>
        public class EventDesc
        {
            public Event evt;
            public CameraSegmentCfg.EventInfo evtInfo;

            public EventDesc(Event p_evt, CameraSegmentCfg.EventInfo p_evtInfo)
            {
                evt = p_evt;
                evtInfo = p_evtInfo;
            }
        }

        /// <summary>
        /// Builds the template tree. A segment is reached only as a root or through a trigger link;
        /// a segment whose start event neither qualifies as a root nor is fired by a linked
        /// segment's trigger produces no action.
        /// </summary>
        public void CreateActionTreeTemplate()
        {
            // The flag stays at 100 while template actions are created, is switched to -1 around
            // the exit-mode action, and is set to -1 at the end.
            Action.SetFlagThatUsedForFutureAction(100);
            CollectData();
            mRootEmptyAcDic = new Dictionary<int, EmptyAction>();
            mEndEvtDescList = new List<EventDesc>();

            CameraSegmentCfg curSegmentCfg;
            for (int i = 0; i < mCamSegmentCfgList.Count; ++i) {
                curSegmentCfg = mCamSegmentCfgList[i];
                // Only global and user-defined start events are indexed; segments with any other
                // mode are never found through trigger links.
                switch (curSegmentCfg.startEvtInfo.eventMode) {
                    case EventMode.GlobalEvent:
                        AddToDic<int>(mStartGlobalEvtSegmentListDic, (int)curSegmentCfg.startEvtInfo.globalEvent, curSegmentCfg);
                        break;

                    case EventMode.UserDefineEvent:
                        AddToDic<string>(mStartUserEvtSegmentListDic, curSegmentCfg.startEvtInfo.userDefineEvent, curSegmentCfg);
                        break;
                }
            }

            // A segment becomes a root only when its start is a global event whose integer value
            // is one of these keys.
            Dictionary<int, GlobalEvent> cameraGEvent_angleActionStepGEvent = new Dictionary<int, GlobalEvent>()
            {
                { 50, GlobalEvent.BeforeAttackAnimation1 },
                { 60, GlobalEvent.BeforeAttackAnimation2 },

                { 30, GlobalEvent.BeforeAttackMove1 },
                { 40, GlobalEvent.BeforeAttackMove2 },

                { 90, GlobalEvent.BeforeNextRound1 },
                { 100, GlobalEvent.BeforeNextRound2 },

                { 110, GlobalEvent.BeforeSendBullet1 },
                { 120, GlobalEvent.BeforeSendBullet2 },

                { 62, GlobalEvent.BeforeHitEffectStart1 },
                { 63, GlobalEvent.BeforeHitEffectStart2 },
                { 65, GlobalEvent.LastHitTime },

                { 70, GlobalEvent.BeforeReturn1 },
                { 80, GlobalEvent.BeforeReturn2 },

                { 10, GlobalEvent.BeforeStartAction1 },
                { 20, GlobalEvent.BeforeStartAction2 },
            };

            List<CameraSegmentCfg> tmpCamSegmentCfgList = new List<CameraSegmentCfg>();
            foreach (CameraSegmentCfg camSegmentCfg in mCamSegmentCfgList) {
                if (camSegmentCfg.startEvtInfo.eventMode == EventMode.GlobalEvent
                    && cameraGEvent_angleActionStepGEvent.ContainsKey((int)camSegmentCfg.startEvtInfo.globalEvent)) {
                    tmpCamSegmentCfgList.Add(camSegmentCfg);
                }
            }

            // Parallel stacks: each entry pairs a segment with the Event its action must be
            // attached to.
            Stack<CameraSegmentCfg> camSegmentCfgStack = new Stack<CameraSegmentCfg>();
            Stack<Event> hForkEvtStack = new Stack<Event>();

            for (int i = 0; i < tmpCamSegmentCfgList.Count; ++i) {
                int g_event = (int)tmpCamSegmentCfgList[i].startEvtInfo.globalEvent;
                EmptyAction rootEmptyAction;
                // Root segments with the same global start event share one EmptyAction and all
                // attach to its end event.
                if (!mRootEmptyAcDic.TryGetValue(g_event, out rootEmptyAction)) {
                    rootEmptyAction = new EmptyAction();
                    mRootEmptyAcDic.Add(g_event, rootEmptyAction);
                }
                camSegmentCfgStack.Push(tmpCamSegmentCfgList[i]);
                hForkEvtStack.Push(rootEmptyAction.GetEndEvent());
            }

            // Depth-first build. Popping a segment creates its action on the paired event, then
            // pushes each segment whose start event matches one of its triggers, paired with the
            // event where this action ends.
            while (camSegmentCfgStack.Count > 0) {
                CameraSegmentCfg segmentCfg = camSegmentCfgStack.Pop();
                Event rootEvt = hForkEvtStack.Pop();
                // A segment reached through several links is built only once, under whichever
                // pairing pops first; the stack is last-in first-out, so that is the one pushed
                // last. Position segments already merged into an earlier curve are also skipped
                // here.
                if (segmentCfg.isLinked) {
                    continue;
                }

                Action triggerEvtAction = null;
                // A segment type found neither here nor in the position branch, such as
                // CameraRotateSegmentCfg, creates no action, and its triggers are not followed.
                if (segmentCfg is CameraEmptySegmentCfg
                    || segmentCfg is CameraFocusSegmentCfg
                    || segmentCfg is CameraTraceSegmentCfg
                    || segmentCfg is CameraExitSpecialModeCfg
                    || segmentCfg is CameraFadeSegmentCfg
                    || segmentCfg is CameraScaleTimeSegmentCfg) {

                    if (segmentCfg is CameraFocusSegmentCfg) {
                        CameraFocusSegmentCfg focusSegmentCfg = segmentCfg as CameraFocusSegmentCfg;
                        ChangeCameraFocusAction camFocusAction = new ChangeCameraFocusAction();
                        camFocusAction.isInstant = focusSegmentCfg.isInstant;
                        camFocusAction.changeTime = focusSegmentCfg.changeTime;
                        camFocusAction.changeMode = focusSegmentCfg.changeMode;
                        camFocusAction.cameraFocusEntity = focusSegmentCfg.focusEnt;
                        camFocusAction.dummyPoint = focusSegmentCfg.dummyPoint;
                        camFocusAction.heightOffset = focusSegmentCfg.heightOffset;

                        rootEvt.AddTriggeredAction(camFocusAction, segmentCfg.reletiveStartTime);
                        triggerEvtAction = camFocusAction;
                    } else if (segmentCfg is CameraTraceSegmentCfg) {
                        CameraTraceSegmentCfg traceSegmentCfg = segmentCfg as CameraTraceSegmentCfg;
                        ChangeCameraTraceAction camTraceAction = new ChangeCameraTraceAction();
                        camTraceAction.camTraceEnt = traceSegmentCfg.traceEnt;
                        camTraceAction.traceBip = traceSegmentCfg.traceBip;

                        rootEvt.AddTriggeredAction(camTraceAction, segmentCfg.reletiveStartTime);
                        triggerEvtAction = camTraceAction;
                    } else if (segmentCfg is CameraExitSpecialModeCfg) {
                        Action.SetFlagThatUsedForFutureAction(-1);
                        EnterOrExitCameraSpecialModeAction camExitSpcModeAction = new EnterOrExitCameraSpecialModeAction();
                        camExitSpcModeAction.enter = false;
                        camExitSpcModeAction.transparentMarkId = transparentMaskId;

                        rootEvt.AddTriggeredAction(camExitSpcModeAction, segmentCfg.reletiveStartTime);
                        triggerEvtAction = camExitSpcModeAction;
                        Action.SetFlagThatUsedForFutureAction(100);
                    } else if (segmentCfg is CameraEmptySegmentCfg) {
                        // An empty segment becomes a plain wait. Its DelayAction lasts
                        // reletiveStartTime, ignores time scale and is added without an offset, so
                        // the segments that follow it start when the wait ends.
                        DelayAction emptyAction = new DelayAction(segmentCfg.reletiveStartTime);
                        emptyAction.effectByTimeScale = false;
                        rootEvt.AddTriggeredAction(emptyAction);
                        triggerEvtAction = emptyAction;
                    } else if (segmentCfg is CameraFadeSegmentCfg) {
                        CameraFadeSegmentCfg fadeSegmentCfg = segmentCfg as CameraFadeSegmentCfg;
                        MakeCameraFadeAction fadeAction = new MakeCameraFadeAction();
                        fadeAction.effectByTimeScale = false;
                        fadeAction.fadeToDark = fadeSegmentCfg.fadeToDark;
                        fadeAction.fadeTime = fadeSegmentCfg.fadeTime;
                        rootEvt.AddTriggeredAction(fadeAction, segmentCfg.reletiveStartTime);
                        triggerEvtAction = fadeAction;

                    } else if (segmentCfg is CameraScaleTimeSegmentCfg) {
                        CameraScaleTimeSegmentCfg scaleTimeSegmentCfg = segmentCfg as CameraScaleTimeSegmentCfg;
                        ChangeTimeScaleAction chgTimeScaleAction = new ChangeTimeScaleAction();
                        // Always UseTimeScale mode with the configured scale; multiple keeps
                        // whatever ChangeTimeScaleAction starts with.
                        chgTimeScaleAction.changeTimeScaleMode = ChangeTimeScaleAction.ChangeTimeScaleMode.UseTimeScale;
                        chgTimeScaleAction.timeScale = scaleTimeSegmentCfg.timeScale;
                        rootEvt.AddTriggeredAction(chgTimeScaleAction, segmentCfg.reletiveStartTime);
                        triggerEvtAction = chgTimeScaleAction;
                    } else {
                        throw new UnityException("wrong!");
                    }

                    // Marked after its action exists but before its triggers are followed, so a
                    // trigger chain that leads back to this segment stops here instead of looping.
                    segmentCfg.isLinked = true;

                    // Each trigger entry schedules the segments starting on that event to begin
                    // when this action ends.
                    for (int i = 0; i < segmentCfg.triggerEvtInfoList.Count; ++i) {
                        switch (segmentCfg.triggerEvtInfoList[i].eventMode) {
                            case EventMode.GlobalEvent:
                                List<CameraSegmentCfg> globalSegmentCfgList;
                                if (mStartGlobalEvtSegmentListDic.TryGetValue((int)segmentCfg.triggerEvtInfoList[i].globalEvent, out globalSegmentCfgList)) {
                                    for (int j = 0; j < globalSegmentCfgList.Count; ++j) {
                                        camSegmentCfgStack.Push(globalSegmentCfgList[j]);
                                        hForkEvtStack.Push(triggerEvtAction.GetEndEvent());
                                    }
                                }
                                // Only global triggers become end-event descriptors; user-defined
                                // ones just link follow-on segments. A descriptor is added for
                                // each global trigger even when no segment starts on that event.
                                mEndEvtDescList.Add(new EventDesc(triggerEvtAction.GetEndEvent(), segmentCfg.triggerEvtInfoList[i]));
                                break;

                            case EventMode.UserDefineEvent:
                                List<CameraSegmentCfg> userSegmentCfgList;
                                if (mStartUserEvtSegmentListDic.TryGetValue(segmentCfg.triggerEvtInfoList[i].userDefineEvent, out userSegmentCfgList)) {
                                    for (int j = 0; j < userSegmentCfgList.Count; ++j) {
                                        camSegmentCfgStack.Push(userSegmentCfgList[j]);
                                        hForkEvtStack.Push(triggerEvtAction.GetEndEvent());
                                    }
                                }
                                break;
                        }
                    }
                } else if (segmentCfg is CameraPositionSegmentCfg) {
                    CameraPositionSegmentCfg posSegmentCfg = segmentCfg as CameraPositionSegmentCfg;
                    List<EventDesc> evtDescList = CreateCameraMoveAnimActionTree(rootEvt, segmentCfg.reletiveStartTime, posSegmentCfg);
                    for (int i = 0; i < evtDescList.Count; ++i) {
                        switch (evtDescList[i].evtInfo.eventMode) {
                            case EventMode.GlobalEvent:
                                List<CameraSegmentCfg> globalSegmentCfgList;
                                if (mStartGlobalEvtSegmentListDic.TryGetValue((int)evtDescList[i].evtInfo.globalEvent, out globalSegmentCfgList)) {
                                    for (int j = 0; j < globalSegmentCfgList.Count; ++j) {
                                        camSegmentCfgStack.Push(globalSegmentCfgList[j]);
                                        hForkEvtStack.Push(evtDescList[i].evt);
                                    }
                                }
                                mEndEvtDescList.Add(new EventDesc(evtDescList[i].evt, evtDescList[i].evtInfo));
                                break;

                            case EventMode.UserDefineEvent:
                                List<CameraSegmentCfg> userSegmentCfgList;
                                if (mStartUserEvtSegmentListDic.TryGetValue(evtDescList[i].evtInfo.userDefineEvent, out userSegmentCfgList)) {
                                    for (int j = 0; j < userSegmentCfgList.Count; ++j) {
                                        camSegmentCfgStack.Push(userSegmentCfgList[j]);
                                        hForkEvtStack.Push(evtDescList[i].evt);
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            Action.SetFlagThatUsedForFutureAction(-1);
        }

        /// <summary>
        /// Builds one ChangeCameraPositionAction on rootEvt, starting after delay, whose curve list
        /// holds this segment and every position segment chained after it. It returns one
        /// descriptor per trigger of each merged segment, each tied to a DelayAction that ends
        /// where that segment's part of the curve ends.
        /// </summary>
        private List<EventDesc> CreateCameraMoveAnimActionTree(Event rootEvt, float delay, CameraPositionSegmentCfg camPosSegmentCfg)
        {
            List<EventDesc> eventDescList = new List<EventDesc>();

            ChangeCameraPositionAction camPosAction = new ChangeCameraPositionAction();
            rootEvt.AddTriggeredAction(camPosAction, delay);

            float time = 0;

            // An instant first segment is forced to zero duration; this writes into the
            // component's own field.
            if (camPosSegmentCfg.isInstant) {
                camPosSegmentCfg.changeTime = 0;
            }

            // Breadth-first: each dequeued segment adds one curve point, and the follow-on
            // segments it matches are queued after it.
            Queue<CameraPositionSegmentCfg> camPosSegmentCfgQueue = new Queue<CameraPositionSegmentCfg>();
            camPosSegmentCfgQueue.Enqueue(camPosSegmentCfg);

            while (camPosSegmentCfgQueue.Count > 0) {
                CameraPositionSegmentCfg ent = camPosSegmentCfgQueue.Dequeue();

                RelativeAnimCurvePos relAnimCurvePos = new RelativeAnimCurvePos();
                relAnimCurvePos.isInstant = ent.isInstant;
                relAnimCurvePos.changeTime = ent.changeTime;
                relAnimCurvePos.relPosition = ent.position;
                relAnimCurvePos.coordinateSys = ent.coordinatSys;
                relAnimCurvePos.willZoom = ent.willZoom;
                camPosAction.relativePosList.Add(relAnimCurvePos);

                ent.isLinked = true;
                // Running total of durations up to the end of this segment. Example: segments of 1
                // and 0.5 seconds give trigger delays of 1 and 1.5 after the move starts.
                time += ent.changeTime;

                List<CameraSegmentCfg.EventInfo> triggerList = ent.triggerEvtInfoList;
                if (triggerList.Count > 0) {
                    // Added with the same delay as the position action, so the wait is measured
                    // from the moment the move starts; time scale does not stretch it.
                    DelayAction delayAction = new DelayAction(time);
                    delayAction.effectByTimeScale = false;
                    rootEvt.AddTriggeredAction(delayAction, delay);

                    for (int i = 0; i < triggerList.Count; ++i) {
                        // Every trigger, global or user-defined, is returned so the caller can
                        // attach the segments that start on it.
                        eventDescList.Add(new EventDesc(delayAction.GetEndEvent(), triggerList[i]));

                        switch (triggerList[i].eventMode) {
                            case EventMode.GlobalEvent:
                                List<CameraSegmentCfg> globalSegmentCfgList;
                                if (mStartGlobalEvtSegmentListDic.TryGetValue((int)triggerList[i].globalEvent, out globalSegmentCfgList)) {
                                    for (int j = 0; j < globalSegmentCfgList.Count; ++j) {
                                        // A follow-on is merged only if it is a position segment
                                        // starting with effectively no delay (under 0.0001), is
                                        // not instant and is not yet linked.
                                        if (globalSegmentCfgList[j] is CameraPositionSegmentCfg && globalSegmentCfgList[j].reletiveStartTime < 0.0001f) {
                                            CameraPositionSegmentCfg globalCamPosSegment = globalSegmentCfgList[j] as CameraPositionSegmentCfg;
                                            if (!globalCamPosSegment.isInstant && !globalCamPosSegment.isLinked) {
                                                camPosSegmentCfgQueue.Enqueue(globalCamPosSegment);
                                                // Only the first match per trigger is merged; the
                                                // caller's depth-first walk also receives the others
                                                // and builds them as separate actions.
                                                break;
                                            }
                                        }
                                    }
                                }
                                break;

                            case EventMode.UserDefineEvent:
                                List<CameraSegmentCfg> userSegmentCfgList;
                                if (mStartUserEvtSegmentListDic.TryGetValue(triggerList[i].userDefineEvent, out userSegmentCfgList)) {
                                    for (int j = 0; j < userSegmentCfgList.Count; ++j) {
                                        if (userSegmentCfgList[j] is CameraPositionSegmentCfg && userSegmentCfgList[j].reletiveStartTime < 0.0001f) {
                                            CameraPositionSegmentCfg userCamPosSegment = userSegmentCfgList[j] as CameraPositionSegmentCfg;
                                            if (!userCamPosSegment.isInstant && !userCamPosSegment.isLinked) {
                                                camPosSegmentCfgQueue.Enqueue(userCamPosSegment);
                                                break;
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }

            return eventDescList;
        }
    }
}
