/*
 * Defines a protobuf-net record of three required integers under tags 1 to 3; unlike the other
 * records here it has no ID field, so nothing in it tells one instance from another.
 */
using System;
using ProtoBuf;

namespace SanGuo.DB
{
    [Serializable, ProtoContract(Name = @"QuestionPoints")]
    public class QuestionPoints : IExtensible
    {
        private int _Countdown;
        [ProtoMember(1, IsRequired = true, Name = @"Countdown", DataFormat = DataFormat.TwosComplement)]
        public int Countdown
        {
            get { return _Countdown; }
            set { _Countdown = value; }
        }
        private int _WinPoints;
        [ProtoMember(2, IsRequired = true, Name = @"WinPoints", DataFormat = DataFormat.TwosComplement)]
        public int WinPoints
        {
            get { return _WinPoints; }
            set { _WinPoints = value; }
        }
        /// <summary>
        /// LosePoints is signed, so a negative amount is stored as given; IsRequired writes it even
        /// when zero.
        /// </summary>
        private int _LosePoints;
        [ProtoMember(3, IsRequired = true, Name = @"LosePoints", DataFormat = DataFormat.TwosComplement)]
        public int LosePoints
        {
            get { return _LosePoints; }
            set { _LosePoints = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
