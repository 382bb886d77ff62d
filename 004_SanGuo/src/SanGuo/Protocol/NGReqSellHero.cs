/*
 * A request holding a repeated uint list, heroid, under tag 1, which starts empty.
 */
using OneBuf;
using System;
using System.Collections.Generic;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGReqSellHero")]
    public class NGReqSellHero : IExtensible
    {
        private IExtension extensionObject;
        
        /// <summary>
        /// There is no setter, so ids are added to this list. Duplicates and order are kept as they
        /// are added.
        /// </summary>
        private List<uint> _heroid = new List<uint>();
        [ProtoMember(1, Name="heroid", DataFormat=DataFormat.TwosComplement)]
        public List<uint> heroid
        {
            get { return this._heroid; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
