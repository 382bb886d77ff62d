/*
 * A reply with five optional uint fields under tags 1 to 5 and two repeated fields: herolen, a
 * list of NGTCodeBackItem under tag 6, and event_hero, a list of uint under tag 7. Every scalar
 * defaults to 0 to match its DefaultValue attribute. Both lists are created with the instance and
 * have no setter, so readers can iterate them without null checks. The uint lists and fields all
 * use the TwosComplement data format.
 */
using OneBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGAckHeroRecruitInfo")]
    public class NGAckHeroRecruitInfo : IExtensible
    {
        private IExtension extensionObject;
        
        /// <summary>
        /// This is a plain uint with no unit or epoch attached in this class; last_timeEvent at tag
        /// 5 has the same shape.
        /// </summary>
        private uint _last_time = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(1, IsRequired = false, Name="last_time", DataFormat=DataFormat.TwosComplement)]
        public uint last_time
        {
            get { return this._last_time; }
            set { this._last_time = value; }
        }
        
        private uint _purple_times = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(2, IsRequired = false, Name="purple_times", DataFormat=DataFormat.TwosComplement)]
        public uint purple_times
        {
            get { return this._purple_times; }
            set { this._purple_times = value; }
        }
        
        private uint _event_purple_times = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(3, IsRequired = false, Name="event_purple_times", DataFormat=DataFormat.TwosComplement)]
        public uint event_purple_times
        {
            get { return this._event_purple_times; }
            set { this._event_purple_times = value; }
        }
        
        /// <summary>
        /// This is a single id, separate from the event_hero list at tag 7. The code does not tie
        /// the two together, so one can be set without the other.
        /// </summary>
        private uint _event_hero_id = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(4, IsRequired = false, Name="event_hero_id", DataFormat=DataFormat.TwosComplement)]
        public uint event_hero_id
        {
            get { return this._event_hero_id; }
            set { this._event_hero_id = value; }
        }
        
        private uint _last_timeEvent = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(5, IsRequired = false, Name="last_timeEvent", DataFormat=DataFormat.TwosComplement)]
        public uint last_timeEvent
        {
            get { return this._last_timeEvent; }
            set { this._last_timeEvent = value; }
        }
        
        private List<NGTCodeBackItem> _herolen = new List<NGTCodeBackItem>();
        [ProtoMember(6, Name="herolen", DataFormat=DataFormat.Default)]
        public List<NGTCodeBackItem> herolen
        {
            get { return this._herolen; }
        }
        
        /// <summary>
        /// A List keeps entries in insertion order. Nothing here sorts the values or removes
        /// duplicates.
        /// </summary>
        private List<uint> _event_hero = new List<uint>();
        [ProtoMember(7, Name="event_hero", DataFormat=DataFormat.TwosComplement)]
        public List<uint> event_hero
        {
            get { return this._event_hero; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
