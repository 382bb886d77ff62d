/*
 * Message contract with a single optional text field under key 1, plus the extension object
 * exposed through IExtensible; it has the same field layout as NGAcKLeagueSetBroad.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGReqLeagueSetBroad")]
    public class NGReqLeagueSetBroad : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Initialized to "", so an unset field reads as an empty string, not null.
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
