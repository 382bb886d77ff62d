/*
 * Holds a single optional pageindex under tag 1, which defaults to zero. NGAckDamangeRank also
 * carries a pageindex under tag 1.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqDamangeRank")]
    public class NGReqDamangeRank : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Zero is the default value, so an unset pageindex reads as page 0.
        /// </summary>
        private uint _pageindex = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pageindex", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pageindex
        {
            get { return _pageindex; }
            set { _pageindex = value; }
        }
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
