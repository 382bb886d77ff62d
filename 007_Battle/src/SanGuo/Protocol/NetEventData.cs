namespace SanGuo.Protocol
{
    /// <summary>
    /// One received message as posted to the observers: the parsed header, the body bytes that
    /// follow it (null for a header-only message) and the body length.
    /// </summary>
    public class NetEventData
    {
        public MSGHead head;
        public byte[] buf;
        public int len;
    }
}
