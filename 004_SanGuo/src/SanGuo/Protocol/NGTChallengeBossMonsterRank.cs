/*
 * Row type used in the challengeRank list of NGAckLeagueBossMonsterRank, holding an unsigned id, a
 * text name, a 16-bit count and a 64-bit total under keys 1 to 4. All fields default to 0 or "",
 * so a new row is already fully populated with defaults.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGTChallengeBossMonsterRank")]
    public class NGTChallengeBossMonsterRank : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Unsigned 32-bit id with default 0, the same type as roleId in NGTFeedBossMonsterRank.
        /// </summary>
        private uint _roleId = 0;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "roleId", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// Starts as "", so a row with no name set still gives a non-null string.
        /// </summary>
        private string _roleName = "";
        [ProtoMemberAttribute(2, IsRequired = false, Name = "roleName", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }

        /// <summary>
        /// A ushort caps at 65535; adding 1 to 65535 in unchecked code wraps to 0, so the sender
        /// must keep counts inside that range.
        /// </summary>
        private ushort _nFeedCount = 0;
        [ProtoMemberAttribute(3, IsRequired = false, Name = "nFeedCount", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ushort))]
        public ushort nFeedCount
        {
            get { return _nFeedCount; }
            set { _nFeedCount = value; }
        }

        /// <summary>
        /// The widest field here: a ulong reaches 18446744073709551615, so summing into it rarely
        /// overflows, but copying it into a uint or int can lose value.
        /// </summary>
        private ulong _nDamage = 0;
        [ProtoMemberAttribute(4, IsRequired = false, Name = "nDamage", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong nDamage
        {
            get { return _nDamage; }
            set { _nDamage = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
