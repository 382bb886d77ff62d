/*
 * Message contract with a single byte field under key 1, plus the extension object exposed through
 * IExtensible.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGReqLeagueDonate")]
    public class NGReqLeagueDonate : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Range 0 to 255; an unset field and an explicit 0 look the same to a reader.
        /// </summary>
        private byte _type = 0;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "type", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte type
        {
            get { return _type; }
            set { _type = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
