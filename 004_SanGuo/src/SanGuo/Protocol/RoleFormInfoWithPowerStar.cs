/*
 * Describes one form: an id (field 1), a list of HeroShowInfo entries (field 2), a list of
 * unsigned numbers (field 3) and a power value (field 4). This class does not tie the two lists to
 * each other, so the length of form need not match the length of heros.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="RoleFormInfoWithPowerStar")]
    public class RoleFormInfoWithPowerStar : IExtensible
    {
        private IExtension extensionObject;
        private uint _dwFormId = 0;
        private readonly List<HeroShowInfo> _heros = new List<HeroShowInfo>();
        /// <summary>
        /// Repeated scalar field 3 with TwosComplement encoding, so each element is written as a
        /// plain varint; the list is never null.
        /// </summary>
        private readonly List<uint> _form = new List<uint>();
        /// <summary>
        /// Unsigned power, 0 by default; the class does not compute it from heros.
        /// </summary>
        private uint _dwFormPower = 0;

        [ProtoMember(1, IsRequired=false, Name="dwFormId", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint dwFormId
        {
            get
            {
                return this._dwFormId;
            }
            set
            {
                this._dwFormId = value;
            }
        }

        [ProtoMember(2, Name="heros", DataFormat=DataFormat.Default)]
        public List<HeroShowInfo> heros
        {
            get
            {
                return this._heros;
            }
        }

        [ProtoMember(3, Name="form", DataFormat=DataFormat.TwosComplement)]
        public List<uint> form
        {
            get
            {
                return this._form;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="dwFormPower", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint dwFormPower
        {
            get
            {
                return this._dwFormPower;
            }
            set
            {
                this._dwFormPower = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
