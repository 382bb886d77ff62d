/*
 * A field-less message whose type is its whole content. Its only state is the extension object
 * reached through IExtensible.
 */
using OneBuf;
using System;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGReqSellHeroAck")]
    public class NGReqSellHeroAck : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
