/*
 * Keeps the main actor's skill-selection state and mirrors it onto a BattleManualUI.
 * CreateInstance only stores the UI, so DoStart must run before any other call; until then the
 * lists and mSelectInfo are null. SetAnger, SetActorDieStatus and AddOrMinusAllSkillMask feed
 * anger, death and mask changes into per-skill enable flags and UI states, and UI taps come in
 * through onManualTouchSkill. NotifyMainActorStartActing records each launched skill in
 * mPlayedSkillIdxList, NotifyMainActorFinishActing moves the selection on, and
 * GetCurrentSkillWhenMainActorIsWaitingSkill turns the selection into the skill id to launch.
 * Restore switches to Replay, which walks that record back instead of taking input.
 */
using System.Collections.Generic;
using UnityEngine;
using System;


namespace Battle {
/// <summary>
/// ManualLogic，不区分CS两端。
/// 
/// 数据仅以下面三个方法为入口。
/// 1. 主角开始行动之前，如果玩家手动点击ManualUI，那么会请求CS，CS将信息带到SS，SS也会通知到主角，主角调用DoStart()方法。
/// 2. 通知主角开始行动。方法入口NotifyMainActorStartActing(skillIdOne)。
/// 3. 通知主角结束行动。方法入口NotifyMainActorFinishActing(skillIdTwo)。如果不是玩家的（释放技能和释放选择的技能不同），那么此接口会重新调整ManualUI的选择。
/// </summary>
public class BattleManualLogic : MonoBehaviour
{
	/// <summary>
	///  普通 - 自动选择技能  或者   手动选择技能
	/// </summary>
	public enum SelectSkillMode {
		/// <summary>
		/// DoStart leaves the mode at NONE. Restore is what sets Replay. Once the mode is Play or
		/// Replay, the selectSkillMode setter can no longer change it, and taps are ignored.
		/// </summary>
		NONE,
		Auto,
		Manual,
		Play,
		Replay
	}
	
	/// <summary>
	/// 战斗技能的Item，不同于表中的技能Item。
	/// </summary>
	public class SkillItem {
		/// <summary>
		/// 技能Id。技能统一放到同一个技能表中。效果不同的技能，skillId不一样。
		/// </summary>
		public uint skillId;
		
		/// <summary>
		/// 消耗的怒气
		/// </summary>
		public uint costAnger;
		
		public SkillItem(uint theSkillId, uint theCostAnger){
			skillId = theSkillId;
			costAnger = theCostAnger;
		}
	}

	/// <summary>
	/// 手动选择技能的回调。参数 = 选择的技能索引，-1表示取消，取消仍然是手动模式，需要重新点击技能。
	/// </summary>
	public delegate void ManualSelectSomeSkillDelegate(int skillIdx);
	
	
	////////////////////////////////////////
	///////// 数据 //////////
	private BattleManualUI mBattleManualUI;
	/// <summary>
	/// Returned whenever no selected skill can be launched. NotifyMainActorStartActing compares
	/// launched ids against it to recognise a normal attack.
	/// </summary>
	private System.UInt32 mNormSkillId;
	// 下标[0,n-1]
	private List<SkillItem> mSkillItemList;
	
	/// <summary>
	/// 技能的数量，一般为3个
	/// </summary>
	private int mSkillCount;

	/// <summary>
	/// 实际战斗的主角id。
	/// </summary>
	public uint mainActorId;
	
	/// <summary>
	/// 是否可选择此技能，包含了怒气技能的判定的结果。下标[0,n-1]
	/// 初始化所有元素都是false。
	/// </summary>
	private List<bool> mSkillEnableList;
	
	
	/// <summary>
	/// 选择技能模式．外部不能对mSelectSkillMode直接赋值，均通过set_selectSkillMode 方式赋值．
	/// </summary>
	private SelectSkillMode mSelectSkillMode;
	
	/// <summary>
	/// 只需要记录上一次播放的怒气技索引就好。
	/// </summary>
	private int mLastPlayedAngerSkillIdx;	
	
