/*
 * A message with no declared fields; only its type is meaningful, and the single member backs
 * IExtensible.
 */
using OneBuf;
using System;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGReqSellItemAck")]
    public class NGReqSellItemAck : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
