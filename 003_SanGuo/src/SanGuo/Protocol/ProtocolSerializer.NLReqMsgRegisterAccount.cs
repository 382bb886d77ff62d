/*
 * Serializes a registration request as five byte arrays and reads them back into a new or
 * caller-supplied instance. The two methods share no state. They agree only through the sequence
 * of calls on ProtoWriter and ProtoReader, so any change to one must be matched in the other. The
 * reader fills a passed instance in place, or creates one and registers it with the reader.
 */
using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        /// <summary>
        /// Five byte fields are written in a fixed order: account, password, invite number, guest
        /// id and guest password. A null field is written as an empty array, so the fields after
        /// it keep their positions for the reader.
        /// </summary>
        private static void WriteNLReqMsgRegisterAccount(NLReqMsgRegisterAccount instance, OneBuf.ProtoWriter dest) {
            // Only the exact NLReqMsgRegisterAccount type passes. A derived instance throws before
            // any field is written to dest.
            if(instance.GetType() != typeof(NLReqMsgRegisterAccount)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NLReqMsgRegisterAccount),instance.GetType());
            byte[] strAccount_ = instance.strAccount;
            OneBuf.ProtoWriter.WriteBytes(strAccount_ ?? new byte[0],dest);
            byte[] strPassword_ = instance.strPassword;
            OneBuf.ProtoWriter.WriteBytes(strPassword_ ?? new byte[0],dest);
            byte[] strInviteNumber_ = instance.strInviteNumber;
            OneBuf.ProtoWriter.WriteBytes(strInviteNumber_ ?? new byte[0],dest);
            byte[] strGuestUniqueID_ = instance.strGuestUniqueID;
            OneBuf.ProtoWriter.WriteBytes(strGuestUniqueID_ ?? new byte[0],dest);
            byte[] strGuestPassword_ = instance.strGuestPassword;
            OneBuf.ProtoWriter.WriteBytes(strGuestPassword_ ?? new byte[0],dest);
        }
        /// <summary>
        /// Reads the five byte fields back strictly by position; changing the order on either side
        /// breaks registration data.
        /// </summary>
        private static NLReqMsgRegisterAccount ReadNLReqMsgRegisterAccount(NLReqMsgRegisterAccount instance, OneBuf.ProtoReader source) {
            // With no instance given, a new one is created and registered through NoteObject
            // before any bytes are consumed.
            if(instance==null) {NLReqMsgRegisterAccount obj=new NLReqMsgRegisterAccount();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            if(instance==null) {NLReqMsgRegisterAccount obj=new NLReqMsgRegisterAccount();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            // The current strAccount is handed to AppendBytes, and the field is replaced only by a
            // non-null result. Each later field uses the same pattern.
            byte[] val=OneBuf.ProtoReader.AppendBytes(instance.strAccount,source);
            if(val!=null) instance.strAccount=val;
            if(instance==null) {NLReqMsgRegisterAccount obj=new NLReqMsgRegisterAccount();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=OneBuf.ProtoReader.AppendBytes(instance.strPassword,source);
            if(val!=null) instance.strPassword=val;
            if(instance==null) {NLReqMsgRegisterAccount obj=new NLReqMsgRegisterAccount();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=OneBuf.ProtoReader.AppendBytes(instance.strInviteNumber,source);
            if(val!=null) instance.strInviteNumber=val;
            if(instance==null) {NLReqMsgRegisterAccount obj=new NLReqMsgRegisterAccount();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            // The two guest fields are read last, after the three account fields, as in the
            // writer.
            val=OneBuf.ProtoReader.AppendBytes(instance.strGuestUniqueID,source);
            if(val!=null) instance.strGuestUniqueID=val;
            if(instance==null) {NLReqMsgRegisterAccount obj=new NLReqMsgRegisterAccount();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=OneBuf.ProtoReader.AppendBytes(instance.strGuestPassword,source);
            if(val!=null) instance.strGuestPassword=val;
            if(instance==null) {NLReqMsgRegisterAccount obj=new NLReqMsgRegisterAccount();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            // The caller gets back the instance it passed, or the one created above.
            return instance;
        }
    }
}
