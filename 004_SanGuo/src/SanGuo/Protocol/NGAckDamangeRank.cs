/*
 * Describes a paged set of damage ranking entries. pageindex (tag 1) and maxcount (tag 2) are
 * optional unsigned values that default to zero. Tag 3 holds a repeated list of TDamageRank
 * records. That list is readonly and created along with the object, so getstarrank is never null
 * and a fresh message starts with zero entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {

    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckDamangeRank")]
    public class NGAckDamangeRank : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Zero is both the declared default and a normal value, so an unset pageindex and page 0
        /// read the same.
        /// </summary>
        private uint _pageindex = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pageindex", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pageindex
        {
            get { return _pageindex; }
            set { _pageindex = value; }
        }
        private uint _maxcount = default(uint);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"maxcount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint maxcount
        {
            get { return _maxcount; }
            set { _maxcount = value; }
        }
        /// <summary>
        /// There is no setter, so callers add to or clear this list in place rather than replacing
        /// it. A List keeps insertion order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TDamageRank> _getstarrank = new global::System.Collections.Generic.List<TDamageRank>();
        [global::OneBuf.ProtoMemberAttribute(3, Name=@"getstarrank", DataFormat = global::OneBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TDamageRank> getstarrank
        {
            get { return _getstarrank; }
        }

        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
