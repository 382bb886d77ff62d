#pragma warning disable CS1591, CS0612, CS3021
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace SanGuo.DB
{
    /// <summary>
    /// A row identified by an int ID and a string Key, with a description, an int Turn, an icon, a
    /// title, a link name and an int UILink. All eight members are marked required, so the
    /// serializer writes every int field even when it is 0. The field number, not the property
    /// name, identifies each member on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ToolResult")]
    [global::System.Serializable]
    public class ToolResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The public parameterless constructor lets the serializer create an empty instance before
        /// it assigns fields. Until then every int is 0 and every string is null.
        /// </summary>
        public ToolResult() { }

        private int _ID;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. The key byte for field 1 is (1 &lt;&lt;
        /// 3) | 0 = 0x08, and an ID of 150 follows as 0x96 0x01. A negative value takes ten bytes,
        /// because its sign is extended to 64 bits before encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Key;
        /// <summary>
        /// Strings use the Default format, which is length-delimited UTF-8. The key for field 2 is
        /// (2 &lt;&lt; 3) | 2 = 0x12, followed by the byte length and then the bytes, so a
        /// three-letter ASCII Key takes five bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private string _Des;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        private int _Turn;
        /// <summary>
        /// Turn is a required int at field 4, so a Turn of 0 is still written: key 0x20 followed by
        /// the single byte 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Turn
        {
            get { return _Turn; }
            set { _Turn = value; }
        }
        private string _Icon;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private string _Tital;
        /// <summary>
        /// The wire Name keeps the same spelling as the property. Renaming the C# property does not
        /// change the wire format, because members are matched by field number 6, but the Name
        /// string feeds schema generation.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Tital", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tital
        {
            get { return _Tital; }
            set { _Tital = value; }
        }
        private string _LinkName;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"LinkName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LinkName
        {
            get { return _LinkName; }
            set { _LinkName = value; }
        }
        private int _UILink;
        /// <summary>
        /// UILink is an int, unlike LinkName at field 7, which is a string. Whatever consumes the
        /// two decides how they relate.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"UILink", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UILink
        {
            get { return _UILink; }
            set { _UILink = value; }
        }
        /// <summary>
        /// Holds any fields read from a message that have no matching ProtoMember here, so they are
        /// written back out if the instance is serialized again. It stays null until the library
        /// asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference. The
        /// static helper creates the buffer on demand when createIfMissing is true; otherwise it
        /// returns the current value, which may still be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    
        /// <summary>
        /// Names known rows by number. The values are not contiguous, so casting an arbitrary int
        /// such as 11 gives a value with no named member, and Enum.IsDefined is how to tell. No
        /// member of ToolResult has this type, so serializing a ToolResult writes none of these
        /// values.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EnumKeys")]
        public enum EnumKeys
        {
            /// <summary>
            /// The ProtoEnum Value is the number a serializer uses for a member of this type.
            /// Changing a value makes data already written with the old number read back as a
            /// different member or as an undefined one.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DUALPVE", Value = 1)]
            TOOLRESULT_DUALPVE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DUALARENA", Value = 2)]
            TOOLRESULT_DUALARENA = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DUALTRIALS", Value = 3)]
            TOOLRESULT_DUALTRIALS = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DUALLEAGUEBOSS", Value = 4)]
            TOOLRESULT_DUALLEAGUEBOSS = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DUALLEAGUECARBON", Value = 5)]
            TOOLRESULT_DUALLEAGUECARBON = 5,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DUALCAMPWAR", Value = 6)]
            TOOLRESULT_DUALCAMPWAR = 6,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DUALCAMPGRAIN", Value = 7)]
            TOOLRESULT_DUALCAMPGRAIN = 7,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DUALCAMPMINE", Value = 8)]
            TOOLRESULT_DUALCAMPMINE = 8,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DUALACTIVITY", Value = 9)]
            TOOLRESULT_DUALACTIVITY = 9,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DUALACTIVITYBATTLE", Value = 10)]
            TOOLRESULT_DUALACTIVITYBATTLE = 10,
            /// <summary>
            /// Value 14 follows 10 directly; 11, 12 and 13 have no member.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DUALELITEPVE", Value = 14)]
            TOOLRESULT_DUALELITEPVE = 14,
            /// <summary>
            /// The values jump here to 101, then 201 through 601 in steps of one hundred.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DAILYLOGIN", Value = 101)]
            TOOLRESULT_DAILYLOGIN = 101,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_ADDPAY", Value = 201)]
            TOOLRESULT_ADDPAY = 201,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_PAYREBATE", Value = 301)]
            TOOLRESULT_PAYREBATE = 301,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_ADDCOST", Value = 401)]
            TOOLRESULT_ADDCOST = 401,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DAILYADDCOST", Value = 501)]
            TOOLRESULT_DAILYADDCOST = 501,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DAILYADDPAY", Value = 601)]
            TOOLRESULT_DAILYADDPAY = 601,
            /// <summary>
            /// From here each value starts its own thousand, 1001 through 9001, then 10001 through
            /// 40001 in steps of ten thousand.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DUALTRIALSREWARD", Value = 1001)]
            TOOLRESULT_DUALTRIALSREWARD = 1001,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DUALCAMPGRAINREWARD", Value = 2001)]
            TOOLRESULT_DUALCAMPGRAINREWARD = 2001,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_DUALCAMPMINEREWARD", Value = 3001)]
            TOOLRESULT_DUALCAMPMINEREWARD = 3001,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_EDITEVENT", Value = 4001)]
            TOOLRESULT_EDITEVENT = 4001,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_ADDRECRUIT", Value = 5001)]
            TOOLRESULT_ADDRECRUIT = 5001,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_LOTTERY", Value = 6001)]
            TOOLRESULT_LOTTERY = 6001,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_ACTIVERECRUIT", Value = 7001)]
            TOOLRESULT_ACTIVERECRUIT = 7001,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_NEWYEARACTIVITY", Value = 8001)]
            TOOLRESULT_NEWYEARACTIVITY = 8001,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_LUCKYTURNTABLE", Value = 9001)]
            TOOLRESULT_LUCKYTURNTABLE = 9001,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_NEWLUCKYTURNTABLE", Value = 10001)]
            TOOLRESULT_NEWLUCKYTURNTABLE = 10001,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_ADDARTIFACT", Value = 20001)]
            TOOLRESULT_ADDARTIFACT = 20001,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_ARTIFACTRANK", Value = 30001)]
            TOOLRESULT_ARTIFACTRANK = 30001,
            [global::ProtoBuf.ProtoEnum(Name = @"TOOLRESULT_ACTIVITYSHOP", Value = 40001)]
            TOOLRESULT_ACTIVITYSHOP = 40001
        }
  
    }

    /// <summary>
    /// A tower row whose field 1 is FightsSetId rather than an ID, with TowerId at field 2. It has
    /// thirteen required members: eight ints and five strings. Each int member is always written,
    /// even at 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Tower")]
    [global::System.Serializable]
    public class Tower : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Needed so the serializer can construct an instance before it sets fields. Fields default
        /// to 0 or null until then.
        /// </summary>
        public Tower() {}
        private int _FightsSetId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FightsSetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int FightsSetId
        {
            get { return _FightsSetId; }
            set { _FightsSetId = value; }
        }
        private int _TowerId;
        /// <summary>
        /// TowerAward and TowerNormalAward also carry an int member named TowerId. Keep the type
        /// the same in all three if the values are compared across them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TowerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TowerId
        {
            get { return _TowerId; }
            set { _TowerId = value; }
        }
        private string _NameLanguageId;
        /// <summary>
        /// Several string members here end in LanguageId or Language. The code stores them only as
        /// text and does nothing else with them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"NameLanguageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NameLanguageId
        {
            get { return _NameLanguageId; }
            set { _NameLanguageId = value; }
        }
        private int _AvailableHeroNum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"AvailableHeroNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AvailableHeroNum
        {
            get { return _AvailableHeroNum; }
            set { _AvailableHeroNum = value; }
        }
        private string _TypeName;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"TypeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; }
        }
        private int _MasterAvailable;
        /// <summary>
        /// Stored as an int rather than a bool, so any integer round-trips here, not just 0 and 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"MasterAvailable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MasterAvailable
        {
            get { return _MasterAvailable; }
            set { _MasterAvailable = value; }
        }
        private int _WinConditionId;
        /// <summary>
        /// WinConditionId and WinConditionValue sit at adjacent fields 7 and 8. They are separate
        /// required ints, and nothing here ties one to the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"WinConditionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int WinConditionId
        {
            get { return _WinConditionId; }
            set { _WinConditionId = value; }
        }
        private int _WinConditionValue;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"WinConditionValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int WinConditionValue
        {
            get { return _WinConditionValue; }
            set { _WinConditionValue = value; }
        }
        private int _BattleSceneId;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"BattleSceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BattleSceneId
        {
            get { return _BattleSceneId; }
            set { _BattleSceneId = value; }
        }
        private string _Model;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Model", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Model
        {
            get { return _Model; }
            set { _Model = value; }
        }
        private int _Power;
        /// <summary>
        /// Field numbers 1 to 15 take a one-byte key; for field 11 the key is (11 &lt;&lt; 3) | 0 =
        /// 88. Adding members past 15 would make their keys two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Power
        {
            get { return _Power; }
            set { _Power = value; }
        }
        private string _TipsLanguage;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"TipsLanguage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string TipsLanguage
        {
            get { return _TipsLanguage; }
            set { _TipsLanguage = value; }
        }
        private string _TeamLimitDesLanguage;
        /// <summary>
        /// Field 13 is the last member. A new member needs an unused number such as 14, because
        /// reusing a number would make older data fill the wrong property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"TeamLimitDesLanguage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string TeamLimitDesLanguage
        {
            get { return _TeamLimitDesLanguage; }
            set { _TeamLimitDesLanguage = value; }
        }
        /// <summary>
        /// Same extension buffer as in ToolResult: it lazily holds unknown fields so a round trip
        /// keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A reward row with its own ID, a TowerId, and a repeated list of IDCount entries at field 3.
    /// Only the two ints are required; the list can be empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TowerAward")]
    [global::System.Serializable]
    public class TowerAward : global::ProtoBuf.IExtensible
    {
        public TowerAward() {}

        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _TowerId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TowerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TowerId
        {
            get { return _TowerId; }
            set { _TowerId = value; }
        }
        /// <summary>
        /// The list is created with the instance and the field is readonly, so the property has no
        /// setter. The serializer fills it by calling Add on the list the getter returns.
        /// Deserializing into an instance that already has entries appends to them rather than
        /// replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SanGuo.DB.IDCount> _WinAward = new global::System.Collections.Generic.List<SanGuo.DB.IDCount>();
        /// <summary>
        /// Repeated members are not marked required, so an empty list writes nothing. Each element
        /// is written as its own field-3 entry; a list of three produces three separate field-3
        /// entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"WinAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SanGuo.DB.IDCount> WinAward
        {
            get { return _WinAward; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Identified by TowerId alone at field 1, with three independent IDCount lists at fields 2, 3
    /// and 4. Unlike TowerAward it has no ID member, so TowerId is its only scalar and its only
    /// required field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TowerNormalAward")]
    [global::System.Serializable]
    public class TowerNormalAward : global::ProtoBuf.IExtensible
    {
        public TowerNormalAward() {}

        private int _TowerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TowerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TowerId
        {
            get { return _TowerId; }
            set { _TowerId = value; }
        }
        /// <summary>
        /// Same readonly pattern as TowerAward.WinAward, but here at field 2 instead of 3. Data
        /// written as TowerAward would put its list at field 3, which is FirstWinAward in this
        /// class.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SanGuo.DB.IDCount> _WinAward = new global::System.Collections.Generic.List<SanGuo.DB.IDCount>();
        [global::ProtoBuf.ProtoMember(2, Name=@"WinAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SanGuo.DB.IDCount> WinAward
        {
            get { return _WinAward; }
        }
    
        /// <summary>
        /// Kept separate from WinAward. The serializer fills each list only from entries with its
        /// own field number, so an entry tagged 3 never lands in WinAward or VipAward.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SanGuo.DB.IDCount> _FirstWinAward = new global::System.Collections.Generic.List<SanGuo.DB.IDCount>();
        [global::ProtoBuf.ProtoMember(3, Name=@"FirstWinAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SanGuo.DB.IDCount> FirstWinAward
        {
            get { return _FirstWinAward; }
        }
    
        /// <summary>
        /// There is no setter. Code that wants to replace the contents must Clear the list and then
        /// Add, and reassigning is not possible.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SanGuo.DB.IDCount> _VipAward = new global::System.Collections.Generic.List<SanGuo.DB.IDCount>();
        [global::ProtoBuf.ProtoMember(4, Name=@"VipAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SanGuo.DB.IDCount> VipAward
        {
            get { return _VipAward; }
        }
  
        /// <summary>
        /// Lazily created holder for unread fields, as in the other contracts.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A key/value settings row. ID and Key identify it, Value holds the setting and Des describes
    /// it. Value is a string whatever the setting, so a numeric setting has to be parsed by whoever
    /// reads it; an empty or non-numeric string fails that parse.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TrialBase")]
    [global::System.Serializable]
    public class TrialBase : global::ProtoBuf.IExtensible
    {
        public TrialBase() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Key;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private string _Value;
        /// <summary>
        /// Field 3 is a required string. When the class is serialized, an empty Value is still
        /// written, as key 0x1A followed by length 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        private string _Des;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        /// <summary>
        /// Unknown-field buffer, created only when the library requests it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    
        /// <summary>
        /// The values run from 1 to 25 with no gaps, so a cast from any int in that range names a
        /// member and anything outside it does not. As in ToolResult, no TrialBase member has this
        /// type.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EnumKeys")]
        public enum EnumKeys
        {
            /// <summary>
            /// These ProtoEnum numbers are fixed once data exists. Inserting a key means taking 26
            /// or higher rather than renumbering the ones already there.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_OPENLIMIT", Value = 1)]
            TRIALBASE_OPENLIMIT = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_RESURRECTIONNUM", Value = 2)]
            TRIALBASE_RESURRECTIONNUM = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_RESETTIME", Value = 3)]
            TRIALBASE_RESETTIME = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_RESETTIMES", Value = 4)]
            TRIALBASE_RESETTIMES = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_CHALLENGESTAMINA", Value = 5)]
            TRIALBASE_CHALLENGESTAMINA = 5,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_CHALLENGEGOLD", Value = 6)]
            TRIALBASE_CHALLENGEGOLD = 6,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_CHALLENGEFIGHTNUM", Value = 7)]
            TRIALBASE_CHALLENGEFIGHTNUM = 7,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_FIGHTSCENE", Value = 8)]
            TRIALBASE_FIGHTSCENE = 8,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILSCENE", Value = 9)]
            TRIALBASE_TRAILSCENE = 9,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILHEROMINLEVEL", Value = 10)]
            TRIALBASE_TRAILHEROMINLEVEL = 10,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_LOSEREWARD", Value = 11)]
            TRIALBASE_LOSEREWARD = 11,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILMATCHINGLEVEL", Value = 12)]
            TRIALBASE_TRAILMATCHINGLEVEL = 12,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILMATCHINGDOWNLEVEL", Value = 13)]
            TRIALBASE_TRAILMATCHINGDOWNLEVEL = 13,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILMATCHINGUPLEVEL", Value = 14)]
            TRIALBASE_TRAILMATCHINGUPLEVEL = 14,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILMATCHINGEVERYLEVELNUM", Value = 15)]
            TRIALBASE_TRAILMATCHINGEVERYLEVELNUM = 15,
            /// <summary>
            /// Keys 16 to 21 come in MAX/MIN pairs for three levels, with MAX on the lower number
            /// of each pair.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILMATCHFIRSTLEVELMAX", Value = 16)]
            TRIALBASE_TRAILMATCHFIRSTLEVELMAX = 16,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILMATCHFIRSTLEVELMIN", Value = 17)]
            TRIALBASE_TRAILMATCHFIRSTLEVELMIN = 17,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILMATCHSECONDLEVELMAX", Value = 18)]
            TRIALBASE_TRAILMATCHSECONDLEVELMAX = 18,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILMATCHSECONDLEVELMIN", Value = 19)]
            TRIALBASE_TRAILMATCHSECONDLEVELMIN = 19,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILMATCHTHIRDLEVELMAX", Value = 20)]
            TRIALBASE_TRAILMATCHTHIRDLEVELMAX = 20,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILMATCHTHIRDLEVELMIN", Value = 21)]
            TRIALBASE_TRAILMATCHTHIRDLEVELMIN = 21,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILFIGHTMAXNUM", Value = 22)]
            TRIALBASE_TRAILFIGHTMAXNUM = 22,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILFIGHTWINDROPBOXID", Value = 23)]
            TRIALBASE_TRAILFIGHTWINDROPBOXID = 23,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_TRAILFIGHTLOSEDROPBOXID", Value = 24)]
            TRIALBASE_TRAILFIGHTLOSEDROPBOXID = 24,
            [global::ProtoBuf.ProtoEnum(Name = @"TRIALBASE_RESETBASETIMES", Value = 25)]
            TRIALBASE_RESETBASETIMES = 25
        }
  
    }

    /// <summary>
    /// Five required members: an int ID, a string Key, and three ints Speed, Delay and Looktime.
    /// The code attaches no unit to those three, so whatever reads them decides the scale.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Trialmove")]
    [global::System.Serializable]
    public class Trialmove : global::ProtoBuf.IExtensible
    {
        public Trialmove() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Key;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private int _Speed;
        /// <summary>
        /// All three timing members use TwosComplement, so a negative Speed, Delay or Looktime
        /// round-trips but costs ten bytes each.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Speed
        {
            get { return _Speed; }
            set { _Speed = value; }
        }
        private int _Delay;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Delay
        {
            get { return _Delay; }
            set { _Delay = value; }
        }
        private int _Looktime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Looktime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Looktime
        {
            get { return _Looktime; }
            set { _Looktime = value; }
        }
        /// <summary>
        /// Unknown-field buffer, as in the other contracts.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One row per Level with two int stats, then three repeated groups of Title, Body and Icon
    /// (strings) plus Tips (an int). The groups occupy fields 4 to 7, 8 to 11 and 12 to 15, so
    /// group n starts at field 4n. Every member is required, fifteen in all.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Upgrade")]
    [global::System.Serializable]
    public class Upgrade : global::ProtoBuf.IExtensible
    {
        public Upgrade() {}
        
        private int _Level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// Spirit and Stamina are plain required ints at fields 2 and 3. They are written even when
        /// 0.
        /// </summary>
        private int _Spirit;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Spirit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Spirit
        {
            get { return _Spirit; }
            set { _Spirit = value; }
        }
        private int _Stamina;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stamina
        {
            get { return _Stamina; }
            set { _Stamina = value; }
        }
        private string _Title1;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Title1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Title1
        {
            get { return _Title1; }
            set { _Title1 = value; }
        }
        private string _Body1;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Body1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Body1
        {
            get { return _Body1; }
            set { _Body1 = value; }
        }
        private string _Icon1;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Icon1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon1
        {
            get { return _Icon1; }
            set { _Icon1 = value; }
        }
        /// <summary>
        /// Tips1 is an int, unlike the three strings before it in the same group. A text tip would
        /// need a different type and would break data already written for field 7.
        /// </summary>
        private int _Tips1;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Tips1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Tips1
        {
            get { return _Tips1; }
            set { _Tips1 = value; }
        }
        private string _Title2;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Title2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Title2
        {
            get { return _Title2; }
            set { _Title2 = value; }
        }
        private string _Body2;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"Body2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Body2
        {
            get { return _Body2; }
            set { _Body2 = value; }
        }
        private string _Icon2;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Icon2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon2
        {
            get { return _Icon2; }
            set { _Icon2 = value; }
        }
        private int _Tips2;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Tips2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Tips2
        {
            get { return _Tips2; }
            set { _Tips2 = value; }
        }
        /// <summary>
        /// Group three mirrors groups one and two, shifted by four field numbers: Title3 is 12
        /// because Title1 is 4 and Title2 is 8.
        /// </summary>
        private string _Title3;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"Title3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Title3
        {
            get { return _Title3; }
            set { _Title3 = value; }
        }
        private string _Body3;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"Body3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Body3
        {
            get { return _Body3; }
            set { _Body3 = value; }
        }
        private string _Icon3;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"Icon3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon3
        {
            get { return _Icon3; }
            set { _Icon3 = value; }
        }
        private int _Tips3;
        /// <summary>
        /// Field 15 is the highest number whose key fits in one byte: (15 &lt;&lt; 3) | 0 = 120. A
        /// fourth group would start at field 16, and its key, 128, needs two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"Tips3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Tips3
        {
            get { return _Tips3; }
            set { _Tips3 = value; }
        }
        /// <summary>
        /// Unknown-field buffer, created on demand through the explicit interface method below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs an int Level with an int Pay. Both are required, so a serializer writes both even when
    /// they are 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Vip")]
    [global::System.Serializable]
    public class Vip : global::ProtoBuf.IExtensible
    {
        public Vip() {}
        
        private int _Level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _Pay;
        /// <summary>
        /// Pay is a 32-bit int, so it cannot hold values above 2,147,483,647. As a varint, a Pay of
        /// 1000 is written as the key 0x10 followed by 0xE8 0x07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Pay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Pay
        {
            get { return _Pay; }
            set { _Pay = value; }
        }
        /// <summary>
        /// Holds fields this class does not declare, so they survive a read and write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021
