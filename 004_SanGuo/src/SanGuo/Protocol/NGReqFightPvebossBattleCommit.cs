/*
 * Carries a bossid under tag 1, a ushort bufLen under tag 2 and a byte payload under tag 3. This
 * is the same layout as NGReqCommitCommPveBattle with bossid in place of spotid. bufLen is an
 * independent field, so it is only as accurate as the value the sender assigns.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqFightPvebossBattleCommit")]
    public class NGReqFightPvebossBattleCommit : global::OneBuf.IExtensible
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
        /// Ranges from 0 to 65535. Assigning buf.Length needs a cast, and in an unchecked context a
        /// 70000-byte payload would store 70000 - 65536 = 4464.
        /// </summary>
        private ushort _bufLen = default(ushort);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"bufLen", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort bufLen
        {
            get { return _bufLen; }
            set { _bufLen = value; }
        }
        /// <summary>
        /// Null by default. The setter stores the given array reference.
        /// </summary>
        private byte[] _buf = default(byte[]);
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"buf", DataFormat = global::OneBuf.DataFormat.Default)]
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
