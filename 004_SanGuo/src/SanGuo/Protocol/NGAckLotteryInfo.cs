/*
 * Message with two unsigned counters and a list of NGTUserLottery entries under field 3. The
 * scalars start at 0, matching their DefaultValue, and the list starts empty. A reader therefore
 * sees these values for anything the payload leaves out.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="NGAckLotteryInfo")]
    public class NGAckLotteryInfo : IExtensible
    {
        private IExtension extensionObject;
        private uint _unCurLottery = 0;
        private uint _unRemainTimeSeconds = 0;
        /// <summary>
        /// Holds the NGTUserLottery entries themselves, not a number; any size is read from the
        /// list's Count.
        /// </summary>
        private readonly List<NGTUserLottery> _unUserListSize = new List<NGTUserLottery>();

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

        [DefaultValue(0L), ProtoMember(2, IsRequired=false, Name="unRemainTimeSeconds", DataFormat=DataFormat.TwosComplement)]
        public uint unRemainTimeSeconds
        {
            get
            {
                return this._unRemainTimeSeconds;
            }
            set
            {
                this._unRemainTimeSeconds = value;
            }
        }

        [ProtoMember(3, Name="unUserListSize", DataFormat=DataFormat.Default)]
        public List<NGTUserLottery> unUserListSize
        {
            get
            {
                return this._unUserListSize;
            }
        }

        /// <summary>
        /// Explicit interface member, so it is reached only through an IExtensible reference. The
        /// field is passed by ref so the helper can create and store the extension when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
