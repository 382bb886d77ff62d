/*
 * Defines NGReqAckBuyShopDay, a message with one optional uint, day, under tag 1, and the
 * extension slot that OneBuf.IExtensible asks for.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::OneBuf;
using pbc = global::OneBuf.Collections;
using pbr = global::OneBuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {

  #region Messages
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqAckBuyShopDay")]
  public class NGReqAckBuyShopDay : OneBuf.IExtensible {

    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"day", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint day
    {
      get {
        return _day;
      }
      set {
        _day = value;
      }
    }
    /// <summary>
    /// Initialised to 0 to agree with DefaultValue; the setter stores any uint unchanged.
    /// </summary>
    private uint _day = (uint)0;

    /// <summary>
    /// Left null at construction and handed by ref to OneBuf.Extensible.
    /// </summary>
    private OneBuf.IExtension extensionObject;
    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
