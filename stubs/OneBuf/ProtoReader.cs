// Stand-in for the serializer runtime the protocol code (003/004) was built on, written from its callers:
// reads mirror ProtoWriter (fixed-width little-endian; strings and byte arrays with a UInt16 length in front).
using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

namespace OneBuf
{
    public sealed class ProtoReader
    {
        private readonly Stream source;
        private readonly byte[] buf = new byte[8];

        internal ProtoReader(Stream source)
        {
            this.source = source;
        }

        private byte[] Take(byte[] into, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = source.Read(into, done, count - done);
                if (n <= 0) throw new EndOfStreamException("OneBuf: stream ended inside a value");
                done += n;
            }
            return into;
        }

        public byte ReadByte()
        {
            return Take(buf, 1)[0];
        }

        public bool ReadBoolean()
        {
            return ReadByte() != 0;
        }

        public ushort ReadUInt16()
        {
            return BinaryPrimitives.ReadUInt16LittleEndian(Take(buf, 2));
        }

        public uint ReadUInt32()
        {
            return BinaryPrimitives.ReadUInt32LittleEndian(Take(buf, 4));
        }

        public int ReadInt32()
        {
            return BinaryPrimitives.ReadInt32LittleEndian(Take(buf, 4));
        }

        public ulong ReadUInt64()
        {
            return BinaryPrimitives.ReadUInt64LittleEndian(Take(buf, 8));
        }

        public long ReadInt64()
        {
            return BinaryPrimitives.ReadInt64LittleEndian(Take(buf, 8));
        }

        public string ReadString()
        {
            int len = ReadUInt16();
            return Encoding.UTF8.GetString(Take(new byte[len], len));
        }

        /// <summary>Reads a length-prefixed blob and appends it to the bytes already present (if any).</summary>
        public static byte[] AppendBytes(byte[] value, ProtoReader reader)
        {
            int len = reader.ReadUInt16();
            byte[] read = reader.Take(new byte[len], len);
            if (value == null || value.Length == 0) return read;
            byte[] all = new byte[value.Length + len];
            Buffer.BlockCopy(value, 0, all, 0, value.Length);
            Buffer.BlockCopy(read, 0, all, value.Length, len);
            return all;
        }

        /// <summary>Reference-tracking hook; the tag-less format shares no references, so nothing is kept.</summary>
        public static void NoteObject(object value, ProtoReader reader)
        {
        }
    }
}
