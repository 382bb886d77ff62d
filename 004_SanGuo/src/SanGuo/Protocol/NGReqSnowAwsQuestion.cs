/*
 * Carries a questionid under tag 1 and an anwsid under tag 2, both optional unsigned values that
 * default to zero. NGAckSnowAwsQuestion holds the same questionid tag, along with a status and a
 * score.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqSnowAwsQuestion")]
    public class NGReqSnowAwsQuestion : global::OneBuf.IExtensible
    {
        private uint _questionid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"questionid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint questionid
        {
            get { return _questionid; }
            set { _questionid = value; }
        }
        /// <summary>
        /// Zero is the default, so an unset anwsid reads the same as an anwsid of 0.
        /// </summary>
        private uint _anwsid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"anwsid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint anwsid
        {
            get { return _anwsid; }
            set { _anwsid = value; }
        }
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
