/*
 * Serializes NLReqMsgCheckAccount as the strAccount byte array followed by strPassword. Read takes
 * them back in that order into a supplied or newly created instance.
 */
using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        private static void WriteNLReqMsgCheckAccount(NLReqMsgCheckAccount instance, OneBuf.ProtoWriter dest) {
            if(instance.GetType() != typeof(NLReqMsgCheckAccount)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NLReqMsgCheckAccount),instance.GetType());
            byte[] strAccount_ = instance.strAccount;
            // Each array is written only when non-null. With both set, the stream holds the
            // account bytes and then the password bytes.
            if(strAccount_ != null) OneBuf.ProtoWriter.WriteBytes(strAccount_,dest);
            byte[] strPassword_ = instance.strPassword;
            if(strPassword_ != null) OneBuf.ProtoWriter.WriteBytes(strPassword_,dest);
        }
        private static NLReqMsgCheckAccount ReadNLReqMsgCheckAccount(NLReqMsgCheckAccount instance, OneBuf.ProtoReader source) {
            if(instance==null) {NLReqMsgCheckAccount obj=new NLReqMsgCheckAccount();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            if(instance==null) {NLReqMsgCheckAccount obj=new NLReqMsgCheckAccount();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            // Account is read first to mirror the writer. Each AppendBytes call receives the
            // field's current value and the reader.
            byte[] val=OneBuf.ProtoReader.AppendBytes(instance.strAccount,source);
            if(val!=null) instance.strAccount=val;
            if(instance==null) {NLReqMsgCheckAccount obj=new NLReqMsgCheckAccount();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=OneBuf.ProtoReader.AppendBytes(instance.strPassword,source);
            // The password is overwritten only by a non-null result, so a target passed in
            // otherwise keeps its old password.
            if(val!=null) instance.strPassword=val;
            if(instance==null) {NLReqMsgCheckAccount obj=new NLReqMsgCheckAccount();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            return instance;
        }
    }
}
