/*
 * Message contract with one byte field under key 1, plus the extension object exposed through
 * IExtensible; NGReqLeagueLeaderOP declares a byte field named operation, but under key 2.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGAckLeagueLeaderOP")]
    public class NGAckLeagueLeaderOP : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Range 0 to 255, with 0 serving as both initial and declared default value.
        /// </summary>
        private byte _operation = 0;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "operation", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
