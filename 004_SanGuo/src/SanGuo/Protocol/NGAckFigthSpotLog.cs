/*
 * Describes a paged set of spot log entries. pageindex (tag 1) and maxcount (tag 2) are optional
 * unsigned values that default to zero. SpotLogList (tag 3) is a repeated list of TLPVESPOTRecord
 * items. The layout matches NGAckDamangeRank except for the element type, and NGReqFigthSpotLog
 * carries a pageindex under the same tag 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OneBuf;
namespace SanGuo.Protocol {

    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckFigthSpotLog")]
    public class NGAckFigthSpotLog : global::OneBuf.IExtensible
    {
        private uint _pageindex = default(uint);
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pageindex", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pageindex
        {
            get { return _pageindex; }
            set { _pageindex = value; }
        }
        private uint _maxcount = default(uint);
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"maxcount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint maxcount
        {
            get { return _maxcount; }
            set { _maxcount = value; }
        }
        /// <summary>
        /// Readonly and created up front, so it is never null. Callers must clear it or append to
        /// it, not reassign it; a new message holds zero records.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TLPVESPOTRecord> _SpotLogList = new global::System.Collections.Generic.List<TLPVESPOTRecord>();
        [global::OneBuf.ProtoMemberAttribute(3, Name=@"SpotLogList", DataFormat = global::OneBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TLPVESPOTRecord> SpotLogList
        {
            get { return _SpotLogList; }
        }

        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
