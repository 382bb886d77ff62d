/*
 * Holds one optional unsigned field, pvebosslv under tag 1, which defaults to zero.
 * NGAckOpenPveboss declares no fields at all.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqOpenPveboss")]
    public class NGReqOpenPveboss : global::OneBuf.IExtensible
    {
        /// <summary>
        /// No range is enforced by this class, and zero is what an unset field reads as.
        /// </summary>
        private uint _pvebosslv = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pvebosslv", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pvebosslv
        {
            get { return _pvebosslv; }
            set { _pvebosslv = value; }
        }
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
