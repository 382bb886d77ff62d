/*
 * Message contract with a single optional text field under key 1, plus the extension object
 * exposed through IExtensible.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGReqChangeLeagueName")]
    public class NGReqChangeLeagueName : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// The field is the property broad under key 1, so code that fills this message sets broad;
        /// it starts as "", matching its DefaultValue.
        /// </summary>
        private string _broad = "";
        [ProtoMemberAttribute(1, IsRequired = false, Name = "broad", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string broad
        {
            get { return _broad; }
            set { _broad = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
