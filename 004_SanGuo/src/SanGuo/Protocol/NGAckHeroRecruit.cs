/*
 * A reply with a ushort purple_times under tag 1 and a repeated list of NGTRecruitHero entries
 * under tag 2. Each NGTRecruitHero carries a tid, a status byte and a count. The list is get-only,
 * so it exists from construction onward.
 */
using OneBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGAckHeroRecruit")]
    public class NGAckHeroRecruit : IExtensible
    {
        private IExtension extensionObject;
        
        /// <summary>
        /// This is a ushort here but a uint in NGAckHeroRecruitInfo and NGAckActiveRecruitInfo. A
        /// value such as 70000 fits in those fields, but cast to ushort it wraps to 4464 (70000 -
        /// 65536).
        /// </summary>
        private ushort _purple_times = default(ushort);
        [DefaultValue((ushort) 0)]
        [ProtoMember(1, IsRequired = false, Name="purple_times", DataFormat=DataFormat.TwosComplement)]
        public ushort purple_times
        {
            get { return this._purple_times; }
            set { this._purple_times = value; }
        }
        
        private List<NGTRecruitHero> _len = new List<NGTRecruitHero>();
        [ProtoMember(2, Name="len", DataFormat=DataFormat.Default)]
        public List<NGTRecruitHero> len
        {
            get { return this._len; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
