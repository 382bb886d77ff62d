/*
 * Carries a spotid under tag 1, a 16-bit bufLen under tag 2 and a byte payload under tag 3.
 * Nothing in the class ties bufLen to buf.Length, so whoever fills the message must set both. For
 * example, a 300-byte buf needs bufLen assigned 300 as well.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqCommitCommPveBattle")]
    public class NGReqCommitCommPveBattle : global::OneBuf.IExtensible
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
        /// As a ushort it holds 0 to 65535, so the length of a longer payload cannot be recorded
        /// here.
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
        /// Null by default. The setter stores the reference it is given, without a copy.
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
