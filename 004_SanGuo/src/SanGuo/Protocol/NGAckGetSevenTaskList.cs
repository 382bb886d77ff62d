/*
 * Defines NGAckGetSevenTaskList with two optional uint scalars, left_time (tag 1) and today (tag
 * 2), and two repeated fields, TaskList of NGTTaskItem (tag 3) and haveBuyDay of NGTBuyDay (tag
 * 4). The scalars have plain getters and setters with no checks. The lists are readonly and
 * get-only, so callers add to them instead of assigning new ones.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::OneBuf;
using pbc = global::OneBuf.Collections;
using pbr = global::OneBuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {

  #region Messages
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetSevenTaskList")]
  public class NGAckGetSevenTaskList : OneBuf.IExtensible {
		#region left_time  
    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"left_time", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint left_time
    {
      get {
        return _left_time;
      }
      set {
        _left_time = value;
      }
    }
	  /// <summary>
	  /// Zero here agrees with the DefaultValue attribute above the property, so an unset left_time
	  /// reads as 0.
	  /// </summary>
	  private uint _left_time = (uint)0;
	  #endregion 

	  #region today/
    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"today", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint today
    {
      get {
        return _today;
      }
      set {
        _today = value;
      }
    }
	  /// <summary>
	  /// As with left_time, any uint is accepted; nothing limits today to a range.
	  /// </summary>
	  private uint _today = (uint)0;
    #endregion

    private readonly scg::List<global::SanGuo.Protocol.NGTTaskItem> _TaskList = new scg::List<global::SanGuo.Protocol.NGTTaskItem>();
    [global::OneBuf.ProtoMember(3, Name=@"TaskList", DataFormat = global::OneBuf.DataFormat.Default)]
    public scg::List<global::SanGuo.Protocol.NGTTaskItem> TaskList {
      get { return _TaskList; }
    }

    /// <summary>
    /// A separate list from TaskList; each NGTBuyDay entry pairs a taskID with a count.
    /// </summary>
    private readonly scg::List<global::SanGuo.Protocol.NGTBuyDay> _haveBuyDay = new scg::List<global::SanGuo.Protocol.NGTBuyDay>();
    [global::OneBuf.ProtoMember(4, Name=@"haveBuyDay", DataFormat = global::OneBuf.DataFormat.Default)]
    public scg::List<global::SanGuo.Protocol.NGTBuyDay> haveBuyDay
    {
      get { return _haveBuyDay; }
    }
    private OneBuf.IExtension extensionObject;
    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
