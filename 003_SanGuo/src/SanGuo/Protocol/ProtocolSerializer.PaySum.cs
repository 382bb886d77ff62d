/*
 * Serializes PaySum as the 32-bit id and sum followed by a list of IdCount rewards framed by a
 * 16-bit count. Each entry is delegated to WriteIdCount or ReadIdCount. The reader expects the
 * count right after sum and reads exactly that many entries.
 */
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        private static void WritePaySum(PaySum instance, OneBuf.ProtoWriter dest) {
            if(instance.GetType() != typeof(PaySum)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PaySum),instance.GetType());
            OneBuf.ProtoWriter.WriteUInt32(instance.id,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.sum,dest);
            System.Collections.Generic.List<IdCount> ItemReward_ = instance.ItemReward;
            if(ItemReward_ != null) {
                System.Collections.Generic.List<IdCount> list = ItemReward_;
                int count = list.Count;
                // For an ItemReward list with 2 entries, the stream holds id, sum, 2, then two
                // IdCount bodies.
                OneBuf.ProtoWriter.WriteUInt16((ushort)count,dest);
                foreach(IdCount item in list) WriteIdCount(item,dest);
            }
        }
        private static PaySum ReadPaySum(PaySum instance, OneBuf.ProtoReader source) {
            // A null target yields a new PaySum that is noted on the reader.
            if(instance==null) {PaySum obj=new PaySum();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            if(instance==null) {PaySum obj=new PaySum();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            uint val=source.ReadUInt32();
            instance.id=val;
            if(instance==null) {PaySum obj=new PaySum();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.sum=val;
            if(instance==null) {PaySum obj=new PaySum();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            System.Collections.Generic.List<IdCount> ItemReward_ = instance.ItemReward;
            if(ItemReward_ == null) ItemReward_=new System.Collections.Generic.List<IdCount>();
            System.Collections.Generic.List<IdCount> list = ItemReward_;
            // The count drives the loop: 0 reads no entries, and 5 calls ReadIdCount five times.
            ushort count = source.ReadUInt16();
            // Each entry is decoded into a new IdCount and appended after any entries the existing
            // ItemReward list already held.
            while(count!=0) {list.Add(ReadIdCount(null,source));--count;}
            if(instance==null) {PaySum obj=new PaySum();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            return instance;
        }
    }
}
