/*
 * Message contract with one byte state field and four unsigned counters under keys 1 to 5, plus
 * the extension object exposed through IExtensible. Every field defaults to 0, and the contract
 * enforces no relation between the two hit point values.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGAckLeagueBossMonster")]
    public class NGAckLeagueBossMonster : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Byte range is 0 to 255; 0 doubles as the default, so it also stands for an unset field.
        /// </summary>
        private byte _nState = 0;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "nState", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        /// <summary>
        /// Unsigned, so it never holds a negative count; a client that decrements it locally past
        /// zero wraps instead, for example 0 minus 1 gives 4294967295 in unchecked code.
        /// </summary>
        private uint _unRemainTimeSecond = 0;
        /// <summary>
        /// Marked TwosComplement like the other uint fields in these contracts, while the byte
        /// fields use DataFormat.Default.
        /// </summary>
        [ProtoMemberAttribute(2, IsRequired = false, Name = "unRemainTimeSecond", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint unRemainTimeSecond
        {
            get { return _unRemainTimeSecond; }
            set { _unRemainTimeSecond = value; }
        }

        private uint _nEnergy = 0;
        [ProtoMemberAttribute(3, IsRequired = false, Name = "nEnergy", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint nEnergy
        {
            get { return _nEnergy; }
            set { _nEnergy = value; }
        }

        /// <summary>
        /// Nothing here keeps this at or below nTotalHp, so a display ratio must clamp it; with 500
        /// and 2000 the ratio is 25 percent.
        /// </summary>
        private uint _ncurrHp = 0;
        [ProtoMemberAttribute(4, IsRequired = false, Name = "ncurrHp", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint ncurrHp
        {
            get { return _ncurrHp; }
            set { _ncurrHp = value; }
        }

        /// <summary>
        /// May be 0 on a fresh or unset message, so any division by it needs a guard first.
        /// </summary>
        private uint _nTotalHp = 0;
        [ProtoMemberAttribute(5, IsRequired = false, Name = "nTotalHp", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint nTotalHp
        {
            get { return _nTotalHp; }
            set { _nTotalHp = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
