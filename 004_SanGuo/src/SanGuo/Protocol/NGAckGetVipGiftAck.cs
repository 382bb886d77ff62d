/*
 * A field-less message; receiving this type is the whole content, and the only member backs the
 * IExtensible extension object.
 */
using OneBuf;
using System;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGAckGetVipGiftAck")]
    public class NGAckGetVipGiftAck : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
