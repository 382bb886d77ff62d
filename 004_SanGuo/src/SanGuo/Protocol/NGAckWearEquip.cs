/*
 * Message with five optional scalar members: a 64-bit id, two 32-bit unsigned values, a flag byte
 * and a second 64-bit id. Fields 1 to 4 share names, numbers and formats with NGReqWearEquip in
 * this document, and field 5, qwEquipIdTakeOff, is the only extra one.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGAckWearEquip")]
    public class NGAckWearEquip : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckWearEquip() { }

        /// <summary>
        /// Both ulong members default to 0 and span 0 to 18446744073709551615. The setter stores
        /// whatever it is given.
        /// </summary>
        private ulong _qwEquipId = default(ulong);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"qwEquipId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong qwEquipId
        {
            get { return _qwEquipId; }
            set { _qwEquipId = value; }
        }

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
        /// A byte member using DataFormat.Default, unlike the integer members around it, which use
        /// TwosComplement. It starts at 0 like every other member here.
        /// </summary>
        private byte _byWearFlag = default(byte);
        [global::OneBuf.ProtoMember(4, IsRequired = false, Name = @"byWearFlag", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byWearFlag
        {
            get { return _byWearFlag; }
            set { _byWearFlag = value; }
        }

        /// <summary>
        /// Numbered 5, after the members that match NGReqWearEquip. A further member would take 6
        /// and leave this one in place.
        /// </summary>
        private ulong _qwEquipIdTakeOff = default(ulong);
        [global::OneBuf.ProtoMember(5, IsRequired = false, Name = @"qwEquipIdTakeOff", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong qwEquipIdTakeOff
        {
            get { return _qwEquipIdTakeOff; }
            set { _qwEquipIdTakeOff = value; }
        }
        /// <summary>
        /// Delegates to the helper with the field passed by ref, which lets the helper fill it.
        /// Nothing else in the class touches the field.
        /// </summary>
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
