// Stand-in for the game's servers: the answer to any other request the client pairs with a reply.
// The pairs are the client's own (NetManager.InitReqAckMsgDic and the numbers its senders use) and those of ids only its Protocol names (below), then for every other request id of
// NET_ID_DEFINE the id named alike with "Ack" for its "Req" (ReqXxx -> AckXxx, TopArenaReqXxx -> TopArenaAckXxx; case aside).
// The reply's message class is the one the client's handler reads, found by name (reply id AckXxx ->
// class NGAckXxx, GSTAckXxx or NGTAckXxx) or listed below; where none is found the reply has no body
// (the handler reads only its errno). The reply is filled from the data file, then carries the
// request's same-named fields (ids, type, index, lists, ...) that the file does not set for it; errno 0.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using SanGuo.Protocol;
using ID = NET_ID_DEFINE.ID;

namespace GameServer
{
    public partial class LocalServers
    {
        // Replies whose handler reads a class the id's name does not give (read off the client's handlers).
        static readonly Dictionary<int, System.Type> replyClasses = new Dictionary<int, System.Type>
        {
            [(int)ID.AckCampNewBattlePutPhantom] = typeof(NGReqCampNewBattlePutPhantom), // the phantom's reply is read as its request
            [ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_PROVOATION] = typeof(NGAckCampNewBattleProvocation),
            [(int)ID.AckHeroSaveCamp] = typeof(NGAckSaveForm),
            [(int)ID.AckShopDataGet] = typeof(NGAckShoping),
            [(int)ID.AckGetShopList] = typeof(NGAckShopData),
            [GameCommand.NGAckFeedMount] = typeof(NGAckFeedMount),
            [GameCommand.NGAckUnMount] = typeof(NGAckUnMount),
            [GameCommand.NGAckUpMount] = typeof(NGAckUpMount),
            [(int)ID.AckMountUpgradeStar] = typeof(NGAckUpgradeStar),
            [(int)ID.AckBagUseItem] = typeof(NGAckUseItem),
            [(int)ID.AckRecruit] = typeof(NGAckHeroRecruit),
            [(int)ID.AckEventRecruit] = typeof(NGAckHeroRecruit),
            [(int)ID.AckUpdateRoleSkills] = typeof(NGReqAckSkillShare),
            [(int)ID.AckResetRoleSkills] = typeof(NGReqAckSkillShare),
            [(int)ID.AckResetPVEFightCount] = typeof(NGReqAckResetFight),
            [(int)ID.AckUserLeagueApplyList] = typeof(NGAckApplyList),
            [(int)ID.LFAckHasAward] = typeof(NGAckHasAward),
            [(int)ID.AckRelicsInfo] = typeof(NGAckRelicsBaseInfo),
            [(int)ID.AckGetLotteryInfo] = typeof(NGAckLotteryInfo),
            [(int)ID.AckMatrixForm] = typeof(NGAckMatrixFrom),
            [(int)ID.AckHeroFightSoulUpLevel] = typeof(NGAckFightSoulLevelUp),
            [(int)ID.AckHeroFashionInfo] = typeof(NGAckFashionBuyInfo),
            [(int)ID.AckFashionIdList] = typeof(NGAckFashionICon),
            [(int)ID.AckPushList] = typeof(NGTPushList),
            [(int)ID.AckGetBun] = typeof(NGAckGetBunState),
            [(int)ID.AckSevenDayTasks] = typeof(NGAckGetSevenTaskList),
            [(int)ID.AckBuySevenDayShop] = typeof(NGReqAckBuyShopDay),
            [(int)ID.AckSnowRank] = typeof(NGAckGetStarRank),
            [(int)ID.AckLevelGiftRecord] = typeof(NGAckActLevelGiftRecord),
            [(int)ID.AckArenaInfo] = typeof(NGAckNewArenaMatchList),
            [(int)ID.AckArenaReports] = typeof(NGAckArenaResult),
            [(int)ID.AckArenaSingleRecordReport] = typeof(NGAckSingleRecordReport),
            [(int)ID.AckArenaFightHighTartget] = typeof(NGAckFightHigherTarget),
            [(int)ID.AckZoneRanks] = typeof(NGAckNewZoneRanks),
            [(int)ID.AckHeroLeaveCamp] = typeof(NGAckLeveCamp),
            [(int)ID.AckPVESweep] = typeof(NGAckPVESweepDrop),
            [(int)ID.AckMountUpgradeGrade] = typeof(NGAckUpgradeGrade),
            [(int)ID.AckRefreshShopList] = typeof(NGAckShopData),
            [(int)ID.AckDailyTasks] = typeof(NGAckTaskList),
            [(int)ID.AckWatchOnlineStatus] = typeof(NGNtyOnlinStatus),
            [(int)ID.AckChangeLeagueFlag] = typeof(NGAckChangeLeagueName),
            [(int)ID.AckAccCharge] = typeof(NGAckActAccCharge),
            [(int)ID.AckDailyPaySumList] = typeof(NGAckActAccCharge),
            [(int)ID.AckGetActiveFightStarList] = typeof(NGAckGetActiveFightStartList),
            [(int)ID.LFAckSelfInfo] = typeof(NGAckSelfInfo),
            [(int)ID.LFAckUserList] = typeof(NGAckUserList),
            [(int)ID.LFAckCityInfo] = typeof(NGAckCityInfo),
            [(int)ID.LFAckInnerCityInfo] = typeof(NGAckInnerCityInfo),
            [(int)ID.LFAckFightTarget] = typeof(NGAckFightTarget),
            [(int)ID.LFAckFightHistory] = typeof(NGAckFightHistory),
            [(int)ID.LFAckLeagueStore] = typeof(NGAckLeagueStore),
            [(int)ID.LFAckLeagueFightRank] = typeof(NGAckLeagueFightRank),
            [(int)ID.LFAckUserDead] = typeof(NGAckUserDead),
            [(int)ID.LFAckCityChange] = typeof(NGAckCityChange),
            [Protocol.GS_ACK_TALENT_CHOOSE_CARD_BASE_INFO] = typeof(GSTAckExtractGiftBaseInfo),
            [Protocol.GS_ACK_CHOOSE_CARD] = typeof(GSTAckExtractGift),
            [(int)ID.AckMineDefRecord] = typeof(GSTAckMineDefRecordCampRes),
            [(int)ID.AckMatchMine] = typeof(GSTAckMatchMineCampRes),
        };

