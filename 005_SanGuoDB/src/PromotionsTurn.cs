/*
 * Defines a protobuf-net record of eight required fields, tags 1 to 8: integers at 1, 3 and 8 and
 * strings at the other five tags. It holds values only, with no checks between fields, and keeps
 * unknown tags in its extension object so they are written back unchanged.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [Serializable, ProtoContract(Name = @"PromotionsTurn")]
    public class PromotionsTurn : IExtensible
    {
        private int _ID;
        [ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Key;
        [ProtoMember(2, IsRequired = true, Name = @"Key", DataFormat = DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private int _Turn;
        [ProtoMember(3, IsRequired = true, Name = @"Turn", DataFormat = DataFormat.TwosComplement)]
        public int Turn
        {
            get { return _Turn; }
            set { _Turn = value; }
        }
        private string _Des;
        [ProtoMember(4, IsRequired = true, Name = @"Des", DataFormat = DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        private string _Icon;
        [ProtoMember(5, IsRequired = true, Name = @"Icon", DataFormat = DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        /// <summary>
        /// Name sets the schema name and tag 6 fixes the binary layout, so changing the Name string
        /// alters generated schema but not the bytes of existing data.
        /// </summary>
        private string _Tital;
        [ProtoMember(6, IsRequired = true, Name = @"Tital", DataFormat = DataFormat.Default)]
        public string Tital
        {
            get { return _Tital; }
            set { _Tital = value; }
        }
        private string _LinkName;
        [ProtoMember(7, IsRequired = true, Name = @"LinkName", DataFormat = DataFormat.Default)]
        public string LinkName
        {
            get { return _LinkName; }
            set { _LinkName = value; }
        }
        /// <summary>
        /// UILink is an integer while LinkName is a string; the two are stored independently, and
        /// nothing here keeps them consistent.
        /// </summary>
        private int _UILink;
        [ProtoMember(8, IsRequired = true, Name = @"UILink", DataFormat = DataFormat.TwosComplement)]
        public int UILink
        {
            get { return _UILink; }
            set { _UILink = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
