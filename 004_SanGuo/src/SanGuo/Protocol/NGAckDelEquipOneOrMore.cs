/*
 * Message with one repeated member: a list of 64-bit unsigned ids under field number 1, which
 * starts empty.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGAckDelEquipOneOrMore")]
    public class NGAckDelEquipOneOrMore : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckDelEquipOneOrMore() { }

        /// <summary>
        /// Readonly and getter-only, so the list instance lasts as long as the message and is
        /// filled in place.
        /// </summary>
        private readonly List<ulong> _vecDelEquipList = new List<ulong>();

        [global::OneBuf.ProtoMember(1, Name = @"vecDelEquipList", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public List<ulong> vecDelEquipList
        {
            get { return _vecDelEquipList; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
