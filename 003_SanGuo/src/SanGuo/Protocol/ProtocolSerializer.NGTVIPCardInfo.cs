/*
 * Serializes NGTVIPCardInfo as three unsigned 32-bit values, taskID, gotToday and leftDay, and
 * reads them back in the same order. The writer passes no field numbers, so the reader relies on
 * position alone: reordering or adding a field on one side only shifts every later value.
 */
using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        private static void WriteNGTVIPCardInfo(NGTVIPCardInfo instance, OneBuf.ProtoWriter dest) {
            // The comparison is on the exact runtime type, so a subclass instance is also
            // reported. A null instance throws NullReferenceException at GetType.
            if(instance.GetType() != typeof(NGTVIPCardInfo)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGTVIPCardInfo),instance.GetType());
            OneBuf.ProtoWriter.WriteUInt32(instance.taskID,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.gotToday,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.leftDay,dest);
        }
        private static NGTVIPCardInfo ReadNGTVIPCardInfo(NGTVIPCardInfo instance, OneBuf.ProtoReader source) {
            // A new object is allocated only when the caller supplied no target; the returned
            // reference is the one that was filled.
            if(instance==null) {NGTVIPCardInfo obj=new NGTVIPCardInfo();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            if(instance==null) {NGTVIPCardInfo obj=new NGTVIPCardInfo();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            uint val=source.ReadUInt32();
            instance.taskID=val;
            if(instance==null) {NGTVIPCardInfo obj=new NGTVIPCardInfo();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.gotToday=val;
            if(instance==null) {NGTVIPCardInfo obj=new NGTVIPCardInfo();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.leftDay=val;
            if(instance==null) {NGTVIPCardInfo obj=new NGTVIPCardInfo();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            return instance;
        }
    }
}
