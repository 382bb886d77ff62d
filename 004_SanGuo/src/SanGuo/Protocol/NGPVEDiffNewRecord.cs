/*
 * Wraps a repeated field 1 of NGPVELineNewRecord entries and nothing else, so an empty list is its
 * entire default state.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.Collections.Generic;

    [Serializable, ProtoContract(Name="NGPVEDiffNewRecord")]
    public class NGPVEDiffNewRecord : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Created once and never reassigned; callers add records to this instance.
        /// </summary>
        private readonly List<NGPVELineNewRecord> _records = new List<NGPVELineNewRecord>();

        [ProtoMember(1, Name="records", DataFormat=DataFormat.Default)]
        public List<NGPVELineNewRecord> records
        {
            get
            {
                return this._records;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
