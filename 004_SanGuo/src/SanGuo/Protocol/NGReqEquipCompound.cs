/*
 * Message with one list of 64-bit unsigned ids at field number 1. NGAckEquipCompound in this
 * document uses the same member name at field number 3.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGReqEquipCompound")]
    public class NGReqEquipCompound : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqEquipCompound() { }

        /// <summary>
        /// Created with the message and never replaced, so ids are added to it in place.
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
