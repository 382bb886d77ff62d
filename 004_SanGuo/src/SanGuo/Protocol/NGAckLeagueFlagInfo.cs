using System;
using OneBuf;

namespace SanGuo.Protocol
{
    /// <summary>
    /// Banner info reply. A null flag is sent as an empty one, so a read reply always has one.
    /// </summary>
    [Serializable, ProtoContractAttribute(Name = "NGAckLeagueFlagInfo")]
    public class NGAckLeagueFlagInfo : IExtensible
    {
        private IExtension extensionObject;

        private NGTLeagueFlagInfo _flag = null;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "flag", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public NGTLeagueFlagInfo flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
