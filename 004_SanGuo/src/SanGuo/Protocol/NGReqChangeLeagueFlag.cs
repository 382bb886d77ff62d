/*
 * Message contract with four unsigned values under keys 1 to 4, plus the extension object exposed
 * through IExtensible. Every field starts at 0, matching its DefaultValue attribute, so an unset
 * field and an explicit 0 look identical to a reader.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGReqChangeLeagueFlag")]
    public class NGReqChangeLeagueFlag : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Unsigned, range 0 to 4294967295; there are no range checks, so any value set here stays
        /// as it is.
        /// </summary>
        private uint _shape = 0;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "shape", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint shape
        {
            get { return _shape; }
            set { _shape = value; }
        }

        /// <summary>
        /// Independent of dcolor; the contract does not link the two colour values.
        /// </summary>
        private uint _color = 0;
        [ProtoMemberAttribute(2, IsRequired = false, Name = "color", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint color
        {
            get { return _color; }
            set { _color = value; }
        }

        private uint _decorate = 0;
        [ProtoMemberAttribute(3, IsRequired = false, Name = "decorate", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint decorate
        {
            get { return _decorate; }
            set { _decorate = value; }
        }

        /// <summary>
        /// Same type, format and default as color, but stored under key 4.
        /// </summary>
        private uint _dcolor = 0;
        [ProtoMemberAttribute(4, IsRequired = false, Name = "dcolor", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint dcolor
        {
            get { return _dcolor; }
            set { _dcolor = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
