/*
 * Holds a message with two optional unsigned fields: spotid under tag 1 and stars under tag 2.
 * Both default to zero, so an unset field reads back as 0. The class is marked serializable for
 * the runtime and registered with OneBuf under its contract name. Through OneBuf.IExtensible it
 * also exposes an extension slot that is created lazily.
 */
using System;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckCommitCommPveBattle")]
    public class NGAckCommitCommPveBattle : global::OneBuf.IExtensible
    {
        private uint _spotid = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"spotid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint spotid
        {
            get { return _spotid; }
            set { _spotid = value; }
        }
        private uint _stars = default(uint);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"stars", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint stars
        {
            get { return _stars; }
            set { _stars = value; }
        }
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true. It is passed by
        /// ref so that Extensible can create the object and store it back in this field.
        /// </summary>
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
