/*
 * Holds a skill record for protobuf-net: three ints (SkillID, Cost, Type) and five strings on tags
 * 1 to 8, all marked IsRequired. The strings are kept as opaque text, and ints and strings pass
 * through the properties unchanged. Unknown tags are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, ProtoContract(Name = @"HeroSoul")]
    public class HeroSoul : global::ProtoBuf.IExtensible
    {
        private int _SkillID;
        /// <summary>
        /// SkillID at tag 1 is the only int before the five strings; Cost and Type follow at tags 7
        /// and 8.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"SkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SkillID
        {
            get { return _SkillID; }
            set { _SkillID = value; }
        }

        private string _SkillName;
        [ProtoMember(2, IsRequired = true, Name=@"SkillName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SkillName
        {
            get { return _SkillName; }
            set { _SkillName = value; }
        }

        private string _SkillDesc;
        [ProtoMember(3, IsRequired = true, Name=@"SkillDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SkillDesc
        {
            get { return _SkillDesc; }
            set { _SkillDesc = value; }
        }

        private string _Desc;
        [ProtoMember(4, IsRequired = true, Name=@"Desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }

        private string _SkillIcon;
        [ProtoMember(5, IsRequired = true, Name=@"SkillIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SkillIcon
        {
            get { return _SkillIcon; }
            set { _SkillIcon = value; }
        }

        private string _ShowTime;
        /// <summary>
        /// ShowTime is text, not a number. Whatever format it holds is passed through byte for
        /// byte, and this class never parses it.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name=@"ShowTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ShowTime
        {
            get { return _ShowTime; }
            set { _ShowTime = value; }
        }

        private int _Cost;
        /// <summary>
        /// Cost here is a single int, unlike the IDCount lists named Cost in HeroGift and HeroStar.
        /// The names match, but the wire types differ: a varint here and length-delimited
        /// sub-messages there.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name=@"Cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }

        private int _Type;
        [ProtoMember(8, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
      
        /// <summary>
        /// This field is created only on demand by GetExtensionObject, so a record read without
        /// unknown tags carries no extension object.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
