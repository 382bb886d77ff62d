// Stand-in for the serializer runtime the protocol code (003/004) was built on, written from its callers:
// the model base class; a generated subclass maps types to keys and writes/reads each key's fields.
using System;
using System.IO;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("003_SanGuo")]

namespace OneBuf.Meta
{
    public abstract class TypeModel
    {
        protected abstract int GetKeyImpl(Type type);

        protected internal abstract void Serialize(int key, object value, ProtoWriter dest);

        protected internal abstract object Deserialize(int key, object value, ProtoReader source);

        private int KeyOf(Type type)
        {
            int key = GetKeyImpl(type);
            if (key < 0) throw new InvalidOperationException("Type is not expected, and no contract can be inferred: " + type.FullName);
            return key;
        }

        public void Serialize(Stream dest, object value)
        {
            if (value == null) return;
            ProtoWriter writer = new ProtoWriter(dest);
            Serialize(KeyOf(value.GetType()), value, writer);
            writer.Flush();
        }

        public object Deserialize(Stream source, object value, Type type)
        {
            return Deserialize(KeyOf(type), value, new ProtoReader(source));
        }

        public static void ThrowUnexpectedSubtype(Type expected, Type actual)
        {
            throw new InvalidOperationException("Unexpected sub-type: " + actual.FullName + " (expected " + expected.FullName + ")");
        }
    }
}
