/*
 * Message contract with a single optional text field under key 1, plus the extension object
 * exposed through IExtensible; NGReqLeagueSetBroad declares the same field under the same key.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGAcKLeagueSetBroad")]
    public class NGAcKLeagueSetBroad : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Starts as the empty string, matching the DefaultValue attribute, so an unset instance
        /// reads "" rather than null; the setter itself accepts null.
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
