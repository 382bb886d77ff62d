/*
 * A request with one optional uint, level, under tag 1. It defaults to 0 when not set.
 */
using OneBuf;
using System;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGReqGetVipGift")]
    public class NGReqGetVipGift : IExtensible
    {
        private IExtension extensionObject;
        
        /// <summary>
        /// NGTGift also carries a uint level at tag 1. This class does not link the two.
        /// </summary>
        private uint _level = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(1, IsRequired = false, Name="level", DataFormat=DataFormat.TwosComplement)]
        public uint level
        {
            get { return this._level; }
            set { this._level = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
