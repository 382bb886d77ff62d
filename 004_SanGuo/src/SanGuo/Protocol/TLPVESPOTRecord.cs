/*
 * One entry in the SpotLogList of NGAckFigthSpotLog. Tags 1 to 6 hold optional unsigned values
 * (uid, spotid, stars, level, picid and camptitleid), each defaulting to zero. Tag 7 holds a name
 * string. It repeats the spotid and stars fields of NGReqSaveSpotStars, with per-entry details
 * added around them.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TLPVESPOTRecord")]
    public class TLPVESPOTRecord : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Zero is the default, so an entry without a uid reads as uid 0.
        /// </summary>
        private uint _uid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private uint _spotid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"spotid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint spotid
        {
            get { return _spotid; }
            set { _spotid = value; }
        }
        /// <summary>
        /// Unsigned and unchecked, so any uint star count is accepted.
        /// </summary>
        private uint _stars = default(uint);
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"stars", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint stars
        {
            get { return _stars; }
            set { _stars = value; }
        }
        private uint _level = default(uint);
        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"level", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// A plain id with no check against any table here. Zero is what an unset field reads as.
        /// </summary>
        private uint _picid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"picid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint picid
        {
            get { return _picid; }
            set { _picid = value; }
        }
        private uint _camptitleid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"camptitleid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint camptitleid
        {
            get { return _camptitleid; }
            set { _camptitleid = value; }
        }
        /// <summary>
        /// Starts as the empty string, which is also the declared default, so a fresh record has a
        /// non-null name. The setter itself does not reject null.
        /// </summary>
        private string _name = "";
        [global::OneBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"name", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Created lazily by Extensible when createIfMissing is true, and otherwise left null. It
        /// is handed over by ref so that Extensible can store the new object here.
        /// </summary>
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
