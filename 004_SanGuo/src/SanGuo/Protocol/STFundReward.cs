/*
 * Entry in NGAckFundStatus.rewards, with a level (field 1), a status (field 2) and a list of
 * IdCount rewards (field 3). NGReqGetFundReward also carries an unsigned level in field 1, with
 * the same name and type as here.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="STFundReward")]
    public class STFundReward : IExtensible
    {
        private IExtension extensionObject;
        private uint _level = 0;
        /// <summary>
        /// Both numbers start at 0; the class gives status no fixed set of values and stores any
        /// uint.
        /// </summary>
        private uint _status = 0;
        /// <summary>
        /// Nested IdCount messages. The list is created once, never replaced, and empty when the
        /// field is absent.
        /// </summary>
        private readonly List<IdCount> _rewards = new List<IdCount>();

        [ProtoMember(1, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint level
        {
            get
            {
                return this._level;
            }
            set
            {
                this._level = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="status", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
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

        [ProtoMember(3, Name="rewards", DataFormat=DataFormat.Default)]
        public List<IdCount> rewards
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
