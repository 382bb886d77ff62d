/*
 * Message pairing a session number in field 1 with a list of ShowInfoWithFormsList entries in
 * field 2, one nested message per element. NGReqRoleFormsInfo also carries dwSessionId as its
 * field 1, with the same type.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="NGAckRoleFormsInfo")]
    public class NGAckRoleFormsInfo : IExtensible
    {
        private IExtension extensionObject;
        private uint _dwSessionId = 0;
        /// <summary>
        /// Get-only over a readonly field, so the list is never null; decoding adds nested entries
        /// to it.
        /// </summary>
        private readonly List<ShowInfoWithFormsList> _vecShowInfoWithForms = new List<ShowInfoWithFormsList>();

        [ProtoMember(1, IsRequired=false, Name="dwSessionId", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint dwSessionId
        {
            get
            {
                return this._dwSessionId;
            }
            set
            {
                this._dwSessionId = value;
            }
        }

        [ProtoMember(2, Name="vecShowInfoWithForms", DataFormat=DataFormat.Default)]
        public List<ShowInfoWithFormsList> vecShowInfoWithForms
        {
            get
            {
                return this._vecShowInfoWithForms;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
