/*
 * Message with three members: a 32-bit unsigned result value at field 1, a list of StEquipIdCount
 * entries at field 2 and a list of 64-bit ids at field 3. The two lists are independent, and
 * nothing here ties their lengths together.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGAckEquipCompound")]
    public class NGAckEquipCompound : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckEquipCompound() { }

        /// <summary>
        /// Starts at 0, the same value named in the DefaultValue attribute; keep the two equal if
        /// either changes.
        /// </summary>
        private uint _dwCompoundResult = default(uint);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"dwCompoundResult", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCompoundResult
        {
            get { return _dwCompoundResult; }
            set { _dwCompoundResult = value; }
        }
        private readonly List<StEquipIdCount> _vecItemId = new List<StEquipIdCount>();

        [global::OneBuf.ProtoMember(2, Name = @"vecItemId", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<StEquipIdCount> vecItemId
        {
            get { return _vecItemId; }
        }
        /// <summary>
        /// Like the other list, it is created with the message and only filled in place.
        /// </summary>
        private readonly List<ulong> _vecEquipId = new List<ulong>();

        [global::OneBuf.ProtoMember(3, Name = @"vecEquipId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public List<ulong> vecEquipId
        {
            get { return _vecEquipId; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
