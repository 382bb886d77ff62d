/*
 * Holds one row of the channel base table: a required int ID, a string Key, an int Value and two
 * more strings. All five fields are required. The class only carries data for protobuf-net;
 * finding a row by Key is not done here.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    /// <summary>
    /// 频道基础表
    /// </summary>
    [global::System.SerializableAttribute(), global::ProtoBuf.ProtoContractAttribute(Name="ChannelBase")]
    public class ChannelBase : global::ProtoBuf.IExtensible
    {
        public ChannelBase() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="ID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Key is an ordinary required string. Nothing in this type makes it unique across rows.
        /// </summary>
        private string _Key;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name="Key", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        /// <summary>
        /// Value is a single int for each row, so a row can hold only one integer setting.
        /// </summary>
        private int _Value;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true, Name="Value", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        private string _Langrage;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=true, Name="Langrage", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string Langrage
        {
            get { return _Langrage; }
            set { _Langrage = value; }
        }
        private string _Des;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=true, Name="Des", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        /// <summary>
        /// Fields read with undeclared tags are held here and written out again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
