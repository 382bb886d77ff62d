/*
 * Contract with no declared fields; an instance holds only its extension object, so its type alone
 * carries meaning.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGReqLeagueFlagInfo")]
    public class NGReqLeagueFlagInfo : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
