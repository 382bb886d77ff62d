/*
 * Message contract with seven unsigned counters under keys 1 to 7, plus the extension object
 * exposed through IExtensible. Each starts at 0, the same value as its DefaultValue attribute, and
 * the contract does not tie any field to another.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGAckLeagueDonate")]
    public class NGAckLeagueDonate : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// A uint spans 0 to 4294967295; 0 is both the initial value and the declared default.
        /// </summary>
        private uint _money = 0;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "money", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint money
        {
            get { return _money; }
            set { _money = value; }
        }

        /// <summary>
        /// Independent of gong_Exp; the contract does not derive one value from the other.
        /// </summary>
        private uint _exp = 0;
        [ProtoMemberAttribute(2, IsRequired = false, Name = "exp", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        private uint _gong_Exp = 0;
        [ProtoMemberAttribute(3, IsRequired = false, Name = "gong_Exp", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint gong_Exp
        {
            get { return _gong_Exp; }
            set { _gong_Exp = value; }
        }

        /// <summary>
        /// Left at 0 unless a sender sets it, so a reader cannot tell an unset value from level 0.
        /// </summary>
        private uint _level = 0;
        [ProtoMemberAttribute(4, IsRequired = false, Name = "level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// The name is spelled oposition both here and in the contract Name string, and peers match
        /// that exact spelling.
        /// </summary>
        private uint _oposition = 0;
        [ProtoMemberAttribute(5, IsRequired = false, Name = "oposition", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint oposition
        {
            get { return _oposition; }
            set { _oposition = value; }
        }

        /// <summary>
        /// Running totals in uint wrap on overflow in unchecked code: 4294967295 plus 1 becomes 0,
        /// so summing into this field needs a range check.
        /// </summary>
        private uint _coinSum = 0;
        [ProtoMemberAttribute(6, IsRequired = false, Name = "coinSum", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint coinSum
        {
            get { return _coinSum; }
            set { _coinSum = value; }
        }

        /// <summary>
        /// Same uint range and default as coinSum; the two totals are kept in separate fields and
        /// never merged here.
        /// </summary>
        private uint _goldSum = 0;
        [ProtoMemberAttribute(7, IsRequired = false, Name = "goldSum", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint goldSum
        {
            get { return _goldSum; }
            set { _goldSum = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
