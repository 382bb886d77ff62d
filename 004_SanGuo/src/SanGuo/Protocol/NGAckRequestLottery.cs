/*
 * Message with three unsigned fields numbered 1 to 3. The properties are declared in a different
 * order from their numbers. The ProtoMember number, not the source order, ties each value to its
 * field, so reordering the code changes nothing, while renumbering changes the message layout.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="NGAckRequestLottery")]
    public class NGAckRequestLottery : IExtensible
    {
        private IExtension extensionObject;
        private uint _unCurLottery = 0;
        private uint _unCostType = 0;
        private uint _unDiamondCount = 0;

        /// <summary>
        /// Field 2 although declared first; keep the number when moving the property.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="unCostType", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint unCostType
        {
            get
            {
                return this._unCostType;
            }
            set
            {
                this._unCostType = value;
            }
        }

        [ProtoMember(1, IsRequired=false, Name="unCurLottery", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint unCurLottery
        {
            get
            {
                return this._unCurLottery;
            }
            set
            {
                this._unCurLottery = value;
            }
        }

        /// <summary>
        /// DataFormat.TwosComplement selects plain varint encoding rather than zigzag; 0 is the
        /// starting value here, as for the other two fields.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="unDiamondCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint unDiamondCount
        {
            get
            {
                return this._unDiamondCount;
            }
            set
            {
                this._unDiamondCount = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
