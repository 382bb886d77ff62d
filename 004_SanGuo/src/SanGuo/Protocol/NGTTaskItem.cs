/*
 * Defines NGTTaskItem, one task entry with four optional fields: taskID (uint, tag 1), status
 * (byte, tag 2), subType (byte, tag 3) and count (ushort, tag 4). It is the element type of the
 * task lists in NGAckTaskList, NGNtyTaskList and NGAckGetSevenTaskList. Each property only reads
 * or writes its backing field, which starts at zero.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::OneBuf;
using pbc = global::OneBuf.Collections;
using pbr = global::OneBuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {

  #region Messages
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTTaskItem")]
  public class NGTTaskItem : OneBuf.IExtensible {
    private uint _taskID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"taskID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint taskID {
      get {return _taskID;}
      set {_taskID = value;}
    }

    /// <summary>
    /// A byte, so status values run from 0 to 255; the setter does no range check.
    /// </summary>
    private byte _status = default(byte);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte status {
      get {return _status;}
      set {_status = value;}
    }

    private byte _subType = default(byte);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"subType", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte subType {
      get {return _subType;}
      set {_subType = value;}
    }

    /// <summary>
    /// ushort caps count at 65535; a larger int must be cast, and an unchecked cast wraps, so 65536
    /// becomes 0.
    /// </summary>
    private ushort _count = default(ushort);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort count {
      get {return _count;}
      set {_count = value;}
    }

    private OneBuf.IExtension extensionObject;
    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
