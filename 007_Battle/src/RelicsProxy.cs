/*
 * Keeps the client's copy of the player's relics in step with the server, and works out each
 * relic's stat bonuses and which actions it can currently take. Server replies arrive through
 * HandleMSG and are deserialized into raw TRelicsBase records (serverBase). Each record gets a
 * RelicsData wrapper (relicsList) that loads its config rows from DBStore, tracks its
 * strengthening slots and checks costs against the player's coins and bag. After every change,
 * each hero's properties are recomputed. serverBase is only assigned by the info reply, so the
 * grade and unlock handlers and the relic task checks need that reply first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.Protocol;
using OneBuf.Meta; 
[Serializable]
public class RelicsProxy : NetProxy
{
	/// <summary>
	/// Key passed to the base constructor; code elsewhere, including TaskRelicsIDAndLevel, uses it
	/// to fetch this proxy from the facade.
	/// </summary>
	public static string NAME="RelicsProxy";

	public RelicsProxy()
		: base(NAME)
	{
	}
	/// <summary>
	/// One RelicsData per serverBase entry, in the same order; it is cleared and rebuilt on every
	/// info reply.
	/// </summary>
	private List<RelicsData> relicsList = new List<RelicsData>();
	/// <summary>
	/// Raw server records; grade and unlock replies patch grade and state in place, and the relic
	/// task checks read them. Null until the first info reply.
	/// </summary>
	private List<TRelicsBase> serverBase;
	private int relicsOperation;
	/// <summary>
	/// Cleared at the start of each strengthen reply.
	/// </summary>
	private List<RelicsData.StrengthProperty> addProperty = new List<RelicsData.StrengthProperty>();
	
	//1 遗物数值变化
	public List<RelicsData.StrengthProperty> AddProperty{
		get{return addProperty;}
	}
	//2遗物信息
	public List<RelicsData> RelicsList{
		get{return relicsList;}
	}
	
	/// <summary>
	/// Returns 1 as soon as any relic has its grade, upgrade or activate flag set, otherwise 0
	/// (including when the list is empty). The flags are whatever Init, RefreshCost or the last
	/// reply computed, so a change in resources shows here only after a refresh.
	/// </summary>
	public int RelicsOperation()
	{
		if(relicsList.Count>0){
			for(int i=0;i<relicsList.Count;i++){
				if(relicsList[i].IsGrade||relicsList[i].IsUpgrade||relicsList[i].IsActivate){
					return 1;
				}
			}
		}
		return 0;
	}
	
	public List<TRelicsBase> ServerBase{get{return serverBase;}}
	
	/// <summary>
	/// Values match RelicsTask.CompleteType; TaskCondition and TaskNum switch on them, and any
	/// other value gives false or null.
	/// </summary>
	enum TaskType
	{
		HeroLevel = 1,
		VIPLevel = 2,
		RelicsIDAndLevel = 3,
		HeroNumAndStarAndJob = 4
	}
	
	[Serializable]
	public class RelicsData{
		
		public RelicsData(){
		}
		
		#region 属性
		
		/// <summary>
		/// isActivate is only computed for locked relics (state 0); isGrade and isUpgrade only for
		/// opened ones.
		/// </summary>
		bool isGrade;
		bool isUpgrade;
		bool isActivate;
		bool isOpen;
		public bool IsGrade{get{return isGrade;}}
		public bool IsUpgrade{get{return isUpgrade;}}
		public bool IsActivate{get{return isActivate;}}
		public bool IsOpen{get{return isOpen;}}
		/// <summary>
		/// CalculateAllProperty assigns a new dictionary here, so a reference taken earlier keeps
		/// the old values.
		/// </summary>
		Dictionary<CommonDefine.HeroProperty,int> allProperty = new Dictionary<CommonDefine.HeroProperty, int>();
		public Dictionary<CommonDefine.HeroProperty,int> AllProperty{
			get{
				return allProperty;
			}
		}
		
		[Serializable]
		public class StrengthProperty{
			//强化属性type
			public uint type;
			//强化属性强化level
			public uint level;
			//完成一次属性type强化强化值
			public uint need;
			//可升级属性强化值
			public uint addNeed;
			//新增的强化level
			public uint addLevel;
		}
		List<StrengthProperty> strengthProList = new List<StrengthProperty>();
		public List<StrengthProperty> StrengthProList{
			get{return strengthProList;}
		}
		SanGuo.DB.relics relicsDB = new SanGuo.DB.relics();
		int relicsID;
		public int RelicsID{get{return relicsID;}}
		/// <summary>
		/// Upgrade row for (relic id, current grade). JudgeGrade looks up the next grade's row from
		/// its id and level, so it must be set before the flags are computed.
		/// </summary>
		SanGuo.DB.RelicsUpgrade relicsUpgrade = new SanGuo.DB.RelicsUpgrade();
		public SanGuo.DB.RelicsUpgrade RelicsUpgradeDB{get{return relicsUpgrade;}}
		public SanGuo.DB.relics RelicsDB{get{return relicsDB;}}
		private uint relicsGrade;
		#endregion
		
		//1根据服务器协议初始化
		//2遗物信息
		public void Init(TRelicsBase relicsBase){
			relicsID = (int)relicsBase.relicsid;
			strengthProList.Clear();
			relicsDB = SanGuo.DB.DBStore.instance.getrelics((int)relicsBase.relicsid);
			if(relicsBase.state == 0)
			{
				isOpen = false;
				isActivate = JudgeActivite(relicsDB);
			}
			else{
				isOpen = true;
				relicsGrade = relicsBase.grade;
				if(relicsBase.relicsSubList.Count!=0){
					for(int i=0;i<relicsBase.relicsSubList.Count;i++){
						StrengthProperty p = new StrengthProperty();
						p.type = relicsBase.relicsSubList[i].relicsSlotID;
						p.level = relicsBase.relicsSubList[i].level;
						p.need = relicsBase.relicsSubList[i].curexp;
						strengthProList.Add(p);
					}
				}
				// Puts slots in ascending type order, whatever order the server sent them in.
				strengthProList.Sort(SortPro);
				relicsUpgrade = SanGuo.DB.DBStore.instance.getRelicsUpgradebyRelicsIdAndRelicsLevel(relicsDB.RelicsId,(int)relicsGrade);
				isGrade = JudgeGrade(strengthProList,relicsUpgrade);
				isUpgrade = JudgeUpgrade(strengthProList);
				//2计算遗物属性
				CalculateAllProperty();
			}
		}
		
		/// <summary>
		/// Orders by the difference of the types; for example, types 3 and 5 give -2, so 3 comes
		/// first.
		/// </summary>
		int SortPro(StrengthProperty a,StrengthProperty b){
			return (int)(a.type-b.type);
		}
		
		//刷新判断
		public void RefreshCost(){
			isGrade = JudgeGrade(strengthProList,relicsUpgrade);
			isUpgrade = JudgeUpgrade(strengthProList);
		}
		
		//解锁
		public void RelicsUnlock(){
			isOpen = true;
			strengthProList.Clear();
			if(relicsDB.Elements.Count!= 0){
				for(int i=0;i<relicsDB.Elements.Count;i++){
					StrengthProperty p = new StrengthProperty();
					p.level = 1;
					p.need = 0;
					p.type = (uint)relicsDB.Elements[i];
					strengthProList.Add(p);
				}
			}
			relicsGrade = 0;
			relicsUpgrade = SanGuo.DB.DBStore.instance.getRelicsUpgradebyRelicsIdAndRelicsLevel(relicsID,(int)relicsGrade);
			isGrade = JudgeGrade(strengthProList,relicsUpgrade);
			isUpgrade = JudgeUpgrade(strengthProList);
			//2计算遗物属性
			CalculateAllProperty();
		}
		
		//进阶
		public void RelicsGrade(uint grade){
			//1修改等级
			relicsGrade = grade;
			//2判断进阶表现
			relicsUpgrade = SanGuo.DB.DBStore.instance.getRelicsUpgradebyRelicsIdAndRelicsLevel(relicsID,(int)grade);
			isGrade = JudgeGrade(strengthProList,relicsUpgrade);
			isUpgrade = JudgeUpgrade(strengthProList);
			//2计算遗物属性
			CalculateAllProperty();
		}
		
		//强化
		public void RelicsUpgrade(List<TRelicsSub> sub){
			if(sub.Count!=0){
				for(int i=0;i<sub.Count;i++){
					if(strengthProList.Count != 0){
						bool isHave = false;
						for(int a=0;a<strengthProList.Count;a++)
						{
							if(strengthProList[a].type == sub[i].relicsSlotID){
								isHave = true;
								//1判断等级变化
								if(strengthProList[a].level == sub[i].level){
									//等级不变,exp直接减
									strengthProList[a].addNeed = (sub[i].curexp) -  strengthProList[a].need;
									strengthProList[a].addLevel = 0;
								}
								else{
									//等级改变,exp计算后变化
									//减上次等级-1变化的值
									SanGuo.DB.RelicsStrength upgrade = SanGuo.DB.DBStore.instance.getRelicsStrengthbyTypeAndLevel((int)sub[i].relicsSlotID,(int)strengthProList[a].level+1);
									int need = upgrade.ExpNeed - (int)strengthProList[a].need;
									need = need + (int)sub[i].curexp;
									// More than one level gained: CalculateRelics adds the ExpNeed
									// of each level from old+2 to the new level.
									if((int)sub[i].level - strengthProList[a].level >1){
										need = CalculateRelics((int)sub[i].relicsSlotID,(int)strengthProList[a].level+2,(int)sub[i].level,need);
									}
									strengthProList[a].addNeed = (uint)need;									
									strengthProList[a].addLevel = sub[i].level - strengthProList[a].level;
									//加本次获得的等级变化的值
								}
									
								// Stores the server's level and exp after the gain is worked out,
								// so the next reply is diffed against these.
								strengthProList[a].level = sub[i].level;
								strengthProList[a].need = sub[i].curexp;
							}
						}
						// A slot type not held before is added, with its whole level and exp
						// counted as the gain.
						if(!isHave){
							StrengthProperty p = new StrengthProperty();
							p.type = sub[i].relicsSlotID;
							p.level = sub[i].level;
							p.need = sub[i].curexp;
							p.addNeed = sub[i].curexp;
							p.addLevel = sub[i].level;
							strengthProList.Add(p);
						}
					}
					else{
						StrengthProperty p = new StrengthProperty();
						p.type = sub[i].relicsSlotID;
						p.level = sub[i].level;
						p.need = sub[i].curexp;
						p.addNeed = sub[i].curexp;
						p.addLevel = sub[i].level;
						strengthProList.Add(p);
					}
				}
			}
			//2判断进阶表现
			isGrade = JudgeGrade(strengthProList,relicsUpgrade);
			isUpgrade = JudgeUpgrade(strengthProList);
			//3计算遗物属性
			CalculateAllProperty();
		}

		/// <summary>
		/// Recursively adds ExpNeed for each level from level up to maxLevel inclusive onto exp.
		/// Example: level 4, max 5, exp 80 gives 80 + ExpNeed(4) + ExpNeed(5). If level already
		/// exceeds maxLevel, one row is still added.
		/// </summary>
		int CalculateRelics(int index,int level,int maxLevel,int exp){
			SanGuo.DB.RelicsStrength relicsStrength = SanGuo.DB.DBStore.instance.getRelicsStrengthbyTypeAndLevel(index,level);
			exp +=relicsStrength.ExpNeed;
			if(level >= maxLevel){
				return exp;
			}
			else{
				exp = CalculateRelics(index,level+1,maxLevel,exp);
			}
			return exp;
		}
		#region 属性计算
		/// <summary>
		/// Cached halves of the bonus; both are replaced on every recompute.
		/// </summary>
		Dictionary<CommonDefine.HeroProperty,int> gradeProperty = new Dictionary<CommonDefine.HeroProperty, int>();
		Dictionary<CommonDefine.HeroProperty,int> upgradeProperty = new Dictionary<CommonDefine.HeroProperty, int>();
		
		/// <summary>
		/// Grade and slot parts must be computed first, because the total is built from both.
		/// </summary>
		void CalculateAllProperty(){
			gradeProperty = CalculateRelicsGradeProperty();
			upgradeProperty = CalculateRelicsUpgradeProperty(strengthProList);
			allProperty = CalculateAllProperty(gradeProperty,upgradeProperty);
		}
		
		/// <summary>
		/// Sums the BaseElements of the current upgrade row by property id, so repeated ids add up.
		/// A null row gives an empty result.
		/// </summary>
		Dictionary<CommonDefine.HeroProperty,int> CalculateRelicsGradeProperty(){
			Dictionary<CommonDefine.HeroProperty,int> gradeProperties = new Dictionary<CommonDefine.HeroProperty, int>();
			if(relicsUpgrade != null){
				if(relicsUpgrade.BaseElements.Count!=0){
					for(int i=0;i<relicsUpgrade.BaseElements.Count;i++){
						if(gradeProperties.ContainsKey((CommonDefine.HeroProperty)relicsUpgrade.BaseElements[i].id))
							gradeProperties[(CommonDefine.HeroProperty)relicsUpgrade.BaseElements[i].id] += relicsUpgrade.BaseElements[i].count;
						else
							gradeProperties.Add((CommonDefine.HeroProperty)relicsUpgrade.BaseElements[i].id,relicsUpgrade.BaseElements[i].count);
					}
				}
			}
			return gradeProperties;
		}
		
		/// <summary>
		/// For each slot, takes the strength row at the slot's current level and adds its
		/// TotalValue entries by property id. Slots whose row is missing add nothing.
		/// </summary>
		Dictionary<CommonDefine.HeroProperty,int> CalculateRelicsUpgradeProperty(List<StrengthProperty> strengthProList){
			Dictionary<CommonDefine.HeroProperty,int> upgradeProperties = new Dictionary<CommonDefine.HeroProperty, int>();
			if(strengthProList.Count != 0){
				for(int i=0;i<strengthProList.Count;i++){
					SanGuo.DB.RelicsStrength upgrade = SanGuo.DB.DBStore.instance.getRelicsStrengthbyTypeAndLevel((int)strengthProList[i].type,(int)strengthProList[i].level);
					if(upgrade != null){
						if(upgrade.TotalValue.Count != 0){
							for(int a=0;a<upgrade.TotalValue.Count;a++){
								if(upgradeProperties.ContainsKey((CommonDefine.HeroProperty)upgrade.TotalValue[a].id))
									upgradeProperties[(CommonDefine.HeroProperty)upgrade.TotalValue[a].id] += upgrade.TotalValue[a].count;
								else
									upgradeProperties.Add((CommonDefine.HeroProperty)upgrade.TotalValue[a].id,upgrade.TotalValue[a].count);
							}
						}
					}
				}
			}
			return upgradeProperties;
		}

		/// <summary>
		/// Walks every defined HeroProperty value and adds the non-zero entries from both
		/// dictionaries, so zero values and ids outside the enum are dropped. For example, Attack
		/// 10 in one and 5 in the other gives 15. Fight then gets ComputeFight of the merged set
		/// added to it.
		/// </summary>
		Dictionary<CommonDefine.HeroProperty, int> CalculateAllProperty (Dictionary<CommonDefine.HeroProperty, int> upgradeData, Dictionary<CommonDefine.HeroProperty, int> gradeData) {
			Dictionary<CommonDefine.HeroProperty, int> eventProperty = new Dictionary<CommonDefine.HeroProperty, int> ();
			System.Type t = typeof(CommonDefine.HeroProperty);
			Array arr = Enum.GetValues (t);
			for (int i = 0; i < arr.Length; i++) {
				if (upgradeData != null && upgradeData.ContainsKey ((CommonDefine.HeroProperty)arr.GetValue (i)) && upgradeData [(CommonDefine.HeroProperty)arr.GetValue (i)] != 0) {
					if (eventProperty.ContainsKey ((CommonDefine.HeroProperty)arr.GetValue (i))) {
						eventProperty [(CommonDefine.HeroProperty)arr.GetValue (i)] += upgradeData [(CommonDefine.HeroProperty)arr.GetValue (i)];
					} else {
						eventProperty.Add ((CommonDefine.HeroProperty)arr.GetValue (i), upgradeData [(CommonDefine.HeroProperty)arr.GetValue (i)]);
					}
				}
		
				if (gradeData != null && gradeData.ContainsKey ((CommonDefine.HeroProperty)arr.GetValue (i)) && gradeData [(CommonDefine.HeroProperty)arr.GetValue (i)] != 0) {
					if (eventProperty.ContainsKey ((CommonDefine.HeroProperty)arr.GetValue (i))) {
						eventProperty [(CommonDefine.HeroProperty)arr.GetValue (i)] += gradeData [(CommonDefine.HeroProperty)arr.GetValue (i)];
					} else {
						eventProperty.Add ((CommonDefine.HeroProperty)arr.GetValue (i), gradeData [(CommonDefine.HeroProperty)arr.GetValue (i)]);
					}
				}
			}
			//战力计算
			if (eventProperty.ContainsKey (CommonDefine.HeroProperty.Fight))
				eventProperty [CommonDefine.HeroProperty.Fight] += CommonDefine.ComputeFight (eventProperty);
			else
				eventProperty.Add (CommonDefine.HeroProperty.Fight, CommonDefine.ComputeFight (eventProperty));
			return eventProperty;
		}
		#endregion
		#region 遗物消耗
		/// <summary>
		/// False when the grade is at AdvanceMax or the next grade's row is missing. It is also
		/// false when any coin or bag cost of that row cannot be covered, or when any configured
		/// element has no slot or a slot below the next row's UpgradeCondition.
		/// </summary>
		bool JudgeGrade(List<StrengthProperty> strengthProList,SanGuo.DB.RelicsUpgrade relicsUpgrade){
			// Looked up before the max check; it reads relicsUpgrade's fields, so relicsUpgrade
			// must be non-null.
			SanGuo.DB.RelicsUpgrade next = SanGuo.DB.DBStore.instance.getRelicsUpgradebyRelicsIdAndRelicsLevel(relicsUpgrade.RelicsId,relicsUpgrade.RelicsLevel+1);
			if(relicsUpgrade.RelicsLevel >= relicsDB.AdvanceMax){
				return false;
			}
			else{
				if(next != null){
					if(next.LevelUpCost.Count != 0){
						for(int i=0;i<next.LevelUpCost.Count;i++){
							if(!ErrorCodeWnd.PlayerInfoCoin(next.LevelUpCost[i].id,next.LevelUpCost[i].count,true)){
								return false;
							}
						}
					}
					if(next.ItemCost.Count != 0){
						for(int i=0;i<next.ItemCost.Count;i++){
							if(!ErrorCodeWnd.PlayerBagCheck(next.ItemCost[i].id,next.ItemCost[i].count,true)){
								return false;
							}
						}
					}
				}else{
					return false;
				}
			}
			// Every configured element needs a slot; a missing slot fails the check just as a low
			// level does.
			if(relicsDB.Elements.Count != 0){
				for(int i=0;i<relicsDB.Elements.Count;i++){
					bool isHave = false;
					for(int a=0;a<strengthProList.Count;a++){
						if(relicsDB.Elements[i] == strengthProList[a].type){
							isHave = true;
							if(strengthProList[a].level<next.UpgradeCondition){
								return false;
							}
						}
					}
					if(!isHave){
						return false;
					}
				}
			}
			
			return true;
		}

		/// <summary>
		/// True only when at least one slot is below LevelMax and every coin and item cost of the
		/// relic can be covered. An empty slot list gives false.
		/// </summary>
		bool JudgeUpgrade(List<StrengthProperty> strengthProList){
			bool isMaxLevel = false;
			if(strengthProList.Count != 0){
				for(int i=0;i<strengthProList.Count;i++){
					if(strengthProList[i].level < relicsDB.LevelMax){
						isMaxLevel = true;
					}
				}
			}
			if(!isMaxLevel){
				return false;
			}
			
			if(relicsDB.Cost.Count != 0){
				for(int i=0;i<relicsDB.Cost.Count;i++){
					if(!ErrorCodeWnd.PlayerInfoCoin(relicsDB.Cost[i].id,relicsDB.Cost[i].count,true)){
						return false;
					}
				}
			}
			if(relicsDB.ItemCost.Count != 0){
				for(int i=0;i<relicsDB.ItemCost.Count;i++){
					if(!ErrorCodeWnd.PlayerBagCheck(relicsDB.ItemCost[i].id,relicsDB.ItemCost[i].count,true)){
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// With UnlockType 0, every task that exists must pass (missing tasks are skipped); with
		/// any other type, one passing task is enough. For example, if task A passes and B fails,
		/// type 0 gives false and other types give true. An empty task list gives false.
		/// </summary>
		bool JudgeActivite(SanGuo.DB.relics relic){
			if(relic.RelicsLevel.Count!=0){
				if(relic.UnlockType == 0){
					for(int i=0;i<relic.RelicsLevel.Count;i++){
						SanGuo.DB.RelicsTask task = SanGuo.DB.DBStore.instance.getRelicsTask(relic.RelicsLevel[i]);
						if(task!=null){
							if(!TaskCondition(task)){
								return false;
							}
						}
					}
					return true;
				}
				else{
					for(int i=0;i<relic.RelicsLevel.Count;i++){
						SanGuo.DB.RelicsTask task = SanGuo.DB.DBStore.instance.getRelicsTask(relic.RelicsLevel[i]);
						if(task!=null){
							if(TaskCondition(task)){
								return true;
							}
						}
					}
					return false;
				}
			}
			return false;
		}
		/// <summary>
		/// Dispatches on CompleteType; a null task or an unknown type gives false.
		/// </summary>
		public bool TaskCondition(SanGuo.DB.RelicsTask type){
			if(type != null){
				switch(type.CompleteType){
					case (int)RelicsProxy.TaskType.HeroLevel:
						return TaskHeroLevel(type.Value1);
					case (int)RelicsProxy.TaskType.HeroNumAndStarAndJob:
						return TaskHeroNumAndStarAndJob(type.Value1,type.Value2,type.Value3);
					case (int)RelicsProxy.TaskType.RelicsIDAndLevel:
						return TaskRelicsIDAndLevel(type.Value1,type.Value2);
					case (int)RelicsProxy.TaskType.VIPLevel:
						return TaskVIPLevel(type.Value1);
				}
			}
			return false;
		}
		
		/// <summary>
		/// Returns the pair [current value, target] for the task's condition, or null for an
		/// unknown type. Unlike TaskCondition, it does not accept a null task.
		/// </summary>
		public List<int> TaskNum(SanGuo.DB.RelicsTask type){
			
			switch(type.CompleteType){
				case (int)RelicsProxy.TaskType.HeroLevel:
					PlayerProxy playerProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
					List<int> nums = new List<int>();
					nums.Add(playerProxy.level);
					nums.Add(type.Value1);
					return nums;
				case (int)RelicsProxy.TaskType.HeroNumAndStarAndJob:
					return TaskHeroNumAndStarAndJobNum(type.Value1,type.Value2,type.Value3);
				case (int)RelicsProxy.TaskType.RelicsIDAndLevel:
					return TaskRelicsIDAndLevelNum(type.Value1,type.Value2);
				case (int)RelicsProxy.TaskType.VIPLevel:
					PlayerProxy p = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
					List<int> nums2 = new List<int>();
					nums2.Add(p.vipLevel);
					nums2.Add(type.Value1);
					return nums2;
			}
			return null;
		}
		
		/// <summary>
		/// Checks the registered proxy's raw records rather than this relic: an unlocked (state 1)
		/// record with this id and a grade of at least level counts.
		/// </summary>
		bool TaskRelicsIDAndLevel(int relics,int level){
			RelicsProxy relicsProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(RelicsProxy.NAME) as RelicsProxy;
			if(relicsProxy.ServerBase.Count !=0){
				for(int i=0;i<relicsProxy.ServerBase.Count;i++){
					if(relicsProxy.ServerBase[i].state == 1 && relicsProxy.ServerBase[i].relicsid == relics && relicsProxy.ServerBase[i].grade >= level)
					{
						return true;
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Returns [grade, level] for the first unlocked record with this id, or [0, level] if
		/// there is none.
		/// </summary>
		List<int> TaskRelicsIDAndLevelNum(int relics,int level){
			RelicsProxy relicsProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(RelicsProxy.NAME) as RelicsProxy;
			if(relicsProxy.ServerBase.Count !=0){
				for(int i=0;i<relicsProxy.ServerBase.Count;i++){
					if(relicsProxy.ServerBase[i].state == 1 && relicsProxy.ServerBase[i].relicsid == relics)
					{
						List<int> nums = new List<int>();
						nums.Add((int)relicsProxy.ServerBase[i].grade);
						nums.Add(level);
						return nums;
					}
				}
			}
			List<int> num = new List<int>();
			num.Add(0);
			num.Add(level);
			return num;
		}
		
		bool TaskHeroLevel(int taskLevel){
			PlayerProxy playerProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			if(playerProxy.level >= taskLevel){
				return true;
			}
			return false;
		}
		
		bool TaskVIPLevel(int viplevel){
			PlayerProxy playerProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			if(playerProxy.vipLevel >= viplevel){
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Counts heroes with Star at least star; a non-zero job also requires that Job. For
		/// example, num 3, star 4, job 0 passes with three heroes of star 4 or more.
		/// </summary>
		bool TaskHeroNumAndStarAndJob(int num,int star,int job){
			HeroProxy heroProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
			List<HeroBaseInfo> heroBase = new List<HeroBaseInfo>(heroProxy.heroBaseInfo.Values);
			int a = 0;
			if(heroBase.Count!=0){
				for(int i=0;i<heroBase.Count;i++){
					if(heroBase[i].Star >= star){
						if(job != 0){
							if(heroBase[i].heroData.Job == job){
								a +=1;
							}
						}
						else
							a +=1;
					}
				}
			}
			if(a>=num){
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Same count as TaskHeroNumAndStarAndJob, returned as [count, num] without comparing them.
		/// </summary>
		List<int> TaskHeroNumAndStarAndJobNum(int num,int star,int job){
			HeroProxy heroProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
			List<HeroBaseInfo> heroBase = new List<HeroBaseInfo>(heroProxy.heroBaseInfo.Values);
			int a = 0;
			if(heroBase.Count!=0){
				for(int i=0;i<heroBase.Count;i++){
					if(heroBase[i].Star >= star){
						if(job != 0){
							if(heroBase[i].heroData.Job == job){
								a +=1;
							}
						}
						else
							a +=1;
					}
				}
			}
			List<int> nums = new List<int>();
			nums.Add(a);
			nums.Add(num);
			return nums;
		}
		#endregion
		
	}
	
	/// <summary>
	/// Linear search that returns the first relic with the id, or null.
	/// </summary>
	private RelicsData RelicsBaseInRelicsID(int relicsID){
		if(relicsList.Count!=0){
			for(int i=0;i<relicsList.Count;i++){
				if(relicsList[i].RelicsID == relicsID)
					return relicsList[i];
			}
		}
		return null;
	}
	/// <summary>
	/// Reads serverBase, so it needs the info reply first; returns the first match or null.
	/// </summary>
	private TRelicsBase TRelicsBaseInRelicsID(int relicsID){
		if(serverBase.Count != 0){
			for(int i=0;i<serverBase.Count;i++){
				if((int)serverBase[i].relicsid == relicsID)
					return serverBase[i];
			}
		}
		return null;
	}
	
	#region Notification Event
	
	/// <summary>
	/// Reply ids this proxy handles in HandleMSG.
	/// </summary>
	List<int> mListMSGInitersts = new List<int>()
	{
		62210,
		62212,
		62214,
		62216,
	};
	public override IList<int> ListMSGInterests()
	{
		return mListMSGInitersts;
	}

	/// <summary>
	/// A reply is applied only when uMsgErrno is 0; the same id is then re-sent as a notification
	/// once the state is updated. On an error nothing changes and no notification goes out.
	/// </summary>
	public override void HandleMSG(INotification notification){
		base.HandleMSG(notification);
		NetEventData body = notification.Body as NetEventData;
		switch(notification.ID)
		{
		case 62210:
			if(body.head.uMsgErrno == 0){
				ServerRelicsInfo(body);
				this.SendNotification(62210);
			}
			break;
		case 62212:
			if(body.head.uMsgErrno == 0){
				ServerRelicsStrong(body);
				this.SendNotification(62212);
			}
			break;
		case 62214:
			if(body.head.uMsgErrno == 0){
				ServerRelicsGrade(body);
				this.SendNotification(62214);
			}
			break;
		case 62216:
			if(body.head.uMsgErrno == 0){
				ServerRelicsUnLock(body);
				this.SendNotification(62216);
			}
			break;
		}
	}
	
	/// <summary>
	/// Recomputes every relic's cost flags, then sends notification 2097186.
	/// </summary>
	public void RefreshCost(){
		if(relicsList.Count!=0){
			for(int i=0;i<relicsList.Count;i++){
				relicsList[i].RefreshCost();
			}
		}
		this.SendNotification(2097186);
	}
	
	/// <summary>
	/// For every hero, recomputes the relic bonus, then the total properties, then the max fighting
	/// value, in that order.
	/// </summary>
	void CalculateHeroProperty(){
		HeroProxy proxy = base.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		foreach(KeyValuePair<ulong,HeroBaseInfo> baseInfo in proxy.heroBaseInfo){
			baseInfo.Value.relicsProperty = baseInfo.Value.CalculateHeroRelics();
			baseInfo.Value.allProperty = baseInfo.Value.CalculateHeroAllProperty();
			baseInfo.Value.DealHeroMaxfighting();
		}
	}
	
	/// <summary>
	/// Copies the reply bytes into a stream, replaces serverBase with a copy of the received list,
	/// rebuilds every RelicsData from it and then updates the heroes.
	/// </summary>
	void ServerRelicsInfo(NetEventData data){
		MemoryStream st = new MemoryStream();
		st.Write(data.buf,0,data.len);
		// Write leaves the position at the end, so the stream must be rewound before it is
		// deserialized.
		st.Seek(0,SeekOrigin.Begin);
		ProtocolSerializer obj = new ProtocolSerializer();
		NGAckRelicsBaseInfo info = new NGAckRelicsBaseInfo();
		Game.GetNetManager().Buff2HexText(data.buf);
		info = obj.Deserialize(st,null,typeof(NGAckRelicsBaseInfo)) as NGAckRelicsBaseInfo;
		serverBase = new List<TRelicsBase>(info.relicsBaseList);
		relicsList.Clear();
		for(int i=0;i<serverBase.Count;i++){
			RelicsData base_ = new RelicsData();
			base_.Init(serverBase[i]);
			relicsList.Add(base_);
		}
		CalculateHeroProperty();
	}
	
	/// <summary>
	/// Applies the slot changes only when the reply has slots and the relic is already in
	/// relicsList.
	/// </summary>
	void ServerRelicsStrong(NetEventData data){
		addProperty.Clear();
		MemoryStream st = new MemoryStream();
		st.Write(data.buf,0,data.len);
		st.Seek(0,SeekOrigin.Begin);
		ProtocolSerializer obj = new ProtocolSerializer();
		NGAckRelicsStrong info = new NGAckRelicsStrong();
		info = obj.Deserialize(st,null,typeof(NGAckRelicsStrong)) as NGAckRelicsStrong;
		if(info.relicsSubList.Count>0 && RelicsBaseInRelicsID((int)info.relicsid) != null){
			for(int i=0;i<info.relicsSubList.Count;i++){
				RelicsData.StrengthProperty relicsProperty = new RelicsData.StrengthProperty();
				for(int a=0;a<RelicsBaseInRelicsID((int)info.relicsid).StrengthProList.Count;a++){
					if(RelicsBaseInRelicsID((int)info.relicsid).StrengthProList[a].type == info.relicsSubList[i].relicsSlotID){
					}
				}
			}
			RelicsBaseInRelicsID((int)info.relicsid).RelicsUpgrade(info.relicsSubList);
		}
		
		CalculateHeroProperty();
	}
	
	/// <summary>
	/// Patches both the raw record and the wrapper, so task checks that read serverBase see the new
	/// grade.
	/// </summary>
	void ServerRelicsGrade(NetEventData data){
		MemoryStream st = new MemoryStream();
		st.Write(data.buf,0,data.len);
		st.Seek(0,SeekOrigin.Begin);
		ProtocolSerializer obj = new ProtocolSerializer();
		NGAckRelicsGrade info = new NGAckRelicsGrade();
		info = obj.Deserialize(st,null,typeof(NGAckRelicsGrade)) as NGAckRelicsGrade;
		if(TRelicsBaseInRelicsID((int)info.relicsid) != null){
			TRelicsBaseInRelicsID((int)info.relicsid).grade = info.curgrade;
		}
		if(RelicsBaseInRelicsID((int)info.relicsid) != null){
			RelicsBaseInRelicsID((int)info.relicsid).RelicsGrade(info.curgrade);
		}
		CalculateHeroProperty();
	}
	
	/// <summary>
	/// Setting state to 1 on the raw record lets TaskRelicsIDAndLevel count this relic as unlocked.
	/// </summary>
	void ServerRelicsUnLock(NetEventData data){
		MemoryStream st = new MemoryStream();
		st.Write(data.buf,0,data.len);
		st.Seek(0,SeekOrigin.Begin);
		ProtocolSerializer obj = new ProtocolSerializer();
		NGAckRelicsUnlock info = new NGAckRelicsUnlock();
		info = obj.Deserialize(st,null,typeof(NGAckRelicsUnlock)) as NGAckRelicsUnlock;
		if(TRelicsBaseInRelicsID((int)info.relicsid)!=null){
			TRelicsBaseInRelicsID((int)info.relicsid).state = 1;
		}
		if(RelicsBaseInRelicsID((int)info.relicsid)!=null){
			RelicsBaseInRelicsID((int)info.relicsid).RelicsUnlock();
		}
		CalculateHeroProperty();
	}
	#endregion
	#region 给服务器发消息
	/// <summary>
	/// The info request carries no body.
	/// </summary>
	public static void SendReqRelicsInfo(){
		Game.GetNetManager().SendProtocolToGS(null,62209,4);
	}
	
	/// <summary>
	/// Serializes the relic id and count into the request body.
	/// </summary>
	public static void SendReqRelicsStrong(uint relicsID,uint count){
		NGReqRelicsStrond info = new NGReqRelicsStrond();
		info.relicsid = relicsID;
		info.count = count;
		MemoryStream st = new MemoryStream();
		ProtocolSerializer obj = new ProtocolSerializer();
		obj.Serialize(st,info);
		Game.GetNetManager().SendProtocolToGS(st,62211,4);
		info = null;
		st = null;
		obj = null;
	}
	public static void SendReqRelicsGrade(uint relicsID){
		NGReqRelicsGrade info = new NGReqRelicsGrade();
		info.relicsid = relicsID;
		MemoryStream st = new MemoryStream();
		ProtocolSerializer obj = new ProtocolSerializer();
		obj.Serialize(st,info);
		Game.GetNetManager().SendProtocolToGS(st,62213,4);
		info = null;
		st = null;
		obj = null;
	}
	public static void SendReqRelicsUnlock(uint relicsID){
		NGReqRelicsUnlock info = new NGReqRelicsUnlock();
		info.relicsid = relicsID;
		MemoryStream st = new MemoryStream();
		ProtocolSerializer obj = new ProtocolSerializer();
		obj.Serialize(st,info);
		Game.GetNetManager().SendProtocolToGS(st,62215,4);
		info = null;
		st = null;
		obj = null;
	}
	#endregion
	
}
