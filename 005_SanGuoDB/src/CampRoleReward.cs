/*
 * Has the same shape as CampReward except for tag 3. Here Rank is a repeated int list instead of
 * one required int, so a single row carries any number of rank values alongside its IDCount items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    /// <summary>
    /// 阵营副本奖励管理
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampRoleReward")]
    public class CampRoleReward : global::ProtoBuf.IExtensible
    {
        public CampRoleReward() {}
        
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
        /// <summary>
        /// No packing option is set, so each rank value is written as its own tag-3 entry. An empty
        /// list writes nothing and reads back as an empty list, never null.
        /// </summary>
        private readonly List<int> _Rank = new List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> Rank
        {
            get { return _Rank; }
        }
        /// <summary>
        /// This list is appended to in place when reading, the same as in CampReward.
        /// </summary>
        private readonly List<IDCount> _ItemReward = new List<IDCount>();
        [global::ProtoBuf.ProtoMember(4, Name=@"ItemReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> ItemReward
        {
            get { return _ItemReward; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
