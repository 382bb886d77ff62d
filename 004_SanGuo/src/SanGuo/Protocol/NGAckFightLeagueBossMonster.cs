/*
 * Message contract pairing a small byte value under key 1 with an optional raw byte buffer under
 * key 2, plus the extension object exposed through IExtensible.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGAckFightLeagueBossMonster")]
    public class NGAckFightLeagueBossMonster : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Defaults to 0 in both the initializer and the DefaultValue attribute.
        /// </summary>
        private byte _nResult = 0;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "nResult", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte nResult
        {
            get { return _nResult; }
            set { _nResult = value; }
        }

        /// <summary>
        /// Unlike the byte field, the buffer starts null, so a reader must check for null before
        /// using Length; null and an empty array are separate states here.
        /// </summary>
        private byte[] _battleReportBuf = null;
        [ProtoMemberAttribute(2, IsRequired = false, Name = "battleReportBuf", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public byte[] battleReportBuf
        {
            get { return _battleReportBuf; }
            set { _battleReportBuf = value; }
        }

        /// <summary>
        /// Passes the field by ref, which lets the helper assign the extension object into this
        /// instance itself.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
