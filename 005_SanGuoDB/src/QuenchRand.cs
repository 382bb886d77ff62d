/*
 * Defines a protobuf-net record of five required integers, tags 1 to 5, where Key is an integer,
 * unlike the string Key fields of the other records in this namespace.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [Serializable, ProtoContract(Name = @"QuenchRand")]
    public class QuenchRand : IExtensible
    {
        private int _ID;
        [ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Index;
        [ProtoMember(2, IsRequired = true, Name = @"Index", DataFormat = DataFormat.TwosComplement)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        /// <summary>
        /// Percent is a bare int with no bounds, so values below 0 or above 100 are stored and
        /// serialized as given.
        /// </summary>
        private int _Percent;
        [ProtoMember(3, IsRequired = true, Name = @"Percent", DataFormat = DataFormat.TwosComplement)]
        public int Percent
        {
            get { return _Percent; }
            set { _Percent = value; }
        }
        /// <summary>
        /// Weight, like Percent, is written as a plain varint; a negative weight costs ten bytes
        /// and is not rejected.
        /// </summary>
        private int _Weight;
        [ProtoMember(4, IsRequired = true, Name = @"Weight", DataFormat = DataFormat.TwosComplement)]
        public int Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        private int _Key;
        [ProtoMember(5, IsRequired = true, Name = @"Key", DataFormat = DataFormat.TwosComplement)]
        public int Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
