/*
 * Defines NGAckTaskReward with an optional byte type under tag 1 and an optional uint taskID under
 * tag 2, the same two fields and tags as NGReqTaskReward.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::OneBuf;
using pbc = global::OneBuf.Collections;
using pbr = global::OneBuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {

  #region Messages
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckTaskReward")]
  public class NGAckTaskReward : OneBuf.IExtensible {
    /// <summary>
    /// Stored as a byte with Default format, so only 0 to 255 fit; the caller must narrow wider
    /// values before assigning them.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(byte))]
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::OneBuf.DataFormat.Default)]
    public byte type
    {
      get {
        return _type;
      }
      set {
        _type = value;
      }
    }
    private byte _type = (byte)0;

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"taskID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint taskID
    {
      get {
        return _taskID;
      }
      set {
        _taskID = value;
      }
    }
    /// <summary>
    /// Starts at 0 to match the DefaultValue attribute on taskID; the setter accepts any uint
    /// without checks.
    /// </summary>
    private uint _taskID = (uint)0;

    private OneBuf.IExtension extensionObject;
    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