        // Requests whose ids only the client's Protocol names, so neither its pair table nor NET_ID_DEFINE pairs them.
        static readonly Dictionary<int, int> protocolPairs = new Dictionary<int, int>
        {
            [ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_PROVOATION] = ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_PROVOATION, // the camp war's raid
            [Protocol.GS_REQ_TALENT_CHOOSE_CARD_BASE_INFO] = Protocol.GS_ACK_TALENT_CHOOSE_CARD_BASE_INFO,
            [Protocol.GS_REQ_CHOOSE_CARD] = Protocol.GS_ACK_CHOOSE_CARD,
            [Protocol.GS_REQ_RESET_PLATE] = Protocol.GS_ACK_RESET_PLATE,
        };

        // Requests whose class the id's name does not give (read off the client's senders), for copying their fields.
        static readonly Dictionary<int, System.Type> requestClasses = new Dictionary<int, System.Type>
        {
            [ProtocolID.NID_REQ_STARRANK_FORMSINFO] = typeof(NGReqRoleFormsInfo),
            [ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_GHOST_DELETE] = typeof(NGReqCampNewBattleDeleteGhost),
            [ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_PROVOATION] = typeof(NGReqCampNewBattleProvocation),
            [(int)ID.ReqShopDataGet] = typeof(NGReqShoping),
            [(int)ID.ReqGetShopList] = typeof(NGReqShopData),
            [(int)ID.ReqRefreshShopList] = typeof(NGReqShopData),
            [(int)ID.ReqBuySevenDayShop] = typeof(NGReqAckBuyShopDay),
            [(int)ID.ReqResetPVEFightCount] = typeof(NGReqAckResetFight),
            [(int)ID.ReqHeroFashionInfo] = typeof(NGReqFashionBuyInfo),
            [Protocol.GS_REQ_CHOOSE_CARD] = typeof(GSTReqExtractGift),
            [(int)ID.ReqHeroSaveCamp] = typeof(NGReqSaveFromFormat),
            [(int)ID.ReqMatrixForm] = typeof(NGReqMatrixFrom),
            [(int)ID.ReqHeroFightSoulUpLevel] = typeof(NGReqFightSoulLevelUp),
            [(int)ID.LFReqLeagueFightRank] = typeof(NGReqLeagueFightRank),
            [(int)ID.LFReqCityInfo] = typeof(NGReqCityInfo),
            [(int)ID.LFReqInnerCityInfo] = typeof(NGReqInnerCityInfo),
            [(int)ID.ReqZoneRanks] = typeof(NGReqNewArenaZoneRanks),
            [(int)ID.ReqArenaSingleRecordReport] = typeof(NGReqSingleRecordReport),
            [(int)ID.ReqArenaReports] = typeof(NGReqArenaResult),
            [(int)ID.ReqMatchMine] = typeof(GSTReqMatchMineCampRes),
        };

