/*
 * Ties a reward to a single rank value. ID, RewardID and Rank are required ints, and ItemReward is
 * a repeated list of IDCount entries. A row with no items reads back as an empty list, not null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    /// <summary>
    /// 阵营副本奖励管理
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampReward")]
    public class CampReward : global::ProtoBuf.IExtensible
    {
        public CampReward() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _RewardID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RewardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RewardID
        {
            get { return _RewardID; }
            set { _RewardID = value; }
        }
        private int _Rank;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }
        /// <summary>
        /// The field is readonly, so code that rebuilds a reward must clear this list and add to
        /// it; it cannot assign a new list. protobuf-net fills it through the getter in the same
        /// way.
        /// </summary>
        private readonly List<IDCount> _ItemReward = new List<IDCount>();
        [global::ProtoBuf.ProtoMember(4, Name=@"ItemReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> ItemReward
        {
            get { return _ItemReward; }
        }

        /// <summary>
        /// Unknown tags are stored here during reading and written back on the next write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
