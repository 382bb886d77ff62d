/*
 * A list element with five optional scalars: uint iconId at tag 1, ushort grade and level at tags
 * 2 and 3, byte star at tag 4 and uint dwFashionId at tag 5. Every field starts at 0, matching its
 * DefaultValue. It is used as the heros entries of NGTCampGrainCar.
 */
using OneBuf;
using System;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGTCampGrainHero")]
    public class NGTCampGrainHero : IExtensible
    {
        private IExtension extensionObject;
        
        private uint _iconId = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(1, IsRequired = false, Name="iconId", DataFormat=DataFormat.TwosComplement)]
        public uint iconId
        {
            get { return this._iconId; }
            set { this._iconId = value; }
        }
        
        /// <summary>
        /// This is a ushort, so values above 65535 cannot be stored. NGTCampGrainCar's own level is
        /// also a ushort.
        /// </summary>
        private ushort _grade = default(ushort);
        [DefaultValue((ushort) 0)]
        [ProtoMember(2, IsRequired = false, Name="grade", DataFormat=DataFormat.TwosComplement)]
        public ushort grade
        {
            get { return this._grade; }
            set { this._grade = value; }
        }
        
        private ushort _level = default(ushort);
        [DefaultValue((ushort) 0)]
        [ProtoMember(3, IsRequired = false, Name="level", DataFormat=DataFormat.TwosComplement)]
        public ushort level
        {
            get { return this._level; }
            set { this._level = value; }
        }
        
        /// <summary>
        /// As a byte this holds 0 to 255. It uses the Default data format rather than
        /// TwosComplement.
        /// </summary>
        private byte _star = default(byte);
        [DefaultValue((byte) 0)]
        [ProtoMember(4, IsRequired = false, Name="star", DataFormat=DataFormat.Default)]
        public byte star
        {
            get { return this._star; }
            set { this._star = value; }
        }
        
        /// <summary>
        /// This is a uint at tag 5 that starts at 0. Setting it does not touch any other field.
        /// </summary>
        private uint _dwFashionId = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(5, IsRequired = false, Name="dwFashionId", DataFormat=DataFormat.TwosComplement)]
        public uint dwFashionId
        {
            get { return this._dwFashionId; }
            set { this._dwFashionId = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
