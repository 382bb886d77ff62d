#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::OneBuf;
using pbc = global::OneBuf.Collections;
using pbr = global::OneBuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {

  #region Messages
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"GSTNtyTaskComplete")]
  public class GSTNtyTaskComplete : OneBuf.IExtensible {
    private readonly scg::List<uint> _finishedList = new scg::List<uint>();
    [global::OneBuf.ProtoMember(1, Name=@"finishedList", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public scg::List<uint> finishedList {
      get { return _finishedList; }
    }

    /// <summary>
    /// Readonly, so this list instance never changes and is never null; an empty list simply holds
    /// no changes.
    /// </summary>
    private readonly scg::List<global::SanGuo.Protocol.NGTTaskItemChange> _changeList = new scg::List<global::SanGuo.Protocol.NGTTaskItemChange>();
    [global::OneBuf.ProtoMember(2, Name=@"changeList", DataFormat = global::OneBuf.DataFormat.Default)]
    public scg::List<global::SanGuo.Protocol.NGTTaskItemChange> changeList
    {
      get { return _changeList; }
    }
    private OneBuf.IExtension extensionObject;
    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
