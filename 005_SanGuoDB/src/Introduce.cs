/*
 * Holds a record of six ints and seven strings on protobuf-net tags 1 to 13, all marked
 * IsRequired, read and written only through their ProtoMember tags. Several strings carry
 * structured text, such as a position and size or coordinates. This class keeps those strings
 * opaque, and callers must parse them themselves. No member is checked or converted, and unknown
 * tags are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, ProtoContract(Name = @"Introduce")]
    public class Introduce : global::ProtoBuf.IExtensible
    {
        private int _ID;
        [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _GuideID;
        [ProtoMember(2, IsRequired = true, Name=@"GuideID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuideID
        {
            get { return _GuideID; }
            set { _GuideID = value; }
        }

        private int _Index;
        /// <summary>
        /// Index is a plain int. Nothing here keeps it unique or ordered among records that share a
        /// GuideID.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        private string _JumpScene;
        [ProtoMember(4, IsRequired = true, Name=@"JumpScene", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string JumpScene
        {
            get { return _JumpScene; }
            set { _JumpScene = value; }
        }

        private string _JumpUI;
        [ProtoMember(5, IsRequired = true, Name=@"JumpUI", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string JumpUI
        {
            get { return _JumpUI; }
            set { _JumpUI = value; }
        }

        private string _ClipPosAndSize;
        /// <summary>
        /// ClipPosAndSize is a single string, so position and size travel as one text value whose
        /// layout is not checked here. A malformed value is stored and serialized as it is.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name=@"ClipPosAndSize", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ClipPosAndSize
        {
            get { return _ClipPosAndSize; }
            set { _ClipPosAndSize = value; }
        }

        private int _ClipAnchor;
        /// <summary>
        /// ClipAnchor and ArrowDirection are ints with no range check, so any value round-trips
        /// unchanged.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name=@"ClipAnchor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClipAnchor
        {
            get { return _ClipAnchor; }
            set { _ClipAnchor = value; }
        }

        private int _ArrowDirection;
        [ProtoMember(8, IsRequired = true, Name=@"ArrowDirection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ArrowDirection
        {
            get { return _ArrowDirection; }
            set { _ArrowDirection = value; }
        }
        
        private string _BlockCoordinate;
        /// <summary>
        /// BlockCoordinate is also text rather than numbers, and it passes through unchecked in the
        /// same way as ClipPosAndSize.
        /// </summary>
        [ProtoMember(9, IsRequired = true, Name=@"BlockCoordinate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string BlockCoordinate
        {
            get { return _BlockCoordinate; }
            set { _BlockCoordinate = value; }
        }

        private string _TaskTitle;
        [ProtoMember(10, IsRequired = true, Name=@"TaskTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string TaskTitle
        {
            get { return _TaskTitle; }
            set { _TaskTitle = value; }
        }

        private string _TaskTips;
        [ProtoMember(11, IsRequired = true, Name=@"TaskTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string TaskTips
        {
            get { return _TaskTips; }
            set { _TaskTips = value; }
        }

        private int _CenterCollider;
        /// <summary>
        /// CenterCollider is an int, not a bool, so values other than 0 and 1 are kept exactly as
        /// written.
        /// </summary>
        [ProtoMember(12, IsRequired = true, Name=@"CenterCollider", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CenterCollider
        {
            get { return _CenterCollider; }
            set { _CenterCollider = value; }
        }
        
        private string _UserData;
        /// <summary>
        /// UserData at tag 13 is free text. Its key takes one byte because 13 is below 16, and with
        /// the one-byte length prefix a 20-byte string costs 22 bytes.
        /// </summary>
        [ProtoMember(13, IsRequired = true, Name=@"UserData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string UserData
        {
            get { return _UserData; }
            set { _UserData = value; }
        }

        /// <summary>
        /// This field is created lazily when unknown tags are read, so a later write still carries
        /// them.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
