/*
 * Pairs a templateID with a list of NGTMailParameter name and value entries as a OneBuf contract.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGTMailTemplate")]
  [Serializable]
  public class NGTMailTemplate : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    /// <summary>
    /// Reads 0 until set, matching its DefaultValue.
    /// </summary>
    private uint _templateID = default(uint);
    /// <summary>
    /// Readonly and created with the object, so parameters never returns null. The list keeps
    /// entries in the order added and does not reject duplicate names.
    /// </summary>
    private readonly List<global::SanGuo.Protocol.NGTMailParameter> _parameters = new List<global::SanGuo.Protocol.NGTMailParameter>();
    public NGTMailTemplate() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="templateID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint templateID {
      get {
        return _templateID;
      }
      set {
        _templateID = value;
      }
    }

    [global::OneBuf.ProtoMember(2, Name="parameters", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<global::SanGuo.Protocol.NGTMailParameter> parameters {
      get {
        return _parameters;
      }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
