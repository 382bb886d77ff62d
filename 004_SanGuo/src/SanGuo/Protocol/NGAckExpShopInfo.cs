/*
 * Carries an optional curExp value under tag 1 and a repeated list of NGTExpShopItem entries under
 * tag 2. curExp defaults to zero. The item list is created once and exposed without a setter, so
 * it starts empty and is filled in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {

    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckExpShopInfo")]
    public class NGAckExpShopInfo : global::OneBuf.IExtensible
    {
        private uint _curExp = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"curExp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint curExp
        {
            get { return _curExp; }
            set { _curExp = value; }
        }
        /// <summary>
        /// Each element is a nested NGTExpShopItem message written in the default format. Because
        /// the field is readonly, itemList can never be swapped for null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NGTExpShopItem> _itemList = new global::System.Collections.Generic.List<NGTExpShopItem>();
        [global::OneBuf.ProtoMemberAttribute(2, Name=@"itemList", DataFormat = global::OneBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NGTExpShopItem> itemList
        {
            get { return _itemList; }
        }

        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
