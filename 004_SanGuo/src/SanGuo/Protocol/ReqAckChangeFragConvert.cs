/*
 * Holds two unsigned values, fragmentID (field 1) and count (field 2), plus the extension object
 * for anything else.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="ReqAckChangeFragConvert")]
    public class ReqAckChangeFragConvert : IExtensible
    {
        private IExtension extensionObject;
        private uint _fragmentID = 0;
        /// <summary>
        /// Count is unsigned, so a negative amount cannot be expressed; 0 is also its default.
        /// </summary>
        private uint _count = 0;

        /// <summary>
        /// Declared before fragmentID although it is field 2; moving properties does not change the
        /// layout.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="count", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint count
        {
            get
            {
                return this._count;
            }
            set
            {
                this._count = value;
            }
        }

        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="fragmentID", DataFormat=DataFormat.TwosComplement)]
        public uint fragmentID
        {
            get
            {
                return this._fragmentID;
            }
            set
            {
                this._fragmentID = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
