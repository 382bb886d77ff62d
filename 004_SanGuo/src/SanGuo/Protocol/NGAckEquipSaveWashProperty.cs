/*
 * Message carrying a 64-bit id, a list of StEquipIdCount entries and a one-byte flag at field
 * numbers 1 to 3. Its members, numbers and formats match NGReqEquipSaveWashProperty in this
 * document, so the two types can hold the same data.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGAckEquipSaveWashProperty")]
    public class NGAckEquipSaveWashProperty : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckEquipSaveWashProperty() { }

        /// <summary>
        /// Optional, with a default of 0. The DefaultValue attribute and the field initializer both
        /// give 0 and should stay equal.
        /// </summary>
        private ulong _qwEquipId = default(ulong);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"qwEquipId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong qwEquipId
        {
            get { return _qwEquipId; }
            set { _qwEquipId = value; }
        }
        private readonly List<StEquipIdCount> _vecPropertyToSave = new List<StEquipIdCount>();

        [global::OneBuf.ProtoMember(2, Name = @"vecPropertyToSave", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<StEquipIdCount> vecPropertyToSave
        {
            get { return _vecPropertyToSave; }
        }

        /// <summary>
        /// A byte holds 0 to 255. The flag starts at 0, matching its DefaultValue attribute.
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
