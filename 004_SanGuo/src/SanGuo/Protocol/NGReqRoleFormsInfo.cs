/*
 * Request combining a session number (field 1), a one-byte flag (field 2) and a list of
 * RoleFormReqForms entries (field 3). Each entry pairs a user id with a list of form ids, so one
 * request can cover several users at once.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="NGReqRoleFormsInfo")]
    public class NGReqRoleFormsInfo : IExtensible
    {
        private IExtension extensionObject;
        private uint _dwSessionId = 0;
        /// <summary>
        /// A byte rather than a bool. Its default is 0, and any non-zero value is stored and sent
        /// as given.
        /// </summary>
        private byte _byShowInfoOnly = 0;
        /// <summary>
        /// Holds RoleFormReqForms entries, not bare ids; the list is readonly and never null.
        /// </summary>
        private readonly List<RoleFormReqForms> _vecUserId = new List<RoleFormReqForms>();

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

        [ProtoMember(2, IsRequired=false, Name="byShowInfoOnly", DataFormat=DataFormat.Default), DefaultValue((byte) 0)]
        public byte byShowInfoOnly
        {
            get
            {
                return this._byShowInfoOnly;
            }
            set
            {
                this._byShowInfoOnly = value;
            }
        }

        [ProtoMember(3, Name="vecUserId", DataFormat=DataFormat.Default)]
        public List<RoleFormReqForms> vecUserId
        {
            get
            {
                return this._vecUserId;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
