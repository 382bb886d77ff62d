/*
 * Declares OneBuf message contracts for a lobby login and account flow (names starting NL) and a
 * game-server flow (names starting NG), named as Req and Ack pairs. Each class is a plain data
 * holder: private backing fields starting at 0 or null, public properties keyed 1, 2, 3 and so on
 * in declaration order, and a per-instance extension object exposed only through IExtensible.
 * Nothing here validates, converts or links messages; a caller builds an instance and sets its
 * properties. Values that pass from one message to another, such as userID, sessionID and userKey,
 * have to be copied by hand and by property name, since the keys differ between classes.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
    /// <summary>
    /// Login request: a numeric server-type selector plus account and password as raw byte arrays;
    /// the arrays carry no encoding, so code that turns strings into these bytes and code that
    /// turns them back must agree on one.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NLReqMsgLoginLobby")]
    public class NLReqMsgLoginLobby : global::OneBuf.IExtensible
    {
        /// <summary>
        /// 0 and null are the starting values and match the DefaultValue attributes; if an
        /// initializer changes, change its attribute as well so the declared default stays equal to
        /// the real one.
        /// </summary>
        private uint _gameServerType = default(uint);
        private byte[] _strAccount = null;
        private byte[] _strPassword = null;
        /// <summary>
        /// This property, like each other scalar and byte-array member in this file, is marked
        /// IsRequired = false, so no key here is declared as one that must be present.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"gameServerType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gameServerType
        {
            get { return _gameServerType; }
            set { _gameServerType = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"strAccount", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strAccount
        {
            get { return _strAccount; }
            // The setter stores the caller's array reference, not a copy, so editing that array
            // after assignment also changes what this message holds.
            set { _strAccount = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"strPassword", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strPassword
        {
            get { return _strPassword; }
            set { _strPassword = value; }
        }
        /// <summary>
        /// Per-instance slot written only through the ref argument in GetExtensionObject; no
        /// property of this class reads or writes it.
        /// </summary>
        private global::OneBuf.IExtension extensionObject;
        /// <summary>
        /// Reachable only through an IExtensible reference; the ref argument lets the helper assign
        /// this instance's field, and the same two lines recur unchanged in each class below.
        /// </summary>
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Login acknowledgement with three uint identifiers and a server address and port; its userID,
    /// userKey and sessionID reappear in NGReqLoginGame, but there userKey and sessionID swap keys.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NLAckMsgLoginLobby")]
    public class NLAckMsgLoginLobby : global::OneBuf.IExtensible
    {
        private uint _userID = default(uint);
        private uint _userKey = default(uint);
        private uint _sessionID = default(uint);
        /// <summary>
        /// The address is a single uint, not text; turning it into a dotted form, and the byte
        /// order that assumes, is left to the code that fills or reads it.
        /// </summary>
        private uint _gameServerIP = default(uint);
        private ushort _gameServerPort = default(ushort);

        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"userID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"userKey", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint userKey
        {
            get { return _userKey; }
            set { _userKey = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"sessionID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sessionID
        {
            get { return _sessionID; }
            set { _sessionID = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"gameServerIP", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gameServerIP
        {
            get { return _gameServerIP; }
            set { _gameServerIP = value; }
        }
        /// <summary>
        /// Port is a ushort, range 0 to 65535; a port held in an int must be cast, and an unchecked
        /// cast of an out-of-range value wraps, e.g. 65536 becomes 0.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"gameServerPort", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort gameServerPort
        {
            get { return _gameServerPort; }
            set { _gameServerPort = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Registration request. All five fields are optional byte arrays, so an account or guest
    /// registration can leave the fields it does not use as null; each is then sent empty.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NLReqMsgRegisterAccount")]
    public class NLReqMsgRegisterAccount : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Five independent byte arrays at keys 1 to 5; nothing in this class enforces which
        /// combination is filled, so a caller that sets both account and guest fields leaves both
        /// set on the message.
        /// </summary>
        private byte[] _strAccount = null;
        private byte[] _strPassword = null;
        private byte[] _strInviteNumber = null;
        private byte[] _strGuestUniqueID = null;
        private byte[] _strGuestPassword = null;

        /// <summary>
        /// Account and password sit at keys 1 and 2 here, while NLReqMsgLoginLobby puts the same
        /// two names at 2 and 3 behind gameServerType; fill each class by property name.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"strAccount", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strAccount
        {
            get { return _strAccount; }
            set { _strAccount = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"strPassword", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strPassword
        {
            get { return _strPassword; }
            set { _strPassword = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"strInviteNumber", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strInviteNumber
        {
            get { return _strInviteNumber; }
            set { _strInviteNumber = value; }
        }
        /// <summary>
        /// The guest pair follows the invite number at keys 4 and 5, so adding a field to this
        /// class means taking key 6.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"strGuestUniqueID", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strGuestUniqueID
        {
            get { return _strGuestUniqueID; }
            set { _strGuestUniqueID = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"strGuestPassword", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strGuestPassword
        {
            get { return _strGuestPassword; }
            set { _strGuestPassword = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Bind-email request: account and password at keys 1 and 2, then the email as raw bytes at key
    /// 3; this class does no format check on the email.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NLReqMsgAccountBindEmail")]
    public class NLReqMsgAccountBindEmail : global::OneBuf.IExtensible
    {
        private byte[] _strAccount = null;
        private byte[] _strPassword = null;
        private byte[] _strEmail = null;
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"strAccount", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strAccount
        {
            get { return _strAccount; }
            set { _strAccount = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"strPassword", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strPassword
        {
            get { return _strPassword; }
            set { _strPassword = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"strEmail", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strEmail
        {
            get { return _strEmail; }
            set { _strEmail = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Change-password request; old and new password are separate keys 2 and 3 of the same byte[]
    /// type, so the compiler will not catch the two being swapped where they are assigned.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NLReqMsgAccountChangePwd")]
    public class NLReqMsgAccountChangePwd : global::OneBuf.IExtensible
    {
        private byte[] _strAccount = null;
        private byte[] _strOldPassword = null;
        private byte[] _strNewPassword = null;
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"strAccount", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strAccount
        {
            get { return _strAccount; }
            set { _strAccount = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"strOldPassword", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strOldPassword
        {
            get { return _strOldPassword; }
            set { _strOldPassword = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"strNewPassword", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strNewPassword
        {
            get { return _strNewPassword; }
            set { _strNewPassword = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Find-password request with the account as its only member; an instance left at its defaults
    /// holds a null account.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NLReqMsgAccountFindPwd")]
    public class NLReqMsgAccountFindPwd : global::OneBuf.IExtensible
    {
        private byte[] _strAccount = null;

        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"strAccount", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strAccount
        {
            get { return _strAccount; }
            set { _strAccount = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Account check request with account and password at keys 1 and 2, the same layout as the
    /// first two members of NLReqMsgAccountBindEmail, which adds the email at key 3.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NLReqMsgCheckAccount")]
    public class NLReqMsgCheckAccount : global::OneBuf.IExtensible
    {
        private byte[] _strAccount = null;
        private byte[] _strPassword = null;
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"strAccount", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strAccount
        {
            get { return _strAccount; }
            set { _strAccount = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"strPassword", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strPassword
        {
            get { return _strPassword; }
            set { _strPassword = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Record of three values: a user id at key 1, a one-byte id at key 2 and a second user id at
    /// key 3.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NLServerRecordDitchInfo")]
    public class NLServerRecordDitchInfo : global::OneBuf.IExtensible
    {
        private uint _unUserID = default(uint);
        private byte _unDitchID = default(byte);
        private uint _unDitchUserID = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"unUserID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint unUserID
        {
            get { return _unUserID; }
            set { _unUserID = value; }
        }
        /// <summary>
        /// unDitchID is a byte, range 0 to 255, and unlike the uint members it is declared with
        /// DataFormat.Default; a wider id must be cast in, and an unchecked cast keeps the low 8
        /// bits, e.g. 300 becomes 44.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"unDitchID", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte unDitchID
        {
            get { return _unDitchID; }
            set { _unDitchID = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"unDitchUserID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint unDitchUserID
        {
            get { return _unDitchUserID; }
            set { _unDitchUserID = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 进入游戏逻辑服
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGReqLoginGame")]
    public class NGReqLoginGame : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Keys here are userID 1, sessionID 2, userKey 3, while NLAckMsgLoginLobby has userKey at
        /// 2 and sessionID at 3; copy values across by property name, never by position or key.
        /// </summary>
        private uint _userID = default(uint);
        private uint _sessionID = default(uint);
        private uint _userKey = default(uint);

        /// <summary>
        /// Each uint starts at 0, so a request built without copying the login results holds zeros
        /// that look like valid numbers on the object.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"userID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"sessionID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sessionID
        {
            get { return _sessionID; }
            set { _sessionID = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"userKey", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint userKey
        {
            get { return _userKey; }
            set { _userKey = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 进入游戏逻辑服应答
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckLoginGame")]
    public class NGAckLoginGame : global::OneBuf.IExtensible
    {
        private uint _userID = default(uint);
        /// <summary>
        /// Readonly and created with the instance, so cardIDList is never null; the property has no
        /// setter, so callers add to or clear this list instead of replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _cardIDList = new global::System.Collections.Generic.List<uint>();
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"userID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        /// <summary>
        /// Unlike each other member in this file, this one has neither IsRequired nor DefaultValue;
        /// the getter hands out the live list, so changes made through it change this message.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(2, Name = @"cardIDList", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> cardIDList
        {
            get { return _cardIDList; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 创建英雄
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGReqCreateRole")]
    public class NGReqCreateRole : global::OneBuf.IExtensible
    {
        /// <summary>
        /// A numeric choice and a name held as raw bytes; nothing here limits the name's length,
        /// checks its encoding or checks the id against any range.
        /// </summary>
        private uint _selectID = default(uint);
        private byte[] _nickName = null;
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"selectID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint selectID
        {
            get { return _selectID; }
            set { _selectID = value; }
        }
        /// <summary>
        /// nickName defaults to null, which differs on the object from an empty array; a caller
        /// that means no name must pick one of the two.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"nickName", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] nickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 创建英雄应答
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckCreateRole")]
    public class NGAckCreateRole : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Create-role acknowledgement holding only a userID at key 1; an instance that was never
        /// filled reads 0.
        /// </summary>
        private uint _userID = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"userID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 客户端心跳
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGReqKeepAlive")]
    public class NGReqKeepAlive : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Keep-alive request carrying just the user id at key 1, the same shape as the logout
        /// request and acknowledgement below.
        /// </summary>
        private uint _userID = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"userID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 客户端心跳应答
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckKeepAlive")]
    public class NGAckKeepAlive : global::OneBuf.IExtensible
    {
        private uint _userID = default(uint);
        /// <summary>
        /// nowTime and nowToday are plain uints with no unit or conversion here; the sender decides
        /// what they count, and the type caps each at 4294967295.
        /// </summary>
        private uint _nowTime = default(uint);
        private uint _nowToday = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"userID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"nowTime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nowTime
        {
            get { return _nowTime; }
            set { _nowTime = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"nowToday", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nowToday
        {
            get { return _nowToday; }
            set { _nowToday = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGReqMsgLogoutGame")]
    public class NGReqMsgLogoutGame : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Logout request with userID as its only member; an unset instance carries 0.
        /// </summary>
        private uint _userID = default(uint);

        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"userID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckMsgLogoutGame")]
    public class NGAckMsgLogoutGame : global::OneBuf.IExtensible
    {
        /// <summary>
        /// The acknowledgement mirrors the request exactly, one uint userID at key 1.
        /// </summary>
        private uint _userID = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"userID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// PVE战斗请求
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGReqBattlePVE")]
    public class NGReqBattlePVE : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Four uints at keys 1 to 4; each starts at 0, so a request with only some members set
        /// still holds 0 in the others.
        /// </summary>
        private uint _type = default(uint);
        private uint _id = default(uint);
        private uint _chapterID = default(uint);
        private uint _sceneID = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"type", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// id takes key 2, which pushes chapterID and sceneID to keys 3 and 4;
        /// NGReqCarbonBattleGround keeps the same two names at keys 2 and 3, so the two requests
        /// cannot share a key-by-key copy.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"chapterID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint chapterID
        {
            get { return _chapterID; }
            set { _chapterID = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"sceneID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sceneID
        {
            get { return _sceneID; }
            set { _sceneID = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// PVE战斗应答
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckBattlePVE")]
    public class NGAckBattlePVE : global::OneBuf.IExtensible
    {
        private uint _type = default(uint);
        private uint _userID = default(uint);
        private uint _chapterID = default(uint);
        /// <summary>
        /// reportBuff is an opaque byte array; this class neither parses nor sizes it, and it stays
        /// null until assigned.
        /// </summary>
        private byte[] _reportBuff = null;
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"type", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"userID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"chapterID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint chapterID
        {
            get { return _chapterID; }
            set { _chapterID = value; }
        }
        /// <summary>
        /// The setter keeps the assigned array reference, so a report buffer reused by the caller
        /// after assignment changes this message too.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"reportBuff", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] reportBuff
        {
            get { return _reportBuff; }
            set { _reportBuff = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 请求场景资源
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGReqCarbonBattleGround")]
    public class NGReqCarbonBattleGround : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Scene-resource request with the same type, chapterID and sceneID members as
        /// NGReqBattlePVE but without its id, and with keys 1 to 3 instead of 1, 3 and 4.
        /// </summary>
        private uint _type = default(uint);
        private uint _chapterID = default(uint);
        private uint _sceneID = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"type", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"chapterID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint chapterID
        {
            get { return _chapterID; }
            set { _chapterID = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"sceneID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sceneID
        {
            get { return _sceneID; }
            set { _sceneID = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 返回场景资源
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckCarbonBattleGround")]
    public class NGAckCarbonBattleGround : global::OneBuf.IExtensible
    {
        /// <summary>
        /// The acknowledgement keeps type at key 1 and sceneID at key 2 and puts the payload at key
        /// 3; the request's chapterID has no member here.
        /// </summary>
        private uint _type = default(uint);
        private uint _sceneID = default(uint);
        private byte[] _buff = null;
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"type", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"sceneID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sceneID
        {
            get { return _sceneID; }
            set { _sceneID = value; }
        }
        /// <summary>
        /// buff holds raw bytes whose layout this class does not define; null and an empty array
        /// are distinct values on the object, so readers should handle both.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"buff", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] buff
        {
            get { return _buff; }
            set { _buff = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
