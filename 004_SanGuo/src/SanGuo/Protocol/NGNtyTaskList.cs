/*
 * Defines NGNtyTaskList, pairing an optional uint curTaskID under tag 1 with a repeated list of
 * NGTTaskItem under tag 2. The list is readonly and get-only, so it exists from construction and
 * is filled in place rather than replaced.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::OneBuf;
using pbc = global::OneBuf.Collections;
using pbr = global::OneBuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {

  #region Messages
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGNtyTaskList")]
  public class NGNtyTaskList : OneBuf.IExtensible {

    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"curTaskID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint curTaskID
    {
      get {
        return _curTaskID;
      }
      set {
        _curTaskID = value;
      }
    }
    /// <summary>
    /// Zero is both the initial value and the declared default, so an instance whose curTaskID was
    /// never set reads 0.
    /// </summary>
    private uint _curTaskID = (uint)0;

    /// <summary>
    /// Nothing checks that curTaskID matches an entry in this list.
    /// </summary>
    private readonly scg::List<global::SanGuo.Protocol.NGTTaskItem> _taskList = new scg::List<global::SanGuo.Protocol.NGTTaskItem>();
    [global::OneBuf.ProtoMember(2, Name=@"taskList", DataFormat = global::OneBuf.DataFormat.Default)]
    public scg::List<global::SanGuo.Protocol.NGTTaskItem> taskList
    {
      get { return _taskList; }
    }
    private OneBuf.IExtension extensionObject;
    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
