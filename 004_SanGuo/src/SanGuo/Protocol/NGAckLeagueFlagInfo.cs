using System;
using OneBuf;

namespace SanGuo.Protocol
{
    /// <summary>
    /// Banner info reply. The nested flag stays null if the sender leaves it out, so check it
    /// before use.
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
