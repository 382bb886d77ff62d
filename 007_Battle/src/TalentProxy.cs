/*
 * Client-side proxy for hero talent and awakening. The static senders serialize a talent level-up
 * request, with the items it consumes, or an awakening request, and send it to the game server.
 * Reply packets come back through HandleMSG. Each reply is deserialized and applied to the hero's
 * cached HeroBaseInfo held by HeroProxy: its TalentData is rebuilt, its properties and max
 * fighting power are recomputed, and the player's battle power is re-summed. The same notification
 * ID is then sent again without a body. TalentData can also be built directly from a THeroCard.
 */
using CALNEREN.CommonNetImpl.Patterns;
using CALNEREN.Interfaces;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using SanGuo.Protocol;
using SanGuo.DB;
using static CommonDefine;
using OneBuf.Meta;

/// <summary>
/// 天赋觉醒
/// </summary>
public class TalentProxy : NetProxy
{

    public static string NAME = "TalentProxy";

    public TalentProxy()
        : base(NAME)
    {
    }

    /// <summary>
    /// Message IDs returned by ListMSGInterests, so HandleMSG only receives these two.
    /// </summary>
    private List<int> mListMSGInitersts = new List<int>()
    {
        Notifications.NW_TALENT_UP_DATA,
        Notifications.NW_HERO_AWAKE_UPDATA,
    };

    /// <summary>
    /// Per-hero talent and awakening state. It holds the current-level Talent and Awake rows, the
    /// talent skill list, three property dictionaries (talent, awake, and the two combined), and
    /// flags for whether awakening can advance. Every rebuild ends with CalculateAllHeroProperty so
    /// the dictionaries match the levels.
    /// </summary>
    public class TalentData
    {
        private int talentID;

        private int currentTalentExp;

        private int talentLevel;

        private List<TalentSkillData> talentSkillList = new List<TalentSkillData>();

        private Dictionary<HeroProperty,int> talentProperty = new Dictionary<HeroProperty,int>();

        private int awakeID;

        private int awakeLevel;

        private Dictionary<HeroProperty, int> awakeProperty = new Dictionary<HeroProperty, int>();

        private Dictionary<HeroProperty, int> allProperty = new Dictionary<HeroProperty, int>();

        private bool isAwakeUpgrade;

        private bool isAwakeMax;

        /// <summary>
        /// Row for the current talent level; it stays null if the hero row is not found.
        /// </summary>
        private Talent talentDB;

        /// <summary>
        /// Row for the current awake level; it stays null if the hero row is not found.
        /// </summary>
        private Awake awakeDB;

        /// <summary>
        /// Kept only because the awake property calculation takes the hero level as input.
        /// </summary>
        private int heroLevel;

        public int TalentID
        {
            get { return talentID; }
            set { talentID = value; }
        }

        public int CurrentTalentExp
        {
            get { return currentTalentExp; }
            set { currentTalentExp = value; }
        }

        public int TalentLevel
        {
            get { return talentLevel; }
            set { talentLevel = value; }
        }

        public List<TalentSkillData> TalentSkillList
        {
            get { return talentSkillList; }
            set { talentSkillList = value; }
        }

        public int AwakeID
        {
            get { return awakeID; }
            set { awakeID = value; }
        }

        public int AwakeLevel
        {
            get { return awakeLevel; }
            set { awakeLevel = value; }
        }

        public Dictionary<HeroProperty, int> TalentProperty
        {
            get { return talentProperty; }
            set { talentProperty = value; }
        }

        public Dictionary<HeroProperty, int> AwakeProperty
        {
            get { return awakeProperty; }
            set { awakeProperty = value; }
        }

        /// <summary>
        /// Combined talent-plus-awake dictionary; the proxy copies it into
        /// HeroBaseInfo.talentProperty.
        /// </summary>
        public Dictionary<HeroProperty, int> AlleProperty
        {
            get { return allProperty; }
            set { allProperty = value; }
        }


        public bool IsAwakeUpgrade
        {
            get { return isAwakeUpgrade; }
            set { isAwakeUpgrade = value; }
        }

        public bool IsAwakeMax
        {
            get { return isAwakeMax; }
            set { isAwakeMax = value; }
        }

        public Talent TalentDB
        {
            get { return talentDB; }
        }

        public Awake AwakeDB
        {
            get { return awakeDB; }
        }

        public TalentData()
        {
            
        }

        public TalentData(THeroCard info)
        {
            Init(info);
        }

