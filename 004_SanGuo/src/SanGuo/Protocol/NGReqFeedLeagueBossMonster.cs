/*
 * Message contract carrying a single byte under key 1, plus the extension object exposed through
 * IExtensible; NGAckFeedLeagueBossMonster declares an identical field.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGReqFeedLeagueBossMonster")]
    public class NGReqFeedLeagueBossMonster : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Range 0 to 255; 0 is both the initial and declared default value, so an unset field
        /// reads as 0.
        /// </summary>
        private byte _nType = 0;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "nType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte nType
        {
            get { return _nType; }
            set { _nType = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