	/// <summary>
	/// 选择信息
	/// </summary>
	private class SelectInfo
	{
		/// <summary>
		/// 表示在上一次主角开始行动（可能是技能开始行动，可能是普通攻击开始行动）之后是否手动选择了技能。
		/// </summary>
		public bool isManualSelectSinceLastSkillStart;
		/// <summary>
		/// Otherwise this is an index into mSkillItemList. It is reset to -1 as soon as the
		/// selected skill is launched.
		/// </summary>
		public int currentSelectedSkillIdx;  // -1表示没有选择
	}
	private SelectInfo mSelectInfo;
	
	/// <summary>
	/// 全局所有普通技能的mask数量。
	/// </summary>
	private int mNormSkillMaskCount;
	
	/// <summary>
	/// 全局所有的怒气技能的mask数量。
	/// </summary>
	private int mAngerSkillMaskCount;
	
	/// <summary>
	/// 怒气值
	/// </summary>
	private uint mAnger;
	
	/// <summary>
	/// 表示是否进入了死亡状态
	/// </summary>
	private bool mDieStatus;
	
	/// <summary>
	/// 已经播放过的技能索引，普通技能记为-1
	/// </summary>
	private List<int> mPlayedSkillIdxList;
	
	/// <summary>
	/// 重播技能的进度
	/// </summary>
	private int mSkillThatWillBeReplayedProgress;
	
	/// <summary>
	/// 手动选择某一个技能之后，会调用此回调
	/// </summary>
	private ManualSelectSomeSkillDelegate mManualSelectSomeSkillDel;
	
	
	////////////////////////////////////////
	
	public BattleManualLogic(){}
	
	/// <summary>
	/// A MonoBehaviour is obtained through AddComponent, so a new GameObject is created to host it.
	/// Init only stores the UI; DoStart is still needed before use.
	/// </summary>
	public static BattleManualLogic CreateInstance(BattleManualUI battleManualUI)
	{
		GameObject go = new GameObject();
		BattleManualLogic bml = go.AddComponent<BattleManualLogic>();
		bml.Init(battleManualUI);
		return bml;
	}
	
	private void Init(BattleManualUI battleManualUI)
	{
		mBattleManualUI = battleManualUI;
	}
	
	/// <summary>
	/// 在开始战斗和重做战斗之前，会调用此接口。
	/// </summary>
	/// <param name='skillItemList'>
	/// Skill item list, 已经按照从小到大的怒气排序好。
	/// </param>
	public void DoStart(List<SkillItem> skillItemList, uint normSkillId, uint theMainActorId, ManualSelectSomeSkillDelegate manualSelectSomeSkillDel)
	{
		// The list is stored as given, not copied, and its order defines every skill index used
		// here. Index 0 is the default pick in Auto and Play.
		mNormSkillId = normSkillId;
		mainActorId = theMainActorId;
		
		List<BattleManualUI.SkillItem>  battleManualUISkillItemList = new List<BattleManualUI.SkillItem>();
		
		mSkillItemList = skillItemList;
		mSkillCount = skillItemList.Count;
		// Every skill starts disabled to match mAnger = 0. Only a later SetAnger call with a
		// different value recomputes the flags.
		mSkillEnableList = new List<bool>(mSkillCount);
		for(int skillItemIdx=0; skillItemIdx<mSkillCount; ++skillItemIdx)
		{
			mSkillEnableList.Add(false);
			battleManualUISkillItemList.Add(new BattleManualUI.SkillItem(skillItemList[skillItemIdx].skillId, skillItemList[skillItemIdx].costAnger));
		}
		
		// NONE is neither Auto nor Manual. The caller sets selectSkillMode before
		// NotifyStartFirstFight.
		mSelectSkillMode = SelectSkillMode.NONE;
		mLastPlayedAngerSkillIdx = -1;
		
		mSelectInfo = new SelectInfo();
		mSelectInfo.isManualSelectSinceLastSkillStart = false;
		mSelectInfo.currentSelectedSkillIdx = -1;
		
		mNormSkillMaskCount = 0;
		mAngerSkillMaskCount = 0;
		
		mAnger = 0;
		
		// UI taps are routed into onManualTouchSkill through this callback.
		mBattleManualUI.Init(battleManualUISkillItemList, onManualTouchSkill);
		mBattleManualUI.SetAllSkillMaskEnable(false);
		for(int skillIdx=0; skillIdx<mSkillCount; ++skillIdx)
		{
			// Every slot starts showing NoAnger with the warning on, consistent with zero anger.
			// It is also unselected, and because nothing is affordable yet, no select animation is
			// played.
			mBattleManualUI.SetSkillAngerActive(skillIdx, true);
			mBattleManualUI.SetSkillAngerWarning(skillIdx, true);
			mBattleManualUI.SetSkillStatus(skillIdx, BattleManualUI.SkillStatus.NoAnger);
			mBattleManualUI.SetSkillSelect(skillIdx, false, false);  // 不需要实际播放选中动画，因为技能也全部都是noAnger的
		}
		mDieStatus = false;
		
		// DoStart discards the replay record. Restore keeps it so Replay can walk it again.
		mPlayedSkillIdxList = new List<int>();
		mSkillThatWillBeReplayedProgress = 0;
		
		mManualSelectSomeSkillDel = manualSelectSomeSkillDel;
	}
	
