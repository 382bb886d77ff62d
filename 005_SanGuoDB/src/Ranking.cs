/*
 * Defines a protobuf-net record of nine fields, tags 1 to 9: seven required integers, one required
 * string and one repeated IDCount list. It only stores values; nothing here ties RankingMin to
 * RankingMax or checks the type codes, so any such rule sits outside this class.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    [Serializable, ProtoContract(Name = @"Ranking")]
    public class Ranking : IExtensible
    {
        private int _ID;
        [ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _RankingID;
        [ProtoMember(2, IsRequired = true, Name = @"RankingID", DataFormat = DataFormat.TwosComplement)]
        public int RankingID
        {
            get { return _RankingID; }
            set { _RankingID = value; }
        }
        private int _RankingType;
        [ProtoMember(3, IsRequired = true, Name = @"RankingType", DataFormat = DataFormat.TwosComplement)]
        public int RankingType
        {
            get { return _RankingType; }
            set { _RankingType = value; }
        }
        /// <summary>
        /// RankingMax is declared before RankingMin and takes the lower tag, 4 versus 5; the class
        /// does not require Max to be at least Min.
        /// </summary>
        private int _RankingMax;
        [ProtoMember(4, IsRequired = true, Name = @"RankingMax", DataFormat = DataFormat.TwosComplement)]
        public int RankingMax
        {
            get { return _RankingMax; }
            set { _RankingMax = value; }
        }
        private int _RankingMin;
        [ProtoMember(5, IsRequired = true, Name = @"RankingMin", DataFormat = DataFormat.TwosComplement)]
        public int RankingMin
        {
            get { return _RankingMin; }
            set { _RankingMin = value; }
        }
        /// <summary>
        /// Not marked required, unlike the scalar fields: an empty list writes no tag 6 at all, and
        /// because the list is readonly, deserialization adds entries to it instead of replacing
        /// it.
        /// </summary>
        private readonly List<IDCount> _RankingReward = new List<IDCount>();
        [ProtoMember(6, Name = @"RankingReward", DataFormat = DataFormat.Default)]
        public List<IDCount> RankingReward
        {
            get { return _RankingReward; }
        }
        /// <summary>
        /// ResetType and RefreshRewardType are raw integer codes with no enum attached, so any
        /// value is accepted.
        /// </summary>
        private int _ResetType;
        [ProtoMember(7, IsRequired = true, Name = @"ResetType", DataFormat = DataFormat.TwosComplement)]
        public int ResetType
        {
            get { return _ResetType; }
            set { _ResetType = value; }
        }
        private int _RefreshRewardType;
        [ProtoMember(8, IsRequired = true, Name = @"RefreshRewardType", DataFormat = DataFormat.TwosComplement)]
        public int RefreshRewardType
        {
            get { return _RefreshRewardType; }
            set { _RefreshRewardType = value; }
        }
        private string _RankingDes;
        [ProtoMember(9, IsRequired = true, Name = @"RankingDes", DataFormat = DataFormat.Default)]
        public string RankingDes
        {
            get { return _RankingDes; }
            set { _RankingDes = value; }
        }

        /// <summary>
        /// Keeps fields with tags this class does not declare, so they are written back on
        /// re-serialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
