/*
 * A message with no declared fields, so only its type carries information. Its one piece of state
 * is the extension object exposed through IExtensible.
 */
using OneBuf;
using System;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGAckGetVipDayGiftAck")]
    public class NGAckGetVipDayGiftAck : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
