/*
 * A list element with a uint level at tag 1 and a byte status at tag 2, both defaulting to 0. It
 * fills the len list of NGAckGetVitGiftListAck.
 */
using OneBuf;
using System;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGTGift")]
    public class NGTGift : IExtensible
    {
        private IExtension extensionObject;
        
        private uint _level = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(1, IsRequired = false, Name="level", DataFormat=DataFormat.TwosComplement)]
        public uint level
        {
            get { return this._level; }
            set { this._level = value; }
        }
        
        /// <summary>
        /// This is a byte, so 0 to 255. An unset status reads as 0, the same as an explicit 0.
        /// </summary>
        private byte _status = default(byte);
        [DefaultValue((byte) 0)]
        [ProtoMember(2, IsRequired = false, Name="status", DataFormat=DataFormat.Default)]
        public byte status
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
