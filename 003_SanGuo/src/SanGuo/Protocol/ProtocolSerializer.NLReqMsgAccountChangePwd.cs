/*
 * Serializes NLReqMsgAccountChangePwd as three byte arrays and decodes them in the same order into
 * strAccount, strOldPassword and strNewPassword. Read accepts a target to fill, or null for a new
 * object. For each field it passes the existing array to ProtoReader.AppendBytes and keeps the old
 * value when the call yields null.
 */
using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        /// <summary>
        /// Field order is account, old password, new password. A null field is written as an empty
        /// array, so every later field keeps its position on the wire for the reader.
        /// </summary>
        private static void WriteNLReqMsgAccountChangePwd(NLReqMsgAccountChangePwd instance, OneBuf.ProtoWriter dest) {
            // The comparison is exact, so even a subclass of NLReqMsgAccountChangePwd is passed to
            // ThrowUnexpectedSubtype.
            if(instance.GetType() != typeof(NLReqMsgAccountChangePwd)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NLReqMsgAccountChangePwd),instance.GetType());
            byte[] strAccount_ = instance.strAccount;
            OneBuf.ProtoWriter.WriteBytes(strAccount_ ?? new byte[0],dest);
            byte[] strOldPassword_ = instance.strOldPassword;
            // The old password sits between account and new password. Swapping these two writes
            // would silently exchange the values on the reading side, since both are byte arrays.
            OneBuf.ProtoWriter.WriteBytes(strOldPassword_ ?? new byte[0],dest);
            byte[] strNewPassword_ = instance.strNewPassword;
            OneBuf.ProtoWriter.WriteBytes(strNewPassword_ ?? new byte[0],dest);
        }
        private static NLReqMsgAccountChangePwd ReadNLReqMsgAccountChangePwd(NLReqMsgAccountChangePwd instance, OneBuf.ProtoReader source) {
            if(instance==null) {NLReqMsgAccountChangePwd obj=new NLReqMsgAccountChangePwd();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            if(instance==null) {NLReqMsgAccountChangePwd obj=new NLReqMsgAccountChangePwd();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            byte[] val=OneBuf.ProtoReader.AppendBytes(instance.strAccount,source);
            if(val!=null) instance.strAccount=val;
            if(instance==null) {NLReqMsgAccountChangePwd obj=new NLReqMsgAccountChangePwd();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            // This field is read second, so it receives the array written from strOldPassword.
            val=OneBuf.ProtoReader.AppendBytes(instance.strOldPassword,source);
            if(val!=null) instance.strOldPassword=val;
            if(instance==null) {NLReqMsgAccountChangePwd obj=new NLReqMsgAccountChangePwd();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=OneBuf.ProtoReader.AppendBytes(instance.strNewPassword,source);
            if(val!=null) instance.strNewPassword=val;
            if(instance==null) {NLReqMsgAccountChangePwd obj=new NLReqMsgAccountChangePwd();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            // The same object, filled or newly created, is returned to the caller.
            return instance;
        }
    }
}
