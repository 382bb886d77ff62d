/*
 * Holds one chat notice row: a required ID, Key, Content and Des, plus a repeated IDCount list
 * under tag 3. It is a plain protobuf-net data holder with no logic.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace SanGuo.DB
{
    /// <summary>
    /// 聊天通知表
    /// </summary>
    [global::System.SerializableAttribute(), global::ProtoBuf.ProtoContractAttribute(Name="ChatNotice")]
    public class ChatNotice : global::ProtoBuf.IExtensible
    {
        public ChatNotice() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="ID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Key;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name="Key", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        /// <summary>
        /// Although it is named Type, this member is a list of IDCount values, not a single type
        /// value. It starts empty, is filled in place during reading, and writes nothing for tag 3
        /// when it is empty.
        /// </summary>
        private readonly List<IDCount> _Type = new List<IDCount>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name="Type", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> Type
        {
            get { return _Type; }
        }
        /// <summary>
        /// Content is a required string stored as length-prefixed UTF-8, the same as Key and Des.
        /// </summary>
        private string _Content;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=true, Name="Content", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
        private string _Des;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=true, Name="Des", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }

        /// <summary>
        /// Keeps fields with undeclared tags so that a read followed by a write loses nothing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
