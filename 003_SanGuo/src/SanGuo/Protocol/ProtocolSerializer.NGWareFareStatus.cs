/*
 * Writes and reads NGWareFareStatus as six unsigned 32-bit counters followed by a list of IdCount
 * entries. The list is framed by a 16-bit element count, and each entry is handed to WriteIdCount
 * or ReadIdCount, so both methods rely on those helpers keeping matching layouts. Fields are
 * positional and untagged. Write and Read must therefore keep status, need, current, rewardStatus,
 * leftDays, totalDays and items in exactly this order.
 */
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        private static void WriteNGWareFareStatus(NGWareFareStatus instance, OneBuf.ProtoWriter dest) {
            // Only an object of exactly this type passes; a subclass instance goes to
            // ThrowUnexpectedSubtype.
            if(instance.GetType() != typeof(NGWareFareStatus)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGWareFareStatus),instance.GetType());
            OneBuf.ProtoWriter.WriteUInt32(instance.status,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.need,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.current,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.rewardStatus,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.leftDays,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.totalDays,dest);
            System.Collections.Generic.List<IdCount> items_ = instance.items;
            if(items_ != null) {
                System.Collections.Generic.List<IdCount> list = items_;
                int count = list.Count;
                // The count comes before the entries so the reader knows how many IdCount records
                // to consume. For a list of 3, the stream holds 3 and then three IdCount bodies.
                OneBuf.ProtoWriter.WriteUInt16((ushort)count,dest);
                // Entries are written in list order, and the reader keeps that order by appending.
                foreach(IdCount item in list) WriteIdCount(item,dest);
            }
        }
        private static NGWareFareStatus ReadNGWareFareStatus(NGWareFareStatus instance, OneBuf.ProtoReader source) {
            if(instance==null) {NGWareFareStatus obj=new NGWareFareStatus();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            if(instance==null) {NGWareFareStatus obj=new NGWareFareStatus();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            uint val=source.ReadUInt32();
            instance.status=val;
            if(instance==null) {NGWareFareStatus obj=new NGWareFareStatus();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.need=val;
            if(instance==null) {NGWareFareStatus obj=new NGWareFareStatus();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.current=val;
            if(instance==null) {NGWareFareStatus obj=new NGWareFareStatus();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.rewardStatus=val;
            if(instance==null) {NGWareFareStatus obj=new NGWareFareStatus();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.leftDays=val;
            if(instance==null) {NGWareFareStatus obj=new NGWareFareStatus();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.totalDays=val;
            if(instance==null) {NGWareFareStatus obj=new NGWareFareStatus();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            System.Collections.Generic.List<IdCount> items_ = instance.items;
            if(items_ == null) items_=new System.Collections.Generic.List<IdCount>();
            System.Collections.Generic.List<IdCount> list = items_;
            // The count bounds the loop. A count of 0 reads no IdCount, and a count of 2 calls
            // ReadIdCount twice.
            ushort count = source.ReadUInt16();
            // Each entry is decoded into a fresh IdCount, with a null target, and appended.
            // Entries already in instance.items therefore stay in front of the new ones.
            while(count!=0) {list.Add(ReadIdCount(null,source));--count;}
            if(instance==null) {NGWareFareStatus obj=new NGWareFareStatus();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            return instance;
        }
    }
}
