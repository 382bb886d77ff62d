using System;
using System.IO;
using ProtoBuf.Meta;

namespace SanGuo.Battle
{
    /// <summary>
    /// Reads and writes the battle messages of this assembly; the work is done by protobuf-net's
    /// runtime model over their [ProtoContract] attributes.
    /// </summary>
    public sealed class BattleSerializer
    {
        public object Deserialize(Stream source, object value, Type type)
        {
            return RuntimeTypeModel.Default.Deserialize(source, value, type);
        }

        public void Serialize(Stream dest, object value)
        {
            RuntimeTypeModel.Default.Serialize(dest, value);
        }
    }
}
