/*
 * Runs a chain of battle actions step by step. Actions hang off events. When an event fires,
 * DoEventTriggeredActions queues the actions it makes ready, and DoUpdate runs them, recording
 * each id so that no action runs twice. WaitingAction nodes mark pause points. ExecuteStep appends
 * a new pause to the end of the chain and ends the current one, letting the actions between them
 * run. When the chain reaches the new pause, onStartWating invokes that step's finish callback.
 * ForbidAllAction blocks both queuing and running until ExecuteStep, ForceExecuteAction,
 * RePlayWholeStory or Restore clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Battle
{
    public class InterCmdActionStory
    {
        public delegate void StepExecuteFinishDelegate(
            object data
        );

        private enum ExecuteMode
        {
             StepExecution, //一步一步执行(此模式为缺省执行模式, 其最小执行单元由ExecuteStep函数决定), 当一部分Action执行完时，Action执行与否由器外部控制(可多次调用ExecuteStep函數來完成)
            WholeExecution, //执行整个故事(由RePlayWholeStory函数来完成), 所有已经添加的ActionEvent都会执行，而期间添加的Action由于故事已经完整执行完毕，不会再执行。
            Blocking, //由ForbidAllAction函数调用引起
        }

        /// <summary>
        /// A pause point that does not end by itself. It ends through NotifyActionEnd or, once the
        /// instant flag is set, as soon as it is run.
        /// </summary>
        class WaitingAction : Action
        {
            public delegate void StartWaitingDelegate(
                object userData,
                InterCmdActionStory.WaitingAction waitAction
            );

            public StartWaitingDelegate startWaitingDel;
            public object userData;

            private bool mInstantNotifyActionEnd;

            public WaitingAction()
            {

            }

            public WaitingAction(StartWaitingDelegate del, object theUserData)
            {
                startWaitingDel = del;
                userData = theUserData;
            }

            override protected bool IsImmediateEnd()
            {
                return false;
            }

            public void NotifyActionEnd()
            {
                // Fires the end event before setting the flag, so if this action is run again
                // later it ends at once instead of pausing.
                NotifyActionEventHappen(GetEndEvent());
                mInstantNotifyActionEnd = true;
            }

            public void SetInstantNotifyActionEnd(bool active)
            {
                mInstantNotifyActionEnd = active;
            }

            override protected void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
            {
                if(mInstantNotifyActionEnd)
                {
                    NotifyActionEventHappen(GetEndEvent());
                }
                else if(startWaitingDel != null)
                {
                    startWaitingDel(userData, this);
                }
            }
        }

        /// <summary>
        /// Allows one live instance at a time: the constructor throws while one exists, and Release
        /// resets the guard.
        /// </summary>
        static bool hasCreated = false;

        private Event mStartEvt;
        private Event mLastEvt;
		private Event mReplayEvt;

        private BattleSceneSys mBattleSceneSys;
        private BattleHudSys mBattleHudSys;
        
        private Queue<Action> mActionQueue;
        
        private WaitingAction mCurWaitingAction;
        private WaitingAction mNewWaitingAction;

        private bool mIsInReplayMode;

        bool mForbidAllAction;
		
		/// <summary>
		/// Ids of actions that have already run or been forced. Both queuing and running skip them.
		/// </summary>
		private Dictionary<int, Action> mRunnedActionDic;
        
        public InterCmdActionStory(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
			if(hasCreated)
            {
				throw new UnityException("InterCmdActionStory has created!");
			}
			hasCreated = true;
            mBattleSceneSys = battleSceneSys;
            mBattleHudSys = battleHudSys;
            Init();
        }

		public void Release()
        {
			hasCreated = false;
		}

        private void Init()
        {
            mIsInReplayMode = false;
			mRunnedActionDic = new Dictionary<int, Action>();
            mStartEvt = new Event(null);
			mReplayEvt = mStartEvt;
            mCurWaitingAction = new WaitingAction(onStartWating, null);
            mStartEvt.AddTriggeredAction(mCurWaitingAction);
            mLastEvt = mCurWaitingAction.GetEndEvent();
            mActionQueue = new Queue<Action>();
            mForbidAllAction = false;

            // Queues and runs the first pause, which has null user data. After construction the
            // story therefore sits at that pause, and the first ExecuteStep has something to end
            // without a callback firing.
            DoEventTriggeredActions(mStartEvt);
			DoUpdate();
        }

        public void Restore()
        {            
			mRunnedActionDic.Clear();
            mStartEvt = new Event(null);
			mReplayEvt = mStartEvt;
            mCurWaitingAction = new WaitingAction(onStartWating, null);
            mStartEvt.AddTriggeredAction(mCurWaitingAction);
            mLastEvt = mCurWaitingAction.GetEndEvent();
            mActionQueue.Clear();
            mForbidAllAction = false;

            DoEventTriggeredActions(mStartEvt);
            DoUpdate();
        }

        /// <summary>
        /// Callers append actions to this end event. ExecuteStep moves it past its new pause, so
        /// actions added between steps run in the next step.
        /// </summary>
        public Event lastEvt
        {
            get
            {
                return mLastEvt;
            }
            set
            {
                mLastEvt = value;
            }
        }

        public void QuitExecution()
        {
            Debug.LogWarning("Enter QuitExecution");
            mActionQueue.Clear();
            
            // Before any ExecuteStep no step is waiting, so there is no delegate to call.
            if (mNewWaitingAction == null)
            {
                return;
            }
            // The userData of every ExecuteStep pause is the two-element array [finish delegate,
            // user data]. Calling the delegate here releases the caller of the latest step without
            // the chain reaching it.
            object[] oldUserData = mNewWaitingAction.userData as object[];
            StepExecuteFinishDelegate oldDel = oldUserData[0] as StepExecuteFinishDelegate;
            if (oldDel != null)
            {
                object oldUserdata = oldUserData[1];
                oldDel(oldUserdata);
            }            
        }

        private void onStartWating(
            object userData,
            WaitingAction waitingAction
        )
        {            
            mCurWaitingAction = waitingAction;
            object[] tmpUserData = userData as object[];
            // The first pause from Init or Restore carries null user data, so nothing is called
            // for it.
            if (tmpUserData != null)
            {
                StepExecuteFinishDelegate oldDel = tmpUserData[0] as StepExecuteFinishDelegate;
                if (oldDel != null)
                {
                    object oldUserdata = tmpUserData[1];
                    oldDel(oldUserdata);
                }
            }
        }

        public void ExecuteStep(
            StepExecuteFinishDelegate del,
            object userData
        )
        {
			mForbidAllAction = false;
            WaitingAction tmpAct = new WaitingAction();
            tmpAct.startWaitingDel = onStartWating;
            object[] tmpData = new object[2];
            tmpData[0] = del;
            tmpData[1] = userData;
            tmpAct.userData = tmpData;
            mLastEvt.AddTriggeredAction(tmpAct);
            mLastEvt = tmpAct.GetEndEvent();
            mNewWaitingAction = tmpAct;
            
            // Ending the current pause fires its end event, which releases the actions chained
            // after it.
            mCurWaitingAction.NotifyActionEnd();
        }

        public void ForbidAllAction()
        {
            mForbidAllAction = true;
        }

        public void Clear()
        {            
            // Queued but unrun actions are dropped without being recorded as run.
            mActionQueue.Clear();
        }
        
        public void ForceExecuteAction(Action action)
        {
			mForbidAllAction = false;
            if (!mRunnedActionDic.ContainsKey(action.Id))
            {
                mRunnedActionDic.Add(action.Id, action);
            }
            // Runs at once, bypassing the queue, the forbid flag, the flag check and the run-once
            // check.
            action.DoAction(mBattleSceneSys, mBattleHudSys, DoEventTriggeredActions);
        }

        public void RePlayWholeStory()
        {
            mIsInReplayMode = true;
            mActionQueue.Clear();
            mForbidAllAction = false;
            // Starts again from the start event. WaitingAction items reached in this mode end at
            // once, while ids already recorded as run are still skipped.
            DoEventTriggeredActions(mReplayEvt);
            DoUpdate();
        }

        public void DoUpdate()
        {
            if(!BattleGlobal.recordRunningActions && BattleGlobal.runningActionsDic.Count > 0)
            {
                BattleGlobal.runningActionsDic.Clear();
            }

            // The loop also drains actions that events fired during DoAction calls enqueue in this
            // same pass.
            while (mActionQueue.Count > 0)
            {
                Action tmpAct = mActionQueue.Dequeue();
                // Actions that fail a check are dequeued and dropped, not kept for later.
                if (!mRunnedActionDic.ContainsKey(tmpAct.Id) && !mForbidAllAction && BattleGlobal.IsActionFlagAllowed(tmpAct.flag))
                {
                    if (mIsInReplayMode && tmpAct is WaitingAction)
                    {                        
                        WaitingAction tmpWait = tmpAct as WaitingAction;
                        tmpWait.SetInstantNotifyActionEnd(true);
                    }
                    if (BattleGlobal.debug_JumpBtnClicked)
                    {
                        Debug.LogError("(BT11)_In InterCmdActionStory.DoUpdate , before action.DoAction , debug_JumpBtnClicked == true , isLocalClientFight = " + BattleGlobal.isLocalClientFight);
                    }
                    // Recorded before DoAction, so an event fired inside it cannot queue the same
                    // action again.
                    mRunnedActionDic.Add(tmpAct.Id, tmpAct);
                    if(BattleGlobal.recordRunningActions)
                    {
                        BattleGlobal.runningActionsDic.Add(tmpAct.Id, tmpAct);
                    }
                    tmpAct.DoAction(mBattleSceneSys, mBattleHudSys, DoEventTriggeredActions);
                }
            }
        }

        private void DoEventTriggeredActions(Event evt)
        {            
            if(BattleGlobal.recordRunningActions)
            {
                // With recording on, runningActionsDic holds actions that have started but not yet
                // ended. An action leaves it when its own end event fires.
                Action tmpRunningAct = evt.ownerAction;
                if(tmpRunningAct != null && tmpRunningAct.GetEndEvent() == evt)
                {
                    BattleGlobal.runningActionsDic.Remove(tmpRunningAct.Id);
                }
            }

            // While blocked, fired events release nothing, and parent links are left as they were.
            if (mForbidAllAction)
            {
                return;
            }
            int id = evt.Id;
            foreach (var item in evt.triggeredActionList)
            {
				if(!mRunnedActionDic.ContainsKey(item.Id) && BattleGlobal.IsActionFlagAllowed(item.flag))
				{
                // Detaches this event from the action's parents. IsReadyTrigger then decides
                // whether the action can be queued.
                item.RemoveParentEvent(id);
                if (item.IsReadyTrigger())
                {
                    mActionQueue.Enqueue(item);
                }
				}
            }
        }
    }
}
