/*
 * Pairs a bossid under tag 1 with a byte payload under tag 2. Unlike
 * NGReqFightPvebossBattleCommit, it has no separate length field, so the payload length can only
 * come from the array itself.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckFightPvebossBattleGround")]
    public class NGAckFightPvebossBattleGround : global::OneBuf.IExtensible
    {
        private uint _bossid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"bossid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint bossid
        {
            get { return _bossid; }
            set { _bossid = value; }
        }
        /// <summary>
        /// Defaults to null. The setter keeps the caller's array reference and does not copy it.
        /// </summary>
        private byte[] _buf = default(byte[]);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"buf", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] buf
        {
            get { return _buf; }
            set { _buf = value; }
        }
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
