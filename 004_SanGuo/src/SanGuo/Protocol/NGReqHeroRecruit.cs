/*
 * A request whose only field is the byte ten under tag 1, the same layout as
 * NGReqEventHeroRecruit. It defaults to 0.
 */
using OneBuf;
using System;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGReqHeroRecruit")]
    public class NGReqHeroRecruit : IExtensible
    {
        private IExtension extensionObject;
        
        /// <summary>
        /// The value is read and written without any check. Any byte from 0 to 255 is accepted.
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