	public BattleManualUI battleManualUI{
		get{return mBattleManualUI;}
	}
	
	/// <summary>
	/// 重做战斗的时候需要调用Restore，否则重做战斗的选择会不正确。
	/// 播放模式下，不会调用Restore。
	/// </summary>
	public void Restore()
	{
		// 只有在主角存在的情况下，才会执行！
		if(mainActorId != 0)
		{
			// Restore repeats DoStart's UI and state reset, but it keeps mPlayedSkillIdxList,
			// mSkillItemList and the callback. It does nothing when mainActorId is 0.
			mBattleManualUI.SetAllSkillMaskEnable(false);
			for(int skillIdx=0; skillIdx<mSkillCount; ++skillIdx)
			{
				mSkillEnableList[skillIdx] = false;
				mBattleManualUI.SetSkillAngerActive(skillIdx, true);
				mBattleManualUI.SetSkillAngerWarning(skillIdx, true);
				mBattleManualUI.SetSkillStatus(skillIdx, BattleManualUI.SkillStatus.NoAnger);
				mBattleManualUI.SetSkillSelect(skillIdx, false, false);
			}
			
			// Replay makes the setter and taps inert, and it stops NotifyMainActorStartActing from
			// appending to the record.
			mSelectSkillMode = SelectSkillMode.Replay;
			mLastPlayedAngerSkillIdx = -1;
			
			mSelectInfo.isManualSelectSinceLastSkillStart = false;
			mSelectInfo.currentSelectedSkillIdx = -1;
			
			mNormSkillMaskCount = 0;
			mAngerSkillMaskCount = 0;
			
			mAnger = 0;
			
			// Replay restarts from the first recorded entry.
			mSkillThatWillBeReplayedProgress = 0;
			
			mDieStatus = false;
		}
	}
	
	//////////////////////////////////////
	
	public SelectSkillMode selectSkillMode{
		get{ return mSelectSkillMode;}
		set {
			// 播放和重播模式下，忽略外部设置此成员的操作
			if(mSelectSkillMode == SelectSkillMode.Replay || mSelectSkillMode==SelectSkillMode.Play)
			{
				return;
			}
			
			// Only a real change acts. Switching to Auto with nothing selected picks index 0 and
			// highlights it. Switching to Manual keeps whatever is currently selected.
			if(mSelectSkillMode != value)
			{
				mSelectSkillMode = value;
				// 非播放状态下，需要重新刷新UI
				if(mSelectSkillMode == SelectSkillMode.Auto)
				{
					// 选择了第一个。
					if(mSelectInfo.currentSelectedSkillIdx == -1  &&  mSkillCount > 0)
					{
						mSelectInfo.isManualSelectSinceLastSkillStart = false;
						mSelectInfo.currentSelectedSkillIdx = 0;
						mBattleManualUI.SetSkillSelect(mSelectInfo.currentSelectedSkillIdx, true);
					}
				}
			}
		}
	}
	
