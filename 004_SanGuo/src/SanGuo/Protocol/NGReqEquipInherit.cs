/*
 * Message of two optional 64-bit unsigned ids at field numbers 1 and 2. Its layout is the same as
 * NGAckEquipInherit in this document, down to the names and formats.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGReqEquipInherit")]
    public class NGReqEquipInherit : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqEquipInherit() { }

        /// <summary>
        /// Both ids start at 0, matching their DefaultValue attributes. The setters accept any
        /// ulong, including the same value for both members.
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
        /// The field is passed by ref so the helper can create and keep the extension object. The
        /// class never assigns it directly.
        /// </summary>
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
