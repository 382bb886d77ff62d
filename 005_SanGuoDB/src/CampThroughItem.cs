/*
 * Pairs an ID with Level and Through values, all required ints, and a repeated IDCount list named
 * ItemGet. It is a plain data holder for protobuf-net with no behaviour of its own.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    /// <summary>
    /// 阵营玩法关卡道具
    /// </summary>
    [global::System.SerializableAttribute(), global::ProtoBuf.ProtoContractAttribute(Name="CampThroughItem")]
    public class CampThroughItem : global::ProtoBuf.IExtensible
    {
        public CampThroughItem() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="ID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Level;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name="Level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _Through;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true, Name="Through", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Through
        {
            get { return _Through; }
            set { _Through = value; }
        }
        /// <summary>
        /// The list is readonly and starts empty. Deserialization appends to it through the getter.
        /// A row written with no items omits tag 4 entirely and reads back with an empty list.
        /// </summary>
        private readonly List<IDCount> _ItemGet = new List<IDCount>();
        [global::ProtoBuf.ProtoMemberAttribute(4, Name="ItemGet", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> ItemGet
        {
            get { return _ItemGet; }
        }

        /// <summary>
        /// Stores fields with undeclared tags so that they are written again on output.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
