/*
 * Holds one Gem record as a protobuf-net message: six required int fields on tags 1 to 6 and a
 * repeated int list on tag 7. The tag numbers, not the property names, decide where each value
 * sits on the wire. The extension slot keeps any tags this class does not declare.
 */
using System;
using System.Collections.Generic;
namespace SanGuo.DB
{
    /// <summary>
    /// Gems.csv
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Gem")]
    public class Gem : global::ProtoBuf.IExtensible
    {
        private int _ID;
        /// <summary>
        /// Tag 1 uses the varint wire type, so ID = 5 writes 08 05. IsRequired makes protobuf-net
        /// write the field even when it is 0. TwosComplement is plain varint, so a negative value
        /// such as -1 takes ten bytes rather than the single byte ZigZag would use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _PropID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "PropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PropID
        {
            get { return _PropID; }
            set { _PropID = value; }
        }
        private int _PropValue;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "PropValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PropValue
        {
            get { return _PropValue; }
            set { _PropValue = value; }
        }
        private int _H;
        /// <summary>
        /// H and S stay on tags 5 and 6. Renumbering any tag here makes data written under the old
        /// numbers decode into the wrong property or be dropped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "H", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int H
        {
            get { return _H; }
            set { _H = value; }
        }
        private int _S;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "S", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int S
        {
            get { return _S; }
            set { _S = value; }
        }
        /// <summary>
        /// The list is created once and has no setter, so protobuf-net appends decoded items to
        /// this instance. It writes them unpacked: {3, 7} becomes 38 03 38 07, and an empty list
        /// writes nothing.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _UseJob = new System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(7, Name = "UseJob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> UseJob
        {
            get { return _UseJob; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
