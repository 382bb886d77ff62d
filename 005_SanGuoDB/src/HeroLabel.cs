/*
 * Holds a label record for protobuf-net: two required ints, a list of hero ints and three strings,
 * on tags 1 to 6, with the list filled in place when reading.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, ProtoContract(Name = @"HeroLabel")]
    public class HeroLabel : global::ProtoBuf.IExtensible
    {
        private int _LabelId;
        [ProtoMember(1, IsRequired = true, Name=@"LabelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LabelId
        {
            get { return _LabelId; }
            set { _LabelId = value; }
        }

        private int _Show;
        [ProtoMember(2, IsRequired = true, Name=@"Show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Show
        {
            get { return _Show; }
            set { _Show = value; }
        }
      
        private readonly List<int> _Hero = new List<int>();
        /// <summary>
        /// This list is created once and never reassigned. Reading appends each tag 3 value to it,
        /// so reading into the same instance twice grows the list instead of resetting it. IsPacked
        /// is not set, so every entry carries its own key byte.
        /// </summary>
        [ProtoMember(3, Name=@"Hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> Hero
        {
            get { return _Hero; }
        }

        private string _LabelIcon;
        /// <summary>
        /// LabelIcon, LabelName and Desc stay null until they are assigned or read from data that
        /// contains their tags.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"LabelIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LabelIcon
        {
            get { return _LabelIcon; }
            set { _LabelIcon = value; }
        }

        private string _LabelName;
        [ProtoMember(5, IsRequired = true, Name=@"LabelName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LabelName
        {
            get { return _LabelName; }
            set { _LabelName = value; }
        }

        private string _Desc;
        [ProtoMember(6, IsRequired = true, Name=@"Desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }

        /// <summary>
        /// This field is set lazily by GetExtensionObject, so unknown tags read from the data are
        /// preserved for the next write.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
