/*
 * Carries a skin record through protobuf-net: four required ints on tags 1 to 4, the IDCount list
 * Price on tag 5, a Marker int on tag 6 and a second IDCount list, ItemPrice, on tag 7. Both lists
 * are readonly, so callers fill them with Add rather than assigning new lists. The two lists are
 * independent, and the class itself does no other work.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, ProtoContract(Name = @"HeroSkin")]
    public class HeroSkin : global::ProtoBuf.IExtensible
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

        private int _SkinHeroID;
        [ProtoMember(3, IsRequired = true, Name=@"SkinHeroID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SkinHeroID
        {
            get { return _SkinHeroID; }
            set { _SkinHeroID = value; }
        }

        private int _Time;
        /// <summary>
        /// Time is a plain int whose unit is not fixed by this class. A zero is still written
        /// because of IsRequired.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        private readonly List<IDCount> _Price = new List<IDCount>();
        /// <summary>
        /// Price at tag 5 and ItemPrice at tag 7 use the same encoding. If their tag numbers were
        /// swapped, data written earlier would load into the wrong list without any error.
        /// </summary>
        [ProtoMember(5, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> Price
        {
            get { return _Price; }
        }

        private int _Marker;
        /// <summary>
        /// Marker sits between the two lists in tag order, so the output holds Price, then Marker,
        /// then ItemPrice.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name=@"Marker", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Marker
        {
            get { return _Marker; }
            set { _Marker = value; }
        }
        
        private readonly List<IDCount> _ItemPrice = new List<IDCount>();
        [ProtoMember(7, Name=@"ItemPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> ItemPrice
        {
            get { return _ItemPrice; }
        }

        /// <summary>
        /// This field holds unknown tags met while reading, so they are written back out with the
        /// record.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
