/*
 * Defines NGAckTaskList with two repeated fields: taskCardList of NGTVIPCardInfo under tag 1 and
 * taskList of NGTTaskItem under tag 2. Both lists are created with the instance and have no
 * setters, so they are never null and are filled in place.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::OneBuf;
using pbc = global::OneBuf.Collections;
using pbr = global::OneBuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {

  #region Messages
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckTaskList")]
  public class NGAckTaskList : OneBuf.IExtensible {
	private readonly scg::List<global::SanGuo.Protocol.NGTVIPCardInfo> _taskCardList = new scg::List<global::SanGuo.Protocol.NGTVIPCardInfo>();
    [global::OneBuf.ProtoMember(1, Name=@"taskCardList", DataFormat = global::OneBuf.DataFormat.Default)]
    public scg::List<global::SanGuo.Protocol.NGTVIPCardInfo> taskCardList
    {
      get { return _taskCardList; }
    }

		/// <summary>
		/// Has the same element type as the lists in NGNtyTaskList and NGAckGetSevenTaskList, so
		/// NGTTaskItem entries can be read the same way from any of them.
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
