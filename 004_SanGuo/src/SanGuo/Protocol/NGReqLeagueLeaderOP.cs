/*
 * Message contract with seven optional fields under keys 1 to 7: an unsigned id, three byte
 * values, a nested NGTCondition, an unsigned value and a text field. Value fields default to 0 or
 * "", while the nested object defaults to null.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    /// <summary>
    /// ProtoContract and ProtoContractAttribute name the same attribute class, because C# lets the
    /// Attribute suffix be dropped, so this matches the other contracts.
    /// </summary>
    [Serializable, ProtoContract(Name = "NGReqLeagueLeaderOP")]
    public class NGReqLeagueLeaderOP : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Unsigned, so 0 is the smallest value and also the default; an unset id reads as 0.
        /// </summary>
        private uint _uid = 0;
        [ProtoMember(1, IsRequired = false, Name = "uid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// Placed under key 2 here, while NGAckLeagueLeaderOP puts its operation byte under key 1.
        /// </summary>
        private byte _operation = 0;
        [ProtoMember(2, IsRequired = false, Name = "operation", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        /// <summary>
        /// A byte, not a bool, so it can hold any value from 0 to 255.
        /// </summary>
        private byte _autoAgree = 0;
        [ProtoMember(3, IsRequired = false, Name = "autoAgree", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte autoAgree
        {
            get { return _autoAgree; }
            set { _autoAgree = value; }
        }

        private byte _reason = 0;
        [ProtoMember(4, IsRequired = false, Name = "reason", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

        /// <summary>
        /// The only nested object in this contract, and it starts null; code reading a message must
        /// check for null before using its members.
        /// </summary>
        private NGTCondition _condition = null;
        [ProtoMember(5, IsRequired = false, Name = "condition", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public NGTCondition condition
        {
            get { return _condition; }
            set { _condition = value; }
        }

        /// <summary>
        /// A plain uint with default 0; the contract gives no meaning to its individual bits.
        /// </summary>
        private uint _rights = 0;
        [ProtoMember(6, IsRequired = false, Name = "rights", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint rights
        {
            get { return _rights; }
            set { _rights = value; }
        }

        /// <summary>
        /// Starts as "", matching its DefaultValue, like the broad fields in the other contracts.
        /// </summary>
        private string _broad = "";
        [ProtoMember(7, IsRequired = false, Name = "broad", DataFormat = DataFormat.Default)]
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
