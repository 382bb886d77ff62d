/*
 * One element of NGAckRoleFormsInfo.vecShowInfoWithForms. It holds a user id (field 1), an
 * optional nested RoleShowInfo (field 2) and a list of RoleFormInfoWithPowerStar entries (field
 * 3), so each user's forms sit two levels deep in the reply.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="ShowInfoWithFormsList")]
    public class ShowInfoWithFormsList : IExtensible
    {
        private IExtension extensionObject;
        private uint _dwUserId = 0;
        /// <summary>
        /// Unlike the lists, this member starts null, so code that reads showInfo must allow for it
        /// being absent.
        /// </summary>
        private RoleShowInfo _showInfo = null;
        /// <summary>
        /// Readonly list of form details, never null; a user with no forms gives an empty list.
        /// </summary>
        private readonly List<RoleFormInfoWithPowerStar> _vecFormDetial = new List<RoleFormInfoWithPowerStar>();

        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="dwUserId", DataFormat=DataFormat.TwosComplement)]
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

        [DefaultValue((string) null), ProtoMember(2, IsRequired=false, Name="showInfo", DataFormat=DataFormat.Default)]
        public RoleShowInfo showInfo
        {
            get
            {
                return this._showInfo;
            }
            set
            {
                this._showInfo = value;
            }
        }

        [ProtoMember(3, Name="vecFormDetial", DataFormat=DataFormat.Default)]
        public List<RoleFormInfoWithPowerStar> vecFormDetial
        {
            get
            {
                return this._vecFormDetial;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
