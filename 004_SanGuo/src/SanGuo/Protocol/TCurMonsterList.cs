/*
 * Despite the List in its name, it holds a single pair: unMosterID in field 1 and unMosterStatus
 * in field 2, both unsigned and 0 by default.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="TCurMonsterList")]
    public class TCurMonsterList : IExtensible
    {
        private IExtension extensionObject;
        private uint _unMosterID = 0;
        /// <summary>
        /// The status is a bare uint; this class gives no meaning to particular values.
        /// </summary>
        private uint _unMosterStatus = 0;

        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="unMosterID", DataFormat=DataFormat.TwosComplement)]
        public uint unMosterID
        {
            get
            {
                return this._unMosterID;
            }
            set
            {
                this._unMosterID = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="unMosterStatus", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint unMosterStatus
        {
            get
            {
                return this._unMosterStatus;
            }
            set
            {
                this._unMosterStatus = value;
            }
        }

        /// <summary>
        /// Reached only through IExtensible; the ref argument lets the helper store a newly created
        /// extension in the field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
