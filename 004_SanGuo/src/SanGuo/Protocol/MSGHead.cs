/*
 * Describes a record of seven numeric fields, two ushort and five uint, that OneBuf handles
 * through the keys 1 to 7 given on each property. Each property is a plain get/set over a private
 * backing field with no checks or conversion. A private extension object is kept per instance and
 * is reachable only through the IExtensible interface.
 */
using System;
using OneBuf;
namespace SanGuo.Protocol
{
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"MSGHead")]
    public class MSGHead : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Backing fields start at 0, so an instance that was never assigned and one assigned 0
        /// hold the same value; the DefaultValue attributes below declare that same 0, and the two
        /// must change together.
        /// </summary>
        private uint _uMsgSize = default(uint);
        private uint _uMsgMagic = default(uint);
        private ushort _uMsgType = default(ushort);
        private ushort _uMsgCmd = default(ushort);
        private uint _uMsgErrno = default(uint);
        private uint _uMsgParams1 = default(uint);
        private uint _uMsgParams2 = default(uint);


        /// <summary>
        /// Keys 1 to 7 bind each property to its slot in the OneBuf contract; keep them fixed and
        /// give any new property the next unused number, because the key, not the property name, is
        /// what the attribute hands to the contract.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"uMsgSize", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uMsgSize
        {
            get { return _uMsgSize; }
            set { _uMsgSize = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"uMsgMagic", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uMsgMagic
        {
            get { return _uMsgMagic; }
            set { _uMsgMagic = value; }
        }
        /// <summary>
        /// uMsgType and uMsgCmd are ushort, range 0 to 65535; a wider value must be cast in, and an
        /// unchecked cast keeps only the low 16 bits, e.g. (ushort)70000 gives 4464.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"uMsgType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort uMsgType
        {
            get { return _uMsgType; }
            set { _uMsgType = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"uMsgCmd", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort uMsgCmd
        {
            get { return _uMsgCmd; }
            set { _uMsgCmd = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"uMsgErrno", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uMsgErrno
        {
            get { return _uMsgErrno; }
            set { _uMsgErrno = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"uMsgParams1", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uMsgParams1
        {
            get { return _uMsgParams1; }
            set { _uMsgParams1 = value; }
        }
        [global::OneBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"uMsgParams2", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uMsgParams2
        {
            get { return _uMsgParams2; }
            set { _uMsgParams2 = value; }
        }
        private global::OneBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface member, so it is reachable only through an IExtensible reference; the
        /// field is passed by ref so the helper can store an extension object in it for this
        /// instance.
        /// </summary>
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
