/*
 * Message of a 64-bit id, a list of StEquipIdCount entries and a flag byte at field numbers 1 to
 * 3, matching NGAckEquipSaveWashProperty member for member. AutoWashValInfo in this document also
 * pairs the same list type with a bySaveFlag byte.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGReqEquipSaveWashProperty")]
    public class NGReqEquipSaveWashProperty : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqEquipSaveWashProperty() { }

        private ulong _qwEquipId = default(ulong);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"qwEquipId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong qwEquipId
        {
            get { return _qwEquipId; }
            set { _qwEquipId = value; }
        }
        /// <summary>
        /// Created with the message and getter-only, so entries are added to this instance instead
        /// of replacing it.
        /// </summary>
        private readonly List<StEquipIdCount> _vecPropertyToSave = new List<StEquipIdCount>();

        [global::OneBuf.ProtoMember(2, Name = @"vecPropertyToSave", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<StEquipIdCount> vecPropertyToSave
        {
            get { return _vecPropertyToSave; }
        }

        /// <summary>
        /// Starts at 0, as its DefaultValue attribute states. Any byte from 0 to 255 is stored
        /// without a check.
        /// </summary>
        private byte _bySaveFlag = default(byte);
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"bySaveFlag", DataFormat = global::OneBuf.DataFormat.Default)]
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
