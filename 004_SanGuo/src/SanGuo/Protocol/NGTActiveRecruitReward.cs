/*
 * A list element carrying two optional uints, id at tag 1 and status at tag 2, both defaulting to
 * 0. It appears as the rewards entries of NGAckActiveRecruitInfo.
 */
using OneBuf;
using System;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGTActiveRecruitReward")]
    public class NGTActiveRecruitReward : IExtensible
    {
        private IExtension extensionObject;
        
        private uint _id = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(1, IsRequired = false, Name="id", DataFormat=DataFormat.TwosComplement)]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        
        /// <summary>
        /// This is a uint here, whereas NGTGift and NGTRecruitHero declare their status as a byte.
        /// Values above 255 fit only in this one.
        /// </summary>
        private uint _status = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(2, IsRequired = false, Name="status", DataFormat=DataFormat.TwosComplement)]
        public uint status
        {
            get { return this._status; }
            set { this._status = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
