/*
 * Message of two optional 32-bit unsigned members at field numbers 1 and 2, both starting at 0 and
 * both marked TwosComplement.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGReqActiveShopping")]
    public class NGReqActiveShopping : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqActiveShopping() { }

        private uint _itemID = default(uint);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"itemID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint itemID
        {
            get { return _itemID; }
            set { _itemID = value; }
        }

        /// <summary>
        /// Independent of itemID. The setters do no cross-checks, so a count of 0 with a nonzero
        /// id, or the reverse, is stored as given.
        /// </summary>
        private uint _itemCount = default(uint);
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"itemCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint itemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; }
        }
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
