/*
 * Defines NGAckHasAward with three optional scalars: award and store as bytes under tags 1 and 2,
 * and dwOpenCountDown as a uint under tag 3. Each property passes straight through to its backing
 * field, and every field starts at zero to match its DefaultValue attribute.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::OneBuf;
using pbc = global::OneBuf.Collections;
using pbr = global::OneBuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {

  #region Messages
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckHasAward")]
  public class NGAckHasAward : OneBuf.IExtensible {
    /// <summary>
    /// default(byte) here and (byte)0 on store are the same value, 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(byte))]
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"award", DataFormat = global::OneBuf.DataFormat.Default)]
    public byte award
    {
      get {
        return _award;
      }
      set {
        _award = value;
      }
    }
    private byte _award = (byte)0;

    /// <summary>
    /// The setter does no range check, so any byte from 0 to 255 is kept as given.
    /// </summary>
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"store", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((byte)0)]
    public byte store
    {
      get {
        return _store;
      }
      set {
        _store = value;
      }
    }
    private byte _store = (byte)0;

    /// <summary>
    /// Unlike the two byte fields, this one uses TwosComplement format, as the other uint fields in
    /// these messages do.
    /// </summary>
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"dwOpenCountDown", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint dwOpenCountDown
    {
      get {
        return _dwOpenCountDown;
      }
      set {
        _dwOpenCountDown = value;
      }
    }
    private uint _dwOpenCountDown = (uint)0;

    private OneBuf.IExtension extensionObject;
    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
