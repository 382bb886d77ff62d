/*
 * A request with no fields; the message type alone is the content, and the only member is the
 * extension object behind IExtensible.
 */
using OneBuf;
using System;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGReqGetVipDayGift")]
    public class NGReqGetVipDayGift : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
