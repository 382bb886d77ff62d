/*
 * Nested message holding one id and one count, both optional 32-bit unsigned values at field
 * numbers 1 and 2. NGAckMagicalBox in this document keeps a list of these in vecItemInfo.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGTMagicalBoxIdCount")]
    public class NGTMagicalBoxIdCount : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGTMagicalBoxIdCount() { }

        private uint _id = default(uint);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Starts at 0 like id. A pair with a count of 0 is still a valid instance, because nothing
        /// here rejects it.
        /// </summary>
        private uint _count = default(uint);
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
