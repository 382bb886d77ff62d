/*
 * Message contract mixing two byte status fields, three unsigned counters and one text field under
 * keys 1 to 6, plus the extension object exposed through IExtensible. Numeric fields default to 0
 * and the text field to "", so a fresh instance already holds every declared default.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGAckLeagueMainInfo")]
    public class NGAckLeagueMainInfo : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Unsigned, so it never goes below 0; a local decrement from 0 wraps to 4294967295.
        /// </summary>
        private uint _donate_left = 0;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "donate_left", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint donate_left
        {
            get { return _donate_left; }
            set { _donate_left = value; }
        }

        /// <summary>
        /// A byte status under key 2; 0 is the default and so cannot be told apart from an unset
        /// field.
        /// </summary>
        private byte _boss_status = 0;
        [ProtoMemberAttribute(2, IsRequired = false, Name = "boss_status", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte boss_status
        {
            get { return _boss_status; }
            set { _boss_status = value; }
        }

        /// <summary>
        /// A uint counter, kept separate from boss_status; nothing here keeps the two consistent.
        /// </summary>
        private uint _boss_left = 0;
        [ProtoMemberAttribute(3, IsRequired = false, Name = "boss_left", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint boss_left
        {
            get { return _boss_left; }
            set { _boss_left = value; }
        }

        /// <summary>
        /// Starts at 0, like the other counters.
        /// </summary>
        private uint _lflag_level = 0;
        [ProtoMemberAttribute(4, IsRequired = false, Name = "lflag_level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint lflag_level
        {
            get { return _lflag_level; }
            set { _lflag_level = value; }
        }

        /// <summary>
        /// A byte like boss_status, in the range 0 to 255.
        /// </summary>
        private byte _carbon_status = 0;
        [ProtoMemberAttribute(5, IsRequired = false, Name = "carbon_status", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte carbon_status
        {
            get { return _carbon_status; }
            set { _carbon_status = value; }
        }

        /// <summary>
        /// Same type and default as the broad field in NGAcKLeagueSetBroad, but placed under key 6
        /// here rather than key 1.
        /// </summary>
        private string _broad = "";
        [ProtoMemberAttribute(6, IsRequired = false, Name = "broad", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string broad
        {
            get { return _broad; }
            set { _broad = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
