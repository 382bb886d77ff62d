/*
 * Carries a bossid under tag 1, a result value under tag 2 and a byte payload under tag 3. The
 * numeric fields default to zero. The payload defaults to null, so an unset buf reads back as null
 * rather than as an empty array.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckFightBoss")]
    public class NGAckFightBoss : global::OneBuf.IExtensible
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
        /// Nothing here checks the value; any uint is stored as given, and zero also stands for
        /// unset.
        /// </summary>
        private uint _result = default(uint);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"result", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// The setter stores the caller's array reference without copying it, so later changes to
        /// that array show through this message.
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
