/*
 * A list element describing one entry with thirteen tagged fields. It mixes ushort, uint, byte and
 * string scalars with two repeated fields: heros, a list of NGTCampGrainHero under tag 11, and
 * form, a list of uint under tag 12. Each scalar starts at the value named in its DefaultValue
 * attribute. Both lists are created with the instance and have no setter, so they are never null
 * and are filled by adding to them. Tags are not in type order, so keep them by number when adding
 * fields.
 */
using OneBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGTCampGrainCar")]
    public class NGTCampGrainCar : IExtensible
    {
        private IExtension extensionObject;
        
        /// <summary>
        /// As a ushort this holds 0 to 65535. A uint value such as 70000 would wrap to 4464 if it
        /// were cast into this field.
        /// </summary>
        private ushort _carId = default(ushort);
        [DefaultValue((ushort) 0)]
        [ProtoMember(1, IsRequired = false, Name="carId", DataFormat=DataFormat.TwosComplement)]
        public ushort carId
        {
            get { return this._carId; }
            set { this._carId = value; }
        }
        
        /// <summary>
        /// This is a ushort like carId, so it shares the same 65535 ceiling.
        /// </summary>
        private ushort _robbedCount = default(ushort);
        [DefaultValue((ushort) 0)]
        [ProtoMember(2, IsRequired = false, Name="robbedCount", DataFormat=DataFormat.TwosComplement)]
        public ushort robbedCount
        {
            get { return this._robbedCount; }
            set { this._robbedCount = value; }
        }
        
        /// <summary>
        /// This is a plain uint. No unit or reference point is given in this class.
        /// </summary>
        private uint _timeOut = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(3, IsRequired = false, Name="timeOut", DataFormat=DataFormat.TwosComplement)]
        public uint timeOut
        {
            get { return this._timeOut; }
            set { this._timeOut = value; }
        }
        
        private uint _roleId = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(4, IsRequired = false, Name="roleId", DataFormat=DataFormat.TwosComplement)]
        public uint roleId
        {
            get { return this._roleId; }
            set { this._roleId = value; }
        }
        
        /// <summary>
        /// This is the only string field in the file. It starts as an empty string rather than
        /// null, matching its DefaultValue, so reading it before it is set does not return null.
        /// </summary>
        private string _roleName = "";
        [DefaultValue("")]
        [ProtoMember(5, IsRequired = false, Name="roleName", DataFormat=DataFormat.Default)]
        public string roleName
        {
            get { return this._roleName; }
            set { this._roleName = value; }
        }
        
        /// <summary>
        /// This is a ushort, while roleId and battlePower are uints. Keep the widths in mind when
        /// copying values between them.
        /// </summary>
        private ushort _campId = default(ushort);
        [DefaultValue((ushort) 0)]
        [ProtoMember(6, IsRequired = false, Name="campId", DataFormat=DataFormat.TwosComplement)]
        public ushort campId
        {
            get { return this._campId; }
            set { this._campId = value; }
        }
        
        private uint _battlePower = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(7, IsRequired = false, Name="battlePower", DataFormat=DataFormat.TwosComplement)]
        public uint battlePower
        {
            get { return this._battlePower; }
            set { this._battlePower = value; }
        }
        
        private uint _iconId = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(8, IsRequired = false, Name="iconId", DataFormat=DataFormat.TwosComplement)]
        public uint iconId
        {
            get { return this._iconId; }
            set { this._iconId = value; }
        }
        
        /// <summary>
        /// level and vipLevel at tag 10 are both ushort, each capped at 65535.
        /// </summary>
        private ushort _level = default(ushort);
        [DefaultValue((ushort) 0)]
        [ProtoMember(9, IsRequired = false, Name="level", DataFormat=DataFormat.TwosComplement)]
        public ushort level
        {
            get { return this._level; }
            set { this._level = value; }
        }
        
        private ushort _vipLevel = default(ushort);
        [DefaultValue((ushort) 0)]
        [ProtoMember(10, IsRequired = false, Name="vipLevel", DataFormat=DataFormat.TwosComplement)]
        public ushort vipLevel
        {
            get { return this._vipLevel; }
            set { this._vipLevel = value; }
        }
        
        /// <summary>
        /// Each entry carries iconId, grade, level, star and dwFashionId. The list may be empty,
        /// and the code does not tie its length to form.
        /// </summary>
        private List<NGTCampGrainHero> _heros = new List<NGTCampGrainHero>();
        [ProtoMember(11, Name="heros", DataFormat=DataFormat.Default)]
        public List<NGTCampGrainHero> heros
        {
            get { return this._heros; }
        }
        
        /// <summary>
        /// This is a separate repeated uint field. Nothing in this class keeps its length in step
        /// with heros.
        /// </summary>
        private List<uint> _form = new List<uint>();
        [ProtoMember(12, Name="form", DataFormat=DataFormat.TwosComplement)]
        public List<uint> form
        {
            get { return this._form; }
        }
        
        /// <summary>
        /// This is the only byte field here and uses the Default data format. Its values range from
        /// 0 to 255.
        /// </summary>
        private byte _campTitle = default(byte);
        [DefaultValue((byte) 0)]
        [ProtoMember(13, IsRequired = false, Name="campTitle", DataFormat=DataFormat.Default)]
        public byte campTitle
        {
            get { return this._campTitle; }
            set { this._campTitle = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
