/*
 * Manages the session with the game server. It sends login, relogin, keep-alive, logout,
 * role-creation and report requests, filling them from UserID, SessionID and UserKey, which this
 * class only reads. HandleMSG first forwards every reply to the facade and then reacts to some of
 * them. An accepted login or relogin starts the keep-alive and resends queued failed messages, and
 * a login auth error sends the login again. Other failures and every logout notice return to the
 * lobby, and keep-alive replies update the server time and day. Returning to the lobby takes two
 * steps: BackToLobby starts the loading animation and hands it _backToLobby, which later tears
 * down the session, the UI and the scene.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using CALNEREN.Utilities;
using CALNEREN.Core;
using OneBuf.Meta;
using SanGuo.Protocol;

namespace SanGuo.DataCenter.Proxy
{
    /// <summary>
    /// 游戏服通讯类
    /// </summary>
    public class GameServerProxy : NetProxy
    {
        public static new string NAME = "GameServerProxy";

        public GameServerProxy() : base(NAME)
        {
        }

        public uint UserID { get; set; }
        public uint SessionID { get; set; }
        public uint UserKey { get; set; }
        bool mCanSendAlive = false;

        /// <summary>
        /// A plain flag for outside code; nothing in this class reads it, and HandleMSG leaves it
        /// unchanged even when it starts the keep-alive.
        /// </summary>
        public bool canSendAlive
        {
            get { return mCanSendAlive; }
            set { mCanSendAlive = value; }
        }

        // Replies handled below (login, relogin, kick, keep-alive) and the create-role reply, all
        // forwarded as notifications first.
        List<int> mListMSGInterests = new List<int>() { 12368, 12361, 25089, 12309, 12369 };
        public override IList<int> ListMSGInterests()
        {
            return mListMSGInterests;
        }

        public override void HandleMSG(INotification notification)
        {
            // Forwarding comes before any handling below, so listeners see every reply, including
            // ones that then trigger a login retry or a return to the lobby.
            Facade.SendNotification(notification.ID, notification.Body);
            NetEventData netEvent = notification.Body as NetEventData;
            // MID_SOME_ROLE_ERROR is treated as an accepted login in the same way as MID_NO_ERROR;
            // both start the keep-alive.
            if (notification.ID == 12368 && netEvent != null)
            {

                //请求登陆逻辑服务器应答
                if (netEvent.head.uMsgErrno == (int)NetMessageDefine.ID.MID.MID_NO_ERROR || netEvent.head.uMsgErrno == (int)NetMessageDefine.ID.MID.MID_SOME_ROLE_ERROR)
                {

                    // The keep-alive is started first, and then the queued failed messages are
                    // resent.
                    Game.GetNetManager().StartKeepAlive();
                    Game.GetNetManager().ReSendFailMsgQueue();
                }
                else if (netEvent.head.uMsgErrno == (int)NetMessageDefine.ID.MID.MID_LOGIN_AUTH_ERROR)
                {
                    // Each auth-error reply sends one more login request with the same stored
                    // UserID, SessionID and UserKey.
                    SendReqLoginGame();
                }
                else//如果失败就直接回到登陆界面
                {
                    // Any other error code abandons the session through the fade-then-reset path.
                    BackToLobby();
                }
            }
            //重连游戏服务器应答
            if (notification.ID == 12361)
            {
                // Relogin has no retry: only MID_NO_ERROR keeps the session, and every other code
                // returns to the lobby.
                if (netEvent.head.uMsgErrno == (int)NetMessageDefine.ID.MID.MID_NO_ERROR)
                {
                    Game.GetNetManager().StartKeepAlive();
                    Game.GetNetManager().ReSendFailMsgQueue();
                }
                else
                {
                    UnityEngine.Debug.Log("AckReloginGame......");
                    BackToLobby();
                }
            }

            if (notification.ID == 25089)
            {
                // A role-name conflict also shows the localized tip LoginUI0052. Every logout
                // notice returns to the lobby whatever its code.
                if (netEvent.head.uMsgErrno == (int)Game.ELogout.LO_ROLE_NAME_CONFLICT)
                {
                    UnityEngine.Debug.Log("NET_ID_DEFINE.ID.NtyMsgLogoutGame ");
                    Facade.SendNotification(GUINotifyID.NOTIFY_TOPWND_TIP, Game.GetLanguageByKey("LoginUI0052"));
                }
                BackToLobby();
            }


            if (notification.ID == 12309)
            {
                if (netEvent.head.uMsgErrno == (int)NetMessageDefine.ID.MID.MID_NO_ERROR)
                {
                    // The reply body is copied into a rewound stream and deserialized as
                    // NGAckKeepAlive. Its nowTime and its nowToday, cast to int, are passed to the
                    // time manager.
                    MemoryStream stream = new MemoryStream();
                    stream.Write(netEvent.buf, 0, netEvent.len);
                    stream.Seek(0, SeekOrigin.Begin);
                    ProtocolSerializer serializer = new ProtocolSerializer();
                    NGAckKeepAlive lsInfo = new NGAckKeepAlive();
                    lsInfo = serializer.Deserialize(stream, null, typeof(NGAckKeepAlive)) as NGAckKeepAlive;
                    Game.GetTimeManager().UpdateServerTime(lsInfo.nowTime);
                    Game.GetTimeManager().UpdateNowDay((int)lsInfo.nowToday);
                }
            }
        }


        /// <summary>
        /// Order of teardown: the SDK logouts and the game logout request go out before the net
        /// manager's Reset and ClearProxys. Windows are closed and cleared before the base windows
        /// are reinitialized. The Lobby scene is loaded before the login window opens on the
        /// maximum layer.
        /// </summary>
        public void _backToLobby()
        {
            Game.GetSDKProxy().TJUserInfo_Logout();     // 统计账号注销
            Game.GetSDKProxy().Logout();                // 发送Logout SDK账号注销
            SendLogoutGame();
            Game.GetNetManager().Reset();
            Game.GetNetManager().ClearProxys();
            Game.GetUIManager().CloseAllWnd();
            Game.GetUIManager().ClearWnds();
            Game.GetUIManager().InitDBWnd();
            Game.GetUIManager().OpenTopWnds();
            Game.GetScenesManager().ChangeScene("Lobby", null);
            Game.GetUIManager().OpenWnd(LoginWnd.NAME, true, false, null, EUILayer.MaxLayer);
        }
        /// <summary>
        /// Does not tear down directly. It passes _backToLobby to the loading window as the
        /// callback to run when that window reports the end of its fade-in.
        /// </summary>
        public void BackToLobby()
        {
            SendNotification(GUINotifyID.NOTIFY_STARTSCENELOADANIM, new TopLoadingWnd.SceneLoadingFadeInEnd(_backToLobby));
        }

        /// <summary>
        /// Copies the full encoded length with no limit, so callers must pass strings whose UTF-8
        /// form fits in fixedLen bytes. For example, a 65-byte field holds at most 21 three-byte
        /// characters (63 bytes).
        /// </summary>
        private byte[] StringToFixedBytes(string str, int fixedLen)
        {
            byte[] bytes = new byte[fixedLen];
            byte[] bytesStr = System.Text.Encoding.UTF8.GetBytes(str);
            Buffer.BlockCopy(bytesStr, 0, bytes, 0, bytesStr.Length);
            return bytes;
        }

        public void SendKeepAlive()
        {
            NGReqKeepAlive alive = new NGReqKeepAlive();
            // The keep-alive request carries only the user ID.
            alive.userID = UserID;

            MemoryStream stream = new MemoryStream();
            ProtocolSerializer serializer = new ProtocolSerializer();
            serializer.Serialize(stream, alive);
            Game.GetNetManager().SendProtocolToGS(stream, 4709, (int)eEncrypt.Enc_NoCompress);
            stream = null;
            serializer = null;
            alive = null;
        }

        /// <summary>
        /// Builds the same NGReqLoginGame from the same three properties as SendReqLoginGame, but
        /// sends it under a different message ID.
        /// </summary>
        public void SendReqRelogindGame()
        {
            UnityEngine.Debug.Log("SendReqRelogindGame...");

            //tdga账号
            TDGAAccount.SetAccount(UserID.ToString());

            NGReqLoginGame relogin = new NGReqLoginGame();
            relogin.userID = UserID;
            relogin.sessionID = SessionID;
            relogin.userKey = UserKey;

            MemoryStream stream = new MemoryStream();
            ProtocolSerializer serializer = new ProtocolSerializer();
            serializer.Serialize(stream, relogin);
            Game.GetNetManager().SendProtocolToGS(stream, 4764, (int)eEncrypt.Enc_NoCompress);
            stream = null;
            serializer = null;
            relogin = null;
        }

        public void SendReqCreateRole(uint selectId, string nickName)
        {
            UnityEngine.Debug.Log("SendReqCreateRole, Select char id:" + selectId);
            NGReqCreateRole creataRole = new NGReqCreateRole();
            creataRole.selectID = selectId;
            // The nickname is packed into 65 bytes with the helper above, so it must encode to 65
            // bytes or fewer.
            creataRole.nickName = StringToFixedBytes(nickName, 65);
            MemoryStream stream = new MemoryStream();
            ProtocolSerializer serializer = new ProtocolSerializer();
            serializer.Serialize(stream, creataRole);
            Game.GetNetManager().SendProtocolToGS(stream, 4773, (int)eEncrypt.Enc_NoCompress);
            stream = null;
            serializer = null;
            creataRole = null;
        }

        /// <summary>
        /// Called directly and also from HandleMSG each time a login auth error arrives.
        /// </summary>
        public void SendReqLoginGame()
        {
            TDGAAccount.SetAccount(UserID.ToString());
            UnityEngine.Debug.Log("SendReqLoginGame...");
            NGReqLoginGame loginGame = new NGReqLoginGame();
            loginGame.userID = UserID;
            loginGame.sessionID = SessionID;
            loginGame.userKey = UserKey;
            MemoryStream stream = new MemoryStream();
            ProtocolSerializer serializer = new ProtocolSerializer();
            serializer.Serialize(stream, loginGame);
            Game.GetNetManager().SendProtocolToGS(stream, 4772, (int)eEncrypt.Enc_NoCompress);
            stream = null;
            serializer = null;
            loginGame = null;
        }
        
        /// <summary>
        /// Called by _backToLobby while the net manager is still active, before Reset runs.
        /// </summary>
        public void SendLogoutGame()
        {
            NGReqMsgLogoutGame logOut = new NGReqMsgLogoutGame();
            logOut.userID = UserID;
            
            MemoryStream stream = new MemoryStream();
            ProtocolSerializer serializer = new ProtocolSerializer();
            serializer.Serialize(stream, logOut);
            Game.GetNetManager().SendProtocolToGS(stream, 4689, (int)eEncrypt.Enc_NoCompress);
            stream = null;
            serializer = null;
            logOut = null;
        }

        public void SendRecordGuidePoint(byte pointID)
        {
            NGReqReportGuildPoint data = new NGReqReportGuildPoint();
            data.pointid = pointID;
            MemoryStream stream = new MemoryStream();
            ProtocolSerializer serializer = new ProtocolSerializer();
            serializer.Serialize(stream, data);
            Game.GetNetManager().SendProtocolToGS(stream, 55046, (int)eEncrypt.Enc_NoCompress);
            stream = null;
            serializer = null;
            data = null;
        }


        public void SendRecordDeviceInfo()
        {
            NGReqReportDeviceInfo data = new NGReqReportDeviceInfo();

            String os = UnityEngine.SystemInfo.operatingSystem;
            String device_name = UnityEngine.SystemInfo.deviceName;
            String device_model = UnityEngine.SystemInfo.deviceModel;
            String device_id = UnityEngine.SystemInfo.deviceUniqueIdentifier;
            // Example shape: the device part is os@name@model@id, and the full string is
            // channel,sdkUserID,loginServerID,devicePart. No escaping is applied to the
            // separators.
            String device_os = string.Format("{0}@{1}@{2}@{3}", os, device_name, device_model, device_id);
            // loginServerID comes from the last lobby login attempt, or 0 if none has been made.
            String full = string.Format("{0},{1},{2},{3}", SDKProxy.GetSDKChannel(), Game.GetSDKProxy().userID, GameLobbyProxy.loginServerID, device_os);
            data.allInfo = full;
            UnityEngine.Debug.Log(full);

            MemoryStream stream = new MemoryStream();
            ProtocolSerializer serializer = new ProtocolSerializer();
            serializer.Serialize(stream, data);
            Game.GetNetManager().SendProtocolToGS(stream, 55045, (int)eEncrypt.Enc_NoCompress);
            stream = null;
            serializer = null;
            data = null;
        }
    }
}
