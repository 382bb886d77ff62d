/*
 * Message contract carrying a byte selector under key 1 and two repeated lists of rank rows,
 * NGTFeedBossMonsterRank under key 2 and NGTChallengeBossMonsterRank under key 3. Both lists exist
 * from construction, so readers never see null, only empty lists.
 */
using System;
using OneBuf;
using System.Collections.Generic;

namespace SanGuo.Protocol
{
    [Serializable, ProtoContractAttribute(Name = "NGAckLeagueBossMonsterRank")]
    public class NGAckLeagueBossMonsterRank : IExtensible
    {
        private IExtension extensionObject;

        private byte _nType = 0;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "nType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte))]
        public byte nType
        {
            get { return _nType; }
            set { _nType = value; }
        }
        /// <summary>
        /// Readonly with a getter and no setter: code fills it through Add on the existing list,
        /// and the list reference cannot be swapped out.
        /// </summary>
        private readonly List<NGTFeedBossMonsterRank> _feedRank = new List<NGTFeedBossMonsterRank>();
        [ProtoMemberAttribute(2, Name = "feedRank", DataFormat = DataFormat.Default)]
        public List<NGTFeedBossMonsterRank> feedRank
        {
            get { return _feedRank; }
        }

        private readonly List<NGTChallengeBossMonsterRank> _challengeRank = new List<NGTChallengeBossMonsterRank>();
        /// <summary>
        /// Declares no IsRequired or DefaultValue, unlike the single-value fields; an empty list is
        /// the natural unset state.
        /// </summary>
        [ProtoMemberAttribute(3, Name = "challengeRank", DataFormat = DataFormat.Default)]
        public List<NGTChallengeBossMonsterRank> challengeRank
        {
            get { return _challengeRank; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
