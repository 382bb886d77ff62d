/*
 * Holds four required ints, Id, Star, Quality and Frag, on protobuf-net tags 1 to 4, with no lists
 * and no logic beyond get and set.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, ProtoContract(Name = @"HeroStarRecycle")]
    public class HeroStarRecycle : global::ProtoBuf.IExtensible
    {
        private int _Id;
        [ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private int _Star;
        [ProtoMember(2, IsRequired = true, Name=@"Star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Star
        {
            get { return _Star; }
            set { _Star = value; }
        }

        private int _Quality;
        [ProtoMember(3, IsRequired = true, Name=@"Quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Quality
        {
            get { return _Quality; }
            set { _Quality = value; }
        }
        
        private int _Frag;
        /// <summary>
        /// Frag is stored as given. Zero and negative values are written and read back without any
        /// check, and a negative value costs ten bytes on the wire.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"Frag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Frag
        {
            get { return _Frag; }
            set { _Frag = value; }
        }

        /// <summary>
        /// This field lets a record read from data with extra tags write those tags back unchanged.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
