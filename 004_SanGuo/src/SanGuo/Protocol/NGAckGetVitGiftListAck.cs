/*
 * A reply made of a byte flag, daygift, under tag 1 and a repeated list of NGTGift entries under
 * tag 2. The byte starts at 0 to match its DefaultValue, and the list starts empty and is never
 * null.
 */
using OneBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGAckGetVitGiftListAck")]
    public class NGAckGetVitGiftListAck : IExtensible
    {
        private IExtension extensionObject;
        
        private byte _daygift = default(byte);
        [DefaultValue((byte) 0)]
        [ProtoMember(1, IsRequired = false, Name="daygift", DataFormat=DataFormat.Default)]
        public byte daygift
        {
            get { return this._daygift; }
            set { this._daygift = value; }
        }
        
        /// <summary>
        /// Despite the name, this holds the NGTGift items themselves and not a count. Read the
        /// number of items from len.Count.
        /// </summary>
        private List<NGTGift> _len = new List<NGTGift>();
        [ProtoMember(2, Name="len", DataFormat=DataFormat.Default)]
        public List<NGTGift> len
        {
            get { return this._len; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
