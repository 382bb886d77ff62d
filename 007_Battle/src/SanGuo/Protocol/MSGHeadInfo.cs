using System.IO;

namespace SanGuo.Protocol
{
    /// <summary>
    /// The fixed 24-byte message header: its length, the magic value every sent header carries,
    /// and parsing of the first 24 bytes of a received packet with the protocol serializer.
    /// </summary>
    public static class MSGHeadInfo
    {
        public const uint HeadLen = 24;

        /// <summary>Written into uMsgMagic of every sent header. The server stand-in uses the same value.</summary>
        public const uint MagicNum = 0x53470001;

        public static MSGHead Parse(byte[] buf)
        {
            MemoryStream ms = new MemoryStream(buf, 0, (int)HeadLen, false);
            ProtocolSerializer serializer = new ProtocolSerializer();
            return serializer.Deserialize(ms, null, typeof(MSGHead)) as MSGHead;
        }
    }

    /// <summary>Value of the header's uMsgType field.</summary>
    public enum eEncrypt
    {
        Enc_NoCompress = 0,
    }
}
