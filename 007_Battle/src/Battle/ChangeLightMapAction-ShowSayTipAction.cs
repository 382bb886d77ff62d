/*
 * Scripted battle story steps. Each one is a SceneAction or HudAction that does its work in
 * onDoAction with the scene and HUD systems. Actions whose IsImmediateEnd is true end as soon as
 * they run. The rest notify their end event from a callback given by the scene, HUD, story camera
 * data or a timer, and their onStop cancels that pending work. A lightmap change swaps the wanted
 * lightmap into slot 0 and records each swap in BattleGlobal, so an initial index can be mapped to
 * its current slot later. EnterOrExitStoryLineAction fades the screen, toggles story mode and HUD
 * controls through BattleGlobal, and on exit stops the actions recorded in
 * BattleGlobal.runningActionsDic.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.Plot;

namespace Battle
{
	//设置光照贴图
	public class ChangeLightMapAction : SceneAction
	{
		/// <summary>
		/// Slot to bring into position 0. It must be below LightmapSettings.lightmaps.Length, or
		/// only the skybox changes.
		/// </summary>
		public int lightMapIndex;
		public string skyBoxName;
		
		protected override bool IsImmediateEnd()
		{
			return true;
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			if(lightMapIndex < LightmapSettings.lightmaps.Length)
			{
				// Swaps entry 0 with lightMapIndex and assigns the array back. Example: index 2 on
				// [A,B,C] gives [C,B,A].
				LightmapData[] lightmaps = LightmapSettings.lightmaps;
				LightmapData tmp = lightmaps[0];
				lightmaps[0] = lightmaps[lightMapIndex];
				lightmaps[lightMapIndex] = tmp;
				LightmapSettings.lightmaps = lightmaps;
				
				// The same swap is recorded in BattleGlobal so GetCurLightMapIdxAccordingInitIdx
				// can track where each initial lightmap now sits.
				BattleGlobal.SwapLightMapIdx(0, lightMapIndex);
			}
			else
			{
				UnityEngine.Debug.LogWarning("场景没有足够多的lightmap");
			}
			// The skybox changes whether or not the lightmap swap happened.
			battleSceneSys.ChangeSceneSkyBox(skyBoxName);
		}
	}


//改变角色的朝向
	public class ChangeRoleRotationAction : SceneAction
	{
		public int actorId;
		public float angle;
		public bool isInstant;
	
		protected override bool IsImmediateEnd()
		{
			return false;
		}
	
		/// <summary>
		/// Completion callback given to ChangeLookDirection. Its actorId argument is not read, and
		/// the action simply ends.
		/// </summary>
		public void onChangeActorLookDirFinish(int actorId)
		{
			NotifyActionEventHappen(GetEndEvent());
		}
	
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{ 
			battleSceneSys.ChangeLookDirection(actorId, angle, isInstant, onChangeActorLookDirFinish);
		}
	
		protected override void onStop(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			// An early stop cancels the turn in progress for this actor.
			battleSceneSys.StopChangingLookDirection(actorId);
		}
	}
	
	public class EnterOrExitStoryLineAction : SceneAction
	{
		/// <summary>
		/// Picks the length of the first fade: 0.7 seconds when true, 0 when false. The fade
		/// direction passed to Fade comes from enter instead.
		/// </summary>
		public bool fadeDown = true;
		public bool enter;
		public int reportIdx;
		public bool beforeReport;
		/// <summary>
		/// Read only on exit, inside ChangeLightMap, while the screen is dark.
		/// </summary>
		public bool willChangeLightMap;
		public int destLightMapIdx;
		public string destSkyBoxName;

		
		/// <summary>
		/// Kept from onDoAction because onFadeToDarkFinish runs later and receives only userData.
		/// </summary>
		private BattleSceneSys mBattleSceneSys;
		private BattleHudSys mBattleHudSys;
		
		public EnterOrExitStoryLineAction(bool isEnter, bool isFadeDown, int theReportIdx, bool isBeforeReport)
		{
			enter = isEnter;
			fadeDown = isFadeDown;
			reportIdx = theReportIdx;
			beforeReport = isBeforeReport;
		}
		
		protected override bool IsImmediateEnd()
		{
			return false;
		}
		
		private void ChangeLightMap()
		{
			if (willChangeLightMap)
			{
				mBattleSceneSys.ChangeSceneSkyBox(destSkyBoxName);
				LightmapData[] lightmaps = LightmapSettings.lightmaps;
				// Earlier swaps move lightmaps, so the initial index is turned into the current
				// slot first. Index 0 is already in place. As in ChangeLightMapAction, this swap
				// is recorded in BattleGlobal.
				int realIdx = BattleGlobal.GetCurLightMapIdxAccordingInitIdx(destLightMapIdx);
				// An out-of-range slot leaves the lightmaps untouched and logs nothing, although
				// the skybox was already changed above.
				if(realIdx < lightmaps.Length)
				{
					if(realIdx != 0)
					{
						LightmapData tmp = lightmaps[0];
						lightmaps[0] = lightmaps[realIdx];
						lightmaps[realIdx] = tmp;
						LightmapSettings.lightmaps = lightmaps;
						BattleGlobal.SwapLightMapIdx(0, realIdx);
					}
				}
			}
		}
		
		/// <summary>
		/// Runs when the first fade completes. It switches the scene into or out of the story line,
		/// starts the second fade, then ends the action.
		/// </summary>
		private void onFadeToDarkFinish(object userData)
		{
			mBattleSceneSys.EnterOrExitStoryLine(enter);
			bool fadeUp;
			if(enter)
			{
				mBattleSceneSys.PlayBkgMusic(0, false);
				// Actors queued in willRemoveActorList are removed before the story starts. The
				// list is then cleared so the same actors are not removed on a later entry.
				foreach(int actorId in BattleGlobal.willRemoveActorList)
				{
					RemoveActorFromTeamAction.ExecuteRemove(actorId, true, mBattleSceneSys, mBattleHudSys);
				}
				mBattleSceneSys.RemoveAllDeadBodys();
				BattleGlobal.willRemoveActorList.Clear();
				
				// Story mode shows the UI panel but takes the speed button out of use and hides
				// the battle controls. The camera also loses rotate and zoom.
				mBattleHudSys.SetUIPanelVisible(true);
				mBattleHudSys.speedBtn.SetInUse(false, false);
				
				mBattleHudSys.battleProgressUI.SetActive(false);
				mBattleHudSys.roundCountUI.SetActive(false);
				mBattleHudSys.speedBtn.SetActive(false);
				mBattleHudSys.jumpBtn.SetActive(false);
				mBattleHudSys.autoSwitchBtn.SetActive(false);
				mBattleHudSys.battleManualLogic.battleManualUI.SetActive(false);
				mBattleHudSys.storyLineJumpBtn.SetActive(false);
				mBattleHudSys.pauseBtn.SetActive(false);
				mBattleHudSys.uiHandTip.SetActive(false);
			
				mBattleSceneSys.battleCamera.SetRotateActive(false);
				mBattleSceneSys.battleCamera.SetCamZoomActive(false);
				
				
				// recordRunningActions is turned on here and off again in StopAllRunningActions on
				// exit.
				BattleGlobal.isInStoryLine = true;
				BattleGlobal.recordRunningActions = true;
				// Packs the report index and the before/after flag. reportIdx 3 gives 6 before the
				// report and 7 after it, and exit removes the same flag.
				BattleGlobal.plotIdx = reportIdx*2 + (beforeReport?0:1);
				BattleGlobal.AddActionFlagAllowed(BattleGlobal.plotIdx);
				fadeUp = false;
			}
			else
			{
				// Exit path: apply the lightmap change, stop plot sounds, point the HUD back at
				// the battle camera and put the speed button back in use.
				ChangeLightMap();
				mBattleSceneSys.StopAllPlotSound();
				mBattleHudSys.camera = mBattleSceneSys.battleCamera.camera;
				mBattleHudSys.speedBtn.SetInUse(true, false);
				
				mBattleHudSys.sayTipList.HideAll(false);
				
				mBattleHudSys.storyLineJumpBtn.SetActive(false);
				
				BattleGlobal.isInStoryLine = false;
				BattleGlobal.isExitingStoryLine = false;
				
				StopAllRunningActions();
				
				fadeUp = true;
			}
			
			// Second fade, with no callback. The end event is notified right after starting it,
			// without waiting for it to finish.
			mBattleHudSys.Fade(false, 0.5f, fadeUp, null);
			NotifyActionEventHappen(GetEndEvent());
		}
		
		/// <summary>
		/// Turns recording off, removes this action so it is not stopped with the others, calls
		/// Stop on every remaining entry and then empties the dictionary.
		/// </summary>
		private void StopAllRunningActions()
		{
			BattleGlobal.recordRunningActions = false;
			BattleGlobal.runningActionsDic.Remove(this.Id);
			Dictionary<int, Action>.Enumerator ite = BattleGlobal.runningActionsDic.GetEnumerator();
			
			Action action;
			while(ite.MoveNext())
			{
				action = ite.Current.Value;
				action.Stop();
			}
			
			BattleGlobal.runningActionsDic.Clear();
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			// If an exit is already under way, this logs an error and ends at once with no fade.
			if(BattleGlobal.isExitingStoryLine)
			{
				Debug.LogError("impossible!!!");
				NotifyActionEventHappen(GetEndEvent());
				return;
			}
			
			mBattleSceneSys = battleSceneSys;
			mBattleHudSys = battleHudSys;
			
			bool fadeDown;
			if(enter)
			{
				fadeDown = true;
			}
			else
			{
				// isExitingStoryLine stays set until onFadeToDarkFinish clears it, so a second
				// exit during the fade takes the early-return branch above.
				BattleGlobal.RemoveActionFlagAllowed(BattleGlobal.plotIdx);
				BattleGlobal.isExitingStoryLine = true;
				fadeDown = false;
			}
			
			if(this.fadeDown)
			{
				battleHudSys.Fade(true, 0.7f, fadeDown, onFadeToDarkFinish);
			}
			else
			{
				battleHudSys.Fade(true, 0.0f, fadeDown, onFadeToDarkFinish);
			}
		}
	}
	
	/// <summary>
	/// Plays a StoryITweenLists camera sequence chosen by camResId while the battle camera is
	/// disabled. It ends when the sequence finishes, or at once if no data exists.
	/// </summary>
	public class ExecuteStoryCameraAction : SceneAction
	{
		public delegate int GetActorIdFromOrgRoleIdDelegate(SanGuo.Plot.RoleID orgRoleId);
		public string camResId;
		public GetActorIdFromOrgRoleIdDelegate getActorIdFromOrgRoleIdDel;
		
		private BattleSceneSys mBattleSceneSys;
	
		protected override bool IsImmediateEnd()
		{
			return false;
		}
	
		private void onPlayStoryCamDataFinish()
		{
			NotifyActionEventHappen(GetEndEvent());
		}
		
		/// <summary>
		/// Handed to camData.Play so FOLLOW_MOVE events can map a plot role to an actor through
		/// getActorIdFromOrgRoleIdDel. The returned transform is that actor's centre.
		/// </summary>
		private Transform onNotifyAndGetTraceTrans(SanGuo.Plot.RoleID roldId)
		{
			Debug.LogWarning(roldId.battlePos.gridIndex + "Enter onNotifyAndGetTraceTrans");
			int actorId = getActorIdFromOrgRoleIdDel(roldId);
			return mBattleSceneSys.GetActorFixedTrans(actorId, FixedPosition.ActorCenter);
		}
	
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			mBattleSceneSys = battleSceneSys;
	
			battleSceneSys.battleCamera.SetCameraActive(false);
			StoryITweenLists camData = StoryCamDataMgr.Instance.GetStoryCamData(camResId);
			// With no data the action ends immediately, and the battle camera stays disabled.
			if(camData == null)
			{
				NotifyActionEventHappen(GetEndEvent());
			}
			else
			{
				battleHudSys.camera = camData.GetCamera();
	
				StoryCamDataMgr.Instance.SetPlayingStoryItweenLists(camData);
				camData.Play(onPlayStoryCamDataFinish, onNotifyAndGetTraceTrans);
			}
		}
	
		protected override void onStop(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			// Looks the data up again by camResId and stops it with clearCallBack true, so neither
			// callback fires after the stop.
			StoryITweenLists tryData = StoryCamDataMgr.Instance.GetStoryCamData(camResId);
			if(tryData != null)
			{
				tryData.Stop(true);
			}
		}
	}

	//移动角色
	public class MoveRoleAction : SceneAction
	{
		public int actorId;
		public MoveRoleMode moveRoleMode;
		

		public float speed;
		//0:按orgIndex, 1:按虚拟格式index, 2:按worldPos
		public RolePosMode posMode;
		public BattlePos battlePos;
		public int fightSpotIdx;
		public Vector3 worldPos;

		protected override bool IsImmediateEnd()
		{
			return false;
		}

		
		private void onMoveFinishEvent()
		{
			NotifyActionEventHappen(GetEndEvent());
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			Vector3 tarPos;
			// In BattlePos mode the target is a grid spot on the given fight spot. Any other mode
			// moves to worldPos.
			if(posMode == RolePosMode.BattlePos)
			{
				// gridNumber is 1-based and the spot lookup is 0-based. Any mode other than
				// BattlePos uses worldPos directly.
				tarPos = battleSceneSys.GetActorSpotPosOnOneFightSpot(fightSpotIdx, battlePos.camp, battlePos.gridNumber-1);
			}
			else
			{
				tarPos = worldPos;
			}

			// onMoveFinishEvent ends the action when the move completes, and onStop cancels the
			// move instead.
			battleSceneSys.MoveRoleToPos(actorId, tarPos, moveRoleMode, speed, onMoveFinishEvent);
		}

		protected override void onStop(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			battleSceneSys.StopRoleMoving(actorId);
		}
	}

	public class PlayAnimAction : SceneAction
	{
		public int actorId;
		public string anim;

		protected override bool IsImmediateEnd()
		{
			return false;
		}

		public void onActorAnimFinishEvent(int actorId, string animParam)
		{
			NotifyActionEventHappen(GetEndEvent());
		}

		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
		}
	}
	
	/// <summary>
	/// Shows a speech bubble over an actor. IsImmediateEnd is true, so the action itself ends on
	/// start. A separate finish event, created on demand, is notified when the bubble closes by
	/// timeout or by a background click.
	/// </summary>
	public class ShowSayTipAction : HudAction
	{
		public int actorId;
		public string text;
		public float timeSpan;

		private Event mShowFinishEvent;
		private int mStartWaitId;
		
		BattleHudSys mBattleHudSys;
		
		private static Vector3 msTmpVec3 = default(Vector3);
		
		protected override bool IsImmediateEnd()
		{
			return true;
		}
		
		/// <summary>
		/// Lazily creates the finish event. If nobody asks for it before the bubble closes, closing
		/// notifies nothing.
		/// </summary>
		public Event GetShowFinishEvent()
		{
			if(mShowFinishEvent == null)
			{
				mShowFinishEvent = new Event(this);
			}
			return mShowFinishEvent;
		}
		
		/// <summary>
		/// Called when the bubble's time runs out. The click handler is removed so it cannot notify
		/// the finish event a second time.
		/// </summary>
		private void onShowFinish(object userData)
		{
			mBattleHudSys.RemoveBkgBtnClickCallBack(onBkgBtnClick);
			if(mShowFinishEvent != null)
			{
				NotifyActionEventHappen(mShowFinishEvent);
			}
		}
		
		/// <summary>
		/// A background click hides this actor's bubble without its delegate, so onShowFinish does
		/// not also run.
		/// </summary>
		private void onBkgBtnClick()
		{
			mBattleHudSys.RemoveBkgBtnClickCallBack(onBkgBtnClick);
			
			mBattleHudSys.sayTipList.Hide(actorId, false);
			
			if(mShowFinishEvent != null)
			{
				NotifyActionEventHappen(mShowFinishEvent);
			}
		}
		
		/// <summary>
		/// The click handler is hooked only after a 0.5 second delay, so the bubble cannot be
		/// dismissed in its first half second.
		/// </summary>
		private void onStartWaitFinish(object userData)
		{
			mBattleHudSys.AddBkgBtnClickCallBack(onBkgBtnClick);
		}
		
		protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			mBattleHudSys = battleHudSys;
			
			Transform actorHeadTopT = battleSceneSys.GetActorFixedTrans(actorId, FixedPosition.ActorHeadTop);
			// The bubble is anchored to the actor's head-top transform with an offset of (0, 40).
			battleHudSys.ShowSayTipAt3DPos(actorId, text, timeSpan, actorHeadTopT, new Vector2(0, 40), onShowFinish);
			
			mStartWaitId = Timer.Instance.StartDelay(0.5f, true, onStartWaitFinish, null);
		}

		protected override void onStop(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
		{
			// Stops the pending delay without running it and unhooks the click handler.
			Timer.Instance.StopDelay(mStartWaitId, false);
			mBattleHudSys.RemoveBkgBtnClickCallBack(onBkgBtnClick);
		}
	}
}