	public bool IsSkillIdxSelected(int skillIdx)
	{
		return mSelectInfo.currentSelectedSkillIdx == skillIdx;
	}
	
	/// <summary>
	/// Drives the same path as a UI tap, with every death and mode check applied.
	/// </summary>
	public void SimulateManualTouchSkill(int touchAngerSkillIdx)
	{
		onManualTouchSkill(touchAngerSkillIdx);
	}
	
	/// <summary>
	/// 手动触发选择某个技能。这里会进行特定的判定，下列情形忽略了相关请求。
	/// 1. 死亡之后不能选择技能，直接返回
	/// 2. 播放模式下，直接返回
	/// 3. Replay模式下，直接返回
	/// 
	/// 1. 如果没有选择技能，那么手动选择某个技能。
	/// 2. 如果已经选择了某个技能，此时如果选择的还是这个技能，那么在手动模式下取消选择。否则选择另外一个技能。
	/// </summary>
	/// <param name='touchAngerSkillIdx'>
	/// Touch anger skill idx.
	/// </param>
	private void onManualTouchSkill(int touchAngerSkillIdx)
	{
		UnityEngine.Debug.LogWarning("onManualTouchSkill");
		if(mDieStatus){
			return;		// 死亡之后
		}
		
		if(mSelectSkillMode == SelectSkillMode.Play){
			return; // 播放模式下
		}
		
		if(mSelectSkillMode == SelectSkillMode.Replay)
		{
			return; // 重播模式下
		}
		
		// Tapping the already selected index deselects it and reports -1, but only in Manual. In
		// Auto, or NONE, such a tap does nothing.
		if(mSelectInfo.currentSelectedSkillIdx == touchAngerSkillIdx)
		{
			if(mSelectSkillMode == SelectSkillMode.Manual)
			{   // 只有手动模式下，才支持取消选择！
				mSelectInfo.isManualSelectSinceLastSkillStart = true;
				mSelectInfo.currentSelectedSkillIdx = -1;
				mBattleManualUI.SetSkillSelect(touchAngerSkillIdx, false);
				
				if(mManualSelectSomeSkillDel != null)
				{
					mManualSelectSomeSkillDel(-1);
				}
			}
		}
		else {
			// Selecting a different index marks the choice as manual, so
			// NotifyMainActorFinishActing will not move it. It also sets mLastPlayedAngerSkillIdx
			// to the tapped index, so the next finish compares the launched id against this skill.
			mSelectInfo.isManualSelectSinceLastSkillStart = true;
			mSelectInfo.currentSelectedSkillIdx = touchAngerSkillIdx;
			
			mLastPlayedAngerSkillIdx = touchAngerSkillIdx;
			
			mBattleManualUI.SetSkillSelect(touchAngerSkillIdx, true);
			
			if(mManualSelectSomeSkillDel != null)
			{
				mManualSelectSomeSkillDel(touchAngerSkillIdx);
			}
		}
	}

