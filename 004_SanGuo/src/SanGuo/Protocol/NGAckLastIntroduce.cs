/*
 * Defines NGAckLastIntroduce, holding a single optional uint taskID under tag 1, with the same
 * shape as NGAckC2SIntroduce.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::OneBuf;
using pbc = global::OneBuf.Collections;
using pbr = global::OneBuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {

  #region Messages
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckLastIntroduce")]
  public class NGAckLastIntroduce : OneBuf.IExtensible {
    /// <summary>
    /// Starts at 0, the same value DefaultValue names, so a freshly built instance reports taskID
    /// 0.
    /// </summary>
    private uint _taskID = (uint)0;

    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"taskID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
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
    /// Backing slot for the explicit IExtensible method below, which can be reached only through an
    /// IExtensible reference.
    /// </summary>
    private OneBuf.IExtension extensionObject;
    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
