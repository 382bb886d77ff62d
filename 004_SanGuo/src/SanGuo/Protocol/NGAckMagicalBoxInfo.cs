/*
 * Flat message of six optional 32-bit unsigned counters and one optional byte at field numbers 1
 * to 7, with no lists or nested messages. Each member starts at 0, the value also named in its
 * DefaultValue attribute, so a freshly constructed instance reads as all zeros until its setters
 * run.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{

    [Serializable, ProtoContract(Name = @"NGAckMagicalBoxInfo")]
    public class NGAckMagicalBoxInfo : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        public NGAckMagicalBoxInfo() { }

        /// <summary>
        /// All six uint members use DataFormat.TwosComplement and range over 0 to 4294967295. None
        /// of the setters checks or clamps the value it stores.
        /// </summary>
        private uint _silverRemainTimes = default(uint);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"silverRemainTimes", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint silverRemainTimes
        {
            get { return _silverRemainTimes; }
            set { _silverRemainTimes = value; }
        }

        private uint _diamRemainTimes = default(uint);
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"diamRemainTimes", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint diamRemainTimes
        {
            get { return _diamRemainTimes; }
            set { _diamRemainTimes = value; }
        }

        /// <summary>
        /// Each Name string repeats its property name character for character. The two are
        /// separate, so renaming a property does not change its Name string unless that string is
        /// edited too.
        /// </summary>
        private uint _silverOneToal = default(uint);
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"silverOneToal", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint silverOneToal
        {
            get { return _silverOneToal; }
            set { _silverOneToal = value; }
        }

        private uint _silverTenToal = default(uint);
        [global::OneBuf.ProtoMember(4, IsRequired = false, Name = @"silverTenToal", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint silverTenToal
        {
            get { return _silverTenToal; }
            set { _silverTenToal = value; }
        }

        /// <summary>
        /// Field numbers run from 1 to 7 in declaration order with no gaps. A new member takes 8,
        /// so the existing members keep their numbers.
        /// </summary>
        private uint _freeSilverSeconds = default(uint);
        [global::OneBuf.ProtoMember(5, IsRequired = false, Name = @"freeSilverSeconds", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint freeSilverSeconds
        {
            get { return _freeSilverSeconds; }
            set { _freeSilverSeconds = value; }
        }

        private uint _freeDiamSeconds = default(uint);
        [global::OneBuf.ProtoMember(6, IsRequired = false, Name = @"freeDiamSeconds", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint freeDiamSeconds
        {
            get { return _freeDiamSeconds; }
            set { _freeDiamSeconds = value; }
        }

        /// <summary>
        /// This is the only byte member, so it alone uses DataFormat.Default here. It spans 0 to
        /// 255 and starts at 0.
        /// </summary>
        private byte _diaFirstFree = default(byte);
        [global::OneBuf.ProtoMember(7, IsRequired = false, Name = @"diaFirstFree", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte diaFirstFree
        {
            get { return _diaFirstFree; }
            set { _diaFirstFree = value; }
        }
        /// <summary>
        /// Passes the private extension field by ref to the helper, together with createIfMissing
        /// unchanged. The class never assigns that field itself.
        /// </summary>
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
