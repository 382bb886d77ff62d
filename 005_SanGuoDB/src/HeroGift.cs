/*
 * Holds one hero gift record as a protobuf-net contract: eighteen int fields and three lists, each
 * bound to a fixed wire tag from 1 to 21. Serializer calls find each property through its
 * ProtoMember attribute, so the wire layout depends on the tag numbers, not on member names or
 * declaration order. Every scalar is marked IsRequired, so protobuf-net writes it even when it
 * holds zero. The lists are get-only and are filled in place while reading. Tags that this
 * contract does not know are kept in the extension object and written back out on the next
 * serialize.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, ProtoContract(Name = @"HeroGift")]
    public class HeroGift : global::ProtoBuf.IExtensible
    {
        private int _GiftID;
        /// <summary>
        /// Tag 1 is written as a varint of the two's-complement value. A value from 0 to 127 costs
        /// one byte after the key, but any negative value is sign-extended and takes ten bytes.
        /// Fields are matched by tag, so renumbering a tag breaks reading of data that was written
        /// earlier.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"GiftID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GiftID
        {
            get { return _GiftID; }
            set { _GiftID = value; }
        }

        private int _NextID;
        [ProtoMember(2, IsRequired = true, Name=@"NextID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NextID
        {
            get { return _NextID; }
            set { _NextID = value; }
        }

        private int _GiftLv;
        [ProtoMember(3, IsRequired = true, Name=@"GiftLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GiftLv
        {
            get { return _GiftLv; }
            set { _GiftLv = value; }
        }

        private int _HpBase;
        /// <summary>
        /// Tags 4 through 8 hold five base ints with the same encoding. Because of IsRequired, each
        /// costs at least two bytes (one key byte and one value byte) even when it is zero, so
        /// together they take at least ten bytes.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"HpBase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HpBase
        {
            get { return _HpBase; }
            set { _HpBase = value; }
        }

        private int _PatkBase;
        [ProtoMember(5, IsRequired = true, Name=@"PatkBase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PatkBase
        {
            get { return _PatkBase; }
            set { _PatkBase = value; }
        }

        private int _MatkBase;
        [ProtoMember(6, IsRequired = true, Name=@"MatkBase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MatkBase
        {
            get { return _MatkBase; }
            set { _MatkBase = value; }
        }

        private int _PdefBase;
        [ProtoMember(7, IsRequired = true, Name=@"PdefBase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PdefBase
        {
            get { return _PdefBase; }
            set { _PdefBase = value; }
        }

        private int _MdefBase;
        [ProtoMember(8, IsRequired = true, Name=@"MdefBase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MdefBase
        {
            get { return _MdefBase; }
            set { _MdefBase = value; }
        }
      
        private int _SkillID;
        /// <summary>
        /// Tags 9 through 13 hold five skill ids as plain ints. This class does not check that any
        /// of them refers to anything, so any int, including zero or a negative value, round-trips
        /// unchanged.
        /// </summary>
        [ProtoMember(9, IsRequired = true, Name=@"SkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SkillID
        {
            get { return _SkillID; }
            set { _SkillID = value; }
        }

        private int _AngerSkillID;
        [ProtoMember(10, IsRequired = true, Name=@"AngerSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AngerSkillID
        {
            get { return _AngerSkillID; }
            set { _AngerSkillID = value; }
        }

        private int _GiftSkillID;
        [ProtoMember(11, IsRequired = true, Name=@"GiftSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GiftSkillID
        {
            get { return _GiftSkillID; }
            set { _GiftSkillID = value; }
        }

        private int _StartSkillID;
        [ProtoMember(12, IsRequired = true, Name=@"StartSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StartSkillID
        {
            get { return _StartSkillID; }
            set { _StartSkillID = value; }
        }

        private int _DieSkillID;
        [ProtoMember(13, IsRequired = true, Name=@"DieSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DieSkillID
        {
            get { return _DieSkillID; }
            set { _DieSkillID = value; }
        }

        /// <summary>
        /// This list is created at construction and never replaced, so the property is never null
        /// and protobuf-net appends decoded values to it. Reading into an instance that already
        /// holds items therefore adds to them rather than replacing them. IsPacked is not set, so
        /// each element carries its own one-byte tag 14 key: the three ids 5, 7 and 9 take six
        /// bytes.
        /// </summary>
        private readonly List<int> _GiftPropId = new List<int>();
        [ProtoMember(14, Name=@"GiftPropId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> GiftPropId
        {
            get { return _GiftPropId; }
        }

        private int _GiftLvLimit;
        [ProtoMember(15, IsRequired = true, Name=@"GiftLvLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GiftLvLimit
        {
            get { return _GiftLvLimit; }
            set { _GiftLvLimit = value; }
        }

        private readonly List<IDCount> _GiftItem = new List<IDCount>();
        /// <summary>
        /// Each IDCount entry is written as its own length-delimited sub-message under tag 16. Tags
        /// of 16 and above need a two-byte key, so each entry costs two key bytes, a length prefix
        /// and its body. An empty list writes nothing and reads back as an empty list, never null.
        /// </summary>
        [ProtoMember(16, Name=@"GiftItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> GiftItem
        {
            get { return _GiftItem; }
        }

        private int _NeedStar;
        /// <summary>
        /// NeedStar, Command, Power and IQ, at tags 17 to 20, use the same required int encoding.
        /// Each one takes a two-byte key because its tag is above 15.
        /// </summary>
        [ProtoMember(17, IsRequired = true, Name=@"NeedStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NeedStar
        {
            get { return _NeedStar; }
            set { _NeedStar = value; }
        }

        private int _Command;
        [ProtoMember(18, IsRequired = true, Name=@"Command", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Command
        {
            get { return _Command; }
            set { _Command = value; }
        }

        private int _Power;
        [ProtoMember(19, IsRequired = true, Name=@"Power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Power
        {
            get { return _Power; }
            set { _Power = value; }
        }
        
        private int _IQ;
        [ProtoMember(20, IsRequired = true, Name=@"IQ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IQ
        {
            get { return _IQ; }
            set { _IQ = value; }
        }

        private readonly List<IDCount> _Cost = new List<IDCount>();
        /// <summary>
        /// Cost at tag 21 is a second IDCount list, kept apart from GiftItem. This class never
        /// merges the two or checks one against the other.
        /// </summary>
        [ProtoMember(21, Name=@"Cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> Cost
        {
            get { return _Cost; }
        }

        /// <summary>
        /// This field starts null. Extensible.GetExtensionObject creates the object only when
        /// createIfMissing is true, which protobuf-net asks for when it meets an unknown tag. The
        /// field is passed by ref so the helper can store the new object here.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
