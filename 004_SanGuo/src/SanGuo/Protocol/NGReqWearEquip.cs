/*
 * Message of four optional scalars at field numbers 1 to 4: a 64-bit id, two 32-bit unsigned
 * values and a flag byte. NGAckWearEquip in this document repeats these four and adds a second id
 * at field 5.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGReqWearEquip")]
    public class NGReqWearEquip : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqWearEquip() { }

        private ulong _qwEquipId = default(ulong);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"qwEquipId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong qwEquipId
        {
            get { return _qwEquipId; }
            set { _qwEquipId = value; }
        }

        /// <summary>
        /// Both uint members span 0 to 4294967295 and start at 0. The setters do no range checks
        /// against each other or against qwEquipId.
        /// </summary>
        private uint _dwHeroId = default(uint);
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"dwHeroId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwHeroId
        {
            get { return _dwHeroId; }
            set { _dwHeroId = value; }
        }

        private uint _dwPostion = default(uint);
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"dwPostion", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwPostion
        {
            get { return _dwPostion; }
            set { _dwPostion = value; }
        }

        /// <summary>
        /// This is the only byte member, so it is the only one marked DataFormat.Default; the
        /// others use TwosComplement.
        /// </summary>
        private byte _byWearFlag = default(byte);
        [global::OneBuf.ProtoMember(4, IsRequired = false, Name = @"byWearFlag", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byWearFlag
        {
            get { return _byWearFlag; }
            set { _byWearFlag = value; }
        }
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
