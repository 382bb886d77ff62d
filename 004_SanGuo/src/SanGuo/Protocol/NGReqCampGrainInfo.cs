/*
 * A request with a uint version under tag 1 and a byte refresh under tag 2. Both start at 0,
 * matching their DefaultValue attributes.
 */
using OneBuf;
using System;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="NGReqCampGrainInfo")]
    public class NGReqCampGrainInfo : IExtensible
    {
        private IExtension extensionObject;
        
        private uint _version = default(uint);
        [DefaultValue((uint) 0)]
        [ProtoMember(1, IsRequired = false, Name="version", DataFormat=DataFormat.TwosComplement)]
        public uint version
        {
            get { return this._version; }
            set { this._version = value; }
        }
        
        /// <summary>
        /// As a byte this holds 0 to 255. It uses the Default data format, while the uint at tag 1
        /// uses TwosComplement.
        /// </summary>
        private byte _refresh = default(byte);
        [DefaultValue((byte) 0)]
        [ProtoMember(2, IsRequired = false, Name="refresh", DataFormat=DataFormat.Default)]
        public byte refresh
        {
            get { return this._refresh; }
            set { this._refresh = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
