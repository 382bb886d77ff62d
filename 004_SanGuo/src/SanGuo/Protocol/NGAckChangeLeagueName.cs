/*
 * Message contract holding one optional text field under key 1, plus the extension object reached
 * through the IExtensible interface.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGAckChangeLeagueName")]
    public class NGAckChangeLeagueName : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// The initializer and the DefaultValue attribute both give "", so a fresh instance and an
        /// unset field look the same to a reader.
        /// </summary>
        private string _name = "";
        [ProtoMemberAttribute(1, IsRequired = false, Name = "name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
