/*
 * Encodes NtyTopRankReward as four unsigned 32-bit values, zoneId, rank, diamond and
 * promotionDiamond, and decodes them in the same order. Nothing on the wire names the fields.
 * Diamond and promotionDiamond, both uint, would therefore swap silently if either method's order
 * changed.
 */
using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        private static void WriteNtyTopRankReward(NtyTopRankReward instance, OneBuf.ProtoWriter dest) {
            // The check is exact, so a subclass is passed to ThrowUnexpectedSubtype, and a null
            // instance throws at GetType.
            if(instance.GetType() != typeof(NtyTopRankReward)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NtyTopRankReward),instance.GetType());
            OneBuf.ProtoWriter.WriteUInt32(instance.zoneId,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.rank,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.diamond,dest);
            OneBuf.ProtoWriter.WriteUInt32(instance.promotionDiamond,dest);
        }
        private static NtyTopRankReward ReadNtyTopRankReward(NtyTopRankReward instance, OneBuf.ProtoReader source) {
            // A caller may pass an existing object to overwrite all four fields in place, or null
            // to receive a new one.
            if(instance==null) {NtyTopRankReward obj=new NtyTopRankReward();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            if(instance==null) {NtyTopRankReward obj=new NtyTopRankReward();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            uint val=source.ReadUInt32();
            instance.zoneId=val;
            if(instance==null) {NtyTopRankReward obj=new NtyTopRankReward();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.rank=val;
            if(instance==null) {NtyTopRankReward obj=new NtyTopRankReward();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.diamond=val;
            if(instance==null) {NtyTopRankReward obj=new NtyTopRankReward();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            val=source.ReadUInt32();
            instance.promotionDiamond=val;
            if(instance==null) {NtyTopRankReward obj=new NtyTopRankReward();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            // Returns the filled object, which is the argument itself whenever one was passed.
            return instance;
        }
    }
}
