/*
 * Empty message contract with no fields of its own; it keeps only extension data through the
 * IExtensible hook.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;

    [Serializable, ProtoContract(Name="NGAckBuyFund")]
    public class NGAckBuyFund : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
