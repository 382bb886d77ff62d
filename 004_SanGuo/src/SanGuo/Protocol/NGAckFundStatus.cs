/*
 * Message carrying an unsigned status in field 1 and a list of STFundReward entries in field 2.
 * The ProtoMember numbers bind each member to its field, and data under any other number is kept
 * in the extension object.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="NGAckFundStatus")]
    public class NGAckFundStatus : IExtensible
    {
        private IExtension extensionObject;
        private uint _status = 0;
        /// <summary>
        /// Readonly and behind a get-only property, so it is never null. Senders and decoding fill
        /// this existing list rather than replacing it, and an empty list is a valid value.
        /// </summary>
        private readonly List<STFundReward> _rewards = new List<STFundReward>();

        [ProtoMember(1, IsRequired=false, Name="status", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }

        [ProtoMember(2, Name="rewards", DataFormat=DataFormat.Default)]
        public List<STFundReward> rewards
        {
            get
            {
                return this._rewards;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
