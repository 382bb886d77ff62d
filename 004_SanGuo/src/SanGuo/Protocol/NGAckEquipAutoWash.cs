/*
 * Message that pairs one 64-bit id with a list of AutoWashValInfo entries. Each entry nests its
 * own StEquipIdCount list and flag byte inside this message.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGAckEquipAutoWash")]
    public class NGAckEquipAutoWash : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckEquipAutoWash() { }

        private ulong _qwEquipId = default(ulong);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"qwEquipId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong qwEquipId
        {
            get { return _qwEquipId; }
            set { _qwEquipId = value; }
        }
        /// <summary>
        /// The list is never replaced. Callers add AutoWashValInfo objects to it, and a message
        /// with no entries leaves it empty.
        /// </summary>
        private readonly List<AutoWashValInfo> _vecPropVal = new List<AutoWashValInfo>();

        [global::OneBuf.ProtoMember(2, Name = @"vecPropVal", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<AutoWashValInfo> vecPropVal
        {
            get { return _vecPropVal; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
