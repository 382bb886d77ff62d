/*
 * Carries a sender ID, sender name, title and body as a OneBuf contract under numbers 1 to 4. The
 * three strings start as empty strings rather than null.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGTMailText")]
  [Serializable]
  public class NGTMailText : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    /// <summary>
    /// A ulong that reads 0 until set, matching its DefaultValue attribute.
    /// </summary>
    private ulong _senderID = default(ulong);
    /// <summary>
    /// Each string field starts as an empty string, matching the DefaultValue of "" on its
    /// property. The setters do no check, so null can be stored.
    /// </summary>
    private string _senderName = "";
    private string _title = "";
    private string _body = "";
    public NGTMailText() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="senderID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong senderID {
      get {
        return _senderID;
      }
      set {
        _senderID = value;
      }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="senderName", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string senderName {
      get {
        return _senderName;
      }
      set {
        _senderName = value;
      }
    }

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="title", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title {
      get {
        return _title;
      }
      set {
        _title = value;
      }
    }

    [global::OneBuf.ProtoMember(4, IsRequired = false, Name="body", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string body {
      get {
        return _body;
      }
      set {
        _body = value;
      }
    }

    /// <summary>
    /// Explicit IExtensible member; the ref argument lets the helper create the extension object on
    /// demand and store it in extensionObject.
    /// </summary>
    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
