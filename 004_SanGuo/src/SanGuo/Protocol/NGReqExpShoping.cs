/*
 * Names an item by unItemID under tag 1 and gives a count under tag 2. Both are optional unsigned
 * values that default to zero.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqExpShoping")]
    public class NGReqExpShoping : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Holds a plain id. NGTExpShopItem identifies its entries by a separate shopitemid field.
        /// </summary>
        private uint _unItemID = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"unItemID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint unItemID
        {
            get { return _unItemID; }
            set { _unItemID = value; }
        }
        /// <summary>
        /// Being unsigned, it cannot hold a negative count. Zero is the default, and this class
        /// does not reject it.
        /// </summary>
        private uint _count = default(uint);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
