/*
 * Keeps the client's cached copy of the player's hero formations and exchanges them with the game
 * server. Static Send methods build request messages, serialize them with ProtocolSerializer and
 * hand the stream to the net manager. HandleMSG receives the five result events this proxy
 * subscribes to, and HandMatrixFrom or HandCampFrom deserialize the NGAckMatrixFrom reply and file
 * it by its dwType into one of the formation fields. A main-formation reply also rewrites each
 * hero's mainStatePos and the EmbattleHero list in HeroProxy, can set the talent id in
 * SkillTreeProxy, and recomputes the player's battle power in PlayerProxy. The static embattleType
 * is written by several requests and by every successful formation reply, so it holds whichever of
 * these ran last. The query methods read the cached formations to count free slots, test whether a
 * hero is placed and sum a formation's fighting power.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CALNEREN.Interfaces;
using OneBuf.Meta;
using SanGuo.DB;
using SanGuo.Protocol;
using UnityEngine;

/// <summary>
/// Formation fields start null and are filled only by server replies or the public setters, so
/// readers of any formation other than the main one check for null first; the main formation is
/// dereferenced without a check in otherEmbattle and EmbattleFight.
/// </summary>
public class EmbattleProxy : NetProxy
{
    /// <summary>
    /// Registration name passed to the base constructor; code elsewhere looks this proxy up through
    /// the facade by this name, the same way this class fetches HeroProxy and PlayerProxy.
    /// </summary>
    public static string NAME = "EmbattleProxy";

    public EmbattleProxy()
        : base(NAME)
    {
    }
    private bool mIsInfoUpdata;
    // 玩家当前阵型
    private static EmbattleType embattleType =  EmbattleType.kMainFormId;

    /// <summary>
    /// The numeric values are exchanged with the server as dwType. Only main, trials, kArenaFormId,
    /// kArenaFormId1 to kArenaFormId5 and the three camp values have a field and a switch case
    /// here; league and legion values only ever reach embattleType.
    /// </summary>
    public enum EmbattleType
    {
        /// <summary>
        /// Value 0; no switch in this class has a case for it, so a reply carrying 0 changes
        /// embattleType and nothing else.
        /// </summary>
        none,
        kMainFormId		= 1,	//主阵容
        kTrialsFormId	= 2 ,	//挑战阵容
        kArenaFormId = 11, //竞技场阵容
        kArenaFormId1 = 21,
        kArenaFormId2 = 22,
        kArenaFormId3 = 23,
        kArenaFormId4 = 24,
        kArenaFormId5 = 25,
        kLeagueFormId1 = 31,
        kLeagueFormId2 = 32,
        kLeagueFormId3 = 33,
        kLeagueFormId4 = 34,
        kLeagueFormId5 = 35,
        kLeagueFormId6 = 36,
        kLeagueFormId7 = 37,
        kLeagueFormId8 = 38,
        kLeagueFormId9 = 39,
        kLeagueFormId10 = 40,
        kLeagueFormId11 = 41, 
        kCampFightFormId1 = 60,     //阵营阵容 1
        kCampFightFormId2 = 61,     //阵营阵容 2
        kCampFightFormId3 = 62,     //阵营阵容 3
        LegionCheckpoint = 99,      //军团boss 阵容
        LegionCheckpointBOSS = 100, //军团boss 阵容 1
    }
    /// <summary>
    /// Static accessor over embattleType; setting it only changes the client-side value and sends
    /// nothing to the server.
    /// </summary>
    public static EmbattleType mEmbattleType
    {
        set 
        { 
            embattleType = value;
        }
        get 
        {
            return embattleType;
        }
    }
    /// <summary>
    /// Six hero ids from the most recent SendHeroEnterCamp call, kept so SaveMainCamp can apply
    /// them to the heroes afterwards; null until that method has run once.
    /// </summary>
    private static ulong[] heroIDList;
    
    /// <summary>
    /// Latest reply whose dwType is kMainFormId; HandMatrixFrom assigns it before recomputing
    /// battle power, since EmbattleFight reads this field.
    /// </summary>
    private NGAckMatrixFrom mainEmbattle;
    public NGAckMatrixFrom MainEmbattle
    {
        set { mainEmbattle = value;}
        get { return mainEmbattle; }
    }
    private NGAckMatrixFrom trialsEmbattle;
    public NGAckMatrixFrom TrialsEmbattle
    {
        set { trialsEmbattle = value; }
        get { return trialsEmbattle; }
    }
    private NGAckMatrixFrom arenaEmbattle;
    public NGAckMatrixFrom ArenaEmbattle
    {
        set { arenaEmbattle = value; }
        get { return arenaEmbattle; }
    }
    /// <summary>
    /// Holds the reply whose dwType is kArenaFormId1 (21); the four fields after it follow the same
    /// pattern for kArenaFormId2 to kArenaFormId5 (22 to 25).
    /// </summary>
    private NGAckMatrixFrom minedefendEmbattle1;
    public NGAckMatrixFrom MinedefendEmbattle1
    {      
        set { minedefendEmbattle1 = value; }
        get { return minedefendEmbattle1; }
    }
    private NGAckMatrixFrom minedefendEmbattle2;
    public NGAckMatrixFrom MinedefendEmbattle2
    {
        set { minedefendEmbattle2 = value; }
        get { return minedefendEmbattle2; }
    }
    private NGAckMatrixFrom minedefendEmbattle3;
    public NGAckMatrixFrom MinedefendEmbattle3
    {
        set { minedefendEmbattle3 = value; }
        get { return minedefendEmbattle3; }
    }
    private NGAckMatrixFrom minedefendEmbattle4;
    public NGAckMatrixFrom MinedefendEmbattle4
    {
        set { minedefendEmbattle4 = value; }
        get { return minedefendEmbattle4; }
    }

    private NGAckMatrixFrom minedefendEmbattle5;
    public NGAckMatrixFrom MinedefendEmbattle5
    {
        set { minedefendEmbattle5 = value; }
        get { return minedefendEmbattle5; }
    }

    /// <summary>
    /// The server's own numbering for camp formations. Its values 1 and 2 equal kMainFormId and
    /// kTrialsFormId, which is why camp numbers are converted before they meet the EmbattleType
    /// switches.
    /// </summary>
    public enum CampType:int
    {
        One = 1,    //自认为是第一个武将阵容
        Two,        //3V3阵容
        Three       //第二个武将阵容
    }
    /// <summary>
    /// Holds the kCampFightFormId1 (60) formation; it and the two fields after it are filled by
    /// HandCampFrom after the camp number is converted.
    /// </summary>
    private NGAckMatrixFrom campEmbattle1;
    public NGAckMatrixFrom CampEmbattle1
    {
        set { campEmbattle1 = value; }
        get { return campEmbattle1; }
    }
    private NGAckMatrixFrom campEmbattle2;
    public NGAckMatrixFrom CampEmbattle2
    {
        set { campEmbattle2 = value; }
        get { return campEmbattle2; }
    }
    private NGAckMatrixFrom campEmbattle3;
    public NGAckMatrixFrom CampEmbattle3
    {
        set { campEmbattle3 = value; }
        get { return campEmbattle3; }
    }

    private bool asEmbattle; //友方阵容
    public bool AssEmbattle
    {
        set { asEmbattle = value; }
        get { return asEmbattle; }
    }

    /// <summary>
    /// The five result events routed to HandleMSG; ListMSGInterests hands out this same list
    /// instance.
    /// </summary>
    private List<int> mListMSGInterests = new List<int>()
    {
        (int)GameEvent.SEND_PROTOCOL_SAVE_FORM_RESULT,
        (int)GameEvent.SEND_PROTOCOL_SAVE_CAMP_RESULT,
        (int)GameEvent.SEND_PROTOCOL_TAKEOUT_HERO_RESULT,
        (int)GameEvent.SEND_PROTOCOL_GET_FORM_RESULT,
        (int)GameEvent.SEND_PROTOCOL_GET_CAMP_RESULT,
    };
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInterests;
    }
    /// <summary>
    /// Each branch compares the notification ID separately, and one ID can match at most one
    /// branch. The body is expected to be NetEventData: any other type makes the as-cast yield null
    /// and the first member access throws.
    /// </summary>
    public override void HandleMSG(INotification notification)
    {
        if (notification.ID == GameEvent.SEND_PROTOCOL_SAVE_FORM_RESULT)
        {
            NetEventData data = notification.Body as NetEventData;
            // Only a zero error number is processed; on failure no state changes and no
            // notification is sent, so listeners hear nothing about a failed save.
            if (data.head.uMsgErrno == 0)
            {
                // The payload is copied into a fresh stream and rewound to the start, because
                // Write leaves the position at the end and the deserializer reads from the current
                // position.
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek (0, SeekOrigin.Begin);
                ProtocolSerializer modle = new ProtocolSerializer();
                NGAckSaveForm ret = new NGAckSaveForm();
                // The cached formation does not come from this parsed NGAckSaveForm;
                // HandMatrixFrom parses the same bytes again as NGAckMatrixFrom.
                ret = modle.Deserialize (ms, null, typeof(NGAckSaveForm)) as NGAckSaveForm;
                HandMatrixFrom(data);
                // The result event is raised again after the cache is updated so views read fresh
                // data, and UPDATE_PLAYER_INFORMATION follows because a main-formation reply
                // rewrites battlePower.
                SendNotification(GameEvent.SEND_PROTOCOL_SAVE_FORM_RESULT);
                
                SendNotification(GameEvent.UPDATE_PLAYER_INFORMATION);
            }
        }
        // 保存军团战斗阵型结果
        if (notification.ID == GameEvent.SEND_PROTOCOL_SAVE_CAMP_RESULT)
        {
            // Same steps as the plain save above, but the reply goes through HandCampFrom so the
            // server's camp numbering is mapped onto the kCampFightFormId values.
            NetEventData data = notification.Body as NetEventData;
            if (data.head.uMsgErrno == 0)
            {
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek (0, SeekOrigin.Begin);
                ProtocolSerializer modle = new ProtocolSerializer();
                NGAckSaveForm ret = new NGAckSaveForm();
                ret = modle.Deserialize (ms, null, typeof(NGAckSaveForm)) as NGAckSaveForm;
                HandCampFrom(data);
                // A camp save raises the same SEND_PROTOCOL_SAVE_FORM_RESULT event as a plain
                // save, so listeners can't tell the two apart by event.
                SendNotification(GameEvent.SEND_PROTOCOL_SAVE_FORM_RESULT);
                
                SendNotification(GameEvent.UPDATE_PLAYER_INFORMATION);
            }
        }
        // Applies a single hero's new position and recomputes battle power without a full
        // formation reply.
        if (notification.ID == GameEvent.SEND_PROTOCOL_TAKEOUT_HERO_RESULT)
        {
            NetEventData data = notification.Body as NetEventData;
            if (data.head.uMsgErrno == 0)
            {
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek (0, SeekOrigin.Begin);
                ProtocolSerializer modle = new ProtocolSerializer();
                NGAckLeveCamp ret = new NGAckLeveCamp();
                ret = modle.Deserialize (ms, null, typeof(NGAckLeveCamp)) as NGAckLeveCamp;
                // The reply's fid is used directly as a key of heroBaseInfo, so the server is
                // relied on to name a hero the client already knows.
                HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
                heroProxy.heroBaseInfo[ret.fid].mainStatePos = (byte)ret.fpos;
                PlayerProxy playerProxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                HeroProxy hProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
                // Battle power here sums maxfighting over every hero whose mainState flag is set,
                // not over a formation's ids as EmbattleFight does. Example: two such heroes with
                // maxfighting 3000 and 4500 give battlePower 7500.
                int sum = 0;
                foreach (KeyValuePair <ulong ,HeroBaseInfo > ver in hProxy.heroBaseInfo)
                {
                    if(ver.Value.mainState)
                    {
                        sum += (int)ver.Value.maxfighting;
                    }
                }
                playerProxy.playerBaseInfo.battlePower = (uint)sum;
            }

        }

        //刷新战斗阵型
        if (notification.ID == GameEvent.SEND_PROTOCOL_GET_FORM_RESULT)
        {
            // This branch doesn't test the error number itself; HandMatrixFrom skips the update on
            // error, but the notification below is raised either way.
            NetEventData data = notification.Body as NetEventData;
            HandMatrixFrom(data);
            SendNotification(GameEvent.SEND_PROTOCOL_GET_FORM_RESULT);
        }
        // 推送 军团阵容
        if (notification.ID == GameEvent.SEND_PROTOCOL_GET_CAMP_RESULT)
        {
            NetEventData data = notification.Body as NetEventData;
            // Camp formation replies also raise SEND_PROTOCOL_GET_FORM_RESULT, the same event as
            // plain formation replies.
            HandCampFrom(data);
            SendNotification(GameEvent.SEND_PROTOCOL_GET_FORM_RESULT);
        }

    }
    /// <summary>
    /// Parses an NGAckMatrixFrom reply and stores it in the field chosen by its dwType; a
    /// main-formation reply also resyncs hero positions, the talent id and battle power. Nothing
    /// happens when the error number is non-zero.
    /// </summary>
    private void HandMatrixFrom(NetEventData data)
    {
        if (data.head.uMsgErrno == 0)
        {
            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek (0, SeekOrigin.Begin);
            ProtocolSerializer modle = new ProtocolSerializer();
            NGAckMatrixFrom ret = new NGAckMatrixFrom();
            ret = modle.Deserialize (ms, null, typeof(NGAckMatrixFrom)) as NGAckMatrixFrom;

            HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            // embattleType is set before the switch, so it takes the reply's type even when no
            // case below matches.
            embattleType = (EmbattleType)(int)ret.dwType;        //当前阵型

            // Each case casts the enum to uint to match dwType's type.
            switch (ret.dwType)
            {
                case (uint)EmbattleType.kMainFormId:
                    mainEmbattle = ret;
                    // 重置主阵型
                    List<ulong> heros = new List<ulong>();
                    // The six slots are added in order, so a hero's index in this list plus one is
                    // its slot number.
                    heros.Add(ret.heros.id1);
                    heros.Add(ret.heros.id2);
                    heros.Add(ret.heros.id3);
                    heros.Add(ret.heros.id4);
                    heros.Add(ret.heros.id5);
                    heros.Add(ret.heros.id6);
                    // Every known hero is visited, not only the six placed ones, so any hero that
                    // has left the formation gets its position cleared to 0.
                    List<ulong> list = new List<ulong>(heroProxy.heroBaseInfo.Keys);
                    // EmbattleHero is rebuilt from scratch; entries are added in heroBaseInfo's
                    // key enumeration order, not in slot order.
                    heroProxy.EmbattleHero.Clear();
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (heros.Contains((uint)list[i]))
                        {
                            // Example: a hero id found in id3 has IndexOf 2, so mainStatePos
                            // becomes 3. If one id sits in two slots, IndexOf returns the first,
                            // so the lower slot wins.
                            heroProxy.heroBaseInfo[list[i]].mainStatePos = (byte)(heros.IndexOf((uint)list[i]) + 1);
                            heroProxy.EmbattleHero.Add(heroProxy.heroBaseInfo[list[i]]);
                        }
                        else
                        {
                            heroProxy.heroBaseInfo[list[i]].mainStatePos = 0;
                        }
                    }
                    // A gift id of zero leaves the previous SkillTreeProxy.giftType in place
                    // rather than clearing it.
                    if (ret.dwGiftId != 0)
                    {
                        SkillTreeProxy.giftType = (int)ret.dwGiftId;
                    }

                    PlayerProxy playerProxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    // EmbattleFight reads mainEmbattle, which this case assigned at its start;
                    // that assignment has to stay ahead of this call or the old formation would be
                    // summed.
                    playerProxy.playerBaseInfo.battlePower = ((uint)EmbattleFight(EmbattleType.kMainFormId));


                    break;
                // Types other than the main formation are only cached; hero positions, the talent
                // and battle power are left unchanged.
                case (uint)EmbattleType.kTrialsFormId:
                    trialsEmbattle = ret;
                    break;
                case (uint)EmbattleType.kArenaFormId:
                    arenaEmbattle = ret;
                    break;
                case (uint)EmbattleType.kArenaFormId1:
                    minedefendEmbattle1 = ret;
                    break;
                case (uint)EmbattleType.kArenaFormId2:
                    minedefendEmbattle2 = ret;
                    break;
                case (uint)EmbattleType.kArenaFormId3:
                    minedefendEmbattle3 = ret;
                    break;
                case (uint)EmbattleType.kArenaFormId4:
                    minedefendEmbattle4 = ret;
                    break;
                case (uint)EmbattleType.kArenaFormId5:
                    minedefendEmbattle5 = ret;
                    break;
                case (uint)EmbattleType.kCampFightFormId1:
                    campEmbattle1 = ret;
                    break;
                case (uint)EmbattleType.kCampFightFormId2:
                    campEmbattle2 = ret;
                    break;
                case (uint)EmbattleType.kCampFightFormId3:
                    campEmbattle3 = ret;
                    break;
            }
        }
    }

    /// <summary>
    /// Handles camp formation replies. The step that differs from HandMatrixFrom is the renumbering
    /// of dwType, so the shared switch can match camp formations without clashing with the main and
    /// trials values.
    /// </summary>
    private void HandCampFrom(NetEventData data)
    {
        if (data.head.uMsgErrno == 0)
        {
            MemoryStream ms2 = new MemoryStream();
            ms2.Write(data.buf, 0, data.len);
            ms2.Seek (0, SeekOrigin.Begin);
            ProtocolSerializer modle2 = new ProtocolSerializer();
            NGAckMatrixFrom ret = new NGAckMatrixFrom();
            ret = modle2.Deserialize (ms2, null, typeof(NGAckMatrixFrom)) as NGAckMatrixFrom;

            HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;

            // The reply's dwType is overwritten in place, so the stored record carries the client
            // value. Example: server camp number 2 becomes CampType.Two, which maps to
            // kCampFightFormId2 (61), and the reply lands in campEmbattle2.
            ret.dwType = (uint)CampConvertEmbattleType((CampType)ret.dwType);
            embattleType = (EmbattleType)(int)ret.dwType;        //当前阵型
            // The conversion yields only 60, 61 or 62, so a reply is stored in one of the three
            // camp fields; a camp number outside 1 to 3 falls back to campEmbattle1.
            switch (ret.dwType)
            {
                case (uint)EmbattleType.kMainFormId:
                    mainEmbattle = ret;
                    // 重置主阵型
                    List<ulong> heros = new List<ulong>();
                    heros.Add(ret.heros.id1);
                    heros.Add(ret.heros.id2);
                    heros.Add(ret.heros.id3);
                    heros.Add(ret.heros.id4);
                    heros.Add(ret.heros.id5);
                    heros.Add(ret.heros.id6);
                    List<ulong> list = new List<ulong>(heroProxy.heroBaseInfo.Keys);
                    heroProxy.EmbattleHero.Clear();
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (heros.Contains((uint)list[i]))
                        {
                            heroProxy.heroBaseInfo[list[i]].mainStatePos = (byte)(heros.IndexOf((uint)list[i]) + 1);
                            heroProxy.EmbattleHero.Add(heroProxy.heroBaseInfo[list[i]]);
                        }
                        else
                        {
                            heroProxy.heroBaseInfo[list[i]].mainStatePos = 0;
                        }
                    }
                    if (ret.dwGiftId != 0)
                    {
                        SkillTreeProxy.giftType = (int)ret.dwGiftId;
                    }

                    PlayerProxy playerProxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    playerProxy.playerBaseInfo.battlePower = ((uint)EmbattleFight(EmbattleType.kMainFormId));


                    break;
                case (uint)EmbattleType.kTrialsFormId:
                    trialsEmbattle = ret;
                    break;
                case (uint)EmbattleType.kArenaFormId:
                    arenaEmbattle = ret;
                    break;
                case (uint)EmbattleType.kArenaFormId1:
                    minedefendEmbattle1 = ret;
                    break;
                case (uint)EmbattleType.kArenaFormId2:
                    minedefendEmbattle2 = ret;
                    break;
                case (uint)EmbattleType.kArenaFormId3:
                    minedefendEmbattle3 = ret;
                    break;
                case (uint)EmbattleType.kArenaFormId4:
                    minedefendEmbattle4 = ret;
                    break;
                case (uint)EmbattleType.kArenaFormId5:
                    minedefendEmbattle5 = ret;
                    break;
                case (uint)EmbattleType.kCampFightFormId1:
                    campEmbattle1 = ret;
                    break;
                case (uint)EmbattleType.kCampFightFormId2:
                    campEmbattle2 = ret;
                    break;
                case (uint)EmbattleType.kCampFightFormId3:
                    campEmbattle3 = ret;
                    break;
            }
        }
    }
    private void SetAssistantEmbattle()
    {
        HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        List<HeroBaseInfo> heroId = new List<HeroBaseInfo>(heroProxy.heroBaseInfo.Values);
        for (int i = 0;i < heroId.Count;i++)
        {
        }
    }

    /// <summary>
    /// Returns true when the hero id appears in any cached trials, arena or kArenaFormId1 to
    /// kArenaFormId5 formation. The main and camp formations are not checked, and formations not
    /// yet received are skipped.
    /// </summary>
    public bool assistantEmbattle(uint uid)
    {
        bool embattle = false;
        
        //试练阵型
        if (trialsEmbattle != null)
        {
            List<ulong> list1 = new List<ulong>();
            list1.Add(trialsEmbattle.heros.id1);
            list1.Add(trialsEmbattle.heros.id2);
            list1.Add(trialsEmbattle.heros.id3);
            list1.Add(trialsEmbattle.heros.id4);
            list1.Add(trialsEmbattle.heros.id5);
            list1.Add(trialsEmbattle.heros.id6);
            // uid is widened to ulong to match the slot ids. Since empty slots hold 0 (as
            // OtherEmbattleNum treats them), passing 0 returns true for any cached formation with
            // an empty slot.
            if (list1.Contains(uid))
            {
                embattle = true;
            }
        }
        
        //竞技场阵型
        if (arenaEmbattle != null)
        {
            List<ulong> list2 = new List<ulong>();
            list2.Add(arenaEmbattle.heros.id1);
            list2.Add(arenaEmbattle.heros.id2);
            list2.Add(arenaEmbattle.heros.id3);
            list2.Add(arenaEmbattle.heros.id4);
            list2.Add(arenaEmbattle.heros.id5);
            list2.Add(arenaEmbattle.heros.id6);
            if (list2.Contains(uid))
            {
                embattle = true;
            }
        }
        
        // 矿场防守阵型1
        if (minedefendEmbattle1 != null)
        {
            List<ulong> list3 = new List<ulong>();
            list3.Add(minedefendEmbattle1.heros.id1);
            list3.Add(minedefendEmbattle1.heros.id2);
            list3.Add(minedefendEmbattle1.heros.id3);
            list3.Add(minedefendEmbattle1.heros.id4);
            list3.Add(minedefendEmbattle1.heros.id5);
            list3.Add(minedefendEmbattle1.heros.id6);
            if (list3.Contains(uid))
            {
                embattle = true;
            }
        }
        
        // 矿场防守阵型2
        if (minedefendEmbattle2 != null)
        {
            List<ulong> list4 = new List<ulong>();
            list4.Add(minedefendEmbattle2.heros.id1);
            list4.Add(minedefendEmbattle2.heros.id2);
            list4.Add(minedefendEmbattle2.heros.id3);
            list4.Add(minedefendEmbattle2.heros.id4);
            list4.Add(minedefendEmbattle2.heros.id5);
            list4.Add(minedefendEmbattle2.heros.id6);
            if (list4.Contains(uid))
            {
                embattle = true;
            }
        }
        
        //矿场防守阵型3
        if (minedefendEmbattle3 != null)
        {
            List<ulong> list5 = new List<ulong>();
            list5.Add(minedefendEmbattle3.heros.id1);
            list5.Add(minedefendEmbattle3.heros.id2);
            list5.Add(minedefendEmbattle3.heros.id3);
            list5.Add(minedefendEmbattle3.heros.id4);
            list5.Add(minedefendEmbattle3.heros.id5);
            list5.Add(minedefendEmbattle3.heros.id6);
            if (list5.Contains(uid))
            {
                embattle = true;
            }
        }
        
        //矿场防守阵型4
        if (minedefendEmbattle4 != null)
        {
            List<ulong> list6 = new List<ulong>();
            list6.Add(minedefendEmbattle4.heros.id1);
            list6.Add(minedefendEmbattle4.heros.id2);
            list6.Add(minedefendEmbattle4.heros.id3);
            list6.Add(minedefendEmbattle4.heros.id4);
            list6.Add(minedefendEmbattle4.heros.id5);
            list6.Add(minedefendEmbattle4.heros.id6);
            if (list6.Contains(uid))
            {
                embattle = true;
            }
        }
        
        // 矿场防守阵型5
        if (minedefendEmbattle5 != null)
        {
            List<ulong> list7 = new List<ulong>();
            list7.Add(minedefendEmbattle5.heros.id1);
            list7.Add(minedefendEmbattle5.heros.id2);
            list7.Add(minedefendEmbattle5.heros.id3);
            list7.Add(minedefendEmbattle5.heros.id4);
            list7.Add(minedefendEmbattle5.heros.id5);
            list7.Add(minedefendEmbattle5.heros.id6);
            if (list7.Contains(uid))
            {
                embattle = true;
            }
            
        }

        // The result is true as soon as one formation matches; later matches don't change it.
        return embattle;
    }

    //查看阵容还可以上阵武将数目
    public int OtherEmbattleNum(EmbattleType type)
    {
        // 阵容开启武将数
        int num1 = 0;
        // 已上阵武将数
        int num = 0;
        // This list is only a holder that each case reassigns to the formation it counts.
        List<ulong> list = new List<ulong>();
        PlayerProxy playerProxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Finds how many slots the player has opened. It takes FormNum from the last entry whose
        // RoleLevel is within the player's level and stops at the first one above it, so it relies
        // on FormDic enumerating in ascending RoleLevel.
        foreach (KeyValuePair<int, Form> ver in DBStore.instance.FormDic())
        {
            // Example: entries (RoleLevel 1, FormNum 2), (10, 3), (20, 4) and player level 15 give
            // num1 = 2, then 3, then a break at the 20 entry, leaving num1 = 3. A level below the
            // first entry leaves num1 at 0.
            if (playerProxy.level < ver.Value.RoleLevel)
            {
                break;
            }
            num1 = ver.Value.FormNum;
        }
        switch(type)
        {
            // For the main formation num stays 0, so the result is the full opened slot count;
            // camp and other unlisted types behave the same way.
            case EmbattleType.kMainFormId:
                break;
            case EmbattleType.kTrialsFormId:
                num = 0;
                if (trialsEmbattle != null)
                {
                    List<ulong> list1 = new List<ulong>();
                    list1.Add(trialsEmbattle.heros.id1);
                    list1.Add(trialsEmbattle.heros.id2);
                    list1.Add(trialsEmbattle.heros.id3);
                    list1.Add(trialsEmbattle.heros.id4);
                    list1.Add(trialsEmbattle.heros.id5);
                    list1.Add(trialsEmbattle.heros.id6);
                    list = list1;
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Empty slots are stored as 0, so only non-zero ids count as placed
                        // heroes.
                        if (list[i] != 0)
                        { 
                            num++;
                        }
                    }
                }
                break;
            case EmbattleType.kArenaFormId:
                num = 0;
                if (arenaEmbattle != null)
                {
                    List<ulong> list1 = new List<ulong>();
                    list1.Add(arenaEmbattle.heros.id1);
                    list1.Add(arenaEmbattle.heros.id2);
                    list1.Add(arenaEmbattle.heros.id3);
                    list1.Add(arenaEmbattle.heros.id4);
                    list1.Add(arenaEmbattle.heros.id5);
                    list1.Add(arenaEmbattle.heros.id6);
                    list = list1;
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i] != 0)
                        {
                            num++;
                        }
                    }
                }
                break;
            case EmbattleType.kArenaFormId1:
                num = 0;
                if (minedefendEmbattle1 != null)
                {
                    List<ulong> list1 = new List<ulong>();
                    list1.Add(minedefendEmbattle1.heros.id1);
                    list1.Add(minedefendEmbattle1.heros.id2);
                    list1.Add(minedefendEmbattle1.heros.id3);
                    list1.Add(minedefendEmbattle1.heros.id4);
                    list1.Add(minedefendEmbattle1.heros.id5);
                    list1.Add(minedefendEmbattle1.heros.id6);
                    list = list1;
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i] != 0)
                        {
                            num++;
                        }
                    }
                }
                break;
            case EmbattleType.kArenaFormId2:
                num = 0;
                if (minedefendEmbattle2 != null)
                {
                    List<ulong> list1 = new List<ulong>();
                    list1.Add(minedefendEmbattle2.heros.id1);
                    list1.Add(minedefendEmbattle2.heros.id2);
                    list1.Add(minedefendEmbattle2.heros.id3);
                    list1.Add(minedefendEmbattle2.heros.id4);
                    list1.Add(minedefendEmbattle2.heros.id5);
                    list1.Add(minedefendEmbattle2.heros.id6);
                    list = list1;
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i] != 0)
                        {
                            num++;
                        }
                    }
                }
                break;
            case EmbattleType.kArenaFormId3:
                num = 0;
                if (minedefendEmbattle3 != null)
                {
                    List<ulong> list1 = new List<ulong>();
                    list1.Add(minedefendEmbattle3.heros.id1);
                    list1.Add(minedefendEmbattle3.heros.id2);
                    list1.Add(minedefendEmbattle3.heros.id3);
                    list1.Add(minedefendEmbattle3.heros.id4);
                    list1.Add(minedefendEmbattle3.heros.id5);
                    list1.Add(minedefendEmbattle3.heros.id6);
                    list = list1;
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i] != 0)
                        {
                            num++;
                        }
                    }
                }
                break;
            case EmbattleType.kArenaFormId4:
                num = 0;
                if (minedefendEmbattle4 != null)
                {
                    List<ulong> list1 = new List<ulong>();
                    list1.Add(minedefendEmbattle4.heros.id1);
                    list1.Add(minedefendEmbattle4.heros.id2);
                    list1.Add(minedefendEmbattle4.heros.id3);
                    list1.Add(minedefendEmbattle4.heros.id4);
                    list1.Add(minedefendEmbattle4.heros.id5);
                    list1.Add(minedefendEmbattle4.heros.id6);
                    list = list1;
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i] != 0)
                        {
                            num++;
                        }
                    }
                }
                break;
            case EmbattleType.kArenaFormId5:
                num = 0;
                if (minedefendEmbattle5 != null)
                {
                    List<ulong> list1 = new List<ulong>();
                    list1.Add(minedefendEmbattle5.heros.id1);
                    list1.Add(minedefendEmbattle5.heros.id2);
                    list1.Add(minedefendEmbattle5.heros.id3);
                    list1.Add(minedefendEmbattle5.heros.id4);
                    list1.Add(minedefendEmbattle5.heros.id5);
                    list1.Add(minedefendEmbattle5.heros.id6);
                    list = list1;
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i] != 0)
                        {
                            num++;
                        }
                    }
                }
                break;
        }
        // Opened slots minus filled slots. Example: 3 opened and 2 filled give 1. The result goes
        // negative if a formation holds more heroes than the player's level opens.
        return num1 - num;
    }
    //查看阵容其他位置武将是否上阵
    public bool otherEmbattle (EmbattleType type , ulong uid)
    {
        // Reports whether the hero id occupies any of the six slots of the formation for the given
        // type; types without a case, such as league values, return false.
        bool embattle = false;
        List<ulong> list = new List<ulong>();
        switch (type)
        {
            case EmbattleType.kMainFormId:
                List<ulong> list1 = new List<ulong>();
                // Unlike the other cases there is no null check, so mainEmbattle must already have
                // been received before asking about the main formation.
                list1.Add(mainEmbattle.heros.id1);
                list1.Add(mainEmbattle.heros.id2);
                list1.Add(mainEmbattle.heros.id3);
                list1.Add(mainEmbattle.heros.id4);
                list1.Add(mainEmbattle.heros.id5);
                list1.Add(mainEmbattle.heros.id6);
                list = list1;
                if (list.Contains(uid))
                {
                    embattle = true;
                }
                break;
            case EmbattleType.kTrialsFormId:
                if (trialsEmbattle != null)
                {
                    List<ulong> list2 = new List<ulong>();
                    list2.Add(trialsEmbattle.heros.id1);
                    list2.Add(trialsEmbattle.heros.id2);
                    list2.Add(trialsEmbattle.heros.id3);
                    list2.Add(trialsEmbattle.heros.id4);
                    list2.Add(trialsEmbattle.heros.id5);
                    list2.Add(trialsEmbattle.heros.id6);
                    list = list2;
                    if (list.Contains(uid))
                    {
                        embattle = true;
                    }
                }
                break;
            case EmbattleType.kArenaFormId:
                if (arenaEmbattle != null)
                {
                    List<ulong> list3 = new List<ulong>();
                    list3.Add(arenaEmbattle.heros.id1);
                    list3.Add(arenaEmbattle.heros.id2);
                    list3.Add(arenaEmbattle.heros.id3);
                    list3.Add(arenaEmbattle.heros.id4);
                    list3.Add(arenaEmbattle.heros.id5);
                    list3.Add(arenaEmbattle.heros.id6);
                    list = list3;
                    if (list.Contains(uid))
                    {
                        embattle = true;
                    }
                }
                break;
            case EmbattleType.kArenaFormId1:
                if (minedefendEmbattle1 != null)
                {
                    List<ulong> list4 = new List<ulong>();
                    list4.Add(minedefendEmbattle1.heros.id1);
                    list4.Add(minedefendEmbattle1.heros.id2);
                    list4.Add(minedefendEmbattle1.heros.id3);
                    list4.Add(minedefendEmbattle1.heros.id4);
                    list4.Add(minedefendEmbattle1.heros.id5);
                    list4.Add(minedefendEmbattle1.heros.id6);
                    list = list4;
                    if (list.Contains(uid))
                    {
                        embattle = true;
                    }
                }
                break;
            case EmbattleType.kArenaFormId2:
                if (minedefendEmbattle2 != null)
                {
                    List<ulong> list5 = new List<ulong>();
                    list5.Add(minedefendEmbattle2.heros.id1);
                    list5.Add(minedefendEmbattle2.heros.id2);
                    list5.Add(minedefendEmbattle2.heros.id3);
                    list5.Add(minedefendEmbattle2.heros.id4);
                    list5.Add(minedefendEmbattle2.heros.id5);
                    list5.Add(minedefendEmbattle2.heros.id6);
                    list = list5;
                    if (list.Contains(uid))
                    {
                        embattle = true;
                    }
                }
                break;
            case EmbattleType.kArenaFormId3:
                if (minedefendEmbattle3 != null)
                {
                    List<ulong> list6 = new List<ulong>();
                    list6.Add(minedefendEmbattle3.heros.id1);
                    list6.Add(minedefendEmbattle3.heros.id2);
                    list6.Add(minedefendEmbattle3.heros.id3);
                    list6.Add(minedefendEmbattle3.heros.id4);
                    list6.Add(minedefendEmbattle3.heros.id5);
                    list6.Add(minedefendEmbattle3.heros.id6);
                    list = list6;
                    if (list.Contains(uid))
                    {
                        embattle = true;
                    }
                }
                break;
            case EmbattleType.kArenaFormId4:
                if (minedefendEmbattle4 != null)
                {
                    List<ulong> list7 = new List<ulong>();
                    list7.Add(minedefendEmbattle4.heros.id1);
                    list7.Add(minedefendEmbattle4.heros.id2);
                    list7.Add(minedefendEmbattle4.heros.id3);
                    list7.Add(minedefendEmbattle4.heros.id4);
                    list7.Add(minedefendEmbattle4.heros.id5);
                    list7.Add(minedefendEmbattle4.heros.id6);
                    list = list7;
                    if (list.Contains(uid))
                    {
                        embattle = true;
                    }
                }
                break;
            case EmbattleType.kArenaFormId5:
                if (minedefendEmbattle5 != null)
                {
                    List<ulong> list8 = new List<ulong>();
                    list8.Add(minedefendEmbattle5.heros.id1);
                    list8.Add(minedefendEmbattle5.heros.id2);
                    list8.Add(minedefendEmbattle5.heros.id3);
                    list8.Add(minedefendEmbattle5.heros.id4);
                    list8.Add(minedefendEmbattle5.heros.id5);
                    list8.Add(minedefendEmbattle5.heros.id6);
                    list = list8;
                    if (list.Contains(uid))
                    {
                        embattle = true;
                    }
                }
                break;
            // Each camp case has its own brace block, which lets every block declare a local named
            // list9 without conflicting with the others.
            case EmbattleType.kCampFightFormId1:
            {
                if (campEmbattle1 != null)
                {
                    List<ulong> list9 = new List<ulong>();
                    list9.Add(campEmbattle1.heros.id1);
                    list9.Add(campEmbattle1.heros.id2);
                    list9.Add(campEmbattle1.heros.id3);
                    list9.Add(campEmbattle1.heros.id4);
                    list9.Add(campEmbattle1.heros.id5);
                    list9.Add(campEmbattle1.heros.id6);
                    list = list9;
                    if (list.Contains(uid))
                    {
                        embattle = true;
                    }
                }
            }
                break;
            case EmbattleType.kCampFightFormId2:
            {
                if (campEmbattle2 != null)
                {
                    List<ulong> list9 = new List<ulong>();
                    list9.Add(campEmbattle2.heros.id1);
                    list9.Add(campEmbattle2.heros.id2);
                    list9.Add(campEmbattle2.heros.id3);
                    list9.Add(campEmbattle2.heros.id4);
                    list9.Add(campEmbattle2.heros.id5);
                    list9.Add(campEmbattle2.heros.id6);
                    list = list9;
                    if (list.Contains(uid))
                    {
                        embattle = true;
                    }
                }
            }
                break;
            case EmbattleType.kCampFightFormId3:
            {
                if (campEmbattle3 != null)
                {
                    List<ulong> list9 = new List<ulong>();
                    list9.Add(campEmbattle3.heros.id1);
                    list9.Add(campEmbattle3.heros.id2);
                    list9.Add(campEmbattle3.heros.id3);
                    list9.Add(campEmbattle3.heros.id4);
                    list9.Add(campEmbattle3.heros.id5);
                    list9.Add(campEmbattle3.heros.id6);
                    list = list9;
                    if (list.Contains(uid))
                    {
                        embattle = true;
                    }
                }
            }
                break;

        }
        return embattle;
    }
    //选中阵型的战斗力
    public int EmbattleFight(EmbattleType type)
    {
        // Sum of maxfighting over the non-empty slots of the chosen formation; types without a
        // case, including the camp formations, return 0.
        int embattleFight = 0;
        
        List<ulong> heros = new List<ulong> ();
        HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        switch (type)
        {
            // Again no null check: the main formation must have arrived before this case runs,
            // which HandMatrixFrom ensures by assigning mainEmbattle just before its call.
            case EmbattleType.kMainFormId:
                List<ulong> list1 = new List<ulong>();
                list1.Add(mainEmbattle.heros.id1);
                list1.Add(mainEmbattle.heros.id2);
                list1.Add(mainEmbattle.heros.id3);
                list1.Add(mainEmbattle.heros.id4);
                list1.Add(mainEmbattle.heros.id5);
                list1.Add(mainEmbattle.heros.id6);
                heros = list1;
                for (int i = 0; i < heros.Count; i++)
                {
                    // Empty slots (0) and ids unknown to HeroProxy are skipped. Example: slots 101
                    // (maxfighting 3000), 0, 205 (4500) and an unknown 999 give 7500.
                    if (heros[i] != 0 && heroProxy.getHeroBaseInfo(heros[i]) != null )
                    {
                        embattleFight += (int)heroProxy.getHeroBaseInfo(heros[i]).maxfighting;
                    }
                }

                break;
            case EmbattleType.kTrialsFormId:
                if (trialsEmbattle != null)
                {
                    List<ulong> list2 = new List<ulong>();
                    list2.Add(trialsEmbattle.heros.id1);
                    list2.Add(trialsEmbattle.heros.id2);
                    list2.Add(trialsEmbattle.heros.id3);
                    list2.Add(trialsEmbattle.heros.id4);
                    list2.Add(trialsEmbattle.heros.id5);
                    list2.Add(trialsEmbattle.heros.id6);
                    heros = list2;
                    for (int i = 0; i < heros.Count; i++)
                    {
                        if (heros[i] != 0 && heroProxy.getHeroBaseInfo(heros[i]) != null )
                        {
                            embattleFight += (int)heroProxy.getHeroBaseInfo(heros[i]).maxfighting;
                        }
                    }
                }
                break;
            case EmbattleType.kArenaFormId:
                if (arenaEmbattle != null)
                {
                    List<ulong> list2 = new List<ulong>();
                    list2.Add(arenaEmbattle.heros.id1);
                    list2.Add(arenaEmbattle.heros.id2);
                    list2.Add(arenaEmbattle.heros.id3);
                    list2.Add(arenaEmbattle.heros.id4);
                    list2.Add(arenaEmbattle.heros.id5);
                    list2.Add(arenaEmbattle.heros.id6);
                    heros = list2;
                    for (int i = 0; i < heros.Count; i++)
                    {
                        if (heros[i] != 0 && heroProxy.getHeroBaseInfo(heros[i]) != null )
                        {
                            embattleFight += (int)heroProxy.getHeroBaseInfo(heros[i]).maxfighting;
                        }
                    }
                }
                break;
            case EmbattleType.kArenaFormId1:
                if (minedefendEmbattle1 != null)
                {
                    List<ulong> list2 = new List<ulong>();
                    list2.Add(minedefendEmbattle1.heros.id1);
                    list2.Add(minedefendEmbattle1.heros.id2);
                    list2.Add(minedefendEmbattle1.heros.id3);
                    list2.Add(minedefendEmbattle1.heros.id4);
                    list2.Add(minedefendEmbattle1.heros.id5);
                    list2.Add(minedefendEmbattle1.heros.id6);
                    heros = list2;
                    for (int i = 0; i < heros.Count; i++)
                    {
                        if (heros[i] != 0 && heroProxy.getHeroBaseInfo(heros[i]) != null )
                        {
                            embattleFight += (int)heroProxy.getHeroBaseInfo(heros[i]).maxfighting;
                        }
                    }
                }
                break;
            case EmbattleType.kArenaFormId2:
                if (minedefendEmbattle2 != null)
                {
                    List<ulong> list2 = new List<ulong>();
                    list2.Add(minedefendEmbattle2.heros.id1);
                    list2.Add(minedefendEmbattle2.heros.id2);
                    list2.Add(minedefendEmbattle2.heros.id3);
                    list2.Add(minedefendEmbattle2.heros.id4);
                    list2.Add(minedefendEmbattle2.heros.id5);
                    list2.Add(minedefendEmbattle2.heros.id6);
                    heros = list2;
                    for (int i = 0; i < heros.Count; i++)
                    {
                        if (heros[i] != 0 && heroProxy.getHeroBaseInfo(heros[i]) != null )
                        {
                            embattleFight += (int)heroProxy.getHeroBaseInfo(heros[i]).maxfighting;
                        }
                    }
                }
                break;
            case EmbattleType.kArenaFormId3:
                if (minedefendEmbattle3 != null)
                {
                    List<ulong> list2 = new List<ulong>();
                    list2.Add(minedefendEmbattle3.heros.id1);
                    list2.Add(minedefendEmbattle3.heros.id2);
                    list2.Add(minedefendEmbattle3.heros.id3);
                    list2.Add(minedefendEmbattle3.heros.id4);
                    list2.Add(minedefendEmbattle3.heros.id5);
                    list2.Add(minedefendEmbattle3.heros.id6);
                    heros = list2;
                    for (int i = 0; i < heros.Count; i++)
                    {
                        if (heros[i] != 0 && heroProxy.getHeroBaseInfo(heros[i]) != null )
                        {
                            embattleFight += (int)heroProxy.getHeroBaseInfo(heros[i]).maxfighting;
                        }
                    }
                }
                break;
            case EmbattleType.kArenaFormId4:
                if (minedefendEmbattle4 != null)
                {
                    List<ulong> list2 = new List<ulong>();
                    list2.Add(minedefendEmbattle4.heros.id1);
                    list2.Add(minedefendEmbattle4.heros.id2);
                    list2.Add(minedefendEmbattle4.heros.id3);
                    list2.Add(minedefendEmbattle4.heros.id4);
                    list2.Add(minedefendEmbattle4.heros.id5);
                    list2.Add(minedefendEmbattle4.heros.id6);
                    heros = list2;
                    for (int i = 0; i < heros.Count; i++)
                    {
                        if (heros[i] != 0 && heroProxy.getHeroBaseInfo(heros[i]) != null )
                        {
                            embattleFight += (int)heroProxy.getHeroBaseInfo(heros[i]).maxfighting;
                        }
                    }
                }
                break;
            case EmbattleType.kArenaFormId5:
                if (minedefendEmbattle5 != null)
                {
                    List<ulong> list2 = new List<ulong>();
                    list2.Add(minedefendEmbattle5.heros.id1);
                    list2.Add(minedefendEmbattle5.heros.id2);
                    list2.Add(minedefendEmbattle5.heros.id3);
                    list2.Add(minedefendEmbattle5.heros.id4);
                    list2.Add(minedefendEmbattle5.heros.id5);
                    list2.Add(minedefendEmbattle5.heros.id6);
                    heros = list2;
                    for (int i = 0; i < heros.Count; i++)
                    {
                        if (heros[i] != 0 && heroProxy.getHeroBaseInfo(heros[i]) != null )
                        {
                            embattleFight += (int)heroProxy.getHeroBaseInfo(heros[i]).maxfighting;
                        }
                    }
                }
                break;
        }
        // maxfighting is cast to int per hero and summed in an int, which callers cast to uint for
        // battlePower.
        return embattleFight;
    }
    
    /// <summary>
    /// Applies the ids kept by SendHeroEnterCamp to the heroes' position flags. heroIDList is null
    /// until SendHeroEnterCamp has run, and Contains is called on it, so that send must come first.
    /// </summary>
    void SaveMainCamp()
    {
        HeroProxy heroProxy = this.Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        
        foreach (KeyValuePair<ulong ,HeroBaseInfo> ver in heroProxy.heroBaseInfo)
        {
            if (heroIDList.Contains(ver.Key))
            {
                // The inner loop does not break, so a hero listed in two slots ends up with the
                // later slot, unlike HandMatrixFrom, where the first slot wins.
                for (int j = 0; j < heroIDList.Length; j++)
                {
                    if (heroIDList[j] == ver.Key)
                    {
                        ver.Value.mainStatePos = (byte)(j + 1);
                    }
                }
            }
            else if (ver.Value.heroTrialsState)
            {
                // Heroes outside the list but marked heroTrialsState lose only their main position
                // and keep allState.
                ver.Value.mainStatePos = 0;
            }
            else
            {
                // Every other hero outside the list loses both its main position and its allState
                // flag.
                ver.Value.mainStatePos = 0;
                ver.Value.allState = false;
            }
        }
    }

    ///////////////////////////////////////// NetWork Protocol Post  协议消息发送  ///////////////////////////////////////////
    //主阵容 临时阵容 上阵 或者 下阵
    public static void SendHeroEnterCamp(ulong[] uid)
    {
        // A new six-slot array replaces the previous one each call, so SaveMainCamp sees only the
        // latest request. uid must have at least six elements; any extra ones are ignored.
        heroIDList = new ulong[6];
        NGReqSaveCamp heroMsg = new NGReqSaveCamp ();
        heroMsg.id1 = uid[0];
        heroIDList[0] = uid[0];
        heroMsg.id2 = uid[1];
        heroIDList[1] = uid[1];
        heroMsg.id3 = uid[2];
        heroIDList[2] = uid[2];
        heroMsg.id4 = uid[3];
        heroIDList[3] = uid[3];
        heroMsg.id5 = uid[4];
        heroIDList[4] = uid[4];
        heroMsg.id6 = uid[5];
        heroIDList[5] = uid[5];
        MemoryStream tempStream = new MemoryStream ();
        ProtocolSerializer modle = new ProtocolSerializer();
        modle.Serialize(tempStream , heroMsg);
        // Sent under the save-form event with the current protocol version; no client state apart
        // from heroIDList changes until a reply arrives.
        Game.GetNetManager().SendProtocolToGS(tempStream ,GameEvent.SEND_PROTOCOL_SAVE_FORM,MessageHead.CUR_PROTO_VERSION);

        tempStream = null;
        modle = null;
        heroMsg = null;
    }
    public static void SendNewSaveFrom(ulong[] uid ,uint dwGiftID = 0 ,EmbattleType type = EmbattleType.kMainFormId)
    {
        // embattleType is reset to the main formation whatever type is being saved; the reply
        // handler then overwrites it with the reply's dwType.
        embattleType = EmbattleType.kMainFormId;
        NGReqSaveFromFormat heroMsg = new NGReqSaveFromFormat ();
        heroMsg.dwGiftId = dwGiftID; //天赋
        // The formation kind travels as dwType, the talent as dwGiftId and the six slots as
        // form.id1 to id6; uid needs at least six elements.
        heroMsg.dwType = (uint)type;
        heroMsg.form = new NGReqSaveCamp();
        heroMsg.form.id1 = uid[0];
        heroMsg.form.id2 = uid[1];
        heroMsg.form.id3 = uid[2];
        heroMsg.form.id4 = uid[3];
        heroMsg.form.id5 = uid[4];
        heroMsg.form.id6 = uid[5];
        MemoryStream tempStream = new MemoryStream ();
        ProtocolSerializer modle = new ProtocolSerializer();
        modle.Serialize(tempStream , heroMsg);
        // Uses the same save-form event as SendHeroEnterCamp, but with the newer message layout
        // that includes type and talent.
        Game.GetNetManager().SendProtocolToGS(tempStream ,GameEvent.SEND_PROTOCOL_SAVE_FORM,MessageHead.CUR_PROTO_VERSION);

        tempStream = null;
        modle = null;
        heroMsg = null;
    }
    //离开阵容
    public static void SendHeroLeaveCamp(ushort pos)
    {
        // Only the slot position is sent; the message carries no formation type, and the request
        // goes out under the save-form event.
        NGReqHeroLeveCamp heroMsg = new NGReqHeroLeveCamp();
        heroMsg.pos = pos;
        MemoryStream tempStream = new MemoryStream ();
        ProtocolSerializer modle = new ProtocolSerializer();
        modle.Serialize(tempStream , heroMsg);
        Game.GetNetManager().SendProtocolToGS(tempStream ,GameEvent.SEND_PROTOCOL_SAVE_FORM,MessageHead.CUR_PROTO_VERSION);
        modle = null;
        heroMsg = null;
        tempStream = null;
    }
    //获取武将阵型
    public static void SendHeroMatrixForm(EmbattleType type = EmbattleType.kMainFormId)
    {
        // Asks the server for one formation; the reply comes back through HandleMSG and
        // HandMatrixFrom.
        NGReqMatrixFrom heroMsg = new NGReqMatrixFrom();
        heroMsg.dwType = (uint)type;
        // embattleType is set to the requested type at send time, before any reply, and the reply
        // later sets it again from its own dwType.
        embattleType = type;

        MemoryStream tempStream = new MemoryStream ();
        ProtocolSerializer modle = new ProtocolSerializer();
        modle.Serialize(tempStream , heroMsg);
        // Uses the get-form-matrix event, not the save-form event used by the save and leave
        // requests.
        Game.GetNetManager().SendProtocolToGS(tempStream ,GameEvent.SEND_PROTOCOL_GET_FORM_MATRIX,MessageHead.CUR_PROTO_VERSION);
        modle = null;
        heroMsg = null;
        tempStream = null;
    }

    //用于军团战，阵营上阵
    public static void SendCreateCampTeam(ulong[] uid, uint dwGiftID = 0, EmbattleType type = EmbattleType.kMainFormId)
    {
        // Like SendNewSaveFrom, this resets embattleType to the main formation before sending.
        embattleType = EmbattleType.kMainFormId;

        NGReqSaveFromFormat heroMsg = new NGReqSaveFromFormat();
        heroMsg.dwGiftId = dwGiftID; //天赋
        // The client type is converted to the server's camp numbering. Example: kCampFightFormId3
        // (62) is sent as 3; a non-camp type is sent as 1.
        heroMsg.dwType = (uint)EmbattleTypeConvertCamp(type);
        heroMsg.form = new NGReqSaveCamp();
        heroMsg.form.id1 = uid[0];
        heroMsg.form.id2 = uid[1];
        heroMsg.form.id3 = uid[2];
        heroMsg.form.id4 = uid[3];
        heroMsg.form.id5 = uid[4];
        heroMsg.form.id6 = uid[5];

        MemoryStream tempStream = new MemoryStream();
        ProtocolSerializer modle = new ProtocolSerializer();
        modle.Serialize(tempStream, heroMsg);
        // Sent under the save-camp event, whose reply HandleMSG routes to HandCampFrom.
        Game.GetNetManager().SendProtocolToGS(tempStream, GameEvent.SEND_PROTOCOL_SAVE_CAMP, MessageHead.CUR_PROTO_VERSION);

        tempStream = null;
        modle = null;
        heroMsg = null;
    }

    //用于军团战
    public static void SendHeroCampForm(EmbattleType type = EmbattleType.kMainFormId)
    {
        NGReqMatrixFrom heroMsg = new NGReqMatrixFrom();
        // The server receives the camp number, while embattleType below keeps the client value.
        // Example: requesting kCampFightFormId2 sends 2 and stores 61.
        heroMsg.dwType = (uint)EmbattleTypeConvertCamp(type);
        embattleType = type;
        MemoryStream tempStream = new MemoryStream();
        ProtocolSerializer modle = new ProtocolSerializer();
        modle.Serialize(tempStream, heroMsg);
        Game.GetNetManager().SendProtocolToGS(tempStream, GameEvent.SEND_PROTOCOL_GET_CAMP, MessageHead.CUR_PROTO_VERSION);
        modle = null;
        heroMsg = null;
        tempStream = null;
    }

    //客户端自排序，转换阵营阵型为服务器阵型
    private static CampType EmbattleTypeConvertCamp(EmbattleType type)
    {
        // Maps kCampFightFormId1 to 3 onto CampType One to Three; it is the reverse of
        // CampConvertEmbattleType for these three values.
        switch (type)
        {
            case EmbattleType.kCampFightFormId1:
                return CampType.One;
            case EmbattleType.kCampFightFormId2:
                return CampType.Two;
            case EmbattleType.kCampFightFormId3:
                return CampType.Three;
            // Any non-camp type, including the main formation default of the send methods, maps to
            // CampType.One, so those calls target the first camp formation.
            default:
                return CampType.One;
        }
    }

    /// <summary>
    /// Instance method used by HandCampFrom to map the server's camp numbers 1 to 3 back to
    /// kCampFightFormId1 to 3.
    /// </summary>
    private EmbattleType CampConvertEmbattleType(CampType type)
    {
        switch (type)
        {
            case CampType.One:
                return EmbattleType.kCampFightFormId1;
            case CampType.Two:
                return EmbattleType.kCampFightFormId2;
            case CampType.Three:
                return EmbattleType.kCampFightFormId3;
            // Any other camp number falls back to kCampFightFormId1, so such a reply overwrites
            // campEmbattle1.
            default:
                return EmbattleType.kCampFightFormId1;
        }
    }
}
