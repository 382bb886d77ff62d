/*
 * A request holding a repeated list, len, of NGAckShopItems under tag 1.
 */
using OneBuf;
using System;
using System.Collections.Generic;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGReqSellItem")]
    public class NGReqSellItem : IExtensible
    {
        private IExtension extensionObject;
        
        /// <summary>
        /// The list is created with the instance and has no setter, so it is never null. Add items
        /// to it; do not replace it.
        /// </summary>
        private List<NGAckShopItems> _len = new List<NGAckShopItems>();
        [ProtoMember(1, Name="len", DataFormat=DataFormat.Default)]
        public List<NGAckShopItems> len
        {
            get { return this._len; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
