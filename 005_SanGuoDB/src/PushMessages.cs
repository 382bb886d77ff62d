/*
 * Defines a protobuf-net record of four required fields, tags 1 to 4: an integer ID, two strings
 * and an integer Time, with no logic beyond get and set.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [Serializable, ProtoContract(Name = @"PushMessages")]
    public class PushMessages : IExtensible
    {
        private int _MessagesID;
        [ProtoMember(1, IsRequired = true, Name = @"MessagesID", DataFormat = DataFormat.TwosComplement)]
        public int MessagesID
        {
            get { return _MessagesID; }
            set { _MessagesID = value; }
        }
        private string _Key;
        [ProtoMember(2, IsRequired = true, Name = @"Key", DataFormat = DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private string _MessagesDes;
        [ProtoMember(3, IsRequired = true, Name = @"MessagesDes", DataFormat = DataFormat.Default)]
        public string MessagesDes
        {
            get { return _MessagesDes; }
            set { _MessagesDes = value; }
        }
        /// <summary>
        /// Time is a 32-bit int encoded as a plain varint; its unit is not fixed by this class, and
        /// a negative value takes ten bytes on the wire.
        /// </summary>
        private int _Time;
        [ProtoMember(4, IsRequired = true, Name = @"Time", DataFormat = DataFormat.TwosComplement)]
        public int Time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        /// <summary>
        /// Unknown tags read into this object are written back on the next serialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
