/*
 * Row type used in the feedRank list of NGAckLeagueBossMonsterRank, holding an unsigned id, a text
 * name and two 16-bit counters under keys 1 to 4. Every field defaults to 0 or "", matching its
 * DefaultValue attribute.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGTFeedBossMonsterRank")]
    public class NGTFeedBossMonsterRank : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Same type and key as roleId in NGTChallengeBossMonsterRank, so an id read from one row
        /// type can be compared directly with the other.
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
        /// Initialized to "", so readers of a row never get null unless a caller assigns it.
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
        /// A ushort here, while NGAckLeagueBossMonster carries nEnergy as a uint; values above
        /// 65535 do not fit this row and wrap if cast in unchecked code, so 65536 becomes 0.
        /// </summary>
        private ushort _nEnergy = 0;
        [ProtoMemberAttribute(3, IsRequired = false, Name = "nEnergy", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ushort))]
        public ushort nEnergy
        {
            get { return _nEnergy; }
            set { _nEnergy = value; }
        }

        /// <summary>
        /// Also a ushort, range 0 to 65535, matching nFeedCount in the challenge row.
        /// </summary>
        private ushort _nFeedCount = 0;
        [ProtoMemberAttribute(4, IsRequired = false, Name = "nFeedCount", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ushort))]
        public ushort nFeedCount
        {
            get { return _nFeedCount; }
            set { _nFeedCount = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
