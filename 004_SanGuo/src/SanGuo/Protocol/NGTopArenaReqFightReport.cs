/*
 * Request with one 64-bit unsigned value, dwIndex, in field 1. It is the only ulong in these
 * messages, so values above the uint range fit here.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="NGTopArenaReqFightReport")]
    public class NGTopArenaReqFightReport : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Starts at 0, the value a decoded message holds when field 1 is absent.
        /// </summary>
        private ulong _dwIndex = 0L;

        [DefaultValue((float) 0f), ProtoMember(1, IsRequired=false, Name="dwIndex", DataFormat=DataFormat.TwosComplement)]
        public ulong dwIndex
        {
            get
            {
                return this._dwIndex;
            }
            set
            {
                this._dwIndex = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
