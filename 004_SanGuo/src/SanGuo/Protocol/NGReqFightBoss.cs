/*
 * Holds one optional field, bossid under tag 1, which defaults to zero. NGAckFightBoss also
 * carries bossid under tag 1.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqFightBoss")]
    public class NGReqFightBoss : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Zero is the default, so an unset bossid reads as 0.
        /// </summary>
        private uint _bossid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"bossid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint bossid
        {
            get { return _bossid; }
            set { _bossid = value; }
        }
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
