/*
 * Defines a protobuf-net record holding three required integers and a repeated integer list under
 * tags 1 to 4; it has no logic of its own, and a serializer fills or reads it through the
 * properties and the extension storage.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    [Serializable, ProtoContract(Name = @"PeakArenaMatch")]
    public class PeakArenaMatch : IExtensible
    {
        private int _ID;
        [ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Divisiontype;
        [ProtoMember(2, IsRequired = true, Name = @"Divisiontype", DataFormat = DataFormat.TwosComplement)]
        public int Divisiontype
        {
            get { return _Divisiontype; }
            set { _Divisiontype = value; }
        }
        private int _Rank;
        [ProtoMember(3, IsRequired = true, Name = @"Rank", DataFormat = DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }
        /// <summary>
        /// Getter-only and readonly, so deserialization appends into this same list rather than
        /// replacing it; an empty list emits nothing for tag 4.
        /// </summary>
        private readonly List<int> _Hide = new List<int>();
        [ProtoMember(4, Name = @"Hide", DataFormat = DataFormat.TwosComplement)]
        public List<int> Hide
        {
            get { return _Hide; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
