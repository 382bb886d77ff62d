/*
 * Defines a flat protobuf-net record of seven integer fields, tags 1 to 7, each marked required
 * and each written as a plain varint; it stores values only and carries no rules linking them, so
 * any relation between rank, counts and times is kept outside this class.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [Serializable, ProtoContract(Name = @"PeakArenaReward")]
    public class PeakArenaReward : IExtensible
    {
        private int _ID;
        /// <summary>
        /// IsRequired makes the serializer write this tag even when the value is zero, so a zero ID
        /// still appears on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _RewardsType;
        [ProtoMember(2, IsRequired = true, Name = @"RewardsType", DataFormat = DataFormat.TwosComplement)]
        public int RewardsType
        {
            get { return _RewardsType; }
            set { _RewardsType = value; }
        }
        private int _Rank;
        [ProtoMember(3, IsRequired = true, Name = @"Rank", DataFormat = DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }
        private int _GetCoin;
        [ProtoMember(4, IsRequired = true, Name = @"GetCoin", DataFormat = DataFormat.TwosComplement)]
        public int GetCoin
        {
            get { return _GetCoin; }
            set { _GetCoin = value; }
        }
        private int _GetNum;
        [ProtoMember(5, IsRequired = true, Name = @"GetNum", DataFormat = DataFormat.TwosComplement)]
        public int GetNum
        {
            get { return _GetNum; }
            set { _GetNum = value; }
        }
        private int _GetTime;
        /// <summary>
        /// TwosComplement is plain varint encoding: a negative value here costs ten bytes, while
        /// values from 0 to 127 cost one.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"GetTime", DataFormat = DataFormat.TwosComplement)]
        public int GetTime
        {
            get { return _GetTime; }
            set { _GetTime = value; }
        }
        private int _RewardPerHour;
        [ProtoMember(7, IsRequired = true, Name = @"RewardPerHour", DataFormat = DataFormat.TwosComplement)]
        public int RewardPerHour
        {
            get { return _RewardPerHour; }
            set { _RewardPerHour = value; }
        }

        /// <summary>
        /// Holds fields read from the wire with tags this class does not declare, so they survive a
        /// read-then-write round trip.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
