/*
 * Defines a protobuf-net record of one required integer and two required strings under tags 1 to
 * 3, with extension storage for unknown tags.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [Serializable, ProtoContract(Name = @"PlotRole")]
    public class PlotRole : IExtensible
    {
        private int _PlotRoleID;
        [ProtoMember(1, IsRequired = true, Name = @"PlotRoleID", DataFormat = DataFormat.TwosComplement)]
        public int PlotRoleID
        {
            get { return _PlotRoleID; }
            set { _PlotRoleID = value; }
        }
        private string _NameID;
        /// <summary>
        /// DataFormat.Default on a string means a length-prefixed UTF-8 field; IsRequired forces it
        /// to be written even when the string is empty.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"NameID", DataFormat = DataFormat.Default)]
        public string NameID
        {
            get { return _NameID; }
            set { _NameID = value; }
        }
        private string _Model;
        [ProtoMember(3, IsRequired = true, Name = @"Model", DataFormat = DataFormat.Default)]
        public string Model
        {
            get { return _Model; }
            set { _Model = value; }
        }

        /// <summary>
        /// Created by Extensible.GetExtensionObject only when createIfMissing is true; otherwise it
        /// can stay null.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
