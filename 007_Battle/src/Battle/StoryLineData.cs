/*
 * Builds the plot action trees that run before and after each battle report of a scene. Prepare
 * must be called first: it records every fighting unit's position and actorId, and loads each plot
 * script named in the scene's PlotID list. It also collects the external roles that each plot's
 * InitNode declares, then calls CreateStoryline twice per report. Results are kept in lists
 * indexed by reportIdx*2 for the plot before a report and reportIdx*2+1 for the plot after it, and
 * the public getters read them back. Effect, sound and external-role dictionaries are merged
 * across all plots.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SanGuo.Plot;
using SanGuo.DB;

namespace Battle
{
	//创建剧情逻辑树的集合
	public class StoryLineData
	{
		private SanGuo.DB.Scene mDBScene;
		private List<Plot> mDBPlotList;
		private List<OnePlot> mPlotList;
		private List<List<PlotRole>> mDBPlotRoleMultiList;
		
		/// <summary>
		/// Filled by Prepare from each plot's InitNode. CreateStoryline uses it to resolve the old
		/// ids a StoryLine reports, then publishes the same objects under their new ids.
		/// </summary>
		private Dictionary<int,Battle.ExternUnitEx> mStoryLineOldExternIdAndExternUnitExDic;	//A oldExternId对应ExternUnitEx	oldExternId是编辑器中的
		public  Dictionary<int,Battle.ExternUnitEx> storyLineNewExternIdAndExternUnitExDic;	//B newExternId对应ExternUnitEx	newExternId是剧情专用的 (A->B)
		/// <summary>
		/// Key and value are both the actorId. It holds every enemy unit and every first-report
		/// self unit, and it is handed to each StoryLine.
		/// </summary>
		private Dictionary<int,int> mFightActorIdDic = new Dictionary<int,int>();
		
		public Dictionary<string,int> storyLineEffectIdDic;	
		public Dictionary<int,int> storyLineSoundIdDic;	

		private ReportBattlePosHashArr mReportBattlePosHashArr;
		
		/// <summary>
		/// Holds two entries per report, with null where no plot exists: index reportIdx*2 for the
		/// plot before the report and reportIdx*2+1 for the plot after it.
		/// </summary>
		private List<StoryLineActionTree> mStoryLineActionTreeList = new List<StoryLineActionTree>();
		/// <summary>
		/// Holds one flag per report; only the plot that runs before a report can set its flag to
		/// false.
		/// </summary>
		private List<bool> mRunningAfterStoryLineList = new List<bool>();
		/// <summary>
		/// Uses the same reportIdx*2 (+1) slot numbering as the action tree list.
		/// </summary>
		private List<Action> mStoryLineExitActionList = new List<Action>();


        public StoryLineData()
		{
			
		}
		
		//剧情结束后是否接战报
		public bool IsRunningAfterStoryLine(int reportIdx)
		{
			// Reports beyond the prepared count fall back to true, which is the same default
			// Prepare writes for each report.
			if (reportIdx < mRunningAfterStoryLineList.Count)
			{
				return mRunningAfterStoryLineList[reportIdx];
			}
			return true;
		}
		
		//------------------------------------------------------------------------------
		public class StoryLineActionTree
		{
			public Action rootAc;
			public Action endAc;
		}
		public StoryLineActionTree GetStoryLineActionTree(int reportIdx,bool beforeReportStart)
		{
			// Example: reportIdx 2 after the report gives key 5. The list indexer throws
			// ArgumentOutOfRangeException when reportIdx is not below the reportCount passed to
			// Prepare.
			int key = reportIdx*2 + (beforeReportStart?0:1);
			StoryLineActionTree storyLineActionTree = mStoryLineActionTreeList[key];
			return storyLineActionTree;
		}
		
		//------------------------------------------------------------------------------
		//某个步骤中有没有剧情
		public bool ExistStoryLine(int reportIdx,bool beforeReportStart)
		{
			int key = reportIdx*2 + (beforeReportStart?0:1);
			// Uses the same key rule as GetStoryLineActionTree. A null slot means the plot id was
			// "0", the script failed to load, or the slot lay past the scene's plot list.
			return (mStoryLineActionTreeList[key] != null);
		}
		
		//------------------------------------------------------------------------------
		//获得退出动作
		public Action GetExitAction(int plotIdx)
		{
			// plotIdx uses the reportIdx*2 (+1) slot numbering; the value is null where no
			// storyline was built.
			return mStoryLineExitActionList[plotIdx];
		}

		//------------------------------------------------------------------------------
		//分析剧情编辑器中的外部角色Id
		private List<int> AnalysisExternPlotRoleIdList(OnePlot onePlot)
		{
			// Walks the node graph depth-first from startNodeID until it reaches an InitNode, then
			// returns the non-zero external ids of its Extern-mode targets. Visited ids are
			// skipped, so cycles end. If no InitNode can be reached, it logs an error and returns
			// null.
			List<int> externPlotRoleIdList = new List<int>(); 
			do 
			{
				Dictionary<int,int> visitedIdDic = new Dictionary<int, int>();
				Stack<int> stack = new Stack<int>();
				stack.Push(onePlot.startNodeID);
				while (stack.Count > 0) 
				{
					int nodeId = stack.Pop();
					
					if (!visitedIdDic.ContainsKey(nodeId))
					{
						LogicBaseFNode node = onePlot.nodeDic[nodeId];
						if (node is InitNode) 
						{
							InitNode initNode = node as InitNode;
							foreach (RolePosNode rolePosNode in initNode.targetList)
							{
								if (rolePosNode.id.mode == SanGuo.Plot.RoleID.Mode.Extern && rolePosNode.id.externID!=0)
								{
									externPlotRoleIdList.Add(rolePosNode.id.externID);
								}
							}
							// Only the first InitNode reached is read; any later InitNode is
							// ignored.
							return externPlotRoleIdList;
						}
						else 
						{
							foreach (int childrenId in node.childrenID)
							{
								stack.Push(childrenId);
							}
							visitedIdDic.Add(nodeId,0);
						}
					}
				}
				Debug.LogError("没有InitNode"); 
			} while(false);
			return null;
		}

		//======================================================================================
		//创建剧情数据
		public void Prepare(int sceneId,UnitExInfo unitExInfo,int reportCount)
		{
			// Stays 0 when no first-report self unit has type Actor. If several do, the last one
			// enumerated wins.
			int mainActorId = 0;	//编辑器中的OldExternId
			
			//1.保存本场战斗中敌我双方的信息
			//敌我双方战斗单位的敌方信息
			mFightActorIdDic.Clear();
			mStoryLineActionTreeList.Clear();
			mRunningAfterStoryLineList.Clear();
			mStoryLineExitActionList.Clear();
			mReportBattlePosHashArr = new ReportBattlePosHashArr();
			
			int reportIdx = 0;	//p.s.每个战斗单位的 Idx 用reportIdx 和 campNumber描述
			// Each dictionary in enemyUnitDicList is one enemy wave, and its position in the list
			// becomes its reportIdx, so the hash array fits at most three waves.
			foreach(Dictionary<uint ,SanGuo.Battle.UnitEX> teamDic in unitExInfo.enemyUnitDicList)
			{
				foreach(KeyValuePair<uint, SanGuo.Battle.UnitEX> pair in teamDic)
				{
					SanGuo.Battle.UnitEX unitEx = pair.Value;
					int actorId = (int)unitEx.uid;
					// Dictionary.Add throws if the same uid appears twice across the enemy and
					// self units.
					mFightActorIdDic.Add(actorId,actorId);
					
					ReportBattlePos reportBattlePos = new ReportBattlePos();
					reportBattlePos.reportIdx = reportIdx;
					reportBattlePos.battlePos.camp = Camp.Enemy;
					// unitEx.pos is 0-based while gridNumber is 1-based: pos 0 becomes grid 1 and
					// hash index 0.
					reportBattlePos.battlePos.gridNumber = unitEx.pos+1;
					reportBattlePos.actorId = actorId;
					mReportBattlePosHashArr.InsertReportBattlePos(reportBattlePos);
				}
				reportIdx++;
			}
			//敌我双方战斗单位的己方信息
			foreach(KeyValuePair<uint, SanGuo.Battle.UnitEX> pair in unitExInfo.selfUnitInFirstReportDic)
			{
				SanGuo.Battle.UnitEX unitEx = pair.Value;
				int actorId = (int)unitEx.uid;
				if (unitEx.unitType == SanGuo.Battle.UnitEX.UnitType.Actor) 
				{	//本方第一线战斗单位中，若是主角则找出其actorId
					mainActorId = actorId;
				}
				mFightActorIdDic.Add(actorId,actorId);
				
				ReportBattlePos reportBattlePos = new ReportBattlePos();
				reportBattlePos.reportIdx = 0;	//己方战斗单位永远在第一线
				reportBattlePos.battlePos.camp = Camp.Self;
				reportBattlePos.battlePos.gridNumber = unitEx.pos+1;
				reportBattlePos.actorId = actorId;
				mReportBattlePosHashArr.InsertReportBattlePos(reportBattlePos);
			}
			
			mDBScene = SanGuo.DB.DBStore.instance.getScene(sceneId);
			mPlotList = new List<OnePlot>();
			mDBPlotRoleMultiList = new List<List<PlotRole>>();
			mStoryLineOldExternIdAndExternUnitExDic = new Dictionary<int, ExternUnitEx>();
			storyLineNewExternIdAndExternUnitExDic = new Dictionary<int, ExternUnitEx>();
			storyLineEffectIdDic = new Dictionary<string, int>();
			storyLineSoundIdDic = new Dictionary<int, int>();
			//2.加载所有剧情脚本
			if (mDBScene==null)
			{
				throw new UnityException(string.Format("SceneId {0} 在Scene表中不存在)",sceneId));
			}
			// Each PlotID entry fills exactly one slot in mPlotList and in mDBPlotRoleMultiList,
			// including null slots for "0" and for scripts that fail to load. This keeps slot
			// numbers aligned with the scene table.
			foreach (string plotId in mDBScene.PlotID)
			{
				if (plotId == "0") 
				{
					mPlotList.Add(null);
					mDBPlotRoleMultiList.Add(null);
					continue;
				}
				OnePlot onePlot = new OnePlot();
                if (onePlot.Load("DB/Plot/" + plotId))
				{
                    Debug.LogWarning("plotId = " + plotId);
					mPlotList.Add(onePlot);	//条目保持和dbscene.PlotID一致 
					List<PlotRole> dbPlotRoleList = new List<PlotRole>();
					mDBPlotRoleMultiList.Add(dbPlotRoleList);
					
					List<int> externPlotRoleIdList = AnalysisExternPlotRoleIdList(onePlot);
					foreach (int oldExternId in externPlotRoleIdList)
					{
						var dbPlotRole = SanGuo.DB.DBStore.instance.getPlotRole(oldExternId);
						if (dbPlotRole==null)
						{
							Debug.LogError("在PlotRole表中没有查到 , plotRoleId = " + oldExternId);
						}
						// A missing PlotRole is only logged; the null is added anyway and no
						// ExternUnitEx is built for it.
						dbPlotRoleList.Add(dbPlotRole);	//条目保持和dbPlotRole.PlotRoleID一致
						// Only the first plot that declares an external id creates its
						// ExternUnitEx; later plots reuse that object.
						if (dbPlotRole != null && !mStoryLineOldExternIdAndExternUnitExDic.ContainsKey(oldExternId))
						{
							ExternUnitEx externUnitEx = new ExternUnitEx();
							externUnitEx.model = dbPlotRole.Model;
							externUnitEx.name = dbPlotRole.NameID;
							externUnitEx.oldExternId = oldExternId;
							mStoryLineOldExternIdAndExternUnitExDic.Add(oldExternId,externUnitEx);
						}
						
					}
					Debug.LogWarning(string.Format("剧情 {0} 准备好",plotId));
				}
				else
				{
					Debug.LogError(string.Format("剧情 {0} 不存在",plotId));
					mPlotList.Add(null);
					mDBPlotRoleMultiList.Add(null);
				}
			}
			//3.再分析mPLotList
			for (int reportIndexTemp = 0; reportIndexTemp < reportCount; reportIndexTemp++ )
			{
				// The flag is appended before CreateStoryline runs, because CreateStoryline writes
				// into this slot by index.
				mRunningAfterStoryLineList.Add(true);	//一般剧情都接战报

				// Both exit slots are added first for the same reason: CreateStoryline stores the
				// exit action at plotIndex.
				mStoryLineExitActionList.Add(null);
				mStoryLineExitActionList.Add(null);

				Action rootAc;
				Action endAc;
				if(CreateStoryline(reportIndexTemp,true,mainActorId, out rootAc, out endAc))
				{
					StoryLineActionTree a = new StoryLineActionTree();
					a.rootAc = rootAc;
					a.endAc = endAc;
					mStoryLineActionTreeList.Add(a);
				}
				else
				{
					mStoryLineActionTreeList.Add(null);
				}
				if(CreateStoryline(reportIndexTemp,false,mainActorId, out rootAc, out endAc))
				{
					StoryLineActionTree a = new StoryLineActionTree();
					a.rootAc = rootAc;
					a.endAc = endAc;
					mStoryLineActionTreeList.Add(a);
				}
				else
				{
					mStoryLineActionTreeList.Add(null);
				}
			} 
		}

		//--------------------------------------------------------------------------------
		private bool CreateStoryline(int reportIdx,bool beforeReportStart, int mainActorId, out Action rootAc, out Action endAc)
		{
			// Example: reportIdx 1 reads plot slot 2 before the report and slot 3 after it. A
			// scene with fewer PlotID entries simply yields no storyline for that step.
			int plotIndex;
			if (beforeReportStart)
				plotIndex = reportIdx*2;
			else
				plotIndex = reportIdx*2+1;

			if (plotIndex >= mPlotList.Count || mPlotList[plotIndex] == null)	
			{
				rootAc = null;
				endAc = null;
				return false;
			}
			// StoryLine receives the actor table, the main actor and the position hash so that
			// plot nodes can refer to battle units. AnalysisOnePlot must run before its results
			// are read below.
			StoryLine storyLine = new StoryLine(mFightActorIdDic,mainActorId,mReportBattlePosHashArr,reportIdx,beforeReportStart);
			storyLine.AnalysisOnePlot(mPlotList[plotIndex]);
			
			if (beforeReportStart)	//剧情结束后是否接战报
				mRunningAfterStoryLineList[reportIdx] = storyLine.runningAfterPlot;
			
			mStoryLineExitActionList[plotIndex] = storyLine.exitAction;
			
			//注意mStoryLineNewExternIdAndExternUnitExDic的key 和 mStoryLineOldExternIdAndExternUnitExDic 的key 和 value
			foreach (KeyValuePair<int,int> storyLineNewAndOldExternIdPair in storyLine.storyLineNewAndOldExternIdDic) 
			{
				int newExternId = storyLineNewAndOldExternIdPair.Key;
				int oldExternId = storyLineNewAndOldExternIdPair.Value;
				// The first plot to use a newExternId fixes its mapping; later uses of the same
				// new id are skipped. Because ExternUnitEx objects are shared, an object mapped
				// under several new ids keeps the newExternId assigned last.
				if (!storyLineNewExternIdAndExternUnitExDic.ContainsKey(newExternId)) 
				{
					ExternUnitEx externUnitEx;
					if (mStoryLineOldExternIdAndExternUnitExDic.TryGetValue(oldExternId,out externUnitEx)) 
					{
						externUnitEx.newExternId = newExternId;
						storyLineNewExternIdAndExternUnitExDic.Add(newExternId,externUnitEx);	
					}
					else 
					{
						// An old id that no InitNode registered, or whose PlotRole row was
						// missing, aborts preparation here.
						throw new UnityException(string.Format("剧情编辑器中的某些外部角色ID在InitNode节点中没有 ID = {0}" , oldExternId));
					}
				}
			}

			foreach (KeyValuePair<string,int> effectPair in storyLine.effectIdDic)
			{
				// For duplicate effect or sound keys, the first plot's value is kept.
				if (!storyLineEffectIdDic.ContainsKey(effectPair.Key))
				{
					storyLineEffectIdDic.Add(effectPair.Key, effectPair.Value);
				}
			}

			foreach (KeyValuePair<int,int> soundPair in storyLine.soundIdDic)
			{
				if (!storyLineSoundIdDic.ContainsKey(soundPair.Key))
				{
					storyLineSoundIdDic.Add(soundPair.Key, soundPair.Value);
				}
			}
			
			rootAc = storyLine.GetRootAction();
			endAc = storyLine.GetEndAction();

			return true;
		}
	}
}
