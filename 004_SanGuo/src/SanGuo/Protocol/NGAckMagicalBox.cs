/*
 * Message holding two optional bytes and a list of NGTMagicalBoxIdCount entries at field numbers 1
 * to 3. Fields 1 and 2 have the same names, numbers and formats as NGReqMagicalBox in this
 * document, and field 3 adds the nested id and count pairs.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGAckMagicalBox")]
    public class NGAckMagicalBox : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckMagicalBox() { }

        /// <summary>
        /// The bytes here use DataFormat.Default, while the uint members inside
        /// NGTMagicalBoxIdCount use TwosComplement. A new member should follow the format of the
        /// other members of its type.
        /// </summary>
        private byte _type = default(byte);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte type
        {
            get { return _type; }
            set { _type = value; }
        }

        private byte _useItem = default(byte);
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"useItem", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte useItem
        {
            get { return _useItem; }
            set { _useItem = value; }
        }
        /// <summary>
        /// Starts empty and is filled in place, because the property has no setter.
        /// </summary>
        private readonly List<NGTMagicalBoxIdCount> _vecItemInfo = new List<NGTMagicalBoxIdCount>();

        [global::OneBuf.ProtoMember(3, Name = @"vecItemInfo", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<NGTMagicalBoxIdCount> vecItemInfo
        {
            get { return _vecItemInfo; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
