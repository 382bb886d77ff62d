using System.IO;

/// <summary>
/// Reads the header of the packed "DB/xmlData" asset: an int count, then per table a string
/// name, an int offset and an int size. Ints are 4-byte little-endian; a string is its UTF-8
/// length as a 7-bit encoded int followed by the bytes (BinaryWriter's format).
/// </summary>
public class ByteBuffer
{
    private BinaryReader reader;

    public ByteBuffer(byte[] data)
    {
        reader = new BinaryReader(new MemoryStream(data, false));
    }

    public int ReadInt()
    {
        return reader.ReadInt32();
    }

    public string ReadString()
    {
        return reader.ReadString();
    }

    public void Close()
    {
        reader.Close();
    }
}
