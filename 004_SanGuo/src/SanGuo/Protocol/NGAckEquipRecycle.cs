/*
 * Message with one repeated member: a list of StEquipIdCount entries under field number 1.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGAckEquipRecycle")]
    public class NGAckEquipRecycle : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckEquipRecycle() { }

        /// <summary>
        /// Readonly with a getter only: the list exists from construction, starts empty and is
        /// filled with Add rather than replaced.
        /// </summary>
        private readonly List<StEquipIdCount> _vecItemRecycle = new List<StEquipIdCount>();

        [global::OneBuf.ProtoMember(1, Name = @"vecItemRecycle", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<StEquipIdCount> vecItemRecycle
        {
            get { return _vecItemRecycle; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
