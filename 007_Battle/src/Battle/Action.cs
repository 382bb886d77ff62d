/*
 * Base node of the battle action graph: each action owns a start and an end event, and events list
 * the actions they trigger, so an action's parents are the events it waits on. InsertParentEvent
 * records each edge locally and in a shared static RelationInfo. CloneRelationInfo copies that
 * record before a run, and RemoveParentEvent strikes fired edges from the copy, or from the local
 * dictionary in traditional mode, until IsReadyTrigger sees none left. DoAction reports the start
 * event, runs onDoAction, and reports the end event at once for immediate-end actions.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Battle
{
    public abstract class Action
    {
        /// <summary>
        /// Each constructor takes this value and increments it, so ids rise from 0 in creation
        /// order.
        /// </summary>
        private static int msId = 0;
        
        private int mId;

        /// <summary>
        /// Copied into each action as it is constructed; it is -1 until
        /// SetFlagThatUsedForFutureAction changes it, and actions built earlier keep their old
        /// flag.
        /// </summary>
        private static int msFlag = -1;

        private int mFlag;

        public bool willCheck;

        public bool hasTraversed;

        /// <summary>
        /// True makes RemoveParentEvent and IsReadyTrigger use mParentIdEventDict; false makes them
        /// use the cloned RelationInfo.
        /// </summary>
        public static bool isInTraditionalMode = false;

        protected ActionEventHappenDelegate mActionEventHappenEvent;        

        private Event mStartEvent;

        private Event mEndEvent;

        private Dictionary<string, DelayAction> mUserCreatedDelayActionDict;

        //key: id of parent action
        //value: parent action
        private Dictionary<int, Event> mParentIdEventDict;

        private static RelationInfo msOrgRelationInfo = new RelationInfo();

        /// <summary>
        /// Consumed during a run in non-traditional mode; it is null until CloneRelationInfo is
        /// first called.
        /// </summary>
        private static RelationInfo msClonedRelationInfo;

        public static void SetFlagThatUsedForFutureAction(int theFlag)
        {
            msFlag = theFlag;            
        }

        public static int futureFlag
        {
            get
            {
                return msFlag;
            }
        }

        public int flag
        {
            get
            {
                return mFlag;
            }
        }

        public static void CloneRelationInfo()
        {
            msClonedRelationInfo = new RelationInfo(msOrgRelationInfo);
        }

        public static void	ClearOrgRelationInfo()
        {
            msOrgRelationInfo = new RelationInfo();
        }

        public Action()
        {
            mId = msId++;
            mFlag = msFlag;

            willCheck = true;
           
            mActionEventHappenEvent = null;

            mStartEvent = new Event(this);
            mEndEvent = new Event(this);         
            mUserCreatedDelayActionDict = new Dictionary<string, DelayAction>();
            mParentIdEventDict = new Dictionary<int, Event>();
        }

        private BattleSceneSys mBattleSceneSys;

        private BattleHudSys mBattleHudSys;

        private bool mHasStopped;

        public int Id
        {
            get
            {
                return mId;
            }
        }     

        protected abstract bool IsImmediateEnd();

        public Event GetEndEvent()
        {
            return mEndEvent;
        }

        public Event GetStartEvent()
        {
            return mStartEvent;
        }

        /// <summary>
        /// On the first request for an id, creates a zero-delay DelayAction triggered by this
        /// action's start event and returns its end event; later requests reuse it.
        /// ChangeDelayActionTime sets how long after start it fires.
        /// </summary>
        public Event GetTimeEvent(string timeEventId)
        {
            DelayAction tAction = null;
            if (!mUserCreatedDelayActionDict.TryGetValue(timeEventId, out tAction))
            {
                tAction = new DelayAction(0);
                mStartEvent.AddTriggeredAction(tAction);
                mUserCreatedDelayActionDict.Add(timeEventId, tAction);
            }

            return tAction.GetEndEvent();
        }

        /// <summary>
        /// Unknown ids are ignored; the new time takes effect when the DelayAction starts its
        /// timer.
        /// </summary>
        public void ChangeDelayActionTime(string timeEventId, float timeSinceActionStart)
        {
            DelayAction tAction = null;
            if (mUserCreatedDelayActionDict.TryGetValue(timeEventId, out tAction))
            {
                tAction.delayTime = timeSinceActionStart;
            }
        }

        protected virtual void AddTimeEvent(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            return;
        }

        public void InsertParentEvent(int parentEventId, Event parentEvent)
        {
            mParentIdEventDict.Add(parentEventId, parentEvent);
            msOrgRelationInfo.BuildRelation(parentEventId, Id);
        }

        /// <summary>
        /// In non-traditional mode the local dictionary is left intact, so DEBUG_GetParentEventList
        /// still lists every parent.
        /// </summary>
        public void RemoveParentEvent(int parentEventId)
        {
            if (isInTraditionalMode)
            {
                mParentIdEventDict.Remove(parentEventId);
            }
            else
            {
                msClonedRelationInfo.RemoveRelation(parentEventId, Id); 
            }            
        }

        public List<Event> DEBUG_GetParentEventList()
        {
            List<Event> resList = new List<Event>(mParentIdEventDict.Values);
            return resList;
        }

        public bool IsReadyTrigger()
        {
            if (isInTraditionalMode)
            {
                return mParentIdEventDict.Count == 0;
            }

            return msClonedRelationInfo.hasNoAnyParentEvt(Id);     
        }

        public bool IsEmmediateEndMode()
        {
            return IsImmediateEnd();
        }

        /// <summary>
        /// AddTimeEvent runs before the start event is reported, so anything it attaches there gets
        /// triggered. The delegate is stored before onDoAction so subclasses can notify during it.
        /// A null delegate suppresses both the start and the end report.
        /// </summary>
        public void DoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys, ActionEventHappenDelegate actionEventHappenDelegate)
        {            
            mBattleSceneSys = battleSceneSys;
            mBattleHudSys = battleHudSys;
            mHasStopped = false;

            AddTimeEvent(battleSceneSys, battleHudSys);

            mActionEventHappenEvent = actionEventHappenDelegate;

            if (actionEventHappenDelegate != null)
            {
                actionEventHappenDelegate(GetStartEvent());
            } 

            onDoAction(battleSceneSys, battleHudSys);

            if (IsImmediateEnd() && actionEventHappenDelegate != null)
            {
                actionEventHappenDelegate(GetEndEvent());
            }
        }

        /// <summary>
        /// Dropped after Stop; with no delegate stored it logs the concrete type and throws.
        /// </summary>
        protected void NotifyActionEventHappen(Event evt)
        {
            if(!mHasStopped)            
            {                
                if (mActionEventHappenEvent != null)
                {
                    mActionEventHappenEvent(evt);
                }
                else
                {
                    Debug.LogWarning(this.GetType());
                    throw new UnityException("In NotifyActionEventHappen, wrong!");
                }
            }            
        }

        public delegate void ActionEventHappenDelegate(Event evt);

        protected abstract void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys);

        /// <summary>
        /// The flag is set first so notifications raised by onStop are dropped.
        /// </summary>
        public void Stop()
        {
            mHasStopped = true;            
            onStop(mBattleSceneSys, mBattleHudSys);
        }

        protected virtual void onStop(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {

        }
    }    
}