        /// <summary>
        /// Order matters: InitAwake calls AwakeUpgradeBool, which reads TalentLevel, so InitTalent
        /// must run first. Properties are computed last, once both DB rows are loaded.
        /// </summary>
        private void Init(THeroCard info)
        {
            heroLevel = info.level;
            InitTalent((int)info.tid, (int)info.talentLv, (int)info.talentExp);
            InitAwake((int)info.tid, (int)info.awakeLv);
            CalculateAllHeroProperty();
        }

        /// <summary>
        /// Level and exp are stored even when the hero row is missing. In that case TalentID and
        /// talentDB are left as they were, and the skill list stays empty.
        /// </summary>
        private void InitTalent(int heroID, int talentLevel, int talentExp)
        {
            Hero heroData = DBStore.instance.getHero(heroID);
            TalentSkillList = new List<TalentSkillData>();
            CurrentTalentExp = talentExp;
            TalentLevel = talentLevel;
            if (heroData != null)
            {
                TalentID = heroData.Talent;
                talentDB = DBStore.instance.getTalentbyTalentIDAndTalentLv(heroData.Talent, talentLevel);
                TalentSkillList = InitTalentSkill(heroData.TalentSkill, talentLevel);
            }


        }

        /// <summary>
        /// IsAwakeMax is set when no Awake row exists for awakeLevel+1. For example, if rows exist
        /// for levels 0 to 5, level 5 is max. IsAwakeUpgrade is only evaluated in the not-max
        /// branch.
        /// </summary>
        private void InitAwake(int heroID, int awakeLevel)
        {
            Hero heroData = DBStore.instance.getHero(heroID);

            AwakeLevel = awakeLevel;
            if (heroData != null)
            {
                AwakeID = heroData.AwakeID;
                awakeDB = DBStore.instance.getAwakebyAwakeIDAndAwakeLv(heroData.AwakeID, awakeLevel);
                if (DBStore.instance.getAwakebyAwakeIDAndAwakeLv(heroData.AwakeID, awakeLevel+1) != null)
                {
                    IsAwakeUpgrade = AwakeUpgradeBool();
                    IsAwakeMax = false;
                }
                else
                {
                    IsAwakeMax = true;
                }
            }
        }

        /// <summary>
        /// Each IDCount pair becomes a skill whose id is the skill ID and whose count is the talent
        /// level that opens it. A skill opens when count &lt;= talentLevel: with count 5, talent
        /// level 4 leaves it closed and level 5 opens it. An empty input gives an empty list.
        /// </summary>
        private List<TalentSkillData> InitTalentSkill(List<IDCount> talentSkill, int talentLevel)
        {
            List<TalentSkillData> list = new List<TalentSkillData>();
            if (talentSkill.Count > 0)
            { 
                for (int i = 0 ; i < talentSkill.Count;i++)
                {

                    TalentSkillData talent;
                    talent = new TalentSkillData();
                    talent.skillID = talentSkill[i].id;
                    talent.skillOpenLevel = talentSkill[i].count;
                    talent.skillOpen = talentSkill[i].count <= talentLevel;
                    list.Add(talent);
                }
            }
            return list;
        }


        public struct TalentSkillData
        {
            public int skillID;

            public bool skillOpen;

            public int skillOpenLevel;
        }

        /// <summary>
        /// Recomputes the talent property from talentDB and the skill list, and the awake property
        /// from awakeDB and heroLevel. It then merges the two into allProperty. The merged
        /// dictionary is also run through a throwaway HeroBaseInfo's full calculation.
        /// </summary>
        public void CalculateAllHeroProperty()
        {
            HeroBaseInfo heroinfo = new HeroBaseInfo();
            talentProperty = heroinfo.CalculateHeroTalentProperty(talentDB, TalentSkillList);
            awakeProperty = heroinfo.CalculateHeroAwakeProperty(awakeDB, heroLevel);
            allProperty = heroinfo.CalculateHeroTalentAndAwake(talentProperty, awakeProperty);
            heroinfo.talentProperty = allProperty;
            heroinfo.CalculateHeroAllProperty();
        }

