/*
 * Defines a protobuf-net record of one required integer and three required strings, tags 1 to 4,
 * with a nested EnumKeys enum of seven members. Both Key and Value are strings, so any typed
 * reading of Value is done by the caller; the record itself performs no conversion.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [Serializable, ProtoContract(Name = @"PromotionsBase")]
    public class PromotionsBase : IExtensible
    {
        private int _ID;
        [ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Key;
        [ProtoMember(2, IsRequired = true, Name = @"Key", DataFormat = DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private string _Value;
        [ProtoMember(3, IsRequired = true, Name = @"Value", DataFormat = DataFormat.Default)]
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        private string _Des;
        [ProtoMember(4, IsRequired = true, Name = @"Des", DataFormat = DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [ProtoContract(Name = @"EnumKeys")]
        public enum EnumKeys
        {
            
            /// <summary>
            /// Members run 1 to 7, but the OPENTIME and CLOSETIME suffixes count down, so OPENTIME3
            /// is 2 and OPENTIME1 is 4; code that sorts by value meets suffix 3 before suffix 1.
            /// </summary>
            [ProtoEnum(Name = @"PROMOTIONSBASE_TALLYTIME", Value = 1)]
            PROMOTIONSBASE_TALLYTIME = 1,
            
            [ProtoEnum(Name = @"PROMOTIONSBASE_OPENTIME3", Value = 2)]
            PROMOTIONSBASE_OPENTIME3 = 2,
            
            [ProtoEnum(Name = @"PROMOTIONSBASE_OPENTIME2", Value = 3)]
            PROMOTIONSBASE_OPENTIME2 = 3,
            
            [ProtoEnum(Name = @"PROMOTIONSBASE_OPENTIME1", Value = 4)]
            PROMOTIONSBASE_OPENTIME1 = 4,
            
            [ProtoEnum(Name = @"PROMOTIONSBASE_CLOSETIME3", Value = 5)]
            PROMOTIONSBASE_CLOSETIME3 = 5,
            
            [ProtoEnum(Name = @"PROMOTIONSBASE_CLOSETIME2", Value = 6)]
            PROMOTIONSBASE_CLOSETIME2 = 6,
            
            /// <summary>
            /// The highest value is 7; no member has value 0 or anything above 7.
            /// </summary>
            [ProtoEnum(Name = @"PROMOTIONSBASE_CLOSETIME1", Value = 7)]
            PROMOTIONSBASE_CLOSETIME1 = 7
        }
    }
}
