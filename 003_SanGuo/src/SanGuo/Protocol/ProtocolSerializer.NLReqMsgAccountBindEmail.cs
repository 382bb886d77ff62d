/*
 * Carries the account, password and email of NLReqMsgAccountBindEmail as three byte arrays, in
 * that order. The writer substitutes an empty array for null. The reader passes each field's
 * current value and the stream to ProtoReader.AppendBytes, so it always expects three arrays to
 * consume.
 */
using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        /// <summary>
        /// Each byte array is written in order. A null field is written as an empty array, so the
        /// fields after it keep their positions for the reader.
        /// </summary>
        private static void WriteNLReqMsgAccountBindEmail(NLReqMsgAccountBindEmail instance, OneBuf.ProtoWriter dest) {
            if(instance.GetType() != typeof(NLReqMsgAccountBindEmail)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NLReqMsgAccountBindEmail),instance.GetType());
            byte[] strAccount_ = instance.strAccount;
            OneBuf.ProtoWriter.WriteBytes(strAccount_ ?? new byte[0],dest);
            byte[] strPassword_ = instance.strPassword;
            OneBuf.ProtoWriter.WriteBytes(strPassword_ ?? new byte[0],dest);
            byte[] strEmail_ = instance.strEmail;
            OneBuf.ProtoWriter.WriteBytes(strEmail_ ?? new byte[0],dest);
        }
        /// <summary>
        /// Fills an existing instance when one is passed. Otherwise a new one is created and passed
        /// to NoteObject before the first field is read.
        /// </summary>
        private static NLReqMsgAccountBindEmail ReadNLReqMsgAccountBindEmail(NLReqMsgAccountBindEmail instance, OneBuf.ProtoReader source) {
            if(instance==null) {NLReqMsgAccountBindEmail obj=new NLReqMsgAccountBindEmail();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            if(instance==null) {NLReqMsgAccountBindEmail obj=new NLReqMsgAccountBindEmail();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            // The current strAccount is handed to AppendBytes together with the reader, and the
            // field is replaced only by a non-null result.
            byte[] val=OneBuf.ProtoReader.AppendBytes(instance.strAccount,source);
            if(val!=null) instance.strAccount=val;
            if(instance==null) {NLReqMsgAccountBindEmail obj=new NLReqMsgAccountBindEmail();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=OneBuf.ProtoReader.AppendBytes(instance.strPassword,source);
            if(val!=null) instance.strPassword=val;
            if(instance==null) {NLReqMsgAccountBindEmail obj=new NLReqMsgAccountBindEmail();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            // strEmail is read last, matching its position as the third array written.
            val=OneBuf.ProtoReader.AppendBytes(instance.strEmail,source);
            if(val!=null) instance.strEmail=val;
            if(instance==null) {NLReqMsgAccountBindEmail obj=new NLReqMsgAccountBindEmail();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            return instance;
        }
    }
}
