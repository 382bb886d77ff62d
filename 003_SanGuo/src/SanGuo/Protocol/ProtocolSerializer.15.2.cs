using OneBuf;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {
        /// <summary>
        /// Writes the 32-bit slot, then the nested IdCount. A null ic writes nothing after the
        /// slot.
        /// </summary>
        private static void WritePIDCOUNT(PIDCOUNT instance, OneBuf.ProtoWriter dest) {
            if(instance.GetType() != typeof(PIDCOUNT)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PIDCOUNT),instance.GetType());
            OneBuf.ProtoWriter.WriteUInt32(instance.slot,dest);
            IdCount ic_ = instance.ic;
            if(ic_ != null) WriteIdCount(ic_,dest);
        }
    }
}
