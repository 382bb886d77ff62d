/*
 * Defines NGTVIPCardInfo with three optional uint fields, taskID, gotToday and leftDay, under tags
 * 1, 2 and 3; it is the element type of NGAckTaskList.taskCardList. Each property gets and sets
 * its field directly, and each field starts at default(uint), which is 0.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::OneBuf;
using pbc = global::OneBuf.Collections;
using pbr = global::OneBuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {

  #region Messages
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTVIPCardInfo")]
  public class NGTVIPCardInfo : OneBuf.IExtensible {
    private uint _taskID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"taskID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint taskID {
      get {return _taskID;}
      set {_taskID = value;}
    }

    /// <summary>
    /// Any uint is accepted; the class does not relate gotToday to leftDay or to taskID.
    /// </summary>
    private uint _gotToday = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"gotToday", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gotToday {
      get {return _gotToday;}
      set {_gotToday = value;}
    }

    /// <summary>
    /// Unsigned, so leftDay cannot go below 0; subtracting past zero in unchecked code wraps to a
    /// large value, so 0 - 1 gives 4294967295.
    /// </summary>
    private uint _leftDay = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"leftDay", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint leftDay {
      get {return _leftDay;}
      set {_leftDay = value;}
    }

    private OneBuf.IExtension extensionObject;
    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