        /// <summary>
        /// Returns true only if every check passes: an Awake row exists for the next level,
        /// TalentLevel is at least that row's TalentLv, every material passes the bag check, every
        /// coin passes the coin check, and the player level satisfies the UI_HERO_TALENT system.
        /// The first failing check returns false.
        /// </summary>
        private bool AwakeUpgradeBool()
        {
            Awake awakeDB = DBStore.instance.getAwakebyAwakeIDAndAwakeLv(AwakeID, AwakeLevel + 1);
            if (awakeDB != null)
            {
                if (TalentLevel < awakeDB.TalentLv)
                {
                    return false;
                }
                if (awakeDB.Material.Count > 0)
                {
                    for (int i = 0; i < awakeDB.Material.Count; i++)
                    {
                        if (!ErrorCodeWnd.PlayerBagCheck(awakeDB.Material[i].id, awakeDB.Material[i].count, true))
                        {
                            return false;
                        }
                    }
                }
                if (awakeDB.Coin.Count > 0)
                {
                    for (int i = 0; i < awakeDB.Coin.Count; i++)
                    {
                        if (!ErrorCodeWnd.PlayerInfoCoin(awakeDB.Coin[i].id, awakeDB.Coin[i].count, true))
                        {
                            return false;
                        }
                    }

                }
                if (CommonDefine.PlayerLevelSatisfy(UpdateSytemType.UI_HERO_TALENT))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// After the talent is re-initialized, the awake flag is re-evaluated, because the next
        /// awake level's TalentLv requirement depends on the new talent level.
        /// </summary>
        public void TalentUpgrade(int heroID, int talenLevel, int talentExp)
        {
            InitTalent(heroID, talenLevel, talentExp);
            IsAwakeUpgrade = AwakeUpgradeBool();
            CalculateAllHeroProperty();
        }

        public void AwakeUpgrade(int heroID, int awakeLevel)
        {
            InitAwake(heroID, awakeLevel);
            IsAwakeUpgrade = AwakeUpgradeBool();
            CalculateAllHeroProperty();
        }

        /// <summary>
        /// Only the awake property depends on hero level, but the whole property set is recomputed
        /// so the combined dictionary stays consistent.
        /// </summary>
        public void HeroLevelUpgrade(int level)
        {
            heroLevel = level;
            CalculateAllHeroProperty();
        }

        /// <summary>
        /// Re-evaluates only the upgrade flag. Its inputs include bag contents, coins and player
        /// level, which TalentData does not itself track.
        /// </summary>
        public void Refresh()
        {
            IsAwakeUpgrade = AwakeUpgradeBool();
        }

    }



    /// <summary>
    /// The body is cast to NetEventData, and the notification ID picks the handler. Other IDs are
    /// ignored.
    /// </summary>
    public override void HandleMSG(INotification notification)
    {
        NetEventData data =  notification.Body as NetEventData;   
        switch (notification.ID)
        {
            case Notifications.NW_TALENT_UP_DATA:
                {
                    HandleTalentUpdata(data);
                    break;
                }
           
            case Notifications.NW_HERO_AWAKE_UPDATA:
                {
                    HandleHeroAwakeUpdata(data);
                    break;
                }
        }
    }



    /// <summary>
    /// A nonzero error code returns early, so no state changes and no notification is sent. The
    /// first len bytes of buf are copied into a stream and rewound to position 0 before
    /// deserializing; without the Seek, reading would start at the end of the stream.
    /// </summary>
    private void HandleHeroAwakeUpdata(NetEventData data)
    {
        if (data.head.uMsgErrno != (uint)PlayerErrorCode.NUll)
        {
            return;
        }
        MemoryStream ms = new MemoryStream();
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer ps = new ProtocolSerializer();
        NGAckHeroAwake ack = new NGAckHeroAwake();
        ack = ps.Deserialize(ms, null, typeof(NGAckHeroAwake)) as NGAckHeroAwake;

        // The hero cache is updated before the notification goes out.
        HeroAwakeUpdata(ack.heroID, ack.awakeLv);

        SendNotification(Notifications.NW_HERO_AWAKE_UPDATA);
     
    }

    /// <summary>
    /// Same flow as the awakening handler: error check, copy and rewind the buffer, deserialize the
    /// ack, update the cache, then notify.
    /// </summary>
    private void HandleTalentUpdata(NetEventData data)
    {
        if (data.head.uMsgErrno != (uint)PlayerErrorCode.NUll)
        {
            return;
        }
        MemoryStream ms = new MemoryStream();
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer ps = new ProtocolSerializer();
        NGAckTalentLevelUp ack = new NGAckTalentLevelUp();

        ack = ps.Deserialize(ms, null, typeof(NGAckTalentLevelUp)) as NGAckTalentLevelUp;

        TalentUpdata(ack.heroID, ack.talentLv, ack.talentExp);

        SendNotification(Notifications.NW_TALENT_UP_DATA);
    }

    /// <summary>
    /// Applies a talent change to a cached hero. An ID not present in HeroProxy.heroBaseInfo is
    /// logged and ignored.
    /// </summary>
    private void TalentUpdata(uint id,uint level, uint exp)
    {

        HeroBaseInfo infoBase = new HeroBaseInfo();
        HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        if (heroProxy.heroBaseInfo.ContainsKey(id) == false)
        {
            Debug.LogError("天赋升级不存在武将ID：" + id);
            return;
        }
        infoBase = heroProxy.getHeroBaseInfo(id);
        infoBase.talentBase.TalentUpgrade((int)id,(int)level, (int)exp);
        // The combined talent+awake dictionary is stored as talentProperty before
        // CalculateHeroAllProperty, so the new bonuses feed into the total.
        infoBase.talentProperty = infoBase.talentBase.AlleProperty;

        infoBase.allProperty = infoBase.CalculateHeroAllProperty();

        // Max fighting must be updated before the loop below, which sums it.
        infoBase.DealHeroMaxfighting();

        // Battle power is the sum of maxfighting over heroes whose mainState is true. For example,
        // main heroes at 1200 and 800 give 2000, whatever non-main heroes are worth.
        int allBattlePower = 0;

        foreach (HeroBaseInfo baseInfo in heroProxy.heroBaseInfo.Values)
        {
            if (baseInfo.mainState == true)
            {
                allBattlePower += (int)baseInfo.maxfighting;
            }
        }

        PlayerProxy playerproxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        playerproxy.playerBaseInfo.battlePower = (uint)allBattlePower;

        infoBase.CalculateRecycle(infoBase);
    }

    /// <summary>
    /// Mirrors TalentUpdata, but calls AwakeUpgrade with the new awake level instead of
    /// TalentUpgrade.
    /// </summary>
    private void HeroAwakeUpdata(uint id, uint level)
    {
        HeroBaseInfo infoBase = new HeroBaseInfo();
        HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        if (heroProxy.heroBaseInfo.ContainsKey(id) == false)
        {
            Debug.LogError("觉醒不存在武将ID：" + id);
            return;
        }
        infoBase = heroProxy.getHeroBaseInfo(id);

        infoBase.talentBase.AwakeUpgrade((int)id, (int)level);
        // As for talent: the combined dictionary must be stored before the full property
        // recalculation.
        infoBase.talentProperty = infoBase.talentBase.AlleProperty;

        infoBase.allProperty = infoBase.CalculateHeroAllProperty();

        infoBase.DealHeroMaxfighting();

        // Re-sums maxfighting over heroes with mainState true, after DealHeroMaxfighting has
        // updated this hero's value.
        int allBattlePower = 0;

        foreach (HeroBaseInfo baseInfo in heroProxy.heroBaseInfo.Values)
        {
            if (baseInfo.mainState == true)
            {
                allBattlePower += (int)baseInfo.maxfighting;
            }
        }

        PlayerProxy playerproxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        playerproxy.playerBaseInfo.battlePower = (uint)allBattlePower;

        infoBase.CalculateRecycle(infoBase);
    }

    /// <summary>
    /// Builds the talent level-up request. Each consumed item's int id and count are cast to uint
    /// in an IdCount entry; an empty list sends no items. The reply arrives as NW_TALENT_UP_DATA.
    /// </summary>
    public static void SendReqTalentLevelUp(uint heroID, List<IDCount> item)
    {
        NGReqTalentLevelUp ack = new NGReqTalentLevelUp();

        ack.heroID = heroID;
        if (item.Count > 0)
        {
            for (int i = 0; i < item.Count; i++)
            {
                IdCount useItem = new IdCount();
                useItem.id = (uint)item[i].id;
                useItem.count = (uint)item[i].count;
                ack.useItem.Add(useItem);
            }
        }
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ps = new ProtocolSerializer();
        ps.Serialize(ms, ack);
        Game.GetNetManager().SendProtocolToGS(ms, Notifications.NW_TALENT_UP_REQ, 4);
        ms = null;
        ps = null;
        ack = null;
    }

    /// <summary>
    /// Sends only the hero ID. The reply arrives as NW_HERO_AWAKE_UPDATA.
    /// </summary>
    public static void SendReqHeroAwaleUp(uint heroID)
    {
        NGReqHeroAwake ack = new NGReqHeroAwake();

        ack.heroID = heroID;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ps = new ProtocolSerializer();
        ps.Serialize(ms, ack);
        Game.GetNetManager().SendProtocolToGS(ms, Notifications.NW_HERO_AWAKE_UP_RED, 4);
        ms = null;
        ps = null;
        ack = null;
    }

    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }
}
