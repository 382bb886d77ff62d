using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        /// <summary>
        /// Writes the 32-bit slot, then the nested IdCount. A null ic is written as an empty
        /// IdCount, because the reader always reads one.
        /// </summary>
        private static void WritePIDCOUNT(PIDCOUNT instance, OneBuf.ProtoWriter dest) {
            if(instance.GetType() != typeof(PIDCOUNT)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PIDCOUNT),instance.GetType());
            OneBuf.ProtoWriter.WriteUInt32(instance.slot,dest);
            IdCount ic_ = instance.ic;
            WriteIdCount(ic_ ?? new IdCount(),dest);
        }
    }
}
