/*
 * A request carrying two optional uints: heroType at tag 1 and count at tag 2. Both default to 0,
 * so an unset field and an explicit 0 read back the same.
 */
using OneBuf;
using System;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGReqActiveRecruitReward")]
    public class NGReqActiveRecruitReward : IExtensible
    {
        private IExtension extensionObject;
        
        private uint _heroType = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(1, IsRequired = false, Name="heroType", DataFormat=DataFormat.TwosComplement)]
        public uint heroType
        {
            get { return this._heroType; }
            set { this._heroType = value; }
        }
        
        /// <summary>
        /// This is tag 2 here, whereas NGAckActiveRecruitInfo puts its count at tag 4. Match tags
        /// by number, not by name, when mapping one message onto the other.
        /// </summary>
        private uint _count = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(2, IsRequired = false, Name="count", DataFormat=DataFormat.TwosComplement)]
        public uint count
        {
            get { return this._count; }
            set { this._count = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
