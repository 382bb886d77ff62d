/*
 * Defines a protobuf-net record of five required integers, tags 1 to 5. PropWeight and
 * PropTopValue are plain ints with no range checks, so a zero or negative value passes through
 * serialization unchanged, and any code that sums or divides by them must handle that itself.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [Serializable, ProtoContract(Name = @"QuenchProp")]
    public class QuenchProp : IExtensible
    {
        private int _ID;
        [ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Index and ID are independent fields; this class does not make the pair unique, so
        /// duplicates across records are possible.
        /// </summary>
        private int _Index;
        [ProtoMember(2, IsRequired = true, Name = @"Index", DataFormat = DataFormat.TwosComplement)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        private int _PropID;
        [ProtoMember(3, IsRequired = true, Name = @"PropID", DataFormat = DataFormat.TwosComplement)]
        public int PropID
        {
            get { return _PropID; }
            set { _PropID = value; }
        }
        private int _PropTopValue;
        [ProtoMember(4, IsRequired = true, Name = @"PropTopValue", DataFormat = DataFormat.TwosComplement)]
        public int PropTopValue
        {
            get { return _PropTopValue; }
            set { _PropTopValue = value; }
        }
        private int _PropWeight;
        [ProtoMember(5, IsRequired = true, Name = @"PropWeight", DataFormat = DataFormat.TwosComplement)]
        public int PropWeight
        {
            get { return _PropWeight; }
            set { _PropWeight = value; }
        }

        /// <summary>
        /// Holds fields with undeclared tags so a read-then-write keeps them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
