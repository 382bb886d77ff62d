/*
 * Message contract carrying a single byte under key 1, plus the extension object exposed through
 * IExtensible; NGAckUpLeagueFlag uses the same field first.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGReqUpLeagueFlag")]
    public class NGReqUpLeagueFlag : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Range 0 to 255; 0 is both the initial and declared default value.
        /// </summary>
        private byte _nOpType = 0;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "nOpType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte nOpType
        {
            get { return _nOpType; }
            set { _nOpType = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
