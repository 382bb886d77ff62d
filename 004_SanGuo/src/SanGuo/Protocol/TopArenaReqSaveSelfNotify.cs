/*
 * Request carrying one text value, strSelfNotify, in field 1.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="TopArenaReqSaveSelfNotify")]
    public class TopArenaReqSaveSelfNotify : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Starts as an empty string to match DefaultValue(""), so a reader sees "" rather than
        /// null when the field is absent; the setter does no length or null check.
        /// </summary>
        private string _strSelfNotify = "";

        [DefaultValue(""), ProtoMember(1, IsRequired=false, Name="strSelfNotify", DataFormat=DataFormat.Default)]
        public string strSelfNotify
        {
            get
            {
                return this._strSelfNotify;
            }
            set
            {
                this._strSelfNotify = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
