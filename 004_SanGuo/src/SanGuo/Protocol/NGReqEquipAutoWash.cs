/*
 * Message carrying a 64-bit id, a list of StEquipIdCount entries, a 32-bit unsigned count and a
 * byte at field numbers 1 to 4. The list sits between the scalars in the numbering, so field
 * numbers do not follow member kind. All scalars start at 0, and the list starts empty.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGReqEquipAutoWash")]
    public class NGReqEquipAutoWash : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqEquipAutoWash() { }

        private ulong _qwEquipId = default(ulong);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"qwEquipId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong qwEquipId
        {
            get { return _qwEquipId; }
            set { _qwEquipId = value; }
        }
        /// <summary>
        /// Readonly and getter-only. Entries are added to this one list, which is never swapped for
        /// another.
        /// </summary>
        private readonly List<StEquipIdCount> _vecSaveFlag = new List<StEquipIdCount>();

        [global::OneBuf.ProtoMember(2, Name = @"vecSaveFlag", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<StEquipIdCount> vecSaveFlag
        {
            get { return _vecSaveFlag; }
        }

        /// <summary>
        /// Nothing here ties dwCount to the number of entries in vecSaveFlag. An instance may hold
        /// 3 here and no entries in the list, or the reverse.
        /// </summary>
        private uint _dwCount = default(uint);
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"dwCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCount
        {
            get { return _dwCount; }
            set { _dwCount = value; }
        }

        /// <summary>
        /// A byte member with DataFormat.Default. It spans 0 to 255 and starts at 0, as its
        /// DefaultValue attribute states.
        /// </summary>
        private byte _byWashType = default(byte);
        [global::OneBuf.ProtoMember(4, IsRequired = false, Name = @"byWashType", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byWashType
        {
            get { return _byWashType; }
            set { _byWashType = value; }
        }
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
