// Stand-in for the game's servers (HTTP file server, lobby server, game server), written from the
// client's code: it speaks the client's wire format (24-byte MSGHead, then the body, both through
// SanGuo.Protocol.ProtocolSerializer) on 127.0.0.1 and keeps each account's role for the run only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SanGuo.Protocol;
using ID = NET_ID_DEFINE.ID;

namespace GameServer
{
    public partial class LocalServers
    {
        /// <summary>The one server the list offers; the lobby login names it as gameServerType.</summary>
        public const int ServerId = 1;
        const int MaxPacket = 512 * 1024;

        class Role
        {
            public uint RoleId;
            public string Name;
        }

        class Account
        {
            public string Name;
            public string Password;
            public uint UserID;
            public uint SessionID;
            public uint UserKey;
            public Role Role;
        }

        class Conn
        {
            public NetworkStream Stream;
            public Account Account;
        }

        // Init request -> its paired reply and the reply's message class, as the client's handlers read it.
        // Indexer form: where two client names carry the same id the later entry wins instead of throwing.
        static readonly Dictionary<int, KeyValuePair<int, System.Type>> initReplies = new Dictionary<int, KeyValuePair<int, System.Type>>
        {
            [(int)ID.ReqBagItems] = Pair(ID.AckBagItems, typeof(NGAckBagList)),
            [(int)ID.ReqHeroList] = Pair(ID.AckHeroList, typeof(NGAckHeroList)),
            [CommandList.REQUEST_CARBON_LIST] = Pair(ID.AckChapterList, typeof(NGAckChapterList)),
            [ProtoID.CG_REQ_ROLE_SKILL_LIST] = Pair(ID.AckGetRoleSkills, typeof(NGAckGetRoleSkill)),
            [(int)ID.ReqMailList] = Pair(ID.AckMailList, typeof(NGAckMailList)),
            [CommandList.NG_REQ_HERO_RECRUIT_INFO] = Pair(ID.AckGetRecruitInfo, typeof(NGAckHeroRecruitInfo)),
            [(int)ID.ReqMagicalBoxInfo] = Pair(ID.AckMagicalBoxInfo, typeof(NGAckMagicalBoxInfo)),
            [GameCommand.NGReqGetMountInfo] = Pair(ID.AckGetMount, typeof(NGAckGetMountInfo)),
            [ProtoIndexes.S_CHATLOG_REQUEST] = Pair(ID.AckChatLog, typeof(GSTAckGetChatPrivate)),
            [ProtoIndexes.NG_KNACKLEAGUECHATLOG] = Pair(ID.AckLeagueChatLog, typeof(NGAckLeagueChatLog)),
            [(int)ID.ReqPayOpen] = Pair(ID.AckPayOpen, typeof(NGAckPayOpen)),
            [(int)ID.ReqGetVipGiftList] = Pair(ID.AckGetVipGiftList, typeof(NGAckGetVitGiftListAck)),
            [(int)ID.ReqActGiftRecord] = Pair(ID.AckActGiftRecord, typeof(NGAckActGiftRecord)),
            [(int)ID.ReqFundStatus] = Pair(ID.AckFundStatus, typeof(NGAckFundStatus)),
            [(int)ID.ReqTaskList] = Pair(ID.AckTaskList, typeof(NGAckTaskList)),
            [(int)ID.ReqSpecialShopList] = Pair(ID.AckSpecialShopList, typeof(NGAckSpecialShopList)),
            [(int)ID.ReqBackGift] = Pair(ID.AckBackGift, typeof(NGAckBackGift)),
            [(int)ID.ReqGetBuffByKey] = Pair(ID.AckGetBuffByKey, typeof(NGAckKeyBuff)),
            [EGameEvent.GameEvent_ReqGetBuffByKeyREQ] = Pair(ID.AckGetBuffByKey, typeof(NGAckKeyBuff)),
            [(int)ID.ReqGetBunState] = Pair(ID.AckGetBunState, typeof(NGAckGetBunState)),
            [(int)ID.ReqGMTActiveList] = Pair(ID.AckGMTActiveList, typeof(NGAckGMTActiveList)),
            [(int)ID.ReqWareFareStatus] = Pair(ID.AckWareFareStatus, typeof(NGWareFareStatus)),
        };

        static KeyValuePair<int, System.Type> Pair(ID ack, System.Type type)
        {
            return new KeyValuePair<int, System.Type>((int)ack, type);
        }

        readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        readonly Random random = new Random();
        uint nextUserID = 10001;
        TcpListener lobbyListener;
        TcpListener gameListener;
        HttpListener httpListener;
        volatile bool running;

