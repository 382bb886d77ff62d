/*
 * Describes one camp post as a protobuf-net contract: a required post ID, a repeated list of
 * IDCount entries under tag 2, and three required display strings under tags 3 to 5. The list has
 * no setter, so deserialization adds entries to the list created with the object rather than
 * replacing it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    /// <summary>
    /// 阵营职位
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampPost")]
    public class CampPost : global::ProtoBuf.IExtensible
    {
        public CampPost() {}
        
        private int _PostID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PostID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PostID
        {
            get { return _PostID; }
            set { _PostID = value; }
        }
        /// <summary>
        /// The list is readonly and created together with the object, so Absolute is never null. It
        /// is not marked required, so an empty list writes nothing for tag 2, and reading it back
        /// gives an empty list.
        /// </summary>
        private readonly List<IDCount> _Absolute = new List<IDCount>();
        [global::ProtoBuf.ProtoMember(2, Name=@"Absolute", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> Absolute
        {
            get { return _Absolute; }
        }

        private string _ShowName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ShowName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ShowName
        {
            get { return _ShowName; }
            set { _ShowName = value; }
        }
        private string _ShowDes;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"ShowDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ShowDes
        {
            get { return _ShowDes; }
            set { _ShowDes = value; }
        }
        /// <summary>
        /// ShowDes1 is a separate required string with its own tag 5. It is not an extra line
        /// stored inside ShowDes.
        /// </summary>
        private string _ShowDes1;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"ShowDes1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ShowDes1
        {
            get { return _ShowDes1; }
            set { _ShowDes1 = value; }
        }
        /// <summary>
        /// Keeps tags this contract does not declare, so they survive a read followed by a write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
