/*
 * One entry in the item list of NGAckExpShopInfo. It pairs a shopitemid under tag 1 with a
 * hadbuycount under tag 2, and both default to zero.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTExpShopItem")]
    public class NGTExpShopItem : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Zero is the default value, so an unset id reads as 0.
        /// </summary>
        private uint _shopitemid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"shopitemid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint shopitemid
        {
            get { return _shopitemid; }
            set { _shopitemid = value; }
        }
        /// <summary>
        /// Unsigned, so it cannot go negative. The class places no upper limit on it beyond the
        /// uint range.
        /// </summary>
        private uint _hadbuycount = default(uint);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"hadbuycount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hadbuycount
        {
            get { return _hadbuycount; }
            set { _hadbuycount = value; }
        }
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
