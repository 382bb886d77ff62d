/*
 * Holds a star record for protobuf-net: ID, HeroID and Star ints, five growth ints and two IDCount
 * lists, on tags 1 to 10. The class only stores values and hands them to the serializer and
 * computes nothing from them. Both lists are readonly and are filled in place when reading, and
 * unknown tags are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, ProtoContract(Name = @"HeroStar")]
    public class HeroStar : global::ProtoBuf.IExtensible
    {
        private int _ID;
        [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _HeroID;
        [ProtoMember(2, IsRequired = true, Name=@"HeroID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HeroID
        {
            get { return _HeroID; }
            set { _HeroID = value; }
        }

        private int _Star;
        [ProtoMember(3, IsRequired = true, Name=@"Star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Star
        {
            get { return _Star; }
            set { _Star = value; }
        }

        private readonly List<IDCount> _GiftItemClient = new List<IDCount>();
        /// <summary>
        /// GiftItemClient at tag 4 is written before the growth ints because protobuf-net writes
        /// members in tag order, whatever their kind.
        /// </summary>
        [ProtoMember(4, Name=@"GiftItemClient", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> GiftItemClient
        {
            get { return _GiftItemClient; }
        }

        private int _HpGrowth;
        /// <summary>
        /// The growth values at tags 5 to 9 are each a required int, so a record always spends at
        /// least ten bytes on them even when all five are zero.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name=@"HpGrowth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HpGrowth
        {
            get { return _HpGrowth; }
            set { _HpGrowth = value; }
        }

        private int _PatkGrowth;
        [ProtoMember(6, IsRequired = true, Name=@"PatkGrowth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PatkGrowth
        {
            get { return _PatkGrowth; }
            set { _PatkGrowth = value; }
        }

        private int _MatkGrowth;
        [ProtoMember(7, IsRequired = true, Name=@"MatkGrowth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MatkGrowth
        {
            get { return _MatkGrowth; }
            set { _MatkGrowth = value; }
        }

        private int _PdefGrowth;
        [ProtoMember(8, IsRequired = true, Name=@"PdefGrowth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PdefGrowth
        {
            get { return _PdefGrowth; }
            set { _PdefGrowth = value; }
        }

        private int _MdefGrowth;
        [ProtoMember(9, IsRequired = true, Name=@"MdefGrowth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MdefGrowth
        {
            get { return _MdefGrowth; }
            set { _MdefGrowth = value; }
        }

        private readonly List<IDCount> _Cost = new List<IDCount>();
        /// <summary>
        /// Cost at tag 10 is the second list, and its key fits in one byte. An entry whose
        /// sub-message is n bytes long, with n under 128, costs n + 2 bytes.
        /// </summary>
        [ProtoMember(10, Name=@"Cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> Cost
        {
            get { return _Cost; }
        }

        /// <summary>
        /// This field keeps unknown tags that were read, so they can be written back out with the
        /// record.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
