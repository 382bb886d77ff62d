/*
 * Reply whose single field 1 carries raw bytes rather than text; the array is stored and returned
 * by reference.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="NGTopArenaAckFightReport")]
    public class NGTopArenaAckFightReport : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Null until set, so readers must handle a missing report; an empty array is a different
        /// value from null.
        /// </summary>
        private byte[] _strReort = null;

        [DefaultValue((string) null), ProtoMember(1, IsRequired=false, Name="strReort", DataFormat=DataFormat.Default)]
        public byte[] strReort
        {
            get
            {
                return this._strReort;
            }
            set
            {
                this._strReort = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
