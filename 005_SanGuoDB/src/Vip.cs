/*
 * Declares protobuf-net data contracts for VIP and welfare tables. Each type holds only fields,
 * with no logic, so protobuf-net fills instances when decoding and callers read them afterwards.
 * VipBase and WelfareBase are rows with a numeric ID and Key, Value and Des strings, and VipBase
 * adds an int Reveal. VipCount pairs a level with a list of IDCount entries. VipFunction, VipGift,
 * VipMounts and VipShow each tie a level to a few ints or strings. All seven classes keep unknown
 * fields in an extension object, so data from a wider schema survives a read and rewrite.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace SanGuo.DB
{

    /// <summary>
    /// A row with tags 1 to 5. Only the tag numbers go into the binary encoding, not the property
    /// names, so renumbering a tag breaks reading data that is already encoded, while renaming a
    /// property does not.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"VipBase")]
    [global::System.Serializable]
    public class VipBase : global::ProtoBuf.IExtensible
    {
        private int _ID;
        /// <summary>
        /// IsRequired = true makes protobuf-net write the field even when it holds the default, so
        /// an ID of 0 is still emitted. TwosComplement is plain varint encoding, so a negative ID
        /// such as -1 takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _Key;
        /// <summary>
        /// Strings use the default length-prefixed UTF-8 form. Because the field is required, an
        /// empty Key is still written rather than skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        private string _Value;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        private string _Des;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }

        private int _Reveal;
        /// <summary>
        /// Reveal is an ordinary int, and nothing here limits it to particular values. Any meaning
        /// given to 0 or 1 lives in the calling code.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Reveal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Reveal
        {
            get { return _Reveal; }
            set { _Reveal = value; }
        }

        /// <summary>
        /// Stores fields whose tag numbers this contract does not declare, so they are written back
        /// out unchanged. The storage stays null until protobuf-net asks for it with
        /// createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// The Value in each ProtoEnum is the number written on the wire, and the members run
        /// contiguously from 1 to 21. No member has the value 0, so default(EnumKeys) matches none
        /// of them. A new key should take 22, and existing numbers must stay as they are.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EnumKeys")]
        public enum EnumKeys
        {
            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_MAXSPIRIT", Value = 1)]
            VIPBASE_MAXSPIRIT = 1,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYSPIRITCOUNT", Value = 2)]
            VIPBASE_BUYSPIRITCOUNT = 2,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_MAXSTAMINA", Value = 3)]
            VIPBASE_MAXSTAMINA = 3,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYSTAMINACOUNT", Value = 4)]
            VIPBASE_BUYSTAMINACOUNT = 4,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYMYSTICSHOPREFRESHCOUNT", Value = 5)]
            VIPBASE_BUYMYSTICSHOPREFRESHCOUNT = 5,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYMONEYCOUNT", Value = 6)]
            VIPBASE_BUYMONEYCOUNT = 6,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYARENAFIGHTCOUNT", Value = 7)]
            VIPBASE_BUYARENAFIGHTCOUNT = 7,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYTRIALSRESETCOUNT", Value = 8)]
            VIPBASE_BUYTRIALSRESETCOUNT = 8,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYCAMPTHROUGHONCEMORENUM", Value = 9)]
            VIPBASE_BUYCAMPTHROUGHONCEMORENUM = 9,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYCAMPGRAINCOLORNUM", Value = 10)]
            VIPBASE_BUYCAMPGRAINCOLORNUM = 10,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYCAMPGRAINTRANSNUM", Value = 11)]
            VIPBASE_BUYCAMPGRAINTRANSNUM = 11,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYCAMPGRAINROBNUM", Value = 12)]
            VIPBASE_BUYCAMPGRAINROBNUM = 12,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYCAMPMINEROBNUM", Value = 13)]
            VIPBASE_BUYCAMPMINEROBNUM = 13,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYCAMPWARFIGHTNUM", Value = 14)]
            VIPBASE_BUYCAMPWARFIGHTNUM = 14,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYGUILDDONATEGOLDNUM", Value = 15)]
            VIPBASE_BUYGUILDDONATEGOLDNUM = 15,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYGUILDBOSSGOLDNUM", Value = 16)]
            VIPBASE_BUYGUILDBOSSGOLDNUM = 16,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYGUILDBOSSFIGHTNUM", Value = 17)]
            VIPBASE_BUYGUILDBOSSFIGHTNUM = 17,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_BUYSIGNREWARDNUM", Value = 18)]
            VIPBASE_BUYSIGNREWARDNUM = 18,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_MINECHALLENGEREVIVETIMES", Value = 19)]
            VIPBASE_MINECHALLENGEREVIVETIMES = 19,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_TOWEREXACTAWARD", Value = 20)]
            VIPBASE_TOWEREXACTAWARD = 20,

            [global::ProtoBuf.ProtoEnum(Name = @"VIPBASE_TOWERAUTOFIGHTTIMES", Value = 21)]
            VIPBASE_TOWERAUTOFIGHTTIMES = 21
        }
    }

    /// <summary>
    /// A level with a repeated list of IDCount messages under tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"VipCount")]
    [global::System.Serializable]
    public class VipCount : global::ProtoBuf.IExtensible
    {
        private int _Level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net adds decoded items to the list
        /// returned by the getter. As a result it is never null, and decoding into an instance that
        /// already holds entries appends to them instead of replacing them. With no IsRequired, an
        /// empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IDCount> _Privilege = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(2, Name = @"Privilege", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Privilege => _Privilege;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A level with one int, OpenRecruit, both always written because they are required.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"VipFunction")]
    [global::System.Serializable]
    public class VipFunction : global::ProtoBuf.IExtensible
    {
        private int _Level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        private int _OpenRecruit;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"OpenRecruit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OpenRecruit
        {
            get { return _OpenRecruit; }
            set { _OpenRecruit = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A level with three int IDs under tags 2 to 4. Nothing here checks that the IDs point to
    /// anything; that is left to callers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"VipGift")]
    [global::System.Serializable]
    public class VipGift : global::ProtoBuf.IExtensible
    {
        private int _Level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        private int _FreeGiftID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"FreeGiftID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int FreeGiftID
        {
            get { return _FreeGiftID; }
            set { _FreeGiftID = value; }
        }

        private int _DailyGiftID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"DailyGiftID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DailyGiftID
        {
            get { return _DailyGiftID; }
            set { _DailyGiftID = value; }
        }

        private int _ShopID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"ShopID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ShopID
        {
            get { return _ShopID; }
            set { _ShopID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The level field here is named VipLv instead of Level, but it still uses tag 1, so only the
    /// property name differs on the C# side.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"VipMounts")]
    [global::System.Serializable]
    public class VipMounts : global::ProtoBuf.IExtensible
    {
        private int _VipLv;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"VipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int VipLv
        {
            get { return _VipLv; }
            set { _VipLv = value; }
        }
        /// <summary>
        /// Name is required, so it is written even when empty.
        /// </summary>
        private string _Name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Ties an ID and a level to a Language string, each under its own required tag.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"VipShow")]
    [global::System.Serializable]
    public class VipShow : global::ProtoBuf.IExtensible
    {
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        private string _Language;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Has the same first four tags and types as VipBase but no tag 5. If a VipBase message were
    /// decoded as WelfareBase, its Reveal value would end up in the extension object instead of
    /// being lost.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"WelfareBase")]
    [global::System.Serializable]
    public class WelfareBase : global::ProtoBuf.IExtensible
    {
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _Key;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        private string _Value;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        private string _Des;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
