/*
 * Message holding two optional 64-bit unsigned ids under field numbers 1 and 2. Its member names,
 * numbers and formats are the same as those of NGReqEquipInherit in this document.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGAckEquipInherit")]
    public class NGAckEquipInherit : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckEquipInherit() { }

        /// <summary>
        /// Both fields start at 0, matching their DefaultValue attributes, so an instance built
        /// with the parameterless constructor holds zero for each id until it is set.
        /// </summary>
        private ulong _qwEquipIdInHeritBefore = default(ulong);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"qwEquipIdInHeritBefore", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong qwEquipIdInHeritBefore
        {
            get { return _qwEquipIdInHeritBefore; }
            set { _qwEquipIdInHeritBefore = value; }
        }

        private ulong _qwEquipIdInheritAfter = default(ulong);
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"qwEquipIdInheritAfter", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong qwEquipIdInheritAfter
        {
            get { return _qwEquipIdInheritAfter; }
            set { _qwEquipIdInheritAfter = value; }
        }
        /// <summary>
        /// Passes the private field by ref, so any extension object is created and stored by the
        /// helper; the class itself never assigns that field.
        /// </summary>
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
