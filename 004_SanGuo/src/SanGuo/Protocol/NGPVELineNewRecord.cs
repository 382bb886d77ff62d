/*
 * Message of four unsigned identifiers: lineType (field 1), lineID (field 2), chapterID (field 3)
 * and sceneID (field 4). The backing fields follow that numbering, while the properties are sorted
 * by name. The ProtoMember numbers alone decide the layout, so either order can change freely.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="NGPVELineNewRecord")]
    public class NGPVELineNewRecord : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// All four start at 0, the value each DefaultValue names. After decoding, an id that was
        /// sent as 0 reads the same as one that was absent.
        /// </summary>
        private uint _lineType = 0;
        private uint _lineID = 0;
        private uint _chapterID = 0;
        private uint _sceneID = 0;

        /// <summary>
        /// Field 3; keep this number when moving the property, since the two sides match members by
        /// number.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="chapterID", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint chapterID
        {
            get
            {
                return this._chapterID;
            }
            set
            {
                this._chapterID = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="lineID", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint lineID
        {
            get
            {
                return this._lineID;
            }
            set
            {
                this._lineID = value;
            }
        }

        [ProtoMember(1, IsRequired=false, Name="lineType", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint lineType
        {
            get
            {
                return this._lineType;
            }
            set
            {
                this._lineType = value;
            }
        }

        [DefaultValue(0L), ProtoMember(4, IsRequired=false, Name="sceneID", DataFormat=DataFormat.TwosComplement)]
        public uint sceneID
        {
            get
            {
                return this._sceneID;
            }
            set
            {
                this._sceneID = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
