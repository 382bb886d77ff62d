/*
 * Defines a protobuf-net record with a required integer ID and two repeated fields: a list of
 * integers at tag 2 and a list of IDCount messages at tag 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    [Serializable, ProtoContract(Name = @"QuestionRank")]
    public class QuestionRank : IExtensible
    {
        private int _ID;
        [ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private readonly List<int> _Rank = new List<int>();
        [ProtoMember(2, Name = @"Rank", DataFormat = DataFormat.TwosComplement)]
        public List<int> Rank
        {
            get { return _Rank; }
        }
        /// <summary>
        /// Each IDCount entry is written as its own length-prefixed nested message; the list is
        /// readonly, so decoding appends into it.
        /// </summary>
        private readonly List<IDCount> _ItemReward = new List<IDCount>();
        [ProtoMember(3, Name = @"ItemReward", DataFormat = DataFormat.Default)]
        public List<IDCount> ItemReward
        {
            get { return _ItemReward; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
