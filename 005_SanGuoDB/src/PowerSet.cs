/*
 * Defines a protobuf-net record of three required integers and three required strings under tags 1
 * to 6, plus a nested enum EnumKeys with five members numbered 1 to 5. The enum is not the type of
 * any field in this class; the Key field itself is a string.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [Serializable, ProtoContract(Name = @"PowerSet")]
    public class PowerSet : IExtensible
    {
        private int _ID;
        [ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Type;
        [ProtoMember(2, IsRequired = true, Name = @"Type", DataFormat = DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private string _Key;
        [ProtoMember(3, IsRequired = true, Name = @"Key", DataFormat = DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private int _DefaultSwitch;
        /// <summary>
        /// DefaultSwitch is an int, not a bool, so the serializer accepts any integer here; nothing
        /// in this class limits it to 0 or 1.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"DefaultSwitch", DataFormat = DataFormat.TwosComplement)]
        public int DefaultSwitch
        {
            get { return _DefaultSwitch; }
            set { _DefaultSwitch = value; }
        }
        private string _Language;
        [ProtoMember(5, IsRequired = true, Name = @"Language", DataFormat = DataFormat.Default)]
        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private string _Des;
        [ProtoMember(6, IsRequired = true, Name = @"Des", DataFormat = DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// ProtoContract on a nested enum gives it the schema name EnumKeys; protobuf-net maps each
        /// member by its ProtoEnum Value, which here equals the C# value, so renumbering a member
        /// changes what existing data decodes to.
        /// </summary>
        [ProtoContract(Name = @"EnumKeys")]
        public enum EnumKeys
        {
            
            /// <summary>
            /// Numbering starts at 1, so default(EnumKeys), which is 0, is not a named member.
            /// </summary>
            [ProtoEnum(Name = @"POWERSET_ACCEPT", Value = 1)]
            POWERSET_ACCEPT = 1,
            
            [ProtoEnum(Name = @"POWERSET_KICK", Value = 2)]
            POWERSET_KICK = 2,
            
            [ProtoEnum(Name = @"POWERSET_CARBON", Value = 3)]
            POWERSET_CARBON = 3,
            
            [ProtoEnum(Name = @"POWERSET_EDIT", Value = 4)]
            POWERSET_EDIT = 4,
            
            [ProtoEnum(Name = @"POWERSET_ALLOCATION", Value = 5)]
            POWERSET_ALLOCATION = 5
        }
    }
}
