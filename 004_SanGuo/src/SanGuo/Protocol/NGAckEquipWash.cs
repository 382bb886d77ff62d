/*
 * Message that bundles a 64-bit id, a 32-bit unsigned value and a list of StEquipIdCount entries
 * at field numbers 1 to 3. Both scalars are optional and default to 0, and the list starts empty.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGAckEquipWash")]
    public class NGAckEquipWash : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckEquipWash() { }

        private ulong _qwEquipId = default(ulong);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"qwEquipId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong qwEquipId
        {
            get { return _qwEquipId; }
            set { _qwEquipId = value; }
        }

        /// <summary>
        /// A uint, so it spans 0 to 4294967295. The DefaultValue attribute names 0, the same value
        /// the field starts with.
        /// </summary>
        private uint _dwWashType = default(uint);
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"dwWashType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwWashType
        {
            get { return _dwWashType; }
            set { _dwWashType = value; }
        }
        /// <summary>
        /// Readonly and getter-only, so each instance keeps one list for its whole life and entries
        /// are added to it.
        /// </summary>
        private readonly List<StEquipIdCount> _vecProperty = new List<StEquipIdCount>();

        [global::OneBuf.ProtoMember(3, Name = @"vecProperty", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<StEquipIdCount> vecProperty
        {
            get { return _vecProperty; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
