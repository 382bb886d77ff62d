/*
 * Describes one row of a switch table as a protobuf-net message: an int ID, string Key and Name,
 * and an int Default. Each value is tied to a fixed wire tag and marked required, so the
 * serializer always writes it. The nested EnumKeys names seventeen keys numbered 1 through 17.
 * Fields with tags this class does not declare are kept in an extension object that is created
 * only on demand, so they survive a read-and-write round trip.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SysSwitch")]
    public partial class SysSwitch : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The Name and Value on each ProtoEnum mirror the member exactly. The numbers, not the
        /// names, are what protobuf writes, so renumbering a member changes the meaning of any
        /// stored value that used it.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EnumKeys")]
        public enum EnumKeys
        {

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_MUSIC", Value=1)]
            SYSSWITCH_MUSIC = 1,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_SOUNDEFFECT", Value=2)]
            SYSSWITCH_SOUNDEFFECT = 2,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_FIGHTEFFECT", Value=3)]
            SYSSWITCH_FIGHTEFFECT = 3,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_SPIRITMAX", Value=4)]
            SYSSWITCH_SPIRITMAX = 4,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_STAMINAMAX", Value=5)]
            SYSSWITCH_STAMINAMAX = 5,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_GETSPIRIT", Value=6)]
            SYSSWITCH_GETSPIRIT = 6,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_GUILDCHAPTEROPEN", Value=7)]
            SYSSWITCH_GUILDCHAPTEROPEN = 7,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_CHARPRIVATELY", Value=8)]
            SYSSWITCH_CHARPRIVATELY = 8,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_ARENACHANGE", Value=9)]
            SYSSWITCH_ARENACHANGE = 9,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_GUILDNOTICE", Value=10)]
            SYSSWITCH_GUILDNOTICE = 10,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_MINEROB", Value=11)]
            SYSSWITCH_MINEROB = 11,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_TALKVIP", Value=12)]
            SYSSWITCH_TALKVIP = 12,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_WORLD", Value=13)]
            SYSSWITCH_WORLD = 13,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_PRIVATE", Value=14)]
            SYSSWITCH_PRIVATE = 14,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_GUILD", Value=15)]
            SYSSWITCH_GUILD = 15,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_CAMP", Value=16)]
            SYSSWITCH_CAMP = 16,

            [global::ProtoBuf.ProtoEnum(Name=@"SYSSWITCH_GUILDWAR", Value=17)]
            SYSSWITCH_GUILDWAR = 17
        }

        private int _ID;
        /// <summary>
        /// Tag 1 identifies this field on the wire, and changing or reusing a tag makes existing
        /// serialized data read into the wrong member. TwosComplement writes a plain varint: small
        /// non-negative IDs take one or two bytes, but a negative ID takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Key;
        /// <summary>
        /// Key is a string, not an EnumKeys value, and this class never checks that a Key matches
        /// any enum name. A row with an unknown Key reads and writes without error.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private string _Name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private int _Default;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Default", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Default
        {
            get { return _Default; }
            set { _Default = value; }
        }
        /// <summary>
        /// Starts null. protobuf-net stores fields with undeclared tags here, and
        /// GetExtensionObject builds the object only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
