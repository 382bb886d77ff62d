/*
 * A list element with a uint tid at tag 1, a byte status at tag 2 and a uint count at tag 3, all
 * defaulting to 0. It appears in the len list of NGAckHeroRecruit.
 */
using OneBuf;
using System;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGTRecruitHero")]
    public class NGTRecruitHero : IExtensible
    {
        private IExtension extensionObject;
        
        private uint _tid = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(1, IsRequired = false, Name="tid", DataFormat=DataFormat.TwosComplement)]
        public uint tid
        {
            get { return this._tid; }
            set { this._tid = value; }
        }
        
        /// <summary>
        /// Only this field is a byte, limited to 0 to 255 and written with the Default data format.
        /// tid and count are uints using TwosComplement.
        /// </summary>
        private byte _status = default(byte);
        [DefaultValue((byte) 0)]
        [ProtoMember(2, IsRequired = false, Name="status", DataFormat=DataFormat.Default)]
        public byte status
        {
            get { return this._status; }
            set { this._status = value; }
        }
        
        /// <summary>
        /// There is no link between count and the list position this entry occupies; each entry
        /// carries its own value.
        /// </summary>
        private uint _count = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(3, IsRequired = false, Name="count", DataFormat=DataFormat.TwosComplement)]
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
