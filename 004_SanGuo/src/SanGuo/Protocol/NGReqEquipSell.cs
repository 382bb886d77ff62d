/*
 * Message with one list of 64-bit unsigned ids at field number 1, matching NGAckEquipSell in this
 * document member for member.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGReqEquipSell")]
    public class NGReqEquipSell : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqEquipSell() { }

        /// <summary>
        /// Readonly and without a setter, so the single list made at construction is filled in
        /// place.
        /// </summary>
        private readonly List<ulong> _vecEquipId = new List<ulong>();

        [global::OneBuf.ProtoMember(1, Name = @"vecEquipId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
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