	/// <summary>
	/// Adds the or minus all skill mask.
	/// </summary>
	/// <param name='maskChangeForNormSkill'>
	/// Mask change for norm skill. 注意，传过来的是Inc或者Dec的次数。
	/// </param>
	/// <param name='maskChangeForAngerSkill'>
	/// Mask change for anger skill. 注意，传过来的是Inc或者Dec的次数。
	/// </param>
	public void AddOrMinusAllSkillMask(int maskChangeForNormSkill, int maskChangeForAngerSkill)
	{
		// The normal-skill count is floored at 0, for example 1 + (-3) becomes 0. It never touches
		// the UI and is read only by GetCurrentSkillWhenMainActorIsWaitingSkill.
		mNormSkillMaskCount += maskChangeForNormSkill;
		if(mNormSkillMaskCount < 0)
		{
			mNormSkillMaskCount = 0;
		}
		// 无论任何情况，使其保持下限为0
		int newAngerSkillMaskCount = mAngerSkillMaskCount + maskChangeForAngerSkill;
		if(newAngerSkillMaskCount <0 ){
			newAngerSkillMaskCount = 0;
		}
		
		// The UI mask changes only when the anger count crosses zero. For example 0 → 2 raises it,
		// 2 → 1 makes no UI call, and 1 → 0 lowers it.
		if(mAngerSkillMaskCount > 0  &&  newAngerSkillMaskCount == 0)
		{
			// Enable talent skill, 所有技能都应该能点击
			mBattleManualUI.SetAllSkillMaskEnable(false);
		}
		else if(mAngerSkillMaskCount == 0  &&  newAngerSkillMaskCount>0) // 情况2，Disable all talent : 拉高mask 
		{
			// Disable talent skill
			mBattleManualUI.SetAllSkillMaskEnable(true);
		}
		
		mAngerSkillMaskCount = newAngerSkillMaskCount;
	}
	
	/// <summary>
	/// Sets the anger. 改变怒气技能的可释放状态
	/// </summary>
	/// <param name='anger'>
	/// Anger.
	/// </param>
	public void SetAnger(uint anger)
	{
		// Repeating the same value skips the refresh.
		if(mAnger != anger)
		{
			mAnger = anger;
			UpdateWhenAngerChanged();
		}
	}
	
	/// <summary>
	/// Sets the actor die status.
	/// </summary>
	/// <param name='enterDieStatus'>
	/// Enter die status.
	/// </param>
	public void SetActorDieStatus(bool enterDieStatus)
	{
		// Only a real change of death status triggers the refresh.
		if(mDieStatus != enterDieStatus)
		{
			mDieStatus = enterDieStatus;
			UpdateWhenDieStatusChanged();
		}
	}
	
	/// <summary>
	/// Updates the when die status changed。
	/// 刷新死亡状态，会改变技能的选中和可用状态。
	/// </summary>
	private void UpdateWhenDieStatusChanged()
	{
		// Both entering and leaving death clear both mask counts and lower the UI mask.
		mNormSkillMaskCount = 0;
		mAngerSkillMaskCount = 0;
		mBattleManualUI.SetAllSkillMaskEnable(false);
		
		// 切换当前的选中状态
		if(mSelectInfo.currentSelectedSkillIdx != -1)
		{
			// The highlight is hidden on death and shown again on revival. The selected index
			// itself is kept.
			mBattleManualUI.SetSkillSelect(mSelectInfo.currentSelectedSkillIdx, !mDieStatus);
		}
		
		if(mDieStatus)
		{
			for(int skillIdx=0; skillIdx<mSkillCount; ++skillIdx)
			{
				mBattleManualUI.SetSkillAngerActive(skillIdx, false);
				mBattleManualUI.SetSkillStatus(skillIdx, BattleManualUI.SkillStatus.Die);
			}
		}
		else {
			// 复活
			// 手动回归所有的怒气技能为激活状态。
			for(int skillIdx=0; skillIdx<mSkillCount; ++skillIdx)
			{
				// Revival re-activates every slot, then recomputes the states. This only works
				// because mDieStatus is already false here; otherwise UpdateWhenAngerChanged would
				// return early.
				mBattleManualUI.SetSkillAngerActive(skillIdx, true);
			}
			
			// 计算此怒气技能的状态
			UpdateWhenAngerChanged();
		}
	}
	
	
	/// <summary>
	/// Updates the when anger changed. 在怒气值改变的时候引起的改变。
	/// </summary>
	private void UpdateWhenAngerChanged()
	{
		// While dead the buttons stay in Die. SetAnger has still stored mAnger, so revival uses
		// the latest value.
		if(mDieStatus)
		{
			// 处在死亡状态中，不更改按钮的状态！
			return;
		}
		
		// 计算每个技能的状态
		for(int skillIdx=0; skillIdx<mSkillCount; ++skillIdx)
		{
			// A skill is enabled when mAnger is at least its cost. For example, anger 50 with
			// costs 30 and 60 gives [true, false].
			if(mAnger < mSkillItemList[skillIdx].costAnger)
			{
				mSkillEnableList[skillIdx] = false;
			}
			else {
				mSkillEnableList[skillIdx] = true;
			}
			
			if(mSkillEnableList[skillIdx])
			{
				mBattleManualUI.SetSkillAngerWarning(skillIdx, false);
				mBattleManualUI.SetSkillStatus(skillIdx, BattleManualUI.SkillStatus.Normal);
			}
			else{
				mBattleManualUI.SetSkillAngerWarning(skillIdx, true);
				mBattleManualUI.SetSkillStatus(skillIdx, BattleManualUI.SkillStatus.NoAnger);
			}
		}
	}
	
