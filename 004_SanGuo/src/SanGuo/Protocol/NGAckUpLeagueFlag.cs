/*
 * Message contract with a byte selector under key 1 and an unsigned value under key 2, plus the
 * extension object exposed through IExtensible.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGAckUpLeagueFlag")]
    public class NGAckUpLeagueFlag : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Same name and type as the single field in NGReqUpLeagueFlag, both under key 1.
        /// </summary>
        private byte _nOpType = 0;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "nOpType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte nOpType
        {
            get { return _nOpType; }
            set { _nOpType = value; }
        }

        /// <summary>
        /// Defaults to 0 and is unsigned, so it cannot carry a negative level.
        /// </summary>
        private uint _nlevel = 0;
        [ProtoMemberAttribute(2, IsRequired = false, Name = "nlevel", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint nlevel
        {
            get { return _nlevel; }
            set { _nlevel = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
