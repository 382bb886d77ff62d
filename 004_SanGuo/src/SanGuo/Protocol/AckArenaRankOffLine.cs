/*
 * A message contract with one optional byte field, byFlag, under tag 1, and an extension object
 * that is reached only through the IExtensible interface.
 */
using OneBuf;
using System;
using System.ComponentModel;
namespace SanGuo.Protocol
{
    [Serializable, ProtoContract(Name="AckArenaRankOffLine")]
    public class AckArenaRankOffLine : IExtensible
    {
        private IExtension extensionObject;
        
        private byte _byFlag = default(byte);
        [DefaultValue((byte) 0)]
        [ProtoMember(1, IsRequired = false, Name="byFlag", DataFormat=DataFormat.Default)]
        public byte byFlag
        {
            get { return this._byFlag; }
            set { this._byFlag = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The field is passed by ref so the helper can assign a new extension object into it
            // when createIfMissing is true; the field starts null because nothing else sets it.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