	///////////////////////
	//   核心算法片段
	//   
	//   NotifyStartFirstFight, NotifyMainActorFinishActing, 
	//   NotifyMainActorStartActing, 
	//   GetCurrentSkillWhenMainActorIsWaitingSkill
	//////////////////////
	
	/// <summary>
	/// 第一次战斗开始的时候调用。此方法会在selectSkillMode的set之后被调用。
	/// </summary>
	public void NotifyStartFirstFight()
	{
		// Replay consumes the first recorded entry. A recorded -1, from a normal attack, leaves
		// nothing selected. When the record is exhausted, -1 is passed to the UI. Manual mode
		// makes no selection here and waits for a tap.
		if(mSelectSkillMode == SelectSkillMode.Replay)
		{
			// 1. 如果是重播模式
			if(mSkillThatWillBeReplayedProgress < mPlayedSkillIdxList.Count)
			{
				int skillIdx = mPlayedSkillIdxList[mSkillThatWillBeReplayedProgress];
				mSkillThatWillBeReplayedProgress++;
				
				mSelectInfo.isManualSelectSinceLastSkillStart = false;  // 可以不要的
				mSelectInfo.currentSelectedSkillIdx = skillIdx;
				mBattleManualUI.SetSkillSelect(mSelectInfo.currentSelectedSkillIdx, true);
			}
			else{
				mBattleManualUI.SetSkillSelect(-1, true);
			}
		}
		else if(mSelectSkillMode == SelectSkillMode.Auto || mSelectSkillMode == SelectSkillMode.Play)
		{
			// 2. 如果是自动模式，选择第一个
			if(mSkillCount > 0)
			{
				mSelectInfo.isManualSelectSinceLastSkillStart = false;
				mSelectInfo.currentSelectedSkillIdx = 0;
				mBattleManualUI.SetSkillSelect(mSelectInfo.currentSelectedSkillIdx, true);
			}
		}
	}
	