        // Reply or push fields that carry a request's field of another name (reply class.field -> the request's field).
        static readonly Dictionary<string, string> askedAs = new Dictionary<string, string>
        {
            ["NGAckSaveForm.heros"] = "form", // the line-up saved (NGReqSaveFromFormat)
            ["NGNtyUpdateRoleInfo.value"] = "tid", // the picture chosen (NGReqModPic), as the role's new value
            ["NGAckDelEquipOneOrMore.vecDelEquipList"] = "vecEquipId", // the artifacts sold or recycled (NGReqEquipSell, NGReqEquipRecycle)
            ["NGAckChangeLeagueName.name"] = "broad", // the guild's new name (NGReqChangeLeagueName)
        };

        // Requests the client sends by number only (no name in NET_ID_DEFINE) -> the reply its handler reads (the camp war's
        // PlayerCampNewBattleProxy, ActiveShopProxy).
        static readonly Dictionary<int, KeyValuePair<int, System.Type>> numberedReplies = new Dictionary<int, KeyValuePair<int, System.Type>>
        {
            [ProtocolID.NID_REQ_STARRANK_FORMSINFO] = new KeyValuePair<int, System.Type>(ProtocolID.NID_ACK_ROLE_FORMSINFO, typeof(NGAckRoleFormsInfo)),
            [ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_GHOST_DELETE] = new KeyValuePair<int, System.Type>(ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_GHOST_DELETE, typeof(NGAckCampNewBattleDeleteGhost)),
            [55071] = new KeyValuePair<int, System.Type>(55072, typeof(NGAckActiveShopInfo)),
            [55073] = new KeyValuePair<int, System.Type>(55074, null),
        };

        static Dictionary<int, KeyValuePair<int, System.Type>> pairedReplies;

        /// <summary>Request id -> (reply id, reply class, or null where none is found), from the client's pair table and the ids' names.</summary>
        static Dictionary<int, KeyValuePair<int, System.Type>> PairedReplies()
        {
            lock (replyClasses)
            {
                if (pairedReplies != null)
                    return pairedReplies;
                NetManager net = new NetManager(); // only its pair table is read: no GameObject, so nothing joins the client's world
                net.InitReqAckMsgDic();
                pairedReplies = new Dictionary<int, KeyValuePair<int, System.Type>>(numberedReplies);
                foreach (KeyValuePair<ushort, ushort> pair in net.reqAckMsgDic)
                    pairedReplies[pair.Key] = new KeyValuePair<int, System.Type>(pair.Value, ReplyClass(pair.Value));
                foreach (KeyValuePair<int, int> pair in protocolPairs)
                    pairedReplies[pair.Key] = new KeyValuePair<int, System.Type>(pair.Value, ReplyClass(pair.Value));
                foreach (string name in Enum.GetNames(typeof(ID)))
                {
                    int at = name.IndexOf("Req");
                    ID ack;
                    int req = (int)Enum.Parse(typeof(ID), name);
                    if (at >= 0 && Enum.TryParse(name.Substring(0, at) + "Ack" + name.Substring(at + 3), true, out ack) && !pairedReplies.ContainsKey(req))
                        pairedReplies[req] = new KeyValuePair<int, System.Type>((int)ack, ReplyClass((int)ack));
                }
                return pairedReplies;
            }
        }

        static System.Type ReplyClass(int ack)
        {
            System.Type type;
            if (replyClasses.TryGetValue(ack, out type))
                return type;
            return MessageClass(ack);
        }

        static readonly Dictionary<int, System.Type> messageClasses = new Dictionary<int, System.Type>();

