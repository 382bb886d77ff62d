/*
 * Defines NGTBuyDay, a pair of optional uint fields, taskID under tag 1 and count under tag 2,
 * used as the element type of NGAckGetSevenTaskList.haveBuyDay.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::OneBuf;
using pbc = global::OneBuf.Collections;
using pbr = global::OneBuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {

  #region Messages
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTBuyDay")]
  public class NGTBuyDay : OneBuf.IExtensible {

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"taskID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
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
    /// Starts at 0 to match DefaultValue, so an unset taskID also reads as 0.
    /// </summary>
    private uint _taskID = (uint)0;

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint count
    {
      get {
        return _count;
      }
      set {
        _count = value;
      }
    }
    /// <summary>
    /// count is a uint here, while NGTTaskItem.count and NGTTaskItemChange.count are ushort, so
    /// values above 65535 fit only in this type.
    /// </summary>
    private uint _count = (uint)0;

    private OneBuf.IExtension extensionObject;
    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
