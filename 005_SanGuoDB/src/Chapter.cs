/*
 * Describes one chapter as a protobuf-net contract. It has required ints for the chapter, map,
 * scene line, opening level and stars, two required strings for name and description, and three
 * repeated lists. NextChapters holds the IDs of following chapters as plain ints, so chapters link
 * to each other by number and one chapter can point to several. Nothing in this type checks that
 * those IDs exist or that the links do not loop.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace SanGuo.DB
{
    /// <summary>
    /// 章节配置表
    /// </summary>
    [global::System.SerializableAttribute(), global::ProtoBuf.ProtoContractAttribute(Name="Chapter")]
    public class Chapter : global::ProtoBuf.IExtensible
    {
        public Chapter() {}
        
        private int _ChapterID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="ChapterID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int ChapterID
        {
            get { return _ChapterID; }
            set { _ChapterID = value; }
        }
        private int _MapID;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name="MapID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int MapID
        {
            get { return _MapID; }
            set { _MapID = value; }
        }
        private int _SceneLine;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true, Name="SceneLine", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int SceneLine
        {
            get { return _SceneLine; }
            set { _SceneLine = value; }
        }
        /// <summary>
        /// The list is readonly, starts empty and is not packed. Each next-chapter ID is its own
        /// tag-4 entry, and a chapter with no successors writes nothing for tag 4.
        /// </summary>
        private readonly List<int> _NextChapters = new List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(4, Name="NextChapters", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> NextChapters
        {
            get { return _NextChapters; }
        }

        /// <summary>
        /// OpenLv and Stars are required ints, written even when 0. This type applies no range to
        /// either.
        /// </summary>
        private int _OpenLv;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=true, Name="OpenLv", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int OpenLv
        {
            get { return _OpenLv; }
            set { _OpenLv = value; }
        }

        private int _Stars;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=true, Name="Stars", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stars
        {
            get { return _Stars; }
            set { _Stars = value; }
        }

        private string _ChapterName;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=true, Name="ChapterName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string ChapterName
        {
            get { return _ChapterName; }
            set { _ChapterName = value; }
        }
        private string _ChapterDec;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired=true, Name="ChapterDec", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string ChapterDec
        {
            get { return _ChapterDec; }
            set { _ChapterDec = value; }
        }
        /// <summary>
        /// Boxes uses tag 9 with IDCount entries. Like every list here, it is appended to in place
        /// during reading rather than replaced.
        /// </summary>
        private readonly List<IDCount> _Boxes = new List<IDCount>();
        [global::ProtoBuf.ProtoMemberAttribute(9, Name="Boxes", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> Boxes
        {
            get { return _Boxes; }
        }
        /// <summary>
        /// Fights is an int list under tag 10, encoded the same way as NextChapters. Its order is
        /// the order in which the values were written.
        /// </summary>
        private readonly List<int> _Fights = new List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(10, Name="Fights", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> Fights
        {
            get { return _Fights; }
        }

        /// <summary>
        /// Unknown tags are stored here so they are kept through a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
