/*
 * Holds one row of the chat settings table as a key/value pair: a required int ID, a string Key,
 * an int Value and a description string. It also declares EnumKeys, a set of 25 named constants
 * numbered 1 to 25 that all share the CHATBASE_ prefix. Key is stored as a string, and this type
 * does not convert between a row and an EnumKeys member. Any pairing between the two is not done
 * here.
 */
using System;
using ProtoBuf;
namespace SanGuo.DB
{
    /// <summary>
    /// 聊天基础表
    /// </summary>
    [global::System.SerializableAttribute(), global::ProtoBuf.ProtoContractAttribute(Name="ChatBase")]
    public class ChatBase : global::ProtoBuf.IExtensible
    {
        public ChatBase() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="ID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// This nested enum is registered with protobuf-net under the name EnumKeys, but no member
        /// of this class has it as its type. Its values start at 1, so none of them equals the
        /// default value 0.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name="EnumKeys")]
        public enum EnumKeys
        {
            /// <summary>
            /// Each ProtoEnum Value repeats the C# value. protobuf-net writes enums by number, so
            /// the two must change together, and an existing number must not be given to a
            /// different name.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_CHATMAXWORD", Value=1)]
            CHATBASE_CHATMAXWORD = 1,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_WORLDCHANNELMAXBAR", Value=2)]
            CHATBASE_WORLDCHANNELMAXBAR = 2,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_PTECHANNELMAXBAR", Value=3)]
            CHATBASE_PTECHANNELMAXBAR = 3,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_PTECHANNELSAVETIME", Value=4)]
            CHATBASE_PTECHANNELSAVETIME = 4,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_GUILDCHANNELMAXBAR", Value=5)]
            CHATBASE_GUILDCHANNELMAXBAR = 5,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_CHATTALKLEVEL", Value=6)]
            CHATBASE_CHATTALKLEVEL = 6,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_WORLDCHANNELFREETALK", Value=7)]
            CHATBASE_WORLDCHANNELFREETALK = 7,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_WORLDCHANNELTALKPAY", Value=8)]
            CHATBASE_WORLDCHANNELTALKPAY = 8,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_SYSCHANNELSTAYTIME", Value=9)]
            CHATBASE_SYSCHANNELSTAYTIME = 9,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_NOTICETIME", Value=10)]
            CHATBASE_NOTICETIME = 10,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_SYSCHANNELTIME", Value=11)]
            CHATBASE_SYSCHANNELTIME = 11,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_EQUIPSTAR", Value=12)]
            CHATBASE_EQUIPSTAR = 12,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_HEROQUALITY", Value=13)]
            CHATBASE_HEROQUALITY = 13,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_HEROGIFTLV", Value=14)]
            CHATBASE_HEROGIFTLV = 14,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_GEMLV", Value=15)]
            CHATBASE_GEMLV = 15,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_ARENARANK", Value=16)]
            CHATBASE_ARENARANK = 16,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_MOUNTSSTAR", Value=17)]
            CHATBASE_MOUNTSSTAR = 17,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_MOUNTSEQUIPLV", Value=18)]
            CHATBASE_MOUNTSEQUIPLV = 18,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_CAMPCHANNELFREETALK", Value=19)]
            CHATBASE_CAMPCHANNELFREETALK = 19,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_CAMPCHANNELTALKPAY", Value=20)]
            CHATBASE_CAMPCHANNELTALKPAY = 20,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_GUILDCHANNELSAVETIME", Value=21)]
            CHATBASE_GUILDCHANNELSAVETIME = 21,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_CHATTALKTIMEWORLD", Value=22)]
            CHATBASE_CHATTALKTIMEWORLD = 22,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_CHATTALKTIMEPTE", Value=23)]
            CHATBASE_CHATTALKTIMEPTE = 23,
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_CHATTALKTIMEGUILD", Value=24)]
            CHATBASE_CHATTALKTIMEGUILD = 24,
            /// <summary>
            /// This last member has no trailing comma. With 25 as the highest value, a new key
            /// would take 26.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name="CHATBASE_CHATTALKTIMECAMP", Value=25)]
            CHATBASE_CHATTALKTIMECAMP = 25
        }
        
        /// <summary>
        /// Key is a free string. Nothing in this type limits it to the names in EnumKeys.
        /// </summary>
        private string _Key;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name="Key", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        /// <summary>
        /// Value is one required int for every key. A setting that needs text or a list cannot be
        /// expressed in this row shape.
        /// </summary>
        private int _Value;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true, Name="Value", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        /// <summary>
        /// Des is written as a required string even when it is empty.
        /// </summary>
        private string _Des;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=true, Name="Des", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }

        /// <summary>
        /// Unknown tags are held here and written back on output.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
