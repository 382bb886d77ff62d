/*
 * Declares the protobuf-net contract for one relics table row, with sixteen tagged fields and no
 * logic. The ints and strings are required, so they are written even when they hold defaults. The
 * three lists, RelicsLevel, Elements and the two IDCount cost lists, are created empty and are
 * filled in place during decoding. Unknown tags are kept in an extension object, so they survive a
 * decode and re-encode.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace SanGuo.DB
{

    /// <summary>
    /// The lowercase class name matches the contract Name. Tags 1 to 16 set the wire layout, and
    /// changing any tag number breaks reading data that is already encoded.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"relics")]
    [global::System.Serializable]
    public class relics : global::ProtoBuf.IExtensible
    {
        private int _RelicsId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RelicsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RelicsId
        {
            get { return _RelicsId; }
            set { _RelicsId = value; }
        }

        private string _RelicsShowName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RelicsShowName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RelicsShowName
        {
            get { return _RelicsShowName; }
            set { _RelicsShowName = value; }
        }

        private int _ShowOrder;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ShowOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ShowOrder
        {
            get { return _ShowOrder; }
            set { _ShowOrder = value; }
        }

        /// <summary>
        /// RelicsLevel is a repeated int under tag 4 with no setter, so decoding appends to this
        /// list instead of assigning a new one. An empty list writes nothing, because repeated
        /// fields are not marked required.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _RelicsLevel = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"RelicsLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> RelicsLevel => _RelicsLevel;

        private int _UnlockType;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"UnlockType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UnlockType
        {
            get { return _UnlockType; }
            set { _UnlockType = value; }
        }

        /// <summary>
        /// Elements works the same way as RelicsLevel under tag 6. Its entries are plain varint
        /// ints with no range check, and duplicates are kept in the order they are read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _Elements = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name = @"Elements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Elements => _Elements;

        /// <summary>
        /// Cost and ItemCost share the same element type but use separate tags, 7 and 8. Swapping
        /// the tag numbers would silently swap the two lists when reading data that is already
        /// encoded.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IDCount> _Cost = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(7, Name = @"Cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Cost => _Cost;

        private readonly global::System.Collections.Generic.List<IDCount> _ItemCost = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(8, Name = @"ItemCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> ItemCost => _ItemCost;

        /// <summary>
        /// LevelMax, AdvanceMax, SuccessRate and GetExp are plain required ints. The contract does
        /// not clamp or check them, so for example a SuccessRate above any expected scale passes
        /// through unchanged.
        /// </summary>
        private int _LevelMax;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"LevelMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LevelMax
        {
            get { return _LevelMax; }
            set { _LevelMax = value; }
        }

        private int _AdvanceMax;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"AdvanceMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AdvanceMax
        {
            get { return _AdvanceMax; }
            set { _AdvanceMax = value; }
        }

        private int _SuccessRate;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"SuccessRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SuccessRate
        {
            get { return _SuccessRate; }
            set { _SuccessRate = value; }
        }

        private int _GetExp;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"GetExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GetExp
        {
            get { return _GetExp; }
            set { _GetExp = value; }
        }

        /// <summary>
        /// RelicsAvatar, RelicsIcon, RelicsStory and UpgradeReward are required strings. Each one
        /// is written even when empty, and its content is not checked here.
        /// </summary>
        private string _RelicsAvatar;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"RelicsAvatar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RelicsAvatar
        {
            get { return _RelicsAvatar; }
            set { _RelicsAvatar = value; }
        }

        private string _RelicsIcon;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"RelicsIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RelicsIcon
        {
            get { return _RelicsIcon; }
            set { _RelicsIcon = value; }
        }

        private string _RelicsStory;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"RelicsStory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RelicsStory
        {
            get { return _RelicsStory; }
            set { _RelicsStory = value; }
        }

        private string _UpgradeReward;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"UpgradeReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string UpgradeReward
        {
            get { return _UpgradeReward; }
            set { _UpgradeReward = value; }
        }

        /// <summary>
        /// Keeps tags outside 1 to 16 so they are not lost on re-encoding. The storage is created
        /// only when protobuf-net requests it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
