/*
 * Holds one hero id (field 1) and one status (field 2), both unsigned and zero by default, plus
 * the extension slot.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="TGetStarHeroList")]
    public class TGetStarHeroList : IExtensible
    {
        private IExtension extensionObject;
        private uint _unHeroID = 0;
        /// <summary>
        /// Status is stored as given; no value range is enforced here.
        /// </summary>
        private uint _unStatus = 0;

        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="unHeroID", DataFormat=DataFormat.TwosComplement)]
        public uint unHeroID
        {
            get
            {
                return this._unHeroID;
            }
            set
            {
                this._unHeroID = value;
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
        /// Reached only through IExtensible; passing the field by ref lets the helper create it on
        /// demand when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
