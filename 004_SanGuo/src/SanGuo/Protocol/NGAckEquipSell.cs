/*
 * Message with a single list of 64-bit unsigned ids at field number 1, marked TwosComplement like
 * the other integer members in this document.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGAckEquipSell")]
    public class NGAckEquipSell : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckEquipSell() { }

        /// <summary>
        /// The list is created with the message and has no setter, so it is filled in place.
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
