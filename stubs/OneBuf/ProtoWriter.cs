// Stand-in for the serializer runtime the protocol code (003/004) was built on, written from its callers:
// tag-less, fixed-width, little-endian writes; strings and byte arrays carry a UInt16 byte length in front.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

namespace OneBuf
{
    public sealed class ProtoWriter
    {
        private readonly Stream dest;

        internal ProtoWriter(Stream dest)
        {
            this.dest = dest;
        }

        internal void Flush()
        {
            dest.Flush();
        }

        private void Put(ReadOnlySpan<byte> bytes)
        {
            dest.Write(bytes);
        }

        public static void WriteByte(byte value, ProtoWriter writer)
        {
            writer.dest.WriteByte(value);
        }

        public static void WriteBoolean(bool value, ProtoWriter writer)
        {
            writer.dest.WriteByte(value ? (byte)1 : (byte)0);
        }

        public static void WriteUInt16(ushort value, ProtoWriter writer)
        {
            Span<byte> b = stackalloc byte[2];
            BinaryPrimitives.WriteUInt16LittleEndian(b, value);
            writer.Put(b);
        }

        public static void WriteUInt32(uint value, ProtoWriter writer)
        {
            Span<byte> b = stackalloc byte[4];
            BinaryPrimitives.WriteUInt32LittleEndian(b, value);
            writer.Put(b);
        }

        public static void WriteInt32(int value, ProtoWriter writer)
        {
            Span<byte> b = stackalloc byte[4];
            BinaryPrimitives.WriteInt32LittleEndian(b, value);
            writer.Put(b);
        }

        public static void WriteUInt64(ulong value, ProtoWriter writer)
        {
            Span<byte> b = stackalloc byte[8];
            BinaryPrimitives.WriteUInt64LittleEndian(b, value);
            writer.Put(b);
        }

        public static void WriteInt64(long value, ProtoWriter writer)
        {
            Span<byte> b = stackalloc byte[8];
            BinaryPrimitives.WriteInt64LittleEndian(b, value);
            writer.Put(b);
        }

        /// <summary>UInt16 byte length, then the UTF-8 bytes.</summary>
        public static void WriteString(string value, ProtoWriter writer)
        {
            WriteBytes(Encoding.UTF8.GetBytes(value), writer);
        }

        /// <summary>UInt16 byte length, then the raw bytes.</summary>
        public static void WriteBytes(byte[] value, ProtoWriter writer)
        {
            if (value.Length > ushort.MaxValue) throw new ArgumentException("byte array longer than 65535 bytes");
            WriteUInt16((ushort)value.Length, writer);
            writer.Put(value);
        }
    }
}