        public TextWriter Log = Console.Out;
        /// <summary>The data file the replies are filled from; Start reads it. By default the setting GAMESERVER_DATA, else the shipped ServerData.txt.</summary>
        public string DataFile = Environment.GetEnvironmentVariable("GAMESERVER_DATA") ?? Path.Combine(AppContext.BaseDirectory, "ServerData.txt");
        ServerData data;
        public int HttpPort { get; private set; }
        public int LobbyPort { get; private set; }
        public int GamePort { get; private set; }
        /// <summary>The client version the server list and the version check support.</summary>
        public string AppVersion { get; private set; }

        /// <summary>Starts the three servers on 127.0.0.1. A lobby or game port of 0 takes a free port.</summary>
        public void Start(int httpPort, int lobbyPort, int gamePort, string appVersion)
        {
            AppVersion = appVersion;
            data = new ServerData(DataFile);
            running = true;
            // The HTTP port is taken first: the free lobby and game ports must not land on it.
            StartHttp(httpPort);
            HttpPort = httpPort;
            lobbyListener = new TcpListener(IPAddress.Loopback, lobbyPort);
            lobbyListener.Start();
            LobbyPort = ((IPEndPoint)lobbyListener.LocalEndpoint).Port;
            gameListener = new TcpListener(IPAddress.Loopback, gamePort);
            gameListener.Start();
            GamePort = ((IPEndPoint)gameListener.LocalEndpoint).Port;
            Task.Run(() => Accept(lobbyListener, true));
            Task.Run(() => Accept(gameListener, false));
            Print("servers up: http " + HttpPort + ", lobby " + LobbyPort + ", game " + GamePort + ", app version " + AppVersion);
        }

        public void Stop()
        {
            running = false;
            lobbyListener.Stop();
            gameListener.Stop();
            httpListener.Close();
        }

        void Print(string line)
        {
            lock (Log) Log.WriteLine(line);
        }

        async Task Accept(TcpListener listener, bool lobby)
        {
            while (running)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                Thread t = new Thread(() => Serve(client, lobby));
                t.IsBackground = true;
                t.Start();
            }
        }

        readonly List<TcpClient> gameLinks = new List<TcpClient>();

        /// <summary>Drops every open game link with an orderly close, as a game server that goes away does.</summary>
        public void DropGameLinks()
        {
            lock (gameLinks) foreach (TcpClient c in gameLinks) c.Client.Shutdown(SocketShutdown.Both);
        }

        void Serve(TcpClient client, bool lobby)
        {
            string side = lobby ? "[lobby]" : "[game]";
            if (!lobby) lock (gameLinks) gameLinks.Add(client);
            Conn conn = new Conn { Stream = client.GetStream() };
            byte[] head = new byte[MSGHeadInfo.HeadLen];
            try
            {
                while (running && ReadExact(conn.Stream, head, head.Length))
                {
                    MSGHead h = MSGHeadInfo.Parse(head);
                    if (h.uMsgMagic != MSGHeadInfo.MagicNum || h.uMsgSize < MSGHeadInfo.HeadLen || h.uMsgSize > MaxPacket)
                    {
                        Print(side + " bad header, closing");
                        break;
                    }
                    byte[] body = new byte[h.uMsgSize - MSGHeadInfo.HeadLen];
                    if (!ReadExact(conn.Stream, body, body.Length))
                        break;
                    if (lobby)
                        OnLobby(conn, h.uMsgCmd, body);
                    else
                        OnGame(conn, h.uMsgCmd, body);
                }
            }
            catch (Exception e)
            {
                if (running) Print(side + " link closed: " + e.Message);
            }
            lock (gameLinks) gameLinks.Remove(client);
            client.Close();
        }

