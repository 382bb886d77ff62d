/*
 * Defines a protobuf-net message with an int ID and two repeated lists: IDCount entries under tag
 * 2 and ints under tag 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TalentDraw")]
    public partial class TalentDraw : global::ProtoBuf.IExtensible
    {
        private int _ID;
        private readonly global::System.Collections.Generic.List<IDCount> _DropBoxID = new global::System.Collections.Generic.List<IDCount>();
        /// <summary>
        /// The two lists are read and written independently. Nothing in this class keeps their
        /// lengths equal or pairs their entries by index.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _DropChance = new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name=@"DropBoxID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> DropBoxID
        {
            get { return _DropBoxID; }
        }

        /// <summary>
        /// IsPacked is not set, so each int is written as its own tagged varint. A list of n values
        /// therefore writes n tags plus n values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"DropChance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> DropChance
        {
            get { return _DropChance; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