	/// <summary>
	/// 通知主角结束行动。
	/// </summary>
	public void NotifyMainActorFinishActing(uint finalLaunchedSkillId, bool isInJumpToEndMode)
	{
		// Each finish in Replay consumes the next record. In jump-to-end mode the state still
		// advances but the UI is not touched.
		if(mSelectSkillMode == SelectSkillMode.Replay)
		{
			// 1. 如果是重播模式
			if(mSkillThatWillBeReplayedProgress < mPlayedSkillIdxList.Count)
			{
				int skillIdx = mPlayedSkillIdxList[mSkillThatWillBeReplayedProgress];
				mSkillThatWillBeReplayedProgress++;
				
				mSelectInfo.isManualSelectSinceLastSkillStart = false;  // 可以不要的
				mSelectInfo.currentSelectedSkillIdx = skillIdx;
				if(!isInJumpToEndMode)
				{
					mBattleManualUI.SetSkillSelect(mSelectInfo.currentSelectedSkillIdx, true);
				}
			}
			else{
				if(!isInJumpToEndMode)
				{
					mBattleManualUI.SetSkillSelect(-1, true);
				}
			}
		}
		else if(mSelectSkillMode == SelectSkillMode.Auto || mSelectSkillMode == SelectSkillMode.Play){
			// 2. 如果是自动模式
			if(mLastPlayedAngerSkillIdx == -1)
			{
				// After a normal attack, or before any skill was played, Auto and Play fall back
				// to index 0. This happens unless the player tapped since the last start.
				if(mSkillCount > 0)
				{
					if(!mSelectInfo.isManualSelectSinceLastSkillStart)
					{
						mSelectInfo.currentSelectedSkillIdx = 0;
						if(!isInJumpToEndMode)
						{
							mBattleManualUI.SetSkillSelect(mSelectInfo.currentSelectedSkillIdx, true);
						}
					}
				}
				else {
					mSelectInfo.currentSelectedSkillIdx = -1;
				}
			}
			else{
				// 前一次是怒气技触发的，那么需要验证！
				uint lastSkillId = mSkillItemList[mLastPlayedAngerSkillIdx].skillId;
				// The selection advances cyclically only when the finished skill is the last anger
				// skill. For example, with 3 skills and last index 2, (2 + 1) % 3 = 0. A mismatch
				// leaves the selection untouched.
				if(lastSkillId == finalLaunchedSkillId)
				{
					if(mSkillCount > 0)
					{
						// 如果上一次是怒气技，那么自动选择下一个技能
						if(!mSelectInfo.isManualSelectSinceLastSkillStart)
						{
							mSelectInfo.currentSelectedSkillIdx = (mLastPlayedAngerSkillIdx + 1) % mSkillCount;
							if(!isInJumpToEndMode)
							{
								mBattleManualUI.SetSkillSelect(mSelectInfo.currentSelectedSkillIdx, true);
							}
						}
					}
					else {
						mSelectInfo.currentSelectedSkillIdx = -1;  // 技能的总数量为0
					}
				}
				// 不进行else，用手动选择
			}

			// 用于下次判断是否需要挪动选择！
			mSelectInfo.isManualSelectSinceLastSkillStart = false;
		}
	}
	
	/// <summary>
	/// 通知主角开始行动，包括普通技能或者怒气技能。
	/// </summary>
	public void NotifyMainActorStartActing(uint finalLaunchedSkillId, bool isInJumpToEndMode)
	{
		// A normal attack is recorded as -1 and leaves any selection pending. A launch matching
		// the selected skill plays its effect, records it and clears the selection. Any other id
		// is only logged.
		if(this.mNormSkillId == finalLaunchedSkillId)
		{
			if(mSelectSkillMode != SelectSkillMode.Replay)
			{
				mPlayedSkillIdxList.Add(-1);  // 重播模式下不添加，否则重播的记录会被改变
			}
			
		}
		else if(mSelectInfo.currentSelectedSkillIdx == -1)
		{
			UnityEngine.Debug.LogError("错误, finalLaunchedSkillId = " + finalLaunchedSkillId);
			LogError();
		}
		else if(mSkillItemList[mSelectInfo.currentSelectedSkillIdx].skillId == finalLaunchedSkillId)
		{
			// 播放技能的放大放小效果
			if(!isInJumpToEndMode)
			{
				mBattleManualUI.PlayEffect(mSelectInfo.currentSelectedSkillIdx);
				mBattleManualUI.SetSkillSelect(mSelectInfo.currentSelectedSkillIdx, false, true);
			}
			
			if(mSelectSkillMode != SelectSkillMode.Replay)
			{
				// Read by the next NotifyMainActorFinishActing to decide whether to advance the
				// selection.
				mLastPlayedAngerSkillIdx = mSelectInfo.currentSelectedSkillIdx;
				mPlayedSkillIdxList.Add (mSelectInfo.currentSelectedSkillIdx);
			}
			
			// 消耗技能，一个技能只能执行一次！！
			// 播放技能的时候删掉标记，这样手动的情况下下一次点击技能需要手动，自动的情况下下一次会判定是否用自动！
			mSelectInfo.currentSelectedSkillIdx = -1;
		}
		else{
			UnityEngine.Debug.LogError("!!错误, finalLaunchedSkillId = " + finalLaunchedSkillId);
			LogError();
		}
		
		if(mSelectSkillMode != SelectSkillMode.Replay)
		{
			// !! 无论任何时候，重置手动变更的标记!
			mSelectInfo.isManualSelectSinceLastSkillStart = false;  
		}
	}
	
