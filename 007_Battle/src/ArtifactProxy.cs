/*
 * Keeps the client's artifact data in step with game-server replies and sends the matching
 * artifact requests. HandleMSG routes each reply to a handler that deserializes it, updates shared
 * dictionaries (catalogue entries by table id, worn and bag items by instance id), recomputes the
 * item through EquipBase, and where needed moves its stats onto or off the wearing hero via
 * AddHeroArtifact or DelHeroArtifact, then re-sends the event id as a notification. EquipBase
 * builds stats in a fixed chain: strengthen props, star growth scaling, born props, wash props,
 * then Fight. The list reply must come first, since it creates the dictionaries every other
 * handler reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SanGuo.Protocol;
using CALNEREN.Interfaces;
using HeroProperty = CommonDefine.HeroProperty;
using CALNEREN.CommonView;
using SanGuo.DB;
using CALNEREN.Patterns;

/// <summary>
/// Pairs static Send* request methods with private ack handlers; state lives in the three
/// dictionaries and equipCompound, and each handler finishes by sending a notification with the
/// ack's own event id so views can refresh.
/// </summary>
public class ArtifactProxy:NetProxy
{
    /// <summary>Panel type of UpgradeWnd, the first field of its argument; 6 shows the artifact star-up.</summary>
    public enum EquipType
    {
        Artifact = 6,
    }

    /// <summary>
    /// One artifact: either a catalogue entry built from a table id, with no owner and strengthen
    /// level 1, or an owned item wrapping the server's StEquipInfo. Each recalculation replaces the
    /// stat dictionaries with new instances instead of editing them, so a caller holding an old
    /// reference keeps the old numbers.
    /// </summary>
    public class  EquipBase
    {
	    #region -Value

	    /// <summary>
	    /// Artifact table id; set only when the table lookup succeeds, so it stays 0 for an id the
	    /// table does not have.
	    /// </summary>
	    private int itemID;
	    //strength
	    private SanGuo.DB.ArtifactStrengthen strengthen;
	    //star
	    private SanGuo.DB.ArtifactStar star;
	    //服务端装备信息
	    private SanGuo.Protocol.StEquipInfo serverEquipInfo = new SanGuo.Protocol.StEquipInfo();
	    /// <summary>
	    /// Instance ids of owned copies of this artifact. The proxy fills it only on catalogue
	    /// entries in allArtifactDic, and ISSynthesis reads its count.
	    /// </summary>
	    private List<UInt64> qwEquipIdList =new List<UInt64>();
        /// <summary>
        /// Wash type from the latest wash ack; the proxy only writes it.
        /// </summary>
        private int washType;
        /// <summary>
        /// Starts at 1 and is overwritten by dwStarType from each star ack for a worn item.
        /// </summary>
        private int starType = 1;
        /// <summary>
        /// Copy of byAutoStarFlag from the last star ack; a value of 1 is also the case in which
        /// that ack opened the upgrade window.
        /// </summary>
        private Byte autoStarFlag;
        private SanGuo.DB.Artifact artifact;

        /// <summary>
        /// Currency list from the last star ack, assigned as the ack's own list object rather than
        /// copied.
        /// </summary>
        private List<StEquipIdCount> vecCurrency = new List<StEquipIdCount>();
        /// <summary>
        /// Cost item list from the last star ack, assigned the same way as vecCurrency.
        /// </summary>
        private List<StEquipIdCount> vecCostItem = new List<StEquipIdCount>();


	    /// <summary>
	    /// Raw per-round results from the last auto-wash ack, kept as received.
	    /// </summary>
	    private List<AutoWashValInfo> autoWashValInfoPro = new List<AutoWashValInfo>();

        /// <summary>
        /// Rows built from autoWashValInfoPro by HandleAutoWash, one per round, each sorted by stat
        /// id; cleared before every rebuild.
        /// </summary>
        private List<AutoWashData> autoWashValueList = new List<AutoWashData>();

	    //某件装备的属性
	    private Dictionary<CommonDefine.HeroProperty, int> allProperty = new Dictionary<HeroProperty, int>();
	    //强化属性
	    private Dictionary<HeroProperty, int> strengthenPro = new Dictionary<HeroProperty, int>();
	    //进阶属性
	    private Dictionary<HeroProperty, int> starPro = new Dictionary<HeroProperty, int>();
	    //初始属性
	    private Dictionary<HeroProperty, int> initialProperty = new Dictionary<HeroProperty, int>();
	    #endregion

        public enum ArtifactType
        {
	        Horse=1,
            Bingshu=2,
            Box=3,
            Weapon=4
        }

        public enum EuBagIndex
        {
	        euBagNormal = 1,
	        euBagWear = 2
        }

	    /// <summary>
	    /// Leaves artifact, star and strengthen null and all stat dictionaries empty.
	    /// </summary>
	    public EquipBase()
	    {
	    }
	    /// <summary>
	    /// Builds an unowned catalogue entry for table id tid: star row 0, strengthen level 1, the
	    /// initial stat table and the full stat table. If the table lacks tid, only a fresh
	    /// StEquipInfo is set and itemID stays 0.
	    /// </summary>
	    public EquipBase(int tid)
	    {
            serverEquipInfo = new StEquipInfo();
            artifact = DBStore.instance.getArtifact(tid);
            if(artifact!=null)
            {   
			    // Star 0 is fetched here because CalculateAllProperty looks up a star row only for
			    // items with a server id; without this line a catalogue entry would have no star
			    // at all.
			    star=DBStore.instance.getArtifactStarbyTypeAndStar(artifact.StarId ,0);
			    strengthen = DBStore.instance.getArtifactStrengthenbyTypeAndLevel(artifact.StrengthenId,1);
                itemID = tid;
                initialProperty = CalculateInitialProperty(artifact);
                serverEquipInfo = new StEquipInfo();
                // Level 1 matches the strengthen row that CalculateAllProperty uses for entries
                // without a server id.
                serverEquipInfo.dwStrength=1;
                CalculateAllProperty();
            }

	    }
	    /// <summary>
	    /// Wraps a server item. StEquipInfo is a class, so the info object is held by reference and
	    /// later edits through ServerEquipInfo change that same object. Stats are computed only
	    /// when the table has dwItemId.
	    /// </summary>
	    public EquipBase(StEquipInfo info)
        {
		    serverEquipInfo=info;
		    artifact = DBStore.instance.getArtifact ((int)info.dwItemId);
		    if(artifact!=null)
            {   
			    itemID = (int)info.dwItemId;
                initialProperty= CalculateInitialProperty(artifact);
                // star has not been set yet; for an item with a nonzero qwEquipId,
                // CalculateAllProperty fetches it from dwStar.
                CalculateAllProperty();
            }
	    }
        //服务端装备信息
        public StEquipInfo ServerEquipInfo
        {
            get { return serverEquipInfo; }
            set { serverEquipInfo = value; }
        }
        public List<UInt64> QwEquipIdList
        {
            get { return qwEquipIdList; }
            set { qwEquipIdList = value; }
        }
        public int ItemID
        {
            get { return itemID; }
            set { itemID = value; }
        }
        public int WashType
        {
            get { return washType; }
            set { washType = value; }
        }

        public int StarType
        {
            get { return starType; }
            set { starType = value; }
        }
        public Byte AutoStarFlag
        {
            get { return autoStarFlag; }
            set { autoStarFlag = value; }
        }
        /// <summary>
        /// 自动洗髓的属性值的
        /// </summary>
        public List<AutoWashValInfo> AutoWashValInfo
        {
            get { return autoWashValInfoPro; }
            set { autoWashValInfoPro = value; }
        }

        public List<AutoWashData> AutoWashValueList
        {
            get { return autoWashValueList; }
            set { autoWashValueList = value; }
        }

        public List<StEquipIdCount> VecCurrency
        {
            get { return vecCurrency; }
            set { vecCurrency = value; }
        }
        public List<StEquipIdCount> VecCostItem
        {
            get { return vecCostItem; }
            set { vecCostItem = value; }
        }
	    public bool ISSynthesis
	    {
		    get
		    {
			    // True once at least one owned instance id has been recorded on this entry.
			    return qwEquipIdList.Count == 0 ? false : true;
		    }
	    }
	    /// <summary>
	    /// 某件装备的所有的属性值 装备类型就是从这里面读的
	    /// </summary>
	    public Dictionary<CommonDefine.HeroProperty, int> AllProperty
	    {
		    get
			{
                // Includes the Fight entry set by CalculateGenerateAllPro and any star PropID
                // bonuses for the special hero.
                return allProperty;
			}
	    }
	    public Dictionary<CommonDefine.HeroProperty, int> InitialProperty
	    {
		    get
		    {
			    // Set only by the constructors; later recalculations leave it unchanged.
			    return initialProperty;
		    }
	    }
	    public Dictionary<HeroProperty, int> StarPro
	    {
            get {
                // Strengthen stats after growth-rate scaling plus born stats, before wash entries
                // and Fight are added.
                return starPro;
            }
	    }
	    public Dictionary<HeroProperty, int> StrengthenPro
	    {
		    get
            {
			    // Raw strengthen-row sums before any star scaling.
			    return strengthenPro;
		    }	
	    }

	    public SanGuo.DB.Artifact Artifact
	    {
		    get { return artifact; }
	    }
	    public SanGuo.DB.ArtifactStrengthen Strengthen
	    {
		    get { return strengthen; }
	    }
	    public SanGuo.DB.ArtifactStar Star
	    {
		    get { return star; }
	    }

	    /// <summary>
	    /// Base stats shown for an artifact that is not owned: level-1 strengthen props plus born
	    /// props. star is passed as null, so CalculateStarPro skips growth scaling and only adds
	    /// BornProperty. Returns an empty dictionary when artifact is null.
	    /// </summary>
	    public  Dictionary<HeroProperty, int> CalculateInitialProperty(SanGuo.DB.Artifact artifact)
	    {
		    Dictionary<HeroProperty, int> pro = new Dictionary<HeroProperty, int>();

            if (artifact != null)
            {
                ArtifactStrengthen strengthe = DBStore.instance.getArtifactStrengthenbyTypeAndLevel(artifact.StrengthenId, 1);
                pro = CalculateStrengthePro(strengthe);
                pro = CalculateStarPro(pro, null, artifact);
            }
		    return pro;
	    }

	    /// <summary>
	    /// Refreshes the strengthen and star rows from the server levels, then rebuilds every stat
	    /// dictionary. Owned items (qwEquipId nonzero) use dwStrength and dwStar; other items use
	    /// strengthen level 1 and keep whatever star was already set. Requires artifact to be
	    /// non-null.
	    /// </summary>
	    public void CalculateAllProperty()
	    {
		    Dictionary<HeroProperty, int> pro=new Dictionary<HeroProperty, int>();
            if (serverEquipInfo.qwEquipId != 0)
            {
                strengthen = DBStore.instance.getArtifactStrengthenbyTypeAndLevel(this.artifact.StrengthenId, (int)ServerEquipInfo.dwStrength);
                star = DBStore.instance.getArtifactStarbyTypeAndStar(this.artifact.StarId, (int)ServerEquipInfo.dwStar);
            }
            else
            {
                strengthen = DBStore.instance.getArtifactStrengthenbyTypeAndLevel(artifact.StrengthenId, 1);
            }

		    // The special-hero flag is 1 only when the item is worn (dwHeroId nonzero) and that
		    // hero's id is listed in artifact.SpeHero; an unworn item always gets 0.
		    if (serverEquipInfo.dwHeroId != 0)
            {
			    if (artifact.SpeHero.Contains((int)serverEquipInfo.dwHeroId))
				    CalculateGenerateAllPro(1, this.artifact, strengthen, star,serverEquipInfo.vecSteelInfo);
			    else
                    CalculateGenerateAllPro(0, this.artifact, strengthen, star, serverEquipInfo.vecSteelInfo);
		    }
		    else
                CalculateGenerateAllPro(0, this.artifact, strengthen, star, serverEquipInfo.vecSteelInfo);
	    }
        /// <summary>
        /// 星级技能从这里加上
        /// </summary>
        /// <param name="SpeSkillPower"></param>
        /// <param name="artifact"></param>
        /// <param name="strengthe"></param>
        /// <param name="star"></param>
        /// <param name="washPro"></param>
	    public void CalculateGenerateAllPro(int SpeSkillPower, SanGuo.DB.Artifact artifact, ArtifactStrengthen strengthe, ArtifactStar star, List<StEquipIdCount> washPro)
	    {
            // Chains the three stat steps, then sets Fight. Both outer branches do the same work:
            // one overwrites an existing Fight key, the other adds it, because Dictionary.Add
            // throws on a duplicate key.
            strengthenPro = CalculateStrengthePro(strengthe);
            starPro = CalculateStarPro(strengthenPro, star, artifact);
            allProperty = CalculateAllPro(starPro, washPro);
            // ComputeFight receives allProperty as it stands, so any Fight entry already present
            // from strengthen, born or wash props is part of its input.
            if (allProperty.ContainsKey(HeroProperty.Fight))
            {
                if (star != null)
                {
                    // Example: ComputeFight 900, SkillPower 50 and SpeSkillPower 30 give 980 for
                    // the special hero and 950 for any other hero; with no star row Fight is 900.
                    if (SpeSkillPower == 1)
                    {
                        allProperty[HeroProperty.Fight] = CommonDefine.ComputeFight(allProperty) + star.SkillPower + star.SpeSkillPower;
                        if (star.PropID.Count > 0)
                        {
                            // The PropID bonuses are added after Fight is stored, so they appear
                            // in the table but are not counted in that Fight value. Each entry
                            // adds to the matching stat or creates it.
                            for (int i = 0; i < star.PropID.Count; i++)
                            {
                                if (allProperty.ContainsKey((HeroProperty)star.PropID[i].id))
                                    allProperty[((HeroProperty)star.PropID[i].id)] += star.PropID[i].count;
                                else
                                    allProperty.Add(((HeroProperty)star.PropID[i].id), star.PropID[i].count);
                            }
                        }
                    }
                    else
                    {
                        allProperty[HeroProperty.Fight] = CommonDefine.ComputeFight(allProperty) + star.SkillPower;
                    }
                }
                else
                {
                    allProperty[HeroProperty.Fight] = CommonDefine.ComputeFight(allProperty);
                }
            }
            else
            {
                if (star != null)
                {
                    if (SpeSkillPower == 1)
                    {
                        allProperty.Add(HeroProperty.Fight, CommonDefine.ComputeFight(allProperty) + star.SkillPower + star.SpeSkillPower);
                        if (star.PropID.Count > 0)
                        {
                            for (int i = 0; i < star.PropID.Count; i++)
                            {
                                if (allProperty.ContainsKey((HeroProperty)star.PropID[i].id))
                                    allProperty[((HeroProperty)star.PropID[i].id)] += star.PropID[i].count;
                                else
                                    allProperty.Add(((HeroProperty)star.PropID[i].id), star.PropID[i].count);
                            }
                        }
                    }else
                    {
                        allProperty.Add(HeroProperty.Fight, CommonDefine.ComputeFight(allProperty) + star.SkillPower);
                    }
                }else
                {
                    allProperty.Add(HeroProperty.Fight, CommonDefine.ComputeFight(allProperty));
                }
            }
	    }


        //计算强化属性
	    public Dictionary<HeroProperty, int> CalculateStrengthePro(ArtifactStrengthen info )
	    {
            // Sums the row's Prop entries by stat id and skips id 0, so entries sharing an id add
            // up; for example (5,100) and (5,20) give 120 for stat 5. A null row or an empty Prop
            // list yields an empty dictionary.
            Dictionary<HeroProperty, int> pro = new Dictionary<HeroProperty, int>();
	        if(info!=null&&info.Prop.Count>0)
            {
                for (int i = 0; i < info.Prop.Count; i++)
                {
                    if(info.Prop[i].id!=0)
                    {
                        if (pro.ContainsKey((HeroProperty)info.Prop[i].id))
                            pro[((HeroProperty)info.Prop[i].id)] += info.Prop[i].count;
                        else
                            pro.Add(((HeroProperty)info.Prop[i].id), info.Prop[i].count);
                    }
                }
			}
		    return pro;
	    }

	    //计算进阶属性
	    public Dictionary<HeroProperty, int> CalculateStarPro(Dictionary<HeroProperty, int> pro, SanGuo.DB.ArtifactStar star, SanGuo.DB.Artifact artifact)
	    {
            // Works on a copy so the caller's table stays unchanged; CalculateGenerateAllPro keeps
            // that input as strengthenPro.
            Dictionary<HeroProperty, int> proStar = new Dictionary<HeroProperty, int>(pro);

            // Scaling needs a real star row (non-null, Id not 0) and a non-empty input. Each
            // nonzero stat other than Fight is replaced, not increased, by value * GrowthRate /
            // 100000 in integer arithmetic: 500 with GrowthRate 120000 gives 600, and 7 with
            // 150000 gives 10 after truncation. Zero stats and Fight keep their copied values.
            if (star != null && star.Id != 0 &&pro.Count>0)
            {
                List<HeroProperty> propertyKeys = new List<HeroProperty>(pro.Keys);
                for (int i = 0; i < propertyKeys.Count; i++)
                {
                    if (pro[propertyKeys[i]] != 0 && propertyKeys[i]!=HeroProperty.Fight)
                    {
                        if (proStar.ContainsKey(propertyKeys[i]))
                            proStar[propertyKeys[i]] = pro[propertyKeys[i]] * star.GrowthRate / 100000;
                        else
                            proStar.Add(propertyKeys[i], pro[propertyKeys[i]] * star.GrowthRate / 100000);
                    }
                }
            }
            // Born stats are added after scaling, so the growth rate never multiplies them; for
            // example, 600 scaled plus 40 born gives 640.
            if(artifact!=null && artifact.BornProperty.Count>0)
            {
                for (int i = 0; i < artifact.BornProperty.Count; i++)
                {
                    if (proStar.ContainsKey((HeroProperty)artifact.BornProperty[i].id))
						proStar[((HeroProperty)artifact.BornProperty[i].id)] += artifact.BornProperty[i].count;
                    else
						proStar.Add(((HeroProperty)artifact.BornProperty[i].id), artifact.BornProperty[i].count);
                }
            }
		    return proStar;
	    }

        /// <summary>
        /// 计算生成装备的所有属性
        /// 
        /// </summary>
        /// <param name="pro">计算好的强化、进阶、基础属性</param>
        /// <param name="washPro">洗髓属性</param>
        /// <returns></returns>
        public Dictionary<HeroProperty, int> CalculateAllPro(Dictionary<HeroProperty, int> pro, List<StEquipIdCount> washPro)
        {
            // Builds a fresh table from every entry of pro, then adds each washed entry by dwId
            // with dwCount cast to int. A washed stat that is already present is increased, not
            // replaced: 640 plus washed 25 gives 665.
            Dictionary<HeroProperty, int> attProperty = new Dictionary<HeroProperty, int>();
            List<HeroProperty> propertyKeys = new List<HeroProperty>(pro.Keys);
            if (propertyKeys != null && propertyKeys.Count > 0)
            {
                for (int i = 0; i < propertyKeys.Count; i++)
                {
                    if (attProperty.ContainsKey(propertyKeys[i]))
                        attProperty[propertyKeys[i]] += pro[propertyKeys[i]];
                    else
                        attProperty.Add(propertyKeys[i], pro[propertyKeys[i]]);
                }
            }
            // A null or empty wash list returns a plain copy of pro.
            if (washPro != null && washPro.Count > 0)
            {
                for (int i = 0; i < washPro.Count; i++)
                {
                    if (attProperty.ContainsKey((HeroProperty)washPro[i].dwId))
                        attProperty[((HeroProperty)washPro[i].dwId)] += (int)washPro[i].dwCount;
                    else
                        attProperty.Add(((HeroProperty)washPro[i].dwId), (int)washPro[i].dwCount);
                }
            }
            return attProperty;
        }


        /// <summary>
        /// One auto-wash round: its property values and whether the server saved that round (from
        /// bySaveFlag == 1).
        /// </summary>
        public struct AutoWashData
        {
            public List<AutoWashProPerty> autoProperty;

            public bool saveBl;
        }
        /// <summary>
        /// One property within a round: the stat id, the rolled value in nPropertyValue, and in
        /// cPropertyValue the value vecSteelInfo held when the round was read, or 0 if the stat was
        /// absent.
        /// </summary>
        public struct AutoWashProPerty
        {
            public uint propertyName;

            public uint nPropertyValue;
            public uint cPropertyValue;
        }



	}


    /// <summary>
    /// Name passed to the NetProxy base constructor; the other proxies used here are fetched
    /// through Facade.RetrieveProxy by their own NAME fields.
    /// </summary>
    public static string NAME = "ArtifactProxy";

    public ArtifactProxy()
        : base(NAME)
    {
    }

    //所有的已经激活的宝物数据 key 宝物的装备id
    private Dictionary<int, EquipBase> allArtifactDic;
    //英雄所有的宝物 key 英雄唯一id
    private Dictionary<UInt64, EquipBase> heroArtifactDic;
    //宝物背包
    private Dictionary<UInt64, EquipBase> bagArtufactDic;

    /// <summary>
    /// Last compound ack, stored whole; only HandleAckCompound writes it.
    /// </summary>
    private NGAckEquipCompound equipCompound;

    /// <summary>
    /// The getters return the live dictionaries, so callers share the instances the handlers edit;
    /// every list ack replaces them with new ones.
    /// </summary>
    public Dictionary<int, EquipBase> AllArtifactDic { get { return allArtifactDic; } }
    public Dictionary<UInt64, EquipBase> BagArtufactDic { get { return bagArtufactDic; } }
    public Dictionary<UInt64, EquipBase> HeroArtifactDic { get { return heroArtifactDic; } }

    public NGAckEquipCompound EquipCompound { get { return equipCompound; } }

    public String autoWashSet = string.Empty;

    /// <summary>
    /// Ack ids this proxy subscribes to. Each has a case in HandleMSG, and an id added here without
    /// a case would be received and ignored.
    /// </summary>
    List<int> mListMSGInitersts = new List<int>()
    {
        EventTypes.ACK_S2C_EQUIP_LIST,
        EventTypes.ACK_S2C_EQUIP_CHANGE_EQUIP_BODY,
        EventTypes.ACK_S2C_EQUIP_STRENGTH,
        EventTypes.ACK_S2C_EQUIP_STAR,
        EventTypes.ACK_S2C_EQUIP_WASH,
        EventTypes.ACK_S2C_EQUIP_SAVE_WASH_PROPERTY,
        EventTypes.ACK_S2C_EQUIP_COMPOUND,
        EventTypes.ACK_S2C_EQUIP_DEL_EQUIP,
        EventTypes.ACK_S2C_EQUIP_INHERIT,
        EventTypes.ACK_S2C_EQUIP_WEAR_EQUIP,
        EventTypes.ACK_S2C_EQUIP_AUTO_WASH,
    };
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }


    /// <summary>
    /// Runs the base handling first, then dispatches by notification id. The body is cast with as,
    /// so a body of another type arrives as null and the handler returns at its null check.
    /// </summary>
    public override void HandleMSG(INotification notification)
    {
        base.HandleMSG(notification);
        NetEventData ned = notification.Body as NetEventData;
        switch (notification.ID)
        {
            case EventTypes.ACK_S2C_EQUIP_LIST:
                HandleAckEquipList(ned);
                break;
            case EventTypes.ACK_S2C_EQUIP_CHANGE_EQUIP_BODY:
                HandleAckChangeEquip(ned);
                break;
            case EventTypes.ACK_S2C_EQUIP_STRENGTH:
                HandleAckEquipStrength(ned);
                break;
            case EventTypes.ACK_S2C_EQUIP_STAR:
                HandleAckEquipStar(ned);
                break;
            case EventTypes.ACK_S2C_EQUIP_WASH:
                HandleAckEquipWash(ned);
                break;
            case EventTypes.ACK_S2C_EQUIP_SAVE_WASH_PROPERTY:
                HandleAckSaveWashProperty(ned);
                break;
            case EventTypes.ACK_S2C_EQUIP_COMPOUND:
                HandleAckCompound(ned);
                break;
            case EventTypes.ACK_S2C_EQUIP_DEL_EQUIP:
                HandleAckDelEquip(ned);
                break;
            case EventTypes.ACK_S2C_EQUIP_INHERIT:
                HandleAckInherit(ned);
			    break;
            case EventTypes.ACK_S2C_EQUIP_WEAR_EQUIP:
                HandleWearEquip(ned);
                break;
            case EventTypes.ACK_S2C_EQUIP_AUTO_WASH:
                HandleAutoWash(ned);
                break;
        }
    }

    //接收宝物列表
    private void HandleAckEquipList(NetEventData data)
    {
        // A null message or a nonzero server error code returns early, leaving state untouched and
        // sending no notification; every handler below does the same.
        if (data == null)
        {
            return;
        }
        if (data.head.uMsgErrno != 0)
        {
            return;
        }
        // The dictionaries are replaced rather than cleared, so references obtained earlier
        // through the getters keep the old data and miss this refresh.
        allArtifactDic = new Dictionary<int, EquipBase>();
        heroArtifactDic = new Dictionary<ulong, EquipBase>();
        bagArtufactDic = new Dictionary<ulong, EquipBase>();
        //初始化后 存储起来
        NGAckEquipList ack = new NGAckEquipList();

        // The received bytes are copied into a stream and rewound to position 0 so the
        // deserializer reads from the first byte; only the first len bytes of buf are used.
        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);
        stream.Seek(0, SeekOrigin.Begin);
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        ack = serializer.Deserialize(stream, null, typeof(NGAckEquipList)) as NGAckEquipList; ;

        // Every artifact in the table gets a catalogue entry, owned or not, so AllArtifactDic
        // lists the full set keyed by table id.
        foreach (KeyValuePair<int, SanGuo.DB.Artifact> kvp in SanGuo.DB.DBStore.instance.ArtifactDic())
        {
            EquipBase eBase = new EquipBase(kvp.Value.Id);
            if (allArtifactDic.ContainsKey(kvp.Key))
                allArtifactDic[kvp.Key] = eBase;
            else
                allArtifactDic.Add(kvp.Key, eBase);
        }

        // Each owned item becomes its own EquipBase; items whose dwItemId is missing from the
        // table are skipped entirely.
        for (int i = 0; i < ack.vecEquipList.Count; i++)
        {
            EquipBase eBase = new EquipBase(ack.vecEquipList[i]);
            if (eBase.Artifact != null)
            {
                // The instance id is recorded on the catalogue entry at most once, and recording
                // it turns that entry's ISSynthesis true.
                if (allArtifactDic.ContainsKey((int)ack.vecEquipList[i].dwItemId) && !allArtifactDic[(int)ack.vecEquipList[i].dwItemId].QwEquipIdList.Contains(ack.vecEquipList[i].qwEquipId))
                {
                    allArtifactDic[(int)ack.vecEquipList[i].dwItemId].QwEquipIdList.Add(ack.vecEquipList[i].qwEquipId);
                }

                // Worn items (dwHeroId nonzero) go into heroArtifactDic and are pushed into that
                // hero's stats; all others go to the bag. A duplicate instance id overwrites the
                // earlier entry instead of throwing.
                if (ack.vecEquipList[i].dwHeroId != 0)
                {
                    if (heroArtifactDic.ContainsKey(ack.vecEquipList[i].qwEquipId))
                        heroArtifactDic[ack.vecEquipList[i].qwEquipId] = eBase;
                    else
                        heroArtifactDic.Add(ack.vecEquipList[i].qwEquipId, eBase);
                    AddHeroArtifact(eBase);
                }
                else
                {
                    if (bagArtufactDic.ContainsKey(ack.vecEquipList[i].qwEquipId))
                        bagArtufactDic[ack.vecEquipList[i].qwEquipId] = eBase;
                    else
                        bagArtufactDic.Add(ack.vecEquipList[i].qwEquipId, eBase);
                }
            }
        }
        // Listeners are notified only after all three dictionaries have been rebuilt.
        SendNotification(EventTypes.ACK_S2C_EQUIP_LIST);
    }

    //接收宝物变化
    private void HandleAckChangeEquip(NetEventData data)
    {
        if (data == null)
        {
            return;
        }
        if (data.head.uMsgErrno != 0)
        {
            return;
        }
        NGAckEquipListOneOrMore ack = new NGAckEquipListOneOrMore();
        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);
        stream.Seek(0, SeekOrigin.Begin);
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        ack = serializer.Deserialize(stream, null, typeof(NGAckEquipListOneOrMore)) as NGAckEquipListOneOrMore; ;

        // For each changed item: if it was worn and is still worn, it is replaced by a fresh
        // EquipBase and its hero's stats are refreshed; if it was worn and is now unworn, it loses
        // its hero stats and leaves heroArtifactDic; if it was in the bag, it is replaced there.
        // An item found in neither place is treated as new.
        for (int i = 0; i < ack.vecEquipList.Count; i++)
        {
            // isInService ends true only when the item was updated in place. An item dropped from
            // heroArtifactDic resets it to false, so that item falls through to the new-item
            // branch below.
            bool isInService = false;
            if (heroArtifactDic.ContainsKey(ack.vecEquipList[i].qwEquipId))
            {
                isInService = true;
                if (ack.vecEquipList[i].dwHeroId != 0)
                {
                    heroArtifactDic[ack.vecEquipList[i].qwEquipId] = new EquipBase(ack.vecEquipList[i]);
                    AddHeroArtifact(new EquipBase(ack.vecEquipList[i]));
                }
                else
                {
                     DelHeroArtifact(heroArtifactDic[ack.vecEquipList[i].qwEquipId]);
                     heroArtifactDic.Remove(ack.vecEquipList[i].qwEquipId);
                     // Example: worn item 77 arrives with dwHeroId 0 and is not in the bag. It is
                     // removed from its hero here, isInService becomes false, and the branch below
                     // adds it to the bag.
                     isInService = false;
                }
            }
            // An item already in the bag is replaced there by a new EquipBase built from the ack.
            if (bagArtufactDic.ContainsKey(ack.vecEquipList[i].qwEquipId))
            {
                isInService = true;
                bagArtufactDic[ack.vecEquipList[i].qwEquipId] = new EquipBase(ack.vecEquipList[i]);
            }
            if (!isInService)
            {
                if (allArtifactDic.ContainsKey((int)ack.vecEquipList[i].dwItemId) && !allArtifactDic[(int)ack.vecEquipList[i].dwItemId].QwEquipIdList.Contains(ack.vecEquipList[i].qwEquipId))
                {
                    allArtifactDic[(int)ack.vecEquipList[i].dwItemId].QwEquipIdList.Add(ack.vecEquipList[i].qwEquipId);
                }
                // New items are split as in the list ack. Add is used, and the key is absent from
                // the target dictionary at this point: an unworn item reaching here is not in the
                // bag, and a worn one was never in heroArtifactDic.
                if (ack.vecEquipList[i].dwHeroId != 0)
                {
                    heroArtifactDic.Add(ack.vecEquipList[i].qwEquipId, new EquipBase(ack.vecEquipList[i]));
                    AddHeroArtifact(new EquipBase(ack.vecEquipList[i]));
                }
                else
                {
                    bagArtufactDic.Add(ack.vecEquipList[i].qwEquipId, new EquipBase(ack.vecEquipList[i]));
                }
            }
        }
        SendNotification(EventTypes.ACK_S2C_EQUIP_CHANGE_EQUIP_BODY);
    }

    //接收强化
    private void HandleAckEquipStrength(NetEventData data)
    {
        if (data == null)
        {
            return;
        }
        if (data.head.uMsgErrno != 0)
        {
            return;
        }
        NGAckEquipStrength ack = new NGAckEquipStrength();

        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);
        stream.Seek(0, SeekOrigin.Begin);
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        ack = serializer.Deserialize(stream, null, typeof(NGAckEquipStrength)) as NGAckEquipStrength;

        // Only worn items are updated; a strengthen ack for a bag item changes nothing but still
        // sends the notification. The new level selects the strengthen row in
        // CalculateAllProperty, and the hero's totals are then rebuilt.
        if (heroArtifactDic.ContainsKey(ack.qwEquipId))
        {
            heroArtifactDic[ack.qwEquipId].ServerEquipInfo.dwStrength = ack.dwCurrentLevel;
            heroArtifactDic[ack.qwEquipId].CalculateAllProperty();
            AddHeroArtifact(heroArtifactDic[ack.qwEquipId]);
        }
        SendNotification(EventTypes.ACK_S2C_EQUIP_STRENGTH);
    }

    //接收进阶
    private void HandleAckEquipStar(NetEventData data)
    {
        if (data == null)
        {
            return;
        }
        if (data.head.uMsgErrno != 0)
        {
            return;
        }
        NGAckEquipStar ack = new NGAckEquipStar();

        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);
        stream.Seek(0, SeekOrigin.Begin);
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        ack = serializer.Deserialize(stream, null, typeof(NGAckEquipStar)) as NGAckEquipStar;

        // Copies the new star, dwStarBenediction, star type, auto-star flag and both cost lists
        // onto the worn item, then recomputes its stats and its hero's totals.
        if (heroArtifactDic.ContainsKey(ack.qwEquipId))
        {
            heroArtifactDic[ack.qwEquipId].ServerEquipInfo.dwStar = ack.dwCurrentStar;
            heroArtifactDic[ack.qwEquipId].ServerEquipInfo.dwStarBenediction = ack.dwStarBenediction;
            heroArtifactDic[ack.qwEquipId].StarType = (int)ack.dwStarType;
            heroArtifactDic[ack.qwEquipId].AutoStarFlag = ack.byAutoStarFlag;
            heroArtifactDic[ack.qwEquipId].VecCurrency = ack.vecCurrency;
            heroArtifactDic[ack.qwEquipId].VecCostItem = ack.vecCostItem;
            heroArtifactDic[ack.qwEquipId].CalculateAllProperty();
            AddHeroArtifact(heroArtifactDic[ack.qwEquipId]);
        }
        // A flag of 1 opens the upgrade window at the top UI layer with the argument "6_<equip
        // id>", for example "6_1001" for item 1001. Any other value plays the failure sound and
        // floats the localized fail message. This check runs whether or not the item is worn.
        if (ack.byAutoStarFlag == 1)
        {
            string args = string.Format("{0}_{1}", (int)EquipType.Artifact, ack.qwEquipId);
            Game.GetUIManager().OpenWnd(UpgradeWnd.NAME, true, false, args, EUILayer.MaxLayer);
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(AudioConst.UPGRADE_FAIL, 0f);
            Facade.SendNotification(NotifyTypes.MESSAGE_FLOATERROR, Game.GetLanguageByKey("EquipStarUpFail"));
        }
        SendNotification(EventTypes.ACK_S2C_EQUIP_STAR);
    }

    //接收洗髓一键的
    private void HandleAckEquipWash(NetEventData data)
    {
        if (data == null)
        {
            return;
        }
        if (data.head.uMsgErrno != 0)
        {
            return;
        }
        NGAckEquipWash ack = new NGAckEquipWash();

        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);
        stream.Seek(0, SeekOrigin.Begin);
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        ack = serializer.Deserialize(stream, null, typeof(NGAckEquipWash)) as NGAckEquipWash;

        // A wash result is kept apart from the saved wash stats. It goes into vecSteelInfoTemp,
        // which is emptied first so it holds only this result. CalculateAllProperty is not called
        // here, so the item's stats stay unchanged until a save ack arrives.
        if (heroArtifactDic.ContainsKey(ack.qwEquipId))
        {
            heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfoTemp.Clear();
            heroArtifactDic[ack.qwEquipId].WashType = (int)ack.dwWashType;
            for (int i = 0; i < ack.vecProperty.Count; i++)
            {
                for (int j = 0; j < heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfoTemp.Count; j++)
                {
                    if (heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfoTemp[j].dwId == ack.vecProperty[i].dwId)
                    {
                        heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfoTemp[j].dwCount = ack.vecProperty[i].dwCount;
                        break;
                    }
                }
                heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfoTemp.Add(ack.vecProperty[i]);
            }
            AddHeroArtifact(heroArtifactDic[ack.qwEquipId]);
            // The save window receives "<equip id>,<wash type>", for example "1001,2", and opens
            // only for worn items.
            Game.GetUIManager().OpenWnd(HeroArtifactSaveWashWnd.NAME,true,true, string.Format("{0},{1}",ack.qwEquipId,ack.dwWashType));
        }
        SendNotification(EventTypes.ACK_S2C_EQUIP_WASH);
    }

    //接收保存洗髓属性
    private void HandleAckSaveWashProperty(NetEventData data)
    {
        if (data == null)
        {
            return;
        }
        if (data.head.uMsgErrno != 0)
        {
            return;
        }
        // The reply is read with the save-request type; its qwEquipId, bySaveFlag and
        // vecPropertyToSave fields are used below.
        NGReqEquipSaveWashProperty ack = new NGReqEquipSaveWashProperty();

        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);
        stream.Seek(0, SeekOrigin.Begin);
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        ack = serializer.Deserialize(stream, null, typeof(NGReqEquipSaveWashProperty)) as NGReqEquipSaveWashProperty;

        // Only a worn item with bySaveFlag 1 is changed. The pending wash list is dropped, and
        // each saved entry overwrites the vecSteelInfo entry with the same dwId or is appended if
        // none matches. For example, saving (3,70) onto steel (3,50),(4,20) gives (3,70),(4,20).
        if (heroArtifactDic.ContainsKey(ack.qwEquipId)&&ack.bySaveFlag==1)
        {
            heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfoTemp.Clear();
            for (int i = 0; i < ack.vecPropertyToSave.Count; i++)
            {
                bool exitInSteelList=false;
                for (int j = 0; j < heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfo.Count; j++)
                {
                    if (heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfo[j].dwId == ack.vecPropertyToSave[i].dwId)
                    {
                        heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfo[j].dwCount = ack.vecPropertyToSave[i].dwCount;
                        exitInSteelList = true;
                        break;
                    }
                }
                if (!exitInSteelList)
                {
                    heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfo.Add(ack.vecPropertyToSave[i]);
                }
            }
            heroArtifactDic[ack.qwEquipId].CalculateAllProperty();
            AddHeroArtifact(heroArtifactDic[ack.qwEquipId]);
        }
        SendNotification(EventTypes.ACK_S2C_EQUIP_SAVE_WASH_PROPERTY);
    }

    //接收合成
    private void HandleAckCompound(NetEventData data)
    {
        if (data == null)
        {
            return;
        }
        if (data.head.uMsgErrno != 0)
        {
            return;
        }
        NGAckEquipCompound ack = new NGAckEquipCompound();

        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);
        stream.Seek(0, SeekOrigin.Begin);
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        ack = serializer.Deserialize(stream, null, typeof(NGAckEquipCompound)) as NGAckEquipCompound;

        // No dictionary is touched; the stored ack is read through EquipCompound by whatever
        // handles this notification.
        equipCompound = ack;
        SendNotification(EventTypes.ACK_S2C_EQUIP_COMPOUND);
    }

    //接收删除装备
    private void HandleAckDelEquip(NetEventData data)
    {
        if (data == null)
        {
            return;
        }
        if (data.head.uMsgErrno != 0)
        {
            return;
        }
        NGAckDelEquipOneOrMore ack = new NGAckDelEquipOneOrMore();
        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);
        stream.Seek(0, SeekOrigin.Begin);
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        ack = serializer.Deserialize(stream, null, typeof(NGAckDelEquipOneOrMore)) as NGAckDelEquipOneOrMore;
        // For each deleted instance id, the id is removed from its catalogue entry's QwEquipIdList
        // (found through the stored item's ItemID), a worn item's stats are taken off its hero,
        // and the item leaves whichever dictionary held it. Ids found in neither dictionary are
        // ignored.
        for (int i = 0; i < ack.vecDelEquipList.Count; i++)
        {
            if (heroArtifactDic.ContainsKey(ack.vecDelEquipList[i]))
            {
                if (allArtifactDic.ContainsKey(heroArtifactDic[ack.vecDelEquipList[i]].ItemID) && allArtifactDic[heroArtifactDic[ack.vecDelEquipList[i]].ItemID].QwEquipIdList.Contains(ack.vecDelEquipList[i]))
                {
                    allArtifactDic[heroArtifactDic[ack.vecDelEquipList[i]].ItemID].QwEquipIdList.Remove(ack.vecDelEquipList[i]);
                }
                // DelHeroArtifact runs before Remove because it reads the item through the
                // dictionary entry and uses its dwHeroId to find the hero.
                DelHeroArtifact(heroArtifactDic[ack.vecDelEquipList[i]]);
                heroArtifactDic.Remove(ack.vecDelEquipList[i]);
            }
            if (bagArtufactDic.ContainsKey(ack.vecDelEquipList[i]))
            {
                if (allArtifactDic.ContainsKey(bagArtufactDic[ack.vecDelEquipList[i]].ItemID) && allArtifactDic[bagArtufactDic[ack.vecDelEquipList[i]].ItemID].QwEquipIdList.Contains(ack.vecDelEquipList[i]))
                {
                    allArtifactDic[bagArtufactDic[ack.vecDelEquipList[i]].ItemID].QwEquipIdList.Remove(ack.vecDelEquipList[i]);
                }
                bagArtufactDic.Remove(ack.vecDelEquipList[i]);
            }
        }

        SendNotification(EventTypes.ACK_S2C_EQUIP_DEL_EQUIP);
    }

    //接收传承
    private void HandleAckInherit(NetEventData data)
    {
        if (data == null)
        {
            return;
        }
        if (data.head.uMsgErrno != 0)
        {
            return;
        }
        NGAckEquipInherit ack = new NGAckEquipInherit();
        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);
        stream.Seek(0, SeekOrigin.Begin);
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        ack = serializer.Deserialize(stream, null, typeof(NGAckEquipInherit)) as NGAckEquipInherit;

        // Inheritance swaps progress between two items: star, strength, both benediction values
        // and saved wash entries move from the after item to the before item and back. The before
        // item's values are snapshotted first because they are overwritten before the after item
        // receives them; without the snapshot both items would end up with the after item's
        // values. If the before item is in neither dictionary, the snapshot is a new StEquipInfo.
        StEquipInfo beforeEquipInfo =new StEquipInfo();
        if(heroArtifactDic.ContainsKey(ack.qwEquipIdInHeritBefore))
        {
            beforeEquipInfo = PublicFunction.Clone<StEquipInfo>(heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo);
        }
        if(this.bagArtufactDic.ContainsKey(ack.qwEquipIdInHeritBefore))
        {
            beforeEquipInfo = PublicFunction.Clone<StEquipInfo>(bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo);
        }

        // Case where the after item is worn: the before item, worn or in the bag, takes the after
        // item's progress, then the after item takes the snapshot. Only worn items go through
        // AddHeroArtifact.
        if (this.heroArtifactDic.ContainsKey(ack.qwEquipIdInheritAfter))
        {
            if (this.heroArtifactDic.ContainsKey(ack.qwEquipIdInHeritBefore))
            {
                this.heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStar = heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStar;
                this.heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStrength = heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStrength;
                this.heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStrengthBenediction = heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStrengthBenediction;
                this.heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStarBenediction = heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStarBenediction;
                // Both the saved and pending wash lists of the receiving item are emptied before
                // copying, so no earlier wash entries survive the swap.
                this.heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.vecSteelInfo.Clear();
                this.heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.vecSteelInfoTemp.Clear();
                for (int i = 0; i < heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.vecSteelInfo.Count; i++)
                {
                    heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.vecSteelInfo.Add(PublicFunction.Clone<StEquipIdCount>(heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.vecSteelInfo[i]));
                }
                heroArtifactDic[ack.qwEquipIdInHeritBefore].CalculateAllProperty();
                AddHeroArtifact(heroArtifactDic[ack.qwEquipIdInHeritBefore]);
            }
            if (this.bagArtufactDic.ContainsKey(ack.qwEquipIdInHeritBefore))
            {
                this.bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStar = heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStar;
                this.bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStrength = heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStrength;
                this.bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStrengthBenediction = heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStrengthBenediction;
                this.bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStarBenediction = heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStarBenediction;
                bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.vecSteelInfo.Clear();
                this.bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.vecSteelInfoTemp.Clear();
                for (int i = 0; i < heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.vecSteelInfo.Count; i++)
                {
                    bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.vecSteelInfo.Add(PublicFunction.Clone<StEquipIdCount>(heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.vecSteelInfo[i]));
                }
                bagArtufactDic[ack.qwEquipIdInHeritBefore].CalculateAllProperty();
            }

            // Example: before item at star 3 and strength 10, after item at star 5 and strength
            // 20. Afterwards the before item shows 5 and 20 and the after item shows 3 and 10.
            heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStar = beforeEquipInfo.dwStar;
            heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStrength = beforeEquipInfo.dwStrength;
            heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStrengthBenediction = beforeEquipInfo.dwStrengthBenediction;
            heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStarBenediction = beforeEquipInfo.dwStarBenediction;
            heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.vecSteelInfo.Clear();
            heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.vecSteelInfoTemp.Clear();
            for (int i = 0; i < beforeEquipInfo.vecSteelInfo.Count; i++)
            {
                heroArtifactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.vecSteelInfo.Add(beforeEquipInfo.vecSteelInfo[i]);
            }
            heroArtifactDic[ack.qwEquipIdInheritAfter].CalculateAllProperty();
            AddHeroArtifact(heroArtifactDic[ack.qwEquipIdInheritAfter]);
        }
		// The same swap for an after item in the bag; that bag item is recomputed but not pushed
		// to any hero.
		if(this.bagArtufactDic.ContainsKey(ack.qwEquipIdInheritAfter))
        {
            if (this.bagArtufactDic.ContainsKey(ack.qwEquipIdInHeritBefore))
            {
                this.bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStar = bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStar;
                this.bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStrength = bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStrength;
                this.bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStrengthBenediction = bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStrengthBenediction;
                this.bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStarBenediction = bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStarBenediction;
                bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.vecSteelInfo.Clear();
                this.bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.vecSteelInfoTemp.Clear();
                for (int i = 0; i < bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.vecSteelInfo.Count; i++)
                {
                    bagArtufactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.vecSteelInfo.Add(PublicFunction.Clone<StEquipIdCount>(bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.vecSteelInfo[i]));
                }
                bagArtufactDic[ack.qwEquipIdInHeritBefore].CalculateAllProperty();
            }
            if (this.heroArtifactDic.ContainsKey(ack.qwEquipIdInHeritBefore))
            {
                this.heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStar = bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStar;
                this.heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStrength = bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStrength;
                this.heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStrengthBenediction = bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStrengthBenediction;
                this.heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.dwStarBenediction = bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStarBenediction;
                heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.vecSteelInfo.Clear();
                this.heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.vecSteelInfoTemp.Clear();
                for (int i = 0; i < bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.vecSteelInfo.Count; i++)
                {
                    heroArtifactDic[ack.qwEquipIdInHeritBefore].ServerEquipInfo.vecSteelInfo.Add(PublicFunction.Clone<StEquipIdCount>(bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.vecSteelInfo[i]));
                }
                heroArtifactDic[ack.qwEquipIdInHeritBefore].CalculateAllProperty();
                AddHeroArtifact(heroArtifactDic[ack.qwEquipIdInHeritBefore]);
            }
            bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStar = beforeEquipInfo.dwStar;
            bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStrength = beforeEquipInfo.dwStrength;
            bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStrengthBenediction = beforeEquipInfo.dwStrengthBenediction;
            bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.dwStarBenediction = beforeEquipInfo.dwStarBenediction;
            bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.vecSteelInfo.Clear();
            bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.vecSteelInfoTemp.Clear();
            for (int i = 0; i < beforeEquipInfo.vecSteelInfo.Count; i++)
            {
                bagArtufactDic[ack.qwEquipIdInheritAfter].ServerEquipInfo.vecSteelInfo.Add(beforeEquipInfo.vecSteelInfo[i]);
            }
            bagArtufactDic[ack.qwEquipIdInheritAfter].CalculateAllProperty();
        }
        SendNotification(EventTypes.ACK_S2C_EQUIP_INHERIT);
    }

    //接收武器穿戴
    private void HandleWearEquip(NetEventData data)
    {
        if (data == null)
        {
            return;
        }
        if (data.head.uMsgErrno != 0)
        {
            return;
        }
		    NGAckWearEquip ack = new NGAckWearEquip();
            HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
            ack = serializer.Deserialize(stream, null, typeof(NGAckWearEquip)) as NGAckWearEquip;
			// byWearFlag 1 puts qwEquipId on, possibly taking qwEquipIdTakeOff off at the same
			// time; any other value takes qwEquipId off.
			if (ack.byWearFlag == 1)
            {
                // The item's stats are removed from its current hero first, while dwHeroId still
                // names that hero; they are added under the new hero below. This covers moving an
                // item between heroes or slots.
                if (heroArtifactDic.ContainsKey(ack.qwEquipId))
                {
                    DelHeroArtifact(heroArtifactDic[ack.qwEquipId]);
                }
                // The replaced item loses its hero stats, has its hero id and position zeroed, and
                // moves as the same object from heroArtifactDic into the bag.
                if (heroArtifactDic.ContainsKey(ack.qwEquipIdTakeOff))
                {
                    DelHeroArtifact(heroArtifactDic[ack.qwEquipIdTakeOff]);
                    heroArtifactDic[ack.qwEquipIdTakeOff].ServerEquipInfo.dwHeroId = 0;
                    heroArtifactDic[ack.qwEquipIdTakeOff].ServerEquipInfo.dwWearPosition = 0;
                    if (bagArtufactDic.ContainsKey(ack.qwEquipIdTakeOff))
                    {
                        bagArtufactDic[ack.qwEquipIdTakeOff] = heroArtifactDic[ack.qwEquipIdTakeOff];
                    }
                    else
                    {
                        bagArtufactDic.Add(ack.qwEquipIdTakeOff, heroArtifactDic[ack.qwEquipIdTakeOff]);
                    }
                    heroArtifactDic.Remove(ack.qwEquipIdTakeOff);
                }
                // An item that is already worn is updated in place; an item from the bag moves as
                // the same object into heroArtifactDic. In both cases its stats are recomputed,
                // because the special-hero bonus depends on dwHeroId.
                if (heroArtifactDic.ContainsKey(ack.qwEquipId))
                {
                    heroArtifactDic[ack.qwEquipId].ServerEquipInfo.dwHeroId = ack.dwHeroId;
                    heroArtifactDic[ack.qwEquipId].ServerEquipInfo.dwWearPosition = ack.dwPostion;
                    heroArtifactDic[ack.qwEquipId].CalculateAllProperty();
                }
                else if (bagArtufactDic.ContainsKey(ack.qwEquipId))
                {

                    bagArtufactDic[ack.qwEquipId].ServerEquipInfo.dwHeroId = ack.dwHeroId;
                    bagArtufactDic[ack.qwEquipId].ServerEquipInfo.dwWearPosition = ack.dwPostion;

                    heroArtifactDic.Add(ack.qwEquipId, bagArtufactDic[ack.qwEquipId]);
                    bagArtufactDic.Remove(ack.qwEquipId);

                    heroArtifactDic[ack.qwEquipId].CalculateAllProperty();
                }
                // qwEquipId must be in heroArtifactDic at this point, meaning it was found in one
                // of the two dictionaries above; otherwise the indexer throws.
                AddHeroArtifact(heroArtifactDic[ack.qwEquipId]);
            }
            else
            {
                // Take-off: the item's stats are removed from its hero before dwHeroId is zeroed,
                // then the item moves to the bag.
                if (heroArtifactDic.ContainsKey(ack.qwEquipId))
                {
                    DelHeroArtifact(heroArtifactDic[ack.qwEquipId]);
                    heroArtifactDic[ack.qwEquipId].ServerEquipInfo.dwWearPosition = 0;
                    heroArtifactDic[ack.qwEquipId].ServerEquipInfo.dwHeroId = 0;
                    if (bagArtufactDic.ContainsKey(ack.qwEquipId))
                    {
                        bagArtufactDic[ack.qwEquipId] = bagArtufactDic[ack.qwEquipId];
                    }
                    else
                    {
                        bagArtufactDic.Add(ack.qwEquipId, heroArtifactDic[ack.qwEquipId]);
                    }
                    heroArtifactDic.Remove(ack.qwEquipId);
                    // The ack's dwHeroId is used here because the item's own dwHeroId has already
                    // been set to 0.
                    if (heroProxy.getHeroBaseInfo(ack.dwHeroId) != null && heroProxy.getHeroBaseInfo(ack.dwHeroId).artifactBaseDic.ContainsKey(ack.qwEquipId))
                    {
                        heroProxy.getHeroBaseInfo(ack.dwHeroId).artifactBaseDic.Remove(ack.qwEquipId);
                    }
                }
            }

            // The notification carries the ack's wear position as its body.
            SendNotification(EventTypes.ACK_S2C_EQUIP_WEAR_EQUIP, ack.dwPostion);
    }

    //接收自动洗髓
    private void HandleAutoWash(NetEventData data)
    {
        if (data == null)
        {
            return;
        }
        if (data.head.uMsgErrno != 0)
        {
            return;
        }
        NGAckEquipAutoWash ack = new NGAckEquipAutoWash();

        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);
        stream.Seek(0, SeekOrigin.Begin);
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        ack = serializer.Deserialize(stream, null, typeof(NGAckEquipAutoWash)) as NGAckEquipAutoWash;
        // Only worn items are handled. Each round in the ack becomes one AutoWashData row, and the
        // raw rounds are also kept in AutoWashValInfo.
        if (heroArtifactDic.ContainsKey(ack.qwEquipId))
        {

            heroArtifactDic[ack.qwEquipId].AutoWashValInfo = ack.vecPropVal;

            // Rows from an earlier auto-wash are dropped, so the list holds only this ack's
            // rounds, in ack order.
            heroArtifactDic[ack.qwEquipId].AutoWashValueList.Clear();

            for (int i = 0; i < ack.vecPropVal.Count; i++)
            {
                EquipBase.AutoWashData autoProVal = new EquipBase.AutoWashData();
                autoProVal.saveBl = ack.vecPropVal[i].bySaveFlag == 1 ? true : false;
                autoProVal.autoProperty = new List<EquipBase.AutoWashProPerty>();
                // For a saved round, each property records the value vecSteelInfo held before the
                // round and then writes the rolled value into vecSteelInfo (appending it with 0 as
                // the old value when absent), so later rounds compare against it. Example: steel
                // stat 3 at 50; saved round 1 with 70 gives old 50, new 70, and steel becomes 70;
                // unsaved round 2 with 65 then gives old 70, new 65, and steel stays 70.
                if (ack.vecPropVal[i].bySaveFlag == 1)
                {
                    for (int j = 0; j < ack.vecPropVal[i].vecProperty.Count; j++)
                    {
                        EquipBase.AutoWashProPerty autoPro = new EquipBase.AutoWashProPerty();
                        autoPro.propertyName = ack.vecPropVal[i].vecProperty[j].dwId;
                        autoPro.nPropertyValue = ack.vecPropVal[i].vecProperty[j].dwCount;

                        bool isSteel = false;
                        for (int k = 0; k < heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfo.Count; k++)
                        {
                            if (heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfo[k].dwId == ack.vecPropVal[i].vecProperty[j].dwId)
                            {
                                autoPro.cPropertyValue = heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfo[k].dwCount;
                                heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfo[k].dwCount = ack.vecPropVal[i].vecProperty[j].dwCount;
                                isSteel = true;
                                break;
                            }
                        }

                        if (!isSteel)
                        {
                            autoPro.cPropertyValue = 0;
                            heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfo.Add(ack.vecPropVal[i].vecProperty[j]);
                        }
                        autoProVal.autoProperty.Add(autoPro);
                    }
                }
                else
                {
                    // An unsaved round only reads the current value for comparison and leaves
                    // vecSteelInfo unchanged.
                    for (int j = 0; j < ack.vecPropVal[i].vecProperty.Count; j++)
                    {
                        EquipBase.AutoWashProPerty autoPro = new EquipBase.AutoWashProPerty();
                        autoPro.propertyName = ack.vecPropVal[i].vecProperty[j].dwId;
                        autoPro.nPropertyValue = ack.vecPropVal[i].vecProperty[j].dwCount;

                        bool isSteel = false;
                        for (int k = 0; k < heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfo.Count; k++)
                        {
                            if (heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfo[k].dwId == ack.vecPropVal[i].vecProperty[j].dwId)
                            {
                                autoPro.cPropertyValue = heroArtifactDic[ack.qwEquipId].ServerEquipInfo.vecSteelInfo[k].dwCount;

                                isSteel = true;
                                break;
                            }
                        }

                        if (!isSteel)
                        {
                            autoPro.cPropertyValue = 0;
                        }
                        autoProVal.autoProperty.Add(autoPro);
                    }
                }
                // Properties within a row are ordered by ascending stat id through SortProperty.
                autoProVal.autoProperty.Sort(SortProperty);
                heroArtifactDic[ack.qwEquipId].AutoWashValueList.Add(autoProVal);
            }
            // Stats and hero totals are rebuilt once after all rounds, using vecSteelInfo as
            // updated by the saved rounds.
            heroArtifactDic[ack.qwEquipId].CalculateAllProperty();
            AddHeroArtifact(heroArtifactDic[ack.qwEquipId]);
        }
        SendNotification(EventTypes.ACK_S2C_EQUIP_AUTO_WASH);
    }

    #region 请求相关
    //请求宝物列表
    public static void SendReqEquipList()
    {
        // No body is serialized; the stream argument is null. The resulting list data is applied
        // by HandleAckEquipList.
        Game.GetNetManager().SendProtocolToGS( null, EventTypes.REQ_C2S_EQUIP_LIST, 4);
    }
    //请求宝物变化
    public static void SendReqChangeEquip(List<UInt64> equipIdList)
    {
        // Copies the given ids into a new request; an empty list sends a request with no ids. Item
        // changes are applied by HandleAckChangeEquip.
        NGReqEquipListOneOrMore ack = new NGReqEquipListOneOrMore();
        for (int i = 0; i < equipIdList.Count; i++)
        {
            ack.vecEquipIdList.Add(equipIdList[i]);
        }

        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        serializer.Serialize(stream, ack);

        Game.GetNetManager().SendProtocolToGS(stream, EventTypes.REQ_C2S_EQUIP_CHANGE_EQUIP_BODY, 4);
        ack = null;
        stream = null;
        serializer = null;
    }

    //请求强化
    public static void SendReqEquipStrength(NGReqEquipStrength info)
    {
        // The caller's request object is serialized as given. Strengthen results are applied by
        // HandleAckEquipStrength, and only to worn items.
        NGReqEquipStrength ack = new NGReqEquipStrength();
        ack = info;

        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        serializer.Serialize(stream, ack);

        Game.GetNetManager().SendProtocolToGS(stream, EventTypes.REQ_C2S_EQUIP_STRENGTH, 4);
        ack = null;
        stream = null;
        serializer = null;
    }
    //请求进阶
    public static void SendReqEquipStar(NGReqEquipStar info)
    {
        // The caller's object is sent as given. HandleAckEquipStar applies star results and picks
        // between the upgrade window and the failure message.
        NGReqEquipStar ack = new NGReqEquipStar();
        ack = info;

        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        serializer.Serialize(stream, ack);

        Game.GetNetManager().SendProtocolToGS(stream, EventTypes.REQ_C2S_EQUIP_STAR, 4);
        ack = null;
        stream = null;
        serializer = null;
    }

    //请求洗髓
    public static void SendReqEquipWash(NGReqEquipWash info)
    {
        // The caller's object is sent as given. Wash results are held in vecSteelInfoTemp by
        // HandleAckEquipWash and change no stats until a save.
        NGReqEquipWash ack = new NGReqEquipWash();
        ack = info;

        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        serializer.Serialize(stream, ack);

        Game.GetNetManager().SendProtocolToGS(stream, EventTypes.REQ_C2S_EQUIP_WASH, 4);
        ack = null;
        stream = null;
        serializer = null;
    }
    //请求保存洗髓属性
    public static void SendReqSaveWashPro(NGReqEquipSaveWashProperty info)
    {
        // The caller's object is sent as given. HandleAckSaveWashProperty merges the saved entries
        // into vecSteelInfo when bySaveFlag is 1.
        NGReqEquipSaveWashProperty ack = new NGReqEquipSaveWashProperty();
        ack = info;

        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        serializer.Serialize(stream, ack);

        Game.GetNetManager().SendProtocolToGS(stream, EventTypes.REQ_C2S_EQUIP_SAVE_WASH_PROPERTY, 4);
        ack = null;
        stream = null;
        serializer = null;
    }

    //请求合成
    public static void SendReqCompound(NGReqEquipCompound info)
    {
        // The caller's object is sent as given; the compound ack is stored whole in EquipCompound.
        NGReqEquipCompound ack = new NGReqEquipCompound();
        ack = info;

        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        serializer.Serialize(stream, ack);

        Game.GetNetManager().SendProtocolToGS(stream, EventTypes.REQ_C2S_EQUIP_COMPOUND, 4);
        ack = null;
        stream = null;
        serializer = null;
    }

    //请求传承
    public static void SendReqInherit(NGReqEquipInherit info)
    {
        // The caller's object is sent as given; HandleAckInherit swaps progress between the two
        // items named in the ack.
        NGReqEquipInherit ack = new NGReqEquipInherit();
        ack = info;

        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        serializer.Serialize(stream, ack);

        Game.GetNetManager().SendProtocolToGS(stream, EventTypes.REQ_C2S_EQUIP_INHERIT, 4);
        ack = null;
        stream = null;
        serializer = null;
    }

    //请求武器穿戴
    public static void SendReqWearEquip(NGReqWearEquip info)
    {
        // The caller's object is sent as given; HandleWearEquip moves items between
        // heroArtifactDic and the bag and updates hero totals.
        NGReqWearEquip ack = new NGReqWearEquip();
        ack = info;

        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        serializer.Serialize(stream, ack);

        Game.GetNetManager().SendProtocolToGS(stream, EventTypes.REQ_C2S_EQUIP_WEAR_EQUIP, 4);
        ack = null;
        stream = null;
        serializer = null;
    }

    //请求一键洗髓
    public static void SendAutoWash(NGReqEquipAutoWash info)
    {
        // The caller's object is sent as given; HandleAutoWash builds AutoWashValueList rows and
        // writes saved rounds into vecSteelInfo.
        NGReqEquipAutoWash ack = new NGReqEquipAutoWash();
        ack = info;

        MemoryStream stream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();
        serializer.Serialize(stream, ack);

        Game.GetNetManager().SendProtocolToGS(stream, EventTypes.REQ_C2S_EQUIP_AUTO_WASH, 4);
        ack = null;
        stream = null;
        serializer = null;
    }
    #endregion
    /// <summary>
    /// Puts the item into its hero's artifact dictionary, replacing any object with the same
    /// instance id, then recomputes that hero's artifact stats, overall stats and max fighting. It
    /// then sets the player's battle power from all heroes. Nothing happens when dwHeroId is not a
    /// key in heroProxy.heroBaseInfo.
    /// </summary>
    private void AddHeroArtifact(EquipBase equipBase)
    {
        HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        HeroBaseInfo heroBaseInfo = new HeroBaseInfo();
        PlayerProxy playerProxy=this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if(heroProxy.heroBaseInfo.ContainsKey(equipBase.ServerEquipInfo.dwHeroId))
        {
            heroBaseInfo = heroProxy.getHeroBaseInfo(equipBase.ServerEquipInfo.dwHeroId);
            if (heroBaseInfo.artifactBaseDic.ContainsKey(equipBase.ServerEquipInfo.qwEquipId))
                heroBaseInfo.artifactBaseDic[equipBase.ServerEquipInfo.qwEquipId] = equipBase;
            else
                heroBaseInfo.artifactBaseDic.Add(equipBase.ServerEquipInfo.qwEquipId, equipBase);
            heroBaseInfo.artifactProperty = heroBaseInfo.CalculateHeroArtifactProperty(heroBaseInfo.artifactBaseDic);
            heroBaseInfo.allProperty = heroBaseInfo.CalculateHeroAllProperty(heroBaseInfo.heroProperty, heroBaseInfo.equipmentProperty, heroBaseInfo.mountProperty, heroBaseInfo.guildFlagProperty, heroBaseInfo.artifactProperty);
            heroBaseInfo.DealHeroMaxfighting();
            // Battle power is summed from scratch over every hero whose mainState is true rather
            // than adjusted by a difference; for example, main heroes at 1200 and 800 give 2000.
            int fight = 0;
            foreach (KeyValuePair<UInt64, HeroBaseInfo> fightHero in heroProxy.heroBaseInfo)
            {
                if (fightHero.Value.mainState)
                {
                    fight += (int)fightHero.Value.maxfighting;
                }
            }
            playerProxy.playerBaseInfo.battlePower =(uint)fight;
        }
    }
    /// <summary>
    /// Mirror of AddHeroArtifact: removes the item by instance id from the hero named by its
    /// dwHeroId and rebuilds the same totals. Callers invoke it before clearing dwHeroId;
    /// afterwards the lookup would find no hero and the hero would keep the item's stats.
    /// </summary>
    private void DelHeroArtifact(EquipBase equipBase)
    {
        HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        HeroBaseInfo heroBaseInfo = new HeroBaseInfo();
        PlayerProxy playerProxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy; ;
        if (heroProxy.heroBaseInfo.ContainsKey(equipBase.ServerEquipInfo.dwHeroId))
        {
            heroBaseInfo = heroProxy.getHeroBaseInfo(equipBase.ServerEquipInfo.dwHeroId);
            if (heroBaseInfo.artifactBaseDic.ContainsKey(equipBase.ServerEquipInfo.qwEquipId))
                heroBaseInfo.artifactBaseDic.Remove(equipBase.ServerEquipInfo.qwEquipId);
            heroBaseInfo.artifactProperty = heroBaseInfo.CalculateHeroArtifactProperty(heroBaseInfo.artifactBaseDic);
            heroBaseInfo.allProperty = heroBaseInfo.CalculateHeroAllProperty(heroBaseInfo.heroProperty, heroBaseInfo.equipmentProperty, heroBaseInfo.mountProperty, heroBaseInfo.guildFlagProperty, heroBaseInfo.artifactProperty);
            heroBaseInfo.DealHeroMaxfighting();
            int fight = 0;
            foreach (KeyValuePair<UInt64, HeroBaseInfo> fightHero in heroProxy.heroBaseInfo)
            {
                if (fightHero.Value.mainState)
                {
                    fight += (int)fightHero.Value.maxfighting;
                }
            }
            playerProxy.playerBaseInfo.battlePower = (uint)fight;
        }
    }

    /// <summary>
    /// Comparison for List.Sort, returning negative, zero or positive as a's stat id is below,
    /// equal to or above b's; for example, 3 against 7 gives -4, so 3 sorts first.
    /// </summary>
    private int SortProperty(EquipBase.AutoWashProPerty a, EquipBase.AutoWashProPerty b)
    {
        return (int)a.propertyName - (int)b.propertyName;
    }
}
