/*
 * Represents one task row as a protobuf-net message with eighteen tagged fields, numbered 1 to 18
 * in the order the properties are declared. The scalar ints and strings are required, so they are
 * always written. Four members are repeated lists, two of ints and two of IDCount entries, held as
 * read-only references created with the object. The class only holds and exposes the values for
 * the serializer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Task")]
    public partial class Task : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The wire order comes from the ProtoMember tags, not from the order of these backing
        /// fields. Reordering the fields here changes nothing in the encoded data.
        /// </summary>
        private int _TaskID;
        /// <summary>
        /// NextTask can hold zero, one or many ids. An empty list writes nothing, so a reader
        /// cannot tell an empty list apart from one that was never filled.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _NextTask = new global::System.Collections.Generic.List<int>();
        private int _RoleLevel;
        private int _TypeID;
        /// <summary>
        /// Parameters is an unpacked repeated int field. Each value is written under tag 5 with its
        /// own varint, and the list order is preserved.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _Parameters = new global::System.Collections.Generic.List<int>();
        private int _TaskType;
        private string _TaskIcon;
        private int _JumpUI;
        /// <summary>
        /// JumpUIValue is kept as raw text alongside the int JumpUI; nothing here parses it or
        /// checks it against JumpUI.
        /// </summary>
        private string _JumpUIValue;
        private string _TaskTips;
        private string _TaskName;
        private string _TaskDes;
        /// <summary>
        /// RewardNum and RewardItem use the same IDCount element type but different tags, 13 and
        /// 14. Data written under one tag is never read into the other list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IDCount> _RewardNum = new global::System.Collections.Generic.List<IDCount>();
        private readonly global::System.Collections.Generic.List<IDCount> _RewardItem = new global::System.Collections.Generic.List<IDCount>();
        private int _TaskClass;
        private int _MainTask;
        private int _RankID;
        private int _Weightnum;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TaskID
        {
            get { return _TaskID; }
            set { _TaskID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name=@"NextTask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> NextTask
        {
            get { return _NextTask; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RoleLevel
        {
            get { return _RoleLevel; }
            set { _RoleLevel = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TypeID
        {
            get { return _TypeID; }
            set { _TypeID = value; }
        }

        [global::ProtoBuf.ProtoMember(5, Name=@"Parameters", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> Parameters
        {
            get { return _Parameters; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"TaskType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TaskType
        {
            get { return _TaskType; }
            set { _TaskType = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"TaskIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string TaskIcon
        {
            get { return _TaskIcon; }
            set { _TaskIcon = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"JumpUI", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int JumpUI
        {
            get { return _JumpUI; }
            set { _JumpUI = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"JumpUIValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string JumpUIValue
        {
            get { return _JumpUIValue; }
            set { _JumpUIValue = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"TaskTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string TaskTips
        {
            get { return _TaskTips; }
            set { _TaskTips = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"TaskName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string TaskName
        {
            get { return _TaskName; }
            set { _TaskName = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"TaskDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string TaskDes
        {
            get { return _TaskDes; }
            set { _TaskDes = value; }
        }

        [global::ProtoBuf.ProtoMember(13, Name=@"RewardNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> RewardNum
        {
            get { return _RewardNum; }
        }

        [global::ProtoBuf.ProtoMember(14, Name=@"RewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> RewardItem
        {
            get { return _RewardItem; }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"TaskClass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TaskClass
        {
            get { return _TaskClass; }
            set { _TaskClass = value; }
        }

        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"MainTask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MainTask
        {
            get { return _MainTask; }
            set { _MainTask = value; }
        }

        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"RankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RankID
        {
            get { return _RankID; }
            set { _RankID = value; }
        }

        /// <summary>
        /// Weightnum is a plain int with no range check, so a zero or negative weight is stored and
        /// serialized as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"Weightnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Weightnum
        {
            get { return _Weightnum; }
            set { _Weightnum = value; }
        }
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true. It keeps fields
        /// with undeclared tags so that re-serializing a task does not drop them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
