/*
 * Carries a name string and a value string as a OneBuf contract. It is the element type of the
 * parameters list in NGTMailTemplate.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGTMailParameter")]
  [Serializable]
  public class NGTMailParameter : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    private string _name = "";
    private string _value = "";
    public NGTMailParameter() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="name", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get {
        return _name;
      }
      set {
        _name = value;
      }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="value", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string value {
      get {
        return _value;
      }
      // Inside this setter, value is the setter's implicit argument, not the property of the same
      // name, so this line stores the assigned string. Null is not checked and can be stored.
      set {
        _value = value;
      }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
