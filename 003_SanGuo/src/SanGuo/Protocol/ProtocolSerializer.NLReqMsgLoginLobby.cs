/*
 * Encodes NLReqMsgLoginLobby as a 32-bit gameServerType followed by the account and password byte
 * arrays, and decodes the same sequence. The numeric field leads, so the reader must consume
 * exactly one ReadUInt32 before the first AppendBytes call; otherwise the arrays would be read
 * from the wrong offset.
 */
using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        private static void WriteNLReqMsgLoginLobby(NLReqMsgLoginLobby instance, OneBuf.ProtoWriter dest) {
            if(instance.GetType() != typeof(NLReqMsgLoginLobby)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NLReqMsgLoginLobby),instance.GetType());
            OneBuf.ProtoWriter.WriteUInt32(instance.gameServerType,dest);
            byte[] strAccount_ = instance.strAccount;
            // Null arrays are skipped here rather than replaced with an empty one, so only
            // non-null credentials add bytes.
            if(strAccount_ != null) OneBuf.ProtoWriter.WriteBytes(strAccount_,dest);
            byte[] strPassword_ = instance.strPassword;
            if(strPassword_ != null) OneBuf.ProtoWriter.WriteBytes(strPassword_,dest);
        }
        private static NLReqMsgLoginLobby ReadNLReqMsgLoginLobby(NLReqMsgLoginLobby instance, OneBuf.ProtoReader source) {
            if(instance==null) {NLReqMsgLoginLobby obj=new NLReqMsgLoginLobby();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            if(instance==null) {NLReqMsgLoginLobby obj=new NLReqMsgLoginLobby();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            uint val=source.ReadUInt32();
            instance.gameServerType=val;
            if(instance==null) {NLReqMsgLoginLobby obj=new NLReqMsgLoginLobby();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            // val2 is a separate byte[] local because val is declared uint for the server type.
            byte[] val2=OneBuf.ProtoReader.AppendBytes(instance.strAccount,source);
            if(val2!=null) instance.strAccount=val2;
            if(instance==null) {NLReqMsgLoginLobby obj=new NLReqMsgLoginLobby();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val2=OneBuf.ProtoReader.AppendBytes(instance.strPassword,source);
            // A null result keeps the existing strPassword of a supplied instance.
            if(val2!=null) instance.strPassword=val2;
            if(instance==null) {NLReqMsgLoginLobby obj=new NLReqMsgLoginLobby();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            return instance;
        }
    }
}