        static bool ReadExact(Stream s, byte[] buf, int len)
        {
            int got = 0;
            while (got < len)
            {
                int n = s.Read(buf, got, len - got);
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }

        static T Read<T>(byte[] body) where T : class
        {
            return new ProtocolSerializer().Deserialize(new MemoryStream(body), null, typeof(T)) as T;
        }

        void Send(Conn conn, int cmd, uint errno, object body)
        {
            ProtocolSerializer ser = new ProtocolSerializer();
            MemoryStream bodyStream = new MemoryStream();
            if (body != null)
                ser.Serialize(bodyStream, body);
            MSGHead head = new MSGHead();
            head.uMsgSize = MSGHeadInfo.HeadLen + (uint)bodyStream.Length;
            head.uMsgMagic = MSGHeadInfo.MagicNum;
            head.uMsgType = (ushort)eEncrypt.Enc_NoCompress;
            head.uMsgCmd = (ushort)cmd;
            head.uMsgErrno = errno;
            MemoryStream packet = new MemoryStream();
            ser.Serialize(packet, head);
            bodyStream.WriteTo(packet);
            byte[] bytes = packet.ToArray();
            lock (conn) conn.Stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Text of a fixed, zero-padded byte field (the client's StringToFixedBytes).</summary>
        static string FixedText(byte[] bytes)
        {
            if (bytes == null) return string.Empty;
            int end = Array.IndexOf(bytes, (byte)0);
            return Encoding.UTF8.GetString(bytes, 0, end < 0 ? bytes.Length : end);
        }

        void OnLobby(Conn conn, int cmd, byte[] body)
        {
            if (cmd == (int)ID.ReqMsgLoginLobby)
            {
                NLReqMsgLoginLobby req = Read<NLReqMsgLoginLobby>(body);
                string name = FixedText(req.strAccount);
                LobbyError result;
                Account acc;
                lock (accounts)
                {
                    accounts.TryGetValue(name, out acc);
                    if (req.gameServerType != ServerId)
                        result = LobbyError.ERROR_LOGIN_RESID_GAME_SERVER_STOP;
                    else if (acc == null)
                        result = LobbyError.ERROR_LOGIN_RESID_USER_NOTEXIST;
                    else if (acc.Password != FixedText(req.strPassword))
                        result = LobbyError.ERROR_LOGIN_RESID_PWD_ERROR;
                    else
                    {
                        result = LobbyError.ERROR_LOGIN_RESID_SUCCESS;
                        acc.SessionID = (uint)random.Next(1, int.MaxValue);
                        acc.UserKey = (uint)random.Next(1, int.MaxValue);
                    }
                }
                Print("[lobby] login " + name + " -> " + result);
                if (result != LobbyError.ERROR_LOGIN_RESID_SUCCESS)
                {
                    Send(conn, (int)ID.AckMsgLoginLobby, (uint)result, null);
                    return;
                }
                NLAckMsgLoginLobby ack = new NLAckMsgLoginLobby();
                ack.userID = acc.UserID;
                ack.sessionID = acc.SessionID;
                ack.userKey = acc.UserKey;
                // The client builds new IPAddress(uint), which reads the uint as the address bytes in order.
                ack.gameServerIP = BitConverter.ToUInt32(IPAddress.Loopback.GetAddressBytes(), 0);
                ack.gameServerPort = (ushort)GamePort;
                Send(conn, (int)ID.AckMsgLoginLobby, (uint)result, ack);
            }
            else if (cmd == (int)ID.ReqMsgRegisterAccount)
            {
                NLReqMsgRegisterAccount req = Read<NLReqMsgRegisterAccount>(body);
                string name = FixedText(req.strAccount);
                LobbyError result;
                lock (accounts)
                {
                    if (accounts.ContainsKey(name))
                        result = LobbyError.ERROR_REGIST_RESID_USER_EXIST;
                    else
                    {
                        accounts[name] = new Account { Name = name, Password = FixedText(req.strPassword), UserID = nextUserID++ };
                        result = LobbyError.ERROR_REGIST_RESID_SUCCESS;
                    }
                }
                Print("[lobby] register " + name + " -> " + (result == LobbyError.ERROR_REGIST_RESID_SUCCESS ? "ERROR_REGIST_RESID_SUCCESS" : result.ToString()));
                Send(conn, (int)ID.AckMsgRegisterAccount, (uint)result, null);
            }
            else
            {
                Print("[lobby] no reply for 0x" + cmd.ToString("X4"));
            }
        }

        Account FindSession(NGReqLoginGame req)
        {
            lock (accounts)
            {
                foreach (Account acc in accounts.Values)
                {
                    if (acc.UserID == req.userID && acc.SessionID != 0 && acc.SessionID == req.sessionID && acc.UserKey == req.userKey)
                        return acc;
                }
            }
            return null;
        }

        void OnGame(Conn conn, int cmd, byte[] body)
        {
            if (cmd == (int)ID.ReqLoginGame || cmd == (int)ID.ReqReloginGame)
            {
                NGReqLoginGame req = Read<NGReqLoginGame>(body);
                bool relogin = cmd == (int)ID.ReqReloginGame;
                int ackId = relogin ? (int)ID.AckReloginGame : (int)ID.AckLoginGame;
                Account acc = FindSession(req);
                if (acc == null)
                {
                    Print("[game] login " + req.userID + " -> MID_LOGIN_AUTH_ERROR");
                    Send(conn, ackId, (uint)NetMessageDefine.ID.MID.MID_LOGIN_AUTH_ERROR, null);
                    return;
                }
                conn.Account = acc;
                NGAckLoginGame ack = new NGAckLoginGame();
                ack.userID = acc.UserID;
                if (acc.Role == null && !relogin)
                {
                    Print("[game] login " + acc.Name + " -> ERROR_LOGINGAME_RESID_SUCCESS_FIRST (no role yet)");
                    Send(conn, ackId, (uint)LoginError.ERROR_LOGINGAME_RESID_SUCCESS_FIRST, ack);
                    return;
                }
                Print("[game] " + (relogin ? "relogin " : "login ") + acc.Name + " -> ERROR_LOGINGAME_RESID_SUCCESS");
                Send(conn, ackId, (uint)LoginError.ERROR_LOGINGAME_RESID_SUCCESS, ack);
                if (!relogin)
                    SendLoginInitInfo(conn, acc);
            }
            else if (conn.Account == null)
            {
                Print("[game] 0x" + cmd.ToString("X4") + " before login, ignored");
            }
            else if (cmd == (int)ID.ReqCreateRole)
            {
                NGReqCreateRole req = Read<NGReqCreateRole>(body);
                Account acc = conn.Account;
                lock (accounts)
                {
                    if (acc.Role == null)
                        acc.Role = new Role { RoleId = req.selectID, Name = FixedText(req.nickName) };
                }
                Print("[game] create role " + acc.Role.RoleId + " \"" + acc.Role.Name + "\" for " + acc.Name);
                NGAckCreateRole ack = new NGAckCreateRole();
                ack.userID = acc.UserID;
                Send(conn, (int)ID.AckCreateRole, (uint)EERRORCODE.UM_EC_OK, ack);
                SendLoginInitInfo(conn, acc);
            }
            else if (cmd == (int)ID.ReqMsgKeepAlive)
            {
                // The clock the client reads: the data file's nowTime where it gives one, else this machine's.
                NGAckKeepAlive ack = (NGAckKeepAlive)Filled(typeof(NGAckKeepAlive));
                long now = data.Now();
                ack.userID = conn.Account.UserID;
                ack.nowTime = (uint)now;
                ack.nowToday = (uint)(now - now % 86400);
                Send(conn, (int)ID.AckMsgKeepAlive, (uint)NetMessageDefine.ID.MID.MID_NO_ERROR, ack);
            }
            else if (cmd == (int)ID.ReqMsgLogoutGame)
            {
                Print("[game] logout " + conn.Account.Name);
            }
            else if (initReplies.ContainsKey(cmd))
            {
                KeyValuePair<int, System.Type> reply = initReplies[cmd];
                object req = Request(cmd, body);
                object ack = Filled(reply.Value, req);
                CopySharedFields(req, ack);
                // A keyed buffer reply names the key that was asked for.
                if (ack is NGAckKeyBuff && body.Length > 0)
                    ((NGAckKeyBuff)ack).key = Read<NGReqAckKey>(body).key;
                SendPushes(conn, reply.Value.Name, req, true);
                Print("[game] 0x" + cmd.ToString("X4") + " -> 0x" + reply.Key.ToString("X4") + " " + reply.Value.Name);
                Send(conn, reply.Key, (uint)NetMessageDefine.ID.MID.MID_NO_ERROR, ack);
                SendPushes(conn, reply.Value.Name, req, false);
            }
            else if (!ReplyPaired(conn, cmd, body))
            {
                Print("[game] no reply for 0x" + cmd.ToString("X4"));
            }
        }

        /// <summary>Pushes the role's base data; the client then sends its init requests.</summary>
        void SendLoginInitInfo(Conn conn, Account acc)
        {
            NGNtyLoginInitInfo info = (NGNtyLoginInitInfo)Filled(typeof(NGNtyLoginInitInfo));
            info.userID = acc.UserID;
            info.name = acc.Role.Name;
            Send(conn, (int)ID.GSNtyLoginInitInfo, (uint)NetMessageDefine.ID.MID.MID_NO_ERROR, info);
        }

        /// <summary>A message of the class filled from the data file's lines for it and the request (null: none); a class with no line stays empty.</summary>
        object Filled(System.Type type, object req = null)
        {
            object msg = ServerData.Empty(type);
            data.Fill(msg, req);
            return msg;
        }

        /// <summary>Sends the pushes the data file names before or after a reply of this class (or reply id name, for a reply with no body), each (but one named by its id name, which has no body) filled from its own lines, the request's same-named fields (as a reply) and its push line.</summary>
        void SendPushes(Conn conn, string reply, object req, bool before)
        {
            foreach (KeyValuePair<int, string> push in data.Pushes(reply, before))
            {
                System.Type type = Array.Find(typeof(MSGHead).Assembly.GetTypes(), t => t.Name == push.Value);
                object msg = type == null ? null : Filled(type, req); // a push named by its NET_ID_DEFINE.ID name has no body
                if (msg != null)
                {
                    CopySharedFields(req, msg);
                    data.FillPush(msg, reply, push.Key);
                }
                Print("[game] push 0x" + push.Key.ToString("X4") + " " + push.Value);
                Send(conn, push.Key, (uint)NetMessageDefine.ID.MID.MID_NO_ERROR, msg);
            }
        }
    }
}
