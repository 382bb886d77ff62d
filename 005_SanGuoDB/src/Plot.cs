/*
 * Defines a protobuf-net record pairing one required integer, tag 1, with a repeated list of
 * integers under tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    [Serializable, ProtoContract(Name = @"Plot")]
    public class Plot : IExtensible
    {
        private int _PlotID;
        [ProtoMember(1, IsRequired = true, Name = @"PlotID", DataFormat = DataFormat.TwosComplement)]
        public int PlotID
        {
            get { return _PlotID; }
            set { _PlotID = value; }
        }
        /// <summary>
        /// Readonly list with no setter: decoding appends to it, so merging into an instance a
        /// second time keeps the earlier entries.
        /// </summary>
        private readonly List<int> _PlotRoleID = new List<int>();
        [ProtoMember(2, Name = @"PlotRoleID", DataFormat = DataFormat.TwosComplement)]
        public List<int> PlotRoleID
        {
            get { return _PlotRoleID; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
