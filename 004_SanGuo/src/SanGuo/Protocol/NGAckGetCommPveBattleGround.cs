/*
 * Carries a spotid under tag 1 and a battleground byte payload under tag 2.
 * NGReqGetCommPveBattleGround uses the same spotid tag but has no payload field.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetCommPveBattleGround")]
    public class NGAckGetCommPveBattleGround : global::OneBuf.IExtensible
    {
        private uint _spotid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"spotid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint spotid
        {
            get { return _spotid; }
            set { _spotid = value; }
        }
        /// <summary>
        /// Null until set. This class never parses the bytes, and the setter holds the caller's
        /// array reference rather than a copy.
        /// </summary>
        private byte[] _battleground = default(byte[]);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"battleground", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] battleground
        {
            get { return _battleground; }
            set { _battleground = value; }
        }
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
