/*
 * Decodes an NGTUserLottery from a ProtoReader by reading a 32-bit unDiamondCount and then a
 * string name, in that fixed order.
 */
using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        private static NGTUserLottery ReadNGTUserLottery(NGTUserLottery instance, OneBuf.ProtoReader source) {
            // A null instance is replaced with a new object that is passed to NoteObject on the
            // reader; an instance the caller passes in is filled in place.
            if(instance==null) {NGTUserLottery obj=new NGTUserLottery();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            if(instance==null) {NGTUserLottery obj=new NGTUserLottery();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            uint val=source.ReadUInt32();
            instance.unDiamondCount=val;
            if(instance==null) {NGTUserLottery obj=new NGTUserLottery();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            string val2=source.ReadString();
            // A null string leaves the existing name untouched.
            if(val2!=null) instance.name=val2;
            if(instance==null) {NGTUserLottery obj=new NGTUserLottery();OneBuf.ProtoReader.NoteObject(obj,source);instance=obj;}
            return instance;
        }
    }
}
