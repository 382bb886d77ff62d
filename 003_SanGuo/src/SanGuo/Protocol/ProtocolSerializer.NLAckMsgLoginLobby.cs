/*
 * Encodes and decodes NLAckMsgLoginLobby as four unsigned 32-bit values, userID, userKey,
 * sessionID and gameServerIP, followed by a 16-bit gameServerPort. The reader consumes exactly the
 * same sequence, with no tags or lengths between fields. The two methods must change together
 * whenever a field is added, removed or resized.
 */
using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        private static void WriteNLAckMsgLoginLobby(NLAckMsgLoginLobby instance, OneBuf.ProtoWriter dest) {
            // A null instance fails here with NullReferenceException; a derived type is routed to
            // ThrowUnexpectedSubtype.
            if(instance.GetType() != typeof(NLAckMsgLoginLobby)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NLAckMsgLoginLobby),instance.GetType());
            OneBuf.ProtoWriter.WriteUInt32(instance.userID,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.userKey,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.sessionID,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.gameServerIP,dest);
            // The port is written with WriteUInt16, matching ReadUInt16 in the reader; widening
            // one side alone would misalign the stream.
            OneBuf.ProtoWriter.WriteUInt16(instance.gameServerPort,dest);
        }
        private static NLAckMsgLoginLobby ReadNLAckMsgLoginLobby(NLAckMsgLoginLobby instance, OneBuf.ProtoReader source) {
            if(instance==null) {NLAckMsgLoginLobby obj=new NLAckMsgLoginLobby();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            if(instance==null) {NLAckMsgLoginLobby obj=new NLAckMsgLoginLobby();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            uint val=source.ReadUInt32();
            instance.userID=val;
            if(instance==null) {NLAckMsgLoginLobby obj=new NLAckMsgLoginLobby();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.userKey=val;
            if(instance==null) {NLAckMsgLoginLobby obj=new NLAckMsgLoginLobby();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.sessionID=val;
            if(instance==null) {NLAckMsgLoginLobby obj=new NLAckMsgLoginLobby();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.gameServerIP=val;
            if(instance==null) {NLAckMsgLoginLobby obj=new NLAckMsgLoginLobby();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            // A separate ushort local is used because val is typed uint; the port range is 0 to
            // 65535.
            ushort val2=source.ReadUInt16();
            instance.gameServerPort=val2;
            if(instance==null) {NLAckMsgLoginLobby obj=new NLAckMsgLoginLobby();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            return instance;
        }
    }
}