	/// <summary>
	/// 主角需要查询下一个行动的时候会被调用。
	/// 
	/// 逻辑：
	/// 1. 当前技能为-1，返回普通技能。
	/// 2. 当前技能不为-1，如果怒气技能的mask为0且怒气足够，返回选中的怒气技能，否则返回普通技能。
	/// </summary>
	/// <returns>
	/// The current skill when main actor is waiting skill.
	/// </returns>
	public uint GetCurrentSkillWhenMainActorIsWaitingSkill()
	{
		// Replay only logs here; the skill id is still resolved below.
		if(mSelectSkillMode == SelectSkillMode.Replay)
		{
			UnityEngine.Debug.LogError ("!!错误, mSelectSkillMode == SelectSkillMode.Replay");
			LogError ();
		}
		
		// 注意怒气和普通技能可能会同时存在
		int finalSelectedTechIdx = -1;
		// The selected skill is returned only when the anger mask count is 0 and the skill is
		// enabled. For example, with index 1 selected, mask 0 and enough anger,
		// mSkillItemList[1].skillId is returned; with a mask count of 1, the normal id is
		// returned. The logged error branches leave -1, so they also return the normal id.
		if(mSelectInfo.currentSelectedSkillIdx == -1)
		{
			// 没有怒气技能
			if(mNormSkillMaskCount == 0)
			{
				finalSelectedTechIdx = -1;
			}
			else{
				UnityEngine.Debug.LogError("不应该施放却被调用了");
				LogError();
			}
		}
		else{
			if(mAngerSkillMaskCount == 0)
			{
				if(mSkillEnableList[mSelectInfo.currentSelectedSkillIdx])
				{   // 有怒气技能，怒气技能的mask为0，所以可以释放
					finalSelectedTechIdx = mSelectInfo.currentSelectedSkillIdx;
				}
				else
				{
					if(mNormSkillMaskCount == 0)
					{
						finalSelectedTechIdx = -1;
					}
					else{
						UnityEngine.Debug.LogError("不应该施放却被调用了");
						LogError();
					}
				}
			}
			else{
				if(mNormSkillMaskCount == 0)
				{   // 怒气技能mask不为0，
					finalSelectedTechIdx = -1;
				}
				else{
					UnityEngine.Debug.LogError("不应该施放却被调用了");
					LogError();
				}
			}
		}
		
		if(finalSelectedTechIdx == -1)
		{
			return mNormSkillId;
		}
		else
		{
			return mSkillItemList[finalSelectedTechIdx].skillId;
		}
	}
	
	private void LogError()
	{
		// Reports the selected index with its skill id, using the normal id when nothing is
		// selected.
		uint selectedSkillId;
		if(mSelectInfo.currentSelectedSkillIdx == -1)
		{
			selectedSkillId = mNormSkillId;
		}
		else
		{
			selectedSkillId = mSkillItemList[mSelectInfo.currentSelectedSkillIdx].skillId;
		}
		
		UnityEngine.Debug.LogError(string.Format("mSelectInfo.currentSelectedSkillIdx = {0} , selectedSkillId = {1}", mSelectInfo.currentSelectedSkillIdx, selectedSkillId));
	}
	
}

}
