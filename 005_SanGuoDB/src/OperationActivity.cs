/*
 * Declares two protobuf-net records, FundBase and Growing, each made of required tagged fields
 * plus an extension slot for unknown tags. FundBase holds two ints and three strings; Growing
 * holds four ints. Each class reads and writes independently of the other, and neither does any
 * logic beyond getting and setting its fields.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    /// <summary>
    /// Fund.csv
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "FundBase")]
    public class FundBase : global::ProtoBuf.IExtensible
    {
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _ID1;
        /// <summary>
        /// Tag 2 varint, key byte 0x10, always written because it is required, so ID1 = 0 still
        /// costs two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "ID1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID1
        {
            get { return _ID1; }
            set { _ID1 = value; }
        }
        private string _Key;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private string _Value;
        /// <summary>
        /// Kept as a string on tag 4 (key byte 0x22), so a numeric-looking Value such as "100"
        /// stays text. Any conversion to a number happens outside this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        private string _Des;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        /// <summary>
        /// Holds tags that FundBase does not declare so they survive a read-then-write round trip;
        /// it is created only when protobuf-net asks with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Growing.csv
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Growing")]
    public class Growing : global::ProtoBuf.IExtensible
    {
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Prob;
        /// <summary>
        /// Prob (tag 2, key 0x10), Weight (tag 3, key 0x18) and Plus (tag 4, key 0x20) are plain
        /// ints. Nothing here bounds them or requires weights to sum to any total, so a Weight of 0
        /// or a negative value is stored as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "Prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Prob
        {
            get { return _Prob; }
            set { _Prob = value; }
        }
        private int _Weight;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        private int _Plus;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "Plus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Plus
        {
            get { return _Plus; }
            set { _Plus = value; }
        }
        /// <summary>
        /// Same extension slot as in FundBase, holding Growing's undeclared tags for
        /// re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
