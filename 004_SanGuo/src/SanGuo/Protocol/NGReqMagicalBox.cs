/*
 * Message of two optional bytes at field numbers 1 and 2, both defaulting to 0. NGAckMagicalBox
 * repeats them and adds a list at field 3.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGReqMagicalBox")]
    public class NGReqMagicalBox : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGReqMagicalBox() { }

        private byte _type = default(byte);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// The byte members use DataFormat.Default and span 0 to 255. The setter stores any value
        /// without checking it.
        /// </summary>
        private byte _useItem = default(byte);
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"useItem", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte useItem
        {
            get { return _useItem; }
            set { _useItem = value; }
        }
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