        /// <summary>The protocol class named "NG", "GST", "NGT" or nothing + a client name of the id without "ID_", case aside (ReqXxx -> NGReqXxx, ID_GSTAckXxx -> GSTAckXxx), looked up once per id.</summary>
        static System.Type MessageClass(int id)
        {
            lock (messageClasses)
            {
                System.Type type;
                if (!messageClasses.TryGetValue(id, out type))
                    messageClasses[id] = type = FindMessageClass(id);
                return type;
            }
        }

        static System.Type FindMessageClass(int id)
        {
            foreach (string name in Enum.GetNames(typeof(ID)))
            {
                if ((int)Enum.Parse(typeof(ID), name) != id)
                    continue;
                string n = name.StartsWith("ID_") ? name.Substring(3) : name;
                foreach (System.Type t in typeof(MSGHead).Assembly.GetTypes())
                {
                    if (Array.Exists(new[] { "NG", "GST", "NGT", "" }, p => string.Equals(t.Name, p + n, StringComparison.OrdinalIgnoreCase)) && t.IsClass && !t.IsAbstract)
                        return t;
                }
            }
            return null;
        }

        /// <summary>Answers a paired request; false where the client's table has no pair for it.</summary>
        bool ReplyPaired(Conn conn, int cmd, byte[] body)
        {
            KeyValuePair<int, System.Type> reply;
            if (!PairedReplies().TryGetValue(cmd, out reply))
                return false;
            object req = Request(cmd, body);
            if (reply.Value == null)
            {
                SendPushes(conn, ((ID)reply.Key).ToString(), req, true);
                Send(conn, reply.Key, (uint)NetMessageDefine.ID.MID.MID_NO_ERROR, null);
                Print("[game] 0x" + cmd.ToString("X4") + " -> 0x" + reply.Key.ToString("X4") + " (no class: no body)");
                SendPushes(conn, ((ID)reply.Key).ToString(), req, false);
                return true;
            }
            object ack = Filled(reply.Value, req);
            CopySharedFields(req, ack);
            if (req is NGReqRolesShowInfo asked) // show info only for the roles asked
                ((NGAckRolesShowInfo)ack).roles.RemoveAll(r => !asked.roleIds.Contains(r.roleId));
            try
            {
                SendPushes(conn, reply.Value.Name, req, true);
                Send(conn, reply.Key, (uint)NetMessageDefine.ID.MID.MID_NO_ERROR, ack);
                Print("[game] 0x" + cmd.ToString("X4") + " -> 0x" + reply.Key.ToString("X4") + " " + reply.Value.Name);
                SendPushes(conn, reply.Value.Name, req, false);
            }
            catch (Exception e)
            {
                // Send serializes the whole body before it writes, so the reply did not go out.
                Print("[game] no reply for 0x" + cmd.ToString("X4") + " (" + reply.Value.Name + ": " + e.Message + ")");
            }
            return true;
        }

        /// <summary>The request read from its body, or null where no class reads the whole body exactly.</summary>
        static object Request(int cmd, byte[] body)
        {
            System.Type reqType;
            if (!requestClasses.TryGetValue(cmd, out reqType))
                reqType = MessageClass(cmd);
            if (reqType == null || body.Length == 0)
                return null;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(body);
            object req;
            try { req = new ProtocolSerializer().Deserialize(stream, null, reqType); }
            catch (Exception) { return null; }
            return stream.Position == body.Length ? req : null;
        }

        /// <summary>Copies the request's fields into the reply's fields of the same name (or the one askedAs gives) and type that the data file leaves unset; a list gets the request's items.</summary>
        void CopySharedFields(object req, object ack)
        {
            if (req == null)
                return;
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (FieldInfo to in ack.GetType().GetFields(all))
            {
                string name = to.Name.TrimStart('_'), asked;
                FieldInfo from = askedAs.TryGetValue(ack.GetType().Name + "." + name, out asked) ? req.GetType().GetField("_" + asked, all) : req.GetType().GetField(to.Name, all);
                if (from == null || data.Sets(ack.GetType().Name, name, req))
                    continue;
                object value = from.GetValue(req);
                if (value == null || from.FieldType != to.FieldType && asked == null)
                    continue;
                if (to.FieldType.IsGenericType && to.FieldType.GetGenericTypeDefinition() == typeof(List<>))
                    foreach (object item in (IList)value)
                        ((IList)to.GetValue(ack)).Add(item);
                else
                    to.SetValue(ack, from.FieldType == to.FieldType ? value : Convert.ChangeType(value, to.FieldType));
            }
        }
    }
}
