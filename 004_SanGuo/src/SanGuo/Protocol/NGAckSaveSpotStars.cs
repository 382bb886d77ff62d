/*
 * Carries a bossid under tag 1, an oribosshp value under tag 2 and a repeated list of IdCount
 * entries under tag 3. The two numeric fields are optional and default to zero. The items list
 * starts empty, has no setter and is filled in place. Its fields differ from those of
 * NGReqSaveSpotStars, which carries spotid and stars.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {

    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckSaveSpotStars")]
    public class NGAckSaveSpotStars : global::OneBuf.IExtensible
    {
        private uint _bossid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"bossid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint bossid
        {
            get { return _bossid; }
            set { _bossid = value; }
        }
        /// <summary>
        /// Unsigned, so it ranges from 0 to 4294967295. A value of zero equals the declared
        /// default.
        /// </summary>
        private uint _oribosshp = default(uint);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"oribosshp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint oribosshp
        {
            get { return _oribosshp; }
            set { _oribosshp = value; }
        }
        /// <summary>
        /// Each element is an IdCount message. The list is readonly, so items is never null and
        /// stays empty when nothing has been added.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IdCount> _items = new global::System.Collections.Generic.List<IdCount>();
        [global::OneBuf.ProtoMemberAttribute(3, Name=@"items", DataFormat = global::OneBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IdCount> items
        {
            get { return _items; }
        }

        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
