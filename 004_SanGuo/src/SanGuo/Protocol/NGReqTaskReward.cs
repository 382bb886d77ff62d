/*
 * Defines NGReqTaskReward with an optional byte type under tag 1 and an optional uint taskID under
 * tag 2; its fields and tags mirror NGAckTaskReward.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::OneBuf;
using pbc = global::OneBuf.Collections;
using pbr = global::OneBuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {

  #region Messages
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqTaskReward")]
  public class NGReqTaskReward : OneBuf.IExtensible {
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
    /// <summary>
    /// Zero at construction, matching default(byte) in the DefaultValue attribute above.
    /// </summary>
    private byte _type = (byte)0;

    /// <summary>
    /// taskID uses TwosComplement format while type uses Default, as in NGAckTaskReward.
    /// </summary>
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
    /// Any uint is kept as set; no check ties it to a known task.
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
