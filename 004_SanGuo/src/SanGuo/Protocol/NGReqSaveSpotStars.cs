/*
 * Carries a spotid under tag 1 and stars under tag 2, both optional unsigned values that default
 * to zero. It has the same two fields and tags as NGAckCommitCommPveBattle.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqSaveSpotStars")]
    public class NGReqSaveSpotStars : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Any uint is accepted. Zero equals the declared default.
        /// </summary>
        private uint _spotid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"spotid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint spotid
        {
            get { return _spotid; }
            set { _spotid = value; }
        }
        /// <summary>
        /// Unsigned and unchecked here, so the class does not limit the star count beyond the uint
        /// range.
        /// </summary>
        private uint _stars = default(uint);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"stars", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint stars
        {
            get { return _stars; }
            set { _stars = value; }
        }
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
