/*
 * Message contract carrying a single byte field under key 1, plus the extension object exposed
 * through IExtensible; NGReqFeedLeagueBossMonster declares an identical field.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGAckFeedLeagueBossMonster")]
    public class NGAckFeedLeagueBossMonster : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// A byte holds 0 to 255; 0 is both the initial value and the declared default, so an unset
        /// field cannot be told apart from an explicit 0.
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
