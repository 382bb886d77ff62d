/*
 * Serializes NtyCampFightRecord as a nested FightRecord, written and read through WriteFightRecord
 * and ReadFightRecord, followed by the 32-bit score and streakNum. The nested record comes first,
 * so its own layout sets where score begins. Any change to FightRecord's format shifts both
 * trailing fields.
 */
using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        /// <summary>
        /// A null records value is written as an empty record, because the reader always calls
        /// ReadFightRecord first.
        /// </summary>
        private static void WriteNtyCampFightRecord(NtyCampFightRecord instance, OneBuf.ProtoWriter dest) {
            // A null instance throws at GetType before anything is written.
            if(instance.GetType() != typeof(NtyCampFightRecord)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NtyCampFightRecord),instance.GetType());
            FightRecord records_ = instance.records;
            WriteFightRecord(records_ ?? new FightRecord(),dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.score,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.streakNum,dest);
        }
        private static NtyCampFightRecord ReadNtyCampFightRecord(NtyCampFightRecord instance, OneBuf.ProtoReader source) {
            if(instance==null) {NtyCampFightRecord obj=new NtyCampFightRecord();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            if(instance==null) {NtyCampFightRecord obj=new NtyCampFightRecord();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            // The existing records object is passed as ReadFightRecord's target. A non-null result
            // replaces the field; a null one keeps it.
            FightRecord val=ReadFightRecord(instance.records,source);
            if(val!=null) instance.records=val;
            if(instance==null) {NtyCampFightRecord obj=new NtyCampFightRecord();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            // val2 is a uint local because val is typed FightRecord; it serves both score and
            // streakNum.
            uint val2=source.ReadUInt32();
            instance.score=val2;
            if(instance==null) {NtyCampFightRecord obj=new NtyCampFightRecord();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val2=source.ReadUInt32();
            instance.streakNum=val2;
            if(instance==null) {NtyCampFightRecord obj=new NtyCampFightRecord();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            return instance;
        }
    }
}
