/*
 * Request holding one unsigned unCurLottery in field 1. NGAckRequestLottery and NGAckLotteryInfo
 * also use field 1 for a member of that name.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="NGReqRequestLottery")]
    public class NGReqRequestLottery : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Starts at 0, so an unset request decodes with unCurLottery equal to 0.
        /// </summary>
        private uint _unCurLottery = 0;

        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="unCurLottery", DataFormat=DataFormat.TwosComplement)]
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

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
