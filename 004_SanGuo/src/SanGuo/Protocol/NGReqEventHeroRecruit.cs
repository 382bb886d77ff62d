/*
 * A request with one byte field, ten, under tag 1. It has the same shape and tag as
 * NGReqHeroRecruit but is a separate contract type.
 */
using OneBuf;
using System;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGReqEventHeroRecruit")]
    public class NGReqEventHeroRecruit : IExtensible
    {
        private IExtension extensionObject;
        
        /// <summary>
        /// The default is 0. The byte range of 0 to 255 is the only limit this class places on the
        /// value.
        /// </summary>
        private byte _ten = default(byte);
        [DefaultValue((byte) 0)]
        [ProtoMember(1, IsRequired = false, Name="ten", DataFormat=DataFormat.Default)]
        public byte ten
        {
            get { return this._ten; }
            set { this._ten = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
