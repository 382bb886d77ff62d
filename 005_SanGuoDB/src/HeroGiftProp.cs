/*
 * Holds one gift property record for protobuf-net: seven int fields and three string fields on
 * tags 1 to 10, all marked IsRequired. The ints go out as varints, and the strings go out as
 * length-prefixed UTF-8. Values pass through the properties unchanged, without validation. Unknown
 * tags survive a read and write through the extension object.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, ProtoContract(Name = @"HeroGiftProp")]
    public class HeroGiftProp : global::ProtoBuf.IExtensible
    {
        private int _GiftPropId;
        /// <summary>
        /// HeroGift has a GiftPropId list with the same name, but nothing in either class links the
        /// two or checks that the ids match.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"GiftPropId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GiftPropId
        {
            get { return _GiftPropId; }
            set { _GiftPropId = value; }
        }

        private int _PropId;
        [ProtoMember(2, IsRequired = true, Name=@"PropId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PropId
        {
            get { return _PropId; }
            set { _PropId = value; }
        }

        private int _PropType;
        [ProtoMember(3, IsRequired = true, Name=@"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PropType
        {
            get { return _PropType; }
            set { _PropType = value; }
        }

        private int _PropValue;
        /// <summary>
        /// PropValue is a signed int written as a varint. A value of 1 costs one byte, while -1
        /// costs ten bytes.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"PropValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PropValue
        {
            get { return _PropValue; }
            set { _PropValue = value; }
        }

        private int _GiftLv;
        [ProtoMember(5, IsRequired = true, Name=@"GiftLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GiftLv
        {
            get { return _GiftLv; }
            set { _GiftLv = value; }
        }

        private string _Icon;
        /// <summary>
        /// Icon, NameID and DesID are null until they are set or read. A string of n UTF-8 bytes,
        /// with n under 128, costs one key byte, one length byte and n bytes: a 6-byte value takes
        /// 8 bytes.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }

        private string _NameID;
        [ProtoMember(7, IsRequired = true, Name=@"NameID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NameID
        {
            get { return _NameID; }
            set { _NameID = value; }
        }

        private string _DesID;
        [ProtoMember(8, IsRequired = true, Name=@"DesID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string DesID
        {
            get { return _DesID; }
            set { _DesID = value; }
        }

        private int _GiftPropLv;
        /// <summary>
        /// GiftPropLv at tag 9 is separate from GiftLv at tag 5. Both are stored as given, and this
        /// class keeps no relation between them.
        /// </summary>
        [ProtoMember(9, IsRequired = true, Name=@"GiftPropLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GiftPropLv
        {
            get { return _GiftPropLv; }
            set { _GiftPropLv = value; }
        }
        
        private int _ActionValue;
        [ProtoMember(10, IsRequired = true, Name=@"ActionValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ActionValue
        {
            get { return _ActionValue; }
            set { _ActionValue = value; }
        }

        /// <summary>
        /// This field holds the fields met while reading that have no matching tag here, so data
        /// with tags above 10 is kept rather than dropped when the record is written again.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
