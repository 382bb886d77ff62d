/*
 * Request with a single unsigned level in field 1, defaulting to 0; the extension object keeps any
 * data under other field numbers.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="NGReqGetFundReward")]
    public class NGReqGetFundReward : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Level 0 is also the value a reader gets when the field is absent.
        /// </summary>
        private uint _level = 0;

        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement)]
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

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
