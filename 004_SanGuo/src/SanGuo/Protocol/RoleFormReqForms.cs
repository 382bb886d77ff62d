/*
 * One entry of NGReqRoleFormsInfo.vecUserId: a user id in field 1 and a list of unsigned form ids
 * as repeated field 2.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="RoleFormReqForms")]
    public class RoleFormReqForms : IExtensible
    {
        private IExtension extensionObject;
        private uint _dwUserId = 0;
        /// <summary>
        /// Never null and empty by default; an entry with no form ids is still a valid message.
        /// </summary>
        private readonly List<uint> _vecForms = new List<uint>();

        /// <summary>
        /// User id 0 is the default and is also what a reader sees when field 1 is absent.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="dwUserId", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint dwUserId
        {
            get
            {
                return this._dwUserId;
            }
            set
            {
                this._dwUserId = value;
            }
        }

        [ProtoMember(2, Name="vecForms", DataFormat=DataFormat.TwosComplement)]
        public List<uint> vecForms
        {
            get
            {
                return this._vecForms;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
