/*
 * Pairs an unsigned layer number (field 1) with an unsigned status (field 2). Both start at 0,
 * which is also what a decoder leaves for absent fields.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="TGiftList")]
    public class TGiftList : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Layer 0 is the default, so a real layer 0 and a missing field read the same.
        /// </summary>
        private uint _unLayer = 0;
        private uint _unStatus = 0;

        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="unLayer", DataFormat=DataFormat.TwosComplement)]
        public uint unLayer
        {
            get
            {
                return this._unLayer;
            }
            set
            {
                this._unLayer = value;
            }
        }

        [DefaultValue(0L), ProtoMember(2, IsRequired=false, Name="unStatus", DataFormat=DataFormat.TwosComplement)]
        public uint unStatus
        {
            get
            {
                return this._unStatus;
            }
            set
            {
                this._unStatus = value;
            }
        }

        /// <summary>
        /// Explicit IExtensible member that creates the extension lazily through the by-ref field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
