/*
 * Field-less message contract. Its only state is the extension object, which holds any data not
 * mapped to a member.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;

    [Serializable, ProtoContract(Name="NGReqGetStarBaseInfo")]
    public class NGReqGetStarBaseInfo : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
