/*
 * Models one keyed row of talent settings as a protobuf-net message: an int ID, a string Key, two
 * int values and a string Des, all required and tagged 1 to 5. The nested EnumKeys names sixteen
 * keys numbered 1 through 16. The class only stores the values; it does no lookups, conversion or
 * range checks. Fields with undeclared tags are kept in an extension object.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TalentBase")]
    public partial class TalentBase : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Values run without gaps from 1 to 16, and each ProtoEnum Name matches its member.
        /// Inserting a member in the middle and renumbering the rest would shift the meaning of
        /// every stored number after it.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EnumKeys")]
        public enum EnumKeys
        {

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_TALENTSTART", Value=1)]
            TALENTBASE_TALENTSTART = 1,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_COPPEREXP", Value=2)]
            TALENTBASE_COPPEREXP = 2,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_DRAWCONSUME", Value=3)]
            TALENTBASE_DRAWCONSUME = 3,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_DRAWMAX", Value=4)]
            TALENTBASE_DRAWMAX = 4,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_FIRERESET", Value=5)]
            TALENTBASE_FIRERESET = 5,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_RESETTIMES", Value=6)]
            TALENTBASE_RESETTIMES = 6,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_RESETPRICE", Value=7)]
            TALENTBASE_RESETPRICE = 7,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_FIREITEM", Value=8)]
            TALENTBASE_FIREITEM = 8,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_ACTTIME", Value=9)]
            TALENTBASE_ACTTIME = 9,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_REELECTTIME", Value=10)]
            TALENTBASE_REELECTTIME = 10,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_REELECTNUM", Value=11)]
            TALENTBASE_REELECTNUM = 11,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_TALENTINTEGRAL", Value=12)]
            TALENTBASE_TALENTINTEGRAL = 12,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_TALENTTOOLS1", Value=13)]
            TALENTBASE_TALENTTOOLS1 = 13,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_TALENTTOOLS2", Value=14)]
            TALENTBASE_TALENTTOOLS2 = 14,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_TALENTTOOLS3", Value=15)]
            TALENTBASE_TALENTTOOLS3 = 15,

            [global::ProtoBuf.ProtoEnum(Name=@"TALENTBASE_TALENTTOOLS4", Value=16)]
            TALENTBASE_TALENTTOOLS4 = 16
        }

        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Key;
        /// <summary>
        /// The Key string has no link to EnumKeys in this class. A Key that matches no enum member
        /// still reads and writes without error.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private int _Value1;
        /// <summary>
        /// Value1 and Value2 are both varint-encoded ints with no fixed meaning in this class,
        /// which does not decide which one a given key uses. A negative value costs ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Value1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Value1
        {
            get { return _Value1; }
            set { _Value1 = value; }
        }
        private int _Value2;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Value2
        {
            get { return _Value2; }
            set { _Value2 = value; }
        }
        private string _Des;
        /// <summary>
        /// Des is the last required tag, 5. Adding a new member needs a fresh tag above 5 so that
        /// existing serialized rows still decode as before.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        /// <summary>
        /// Created only on demand through GetExtensionObject(createIfMissing: true). It carries
        /// unrecognised tags so that re-serializing this row does not drop them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
