/*
 * Carries three optional unsigned fields, each defaulting to zero: questionid under tag 1,
 * anwsstatus under tag 2 and score under tag 3. The questionid tag matches the one in
 * NGReqSnowAwsQuestion, which sends anwsid next to it instead of a status and score.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckSnowAwsQuestion")]
    public class NGAckSnowAwsQuestion : global::OneBuf.IExtensible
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
        /// No range is enforced, so any uint can be stored. Zero is both the default and what an
        /// unset field reads as.
        /// </summary>
        private uint _anwsstatus = default(uint);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"anwsstatus", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint anwsstatus
        {
            get { return _anwsstatus; }
            set { _anwsstatus = value; }
        }
        /// <summary>
        /// Declared with the TwosComplement format like the other fields. A score of 0 equals the
        /// declared default, so an unset score reads as 0.
        /// </summary>
        private uint _score = default(uint);
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"score", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint score
        {
            get { return _score; }
            set { _score = value; }
        }
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
