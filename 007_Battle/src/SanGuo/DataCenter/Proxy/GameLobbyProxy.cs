/*
 * Sends login, registration and channel-report requests to the lobby server, and forwards lobby
 * replies unchanged to the rest of the application. Each request is a protocol object whose string
 * fields are packed into fixed-size, zero-padded UTF-8 byte arrays. The object is serialized into
 * a MemoryStream and sent with no compression. A login request stores its server type in the
 * static loginServerID, which GameServerProxy reads for its device report, and keeps the plain
 * credentials in PropLobbyCountInfo. HandleMSG does no processing of its own, so handling of these
 * replies is left to whoever listens on the facade.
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
using UnityEngine;

namespace SanGuo.DataCenter.Proxy
{
    public class GameLobbyProxy : NetProxy
    {
        public static new string NAME = "GameLobbyProxy";

        public GameLobbyProxy() : base(NAME)
        {
        }
        private string mRegistUserName;
        private string mRegistPassword;

        /// <summary>
        /// Static so other proxies can read it without holding this proxy. It is written only when
        /// a login request gets past the empty-credential check, and stays 0 until then.
        /// </summary>
        public static uint loginServerID = 0;//  当前登陆的服务器id  
        public class LobbyCountInfo
        {
            public uint gameServerType;
            public string account;
            public string password;
        }
        /// <summary>
        /// Snapshot of the last login request that passed validation, kept as plain strings rather
        /// than the padded bytes that were sent.
        /// </summary>
        public LobbyCountInfo PropLobbyCountInfo = new LobbyCountInfo();

        // Lobby replies: login 0x7500 and register 0x7501, forwarded to the login window.
        List<int> mListMSGInterests = new List<int>() { 29952, 29953 };
        public override IList<int> ListMSGInterests()
        {
            return mListMSGInterests;
        }

        public override void HandleMSG(CALNEREN.Interfaces.INotification notification)
        {
            // Re-publishes the reply with its original ID and body; no error code is examined
            // here.
            Facade.SendNotification(notification.ID, notification.Body);
        }

        /// <summary>
        /// 登陆大厅服务器
        /// </summary>
        public void SendReqLoginLobby(uint gameServerType, string account, string password)
        {
            UnityEngine.Debug.Log("SendReqLogin_Lobby");
            // The check runs before anything is stored, so a rejected call leaves loginServerID
            // and PropLobbyCountInfo holding the previous attempt's values.
            if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(password))
            {
                UnityEngine.Debug.Log("SendReqLoginLobby  acount or password is null");
                return;
            }
            
            NLReqMsgLoginLobby loginLobby = new NLReqMsgLoginLobby();
            // The account gets a 65-byte field and the password a 49-byte field. Longer strings
            // are cut to the field size and shorter ones are zero-padded.
            loginLobby.strAccount = StringToFixedBytes(account, 65);
            loginLobby.strPassword = StringToFixedBytes(password, 49);
            loginLobby.gameServerType = gameServerType;
            // Updated before the send, so it reflects the attempted server even if that login
            // later fails.
            loginServerID = gameServerType;
            PropLobbyCountInfo.gameServerType = gameServerType;
            PropLobbyCountInfo.account = account;
            PropLobbyCountInfo.password = password;
            MemoryStream stream = new MemoryStream();
            ProtocolSerializer serializer = new ProtocolSerializer();
            serializer.Serialize(stream, loginLobby);
            Game.GetNetManager().SendProtocolToLobby(stream, 21760, (int)eEncrypt.Enc_NoCompress);
            stream = null;
            serializer = null;
            loginLobby = null;
        }

        public void SendReqRegisterAccountLobby(string account, string password, string inviteCode, string guestAccount = "", string guestPwd = "")
        {
            Debug.Log("SendReqRegisterAccount_Lobby");
            // Only account and password are validated; inviteCode and the guest fields go straight
            // to StringToFixedBytes.
            if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(password))
            {
                Debug.Log("SendReqRegisterAccountLobby  acount or password is null");
                return;
            }
            mRegistUserName = account;
            mRegistPassword = password;

            NLReqMsgRegisterAccount registLobby = new NLReqMsgRegisterAccount();
            registLobby.strAccount = StringToFixedBytes(account, 65);
            registLobby.strPassword = StringToFixedBytes(password, 49);
            registLobby.strInviteNumber = StringToFixedBytes(inviteCode, 17);
			registLobby.strGuestUniqueID = StringToFixedBytes(guestAccount, 65);
			registLobby.strGuestPassword = StringToFixedBytes(guestPwd, 49);

            MemoryStream stream = new MemoryStream();
            ProtocolSerializer serializer = new ProtocolSerializer();
            serializer.Serialize(stream, registLobby);
            Game.GetNetManager().SendProtocolToLobby(stream, 21761, (int)eEncrypt.Enc_NoCompress);
            stream = null;
            serializer = null;
            registLobby = null;

        }

        /// <summary>
        /// Allocates fixedLen zeroed bytes and copies at most fixedLen bytes of the UTF-8 encoding,
        /// so the result is always exactly fixedLen long. For example, "abc" with fixedLen 5 gives
        /// 61 62 63 00 00. Truncation counts bytes, not characters, so a multi-byte character at
        /// the limit can be split, and a string that fills the whole field leaves no trailing zero.
        /// </summary>
        public static byte[] StringToFixedBytes(string str, int fixedLen)
        {
            byte[] bytes = new byte[fixedLen];
            byte[] bytesStr = System.Text.Encoding.UTF8.GetBytes(str);
            Buffer.BlockCopy(bytesStr, 0, bytes, 0, Math.Min(bytesStr.Length, fixedLen));
            return bytes;
        }

		/// <summary>
		/// 上报渠道
		/// </summary>
		/// <param name="unDitchUserID">体验账号userID</param>
		/// <param name="userID">正式账号userID</param>
		public void SendReqRecordChannelInfo(uint unDitchUserID, uint userID)
		{
			UnityEngine.Debug.Log("SendReqRecordChannelInfo");
            NLServerRecordDitchInfo nlData = new NLServerRecordDitchInfo();
            nlData.unUserID = userID;
            nlData.unDitchUserID = unDitchUserID;
            // The channel ID is always sent as 0 from this method.
            nlData.unDitchID = 0;

            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            OneBuf.Meta.TypeModel serializer = new SanGuo.Protocol.ProtocolSerializer();
            serializer.Serialize(stream, nlData);
            Game.GetNetManager().SendProtocolToLobby(stream, 47370, (int)eEncrypt.Enc_NoCompress);
            stream = null;
            serializer = null;
            nlData = null;
		}
    }
		
    
}
