/*
 * A notification message with four optional uints: zoneId, rank, diamond and promotionDiamond
 * under tags 1 to 4. All use TwosComplement and default to 0, so a missing field reads the same as
 * 0.
 */
using OneBuf;
using System;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NtyTopRankReward")]
    public class NtyTopRankReward : IExtensible
    {
        private IExtension extensionObject;
        
        private uint _zoneId = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(1, IsRequired = false, Name="zoneId", DataFormat=DataFormat.TwosComplement)]
        public uint zoneId
        {
            get { return this._zoneId; }
            set { this._zoneId = value; }
        }
        
        /// <summary>
        /// Because this is a uint that defaults to 0, a rank of 0 cannot be told apart from a rank
        /// that was never set.
        /// </summary>
        private uint _rank = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(2, IsRequired = false, Name="rank", DataFormat=DataFormat.TwosComplement)]
        public uint rank
        {
            get { return this._rank; }
            set { this._rank = value; }
        }
        
        /// <summary>
        /// diamond and promotionDiamond at tag 4 are separate fields. This class keeps no total of
        /// the two, so any sum has to be computed by the reader.
        /// </summary>
        private uint _diamond = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(3, IsRequired = false, Name="diamond", DataFormat=DataFormat.TwosComplement)]
        public uint diamond
        {
            get { return this._diamond; }
            set { this._diamond = value; }
        }
        
        private uint _promotionDiamond = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(4, IsRequired = false, Name="promotionDiamond", DataFormat=DataFormat.TwosComplement)]
        public uint promotionDiamond
        {
            get { return this._promotionDiamond; }
            set { this._promotionDiamond = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
