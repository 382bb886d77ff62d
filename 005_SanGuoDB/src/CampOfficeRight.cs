/*
 * Defines one row of the camp battlefield office-rights table as a protobuf-net contract. It holds
 * an int ID, three strings (office name, model and icon) and seven int counts, each bound to a
 * fixed field tag from 1 to 11. The class has no logic: protobuf-net creates it with the
 * parameterless constructor and fills it through the public setters. Tags it does not know are
 * kept in the extension store, so they are written out again instead of being lost.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    /// <summary>
    /// 所属阵营的战场管理职位权限
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampOfficeRight")]
    public class CampOfficeRight : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net calls this constructor before it assigns any member. Removing it without
        /// adding another reachable constructor would break deserialization.
        /// </summary>
        public CampOfficeRight() {}
        
        private int _ID;
        /// <summary>
        /// The tag number 1, not the property name, identifies this value on the wire, so
        /// renumbering it makes stored data unreadable as ID. IsRequired makes the field be written
        /// even when it is 0. TwosComplement encodes it as a plain varint, so a negative ID takes
        /// ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _OfficeName;
        /// <summary>
        /// Strings use the default format, which is length-prefixed UTF-8. Because the member is
        /// required, an empty name is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"OfficeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string OfficeName
        {
            get { return _OfficeName; }
            set { _OfficeName = value; }
        }
        private string _Model;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Model", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Model
        {
            get { return _Model; }
            set { _Model = value; }
        }
        private int _ThroughNum;
        /// <summary>
        /// Tags 4 through 10 are all required ints encoded the same way as ID. A new count needs an
        /// unused tag rather than a shift of these numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ThroughNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ThroughNum
        {
            get { return _ThroughNum; }
            set { _ThroughNum = value; }
        }
        private int _ThroughOnceMoreNum;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ThroughOnceMoreNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ThroughOnceMoreNum
        {
            get { return _ThroughOnceMoreNum; }
            set { _ThroughOnceMoreNum = value; }
        }
        private int _RobMineNum;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"RobMineNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RobMineNum
        {
            get { return _RobMineNum; }
            set { _RobMineNum = value; }
        }
        private int _GrainTransNum;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"GrainTransNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GrainTransNum
        {
            get { return _GrainTransNum; }
            set { _GrainTransNum = value; }
        }
        private int _GrainCarColorNum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"GrainCarColorNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GrainCarColorNum
        {
            get { return _GrainCarColorNum; }
            set { _GrainCarColorNum = value; }
        }
        private int _RobGrainNum;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"RobGrainNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RobGrainNum
        {
            get { return _RobGrainNum; }
            set { _RobGrainNum = value; }
        }
        private int _WarNum;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"WarNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int WarNum
        {
            get { return _WarNum; }
            set { _WarNum = value; }
        }
        private string _OfficeIcon;
        /// <summary>
        /// OfficeIcon has tag 11, the highest in this contract, so any new member has to take 12 or
        /// above to avoid clashing with stored data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"OfficeIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string OfficeIcon
        {
            get { return _OfficeIcon; }
            set { _OfficeIcon = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, captured during reading. It stays
        /// null until the library asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it can only be reached through IExtensible. The helper
        /// creates the store on demand through the ref argument.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
