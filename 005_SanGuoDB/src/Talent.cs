/*
 * Holds one talent record for protobuf-net: four required int fields (ID, TalentID, TalentLv and
 * TalentExp) and two repeated lists of IDCount entries under tags 5 and 6. The lists are created
 * with the object and exposed without setters, so reading data fills them in place.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Talent")]
    public partial class Talent : global::ProtoBuf.IExtensible
    {
        private int _ID;
        private int _TalentID;
        private int _TalentLv;
        private int _TalentExp;
        /// <summary>
        /// Readonly and built up front, so the property never returns null. protobuf-net adds each
        /// decoded TalentProp element to this same list, which means deserializing into an already
        /// filled instance appends rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IDCount> _TalentProp = new global::System.Collections.Generic.List<IDCount>();
        private readonly global::System.Collections.Generic.List<IDCount> _Return = new global::System.Collections.Generic.List<IDCount>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TalentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TalentID
        {
            get { return _TalentID; }
            set { _TalentID = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TalentLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TalentLv
        {
            get { return _TalentLv; }
            set { _TalentLv = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TalentExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TalentExp
        {
            get { return _TalentExp; }
            set { _TalentExp = value; }
        }

        /// <summary>
        /// This field is neither required nor packed. An empty list writes nothing, and each
        /// element is written as its own tagged, length-prefixed sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"TalentProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> TalentProp
        {
            get { return _TalentProp; }
        }

        /// <summary>
        /// Tag 6 is separate from tag 5, so entries written to Return are never read back into
        /// TalentProp even though both lists hold IDCount.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"Return", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> Return
        {
            get { return _Return; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
