/*
 * Writes and reads the single strAccount byte array of NLReqMsgAccountFindPwd.
 */
using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        private static void WriteNLReqMsgAccountFindPwd(NLReqMsgAccountFindPwd instance, OneBuf.ProtoWriter dest) {
            // The runtime type must equal NLReqMsgAccountFindPwd exactly; a null instance throws
            // at GetType.
            if(instance.GetType() != typeof(NLReqMsgAccountFindPwd)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NLReqMsgAccountFindPwd),instance.GetType());
            byte[] strAccount_ = instance.strAccount;
            // A null strAccount adds no bytes to dest for this message.
            if(strAccount_ != null) OneBuf.ProtoWriter.WriteBytes(strAccount_,dest);
        }
        private static NLReqMsgAccountFindPwd ReadNLReqMsgAccountFindPwd(NLReqMsgAccountFindPwd instance, OneBuf.ProtoReader source) {
            // With no target object, a new NLReqMsgAccountFindPwd is created and noted on the
            // reader before its one field is read.
            if(instance==null) {NLReqMsgAccountFindPwd obj=new NLReqMsgAccountFindPwd();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            if(instance==null) {NLReqMsgAccountFindPwd obj=new NLReqMsgAccountFindPwd();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            byte[] val=OneBuf.ProtoReader.AppendBytes(instance.strAccount,source);
            // A null result from AppendBytes keeps whatever strAccount already held.
            if(val!=null) instance.strAccount=val;
            if(instance==null) {NLReqMsgAccountFindPwd obj=new NLReqMsgAccountFindPwd();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            return instance;
        }
    }
}
