/*
 * Holds one optional field, spotid under tag 1, which defaults to zero.
 * NGAckGetCommPveBattleGround carries the same spotid tag plus a battleground payload.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetCommPveBattleGround")]
    public class NGReqGetCommPveBattleGround : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Zero is the default, so an unset spotid and a spotid of 0 read the same.
        /// </summary>
        private uint _spotid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"spotid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint spotid
        {
            get { return _spotid; }
            set { _spotid = value; }
        }
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
