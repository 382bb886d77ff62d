/*
 * One row of the ranking list in NGAckDamangeRank. It holds a uid under tag 1, a score under tag 2
 * and a rank under tag 3, all optional unsigned values that default to zero.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TDamageRank")]
    public class TDamageRank : global::OneBuf.IExtensible
    {
        private uint _uid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// Stored as given. This class does not derive the score from rank, or rank from score.
        /// </summary>
        private uint _score = default(uint);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"score", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint score
        {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// Set independently of score, so keeping rank consistent with the order of the list is
        /// left to whoever builds the message.
        /// </summary>
        private uint _rank = default(uint);
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"rank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
