/*
 * Holds one turntable reward entry as six required ints: ID, position, camp, item count, a notice
 * value and an item box ID. There are no lists or strings, so every field is always written as a
 * varint, including zeros.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    /// <summary>
    /// 阵营的玩法转盘奖励
    /// </summary>
    [global::System.SerializableAttribute(), global::ProtoBuf.ProtoContractAttribute(Name="CampTurntable")]
    public class CampTurntable : global::ProtoBuf.IExtensible
    {
        public CampTurntable() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="ID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _PositionID;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name="PositionID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int PositionID
        {
            get { return _PositionID; }
            set { _PositionID = value; }
        }
        private int _Camp;
        /// <summary>
        /// Camp is a bare int. This type places no range on it, and a negative value encodes as ten
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true, Name="Camp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Camp
        {
            get { return _Camp; }
            set { _Camp = value; }
        }
        private int _ItemCount;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=true, Name="ItemCount", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemCount
        {
            get { return _ItemCount; }
            set { _ItemCount = value; }
        }
        /// <summary>
        /// WhetherNotice is an int rather than a bool, so any integer round-trips unchanged.
        /// Because the member is required, a value of 0 is written explicitly.
        /// </summary>
        private int _WhetherNotice;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=true, Name="WhetherNotice", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int WhetherNotice
        {
            get { return _WhetherNotice; }
            set { _WhetherNotice = value; }
        }
        /// <summary>
        /// ItemBoxID refers to another record only by number. No lookup or check happens here.
        /// </summary>
        private int _ItemBoxID;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=true, Name="ItemBoxID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemBoxID
        {
            get { return _ItemBoxID; }
            set { _ItemBoxID = value; }
        }
        /// <summary>
        /// Keeps tags this contract does not declare, so they survive a read and a later write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
