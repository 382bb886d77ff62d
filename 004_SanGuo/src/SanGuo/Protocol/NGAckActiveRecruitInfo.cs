/*
 * A reply message with five optional unsigned integers under tags 1 to 5 and a repeated list of
 * NGTActiveRecruitReward entries under tag 6. Each scalar starts at 0, which matches its
 * DefaultValue attribute, so an instance that has not been filled in already holds the declared
 * defaults. The list is created together with the instance and has no setter, so it is never null;
 * an empty list simply means the message has no reward entries.
 */
using OneBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGAckActiveRecruitInfo")]
    public class NGAckActiveRecruitInfo : IExtensible
    {
        /// <summary>
        /// This stays null until GetExtensionObject hands it to the helper by ref with
        /// createIfMissing set.
        /// </summary>
        private IExtension extensionObject;
        
        /// <summary>
        /// NGReqActiveRecruitReward also puts a heroType at tag 1. Its count is at tag 2, while the
        /// count here is at tag 4, so the two messages do not share a field layout.
        /// </summary>
        private uint _heroType = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(1, IsRequired = false, Name="heroType", DataFormat=DataFormat.TwosComplement)]
        public uint heroType
        {
            get { return this._heroType; }
            set { this._heroType = value; }
        }
        
        private uint _event_hero_id = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(2, IsRequired = false, Name="event_hero_id", DataFormat=DataFormat.TwosComplement)]
        public uint event_hero_id
        {
            get { return this._event_hero_id; }
            set { this._event_hero_id = value; }
        }
        
        private uint _purple_times = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(3, IsRequired = false, Name="purple_times", DataFormat=DataFormat.TwosComplement)]
        public uint purple_times
        {
            get { return this._purple_times; }
            set { this._purple_times = value; }
        }
        
        private uint _count = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(4, IsRequired = false, Name="count", DataFormat=DataFormat.TwosComplement)]
        public uint count
        {
            get { return this._count; }
            set { this._count = value; }
        }
        
        private uint _times = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(5, IsRequired = false, Name="times", DataFormat=DataFormat.TwosComplement)]
        public uint times
        {
            get { return this._times; }
            set { this._times = value; }
        }
        
        /// <summary>
        /// Entries must be added to this existing list, because the property cannot be replaced;
        /// any code that fills it goes through the getter.
        /// </summary>
        private List<NGTActiveRecruitReward> _rewards = new List<NGTActiveRecruitReward>();
        [ProtoMember(6, Name="rewards", DataFormat=DataFormat.Default)]
        public List<NGTActiveRecruitReward> rewards
        {
            get { return this._rewards; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
