/*
 * Message classes that the OneBuf serializer maps to and from bytes, each registered under the
 * contract name in its ProtoContract attribute. Most come in request and acknowledgement pairs
 * (NGReq and NGAck prefixes). NGT-prefixed types appear inside other messages, either as a single
 * member or as list entries. Every class has a public parameterless constructor, a private
 * extension slot reached only through IExtensible.GetExtensionObject, and members keyed by
 * ProtoMember numbers. Scalars start at their type default, reference members start at null, and
 * list members are created empty with the object and have no setter, so they are filled in place.
 * None of the classes does anything beyond holding values.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
    /// <summary>
    /// Declares no ProtoMember fields. Apart from any extension data, an instance has no content,
    /// and only its contract name tells it apart from the other empty messages here.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGAckTrialsRest")]
    public class NGAckTrialsRest : IExtensible
    {
        /// <summary>
        /// Stays null until GetExtensionObject is asked to create it. It is passed by ref so the
        /// shared helper can store a new extension back into this instance's field.
        /// </summary>
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// With no arguments and no setup, this lets any caller, serializer included, make an empty
        /// instance and then fill members one by one.
        /// </summary>
        public NGAckTrialsRest() {}
        
        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through an
        /// IExtensible reference. With createIfMissing false, it asks for the current extension
        /// without creating one.
        /// </summary>
        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One entry of NGAckGetTrialsCampHistoryList.vecCampHistroyList. It holds three uint fields
    /// under tags 1 to 3, all optional.
    /// </summary>
    [Serializable, ProtoContract(Name=@"TTrialsCampHistory")]
    public class TTrialsCampHistory : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public TTrialsCampHistory() {}
        /// <summary>
        /// Starts at 0, so an instance whose hero ID was never set reads the same as one whose hero
        /// ID is 0.
        /// </summary>
        private uint _unHeroID = default(uint);
        /// <summary>
        /// The number 1, not the property name, is what the serializer uses to identify this field.
        /// Changing the number or the DataFormat alters the encoding, while renaming the property
        /// does not.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"unHeroID", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint unHeroID
        {
            get { return _unHeroID; }
            set { _unHeroID = value; }
        }
        /// <summary>
        /// A uint, so it ranges from 0 to 4294967295. It can never hold a negative value.
        /// </summary>
        private uint _unCurHP = default(uint);
        [ProtoMember(2, IsRequired = false, Name=@"unCurHP", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint unCurHP
        {
            get { return _unCurHP; }
            set { _unCurHP = value; }
        }
        /// <summary>
        /// Like the other members here, it is optional and reads 0 when nothing has set it.
        /// </summary>
        private uint _unAnger = default(uint);
        [ProtoMember(3, IsRequired = false, Name=@"unAnger", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint unAnger
        {
            get { return _unAnger; }
            set { _unAnger = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields. Its ProtoContract name must be matched exactly as written by whatever
    /// reads or writes it.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGReqGetTrialsCampHostoryList")]
    public class NGReqGetTrialsCampHostoryList : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqGetTrialsCampHostoryList() {}
        
        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"NGAckGetTrialsCampHistoryList")]
    public class NGAckGetTrialsCampHistoryList : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckGetTrialsCampHistoryList() {}
        /// <summary>
        /// Created together with the object and exposed without a setter, so it is never null.
        /// Entries must be added to this list rather than replacing it, and an empty list means no
        /// history entries.
        /// </summary>
        private readonly List<TTrialsCampHistory> _vecCampHistroyList = new List<TTrialsCampHistory>();
        /// <summary>
        /// Carries no IsRequired or DefaultValue, unlike the scalar members. Each element is a
        /// TTrialsCampHistory, and the elements keep the order they were added in.
        /// </summary>
        [ProtoMember(1, Name=@"vecCampHistroyList", DataFormat = OneBuf.DataFormat.Default)]
        public List<TTrialsCampHistory> vecCampHistroyList
        {
            get { return _vecCampHistroyList; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds one uint under tag 1, the same layout as NGReqOpenBox. The two differ only by contract
    /// name.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGAckOpenBox")]
    public class NGAckOpenBox : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckOpenBox() {}
        /// <summary>
        /// 0 until set, so a box ID of 0 cannot be told apart from an unset one.
        /// </summary>
        private uint _unBoxID = default(uint);
        [ProtoMember(1, IsRequired = false, Name=@"unBoxID", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint unBoxID
        {
            get { return _unBoxID; }
            set { _unBoxID = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same single member, tag and DataFormat as NGAckOpenBox. Keep the two in step if either one
    /// changes.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGReqOpenBox")]
    public class NGReqOpenBox : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqOpenBox() {}

        /// <summary>
        /// Starts at 0, and a value left unset reads back as 0.
        /// </summary>
        private uint _unBoxID = default(uint);
        [ProtoMember(1, IsRequired = false, Name=@"unBoxID", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint unBoxID
        {
            get { return _unBoxID; }
            set { _unBoxID = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a ushort count under tag 1, the same layout as NGAckBuyRelive.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGReqBuyRelive")]
    public class NGReqBuyRelive : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqBuyRelive() {}
        /// <summary>
        /// A ushort, so it ranges from 0 to 65535. Assigning a larger int needs a cast, and an
        /// unchecked cast wraps: (ushort)65536 is 0 and (ushort)65537 is 1.
        /// </summary>
        private ushort _nBuyCount = default(ushort);
        [ProtoMember(1, IsRequired = false, Name=@"nBuyCount", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ushort))]
        public ushort nBuyCount
        {
            get { return _nBuyCount; }
            set { _nBuyCount = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Mirrors NGReqBuyRelive field for field. Only the contract name separates them.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGAckBuyRelive")]
    public class NGAckBuyRelive : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckBuyRelive() {}
        /// <summary>
        /// Same ushort range as the request's nBuyCount, 0 to 65535.
        /// </summary>
        private ushort _nBuyCount = default(ushort);
        [ProtoMember(1, IsRequired = false, Name=@"nBuyCount", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ushort))]
        public ushort nBuyCount
        {
            get { return _nBuyCount; }
            set { _nBuyCount = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One element of NGNtyTrialsCurCampInfo.curCampInfoList. It combines two uint values with two
    /// byte flags.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGTTrialsCurCampInfo")]
    public class NGTTrialsCurCampInfo : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGTTrialsCurCampInfo() {}
        /// <summary>
        /// Tag 1. It is 0 until assigned, like every scalar in this class.
        /// </summary>
        private uint _tid = default(uint);
        [ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint tid
        {
            get { return _tid; }
            set { _tid = value; }
        }
        /// <summary>
        /// A uint, so it is never negative. 0 is both its default and a legal value.
        /// </summary>
        private uint _curHP = default(uint);
        [ProtoMember(2, IsRequired = false, Name=@"curHP", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint curHP
        {
            get { return _curHP; }
            set { _curHP = value; }
        }
        /// <summary>
        /// Typed as a byte, not a bool, so any value from 0 to 255 can be stored. Code that treats
        /// it as a flag must decide what values other than 0 and 1 mean.
        /// </summary>
        private byte _isMainHero = default(byte);
        /// <summary>
        /// Uses DataFormat.Default instead of the TwosComplement format that the integer members of
        /// this class use. Changing it would change how the byte is encoded.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"isMainHero", DataFormat = OneBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte isMainHero
        {
            get { return _isMainHero; }
            set { _isMainHero = value; }
        }
        /// <summary>
        /// Also a byte rather than a bool, so the same 0 to 255 range applies. It defaults to 0.
        /// </summary>
        private byte _isRelive = default(byte);
        [ProtoMember(4, IsRequired = false, Name=@"isRelive", DataFormat = OneBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte isRelive
        {
            get { return _isRelive; }
            set { _isRelive = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds only a list of NGTTrialsCurCampInfo entries under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGNtyTrialsCurCampInfo")]
    public class NGNtyTrialsCurCampInfo : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGNtyTrialsCurCampInfo() {}
        /// <summary>
        /// Allocated with the object and has no setter, so it is never null. An empty list is a
        /// valid message that carries no entries.
        /// </summary>
        private readonly List<NGTTrialsCurCampInfo> _curCampInfoList = new List<NGTTrialsCurCampInfo>();
        [ProtoMember(1, Name=@"curCampInfoList", DataFormat = OneBuf.DataFormat.Default)]
        public List<NGTTrialsCurCampInfo> curCampInfoList
        {
            get { return _curCampInfoList; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs a 64-bit user ID with a byte payload and a separate length field.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGReqTrialsBattleSubmit")]
    public class NGReqTrialsBattleSubmit : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqTrialsBattleSubmit() {}
        /// <summary>
        /// A ulong, so it ranges from 0 to 18446744073709551615. This is wider than the uint userID
        /// in NGReqArenaBattle.
        /// </summary>
        private ulong _unEnemyUserID = default(ulong);
        [ProtoMember(1, IsRequired = false, Name=@"unEnemyUserID", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong unEnemyUserID
        {
            get { return _unEnemyUserID; }
            set { _unEnemyUserID = value; }
        }
        /// <summary>
        /// Kept apart from buff. Nothing here sets it from buff.Length or checks the two against
        /// each other, so whoever builds the message sets both: a 300-byte buff pairs with buffLen
        /// 300.
        /// </summary>
        private ushort _buffLen = default(ushort);
        /// <summary>
        /// As a ushort it tops out at 65535, so a buff longer than 65535 bytes has no length this
        /// field can express.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"buffLen", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ushort))]
        public ushort buffLen
        {
            get { return _buffLen; }
            set { _buffLen = value; }
        }
        /// <summary>
        /// Null by default, so a message that never had buff set differs from one carrying an empty
        /// array. Readers must handle null before using Length.
        /// </summary>
        private byte[] _buff = null;
        [ProtoMember(3, IsRequired = false, Name=@"buff", DataFormat = OneBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public byte[] buff
        {
            get { return _buff; }
            set { _buff = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds only the ulong unEnemyUserID under tag 1, the same layout as NGReqTrialsBattleGround.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGAckTrialsBattleSubmit")]
    public class NGAckTrialsBattleSubmit : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckTrialsBattleSubmit() {}
        /// <summary>
        /// 0 until set, so an unset ID reads back as 0.
        /// </summary>
        private ulong _unEnemyUserID = default(ulong);
        [ProtoMember(1, IsRequired = false, Name=@"unEnemyUserID", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong unEnemyUserID
        {
            get { return _unEnemyUserID; }
            set { _unEnemyUserID = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries the enemy ID and a byte payload. Unlike NGReqTrialsBattleSubmit it has no length
    /// field, so the array's own Length is the only size available.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGAckTrialsBattleGround")]
    public class NGAckTrialsBattleGround : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckTrialsBattleGround() {}
        private ulong _unEnemyUserID = default(ulong);
        [ProtoMember(1, IsRequired = false, Name=@"unEnemyUserID", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong unEnemyUserID
        {
            get { return _unEnemyUserID; }
            set { _unEnemyUserID = value; }
        }
        /// <summary>
        /// Starts null. Check for null before reading it.
        /// </summary>
        private byte[] _buff = null;
        [ProtoMember(2, IsRequired = false, Name=@"buff", DataFormat = OneBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public byte[] buff
        {
            get { return _buff; }
            set { _buff = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same single ulong field at tag 1 as NGAckTrialsBattleSubmit. The contract name is what
    /// separates the two.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGReqTrialsBattleGround")]
    public class NGReqTrialsBattleGround : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqTrialsBattleGround() {}
        /// <summary>
        /// A ulong, so the range is 0 to 18446744073709551615.
        /// </summary>
        private ulong _unEnemyUserID = default(ulong);
        [ProtoMember(1, IsRequired = false, Name=@"unEnemyUserID", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong unEnemyUserID
        {
            get { return _unEnemyUserID; }
            set { _unEnemyUserID = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One arena outcome. It appears as NGAckArenaResult list entries and as the result member of
    /// NGAckArenaBattle and NGAckFightHigherTarget.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGTArenaResult")]
    public class NGTArenaResult : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGTArenaResult() {}
        /// <summary>
        /// A uint at tag 1. Compare NGAckNewArenaMatchList.zone, which is a ushort.
        /// </summary>
        private uint _zoneId = default(uint);
        [ProtoMember(1, IsRequired = false, Name=@"zoneId", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint zoneId
        {
            get { return _zoneId; }
            set { _zoneId = value; }
        }
        /// <summary>
        /// A nested message that stays null until assigned. Readers must check it before reaching
        /// into its members.
        /// </summary>
        private RoleFormInfo _attacker = null;
        [ProtoMember(2, IsRequired = false, Name=@"attacker", DataFormat = OneBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public RoleFormInfo attacker
        {
            get { return _attacker; }
            set { _attacker = value; }
        }
        /// <summary>
        /// Independent of attacker: either, both or neither may be null in a given instance.
        /// </summary>
        private RoleFormInfo _defender = null;
        [ProtoMember(3, IsRequired = false, Name=@"defender", DataFormat = OneBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public RoleFormInfo defender
        {
            get { return _defender; }
            set { _defender = value; }
        }
        /// <summary>
        /// Defaults to false, so an instance where win was never set reads the same as a loss.
        /// </summary>
        private bool _win = default(bool);
        [ProtoMember(4, IsRequired = false, Name=@"win", DataFormat = OneBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool win
        {
            get { return _win; }
            set { _win = value; }
        }
        /// <summary>
        /// Same ulong type as the reportID carried by NGReqSingleRecordReport and
        /// NGAckSingleRecordReport.
        /// </summary>
        private ulong _reportID = default(ulong);
        [ProtoMember(5, IsRequired = false, Name=@"reportID", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong reportID
        {
            get { return _reportID; }
            set { _reportID = value; }
        }
        /// <summary>
        /// A ulong whose unit and epoch are not fixed by this class. Both sides must agree on them.
        /// </summary>
        private ulong _timeStamp = default(ulong);
        [ProtoMember(6, IsRequired = false, Name=@"timeStamp", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong timeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds only a uint version under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGReqArenaResult")]
    public class NGReqArenaResult : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqArenaResult() {}
        /// <summary>
        /// Starts at 0, which reads the same as an unset version.
        /// </summary>
        private uint _version = default(uint);
        [ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Returns a version and a list of NGTArenaResult entries.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGAckArenaResult")]
    public class NGAckArenaResult : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckArenaResult() {}
        /// <summary>
        /// The same uint type and tag 1 as the request's version field.
        /// </summary>
        private uint _version = default(uint);
        [ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Never null and has no setter, so results are added to this list. An empty list is a
        /// valid reply with no results.
        /// </summary>
        private readonly List<NGTArenaResult> _arenaResults = new List<NGTArenaResult>();
        [ProtoMember(2, Name=@"arenaResults", DataFormat = OneBuf.DataFormat.Default)]
        public List<NGTArenaResult> arenaResults
        {
            get { return _arenaResults; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries three optional scalars under tags 1 to 3.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGReqArenaBattle")]
    public class NGReqArenaBattle : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqArenaBattle() {}
        /// <summary>
        /// A uint, so ranks from 0 to 4294967295 fit. 0 is also the value an unset field reads as.
        /// </summary>
        private uint _rank = default(uint);
        [ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// A uint, not a ulong like the enemy IDs elsewhere here. A 64-bit ID above 4294967295
        /// cannot be placed in it without a cast that truncates.
        /// </summary>
        private uint _userID = default(uint);
        [ProtoMember(2, IsRequired = false, Name=@"userID", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        /// <summary>
        /// A byte, so 0 to 255. Its DataFormat is Default rather than TwosComplement.
        /// </summary>
        private byte _costType = default(byte);
        [ProtoMember(3, IsRequired = false, Name=@"costType", DataFormat = OneBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte costType
        {
            get { return _costType; }
            set { _costType = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds an NGTArenaResult and a raw byte report, with the same members and tags as
    /// NGAckFightHigherTarget.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGAckArenaBattle")]
    public class NGAckArenaBattle : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckArenaBattle() {}
        /// <summary>
        /// Null until assigned. A reply can carry a report while result is still null.
        /// </summary>
        private NGTArenaResult _result = null;
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = OneBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public NGTArenaResult result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Null and empty are distinct states here. Nothing in this class records the array's
        /// length apart from the array itself.
        /// </summary>
        private byte[] _report = null;
        [ProtoMember(2, IsRequired = false, Name=@"report", DataFormat = OneBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public byte[] report
        {
            get { return _report; }
            set { _report = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds only a ulong reportID under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGReqSingleRecordReport")]
    public class NGReqSingleRecordReport : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqSingleRecordReport() {}
        /// <summary>
        /// 0 until set, and it has the same type as NGTArenaResult.reportID.
        /// </summary>
        private ulong _reportID = default(ulong);
        [ProtoMember(1, IsRequired = false, Name=@"reportID", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong reportID
        {
            get { return _reportID; }
            set { _reportID = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs a reportID with its raw bytes, tags 1 and 2.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGAckSingleRecordReport")]
    public class NGAckSingleRecordReport : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckSingleRecordReport() {}
        /// <summary>
        /// A ulong. It reads 0 when never set.
        /// </summary>
        private ulong _reportID = default(ulong);
        [ProtoMember(1, IsRequired = false, Name=@"reportID", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong reportID
        {
            get { return _reportID; }
            set { _reportID = value; }
        }
        /// <summary>
        /// Starts null. Readers must check it before use.
        /// </summary>
        private byte[] _report = null;
        [ProtoMember(2, IsRequired = false, Name=@"report", DataFormat = OneBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public byte[] report
        {
            get { return _report; }
            set { _report = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One entry of NGAckNewArenaMatchList.targets, pairing two uint values.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGTArenaRankUid")]
    public class NGTArenaRankUid : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGTArenaRankUid() {}
        /// <summary>
        /// A uint under tag 1, defaulting to 0.
        /// </summary>
        private uint _rank = default(uint);
        [ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// A uint under tag 2, so it ranges from 0 to 4294967295.
        /// </summary>
        private uint _roleId = default(uint);
        [ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds only a version under tag 1, the same layout as NGReqArenaResult.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGReqNewArenaMatchList")]
    public class NGReqNewArenaMatchList : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqNewArenaMatchList() {}
        /// <summary>
        /// 0 until set.
        /// </summary>
        private uint _version = default(uint);
        [ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Gathers five scalars and one list under tags 1 to 7.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGAckNewArenaMatchList")]
    public class NGAckNewArenaMatchList : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckNewArenaMatchList() {}
        /// <summary>
        /// A uint at tag 1, the same tag the version fields use in the other version-carrying
        /// replies here.
        /// </summary>
        private uint _version = default(uint);
        [ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// A ushort, while zoneId elsewhere here is a uint. Moving a uint zone ID into this field
        /// needs a cast, and an unchecked cast wraps, so 65537 becomes 1.
        /// </summary>
        private ushort _zone = default(ushort);
        [ProtoMember(2, IsRequired = false, Name=@"zone", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ushort))]
        public ushort zone
        {
            get { return _zone; }
            set { _zone = value; }
        }
        /// <summary>
        /// A ushort, so 0 to 65535.
        /// </summary>
        private ushort _times = default(ushort);
        [ProtoMember(3, IsRequired = false, Name=@"times", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ushort))]
        public ushort times
        {
            get { return _times; }
            set { _times = value; }
        }
        /// <summary>
        /// A uint. It defaults to 0.
        /// </summary>
        private uint _rank = default(uint);
        [ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// A uint, so it can never be negative. Any arithmetic that might drop below 0 must be
        /// checked before assigning.
        /// </summary>
        private uint _dwRemainderCount = default(uint);
        [ProtoMember(5, IsRequired = false, Name=@"dwRemainderCount", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint dwRemainderCount
        {
            get { return _dwRemainderCount; }
            set { _dwRemainderCount = value; }
        }
        /// <summary>
        /// A byte with DataFormat.Default, so it can hold values from 0 to 255, not just 0 and 1.
        /// </summary>
        private byte _byRankDown = default(byte);
        [ProtoMember(6, IsRequired = false, Name=@"byRankDown", DataFormat = OneBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte byRankDown
        {
            get { return _byRankDown; }
            set { _byRankDown = value; }
        }
        /// <summary>
        /// Allocated with the object and never null. Entries are added here, and an empty list
        /// means no targets.
        /// </summary>
        private readonly List<NGTArenaRankUid> _targets = new List<NGTArenaRankUid>();
        [ProtoMember(7, Name=@"targets", DataFormat = OneBuf.DataFormat.Default)]
        public List<NGTArenaRankUid> targets
        {
            get { return _targets; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Declares no fields, so apart from extension data it carries only its contract name.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGReqFightHigherTarget")]
    public class NGReqFightHigherTarget : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqFightHigherTarget() {}
        
        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same two members and tags as NGAckArenaBattle: a nested NGTArenaResult and a byte report.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGAckFightHigherTarget")]
    public class NGAckFightHigherTarget : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckFightHigherTarget() {}
        /// <summary>
        /// Null until assigned. Check it before reading win, reportID or the other members.
        /// </summary>
        private NGTArenaResult _result = null;
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = OneBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public NGTArenaResult result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Null by default and separate from result, so either one can be present without the
        /// other.
        /// </summary>
        private byte[] _report = null;
        [ProtoMember(2, IsRequired = false, Name=@"report", DataFormat = OneBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public byte[] report
        {
            get { return _report; }
            set { _report = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries a zoneId and a version under tags 1 and 2. Tag numbers are scoped to each class, so
    /// version sits at tag 2 here but at tag 1 in NGReqArenaResult.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NGReqNewArenaZoneRanks")]
    public class NGReqNewArenaZoneRanks : IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqNewArenaZoneRanks() {}
        /// <summary>
        /// A uint, the same type as NGTArenaResult.zoneId. It is 0 when unset.
        /// </summary>
        private uint _zoneId = default(uint);
        [ProtoMember(1, IsRequired = false, Name=@"zoneId", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint zoneId
        {
            get { return _zoneId; }
            set { _zoneId = value; }
        }
        /// <summary>
        /// Starts at 0, the same value an unset version reads as in the other request types.
        /// </summary>
        private uint _version = default(uint);
        [ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }

        IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
