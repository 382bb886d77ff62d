/*
 * A reply holding zoneId and version as uints under tags 1 and 2, and a repeated uint list, roles,
 * under tag 3. Both scalars start at 0. The list starts empty and cannot be replaced, only filled.
 */
using OneBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGAckNewZoneRanks")]
    public class NGAckNewZoneRanks : IExtensible
    {
        private IExtension extensionObject;
        
        private uint _zoneId = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(1, IsRequired = false, Name="zoneId", DataFormat=DataFormat.TwosComplement)]
        public uint zoneId
        {
            get { return this._zoneId; }
            set { this._zoneId = value; }
        }
        
        private uint _version = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(2, IsRequired = false, Name="version", DataFormat=DataFormat.TwosComplement)]
        public uint version
        {
            get { return this._version; }
            set { this._version = value; }
        }
        
        /// <summary>
        /// Duplicate ids are kept as they are, and the order is whatever order they were added in.
        /// An empty list and a list that was never sent look the same once an instance exists.
        /// </summary>
        private List<uint> _roles = new List<uint>();
        [ProtoMember(3, Name="roles", DataFormat=DataFormat.TwosComplement)]
        public List<uint> roles
        {
            get { return this._roles; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
