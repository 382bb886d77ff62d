/*
 * Maps a recycle record onto protobuf-net tags 1 to 4: three required ints and a get-only list of
 * IDCount items that is filled in place when reading.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, ProtoContract(Name = @"HeroRecycle")]
    public class HeroRecycle : global::ProtoBuf.IExtensible
    {
        private int _Id;
        [ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private int _Grade;
        [ProtoMember(2, IsRequired = true, Name=@"Grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Grade
        {
            get { return _Grade; }
            set { _Grade = value; }
        }

        private int _Quality;
        [ProtoMember(3, IsRequired = true, Name=@"Quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Quality
        {
            get { return _Quality; }
            set { _Quality = value; }
        }
        
        private readonly List<IDCount> _Items = new List<IDCount>();
        /// <summary>
        /// Each item becomes a length-delimited sub-message under tag 4, written in list order, and
        /// reading restores that same order. An empty list adds no bytes.
        /// </summary>
        [ProtoMember(4, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> Items
        {
            get { return _Items; }
        }

        /// <summary>
        /// This field stays null unless unknown tags are read or an extension is requested with
        /// createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
