/*
 * Writes and reads NLServerRecordDitchInfo as unUserID (32-bit), unDitchID (one byte) and
 * unDitchUserID (32-bit), in that positional order. Read fills a given instance or creates one,
 * then returns it.
 */
using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        private static void WriteNLServerRecordDitchInfo(NLServerRecordDitchInfo instance, OneBuf.ProtoWriter dest) {
            // Only exact NLServerRecordDitchInfo instances pass. Derived types go to
            // ThrowUnexpectedSubtype, and a null instance throws at GetType.
            if(instance.GetType() != typeof(NLServerRecordDitchInfo)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NLServerRecordDitchInfo),instance.GetType());
            OneBuf.ProtoWriter.WriteUInt32(instance.unUserID,dest);
            // unDitchID goes through WriteByte, so it is limited to 0 to 255, and the reader must
            // use ReadByte at the same position.
            OneBuf.ProtoWriter.WriteByte(instance.unDitchID,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.unDitchUserID,dest);
        }
        private static NLServerRecordDitchInfo ReadNLServerRecordDitchInfo(NLServerRecordDitchInfo instance, OneBuf.ProtoReader source) {
            if(instance==null) {NLServerRecordDitchInfo obj=new NLServerRecordDitchInfo();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            if(instance==null) {NLServerRecordDitchInfo obj=new NLServerRecordDitchInfo();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            uint val=source.ReadUInt32();
            instance.unUserID=val;
            if(instance==null) {NLServerRecordDitchInfo obj=new NLServerRecordDitchInfo();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            // A byte local is needed because val is uint; val is reused afterwards for
            // unDitchUserID.
            byte val2=source.ReadByte();
            instance.unDitchID=val2;
            if(instance==null) {NLServerRecordDitchInfo obj=new NLServerRecordDitchInfo();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.unDitchUserID=val;
            if(instance==null) {NLServerRecordDitchInfo obj=new NLServerRecordDitchInfo();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            return instance;
        }
    }
}
