/*
 * Defines NGTTaskItemChange, a taskID and count pair under tags 1 and 2, used as the element type
 * of GSTNtyTaskComplete.changeList.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::OneBuf;
using pbc = global::OneBuf.Collections;
using pbr = global::OneBuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {

  #region Messages
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTTaskItemChange")]
  public class NGTTaskItemChange : OneBuf.IExtensible {

	/// <summary>
	/// Zero-initialised below to match the DefaultValue attribute, so a new change entry reports
	/// taskID 0 until it is set.
	/// </summary>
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
    private uint _taskID = (uint)0;

    /// <summary>
    /// Declared as ushort like NGTTaskItem.count, so values copy between the two without a cast;
    /// the range is 0 to 65535.
    /// </summary>
    private ushort _count = (ushort)0;

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((ushort)0)]
    public ushort count
    {
      get {
        return _count;
      }
      set {
        _count = value;
      }
    }

    /// <summary>
    /// Starts null and is passed by ref, so OneBuf.Extensible.GetExtensionObject can store a new
    /// extension in it.
    /// </summary>
    private OneBuf.IExtension extensionObject;
    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
