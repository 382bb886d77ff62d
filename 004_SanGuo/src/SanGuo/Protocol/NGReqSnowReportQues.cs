/*
 * Holds one repeated field: a list of uint values under tag 1, written with the TwosComplement
 * format.
 */
using System;
using System.Collections.Generic;
using OneBuf;
namespace SanGuo.Protocol {
    [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqSnowReportQues")]
    public class NGReqSnowReportQues : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created with the object, so ques starts empty and is never null. Values are
        /// added to it in place, and duplicates are not filtered.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _ques = new global::System.Collections.Generic.List<uint>();
        [global::OneBuf.ProtoMemberAttribute(1, Name=@"ques", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> ques
        {
            get { return _ques; }
        }

        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
