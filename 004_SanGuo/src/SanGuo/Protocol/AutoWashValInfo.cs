/*
 * Holds one element of a repeated nested message: a list of StEquipIdCount entries and a one-byte
 * flag, declared for OneBuf under field numbers 1 and 2. NGAckEquipAutoWash, also in this
 * document, carries a list of these in its vecPropVal member.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"AutoWashValInfo")]
    public class AutoWashValInfo : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public AutoWashValInfo() { }

        /// <summary>
        /// The list is created once and has no setter, so code filling this message adds entries to
        /// the existing list instead of assigning a new one.
        /// </summary>
        private readonly List<StEquipIdCount> _vecProperty = new List<StEquipIdCount>();

        [global::OneBuf.ProtoMember(1, Name = @"vecProperty", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<StEquipIdCount> vecProperty
        {
            get { return _vecProperty; }
        }

        /// <summary>
        /// Starts at 0, the same value its DefaultValue attribute names; change both together if
        /// the default ever moves.
        /// </summary>
        private byte _bySaveFlag = default(byte);
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"bySaveFlag", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte bySaveFlag
        {
            get { return _bySaveFlag; }
            set { _bySaveFlag = value; }
        }
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
