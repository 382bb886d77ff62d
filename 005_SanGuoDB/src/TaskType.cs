/*
 * Holds one task-type record for protobuf-net: the ints ID and CompleteType, a repeated int list
 * OpenTime, and two required strings, ClientRule and LanguageID, under tags 1 to 5.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskType")]
    public partial class TaskType : global::ProtoBuf.IExtensible
    {
        private int _ID;
        private int _CompleteType;
        /// <summary>
        /// OpenTime is created with the object and has no setter, so reading data appends each
        /// decoded int to it. With no IsPacked flag, each value is written under tag 3 on its own.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _OpenTime = new global::System.Collections.Generic.List<int>();
        private string _ClientRule;
        /// <summary>
        /// LanguageID is a string rather than an int like the ID fields, so the serializer writes
        /// it length-prefixed instead of as a varint.
        /// </summary>
        private string _LanguageID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CompleteType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CompleteType
        {
            get { return _CompleteType; }
            set { _CompleteType = value; }
        }

        [global::ProtoBuf.ProtoMember(3, Name=@"OpenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> OpenTime
        {
            get { return _OpenTime; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ClientRule", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ClientRule
        {
            get { return _ClientRule; }
            set { _ClientRule = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"LanguageID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LanguageID
        {
            get { return _LanguageID; }
            set { _LanguageID = value; }
        }

        /// <summary>
        /// Created lazily through GetExtensionObject. It keeps unknown tags so they are written
        /// back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
