/*
 * Declares no fields of its own and holds only the lazily created OneBuf extension slot.
 */
using System;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckOpenPveboss")]
    public class NGAckOpenPveboss : global::OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
