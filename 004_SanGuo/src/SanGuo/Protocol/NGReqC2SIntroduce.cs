/*
 * Defines NGReqC2SIntroduce, holding one optional uint taskID under tag 1; its members match
 * NGAckC2SIntroduce field for field.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::OneBuf;
using pbc = global::OneBuf.Collections;
using pbr = global::OneBuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {

  #region Messages
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqC2SIntroduce")]
  public class NGReqC2SIntroduce : OneBuf.IExtensible {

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
    /// Begins at 0, equal to the DefaultValue on the property, and the setter keeps any uint
    /// without a check.
    /// </summary>
    private uint _taskID = (uint)0;

    private OneBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is called only through an IExtensible reference.
    /// </summary>
    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
